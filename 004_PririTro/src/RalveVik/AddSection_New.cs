/*
 * A ZwCAD dialog that places section-mark blocks in the active drawing, renumbers them by
 * position, and tags them with an elevation group chosen from the current project. On load it
 * checks login and permission, then reads the stored project slug and last section number from the
 * drawing. Setting the slug text box fetches project detail, rebuilds the static ProjectElv `pe`,
 * and fills the group list and floor grid. Adding, renumbering and applying a group each hide the
 * form and loop over drawing picks until the user stops. The static `sectionNo` carries the
 * running number between picks and dialog instances, and WriteIni saves it to the drawing after
 * adding or renumbering.
 */
using DotNetARX;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using Microsoft.Win32;
using Authen;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.ApplicationServices;


namespace PririTro.RalveVik
{
    /// <summary>
    /// 添加剖切号
    /// </summary>
    public class AddSection_New : Form
    {
        /// <summary>
        /// 剖切号
        /// </summary>
        internal static uint sectionNo = 1;

        /// <summary>
        /// Shared elevation data for the current project, rebuilt in buttonRefresh_Click and
        /// textBoxProjectSlug_TextChanged; GetProjectElvInfo reads DicGroupElvs from it, so it must
        /// be assigned before that method runs.
        /// </summary>
        internal static CvTools.ProjectElv pe = null;

        internal static RegistryKey keyElevationParaPara = ServerArgs.keyUser.CreateSubKey("ElevationPara");

        /// <summary>
        /// True only while GetProjectElvInfo rebinds the list box, so the selection-change handlers
        /// skip ShowGroupElv during rebinding.
        /// </summary>
        private bool init ;

        /// <summary>
        /// Cleared when the permission check fails; every place that enables buttonOK uses this
        /// value, so the add button then stays disabled.
        /// </summary>
        private bool canAdd = true;

        private IContainer components;

        private Button buttonOK;

        private Label label2;

        private ComboBox cbSectionStyle;

        private Label label3;

        private Button buttonApplyElvGroup;

        private Button buttonIdSort;


        private Button btCancel;

        private Button buttonSetElv;

        private Label label8;

        private Label label10;

        private TextBox textBoxProjectSlug;

        private Button buttonRefresh;

        private Button buttonFindProject;

        internal DataGridView dgvFloorElv;

        private BindingSource setBlockBindingSource;

        private DataGridViewTextBoxColumn Floor_No;

        private DataGridViewTextBoxColumn Arch_Elv;

        private DataGridViewTextBoxColumn Stru_Elv;

        private DataGridViewTextBoxColumn Plate_Thick;

        private ListBox listBoxGroupName;

        private Label label1;

        private NumericUpDown numericUpDownSectionNo;

        /// <summary>
        /// 添加剖切号构造函数
        /// </summary>
        public AddSection_New()
        {
            this.InitializeComponent();
            // The chosen text is later written to the block's "类型" dynamic property in GetPt.
            this.cbSectionStyle.DataSource = new List<string>() { "直线", "折线" };
        }

        /// <summary>
        /// 加载事件，初始化控件数据。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddSection_Load(object sender, EventArgs e)
        {
            // If login fails, the form is disposed before any data is read.
            if (!Commands.LogIn(true, false))
            {
                base.Dispose();
            }
            else
            {
                if (!Cmds.CheckPower(ServerArgs.SydaNor.土建通风风管))
                {
                    canAdd = false;
                    this.buttonOK.Enabled = false;
                }
                // ReadIni sets the slug text, which fires TextChanged and loads the elevation
                // groups before the counter is shown.
                this.ReadIni();
                // The spinner only accepts 1 to 10000, so the number read from the drawing must
                // fall in that range.
                this.numericUpDownSectionNo.Value = (decimal)sectionNo;
            }
        }

        private void listBoxGroupName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // During rebinding the grid is left alone, because GetProjectElvInfo calls
            // ShowGroupElv itself once binding is finished.
            if (!init)
            {
                this.ShowGroupElv(listBoxGroupName.SelectedValue as CvTools.FloorElvs);
            }
            // Both action buttons need a selected group with non-empty text; buttonOK also still
            // needs the permission flag.
            if (listBoxGroupName.SelectedItem != null && listBoxGroupName.SelectedItem.ToString() != string.Empty)
            {
                buttonApplyElvGroup.Enabled = true;
                buttonOK.Enabled = canAdd;
            }
            else
            {
                buttonApplyElvGroup.Enabled = buttonOK.Enabled = false;

            }


        }
        /// <summary>
        /// 设置标高
        /// </summary>
        private void buttonSetElv_Click(object sender, EventArgs e)
        {
            // The form is hidden while the elevation dialog is open, then the list is rebuilt from
            // whatever `pe` currently holds.
            this.Hide();
            SetElevationPara setElevationPara = new SetElevationPara();
            setElevationPara.ShowDialog();
            this.GetProjectElvInfo();
            base.Show();
        }

