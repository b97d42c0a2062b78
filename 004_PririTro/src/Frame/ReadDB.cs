/*
 * Shows a WinForms dialog where a project's stage, subject, staff and cooperator names are chosen,
 * then writes them into drawing-frame block references in the working ZwCAD database as block
 * attributes and XData. On load it takes the project slug stored in the drawing, or else the INI
 * value, and looks the project up through Cmds and Commands. From the project detail it fills the
 * stage and subject lists, and the staff grid is rebuilt whenever either selection changes. The
 * initial flag stops that rebuild while the combo boxes are being filled. OK saves the choices to
 * the INI and stores slug, subject and stage on the database. It then collects frame, catalog and
 * cover blocks in the chosen scope and runs SetFrameInfo on each non-empty group inside one
 * transaction.
 */
#region

using Authen;
using Authen.RESTAPI;
using DotNetARX;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using static Authen.RESTAPI.ProjectDetail;

#endregion

namespace PririTro.Frame
{
    public class ReadDB : Form
    {
        private System.ComponentModel.IContainer components;
        private Label labelID;
        private GroupBox gbProject;
        private Label labelClient;
        private Label labelSubject;
        private ComboBox cbSubject;
        private Label labelItem;
        private Label labelCooperator;
        private Label labelProject;
        private TextBox tbClient;
        private TextBox tbCooperator;
        private TextBox tbProject;
        private TextBox tbItem;
        private ComboBox cbStage;
        private Label labelStage;
        private GroupBox gbStaff;
        private Button buttonCancel;
        private Button buttonOK;
        private ToolTip toolTip;
        private CheckBox ckUnion;
        private GroupBox gbCooperator;
        private CheckBox ckOnlyProject;
        private Label labelSelect;
        private ComboBox cbArea;
        private TextBox tbID;
        private Button btFind;
        internal DataGridView dgvStaffs;
        internal DataGridView dgvCoStaffs;
        private DataGridViewTextBoxColumn Role;
        private DataGridViewComboBoxColumn FirstStaff;
        private DataGridViewCheckBoxColumn Second;
        private DataGridViewComboBoxColumn SecondStaff;
        private DataGridViewTextBoxColumn CoRole;
        private DataGridViewTextBoxColumn CoStaff;
        private NumericUpDown nudItem;
        private NumericUpDown nudProject;
        private NumericUpDown nudCooperator;
        private NumericUpDown nudClient;
        private Button buttonScanProject;
        private Label labelShow;
        /// <summary>
        /// True while GetProjectDetail fills cbStage and cbSubject, whose SelectedIndexChanged
        /// events both go to Stage_Subject_Changed. It keeps GetStaff from running on half-filled
        /// lists. It starts true so events raised during load are ignored as well.
        /// </summary>
        private bool initial = true;
        /// <summary>
        /// Links each line-break NumericUpDown in gbProject to its TextBox, so
        /// NudClient_ValueChanged, which all four spinners share, knows which text to edit. Built
        /// in ReadDB_Load.
        /// </summary>
        private Dictionary<NumericUpDown, TextBox> dicNudTb = new Dictionary<NumericUpDown, TextBox>();
        /// <summary>
        /// Subject id to subject name, parsed from ListSubject in GetProjectDetail. SetFrameInfo
        /// uses it to turn the selected name back into the id written as SUBJECT XData.
        /// </summary>
        private Dictionary<int, string> dicSubjects = new Dictionary<int, string>();

        public ReadDB() => InitializeComponent();

        private void ReadDB_Load(object sender, EventArgs e)
        {
            Cmds.GetDefaultInfo();
            // OK_Click compares cbArea.Text with these same three literals, so the two places must
            // stay identical. The INI value restores the last choice, defaulting to the
            // current-space option.
            cbArea.DataSource = new List<string>() { "当前文件", "当前空间", "手动选择" };
            cbArea.Text = Commands.ReadIniValue("项目信息", "选择图框", "当前空间");

            // A slug already stored in the drawing takes priority over the INI value; an empty
            // string means none is stored.
            var projectSlug = CommonTools.GetProSlug(HostApplicationServices.WorkingDatabase);
            if (projectSlug != string.Empty)
            {
                tbID.Text = projectSlug;
            }
            else
            {
                tbID.Text = Commands.ReadIniValue("项目信息", "工程编号", "");
            }

            // One cooperator row per role name in FrameArgs.coStaffsOld. The role 项目负责人 is shown
            // as 设计总负责人, and SetFrameInfo maps that label back to the 合作_项目负责人 attribute.
            foreach (var csName in FrameArgs.coStaffsOld)
            {
                var rowNum = this.dgvCoStaffs.Rows.Add(new DataGridViewRow());
                if (csName == "项目负责人")
                {
                    this.dgvCoStaffs.Rows[rowNum].Cells["CoRole"].Value = "设计总负责人";
                }
                else
                {
                    this.dgvCoStaffs.Rows[rowNum].Cells["CoRole"].Value = csName;
                }
            }

            // Pairs controls by name after fixed-length prefixes: 2 characters for tb, 3 for nud,
            // 5 for label. For example, tbClient, nudClient and labelClient all reduce to Client.
            // The label text becomes the TextBox Tag, which SetFrameInfo uses as an attribute tag.
            // Every TextBox in gbProject therefore needs a matching label, or its Tag stays null.
            foreach (var tb in gbProject.Controls.OfType<TextBox>())
            {
                foreach (var nud in gbProject.Controls.OfType<NumericUpDown>())
                {
                    if (tb.Name.Substring(2) == nud.Name.Substring(3))
                    {
                        this.dicNudTb.Add(nud, tb);
                    }
                }

                foreach (var lb in gbProject.Controls.OfType<Label>())
                {
                    if (tb.Name.Substring(2) == lb.Name.Substring(5))
                    {
                        tb.Tag = lb.Text;
                    }
                }
            }

            // The designer leaves ckUnion checked, so this change raises Union_CheckedChanged and
            // makes the cooperator grid read-only until the user ticks the box.
            this.ckUnion.Checked = false;

            // Runs last because loading the project relies on dicNudTb and the TextBox tags built
            // above.
            GetProject();
        }

