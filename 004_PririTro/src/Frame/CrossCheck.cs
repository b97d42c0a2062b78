/*
 * Drives a dialog that writes sign-off staff names and a date into drawing frame blocks of the
 * working ZwCAD drawing. On load it pairs each staff combo box with its subject check box,
 * restores saved choices from the INI store, then calls SelectProject. SelectProject has the user
 * pick frames, checks them in GetFrameInfo, and fills the combo boxes in GetStaffInfo from the
 * project's staff list, filtered by the role in curRole. Confirming saves the choices and updates
 * the attributes and xdata of the selected frames in one transaction.
 */
using Authen;
using Authen.RESTAPI;
using DotNetARX;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;
using Exception = System.Exception;

namespace PririTro.Frame
{
    public partial class CrossCheck : Form
    {
        //出图日期结合
        private List<string> deliverTimes = new List<string>(); //出图日期

        //图框结合
        private Dictionary<ComboBox, CheckBox> dicCkCb = new Dictionary<ComboBox, CheckBox>(); //会签人员和会签专业的映射
        /// <summary>
        /// Filled by GetFrameInfo with every selected block reference, cover blocks included, and
        /// read by ButtonOK_Click as the set of blocks to update.
        /// </summary>
        private List<BlockReference> frames = new List<BlockReference>(); //选择的图框的集合

        //存储专业结合
        private Dictionary<string, string> dicShare = new Dictionary<string, string>
        {
            { "防护", "结构" },
            { "防化", "暖通" }
        }; //与本专业存在共享的专业

        //文本常量
        private string emptyString = "**无**";
        /// <summary>
        /// Shown in the four read-only project boxes when the frame check fails, so GetStaffInfo's
        /// subject comparison never matches a real subject name.
        /// </summary>
        private string notAvailable = "**不可用**";

        /// <summary>
        /// Holds the Text of whichever radio button was checked last; GetStaffInfo compares it with
        /// each staff entry's Role.
        /// </summary>
        private string curRole = string.Empty; //会签角色

        #region init

        public CrossCheck()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The steps run in a fixed order: pairing sets the Tags that the INI read and
        /// ShowFrameInfoAndClearStaff rely on, and the role is set before SelectProject asks for
        /// staff.
        /// </summary>
        private void CrossCheck_Load(object sender, System.EventArgs e)
        {
            #region Authen

            // Without the permission the confirm button stays off; SelectProject later re-enables
            // it only through the same check.
            if (!Cmds.CheckPower(ServerArgs.SydaNor.powerEditIan))
            {
                buttonOK.Enabled = false;
            }

            #endregion

            Cmds.GetDefaultInfo();
            // Pairs controls by the part of the name after the two-letter prefix: cbA and ckA
            // share "A", so they become a pair, and both Tags get the check box text.
            foreach (var cboxStaff in gbStaff.Controls.OfType<ComboBox>())
                foreach (var ckSubject in gbStaff.Controls.OfType<CheckBox>())
                    if (cboxStaff.Name.Substring(2) == ckSubject.Name.Substring(2))
                    {
                        dicCkCb.Add(cboxStaff, ckSubject);
                        // Both Tags receive the same string instance, which matters because
                        // ButtonOK_Click compares the Tags as objects.
                        ckSubject.Tag = cboxStaff.Tag = ckSubject.Text;
                    }

            ReadIni();

            // ReadIni has just cleared rbDesign, so this checks rbLead and fires its
            // CheckedChanged handler, which sets curRole; tbId is still empty, so no staff lookup
            // runs yet.
            rbLead.Checked = !rbDesign.Checked;
            // A subject is ticked only when its stored value is the exact text "是"; a missing key
            // falls back to "否".
            foreach (var ckSubject in gbStaff.Controls.OfType<CheckBox>())
                ckSubject.Checked = Commands.ReadIniValue("会签信息", ckSubject.Tag.ToString(), "否") == "是";

            // The date picker stays read-only; SelectProject sets its value from the frames' own
            // date attribute.
            dtpDate.Enabled = false;
            dtpDate.Text = string.Empty;

            SelectProject();
        }

