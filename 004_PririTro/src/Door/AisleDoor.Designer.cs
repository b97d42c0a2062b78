namespace PririTro.Door
{
    partial class AisleDoor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBoxKeyWord = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownWallDis = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.comboBoxDoorType = new System.Windows.Forms.ComboBox();
            this.comboBoxRelation = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxDirection = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxFirstDoor = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxSecondDoor = new System.Windows.Forms.ComboBox();
            this.buttonReDirection = new System.Windows.Forms.Button();
            this.buttonNearOpen = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxScale = new System.Windows.Forms.ComboBox();
            this.radioButtonMiddle = new System.Windows.Forms.RadioButton();
            this.radioButtonEndPt = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.buttonEditStatus = new System.Windows.Forms.Button();
            this.comboBoxStatus = new System.Windows.Forms.ComboBox();
            this.buttonModelPosition = new System.Windows.Forms.Button();
            this.buttonModelScale = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWallDis)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxKeyWord
            // 
            this.textBoxKeyWord.Location = new System.Drawing.Point(55, 23);
            this.textBoxKeyWord.Name = "textBoxKeyWord";
            this.textBoxKeyWord.Size = new System.Drawing.Size(100, 23);
            this.textBoxKeyWord.TabIndex = 0;
            this.textBoxKeyWord.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.textBoxKeyWord_HelpRequested);
            this.textBoxKeyWord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxKeyWord_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "关键字";
            // 
            // numericUpDownWallDis
            // 
            this.numericUpDownWallDis.Increment = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownWallDis.Location = new System.Drawing.Point(339, 26);
            this.numericUpDownWallDis.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownWallDis.Name = "numericUpDownWallDis";
            this.numericUpDownWallDis.Size = new System.Drawing.Size(77, 23);
            this.numericUpDownWallDis.TabIndex = 2;
            this.numericUpDownWallDis.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.numericUpDownWallDis_HelpRequested);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.Location = new System.Drawing.Point(198, 219);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 40);
            this.buttonOK.TabIndex = 24;
            this.buttonOK.Text = "添加 (&A)";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOK.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonOK_HelpRequested);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btCancel.Location = new System.Drawing.Point(335, 219);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 40);
            this.btCancel.TabIndex = 25;
            this.btCancel.Text = "取消 (&C)";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // buttonSearch
            // 
            this.buttonSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonSearch.Location = new System.Drawing.Point(316, 22);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(100, 25);
            this.buttonSearch.TabIndex = 24;
            this.buttonSearch.Text = "搜索 (&S)";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            this.buttonSearch.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonSearch_HelpRequested);
            // 
            // comboBoxDoorType
            // 
            this.comboBoxDoorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDoorType.FormattingEnabled = true;
            this.comboBoxDoorType.Location = new System.Drawing.Point(193, 22);
            this.comboBoxDoorType.Name = "comboBoxDoorType";
            this.comboBoxDoorType.Size = new System.Drawing.Size(90, 25);
            this.comboBoxDoorType.TabIndex = 26;
            this.comboBoxDoorType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDoorType_SelectedIndexChanged);
            this.comboBoxDoorType.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxDoorType_HelpRequested);
            // 
            // comboBoxRelation
            // 
            this.comboBoxRelation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRelation.FormattingEnabled = true;
            this.comboBoxRelation.Location = new System.Drawing.Point(193, 56);
            this.comboBoxRelation.Name = "comboBoxRelation";
            this.comboBoxRelation.Size = new System.Drawing.Size(90, 25);
            this.comboBoxRelation.TabIndex = 26;
            this.comboBoxRelation.SelectedIndexChanged += new System.EventHandler(this.comboBoxRelation_SelectedIndexChanged);
            this.comboBoxRelation.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxRelation_HelpRequested);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 17);
            this.label5.TabIndex = 1;
            this.label5.Text = "门方向";
            // 
            // comboBoxDirection
            // 
            this.comboBoxDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDirection.FormattingEnabled = true;
            this.comboBoxDirection.Location = new System.Drawing.Point(55, 25);
            this.comboBoxDirection.Name = "comboBoxDirection";
            this.comboBoxDirection.Size = new System.Drawing.Size(100, 25);
            this.comboBoxDirection.TabIndex = 26;
            this.comboBoxDirection.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxDirection_HelpRequested);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 60);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 17);
            this.label6.TabIndex = 1;
            this.label6.Text = "主门";
            // 
            // comboBoxFirstDoor
            // 
            this.comboBoxFirstDoor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFirstDoor.FormattingEnabled = true;
            this.comboBoxFirstDoor.Location = new System.Drawing.Point(55, 56);
            this.comboBoxFirstDoor.Name = "comboBoxFirstDoor";
            this.comboBoxFirstDoor.Size = new System.Drawing.Size(100, 25);
            this.comboBoxFirstDoor.TabIndex = 26;
            this.comboBoxFirstDoor.SelectedIndexChanged += new System.EventHandler(this.comboBoxFirstDoor_SelectedIndexChanged);
            this.comboBoxFirstDoor.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxFirstDoor_HelpRequested);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(284, 60);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 17);
            this.label7.TabIndex = 1;
            this.label7.Text = "次门";
            // 
            // comboBoxSecondDoor
            // 
            this.comboBoxSecondDoor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSecondDoor.FormattingEnabled = true;
            this.comboBoxSecondDoor.Location = new System.Drawing.Point(316, 56);
            this.comboBoxSecondDoor.Name = "comboBoxSecondDoor";
            this.comboBoxSecondDoor.Size = new System.Drawing.Size(100, 25);
            this.comboBoxSecondDoor.TabIndex = 26;
            // 
            // buttonReDirection
            // 
            this.buttonReDirection.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonReDirection.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonReDirection.Location = new System.Drawing.Point(12, 244);
            this.buttonReDirection.Name = "buttonReDirection";
            this.buttonReDirection.Size = new System.Drawing.Size(80, 30);
            this.buttonReDirection.TabIndex = 24;
            this.buttonReDirection.Text = "调整门向";
            this.buttonReDirection.UseVisualStyleBackColor = true;
            this.buttonReDirection.Click += new System.EventHandler(this.buttonReDirection_Click);
            this.buttonReDirection.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonReDirection_HelpRequested);
            // 
            // buttonNearOpen
            // 
            this.buttonNearOpen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonNearOpen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonNearOpen.Location = new System.Drawing.Point(112, 244);
            this.buttonNearOpen.Name = "buttonNearOpen";
            this.buttonNearOpen.Size = new System.Drawing.Size(80, 30);
            this.buttonNearOpen.TabIndex = 24;
            this.buttonNearOpen.Text = "附近门洞";
            this.buttonNearOpen.UseVisualStyleBackColor = true;
            this.buttonNearOpen.Click += new System.EventHandler(this.buttonNearOpen_Click);
            this.buttonNearOpen.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonNearOpen_HelpRequested);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(158, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 17);
            this.label3.TabIndex = 1;
            this.label3.Text = "关系";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 17);
            this.label4.TabIndex = 1;
            this.label4.Text = "比例";
            // 
            // comboBoxScale
            // 
            this.comboBoxScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxScale.FormattingEnabled = true;
            this.comboBoxScale.Location = new System.Drawing.Point(55, 58);
            this.comboBoxScale.Name = "comboBoxScale";
            this.comboBoxScale.Size = new System.Drawing.Size(100, 25);
            this.comboBoxScale.TabIndex = 26;
            this.comboBoxScale.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxScale_HelpRequested);
            // 
            // radioButtonMiddle
            // 
            this.radioButtonMiddle.AutoSize = true;
            this.radioButtonMiddle.Location = new System.Drawing.Point(193, 28);
            this.radioButtonMiddle.Name = "radioButtonMiddle";
            this.radioButtonMiddle.Size = new System.Drawing.Size(50, 21);
            this.radioButtonMiddle.TabIndex = 29;
            this.radioButtonMiddle.Text = "墙中";
            this.radioButtonMiddle.UseVisualStyleBackColor = true;
            this.radioButtonMiddle.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.radioButtonMiddle_HelpRequested);
            // 
            // radioButtonEndPt
            // 
            this.radioButtonEndPt.AutoSize = true;
            this.radioButtonEndPt.Checked = true;
            this.radioButtonEndPt.Location = new System.Drawing.Point(269, 27);
            this.radioButtonEndPt.Name = "radioButtonEndPt";
            this.radioButtonEndPt.Size = new System.Drawing.Size(50, 21);
            this.radioButtonEndPt.TabIndex = 29;
            this.radioButtonEndPt.TabStop = true;
            this.radioButtonEndPt.Text = "墙端";
            this.radioButtonEndPt.UseVisualStyleBackColor = true;
            this.radioButtonEndPt.CheckedChanged += new System.EventHandler(this.radioButtonEndPt_CheckedChanged);
            this.radioButtonEndPt.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.radioButtonEndPt_HelpRequested);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBoxSecondDoor);
            this.groupBox1.Controls.Add(this.textBoxKeyWord);
            this.groupBox1.Controls.Add(this.pictureBoxHelp);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.comboBoxRelation);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.buttonSearch);
            this.groupBox1.Controls.Add(this.comboBoxFirstDoor);
            this.groupBox1.Controls.Add(this.comboBoxDoorType);
            this.groupBox1.Location = new System.Drawing.Point(12, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(430, 95);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "门型号";
            // 
            // pictureBoxHelp
            // 
            this.pictureBoxHelp.Image = global::PririTro.Properties.Resources.help;
            this.pictureBoxHelp.Location = new System.Drawing.Point(287, 24);
            this.pictureBoxHelp.Name = "pictureBoxHelp";
            this.pictureBoxHelp.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxHelp.TabIndex = 28;
            this.pictureBoxHelp.TabStop = false;
            this.pictureBoxHelp.Click += new System.EventHandler(this.pictureBoxHelp_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(158, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "范围";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBoxScale);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.buttonEditStatus);
            this.groupBox2.Controls.Add(this.comboBoxStatus);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.comboBoxDirection);
            this.groupBox2.Controls.Add(this.numericUpDownWallDis);
            this.groupBox2.Controls.Add(this.radioButtonEndPt);
            this.groupBox2.Controls.Add(this.radioButtonMiddle);
            this.groupBox2.Location = new System.Drawing.Point(9, 104);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(433, 98);
            this.groupBox2.TabIndex = 31;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "位置方向";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(161, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 17);
            this.label8.TabIndex = 1;
            this.label8.Text = "开启状态";
            // 
            // buttonEditStatus
            // 
            this.buttonEditStatus.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonEditStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonEditStatus.Location = new System.Drawing.Point(339, 55);
            this.buttonEditStatus.Name = "buttonEditStatus";
            this.buttonEditStatus.Size = new System.Drawing.Size(80, 30);
            this.buttonEditStatus.TabIndex = 24;
            this.buttonEditStatus.Text = "调整开启";
            this.buttonEditStatus.UseVisualStyleBackColor = true;
            this.buttonEditStatus.Click += new System.EventHandler(this.buttonEditStatus_Click);
            this.buttonEditStatus.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonEditStatus_HelpRequested);
            // 
            // comboBoxStatus
            // 
            this.comboBoxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStatus.FormattingEnabled = true;
            this.comboBoxStatus.Location = new System.Drawing.Point(219, 58);
            this.comboBoxStatus.Name = "comboBoxStatus";
            this.comboBoxStatus.Size = new System.Drawing.Size(100, 25);
            this.comboBoxStatus.TabIndex = 26;
            this.comboBoxStatus.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.comboBoxStatus_HelpRequested);
            // 
            // buttonModelPosition
            // 
            this.buttonModelPosition.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonModelPosition.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonModelPosition.Location = new System.Drawing.Point(12, 208);
            this.buttonModelPosition.Name = "buttonModelPosition";
            this.buttonModelPosition.Size = new System.Drawing.Size(80, 30);
            this.buttonModelPosition.TabIndex = 24;
            this.buttonModelPosition.Text = "型号位置";
            this.buttonModelPosition.UseVisualStyleBackColor = true;
            this.buttonModelPosition.Click += new System.EventHandler(this.buttonModelPosition_Click);
            this.buttonModelPosition.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonModelPosition_HelpRequested);
            // 
            // buttonModelScale
            // 
            this.buttonModelScale.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonModelScale.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonModelScale.Location = new System.Drawing.Point(112, 208);
            this.buttonModelScale.Name = "buttonModelScale";
            this.buttonModelScale.Size = new System.Drawing.Size(80, 30);
            this.buttonModelScale.TabIndex = 24;
            this.buttonModelScale.Text = "型号比例";
            this.buttonModelScale.UseVisualStyleBackColor = true;
            this.buttonModelScale.Click += new System.EventHandler(this.buttonModelScale_Click);
            this.buttonModelScale.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.buttonModelScale_HelpRequested);
            // 
            // AisleDoor
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(454, 283);
            this.Controls.Add(this.buttonModelScale);
            this.Controls.Add(this.buttonNearOpen);
            this.Controls.Add(this.buttonModelPosition);
            this.Controls.Add(this.buttonReDirection);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AisleDoor";
            this.Text = "绘制 通道门";
            this.Load += new System.EventHandler(this.AisleDoor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWallDis)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox textBoxKeyWord;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownWallDis;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.ComboBox comboBoxDoorType;
        private System.Windows.Forms.ComboBox comboBoxRelation;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxDirection;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxFirstDoor;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBoxSecondDoor;
        private System.Windows.Forms.Button buttonReDirection;
        private System.Windows.Forms.Button buttonNearOpen;
        private System.Windows.Forms.PictureBox pictureBoxHelp;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxScale;
        private System.Windows.Forms.RadioButton radioButtonMiddle;
        private System.Windows.Forms.RadioButton radioButtonEndPt;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button buttonModelPosition;
        private System.Windows.Forms.Button buttonModelScale;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button buttonEditStatus;
        private System.Windows.Forms.ComboBox comboBoxStatus;
    }
}