        /// <summary>
        /// Looks up the project by the slug in tbID. If none is found, it lets the user pick one
        /// through Commands.Find_Project. If that also gives null, the form stays empty and the
        /// view button stays disabled. Otherwise tbID shows the found project's slug and the detail
        /// is loaded.
        /// </summary>
        private void GetProject()
        {
            Cmds.GetProject(this.tbID.Text);
            if (Cmds.project == null)
            {
                Cmds.project = Commands.Find_Project();
                if (Cmds.project == null)
                {
                    return;
                }
            }
            this.tbID.Text = Cmds.project.Slug;
            this.buttonScanProject.Enabled = Cmds.project != null;
            GetProjectDetail();
        }

        // 获取项目明细
        private void GetProjectDetail()
        {
            // The DataSource and Text assignments below raise SelectedIndexChanged, so initial is
            // set first. GetStaff is then called once, explicitly, at the end. If projectDetail is
            // null, nothing is filled and initial is simply reset.
            this.initial = true;

            Cmds.UpdateProjectDetail();

            if (Cmds.projectDetail != null)
            {
                if (Cmds.projectDetail.ListSubject == null || Cmds.projectDetail.ListStage == null)
                {
                    MessageBox.Show("该项目无阶段或专业区分。");
                    this.initial = false;
                    return;
                }

                // Each ListStage entry is shown as "[1] / [3]". GetStaff and SetFrameInfo split
                // this text on '/' to get mission and stage. For example, "A / B" gives "A " and "
                // B", trimmed to A and B. They also index ListStage by SelectedIndex, so this list
                // must keep ListStage's order.
                this.cbStage.DataSource = Cmds.projectDetail.ListStage.Select(d => $"{d[1]} / {d[3]}").ToList();

                var stage = CommonTools.GetStage(HostApplicationServices.WorkingDatabase);
                if (stage != string.Empty)
                {
                    this.cbStage.Text = stage;
                }
                else
                {
                    this.cbStage.Text = Commands.ReadIniValue("图框信息", "阶段", "施工图");
                }

                // Matches entries shaped like "(3, 'name')": group a takes the digits (3) and
                // group b the word characters (name). An entry that does not match yields an empty
                // group a, which Convert.ToInt32 cannot parse, and a repeated id makes
                // ToDictionary throw.
                var pattern = @"\((?<a>\d+), '(?<b>\w+)'\)";
                this.dicSubjects = Cmds.projectDetail.ListSubject.ToDictionary(
                    d => Convert.ToInt32(System.Text.RegularExpressions.Regex.Match(d, pattern).Groups["a"].Value),
                    d => System.Text.RegularExpressions.Regex.Match(d, pattern).Groups["b"].Value);

                // The 项目管理 subject is left out of the choices. GetStaff uses it only to find the
                // project leader, whatever subject is selected.
                this.cbSubject.DataSource = this.dicSubjects.Values.Where(d => d != "项目管理").ToList();

                var subject = CommonTools.GetSubject(HostApplicationServices.WorkingDatabase);
                if (subject != string.Empty)
                {
                    this.cbSubject.Text = subject;
                }
                else
                {
                    this.cbSubject.Text = Commands.ReadIniValue("图框信息", "专业", Cmds.defaultSubject);
                }

                // These read-only boxes are written to frames under their label texts, so their
                // contents reach the blocks unchanged.
                this.tbProject.Text = Cmds.projectDetail.Title;
                this.tbClient.Text = Cmds.projectDetail.Client;
                this.tbCooperator.Text = Cmds.projectDetail.Partner;

                GetStaff();
            }

            this.initial = false;
        }

        /// <summary>
        /// Replaces the current project with the user's pick. On null, only the view button is
        /// disabled and the fields from the previous project stay on screen.
        /// </summary>
        private void Find_Click(object sender, EventArgs e)
        {
            Cmds.project = Commands.Find_Project();
            if (Cmds.project != null)
            {
                this.buttonScanProject.Enabled = true;
                this.tbID.Text = Cmds.project.Slug;
                GetProjectDetail();
            }
            else
            {
                this.buttonScanProject.Enabled = false;
            }
        }

        private void Stage_Subject_Changed(object sender, EventArgs e)
        {
            if (this.initial)
            {
                return;
            }
            GetStaff();
        }