        /// <summary>
        /// Resets the staff area after a selection, whether or not it succeeded. The own-subject
        /// controls stay disabled, and every combo box is emptied until GetStaffInfo refills it.
        /// </summary>
        private void ShowFrameInfoAndClearStaff(bool infoIsGood)
        {
            var chain = "已选择";
            // With three frames this gives "已选择3个图框"; with none it gives the empty marker.
            chain = frames.Count > 0 ? chain + $"{frames.Count}个图框" : emptyString;
            lbShow.Text = infoIsGood ? chain : emptyString;
            if (!infoIsGood) tbProject.Text = tbId.Text = tbSubject.Text = tbStage.Text = notAvailable;
            foreach (Control c in gbStaff.Controls)
            {
                // Controls whose Tag matches the frame's own subject are disabled and unticked, so
                // a subject never signs its own drawings.
                if (c.Tag.ToString() == tbSubject.Text)
                {
                    (c as Control).Enabled = false;
                    if (c is CheckBox) (c as CheckBox).Checked = false;
                }
            }

            foreach (var cboxStaff in gbStaff.Controls.OfType<ComboBox>())
                (cboxStaff as ComboBox).DataSource = new List<string>();
        }

        #endregion

        #region event

        /// <summary>
        /// The form is hidden while the user picks frames in the drawing, then shown again with the
        /// refreshed data.
        /// </summary>
        private void BtSelect_Click(object sender, EventArgs e)
        {
            Hide();
            SelectProject();
            Show();
        }

        /// <summary>
        /// The subject states are saved even when no frames are selected; the drawing is only
        /// touched when frames exist.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            this.Hide();

            WriteIni();
            foreach (var cbSubject in gbStaff.Controls.OfType<CheckBox>())
                Commands.WriteIniValue("会签信息", cbSubject.Tag.ToString(), cbSubject.Checked ? "是" : "否");

            var dbMd = HostApplicationServices.WorkingDatabase;

            using (var ts = dbMd.TransactionManager.StartTransaction())
            {
                if (frames.Count() != 0)
                {
                    // keyValues feeds block attributes and includes a date entry per subject;
                    // keyValuesId feeds xdata and holds the names only.
                    var keyValues = new Dictionary<string, string>();
                    var keyValuesId = new Dictionary<string, string>();
                    foreach (var cbSubject in gbStaff.Controls.OfType<CheckBox>())
                    {
                        // Only ticked and enabled subjects get a name and date. Every other
                        // subject gets empty values, so stale sign-offs from earlier runs are
                        // cleared.
                        if (cbSubject.Checked && cbSubject.Enabled)
                        {
                            foreach (var cbStaff in gbStaff.Controls.OfType<ComboBox>())
                            {
                                // This is an object comparison of the Tags, so it matches only
                                // because the load step gave each pair the same string instance.
                                if (cbStaff.Tag == cbSubject.Tag)
                                {
                                    // Dictionary.Add throws on a repeated key, so each check box
                                    // needs distinct Text; the seven subject boxes have distinct
                                    // texts.
                                    keyValues.Add("会签_" + cbSubject.Text, cbStaff.Text);
                                    keyValues.Add("会签_" + cbSubject.Text + "日期", dtpDate.Text);
                                    keyValuesId.Add("会签_" + cbSubject.Text, cbStaff.Text);
                                }
                            }
                        }
                        else
                        {
                            keyValues.Add("会签_" + cbSubject.Text, string.Empty);
                            keyValues.Add("会签_" + cbSubject.Text + "日期", string.Empty);
                            keyValuesId.Add("会签_" + cbSubject.Text, string.Empty);
                        }
                    }

                    // The same maps are applied to every selected block, cover frames included,
                    // because frames was never filtered.
                    foreach (var fr in frames)
                    {
                        fr.ObjectId.UpdateAttributesInBlock(keyValues);
                        fr.ObjectId.UpdateAttXdataInBlock(keyValuesId);
                    }
                }

                ts.Commit();
            }
        }

