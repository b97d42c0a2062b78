namespace PririTro.Frame
{
    partial class CrossCheck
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelDate = new System.Windows.Forms.Label();
            this.dtpDate = new System.Windows.Forms.DateTimePicker();
            this.tbId = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.gbStaff = new System.Windows.Forms.GroupBox();
            this.cbC = new System.Windows.Forms.ComboBox();
            this.cbD = new System.Windows.Forms.ComboBox();
            this.cbE = new System.Windows.Forms.ComboBox();
            this.cbP = new System.Windows.Forms.ComboBox();
            this.cbV = new System.Windows.Forms.ComboBox();
            this.cbS = new System.Windows.Forms.ComboBox();
            this.cbA = new System.Windows.Forms.ComboBox();
            this.ckC = new System.Windows.Forms.CheckBox();
            this.ckD = new System.Windows.Forms.CheckBox();
            this.ckE = new System.Windows.Forms.CheckBox();
            this.ckV = new System.Windows.Forms.CheckBox();
            this.ckS = new System.Windows.Forms.CheckBox();
            this.ckA = new System.Windows.Forms.CheckBox();
            this.ckP = new System.Windows.Forms.CheckBox();
            this.labelStage = new System.Windows.Forms.Label();
            this.labelSubject = new System.Windows.Forms.Label();
            this.gbProject = new System.Windows.Forms.GroupBox();
            this.tbSubject = new System.Windows.Forms.TextBox();
            this.tbStage = new System.Windows.Forms.TextBox();
            this.tbProject = new System.Windows.Forms.TextBox();
            this.labelProject = new System.Windows.Forms.Label();
            this.labelID = new System.Windows.Forms.Label();
            this.rbLead = new System.Windows.Forms.RadioButton();
            this.rbDesign = new System.Windows.Forms.RadioButton();
            this.btSelect = new System.Windows.Forms.Button();
            this.lbShow = new System.Windows.Forms.Label();
            this.labelRole = new System.Windows.Forms.Label();
            this.buttonScanStaffs = new System.Windows.Forms.Button();
            this.gbStaff.SuspendLayout();
            this.gbProject.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Location = new System.Drawing.Point(18, 402);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(56, 17);
            this.labelDate.TabIndex = 5;
            this.labelDate.Text = "会签日期";
            this.labelDate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // dtpDate
            // 
            this.dtpDate.AllowDrop = true;
            this.dtpDate.CalendarFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpDate.CustomFormat = "yyyy.MM.dd";
            this.dtpDate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate.Location = new System.Drawing.Point(90, 397);
            this.dtpDate.MaxDate = new System.DateTime(2047, 12, 31, 0, 0, 0, 0);
            this.dtpDate.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(100, 23);
            this.dtpDate.TabIndex = 6;
            // 
            // tbId
            // 
            this.tbId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbId.Location = new System.Drawing.Point(78, 22);
            this.tbId.Name = "tbId";
            this.tbId.ReadOnly = true;
            this.tbId.Size = new System.Drawing.Size(270, 23);
            this.tbId.TabIndex = 1;
            this.tbId.TabStop = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(290, 438);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(70, 30);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "取消 (&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(214, 438);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(70, 30);
            this.buttonOK.TabIndex = 9;
            this.buttonOK.Text = "确定 (&O)";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // gbStaff
            // 
            this.gbStaff.Controls.Add(this.cbC);
            this.gbStaff.Controls.Add(this.cbD);
            this.gbStaff.Controls.Add(this.cbE);
            this.gbStaff.Controls.Add(this.cbP);
            this.gbStaff.Controls.Add(this.cbV);
            this.gbStaff.Controls.Add(this.cbS);
            this.gbStaff.Controls.Add(this.cbA);
            this.gbStaff.Controls.Add(this.ckC);
            this.gbStaff.Controls.Add(this.ckD);
            this.gbStaff.Controls.Add(this.ckE);
            this.gbStaff.Controls.Add(this.ckV);
            this.gbStaff.Controls.Add(this.ckS);
            this.gbStaff.Controls.Add(this.ckA);
            this.gbStaff.Controls.Add(this.ckP);
            this.gbStaff.Location = new System.Drawing.Point(12, 187);
            this.gbStaff.Name = "gbStaff";
            this.gbStaff.Size = new System.Drawing.Size(360, 197);
            this.gbStaff.TabIndex = 4;
            this.gbStaff.TabStop = false;
            this.gbStaff.Text = "会签信息";
            // 
            // cbC
            // 
            this.cbC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbC.FormattingEnabled = true;
            this.cbC.Location = new System.Drawing.Point(248, 90);
            this.cbC.Name = "cbC";
            this.cbC.Size = new System.Drawing.Size(100, 25);
            this.cbC.TabIndex = 9;
            this.cbC.Tag = "";
            // 
            // cbD
            // 
            this.cbD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbD.FormattingEnabled = true;
            this.cbD.Location = new System.Drawing.Point(248, 57);
            this.cbD.Name = "cbD";
            this.cbD.Size = new System.Drawing.Size(100, 25);
            this.cbD.TabIndex = 5;
            this.cbD.Tag = "";
            // 
            // cbE
            // 
            this.cbE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbE.FormattingEnabled = true;
            this.cbE.Location = new System.Drawing.Point(78, 155);
            this.cbE.Name = "cbE";
            this.cbE.Size = new System.Drawing.Size(100, 25);
            this.cbE.TabIndex = 13;
            this.cbE.Tag = "";
            // 
            // cbP
            // 
            this.cbP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbP.FormattingEnabled = true;
            this.cbP.Location = new System.Drawing.Point(78, 122);
            this.cbP.Name = "cbP";
            this.cbP.Size = new System.Drawing.Size(100, 25);
            this.cbP.TabIndex = 11;
            this.cbP.Tag = "";
            // 
            // cbV
            // 
            this.cbV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbV.FormattingEnabled = true;
            this.cbV.Location = new System.Drawing.Point(78, 90);
            this.cbV.Name = "cbV";
            this.cbV.Size = new System.Drawing.Size(100, 25);
            this.cbV.TabIndex = 7;
            this.cbV.Tag = "";
            // 
            // cbS
            // 
            this.cbS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbS.FormattingEnabled = true;
            this.cbS.Location = new System.Drawing.Point(78, 56);
            this.cbS.Name = "cbS";
            this.cbS.Size = new System.Drawing.Size(100, 25);
            this.cbS.TabIndex = 3;
            this.cbS.Tag = "";
            // 
            // cbA
            // 
            this.cbA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbA.FormattingEnabled = true;
            this.cbA.Location = new System.Drawing.Point(78, 23);
            this.cbA.Name = "cbA";
            this.cbA.Size = new System.Drawing.Size(100, 25);
            this.cbA.TabIndex = 1;
            this.cbA.Tag = "";
            // 
            // ckC
            // 
            this.ckC.AutoSize = true;
            this.ckC.Location = new System.Drawing.Point(191, 91);
            this.ckC.Name = "ckC";
            this.ckC.Size = new System.Drawing.Size(51, 21);
            this.ckC.TabIndex = 8;
            this.ckC.Tag = "";
            this.ckC.Text = "防化";
            this.ckC.UseVisualStyleBackColor = true;
            // 
            // ckD
            // 
            this.ckD.AutoSize = true;
            this.ckD.Location = new System.Drawing.Point(191, 58);
            this.ckD.Name = "ckD";
            this.ckD.Size = new System.Drawing.Size(51, 21);
            this.ckD.TabIndex = 4;
            this.ckD.Tag = "";
            this.ckD.Text = "防护";
            this.ckD.UseVisualStyleBackColor = true;
            // 
            // ckE
            // 
            this.ckE.AutoSize = true;
            this.ckE.Location = new System.Drawing.Point(11, 157);
            this.ckE.Name = "ckE";
            this.ckE.Size = new System.Drawing.Size(51, 21);
            this.ckE.TabIndex = 12;
            this.ckE.Tag = "";
            this.ckE.Text = "电气";
            this.ckE.UseVisualStyleBackColor = true;
            // 
            // ckV
            // 
            this.ckV.AutoSize = true;
            this.ckV.Location = new System.Drawing.Point(11, 91);
            this.ckV.Name = "ckV";
            this.ckV.Size = new System.Drawing.Size(51, 21);
            this.ckV.TabIndex = 6;
            this.ckV.Tag = "";
            this.ckV.Text = "暖通";
            this.ckV.UseVisualStyleBackColor = true;
            // 
            // ckS
            // 
            this.ckS.AutoSize = true;
            this.ckS.Location = new System.Drawing.Point(11, 58);
            this.ckS.Name = "ckS";
            this.ckS.Size = new System.Drawing.Size(51, 21);
            this.ckS.TabIndex = 2;
            this.ckS.Tag = "";
            this.ckS.Text = "结构";
            this.ckS.UseVisualStyleBackColor = true;
            // 
            // ckA
            // 
            this.ckA.AutoSize = true;
            this.ckA.Location = new System.Drawing.Point(11, 25);
            this.ckA.Name = "ckA";
            this.ckA.Size = new System.Drawing.Size(51, 21);
            this.ckA.TabIndex = 0;
            this.ckA.Tag = "";
            this.ckA.Text = "建筑";
            this.ckA.UseVisualStyleBackColor = true;
            // 
            // ckP
            // 
            this.ckP.AutoSize = true;
            this.ckP.Location = new System.Drawing.Point(11, 124);
            this.ckP.Name = "ckP";
            this.ckP.Size = new System.Drawing.Size(63, 21);
            this.ckP.TabIndex = 10;
            this.ckP.Tag = "";
            this.ckP.Text = "给排水";
            this.ckP.UseVisualStyleBackColor = true;
            // 
            // labelStage
            // 
            this.labelStage.AutoSize = true;
            this.labelStage.Location = new System.Drawing.Point(6, 87);
            this.labelStage.Name = "labelStage";
            this.labelStage.Size = new System.Drawing.Size(56, 17);
            this.labelStage.TabIndex = 4;
            this.labelStage.Text = "设计阶段";
            this.labelStage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSubject
            // 
            this.labelSubject.AutoSize = true;
            this.labelSubject.Location = new System.Drawing.Point(186, 87);
            this.labelSubject.Name = "labelSubject";
            this.labelSubject.Size = new System.Drawing.Size(56, 17);
            this.labelSubject.TabIndex = 6;
            this.labelSubject.Text = "当前专业";
            this.labelSubject.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // gbProject
            // 
            this.gbProject.Controls.Add(this.tbId);
            this.gbProject.Controls.Add(this.tbSubject);
            this.gbProject.Controls.Add(this.tbStage);
            this.gbProject.Controls.Add(this.tbProject);
            this.gbProject.Controls.Add(this.labelStage);
            this.gbProject.Controls.Add(this.labelProject);
            this.gbProject.Controls.Add(this.labelID);
            this.gbProject.Controls.Add(this.labelSubject);
            this.gbProject.Location = new System.Drawing.Point(12, 13);
            this.gbProject.Name = "gbProject";
            this.gbProject.Size = new System.Drawing.Size(360, 124);
            this.gbProject.TabIndex = 0;
            this.gbProject.TabStop = false;
            this.gbProject.Text = "项目信息";
            // 
            // tbSubject
            // 
            this.tbSubject.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbSubject.Location = new System.Drawing.Point(248, 84);
            this.tbSubject.Name = "tbSubject";
            this.tbSubject.ReadOnly = true;
            this.tbSubject.Size = new System.Drawing.Size(100, 23);
            this.tbSubject.TabIndex = 7;
            this.tbSubject.TabStop = false;
            // 
            // tbStage
            // 
            this.tbStage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbStage.Location = new System.Drawing.Point(78, 84);
            this.tbStage.Name = "tbStage";
            this.tbStage.ReadOnly = true;
            this.tbStage.Size = new System.Drawing.Size(100, 23);
            this.tbStage.TabIndex = 5;
            this.tbStage.TabStop = false;
            // 
            // tbProject
            // 
            this.tbProject.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbProject.Location = new System.Drawing.Point(78, 53);
            this.tbProject.Name = "tbProject";
            this.tbProject.ReadOnly = true;
            this.tbProject.Size = new System.Drawing.Size(270, 23);
            this.tbProject.TabIndex = 3;
            this.tbProject.TabStop = false;
            // 
            // labelProject
            // 
            this.labelProject.AutoSize = true;
            this.labelProject.Location = new System.Drawing.Point(6, 56);
            this.labelProject.Name = "labelProject";
            this.labelProject.Size = new System.Drawing.Size(56, 17);
            this.labelProject.TabIndex = 2;
            this.labelProject.Text = "项目名称";
            this.labelProject.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelID
            // 
            this.labelID.AutoSize = true;
            this.labelID.Location = new System.Drawing.Point(6, 25);
            this.labelID.Name = "labelID";
            this.labelID.Size = new System.Drawing.Size(56, 17);
            this.labelID.TabIndex = 0;
            this.labelID.Text = "工程编号";
            this.labelID.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // rbLead
            // 
            this.rbLead.AutoSize = true;
            this.rbLead.Location = new System.Drawing.Point(90, 152);
            this.rbLead.Name = "rbLead";
            this.rbLead.Size = new System.Drawing.Size(86, 21);
            this.rbLead.TabIndex = 2;
            this.rbLead.Text = "专业负责人";
            this.rbLead.UseVisualStyleBackColor = true;
            this.rbLead.CheckedChanged += new System.EventHandler(this.RbDesignOrrbLead_CheckedChanged);
            // 
            // rbDesign
            // 
            this.rbDesign.AutoSize = true;
            this.rbDesign.Enabled = false;
            this.rbDesign.Location = new System.Drawing.Point(182, 152);
            this.rbDesign.Name = "rbDesign";
            this.rbDesign.Size = new System.Drawing.Size(50, 21);
            this.rbDesign.TabIndex = 3;
            this.rbDesign.Text = "设计";
            this.rbDesign.UseVisualStyleBackColor = true;
            this.rbDesign.CheckedChanged += new System.EventHandler(this.RbDesignOrrbLead_CheckedChanged);
            // 
            // btSelect
            // 
            this.btSelect.Location = new System.Drawing.Point(12, 438);
            this.btSelect.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.btSelect.Name = "btSelect";
            this.btSelect.Size = new System.Drawing.Size(70, 30);
            this.btSelect.TabIndex = 7;
            this.btSelect.Text = "重新选择";
            this.btSelect.UseVisualStyleBackColor = true;
            this.btSelect.Click += new System.EventHandler(this.BtSelect_Click);
            // 
            // lbShow
            // 
            this.lbShow.AutoSize = true;
            this.lbShow.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbShow.ForeColor = System.Drawing.Color.DarkRed;
            this.lbShow.Location = new System.Drawing.Point(87, 445);
            this.lbShow.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbShow.Name = "lbShow";
            this.lbShow.Size = new System.Drawing.Size(0, 17);
            this.lbShow.TabIndex = 8;
            // 
            // labelRole
            // 
            this.labelRole.AutoSize = true;
            this.labelRole.Location = new System.Drawing.Point(18, 154);
            this.labelRole.Name = "labelRole";
            this.labelRole.Size = new System.Drawing.Size(56, 17);
            this.labelRole.TabIndex = 1;
            this.labelRole.Text = "会签角色";
            this.labelRole.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonScanStaffs
            // 
            this.buttonScanStaffs.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonScanStaffs.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonScanStaffs.Location = new System.Drawing.Point(302, 150);
            this.buttonScanStaffs.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.buttonScanStaffs.Name = "buttonScanStaffs";
            this.buttonScanStaffs.Size = new System.Drawing.Size(70, 25);
            this.buttonScanStaffs.TabIndex = 11;
            this.buttonScanStaffs.Text = "查看人员";
            this.buttonScanStaffs.UseVisualStyleBackColor = true;
            this.buttonScanStaffs.Click += new System.EventHandler(this.ButtonScanStaffs_Click);
            // 
            // CrossCheck
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 481);
            this.Controls.Add(this.buttonScanStaffs);
            this.Controls.Add(this.rbLead);
            this.Controls.Add(this.rbDesign);
            this.Controls.Add(this.lbShow);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.btSelect);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.gbStaff);
            this.Controls.Add(this.gbProject);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.labelRole);
            this.Controls.Add(this.labelDate);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CrossCheck";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置 会签";
            this.Load += new System.EventHandler(this.CrossCheck_Load);
            this.gbStaff.ResumeLayout(false);
            this.gbStaff.PerformLayout();
            this.gbProject.ResumeLayout(false);
            this.gbProject.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.DateTimePicker dtpDate;
        private System.Windows.Forms.TextBox tbId;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.GroupBox gbStaff;
        private System.Windows.Forms.Label labelStage;
        private System.Windows.Forms.Label labelSubject;
        private System.Windows.Forms.GroupBox gbProject;
        private System.Windows.Forms.TextBox tbProject;
        private System.Windows.Forms.Label labelProject;
        private System.Windows.Forms.Label labelID;
        private System.Windows.Forms.CheckBox ckA;
        private System.Windows.Forms.CheckBox ckC;
        private System.Windows.Forms.CheckBox ckD;
        private System.Windows.Forms.CheckBox ckE;
        private System.Windows.Forms.CheckBox ckP;
        private System.Windows.Forms.CheckBox ckV;
        private System.Windows.Forms.CheckBox ckS;
        private System.Windows.Forms.Button btSelect;
        private System.Windows.Forms.RadioButton rbLead;
        private System.Windows.Forms.RadioButton rbDesign;
        private System.Windows.Forms.Label lbShow;
        private System.Windows.Forms.TextBox tbSubject;
        private System.Windows.Forms.TextBox tbStage;
        private System.Windows.Forms.ComboBox cbA;
        private System.Windows.Forms.ComboBox cbC;
        private System.Windows.Forms.ComboBox cbD;
        private System.Windows.Forms.ComboBox cbE;
        private System.Windows.Forms.ComboBox cbP;
        private System.Windows.Forms.ComboBox cbV;
        private System.Windows.Forms.ComboBox cbS;
        private System.Windows.Forms.Label labelRole;
        private System.Windows.Forms.Button buttonScanStaffs;
    }
}