        /// <summary>
        /// Rebuilds the staff grid for the selected stage and subject. If SelectedIndex is -1 or
        /// the stage entry lacks index 2, the catch leaves the item name empty.
        /// </summary>
        private void GetStaff()
        {
            this.dgvStaffs.Rows.Clear();

            try
            {
                this.tbItem.Text = Cmds.projectDetail.ListStage[this.cbStage.SelectedIndex][2].ToString();
            }
            catch
            {
                this.tbItem.Text = string.Empty;
            }

            // Maps each role to its candidate staff entries. Only roles with at least one
            // candidate become grid rows.
            var dicRoleStaffs = new Dictionary<string, List<string>>();

            // 项目管理
            // 项目负责人
            var listManager = Cmds.projectDetail.ListStaff
                .Where(d => (d.Subject == "项目管理") && (d.Role == "项目负责人") && this.cbStage.Text.Split('/')[0].Trim() == d.Mission && this.cbStage.Text.Split('/')[1].Trim() == d.Stage && d.Does_sign && d.Is_current)
                .Select(d => d.Staff)
                .Distinct()
                .OrderByDescending(d => Convert.ToInt32(CommonTools.RemoveNotNumber(d)))
                .ToList();

            // Leader candidates come from subject 项目管理 and role 项目负责人, matched on mission and
            // stage, signing and current. They are de-duplicated and ordered by the number
            // CommonTools.RemoveNotNumber leaves of each entry, highest first. For example, a12
            // comes before b7, so a12 becomes the default first name.
            if (listManager.Count() != 0)
            {
                dicRoleStaffs.Add("项目负责人", listManager);
            }

            // Every other role except 制图 is filtered by the selected subject as well as mission
            // and stage. Unlike the leader list, duplicates are not removed.
            foreach (var role in Cmds.projectDetail.ListRole.Where(d => d != "制图").ToList())
            {
                var listStaffs = Cmds.projectDetail.ListStaff
                    .Where(s => s.Role == role && this.cbStage.Text.Split('/')[0].Trim() == s.Mission && this.cbStage.Text.Split('/')[1].Trim() == s.Stage && s.Subject == this.cbSubject.Text && s.Does_sign && s.Is_current)
                    .Select(s => s.Staff)
                    .ToList();

                if (listStaffs.Count() != 0)
                {
                    dicRoleStaffs.Add(role, listStaffs);
                }
            }

            // With no candidates at all, the grid stays cleared and labelShow keeps whatever
            // visibility it had.
            if (dicRoleStaffs.Count() == 0)
            {
                return;
            }

            // Compares the login user's id, as text, with the digits of every staff entry in the
            // whole project, for any stage or subject. If it is not found, no rows are added and
            // labelShow asks the user to reconfigure.
            if (Cmds.projectDetail.ListStaff.Select(d => CommonTools.RemoveNotNumber(d.Staff)).Contains($"{Cmds.loginUser.UserProfile.UserBase.User_id}"))
            {
                this.labelShow.Visible = false;
                foreach (var kvp in dicRoleStaffs)
                {
                    var rowNum = this.dgvStaffs.Rows.Add(new DataGridViewRow());

                    // The leader row is labelled 设计总负责人. GetStaffsAtts relies on this exact label
                    // to find the 项目负责人 row.
                    if (kvp.Key == "项目负责人")
                    {
                        this.dgvStaffs.Rows[rowNum].Cells["Role"].Value = "设计总负责人";
                    }
                    else
                    {
                        this.dgvStaffs.Rows[rowNum].Cells["Role"].Value = kvp.Key;
                    }

                    // The first name defaults to the first candidate. A second name is only
                    // offered when there are two or more candidates. Otherwise both the second
                    // combo and its checkbox are locked, so SecondStaff stays null and the box
                    // cannot be ticked.
                    DataGridViewComboBoxCell first = this.dgvStaffs["FirstStaff", rowNum] as DataGridViewComboBoxCell;
                    first.DataSource = kvp.Value;
                    first.Value = kvp.Value[0];

                    DataGridViewComboBoxCell second = this.dgvStaffs["SecondStaff", rowNum] as DataGridViewComboBoxCell;
                    if (kvp.Value.Count > 1)
                    {
                        second.DataSource = kvp.Value;
                        second.Value = kvp.Value[1];
                    }
                    else
                    {
                        DataGridViewCheckBoxCell given = this.dgvStaffs["Second", rowNum] as DataGridViewCheckBoxCell;
                        second.ReadOnly = true;
                        given.ReadOnly = true;
                    }
                }
            }
            else
            {
                this.labelShow.Visible = true;
            }
        }

        /// <summary>
        /// Cooperator names can be typed only while the joint-frame box is checked. SetFrameInfo
        /// also reads that grid only in that state.
        /// </summary>
        private void Union_CheckedChanged(object sender, EventArgs e) => this.dgvCoStaffs.ReadOnly = !this.ckUnion.Checked;

        /// <summary>
        /// Inserts one line break after nud.Value characters in the paired TextBox, after removing
        /// any earlier break. For example, ABCDEFG with value 3 becomes ABC\nDEFG, and value 0 only
        /// removes the break. Nothing changes when the text length, which counts an existing break,
        /// does not exceed the value.
        /// </summary>
        private void NudClient_ValueChanged(object sender, EventArgs e)
        {
            this.dicNudTb.TryGetValue(sender as NumericUpDown, out var tb);
            if (sender is NumericUpDown nud && tb.Text.Length > nud.Value)
            {
                if (nud.Value == decimal.Zero)
                {
                    this.dicNudTb[nud].Text = this.dicNudTb[nud].Text.Replace("\n", "");
                }
                else
                {
                    this.dicNudTb[nud].Text = this.dicNudTb[nud].Text.Replace("\n", "")
                        .Insert(Convert.ToInt16(nud.Value), "\n");
                }
            }
        }