        /// <summary>
        /// Both radio buttons share this handler. A switch raises it twice, once on each button,
        /// and only the newly checked one acts.
        /// </summary>
        private void RbDesignOrrbLead_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked)
            {
                curRole = (sender as RadioButton).Text;
                // The lookup is skipped until a frame has supplied a project number; SelectProject
                // makes the first request.
                if (tbId.Text != String.Empty) GetStaffInfo(curRole);
            }
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        /// <summary>
        /// Opens the project's staff page by handing the server work address plus the project slug
        /// to the shell.
        /// </summary>
        private void ButtonScanStaffs_Click(object sender, EventArgs e)
        {
            Process.Start(ServerArgs.GetWorkUrl() + "projects/staff/" + Cmds.project.Slug);
        }

        #endregion

        #region method

        //选择图框，获取图框信息
        private bool GetFrameInfo()
        {
            // Clears the previous selection so a failed re-selection leaves no stale frames or
            // dates behind.
            deliverTimes.Clear();
            frames.Clear();
            bool isGood = false;
            var dbMd = HostApplicationServices.WorkingDatabase;
            using (var db = dbMd.TransactionManager.StartTransaction())
            {
                // Prompts for block references whose names are in the frame-name list; the result
                // replaces frames.
                frames = dbMd.GetSelectionOfBlockRefs("选择图框", FrameArgs.GetAllFrameNames());

                if (frames.Count() == 0)
                {
                    var t = MessageBox.Show("未找到图框。", "退出", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return isGood;
                }

                // The first non-cover frame is the reference whose project, stage and subject
                // every other frame must match. If only cover frames are picked, the method
                // returns false without a message.
                var frame = frames.Where(d => d.GetBlockName() != FrameArgs.blockCover && d.GetBlockName() != FrameArgs.blockCoverA1).FirstOrDefault();

                List<object> listStagei = null;
                string subjectId = String.Empty;
                List<string> listErrors = new List<string>();
                List<BlockReference> listErrFrames = new List<BlockReference>();
                if (frame != default(BlockReference))
                {
                    var frameId = frame.ObjectId;

                    tbId.Text = frameId.GetAttributeInBlockReference("工程编号").Trim();
                    if (tbId.Text != String.Empty)
                    {
                        try
                        {
                            // If either project call returns false, no message is added here; the
                            // empty-field check below may still catch the gap.
                            if (Cmds.GetProject(tbId.Text) && Cmds.UpdateProjectDetail())
                            {
                                var stageId = frameId.GetXDataValue("STAGE");
                                if (stageId != String.Empty)
                                {
                                    // Each stage row keeps its id in column 0 and its display text
                                    // in column 3; the STAGE xdata must equal one of the ids.
                                    if (Cmds.projectDetail.ListStage.Select(d => d[0].ToString()).Contains(stageId))
                                    {
                                        listStagei = Cmds.projectDetail.ListStage.Where(d => d[0].ToString() == stageId)
                                            .FirstOrDefault();
                                        if (listStagei != null)
                                        {
                                            tbStage.Text = listStagei[3].ToString();

                                            subjectId = frameId.GetXDataValue("SUBJECT");
                                            if (subjectId != String.Empty)
                                            {
                                                if (Cmds.si.ListDataSubjects.Select(d => d.Pk.ToString())
                                                    .Contains(subjectId))
                                                {
                                                    // The SUBJECT xdata is matched against each
                                                    // subject's Pk, and the subject's name is shown,
                                                    // which GetStaffInfo and ShowFrameInfoAndClearStaff
                                                    // compare with control Tags.
                                                    tbSubject.Text = Cmds.si.ListDataSubjects
                                                        .Where(d => d.Pk.ToString() == frameId.GetXDataValue("SUBJECT"))
                                                        .FirstOrDefault().Subject_name;
                                                    isGood = true;
                                                }
                                                else
                                                {
                                                    listErrFrames.Add(frame);
                                                    listErrors.Add("所选图框的专业信息不存在，请重新设置项目。");
                                                }
                                            }
                                            else
                                            {
                                                listErrFrames.Add(frame);
                                                listErrors.Add("所选图框的专业信息不存在，请重新设置项目。");
                                            }
                                        }
                                        else
                                        {
                                            listErrFrames.Add(frame);
                                            listErrors.Add("所选图框的阶段信息不存在，请重新设置项目。");
                                        }
                                    }
                                    else
                                    {
                                        listErrFrames.Add(frame);
                                        listErrors.Add("所选图框的阶段信息不存在，请重新设置项目。");
                                    }
                                }
                                else
                                {
                                    listErrFrames.Add(frame);
                                    listErrors.Add("所选图框的阶段信息不存在，请重新设置项目。");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            listErrFrames.Add(frame);
                            listErrors.Add("未能读取信息，请重试。错误：" + ex.Message);
                        }
                    }
                    else
                    {
                        listErrFrames.Add(frame);
                        listErrors.Add("所选图框的工程编号不完整，请重新选择。");
                    }

                    // This also catches the case where the project lookup failed silently and the
                    // stage or subject box was never filled.
                    if (tbStage.Text == "" || tbSubject.Text == "")
                    {
                        listErrFrames.Add(frame);
                        listErrors.Add("所选图框的阶段或专业不完整，请重新选择。");
                    }

                    if (!isGood)
                    {
                        if (listErrFrames.Count > 0)
                        {
                            // The faulty frames are passed to CommonTools.ShowEntitys, and the
                            // transaction is committed so its changes remain after the method
                            // returns.
                            CommonTools.ShowEntitys(dbMd, listErrFrames.ToArray());
                            db.Commit();
                        }

                        if (listErrors.Count > 0)
                            MessageBox.Show(String.Join("\n", listErrors.ToArray()), "错误", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        return isGood;
                    }

                    // The second pass checks every non-cover frame against the reference and
                    // collects each distinct date attribute along the way.
                    foreach (var fr in frames.Where(d => d.GetBlockName() != FrameArgs.blockCover && d.GetBlockName() != FrameArgs.blockCoverA1))
                    {
                        string dTime = fr.ObjectId.GetAttributeInBlockReference("日期").Trim();

                        if (!deliverTimes.Contains(dTime))
                        {
                            deliverTimes.Add(dTime);
                        }
                        
                        var pId = fr.ObjectId.GetAttributeInBlockReference("工程编号").Trim();
                        var sId = fr.ObjectId.GetXDataValue("STAGE").Trim();
                        var suId = fr.ObjectId.GetXDataValue("SUBJECT").Trim();
                        
                        // The first frame with a blank project number, stage or subject stops the
                        // loop, so only one offending frame is reported.
                        if (pId == "" || sId == "" || suId == "")
                        {
                            listErrFrames.Add(fr);
                            listErrors.Add("亮显图框的工程编号、阶段或专业不完整，请重新设置项目。");
                            isGood = false;
                            break;
                        }

                        // A frame fails this check when it matches the reference on project and
                        // stage but carries a different SUBJECT xdata id.
                        if (pId != tbId.Text || suId != subjectId || sId != listStagei[0].ToString())
                        {
                            listErrFrames.Add(fr);
                            listErrors.Add("亮显图框的工程编号、阶段、专业不一致，请重新设置项目。");
                            isGood = false;
                            break;
                        }
                    }

                    if (!isGood)
                    {
                        if (listErrFrames.Count > 0)
                        {
                            CommonTools.ShowEntitys(dbMd, listErrFrames.ToArray());
                            db.Commit();
                        }

                        if (listErrors.Count > 0)
                            MessageBox.Show(String.Join("\n", listErrors.ToArray()), "错误", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        return isGood;
                    }
                }
            }

            return isGood;
        }

        /// <summary>
        /// Always starts with the design role cleared; the date read here falls back to today's
        /// date in the picker's format.
        /// </summary>
        private void ReadIni()
        {
            rbDesign.Checked = false;
            dtpDate.Text = Commands.ReadIniValue("会签信息", "日期", System.DateTime.Now.ToString("yyyy.MM.dd"));
        }

        private void SelectProject()
        {
            // The date checks run only after a good selection. One distinct non-empty parsable
            // date enables confirming, subject to the permission. Two frames with different dates
            // give a count of two and a blocked dialog.
            if (GetFrameInfo())
            {
                if (deliverTimes.Count == 1 && !string.IsNullOrEmpty(deliverTimes[0]))
                {
                    DateTime deliverDate;
                    if (DateTime.TryParse(deliverTimes[0], out deliverDate))
                    {
                        buttonOK.Enabled = Cmds.CheckPower(ServerArgs.SydaNor.powerEditIan);
                        dtpDate.Value = deliverDate;
                    }
                    else
                    {
                        buttonOK.Enabled = false;
                        MessageBox.Show("选择的图框中的出图日期无法识别。", "错误", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }else if (deliverTimes.Count != 1)
                {
                    buttonOK.Enabled = false;
                    MessageBox.Show("选择的图框中存在多个出图日期。", "错误", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                else if (string.IsNullOrEmpty(deliverTimes[0]))
                {
                    buttonOK.Enabled = false;
                    MessageBox.Show("选择的图框中不存在出图日期。", "错误", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                
                // Runs even after a date error, so the project info and frame count stay visible
                // while confirming stays blocked.
                ShowFrameInfoAndClearStaff(true);
                if (Cmds.project != null)
                {
                    buttonScanStaffs.Enabled = true;
                    // Staff lists are loaded only when both the project and its detail are
                    // present.
                    if (Cmds.projectDetail != null)
                        GetStaffInfo(curRole);
                }
                else
                {
                    buttonScanStaffs.Enabled = false;
                    MessageBox.Show("该项目编号信息不存在。", "错误", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            else
            {
                // A failed selection blocks confirming and shows the unavailable markers instead
                // of project data.
                buttonOK.Enabled = false;
                ShowFrameInfoAndClearStaff(false);
            }
        }

        private void WriteIni()
        {
            // The role is saved as one of the two radio-button texts, chosen by the design
            // button's state.
            Commands.WriteIniValue("会签信息", "角色", rbDesign.Checked ? "设计" : "专业负责人");
            Commands.WriteIniValue("会签信息", "日期", dtpDate.Text);
        }

        /// <summary>
        /// Keeps only staff in the current stage text and the given role who sign and are current,
        /// then fills each combo box from them.
        /// </summary>
        private void GetStaffInfo(string role)
        {
            try
            {
                List<ProjectDetail.Staff_list> list = Cmds.projectDetail.ListStaff
                    .Where(d => d.Stage == tbStage.Text && d.Role == role && d.Does_sign && d.Is_current).ToList();

                foreach (var cbStaff in gbStaff.Controls.OfType<ComboBox>())
                {
                    var ls = new List<string>();
                    // Shared subjects draw on another subject's staff: the 防护 combo lists staff
                    // whose Subject is 结构, and the 防化 combo lists 暖通 staff.
                    if (dicShare.Keys.Contains(cbStaff.Tag.ToString()))
                        ls = list
                            .Where(d => d.Subject == dicShare[cbStaff.Tag.ToString()]).Select(d => d.Staff).ToList();
                    else
                        ls = list
                            .Where(d => d.Subject == cbStaff.Tag.ToString())
                            .Select(d => d.Staff).ToList();

                    // A combo and its check box are enabled only when staff exist and the subject
                    // differs from the frame's own subject. Otherwise both are emptied and
                    // disabled.
                    if (ls.Count() != 0 && cbStaff.Tag.ToString() != tbSubject.Text)
                    {
                        cbStaff.DataSource = ls;
                        cbStaff.Enabled = dicCkCb[cbStaff].Enabled = true;
                    }
                    else
                    {
                        cbStaff.DataSource = new List<string>();
                        cbStaff.Enabled = dicCkCb[cbStaff].Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // On any exception, every staff combo box is disabled and every paired check box
                // unticked, so no partial list can be confirmed.
                foreach (var key in dicCkCb.Keys)
                {
                    key.Enabled = false;
                    dicCkCb[key].Checked = false;
                }

                var t = MessageBox.Show("未能读取信息，请重试。\n\n" + ex.Message, "错误", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
