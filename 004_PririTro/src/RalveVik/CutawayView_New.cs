/*
 * A ZwCAD-hosted WinForms dialog that is the entry point for the section and elevation tools. On
 * load it checks login and a permission. It then fills the static SizeSet from the registry, so
 * all instances share one set of drawing parameters. The add button checks that the project has
 * elevation data. It then runs each section block through CvSource, CvContent, CvSort and CvRun,
 * one transaction per block, and hatches and prompts at the end. The other buttons open the
 * parameter dialog (written back to the registry), convert graphics, add section symbols, cancel
 * fields, or jump between a section symbol and its drawing.
 */
using Authen;
using DotNetARX;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;
using CadApp = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro.RalveVik
{
    /// <summary>
    /// 剖、立面主窗口
    /// </summary>
    public class CutawayView_New : Form
    {
        /// <summary>
        /// Stays null because InitializeComponent never assigns it, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox pbShow;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button buttonSet;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonSetBlock;
        private System.Windows.Forms.Button buttonChangeView;
        private System.Windows.Forms.Button buttonAddSection;
        private System.Windows.Forms.Button buttonCancleField;

        public CutawayView_New()
        {
            InitializeComponent();
        }

        private void CutawayView_Load(object sender, EventArgs e)
        {
            // A failed login disposes the form during Load and returns before any settings are
            // read.
            if (!Commands.LogIn(true, false))
            {
                this.Dispose();
                return;
            }
            // Without the permission the form still opens; only the add-section button is
            // disabled, and the other tools remain usable.
            if (!Cmds.CheckPower(ServerArgs.SydaNor.CAD_剖立面))
            {
                buttonOK.Enabled = false;
            }
            // ReadIni passes each current field as the default, so a key missing from the registry
            // keeps the value already held in the static size.
            ReadIni();
        }

        /// <summary>
        /// buttonOK has DialogResult OK, so a modally shown instance closes once this handler
        /// returns, whatever the checks below decide.
        /// </summary>
        private void BtOK_Click(object sender, EventArgs e)
        {
            // Settings are written before any validation, so they persist even when the elevation
            // check stops the run.
            this.Hide();
            WriteIni();
            var db = CadApp.DocumentManager.MdiActiveDocument.Database;
            //检测是否设置标高信息
            string error = string.Empty;
            // An empty slug means the drawing is bound to no project, which sends control to the
            // else branch.
            var proSlug = CommonTools.GetProSlug(db);
            CvTools.ProjectElv pe = null;
            if (proSlug != string.Empty)
            {
                // GetProDetail fills Cmds.projectDetail, which the ProjectElv constructor then
                // reads, so these two calls must stay in this order.
                Cmds.GetProDetail(proSlug);
                pe = new CvTools.ProjectElv(Cmds.projectDetail);
                if (pe.DicGroupElvs.Count == 0)
                {
                    error = $"当前项目 {proSlug} 未设置标高信息。";
                }
            }
            else
            {
                error = $"当前图纸未设置项目，无法获取项目标高。";
            }
            if (error != string.Empty)
            {
                // Answering Yes opens the elevation settings dialog. Either answer ends the
                // command without drawing, so the user must run it again after setting elevations.
                if (MessageBox.Show(error, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    SetElevationPara sep = new SetElevationPara();
                    sep.ShowDialog();
                }
                return;
            }
            // The frame is built from the shared size settings. If CanContinue is false, no
            // section is processed, but Prompt below still runs.
            var frame = new CvTools.CvFrame(size);
            if (frame.CanContinue)
            {
                foreach (BlockReference br in frame.CvSections)
                {
                    // Each section block gets its own transaction. It is committed whether or not
                    // the source or sort stage reports that it can continue.
                    using (Transaction tran = db.TransactionManager.StartTransaction())
                    {
                        var source = new CvTools.CvSource(br, frame, pe);
                        if (source.CanContinue)
                        {
                            // Content needs the base point and elevation that CvSource derived
                            // from the block and the project elevations.
                            var content = new CvTools.CvContent(source.BasePt, source.Elv);
                            var sort = new CvTools.CvSort(source, content);
                            if (sort.CanContinue)
                            {
                                // CvRun is constructed only for the effect of its constructor; the
                                // instance is not kept.
                                var run = new CvTools.CvRun(sort);
                            }
                        }
                        tran.Commit();
                    }
                }
                // Hatch runs once, after every per-section transaction has committed.
                frame.Hatch();
            }
            // Prompt runs whether or not the frame could continue.
            frame.Prompt();
        }

        private void buttonSet_Click(object sender, EventArgs e)
        {
            SetCutawayViewPara scvp = new SetCutawayViewPara();
            scvp.comboBoxdrawStyle.DataSource = (new List<string> { "建筑", "暖通", "结构" });
            // dicSubjectKeyName maps the stored subject key to the display name shown in the combo
            // box.
            scvp.comboBoxdrawStyle.Text = CvTools.dicSubjectKeyName[size.Subject];
            scvp.checkBoxOpenPrompt.Checked = size.IsPrompt;
            // A NumericUpDown throws ArgumentOutOfRangeException if a stored value lies outside
            // the control's Minimum and Maximum.
            scvp.numericUpDownHorizontalDist.Value = Convert.ToDecimal(size.HorizontalDist);
            scvp.numericUpDownMinWall.Value = Convert.ToDecimal(size.MinWall);
            scvp.numericUpDownEntDist.Value = Convert.ToDecimal(size.EntDist);
            scvp.numericUpDownExtDote.Value = Convert.ToDecimal(size.ExtDote);
            scvp.numericUpDownExtBreakLine.Value = Convert.ToDecimal(size.ExtBreakLine);
            scvp.numericUpDownTitleOffset.Value = Convert.ToDecimal(size.TitleOffset);
            scvp.numericUpDownFrameDim.Value = Convert.ToDecimal(size.FrameDimDist);
            scvp.numericUpDownNextDim.Value = Convert.ToDecimal(size.NextDimDist);
            scvp.numericUpDownThirdDim.Value = Convert.ToDecimal(size.ThirdDimDist);
            scvp.numericUpDownSecondDim.Value = Convert.ToDecimal(size.SecondDimDist);
            scvp.textBoxDoteLineType.Text = size.DoteLineType;
            scvp.textBoxAxisBlockName.Text = size.AxisBlockName;
            // Any result other than OK discards the edits: size is unchanged and nothing is
            // written.
            if (scvp.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // A reverse lookup from display name to key. If no entry matches, FirstOrDefault
            // yields a default pair, so Subject gets the default value of the key type.
            size.Subject = CvTools.dicSubjectKeyName.Where(d => d.Value == scvp.comboBoxdrawStyle.Text).FirstOrDefault().Key;
            size.IsPrompt = scvp.checkBoxOpenPrompt.Checked;
            size.HorizontalDist = Convert.ToDouble(scvp.numericUpDownHorizontalDist.Value);
            size.MinWall = Convert.ToDouble(scvp.numericUpDownMinWall.Value);
            size.EntDist = Convert.ToDouble(scvp.numericUpDownEntDist.Value);
            size.ExtDote = Convert.ToDouble(scvp.numericUpDownExtDote.Value);
            size.ExtBreakLine = Convert.ToDouble(scvp.numericUpDownExtBreakLine.Value);
            size.TitleOffset = Convert.ToDouble(scvp.numericUpDownTitleOffset.Value);
            size.FrameDimDist = Convert.ToDouble(scvp.numericUpDownFrameDim.Value);
            size.NextDimDist = Convert.ToDouble(scvp.numericUpDownNextDim.Value);
            size.ThirdDimDist = Convert.ToDouble(scvp.numericUpDownThirdDim.Value);
            size.SecondDimDist = Convert.ToDouble(scvp.numericUpDownSecondDim.Value);
            size.DoteLineType = scvp.textBoxDoteLineType.Text;
            size.AxisBlockName = scvp.textBoxAxisBlockName.Text;
            // Persisted immediately. FirstDimDist is not exposed in the dialog, so it keeps
            // whatever value ReadIni loaded.
            WriteIni();
        }

        private void buttonSetBlock_Click(object sender, EventArgs e)
        {
            // The form reappears only when SetBlock returns OK; otherwise it stays hidden.
            this.Hide();
            SetBlock sb = new SetBlock();
            DialogResult result = sb.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.Show();
            }
        }

        private void buttonCancleField_Click(object sender, EventArgs e)
        {
            this.Hide();
            // The block names of section symbols, section lines and titles are passed with the
            // selection prompt to CancleFileRun. The form is not shown again afterwards.
            List<string> temps = new List<string> { CvTools.bn_Sect, DoorArgs.blockSectionLine, CvTools.bn_Title };
            CvTools.CancleFileRun("\n选择剖切符号或图名", temps);
        }

        private void buttonChangeView_Click(object sender, EventArgs e)
        {
            this.Hide();
            var doc = CadApp.DocumentManager.MdiActiveDocument;
            var db = doc.Database;
            var ed = doc.Editor;
            // Loops until the pick is cancelled or fails. Each picked entity is handled in its own
            // transaction.
            PromptEntityResult pr = ed.GetEntity("\n选择一个剖切符号或者组");
            while (pr.Status == PromptStatus.OK)
            {
                using (var tran = db.TransactionManager.StartTransaction())
                {
                    // An entity that belongs to any group is treated as part of a generated
                    // drawing.
                    var idsInGroup = pr.ObjectId.GetGroupIds();
                    if (idsInGroup.Count > 0)
                    {
                        //剖切符号组
                        var cvSectionId = idsInGroup.Select(d => (Group)d.GetObject(OpenMode.ForRead)).Where(d => d.Description == CvTools.groupDesc_CV).Select(d => Tools.HandleToObjectId(db, d.Name)).FirstOrDefault();
                        if (cvSectionId != ObjectId.Null)
                        {
                            CommonTools.ShowEntitys(db, new Entity[] { cvSectionId.GetObject(OpenMode.ForRead) as Entity });
                        }
                        else
                        {
                            MessageBox.Show("未找到该对象的索引图形。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        //剖切图形
                        var group = GroupTools.GetGroupFromName(db, pr.ObjectId.Handle.ToString());
                        if (group != null && CvTools.GetExtBlocks(group, out var cutawayViews, false, true))
                        {
                            CommonTools.ShowEntitys(db, cutawayViews.ToArray());
                        }
                        else
                        {
                            MessageBox.Show("未找到该对象的对应内容。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    tran.Commit();
                }
                // Later prompts use different wording from the first one, but each is handled the
                // same way.
                pr = ed.GetEntity("\n选择一个截取框或者组");
            }
        }

        /// <summary>
        /// The help handlers run when the form's help button is used on a control. Each only shows
        /// a fixed message.
        /// </summary>
        private void buttonSet_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            MessageBox.Show("设置剖立面相关参数。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonSetBlock_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            MessageBox.Show("通过图形参数，转换为可识别的剖立面对象。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonOK_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            MessageBox.Show("添加剖立面图形。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonChangeView_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            MessageBox.Show("切换剖切符号与剖切图形之间视图。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #region 获取图纸参数

        /// <summary>
        /// Static, so every instance of this form reads and edits the same parameters for the
        /// session. The registry subkey is created or opened under ServerArgs.keyUser when the type
        /// initializes.
        /// </summary>
        static CvTools.SizeSet size = new CvTools.SizeSet();
        static Microsoft.Win32.RegistryKey keyCVPara = ServerArgs.keyUser.CreateSubKey("CutawayViewPara");
        private static void ReadIni()
        {
            size.Subject = ServerArgs.GetRegValue(keyCVPara, "Subject", size.Subject);
            size.IsPrompt = ServerArgs.GetRegValue(keyCVPara, "IsPrompt", size.IsPrompt);
            size.HorizontalDist = ServerArgs.GetRegValue(keyCVPara, "HorizontalDist", size.HorizontalDist);
            size.MinWall = ServerArgs.GetRegValue(keyCVPara, "MinWall", size.MinWall);
            size.EntDist = ServerArgs.GetRegValue(keyCVPara, "EntDist", size.EntDist);
            size.ExtDote = ServerArgs.GetRegValue(keyCVPara, "ExtDote", size.ExtDote);
            size.ExtBreakLine = ServerArgs.GetRegValue(keyCVPara, "ExtBreakLine", size.ExtBreakLine);
            size.TitleOffset = ServerArgs.GetRegValue(keyCVPara, "TitleOffset", size.TitleOffset);
            size.FrameDimDist = ServerArgs.GetRegValue(keyCVPara, "FrameDimDist", size.FrameDimDist);
            size.NextDimDist = ServerArgs.GetRegValue(keyCVPara, "NextDimDist", size.NextDimDist);
            size.ThirdDimDist = ServerArgs.GetRegValue(keyCVPara, "ThirdDimDist", size.ThirdDimDist);
            size.SecondDimDist = ServerArgs.GetRegValue(keyCVPara, "SecondDimDist", size.SecondDimDist);
            // FirstDimDist is read and written here even though the parameter dialog never edits
            // it.
            size.FirstDimDist = ServerArgs.GetRegValue(keyCVPara, "FirstDimDist", size.FirstDimDist);
            size.DoteLineType = ServerArgs.GetRegValue(keyCVPara, "DoteLineType", size.DoteLineType);
            size.AxisBlockName = ServerArgs.GetRegValue(keyCVPara, "AxisBlockName", size.AxisBlockName);
        }

        private static void WriteIni()
        {
            // The keys match those read in ReadIni, so a write followed by a read restores all
            // fifteen fields.
            var dic = new Dictionary<string, object>
                {
                    {"Subject",size.Subject},
                    {"IsPrompt",size.IsPrompt},
                    {"HorizontalDist",size.HorizontalDist},
                    {"MinWall",size.MinWall},
                    {"EntDist",size.EntDist},
                    {"ExtDote",size.ExtDote},
                    {"ExtBreakLine",size.ExtBreakLine},
                    {"FrameDimDist",size.FrameDimDist},
                    {"NextDimDist",size.NextDimDist},
                    {"TitleOffset",size.TitleOffset},
                    {"FirstDimDist",size.FirstDimDist},
                    {"ThirdDimDist",size.ThirdDimDist},
                    {"SecondDimDist",size.SecondDimDist},
                    {"DoteLineType",size.DoteLineType},
                    {"AxisBlockName",size.AxisBlockName}
                };
            dic.ToList().ForEach(d => ServerArgs.SetRegValue(keyCVPara, d.Key, d.Value));
            foreach (var kv in dic)
            {
                ServerArgs.SetRegValue(keyCVPara, kv.Key, kv.Value);
            }
        }

        #endregion 获取图纸参数

        private void buttonAddSection_Click(object sender, EventArgs e)
        {
            // Same pattern as the convert button: the form is shown again only when the child
            // dialog returns OK.
            this.Hide();
            AddSection_New addSection = new AddSection_New();
            DialogResult result = addSection.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.Show();
            }
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here; the controls are released through base.Dispose as
            // members of the form's Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pbShow = new System.Windows.Forms.PictureBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.buttonSet = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonSetBlock = new System.Windows.Forms.Button();
            this.buttonChangeView = new System.Windows.Forms.Button();
            this.buttonAddSection = new System.Windows.Forms.Button();
            this.buttonCancleField = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbShow)).BeginInit();
            this.SuspendLayout();
            // 
            // pbShow
            // 
            this.pbShow.Image = global::PririTro.Properties.Resources.bgi_cutawayview;
            this.pbShow.Location = new System.Drawing.Point(12, 12);
            this.pbShow.Name = "pbShow";
            this.pbShow.Size = new System.Drawing.Size(300, 300);
            this.pbShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbShow.TabIndex = 12;
            this.pbShow.TabStop = false;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btCancel.Location = new System.Drawing.Point(318, 280);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 32);
            this.btCancel.TabIndex = 17;
            this.btCancel.Text = "取消 (&C)";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // buttonSet
            // 
            this.buttonSet.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonSet.Location = new System.Drawing.Point(318, 12);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new System.Drawing.Size(100, 32);
            this.buttonSet.TabIndex = 18;
            this.buttonSet.Text = "设置参数";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            this.buttonSet.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonSet_HelpRequested);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(318, 138);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 48);
            this.buttonOK.TabIndex = 16;
            this.buttonOK.Text = "添加剖面";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.BtOK_Click);
            this.buttonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonOK_HelpRequested);
            // 
            // buttonSetBlock
            // 
            this.buttonSetBlock.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonSetBlock.Location = new System.Drawing.Point(318, 54);
            this.buttonSetBlock.Name = "buttonSetBlock";
            this.buttonSetBlock.Size = new System.Drawing.Size(100, 32);
            this.buttonSetBlock.TabIndex = 18;
            this.buttonSetBlock.Text = "转换图形";
            this.buttonSetBlock.UseVisualStyleBackColor = true;
            this.buttonSetBlock.Click += new System.EventHandler(this.buttonSetBlock_Click);
            this.buttonSetBlock.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonSetBlock_HelpRequested);
            // 
            // buttonChangeView
            // 
            this.buttonChangeView.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonChangeView.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonChangeView.Location = new System.Drawing.Point(318, 196);
            this.buttonChangeView.Name = "buttonChangeView";
            this.buttonChangeView.Size = new System.Drawing.Size(100, 32);
            this.buttonChangeView.TabIndex = 16;
            this.buttonChangeView.Text = "切换视图";
            this.buttonChangeView.UseVisualStyleBackColor = true;
            this.buttonChangeView.Click += new System.EventHandler(this.buttonChangeView_Click);
            this.buttonChangeView.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonChangeView_HelpRequested);
            // 
            // buttonAddSection
            // 
            this.buttonAddSection.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonAddSection.Location = new System.Drawing.Point(318, 96);
            this.buttonAddSection.Name = "buttonAddSection";
            this.buttonAddSection.Size = new System.Drawing.Size(100, 32);
            this.buttonAddSection.TabIndex = 18;
            this.buttonAddSection.Text = "剖切符号";
            this.buttonAddSection.UseVisualStyleBackColor = true;
            this.buttonAddSection.Click += new System.EventHandler(this.buttonAddSection_Click);
            // 
            // buttonCancleField
            // 
            this.buttonCancleField.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonCancleField.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancleField.Location = new System.Drawing.Point(318, 238);
            this.buttonCancleField.Name = "buttonCancleField";
            this.buttonCancleField.Size = new System.Drawing.Size(100, 32);
            this.buttonCancleField.TabIndex = 16;
            this.buttonCancleField.Text = "取消字段";
            this.buttonCancleField.UseVisualStyleBackColor = true;
            this.buttonCancleField.Click += new System.EventHandler(this.buttonCancleField_Click);
            // 
            // CutawayView_New
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(433, 325);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.buttonAddSection);
            this.Controls.Add(this.buttonSetBlock);
            this.Controls.Add(this.buttonSet);
            this.Controls.Add(this.buttonCancleField);
            this.Controls.Add(this.buttonChangeView);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.pbShow);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CutawayView_New";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "绘制 剖立面";
            this.Load += new System.EventHandler(this.CutawayView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbShow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion 窗体设计器生成的代码
    }
}