        /// <summary>
        /// Project-only mode hides every staff, stage and subject control and shrinks the form to
        /// height 325; unchecking restores height 612. SetFrameInfo reads the same checkbox to skip
        /// staff attributes and XData.
        /// </summary>
        private void OnlyProject_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ckOnlyProject.Checked)
            {
                this.Text = "设置 项目信息";
                this.gbStaff.Visible = false;
                this.gbCooperator.Visible = false;
                this.labelStage.Visible = false;
                this.cbStage.Visible = false;
                this.labelSubject.Visible = false;
                this.cbSubject.Visible = false;
                this.ckUnion.Visible = false;
                this.Size = new System.Drawing.Size(this.Size.Width, 325);
            }
            else
            {
                this.Text = "设置 项目及人员信息";
                this.gbStaff.Visible = true;
                this.gbCooperator.Visible = true;
                this.labelStage.Visible = true;
                this.cbStage.Visible = true;
                this.labelSubject.Visible = true;
                this.ckUnion.Visible = true;
                this.cbSubject.Visible = true;
                this.Size = new System.Drawing.Size(this.Size.Width, 612);
            }
        }

        private void Cancel_Click(object sender, EventArgs e) => Dispose();

        /// <summary>
        /// The choices are saved to the INI before any block is touched. The form is hidden before
        /// the manual-selection prompt runs.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            // 记录设置信息
            Commands.WriteIniValue("图框信息", "阶段", this.cbStage.Text);
            Commands.WriteIniValue("图框信息", "专业", this.cbSubject.Text);
            Commands.WriteIniValue("项目信息", "工程编号", this.tbID.Text);
            Commands.WriteIniValue("项目信息", "选择图框", this.cbArea.Text);

            Hide();
            var db = HostApplicationServices.WorkingDatabase;
            // All database changes below happen in this transaction. They are kept only by the
            // Commit at the end, so an exception before it leaves the drawing unchanged.
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                // 设置当前数据库项目信息
                CommonTools.SetProSlug(db, this.tbID.Text);
                CommonTools.SetSubject(db, this.cbSubject.Text);
                CommonTools.SetStage(db, this.cbStage.Text);

                var listFrames = new List<BlockReference>();
                var listCatalogs = new List<BlockReference>();
                var listCovers = new List<BlockReference>();
                // 块参照
                if (this.cbArea.Text == "当前文件")
                {
                    listFrames = LinqToCAD.GetBlockRefsInDatabase(db, FrameArgs.listFrame.ToArray());
                    listCatalogs = LinqToCAD.GetBlockRefsInDatabase(db, FrameArgs.listA4WithCatalog.ToArray());
                    listCovers = LinqToCAD.GetBlockRefsInDatabase(db, FrameArgs.blockCover, FrameArgs.blockCoverA1);
                }
                else if (this.cbArea.Text == "当前空间")
                {
                    listFrames = LinqToCAD.GetBlockRefsInCurrentSpace(db, FrameArgs.listFrame.ToArray());
                    listCatalogs = LinqToCAD.GetBlockRefsInCurrentSpace(db, FrameArgs.listA4WithCatalog.ToArray());
                    listCovers = LinqToCAD.GetBlockRefsInCurrentSpace(db, FrameArgs.blockCover, FrameArgs.blockCoverA1);
                }
                else
                {
                    // In manual mode, each selected block is sorted by its name into the first
                    // list that contains it. Other blocks are ignored, and a reference whose name
                    // lookup throws is skipped.
                    var listRef = LinqToCAD.GetSelection<BlockReference>(db, "选择图框");
                    foreach (var br in listRef)
                    {
                        try
                        {
                            if (FrameArgs.listFrame.Contains(BlockTools.GetBlockName(br)))
                            {
                                listFrames.Add(br);
                            }
                            else if (FrameArgs.listA4WithCatalog.Contains(BlockTools.GetBlockName(br)))
                            {
                                listCatalogs.Add(br);
                            }
                            else if (new List<string>() { FrameArgs.blockCover, FrameArgs.blockCoverA1 }.Contains(BlockTools.GetBlockName(br)))
                            {
                                listCovers.Add(br);
                            }
                        }
                        catch { }
                    }
                }

                // Each kind of block is updated separately. Covers also get the 项目名称 attribute
                // width fitted to the project name and item name, placed on two lines.
                if (listFrames.Count() != 0)
                {
                    SetFrameInfo(listFrames);
                }

                if (listCatalogs.Count() != 0)
                {
                    SetFrameInfo(listCatalogs);
                }

                if (listCovers.Count() != 0)
                {
                    SetFrameInfo(listCovers);
                    FrameTools.AdjustAttWidth(listCovers.ToList(), "项目名称", $"{this.tbProject.Text}\n{this.tbItem.Text}");
                }

                trans.Commit();
            }
        }

        // 设置图框属性
        private void SetFrameInfo(List<BlockReference> frames)
        {
            // By default, the frame stage is the stage part of the combo text. It is replaced by
            // the Frame_name of the matching Cmds.si.ListDataStages entry. When there is no match,
            // FirstOrDefault returns null and the exception is swallowed, so the default stays.
            var frameStage = cbStage.Text.Split('/')[1].Trim();
            try
            {
                frameStage = Cmds.si.ListDataStages.Where(d => d.Stage_name == cbStage.Text.Split('/')[1].Trim()).FirstOrDefault().Frame_name;
            }
            catch { }

            // Keys are block attribute tags. Later Add calls throw on a duplicate key, so no
            // project label text or role may reuse these four tags or the 会签专业/SUBJECT ones.
            var atts = new Dictionary<string, string>()
            {
                { "工程编号", tbID.Text },
                { "专业", cbSubject.Text },
                { "任务书", cbStage.Text.Split('/')[0].Trim() },
                { "阶段", frameStage }
            };

            // 会签专业
            var subject1 = "";
            var subject1Eng = "";
            var subject2 = "";
            var subject2Eng = "";
            // Countersign subjects depend on the selected subject. Any subject not listed falls to
            // the electrical default, which fills both slots, while 结构, 暖通 and 给排水 leave the
            // second slot empty.
            switch (cbSubject.Text)
            {
                case "建筑":
                    subject1 = "建   筑";
                    subject1Eng = "Architecture";
                    subject2 = "总   图";
                    subject2Eng = "Site Plan";
                    break;

                case "结构":
                    subject1 = "结   构";
                    subject1Eng = "Structure";
                    break;

                case "暖通":
                    subject1 = "暖   通";
                    subject1Eng = "Ventilation";
                    break;

                case "给排水":
                    subject1 = "给排水";
                    subject1Eng = "Plumbing";
                    break;

                default: // 电气
                    subject1 = "强   电";
                    subject1Eng = "Electricity";
                    subject2 = "弱   电";
                    subject2Eng = "Electronics";
                    break;
            }
            atts.Add("会签专业1", subject1);
            atts.Add("SUBJECT1", subject1Eng);
            atts.Add("会签专业2", subject2);
            atts.Add("SUBJECT2", subject2Eng);

            // 项目信息
            foreach (var tb in this.gbProject.Controls.OfType<TextBox>())
            {
                atts.Add(tb.Tag.ToString(), tb.Text);
            }

            if (!this.ckOnlyProject.Checked)
            {
                // First pass, with display names: NameIdToName converts each staff entry, and a
                // second person is joined with a space.
                GetStaffsAtts(ref atts);

                if (this.ckUnion.Checked)
                {
                    foreach (DataGridViewRow row in this.dgvCoStaffs.Rows)
                    {
                        var name = row.Cells["CoStaff"].Value as string;
                        if (name != string.Empty)
                        {
                            if (row.Cells["CoRole"].Value.ToString() == "设计总负责人")
                            {
                                atts.Add($"合作_项目负责人", name);
                            }
                            else
                            {
                                atts.Add($"合作_{row.Cells["CoRole"].Value}", name);
                            }
                        }
                    }
                }

                // xData
                var attsNameId = new Dictionary<string, string>();
                // Second pass keeps raw staff entries and joins a second person with "_". Each
                // frame's existing XData is removed before these pairs are added, so roles from an
                // earlier run do not remain.
                this.GetStaffsAtts(ref attsNameId, true);

                foreach (var br in frames)
                {
                    XDataTools.RemoveXData(br.ObjectId);
                    attsNameId.ToList().ForEach(
                        d => XDataTools.AddXData(br.ObjectId, d.Key, d.Value));
                }
            }

            foreach (var tb in this.gbProject.Controls.OfType<TextBox>())
            {
                FrameTools.AdjustAttWidth(frames.ToList(), tb.Tag.ToString(), tb.Text);
            }

            // If the selected subject name is not in dicSubjects, FirstOrDefault returns the
            // default pair, so the id written is "0". Stage id and stage name come from entries
            // [0] and [3] of the selected ListStage item.
            var subject = dicSubjects.Where(d => d.Value == cbSubject.Text).FirstOrDefault().Key.ToString();
            var stage = Cmds.projectDetail.ListStage[cbStage.SelectedIndex][0].ToString();
            var stageName = Cmds.projectDetail.ListStage[cbStage.SelectedIndex][3].ToString();
            foreach (var br in frames)
            {
                // 块属性        
                BlockTools.UpdateAttributesInBlock(br.ObjectId, atts);

                // xData
                XDataTools.AddXData(br.ObjectId, "SUBJECT", subject);
                XDataTools.AddXData(br.ObjectId, "STAGE", stage);
                XDataTools.AddXData(br.ObjectId, "STAGENAME", stageName);
            }
        }

        // 获取人员列表
        private void GetStaffsAtts(ref Dictionary<string, string> atts, bool isXdata = false)
        {
            foreach (var role in FrameArgs.coStaffs)
            {
                DataGridViewRow curRow = null;
                foreach (DataGridViewRow row in this.dgvStaffs.Rows)
                {
                    if (role == "项目负责人")
                    {
                        if (row.Cells["Role"].Value.ToString() == "设计总负责人")
                        {
                            curRow = row;
                            break;
                        }
                    }
                    else if (row.Cells["Role"].Value.ToString() == role)
                    {
                        curRow = row;
                        break;
                    }
                }

                if (curRow != null)
                {
                    var firstName = curRow.Cells["FirstStaff"].Value.ToString();
                    firstName = isXdata ? firstName : FrameTools.NameIdToName(firstName);

                    var curName = firstName;

                    if (role.Equals("设计"))
                    {
                        atts.Add(curRow.Cells["Role"].Value.ToString(), curName);

                        // 设计2
                        if (curRow.Cells["SecondStaff"].Value != null)
                        {
                            var secondName = curRow.Cells["SecondStaff"].Value.ToString();

                            if (isXdata)
                            {
                                atts.Add("设计2", $"{secondName}"??"");
                            }
                            else
                            {
                                atts.Add("设计2", FrameTools.NameIdToName(secondName)??"");
                            }
                        }
                        else
                        {
                            atts.Add("设计2", "");
                        }
                    }
                    else if (role == "项目负责人")
                    {
                        // A checkbox cell the user never touched holds null, which
                        // Convert.ToBoolean turns into false, so no second person is added.
                        if (Convert.ToBoolean(curRow.Cells["Second"].Value))
                        {
                            var secondName = curRow.Cells["SecondStaff"].Value.ToString();

                            if (isXdata)
                            {
                                curName += "_" + secondName;
                            }
                            else
                            {
                                curName += " " + FrameTools.NameIdToName(secondName);
                            }
                        }

                        atts.Add("项目负责人", curName);
                    }
                    else
                    {
                        if (Convert.ToBoolean(curRow.Cells["Second"].Value))
                        {
                            var secondName = curRow.Cells["SecondStaff"].Value.ToString();

                            if (isXdata)
                            {
                                curName += "_" + secondName;
                            }
                            else
                            {
                                curName += " " + FrameTools.NameIdToName(secondName);
                            }
                        }

                        atts.Add(curRow.Cells["Role"].Value.ToString(), curName);
                    }
                }
                else
                {
                    atts.Add(role, "");
                }
            }

            // 以项目成员设置为主，其他添加到最后
            foreach (string role in Cmds.projectDetail.ListRole)
            {
                if (!atts.Keys.Contains(role))
                {
                    atts.Add(role, "");
                }
            }
        }

        /// <summary>
        /// Opens the project page at the work URL plus projects/ and the slug. The button is only
        /// enabled once a project has been found, so Cmds.project is set here.
        /// </summary>
        private void ButtonScanProject_Click(object sender, EventArgs e)
        {
            Process.Start($"{ServerArgs.GetWorkUrl()}projects/{Cmds.project.Slug}");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The control names matter because ReadDB_Load pairs gbProject controls
        /// by name suffix, and GetStaff, SetFrameInfo and GetStaffsAtts address grid columns by the
        /// names Role, FirstStaff, Second, SecondStaff, CoRole and CoStaff.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelID = new System.Windows.Forms.Label();
            this.gbProject = new System.Windows.Forms.GroupBox();
            this.nudItem = new System.Windows.Forms.NumericUpDown();
            this.nudProject = new System.Windows.Forms.NumericUpDown();
            this.nudCooperator = new System.Windows.Forms.NumericUpDown();
            this.nudClient = new System.Windows.Forms.NumericUpDown();
            this.tbClient = new System.Windows.Forms.TextBox();
            this.tbCooperator = new System.Windows.Forms.TextBox();
            this.tbProject = new System.Windows.Forms.TextBox();
            this.tbItem = new System.Windows.Forms.TextBox();
            this.labelItem = new System.Windows.Forms.Label();
            this.labelCooperator = new System.Windows.Forms.Label();
            this.labelProject = new System.Windows.Forms.Label();
            this.labelClient = new System.Windows.Forms.Label();
            this.labelSubject = new System.Windows.Forms.Label();
            this.cbSubject = new System.Windows.Forms.ComboBox();
            this.cbStage = new System.Windows.Forms.ComboBox();
            this.labelStage = new System.Windows.Forms.Label();
            this.gbStaff = new System.Windows.Forms.GroupBox();
            this.labelShow = new System.Windows.Forms.Label();
            this.dgvStaffs = new System.Windows.Forms.DataGridView();
            this.ckUnion = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.gbCooperator = new System.Windows.Forms.GroupBox();
            this.dgvCoStaffs = new System.Windows.Forms.DataGridView();
            this.ckOnlyProject = new System.Windows.Forms.CheckBox();
            this.labelSelect = new System.Windows.Forms.Label();
            this.cbArea = new System.Windows.Forms.ComboBox();
            this.tbID = new System.Windows.Forms.TextBox();
            this.btFind = new System.Windows.Forms.Button();
            this.buttonScanProject = new System.Windows.Forms.Button();
            this.Role = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FirstStaff = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Second = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SecondStaff = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.CoRole = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CoStaff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCooperator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClient)).BeginInit();
            this.gbStaff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStaffs)).BeginInit();
            this.gbCooperator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoStaffs)).BeginInit();
            this.SuspendLayout();
            // 
            // labelID
            // 
            this.labelID.AutoSize = true;
            this.labelID.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelID.Location = new System.Drawing.Point(18, 15);
            this.labelID.Name = "labelID";
            this.labelID.Size = new System.Drawing.Size(56, 17);
            this.labelID.TabIndex = 0;
            this.labelID.Text = "工程编号";
            this.labelID.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // gbProject
            // 
            this.gbProject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbProject.Controls.Add(this.nudItem);
            this.gbProject.Controls.Add(this.nudProject);
            this.gbProject.Controls.Add(this.nudCooperator);
            this.gbProject.Controls.Add(this.nudClient);
            this.gbProject.Controls.Add(this.tbClient);
            this.gbProject.Controls.Add(this.tbCooperator);
            this.gbProject.Controls.Add(this.tbProject);
            this.gbProject.Controls.Add(this.tbItem);
            this.gbProject.Controls.Add(this.labelItem);
            this.gbProject.Controls.Add(this.labelCooperator);
            this.gbProject.Controls.Add(this.labelProject);
            this.gbProject.Controls.Add(this.labelClient);
            this.gbProject.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbProject.Location = new System.Drawing.Point(12, 75);
            this.gbProject.Name = "gbProject";
            this.gbProject.Size = new System.Drawing.Size(494, 157);
            this.gbProject.TabIndex = 6;
            this.gbProject.TabStop = false;
            this.gbProject.Text = "项目信息（输入数字限制单行字符数）";
            // 
            // nudItem
            // 
            this.nudItem.BackColor = System.Drawing.SystemColors.Control;
            this.nudItem.Location = new System.Drawing.Point(428, 119);
            this.nudItem.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudItem.Name = "nudItem";
            this.nudItem.Size = new System.Drawing.Size(46, 23);
            this.nudItem.TabIndex = 8;
            this.nudItem.ValueChanged += new System.EventHandler(this.NudClient_ValueChanged);
            // 
            // nudProject
            // 
            this.nudProject.BackColor = System.Drawing.SystemColors.Control;
            this.nudProject.Location = new System.Drawing.Point(428, 88);
            this.nudProject.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudProject.Name = "nudProject";
            this.nudProject.Size = new System.Drawing.Size(46, 23);
            this.nudProject.TabIndex = 8;
            this.nudProject.ValueChanged += new System.EventHandler(this.NudClient_ValueChanged);
            // 
            // nudCooperator
            // 
            this.nudCooperator.BackColor = System.Drawing.SystemColors.Control;
            this.nudCooperator.Location = new System.Drawing.Point(428, 57);
            this.nudCooperator.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudCooperator.Name = "nudCooperator";
            this.nudCooperator.Size = new System.Drawing.Size(46, 23);
            this.nudCooperator.TabIndex = 8;
            this.nudCooperator.ValueChanged += new System.EventHandler(this.NudClient_ValueChanged);
            // 
            // nudClient
            // 
            this.nudClient.BackColor = System.Drawing.SystemColors.Control;
            this.nudClient.Location = new System.Drawing.Point(428, 26);
            this.nudClient.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudClient.Name = "nudClient";
            this.nudClient.Size = new System.Drawing.Size(46, 23);
            this.nudClient.TabIndex = 8;
            this.nudClient.ValueChanged += new System.EventHandler(this.NudClient_ValueChanged);
            // 
            // tbClient
            // 
            this.tbClient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbClient.BackColor = System.Drawing.SystemColors.Control;
            this.tbClient.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbClient.Location = new System.Drawing.Point(69, 26);
            this.tbClient.Name = "tbClient";
            this.tbClient.ReadOnly = true;
            this.tbClient.Size = new System.Drawing.Size(357, 23);
            this.tbClient.TabIndex = 1;
            this.tbClient.TabStop = false;
            // 
            // tbCooperator
            // 
            this.tbCooperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCooperator.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbCooperator.Location = new System.Drawing.Point(69, 57);
            this.tbCooperator.Name = "tbCooperator";
            this.tbCooperator.ReadOnly = true;
            this.tbCooperator.Size = new System.Drawing.Size(357, 23);
            this.tbCooperator.TabIndex = 3;
            this.tbCooperator.TabStop = false;
            // 
            // tbProject
            // 
            this.tbProject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbProject.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbProject.Location = new System.Drawing.Point(69, 88);
            this.tbProject.Name = "tbProject";
            this.tbProject.ReadOnly = true;
            this.tbProject.Size = new System.Drawing.Size(357, 23);
            this.tbProject.TabIndex = 5;
            this.tbProject.TabStop = false;
            // 
            // tbItem
            // 
            this.tbItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbItem.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbItem.Location = new System.Drawing.Point(69, 119);
            this.tbItem.Name = "tbItem";
            this.tbItem.ReadOnly = true;
            this.tbItem.Size = new System.Drawing.Size(357, 23);
            this.tbItem.TabIndex = 7;
            this.tbItem.TabStop = false;
            // 
            // labelItem
            // 
            this.labelItem.AutoSize = true;
            this.labelItem.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelItem.Location = new System.Drawing.Point(7, 122);
            this.labelItem.Name = "labelItem";
            this.labelItem.Size = new System.Drawing.Size(56, 17);
            this.labelItem.TabIndex = 6;
            this.labelItem.Text = "子项名称";
            this.labelItem.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelCooperator
            // 
            this.labelCooperator.AutoSize = true;
            this.labelCooperator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelCooperator.Location = new System.Drawing.Point(7, 60);
            this.labelCooperator.Name = "labelCooperator";
            this.labelCooperator.Size = new System.Drawing.Size(56, 17);
            this.labelCooperator.TabIndex = 2;
            this.labelCooperator.Text = "合作单位";
            this.labelCooperator.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelProject
            // 
            this.labelProject.AutoSize = true;
            this.labelProject.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelProject.Location = new System.Drawing.Point(7, 91);
            this.labelProject.Name = "labelProject";
            this.labelProject.Size = new System.Drawing.Size(56, 17);
            this.labelProject.TabIndex = 4;
            this.labelProject.Text = "项目名称";
            this.labelProject.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelClient
            // 
            this.labelClient.AutoSize = true;
            this.labelClient.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelClient.Location = new System.Drawing.Point(7, 29);
            this.labelClient.Name = "labelClient";
            this.labelClient.Size = new System.Drawing.Size(56, 17);
            this.labelClient.TabIndex = 0;
            this.labelClient.Text = "建设单位";
            this.labelClient.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSubject
            // 
            this.labelSubject.AutoSize = true;
            this.labelSubject.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSubject.Location = new System.Drawing.Point(18, 272);
            this.labelSubject.Name = "labelSubject";
            this.labelSubject.Size = new System.Drawing.Size(56, 17);
            this.labelSubject.TabIndex = 2;
            this.labelSubject.Text = "设计专业";
            this.labelSubject.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbSubject
            // 
            this.cbSubject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSubject.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbSubject.FormattingEnabled = true;
            this.cbSubject.Location = new System.Drawing.Point(81, 268);
            this.cbSubject.Name = "cbSubject";
            this.cbSubject.Size = new System.Drawing.Size(258, 25);
            this.cbSubject.TabIndex = 3;
            this.cbSubject.SelectedIndexChanged += new System.EventHandler(this.Stage_Subject_Changed);
            // 
            // cbStage
            // 
            this.cbStage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbStage.FormattingEnabled = true;
            this.cbStage.Location = new System.Drawing.Point(81, 237);
            this.cbStage.Name = "cbStage";
            this.cbStage.Size = new System.Drawing.Size(416, 25);
            this.cbStage.TabIndex = 1;
            this.cbStage.SelectedIndexChanged += new System.EventHandler(this.Stage_Subject_Changed);
            // 
            // labelStage
            // 
            this.labelStage.AutoSize = true;
            this.labelStage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelStage.Location = new System.Drawing.Point(18, 241);
            this.labelStage.Name = "labelStage";
            this.labelStage.Size = new System.Drawing.Size(56, 17);
            this.labelStage.TabIndex = 0;
            this.labelStage.Text = "设计阶段";
            this.labelStage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // gbStaff
            // 
            this.gbStaff.Controls.Add(this.labelShow);
            this.gbStaff.Controls.Add(this.dgvStaffs);
            this.gbStaff.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbStaff.Location = new System.Drawing.Point(2, 296);
            this.gbStaff.Name = "gbStaff";
            this.gbStaff.Size = new System.Drawing.Size(344, 230);
            this.gbStaff.TabIndex = 7;
            this.gbStaff.TabStop = false;
            this.gbStaff.Text = "人员信息";
            // 
            // labelShow
            // 
            this.labelShow.AutoSize = true;
            this.labelShow.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.labelShow.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelShow.ForeColor = System.Drawing.Color.Green;
            this.labelShow.Location = new System.Drawing.Point(32, 123);
            this.labelShow.Name = "labelShow";
            this.labelShow.Size = new System.Drawing.Size(266, 21);
            this.labelShow.TabIndex = 3;
            this.labelShow.Text = "您不在当前项目成员中，请重新设置";
            // 
            // dgvStaffs
            // 
            this.dgvStaffs.AllowUserToAddRows = false;
            this.dgvStaffs.AllowUserToDeleteRows = false;
            this.dgvStaffs.AllowUserToResizeRows = false;
            this.dgvStaffs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvStaffs.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvStaffs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvStaffs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvStaffs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStaffs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Role,
            this.FirstStaff,
            this.Second,
            this.SecondStaff});
            this.dgvStaffs.Location = new System.Drawing.Point(3, 19);
            this.dgvStaffs.Margin = new System.Windows.Forms.Padding(0);
            this.dgvStaffs.Name = "dgvStaffs";
            this.dgvStaffs.RowHeadersVisible = false;
            this.dgvStaffs.RowTemplate.Height = 23;
            this.dgvStaffs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvStaffs.Size = new System.Drawing.Size(341, 208);
            this.dgvStaffs.TabIndex = 2;
            // 
            // ckUnion
            // 
            this.ckUnion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckUnion.AutoSize = true;
            this.ckUnion.Checked = true;
            this.ckUnion.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckUnion.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckUnion.Location = new System.Drawing.Point(357, 269);
            this.ckUnion.Name = "ckUnion";
            this.ckUnion.Size = new System.Drawing.Size(81, 22);
            this.ckUnion.TabIndex = 7;
            this.ckUnion.Text = "联合图框";
            this.ckUnion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckUnion.UseVisualStyleBackColor = true;
            this.ckUnion.CheckedChanged += new System.EventHandler(this.Union_CheckedChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.Location = new System.Drawing.Point(436, 534);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(70, 30);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "取消 (&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(357, 534);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(70, 30);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "确定 (&O)";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OK_Click);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 100;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ShowAlways = true;
            // 
            // gbCooperator
            // 
            this.gbCooperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCooperator.Controls.Add(this.dgvCoStaffs);
            this.gbCooperator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbCooperator.Location = new System.Drawing.Point(348, 296);
            this.gbCooperator.Name = "gbCooperator";
            this.gbCooperator.Size = new System.Drawing.Size(167, 230);
            this.gbCooperator.TabIndex = 8;
            this.gbCooperator.TabStop = false;
            this.gbCooperator.Text = "合作公司人员信息";
            // 
            // dgvCoStaffs
            // 
            this.dgvCoStaffs.AllowUserToAddRows = false;
            this.dgvCoStaffs.AllowUserToDeleteRows = false;
            this.dgvCoStaffs.AllowUserToResizeRows = false;
            this.dgvCoStaffs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCoStaffs.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvCoStaffs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCoStaffs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCoStaffs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCoStaffs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CoRole,
            this.CoStaff});
            this.dgvCoStaffs.Location = new System.Drawing.Point(3, 19);
            this.dgvCoStaffs.Margin = new System.Windows.Forms.Padding(0);
            this.dgvCoStaffs.Name = "dgvCoStaffs";
            this.dgvCoStaffs.RowHeadersVisible = false;
            this.dgvCoStaffs.RowTemplate.Height = 23;
            this.dgvCoStaffs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvCoStaffs.Size = new System.Drawing.Size(158, 208);
            this.dgvCoStaffs.TabIndex = 3;
            // 
            // ckOnlyProject
            // 
            this.ckOnlyProject.AutoSize = true;
            this.ckOnlyProject.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ckOnlyProject.Location = new System.Drawing.Point(185, 44);
            this.ckOnlyProject.Name = "ckOnlyProject";
            this.ckOnlyProject.Size = new System.Drawing.Size(117, 22);
            this.ckOnlyProject.TabIndex = 5;
            this.ckOnlyProject.Text = "仅设置项目信息";
            this.ckOnlyProject.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ckOnlyProject.UseVisualStyleBackColor = true;
            this.ckOnlyProject.CheckedChanged += new System.EventHandler(this.OnlyProject_CheckedChanged);
            // 
            // labelSelect
            // 
            this.labelSelect.AutoSize = true;
            this.labelSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelSelect.Location = new System.Drawing.Point(18, 46);
            this.labelSelect.Name = "labelSelect";
            this.labelSelect.Size = new System.Drawing.Size(56, 17);
            this.labelSelect.TabIndex = 3;
            this.labelSelect.Text = "选择图框";
            this.labelSelect.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbArea
            // 
            this.cbArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbArea.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbArea.FormattingEnabled = true;
            this.cbArea.Location = new System.Drawing.Point(80, 43);
            this.cbArea.Name = "cbArea";
            this.cbArea.Size = new System.Drawing.Size(90, 25);
            this.cbArea.TabIndex = 4;
            // 
            // tbID
            // 
            this.tbID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbID.Location = new System.Drawing.Point(80, 12);
            this.tbID.Name = "tbID";
            this.tbID.ReadOnly = true;
            this.tbID.Size = new System.Drawing.Size(339, 23);
            this.tbID.TabIndex = 1;
            this.tbID.TabStop = false;
            // 
            // btFind
            // 
            this.btFind.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btFind.Location = new System.Drawing.Point(417, 11);
            this.btFind.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.btFind.Name = "btFind";
            this.btFind.Size = new System.Drawing.Size(70, 25);
            this.btFind.TabIndex = 2;
            this.btFind.Text = "查找 (&F)";
            this.btFind.UseVisualStyleBackColor = true;
            this.btFind.Click += new System.EventHandler(this.Find_Click);
            // 
            // buttonScanProject
            // 
            this.buttonScanProject.Enabled = false;
            this.buttonScanProject.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonScanProject.Location = new System.Drawing.Point(416, 42);
            this.buttonScanProject.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.buttonScanProject.Name = "buttonScanProject";
            this.buttonScanProject.Size = new System.Drawing.Size(70, 25);
            this.buttonScanProject.TabIndex = 2;
            this.buttonScanProject.Text = "查看项目";
            this.buttonScanProject.UseVisualStyleBackColor = true;
            this.buttonScanProject.Click += new System.EventHandler(this.ButtonScanProject_Click);
            // 
            // Role
            // 
            this.Role.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Role.DefaultCellStyle = dataGridViewCellStyle3;
            this.Role.FillWeight = 107.1429F;
            this.Role.HeaderText = "角色";
            this.Role.Name = "Role";
            this.Role.ReadOnly = true;
            this.Role.Width = 86;
            // 
            // FirstStaff
            // 
            this.FirstStaff.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.FirstStaff.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.FirstStaff.FillWeight = 60F;
            this.FirstStaff.HeaderText = "姓名";
            this.FirstStaff.Name = "FirstStaff";
            this.FirstStaff.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.FirstStaff.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.FirstStaff.Width = 80;
            // 
            // Second
            // 
            this.Second.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle4.NullValue = false;
            this.Second.DefaultCellStyle = dataGridViewCellStyle4;
            this.Second.FillWeight = 54.81504F;
            this.Second.HeaderText = "第二人";
            this.Second.Name = "Second";
            this.Second.Width = 50;
            // 
            // SecondStaff
            // 
            this.SecondStaff.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
            this.SecondStaff.FillWeight = 78.04211F;
            this.SecondStaff.HeaderText = "姓名";
            this.SecondStaff.Name = "SecondStaff";
            // 
            // CoRole
            // 
            this.CoRole.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.CoRole.DefaultCellStyle = dataGridViewCellStyle5;
            this.CoRole.FillWeight = 107.1429F;
            this.CoRole.HeaderText = "角色";
            this.CoRole.Name = "CoRole";
            this.CoRole.ReadOnly = true;
            this.CoRole.Width = 86; 
            // 
            // CoStaff
            // 
            this.CoStaff.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CoStaff.FillWeight = 60F;
            this.CoStaff.HeaderText = "姓名";
            this.CoStaff.Name = "CoStaff";
            this.CoStaff.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ReadDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(518, 573);
            this.Controls.Add(this.tbID);
            this.Controls.Add(this.labelSelect);
            this.Controls.Add(this.ckUnion);
            this.Controls.Add(this.cbArea);
            this.Controls.Add(this.gbCooperator);
            this.Controls.Add(this.ckOnlyProject);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonScanProject);
            this.Controls.Add(this.btFind);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.gbStaff);
            this.Controls.Add(this.gbProject);
            this.Controls.Add(this.labelID);
            this.Controls.Add(this.cbStage);
            this.Controls.Add(this.cbSubject);
            this.Controls.Add(this.labelSubject);
            this.Controls.Add(this.labelStage);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReadDB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置 项目及人员信息";
            this.Load += new System.EventHandler(this.ReadDB_Load);
            this.gbProject.ResumeLayout(false);
            this.gbProject.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCooperator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudClient)).EndInit();
            this.gbStaff.ResumeLayout(false);
            this.gbStaff.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStaffs)).EndInit();
            this.gbCooperator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCoStaffs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
