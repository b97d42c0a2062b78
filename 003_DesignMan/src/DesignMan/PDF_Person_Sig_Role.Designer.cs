using System.Windows.Forms;

namespace DesignMan
{
    partial class PDF_Person_Sig_Role
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ckManager = new CheckBox();
            btSelect = new Button();
            ckAutho = new CheckBox();
            ckLead = new CheckBox();
            ckDesign = new CheckBox();
            ckActing = new CheckBox();
            ckAudit = new CheckBox();
            ckCheck = new CheckBox();
            ckDesign2 = new CheckBox();
            ckDraw = new CheckBox();
            ckDraw2 = new CheckBox();
            ckCrossElec = new CheckBox();
            ckCrossVent = new CheckBox();
            ckCrossArch = new CheckBox();
            ckCrossPlum = new CheckBox();
            ckCrossStru = new CheckBox();
            ckShenPi1 = new CheckBox();
            ckBianZhi1 = new CheckBox();
            ckShenPi2 = new CheckBox();
            ckBianZhi2 = new CheckBox();
            ckShenPi3 = new CheckBox();
            gbSubject = new GroupBox();
            cbAssistant = new CheckBox();
            gbCross = new GroupBox();
            gbApprove = new GroupBox();
            gbSubject.SuspendLayout();
            gbCross.SuspendLayout();
            gbApprove.SuspendLayout();
            SuspendLayout();
            // 
            // ckManager
            // 
            ckManager.AutoSize = true;
            ckManager.Location = new System.Drawing.Point(50, 50);
            ckManager.Name = "ckManager";
            ckManager.Size = new System.Drawing.Size(99, 21);
            ckManager.TabIndex = 0;
            ckManager.Tag = "";
            ckManager.Text = "设计总负责人";
            ckManager.UseVisualStyleBackColor = true;
            // 
            // btSelect
            // 
            btSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btSelect.DialogResult = DialogResult.OK;
            btSelect.FlatStyle = FlatStyle.Flat;
            btSelect.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 134);
            btSelect.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            btSelect.Location = new System.Drawing.Point(764, 219);
            btSelect.Name = "btSelect";
            btSelect.Size = new System.Drawing.Size(100, 30);
            btSelect.TabIndex = 3;
            btSelect.Text = "选择 (&S)";
            btSelect.UseVisualStyleBackColor = true;
            // 
            // ckAutho
            // 
            ckAutho.AutoSize = true;
            ckAutho.Location = new System.Drawing.Point(50, 24);
            ckAutho.Name = "ckAutho";
            ckAutho.Size = new System.Drawing.Size(51, 21);
            ckAutho.TabIndex = 3;
            ckAutho.Tag = "";
            ckAutho.Text = "审定";
            ckAutho.UseVisualStyleBackColor = true;
            // 
            // ckLead
            // 
            ckLead.AutoSize = true;
            ckLead.Location = new System.Drawing.Point(50, 76);
            ckLead.Name = "ckLead";
            ckLead.Size = new System.Drawing.Size(75, 21);
            ckLead.TabIndex = 5;
            ckLead.Tag = "";
            ckLead.Text = "专业负责";
            ckLead.UseVisualStyleBackColor = true;
            // 
            // ckDesign
            // 
            ckDesign.AutoSize = true;
            ckDesign.Location = new System.Drawing.Point(155, 101);
            ckDesign.Name = "ckDesign";
            ckDesign.Size = new System.Drawing.Size(51, 21);
            ckDesign.TabIndex = 7;
            ckDesign.Tag = "";
            ckDesign.Text = "设计";
            ckDesign.UseVisualStyleBackColor = true;
            // 
            // ckActing
            // 
            ckActing.AutoSize = true;
            ckActing.Location = new System.Drawing.Point(155, 50);
            ckActing.Name = "ckActing";
            ckActing.Size = new System.Drawing.Size(75, 21);
            ckActing.TabIndex = 1;
            ckActing.Tag = "";
            ckActing.Text = "项目助理";
            ckActing.UseVisualStyleBackColor = true;
            // 
            // ckAudit
            // 
            ckAudit.AutoSize = true;
            ckAudit.Location = new System.Drawing.Point(155, 24);
            ckAudit.Name = "ckAudit";
            ckAudit.Size = new System.Drawing.Size(51, 21);
            ckAudit.TabIndex = 4;
            ckAudit.Tag = "";
            ckAudit.Text = "审核";
            ckAudit.UseVisualStyleBackColor = true;
            // 
            // ckCheck
            // 
            ckCheck.AutoSize = true;
            ckCheck.Location = new System.Drawing.Point(50, 101);
            ckCheck.Name = "ckCheck";
            ckCheck.Size = new System.Drawing.Size(51, 21);
            ckCheck.TabIndex = 6;
            ckCheck.Tag = "";
            ckCheck.Text = "校对";
            ckCheck.UseVisualStyleBackColor = true;
            // 
            // ckDesign2
            // 
            ckDesign2.AutoSize = true;
            ckDesign2.Location = new System.Drawing.Point(50, 126);
            ckDesign2.Name = "ckDesign2";
            ckDesign2.Size = new System.Drawing.Size(63, 21);
            ckDesign2.TabIndex = 8;
            ckDesign2.Tag = "";
            ckDesign2.Text = "设计二";
            ckDesign2.UseVisualStyleBackColor = true;
            // 
            // ckDraw
            // 
            ckDraw.AutoSize = true;
            ckDraw.Location = new System.Drawing.Point(50, 153);
            ckDraw.Name = "ckDraw";
            ckDraw.Size = new System.Drawing.Size(51, 21);
            ckDraw.TabIndex = 9;
            ckDraw.Tag = "";
            ckDraw.Text = "制图";
            ckDraw.UseVisualStyleBackColor = true;
            ckDraw.Visible = false;
            // 
            // ckDraw2
            // 
            ckDraw2.AutoSize = true;
            ckDraw2.Location = new System.Drawing.Point(155, 153);
            ckDraw2.Name = "ckDraw2";
            ckDraw2.Size = new System.Drawing.Size(63, 21);
            ckDraw2.TabIndex = 10;
            ckDraw2.Tag = "";
            ckDraw2.Text = "制图二";
            ckDraw2.UseVisualStyleBackColor = true;
            ckDraw2.Visible = false;
            // 
            // ckCrossElec
            // 
            ckCrossElec.AutoSize = true;
            ckCrossElec.Location = new System.Drawing.Point(44, 104);
            ckCrossElec.Name = "ckCrossElec";
            ckCrossElec.Size = new System.Drawing.Size(75, 21);
            ckCrossElec.TabIndex = 4;
            ckCrossElec.Tag = "";
            ckCrossElec.Text = "电气会签";
            ckCrossElec.UseVisualStyleBackColor = true;
            // 
            // ckCrossVent
            // 
            ckCrossVent.AutoSize = true;
            ckCrossVent.Location = new System.Drawing.Point(44, 77);
            ckCrossVent.Name = "ckCrossVent";
            ckCrossVent.Size = new System.Drawing.Size(75, 21);
            ckCrossVent.TabIndex = 2;
            ckCrossVent.Tag = "";
            ckCrossVent.Text = "暖通会签";
            ckCrossVent.UseVisualStyleBackColor = true;
            // 
            // ckCrossArch
            // 
            ckCrossArch.AutoSize = true;
            ckCrossArch.Location = new System.Drawing.Point(44, 50);
            ckCrossArch.Name = "ckCrossArch";
            ckCrossArch.Size = new System.Drawing.Size(75, 21);
            ckCrossArch.TabIndex = 0;
            ckCrossArch.Tag = "";
            ckCrossArch.Text = "建筑会签";
            ckCrossArch.UseVisualStyleBackColor = true;
            // 
            // ckCrossPlum
            // 
            ckCrossPlum.AutoSize = true;
            ckCrossPlum.Location = new System.Drawing.Point(149, 77);
            ckCrossPlum.Name = "ckCrossPlum";
            ckCrossPlum.Size = new System.Drawing.Size(87, 21);
            ckCrossPlum.TabIndex = 3;
            ckCrossPlum.Tag = "";
            ckCrossPlum.Text = "给排水会签";
            ckCrossPlum.UseVisualStyleBackColor = true;
            // 
            // ckCrossStru
            // 
            ckCrossStru.AutoSize = true;
            ckCrossStru.Location = new System.Drawing.Point(149, 50);
            ckCrossStru.Name = "ckCrossStru";
            ckCrossStru.Size = new System.Drawing.Size(75, 21);
            ckCrossStru.TabIndex = 1;
            ckCrossStru.Tag = "";
            ckCrossStru.Text = "结构会签";
            ckCrossStru.UseVisualStyleBackColor = true;
            // 
            // ckShenPi1
            // 
            ckShenPi1.AutoSize = true;
            ckShenPi1.Location = new System.Drawing.Point(56, 50);
            ckShenPi1.Name = "ckShenPi1";
            ckShenPi1.Size = new System.Drawing.Size(63, 21);
            ckShenPi1.TabIndex = 0;
            ckShenPi1.Tag = "";
            ckShenPi1.Text = "审批一";
            ckShenPi1.UseVisualStyleBackColor = true;
            // 
            // ckBianZhi1
            // 
            ckBianZhi1.AutoSize = true;
            ckBianZhi1.Location = new System.Drawing.Point(161, 50);
            ckBianZhi1.Name = "ckBianZhi1";
            ckBianZhi1.Size = new System.Drawing.Size(63, 21);
            ckBianZhi1.TabIndex = 3;
            ckBianZhi1.Tag = "";
            ckBianZhi1.Text = "编制一";
            ckBianZhi1.UseVisualStyleBackColor = true;
            // 
            // ckShenPi2
            // 
            ckShenPi2.AutoSize = true;
            ckShenPi2.Location = new System.Drawing.Point(56, 77);
            ckShenPi2.Name = "ckShenPi2";
            ckShenPi2.Size = new System.Drawing.Size(63, 21);
            ckShenPi2.TabIndex = 1;
            ckShenPi2.Tag = "";
            ckShenPi2.Text = "审批二";
            ckShenPi2.UseVisualStyleBackColor = true;
            // 
            // ckBianZhi2
            // 
            ckBianZhi2.AutoSize = true;
            ckBianZhi2.Location = new System.Drawing.Point(161, 77);
            ckBianZhi2.Name = "ckBianZhi2";
            ckBianZhi2.Size = new System.Drawing.Size(63, 21);
            ckBianZhi2.TabIndex = 4;
            ckBianZhi2.Tag = "";
            ckBianZhi2.Text = "编制二";
            ckBianZhi2.UseVisualStyleBackColor = true;
            // 
            // ckShenPi3
            // 
            ckShenPi3.AutoSize = true;
            ckShenPi3.Location = new System.Drawing.Point(56, 104);
            ckShenPi3.Name = "ckShenPi3";
            ckShenPi3.Size = new System.Drawing.Size(63, 21);
            ckShenPi3.TabIndex = 2;
            ckShenPi3.Tag = "";
            ckShenPi3.Text = "审批三";
            ckShenPi3.UseVisualStyleBackColor = true;
            // 
            // gbSubject
            // 
            gbSubject.Controls.Add(cbAssistant);
            gbSubject.Controls.Add(ckManager);
            gbSubject.Controls.Add(ckActing);
            gbSubject.Controls.Add(ckAutho);
            gbSubject.Controls.Add(ckAudit);
            gbSubject.Controls.Add(ckDraw2);
            gbSubject.Controls.Add(ckLead);
            gbSubject.Controls.Add(ckCheck);
            gbSubject.Controls.Add(ckDesign);
            gbSubject.Controls.Add(ckDraw);
            gbSubject.Controls.Add(ckDesign2);
            gbSubject.Location = new System.Drawing.Point(12, 12);
            gbSubject.Name = "gbSubject";
            gbSubject.Size = new System.Drawing.Size(280, 175);
            gbSubject.TabIndex = 0;
            gbSubject.TabStop = false;
            gbSubject.Text = "本专业";
            // 
            // cbAssistant
            // 
            cbAssistant.AutoSize = true;
            cbAssistant.Location = new System.Drawing.Point(155, 76);
            cbAssistant.Name = "cbAssistant";
            cbAssistant.Size = new System.Drawing.Size(75, 21);
            cbAssistant.TabIndex = 11;
            cbAssistant.Tag = "";
            cbAssistant.Text = "专业助理";
            cbAssistant.UseVisualStyleBackColor = true;
            // 
            // gbCross
            // 
            gbCross.Controls.Add(ckCrossArch);
            gbCross.Controls.Add(ckCrossStru);
            gbCross.Controls.Add(ckCrossVent);
            gbCross.Controls.Add(ckCrossPlum);
            gbCross.Controls.Add(ckCrossElec);
            gbCross.Location = new System.Drawing.Point(298, 12);
            gbCross.Name = "gbCross";
            gbCross.Size = new System.Drawing.Size(280, 175);
            gbCross.TabIndex = 1;
            gbCross.TabStop = false;
            gbCross.Text = "各专业会签";
            // 
            // gbApprove
            // 
            gbApprove.Controls.Add(ckShenPi1);
            gbApprove.Controls.Add(ckBianZhi1);
            gbApprove.Controls.Add(ckShenPi2);
            gbApprove.Controls.Add(ckShenPi3);
            gbApprove.Controls.Add(ckBianZhi2);
            gbApprove.Location = new System.Drawing.Point(584, 12);
            gbApprove.Name = "gbApprove";
            gbApprove.Size = new System.Drawing.Size(280, 175);
            gbApprove.TabIndex = 2;
            gbApprove.TabStop = false;
            gbApprove.Text = "审批";
            // 
            // PDF_Person_Sig_Role
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = System.Drawing.Color.FromArgb(207, 223, 230);
            ClientSize = new System.Drawing.Size(876, 261);
            Controls.Add(gbApprove);
            Controls.Add(gbCross);
            Controls.Add(gbSubject);
            Controls.Add(btSelect);
            Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PDF_Person_Sig_Role";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "选择签名角色";
            gbSubject.ResumeLayout(false);
            gbSubject.PerformLayout();
            gbCross.ResumeLayout(false);
            gbCross.PerformLayout();
            gbApprove.ResumeLayout(false);
            gbApprove.PerformLayout();
            ResumeLayout(false);

        }

        #endregion
        private Button btSelect;
        internal CheckBox ckManager;
        internal CheckBox ckDesign2;
        internal CheckBox ckDesign;
        internal CheckBox ckCheck;
        internal CheckBox ckLead;
        internal CheckBox ckAudit;
        internal CheckBox ckAutho;
        internal CheckBox ckActing;
        internal CheckBox ckDraw2;
        internal CheckBox ckDraw;
        internal CheckBox ckCrossElec;
        internal CheckBox ckCrossPlum;
        internal CheckBox ckCrossVent;
        internal CheckBox ckCrossStru;
        internal CheckBox ckCrossArch;
        internal CheckBox ckShenPi1;
        internal CheckBox ckBianZhi1;
        internal CheckBox ckShenPi2;
        internal CheckBox ckBianZhi2;
        internal CheckBox ckShenPi3;
        internal GroupBox gbSubject;
        internal GroupBox gbCross;
        internal GroupBox gbApprove;
        internal CheckBox cbAssistant;
    }
}