        /// <summary>
        /// 手动输入剖切号
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Hiding the form lets the user pick points in the drawing.
            this.Hide();
            Document doc = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            ObjectId idBlockRef = ObjectId.Null;
            // Places one mark per pass and repeats until the point pick is cancelled or GetPt
            // returns ObjectId.Null.
            do
            {
                Point3d startPt;
                Point3d cornerPt;
                if (!CommonTools.GetStartPt(ed, out startPt, out cornerPt))
                {
                    break;
                }
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    // The file lists are refreshed before the section block is downloaded and
                    // imported into this database.
                    CvTools.GetCVFiles();

                    if (CommonTools.DownloadFileAndImportBlock(db, ServerArgs.cvtf, CvTools.dicCVFiles, CvTools.cvFiles, new string[] { CvTools.bn_Sect }))
                    {
                        // The first number attribute receives the current counter before
                        // insertion.
                        Dictionary<string, string> atts = new Dictionary<string, string>()
                {
                    {
                        DoorArgs.Att_S1,
                        AddSection_New.sectionNo.ToString()
                    }
                };
                        idBlockRef = GetPt(db, startPt, cornerPt, atts, ref AddSection_New.sectionNo);
                        if (idBlockRef != ObjectId.Null)
                        {
                            // A crossing window over the same two points looks for existing
                            // geometry; the first group found with description groupDesc_IP and a
                            // non-empty name is recorded as xdata on the new block.
                            PromptSelectionResult res = ed.SelectCrossingWindow(startPt, cornerPt);
                            if (res.Status == PromptStatus.OK)
                            {
                                string groupName = string.Empty;
                                foreach (ObjectId obj in res.Value.GetObjectIds())
                                {
                                    // Once a group name is found, the remaining selected objects
                                    // are skipped.
                                    if (groupName != string.Empty) break;
                                    var ids = obj.GetGroupIds();
                                    if (ids.Count != 0)
                                    {
                                        foreach (var id in ids)
                                        {
                                            var group = id.GetObject(OpenMode.ForRead) as Group;
                                            if (group != null)
                                            {
                                                if (group.Description == CvTools.groupDesc_IP)
                                                {
                                                    if (group.Name != string.Empty)
                                                    {
                                                        groupName = group.Name;
                                                        idBlockRef.AddXData(CvTools.xData_IP, group.Name);
                                                        break;
                                                    }

                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The second and third number attributes copy the value read back from
                            // the first, and "标高组" takes the list box text.
                            atts = new Dictionary<string, string>()
                    {
                        {
                            DoorArgs.Att_S2,
                            idBlockRef.GetAttField(DoorArgs.Att_S1)
                        },
                        {
                            DoorArgs.Att_S3,
                            idBlockRef.GetAttField(DoorArgs.Att_S1)
                        },
                        {
                            "标高组",
                            listBoxGroupName.Text
                        }
                         
                    };
                            idBlockRef.UpdateAttributesInBlock(atts);
                            ed.Regen();
                            // The counter advances only after a successful insert, so the next
                            // mark gets the next number.
                            AddSection_New.sectionNo++;
                        }
                        else
                        {
                            MessageBox.Show("\n" + "添加不成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        MessageBox.Show("\n" + "剖切号下载失败，请检查网络后重试。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // The transaction is committed even when the download failed.
                    trans.Commit();
                }
            }
            while (idBlockRef != ObjectId.Null);
            // Stores the counter and slug in the drawing after the user stops placing marks.
            this.WriteIni();
        }

        /// <summary>
        /// 按位置重新为剖切符号编号
        /// </summary>
        private void buttonIdSort_Click(object sender, EventArgs e)
        {
            this.Hide();
            Document doc = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            List<BlockReference> list = new List<BlockReference>();
            // Blocks are ordered top to bottom, then left to right; marks at (0,10), (5,10) and
            // (0,0) get n, n+1 and n+2.
            using (db.TransactionManager.StartTransaction())
            {
                list = (from d in db.GetSelectionOfBlockRefs("\n" + "选择剖切符号图块", new string[] { CvTools.bn_Sect })
                        orderby d.Position.Y descending, d.Position.X
                        select d).ToList<BlockReference>();
            }
            // Each pass renumbers one selection and then asks again, continuing the count; an
            // empty selection ends the loop.
            while (list.Count > 0)
            {
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    foreach (BlockReference br in list)
                    {
                        br.ObjectId.UpdateAttributesInBlock(DoorArgs.Att_S1, AddSection_New.sectionNo.ToString());
                        // Number attributes follow the UCS angle, while the Vertical_Size_Write
                        // attribute follows the block's own rotation.
                        br.ObjectId.SetAttributeAngle(db.GetUcsAngle());
                        br.ObjectId.SetAttributeAngle(br.Rotation, DoorArgs.Vertical_Size_Write);

                        AddSection_New.sectionNo++;
                    }
                    trans.Commit();
                    ed.Regen();
                }
                list = (from d in db.GetSelectionOfBlockRefs("\n" + "选择剖切符号图块", new string[] { CvTools.bn_Sect })
                        orderby d.Position.Y descending, d.Position.X
                        select d).ToList<BlockReference>();
            }
            this.WriteIni();
        }

        private void buttonFindProject_Click(object sender, EventArgs e)
        {
            // Setting the slug text below fires TextChanged, which loads the elevations for the
            // chosen project.
            Cmds.project = Commands.Find_Project();
            if (Cmds.project != null)
            {
                Cmds.GetProDetail(Cmds.project.Slug);
                textBoxProjectSlug.Text = Cmds.project.Slug;
            }
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            if (textBoxProjectSlug.Text != string.Empty)
            {
                // Reloads the project and its detail from the server, then rebuilds `pe` and the
                // list from the fresh detail.
                Cmds.GetProject(textBoxProjectSlug.Text);
                Cmds.UpdateProjectDetail();
                pe = new CvTools.ProjectElv(Cmds.projectDetail);
                this.GetProjectElvInfo();
            }
            else
            {
                MessageBox.Show("当前项目编号为空，请点搜索项目选择。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Resetting DialogResult to None keeps a modal dialog open after the warning.
                base.DialogResult = DialogResult.None;
            }
        }

        private void comboBoxGroupName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rebinding guard as listBoxGroupName_SelectedIndexChanged.
            if (init) return;
            this.ShowGroupElv(listBoxGroupName.SelectedValue as CvTools.FloorElvs);
        }



        private void textBoxProjectSlug_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change, including the programmatic sets in ReadIni and
            // buttonFindProject_Click; if no detail comes back, the refresh button is disabled.
            Cmds.GetProDetail(textBoxProjectSlug.Text);
            if (Cmds.projectDetail != null)
            {
                pe = new CvTools.ProjectElv(Cmds.projectDetail);
                this.GetProjectElvInfo();
                buttonRefresh.Enabled = true;
            }
            else
            {
                MessageBox.Show(textBoxProjectSlug.Text + " 项目信息获取失败，请重新选择项目。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                buttonRefresh.Enabled = false;
            }
        }

        /// <summary>
        /// 为选中的剖切符号应用标高组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonApplyElvGroup_Click(object sender, EventArgs e)
        {
            this.Hide();
            Database db = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            bool cancel;
            // Each pass writes the group name into every block in one selection; a selection with
            // no section blocks leaves idIP as Null and ends the loop.
            do
            {
                ObjectId idIP = ObjectId.Null;
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    foreach (BlockReference br in (from d in db.GetSelectionOfBlockRefs("\n" + "选择剖切符号", new string[] { CvTools.bn_Sect })
                                                  select d).ToList<BlockReference>())
                    {
                        idIP = br.ObjectId;
                        br.ObjectId.UpdateAttributesInBlock("标高组", listBoxGroupName.Text);
                    }
                    trans.Commit();
                }
                cancel = (idIP == ObjectId.Null);
            }
            while (!cancel);
        }


        private void numericUpDownSectionNo_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the static counter in step with the spinner, so the next placement or
            // renumbering starts from the value the user sets.
            sectionNo = Convert.ToUInt32((sender as NumericUpDown).Value);
        }

        private static void UpdateElvInfo(string groupName = "", string incrStr = "")
        {
        }

        /// <summary>
        /// Filters keys to digits, backspace (char 8), '-' and '.', then narrows further: '-' only
        /// with the caret at position 0, '.' only when the text has none yet; for example, '-'
        /// typed with the caret at 3 is rejected.
        /// </summary>
        internal void Tb_ForElevation(object sender, KeyPressEventArgs e)
        {
            
            if ((!char.IsNumber(e.KeyChar)) && (e.KeyChar != (char)8) && (e.KeyChar != '-') && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            else
                e.Handled = false;
            if (e.KeyChar == '-')
            {
                if ((sender as TextBox).SelectionStart > 0)
                    e.Handled = true;
            }
            if (e.KeyChar == '.')
            {
                if ((sender as TextBox).Text.IndexOf('.') > -1)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Accepts only digits and backspace.
        /// </summary>
        internal void tb_AllowNumber(object sender, KeyPressEventArgs e)
        {
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }


        /// <summary>
        /// Binds the list box to the group dictionary's pairs, showing Key and returning the
        /// FloorElvs Value as SelectedValue; a non-empty tag preselects a group by its text.
        /// </summary>
        private void GetProjectElvInfo(string tag = "")
        {
            if (pe.DicGroupElvs.Count() > 0)
            {
                // Raised around rebinding so the selection handlers do not redraw the grid for
                // each intermediate selection.
                init = true;
                this.listBoxGroupName.DataSource = pe.DicGroupElvs.ToList<KeyValuePair<string, CvTools.FloorElvs>>();
                this.listBoxGroupName.DisplayMember = "Key";
                this.listBoxGroupName.ValueMember = "Value";
                if (tag != string.Empty)
                {
                    this.listBoxGroupName.Text = tag;
                }
                init = false;
                ShowGroupElv(listBoxGroupName.SelectedValue as CvTools.FloorElvs);
            }
            else
            {
                // With no groups, a message is shown and the list is unbound, which leaves the add
                // button disabled below.
                MessageBox.Show("\n该项目暂无标高信息，请先添加。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                listBoxGroupName.DataSource = null;
            }
            if (listBoxGroupName.Text != string.Empty)
            {
                buttonOK.Enabled = canAdd;
            }
            else
            {
                buttonOK.Enabled = false;
            }
        }

        /// <summary>
        /// 根据标高组，在对话框上列出楼层标高。
        /// </summary>
        /// <param name="groupElv">标高组</param>
        private void ShowGroupElv(CvTools.FloorElvs groupElv)
        {
            // The grid is cleared first, so a null group leaves it empty.
            this.dgvFloorElv.Rows.Clear();
            if (groupElv == null) return;
            // One row per floor: the dictionary key is the floor number, and row.Tag keeps the
            // FloorElv object.
            foreach (KeyValuePair<int, CvTools.FloorElv> group in groupElv.DicFloorElvs)
            {
                int idx = this.dgvFloorElv.Rows.Add(new DataGridViewRow());
                DataGridViewRow row = this.dgvFloorElv.Rows[idx];
                CvTools.FloorElv elv = group.Value;
                row.Cells[Floor_No.Name].Value = group.Key;
                row.Cells[Arch_Elv.Name].Value = elv.Arch_Elv;
                row.Cells[Stru_Elv.Name].Value = elv.Stru_Elv;
                row.Cells[Plate_Thick.Name].Value = elv.Plate_Thick;
                row.Tag = elv;
            }
        }

        /// <summary>
        /// Prefers the slug stored in the drawing and falls back to the current project detail;
        /// setting the text triggers TextChanged. The counter is always taken from the drawing.
        /// </summary>
        private void ReadIni()
        {
            Database db = HostApplicationServices.WorkingDatabase;
            var projectSlug = db.GetProSlug();
            if (projectSlug != string.Empty)
            {
                textBoxProjectSlug.Text = projectSlug;
            }
            else
            {
                if (Cmds.projectDetail != null)
                {
                    textBoxProjectSlug.Text = Cmds.projectDetail.Slug;
                }
            }
            sectionNo = db.GetSectionNo();
        }
        /// <summary>
        /// The counter is always saved; the slug is saved only when non-empty.
        /// </summary>
        private void WriteIni()
        {

            Database db = HostApplicationServices.WorkingDatabase;
            db.SetSectionNo(AddSection_New.sectionNo);
            if (textBoxProjectSlug.Text != string.Empty)
            {
                db.SetProSlug(textBoxProjectSlug.Text);
            }
        }

        /// <summary>
        /// The picked diagonal is transformed by the current UCS matrix and split into parts along
        /// the UCS X and Y axes; if either part is shorter than CommonArgs.deviation, no block is
        /// inserted.
        /// </summary>
        private ObjectId GetPt(Database db, Point3d startPt, Point3d cornerPt, Dictionary<string, string> atts, ref uint sectionId)
        {
            Point3d startPtLocal = startPt.TransformBy(db.GetEditor().CurrentUserCoordinateSystem);
            Point3d ipPtLocal = cornerPt.TransformBy(db.GetEditor().CurrentUserCoordinateSystem);
            Vector3d v1 = (ipPtLocal - startPtLocal).ProjectionVector(db.GetEditor().CurrentUserCoordinateSystem.CoordinateSystem3d.Xaxis);
            Vector3d v2 = (ipPtLocal - startPtLocal).ProjectionVector(db.GetEditor().CurrentUserCoordinateSystem.CoordinateSystem3d.Yaxis);
            if (v1.Length < CommonArgs.deviation || v2.Length < CommonArgs.deviation)
            {
                return ObjectId.Null;
            }
            Point3d blockPt;
            // Picks the base corner from the diagonal. Diagonal (10,4): v1=(10,0), v2=(0,4),
            // (10-4)*(10*4)=240≥0, so the start point is used. Diagonal (10,-4): 6*(-40)<0 and v1
            // is longer, so the base is start+v1.
            if ((v1.Length - v2.Length) * (v1.X * v2.Y) >= 0.0)
            {
                blockPt = startPtLocal;
            }
            else if (v1.Length > v2.Length)
            {
                blockPt = startPtLocal + v1;
            }
            else
            {
                blockPt = startPtLocal + v2;
            }
            double angle;
            // The longer side sets the direction: along X, 0 if v2 points up, else π; along Y,
            // 3π/2 if v1 points right, else π/2. The UCS angle is then added. Diagonal (10,4)
            // gives 0, and (10,-4) gives π.
            if (v1.Length >= v2.Length)
            {
                angle = ((v2.Y > 0.0) ? 0.0 : 3.1415926535897931);
            }
            else
            {
                angle = ((v1.X > 0.0) ? 4.7123889803846897 : 1.5707963267948966);
            }
            double angleUcs = db.GetUcsAngle();
            ObjectId result = db.CurrentSpaceId.InsertBlockReference(CommonTools.GetLayer(db, CvTools.bn_Sect, CommonArgs.layerLabel), CvTools.bn_Sect, blockPt, new Scale3d(1.0), angle + angleUcs, atts);
            if (result != ObjectId.Null)
            {
                // Dynamic sizes come from the rectangle: for sides 10 and 4, Length 10, Length_M
                // 5, Width 4 and Width_M 2.
                result.SetDynBlockValue("类型", this.cbSectionStyle.Text);
                result.SetDynBlockValue("Length", Math.Max(v1.Length, v2.Length));
                result.SetDynBlockValue("Length_M", Math.Max(v1.Length, v2.Length) / 2.0);
                result.SetDynBlockValue("Width", Math.Min(v1.Length, v2.Length));
                result.SetDynBlockValue("Width_M", Math.Min(v1.Length, v2.Length) / 2.0);

                // All three number attributes are set to the UCS angle, whatever the block's
                // rotation.
                result.SetAttributeAngle(angleUcs, new string[] { DoorArgs.Att_S1, DoorArgs.Att_S2, DoorArgs.Att_S3 });
            }
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container owns the binding source and is disposed with the form.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. buttonOK, buttonIdSort and buttonApplyElvGroup carry DialogResult.OK,
        /// so a modal dialog closes after their handlers return. buttonOK, buttonApplyElvGroup and
        /// buttonRefresh start disabled, and the slug box is read-only with a 9-character limit.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonOK = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonIdSort = new System.Windows.Forms.Button();
            this.cbSectionStyle = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonApplyElvGroup = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.buttonSetElv = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxProjectSlug = new System.Windows.Forms.TextBox();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonFindProject = new System.Windows.Forms.Button();
            this.dgvFloorElv = new System.Windows.Forms.DataGridView();
            this.Floor_No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Arch_Elv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Stru_Elv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Plate_Thick = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.setBlockBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.listBoxGroupName = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownSectionNo = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFloorElv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.setBlockBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSectionNo)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Enabled = false;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(332, 208);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(120, 32);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "添加剖切号";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Location = new System.Drawing.Point(132, 216);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 17);
            this.label2.TabIndex = 30;
            this.label2.Text = "序号";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonIdSort
            // 
            this.buttonIdSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonIdSort.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonIdSort.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonIdSort.Location = new System.Drawing.Point(456, 209);
            this.buttonIdSort.Name = "buttonIdSort";
            this.buttonIdSort.Size = new System.Drawing.Size(100, 30);
            this.buttonIdSort.TabIndex = 1;
            this.buttonIdSort.Text = "重新排序";
            this.buttonIdSort.UseVisualStyleBackColor = true;
            this.buttonIdSort.Click += new System.EventHandler(this.buttonIdSort_Click);
            // 
            // cbSectionStyle
            // 
            this.cbSectionStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbSectionStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSectionStyle.FormattingEnabled = true;
            this.cbSectionStyle.Location = new System.Drawing.Point(268, 212);
            this.cbSectionStyle.Name = "cbSectionStyle";
            this.cbSectionStyle.Size = new System.Drawing.Size(60, 25);
            this.cbSectionStyle.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Location = new System.Drawing.Point(232, 216);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 17);
            this.label3.TabIndex = 30;
            this.label3.Text = "样式";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonApplyElvGroup
            // 
            this.buttonApplyElvGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonApplyElvGroup.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonApplyElvGroup.Enabled = false;
            this.buttonApplyElvGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonApplyElvGroup.Location = new System.Drawing.Point(12, 209);
            this.buttonApplyElvGroup.Name = "buttonApplyElvGroup";
            this.buttonApplyElvGroup.Size = new System.Drawing.Size(120, 30);
            this.buttonApplyElvGroup.TabIndex = 3;
            this.buttonApplyElvGroup.Text = "应用标高组";
            this.buttonApplyElvGroup.UseVisualStyleBackColor = true;
            this.buttonApplyElvGroup.Click += new System.EventHandler(this.buttonApplyElvGroup_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btCancel.Location = new System.Drawing.Point(456, 246);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 30);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "取消 (&C)";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // buttonSetElv
            // 
            this.buttonSetElv.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonSetElv.Location = new System.Drawing.Point(454, 5);
            this.buttonSetElv.Name = "buttonSetElv";
            this.buttonSetElv.Size = new System.Drawing.Size(100, 30);
            this.buttonSetElv.TabIndex = 1;
            this.buttonSetElv.Text = "设置标高";
            this.buttonSetElv.UseVisualStyleBackColor = true;
            this.buttonSetElv.Click += new System.EventHandler(this.buttonSetElv_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.Location = new System.Drawing.Point(12, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 17);
            this.label8.TabIndex = 76;
            this.label8.Text = "标高组名";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Location = new System.Drawing.Point(12, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 17);
            this.label10.TabIndex = 76;
            this.label10.Text = "项目编号";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxProjectSlug
            // 
            this.textBoxProjectSlug.Location = new System.Drawing.Point(77, 9);
            this.textBoxProjectSlug.MaxLength = 9;
            this.textBoxProjectSlug.Name = "textBoxProjectSlug";
            this.textBoxProjectSlug.ReadOnly = true;
            this.textBoxProjectSlug.Size = new System.Drawing.Size(150, 23);
            this.textBoxProjectSlug.TabIndex = 3;
            this.textBoxProjectSlug.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxProjectSlug.TextChanged += new System.EventHandler(this.textBoxProjectSlug_TextChanged);
            this.textBoxProjectSlug.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Tb_ForElevation);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Enabled = false;
            this.buttonRefresh.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonRefresh.Location = new System.Drawing.Point(345, 5);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(100, 30);
            this.buttonRefresh.TabIndex = 77;
            this.buttonRefresh.Text = "刷新标高";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonFindProject
            // 
            this.buttonFindProject.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonFindProject.Location = new System.Drawing.Point(236, 5);
            this.buttonFindProject.Name = "buttonFindProject";
            this.buttonFindProject.Size = new System.Drawing.Size(100, 30);
            this.buttonFindProject.TabIndex = 78;
            this.buttonFindProject.Text = "搜索项目";
            this.buttonFindProject.UseVisualStyleBackColor = true;
            this.buttonFindProject.Click += new System.EventHandler(this.buttonFindProject_Click);
            // 
            // dgvFloorElv
            // 
            this.dgvFloorElv.AllowUserToAddRows = false;
            this.dgvFloorElv.AllowUserToDeleteRows = false;
            this.dgvFloorElv.AllowUserToResizeRows = false;
            this.dgvFloorElv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFloorElv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFloorElv.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvFloorElv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvFloorElv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFloorElv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Floor_No,
            this.Arch_Elv,
            this.Stru_Elv,
            this.Plate_Thick});
            this.dgvFloorElv.Location = new System.Drawing.Point(135, 64);
            this.dgvFloorElv.Margin = new System.Windows.Forms.Padding(0);
            this.dgvFloorElv.Name = "dgvFloorElv";
            this.dgvFloorElv.ReadOnly = true;
            this.dgvFloorElv.RowHeadersVisible = false;
            this.dgvFloorElv.RowTemplate.Height = 23;
            this.dgvFloorElv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFloorElv.Size = new System.Drawing.Size(422, 140);
            this.dgvFloorElv.TabIndex = 79;
            // 
            // Floor_No
            // 
            this.Floor_No.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Floor_No.FillWeight = 50F;
            this.Floor_No.HeaderText = "楼层";
            this.Floor_No.MinimumWidth = 30;
            this.Floor_No.Name = "Floor_No";
            this.Floor_No.ReadOnly = true;
            // 
            // Arch_Elv
            // 
            this.Arch_Elv.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Arch_Elv.FillWeight = 75F;
            this.Arch_Elv.HeaderText = "建筑层高";
            this.Arch_Elv.MinimumWidth = 50;
            this.Arch_Elv.Name = "Arch_Elv";
            this.Arch_Elv.ReadOnly = true;
            // 
            // Stru_Elv
            // 
            this.Stru_Elv.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Stru_Elv.FillWeight = 75F;
            this.Stru_Elv.HeaderText = "结构层高";
            this.Stru_Elv.MinimumWidth = 50;
            this.Stru_Elv.Name = "Stru_Elv";
            this.Stru_Elv.ReadOnly = true;
            // 
            // Plate_Thick
            // 
            this.Plate_Thick.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Plate_Thick.FillWeight = 75F;
            this.Plate_Thick.HeaderText = "板厚";
            this.Plate_Thick.MinimumWidth = 50;
            this.Plate_Thick.Name = "Plate_Thick";
            this.Plate_Thick.ReadOnly = true;
            // 
            // listBoxGroupName
            // 
            this.listBoxGroupName.FormattingEnabled = true;
            this.listBoxGroupName.ItemHeight = 17;
            this.listBoxGroupName.Location = new System.Drawing.Point(12, 64);
            this.listBoxGroupName.Name = "listBoxGroupName";
            this.listBoxGroupName.Size = new System.Drawing.Size(120, 140);
            this.listBoxGroupName.TabIndex = 80;
            this.listBoxGroupName.SelectedIndexChanged += new System.EventHandler(this.listBoxGroupName_SelectedIndexChanged);
            //
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Location = new System.Drawing.Point(154, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 76;
            this.label1.Text = "楼层标高";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // numericUpDownSectionNo
            // 
            this.numericUpDownSectionNo.Location = new System.Drawing.Point(168, 213);
            this.numericUpDownSectionNo.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownSectionNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSectionNo.Name = "numericUpDownSectionNo";
            this.numericUpDownSectionNo.Size = new System.Drawing.Size(60, 23);
            this.numericUpDownSectionNo.TabIndex = 81;
            this.numericUpDownSectionNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSectionNo.ValueChanged += new System.EventHandler(this.numericUpDownSectionNo_ValueChanged);
            //
            // AddSection_New
            //
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(565, 291);
            this.Controls.Add(numericUpDownSectionNo);
            this.Controls.Add(this.listBoxGroupName);
            this.Controls.Add(this.dgvFloorElv);
            this.Controls.Add(this.buttonIdSort);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.cbSectionStyle);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonFindProject);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.buttonSetElv);
            this.Controls.Add(this.textBoxProjectSlug);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.buttonApplyElvGroup);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddSection_New";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置标高";
            this.Load += new System.EventHandler(this.AddSection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFloorElv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.setBlockBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSectionNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
