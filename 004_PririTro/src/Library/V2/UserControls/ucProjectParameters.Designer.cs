namespace PririTro.Library.V2.UserControls
{
    partial class ucProjectParameters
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
            this.gbParams = new System.Windows.Forms.GroupBox();
            this.lbVNTMETHOD = new System.Windows.Forms.Label();
            this.cbVNTMETHOD = new System.Windows.Forms.ComboBox();
            this.lbEXHSTDUCTINSTLL = new System.Windows.Forms.Label();
            this.cbEXHSTDUCTINSTLL = new System.Windows.Forms.ComboBox();
            this.lbAIRINLETMETHOD = new System.Windows.Forms.Label();
            this.cbAIRINLETMETHOD = new System.Windows.Forms.ComboBox();
            this.lbDUSTRFRNTSETUP = new System.Windows.Forms.Label();
            this.cbDUSTRFRNTSETUP = new System.Windows.Forms.ComboBox();
            this.lbOILCOLLLAYOUT = new System.Windows.Forms.Label();
            this.cbOILCOLLLAYOUT = new System.Windows.Forms.ComboBox();
            this.lbCANISTERWITHSVG = new System.Windows.Forms.Label();
            this.cbCANISTERWITHSVG = new System.Windows.Forms.ComboBox();
            this.lbPOSITIONOFAVMD = new System.Windows.Forms.Label();
            this.cbPOSITIONOFAVMD = new System.Windows.Forms.ComboBox();
            this.lbAirtightValue = new System.Windows.Forms.Label();
            this.cbAirtightValue = new System.Windows.Forms.ComboBox();
            this.lbDoorStandard = new System.Windows.Forms.Label();
            this.cbDoorStandard = new System.Windows.Forms.ComboBox();
            this.gbParams.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbVNTMETHOD
            // 
            this.lbVNTMETHOD.Location = new System.Drawing.Point(4, 28);
            this.lbVNTMETHOD.Name = "lbVNTMETHOD";
            this.lbVNTMETHOD.Size = new System.Drawing.Size(122, 17);
            this.lbVNTMETHOD.TabIndex = 0;
            this.lbVNTMETHOD.Text = "排风方式";
            this.lbVNTMETHOD.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbVNTMETHOD
            // 
            this.cbVNTMETHOD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVNTMETHOD.FormattingEnabled = true;
            this.cbVNTMETHOD.Location = new System.Drawing.Point(130, 24);
            this.cbVNTMETHOD.Name = "cbVNTMETHOD";
            this.cbVNTMETHOD.Size = new System.Drawing.Size(170, 25);
            this.cbVNTMETHOD.TabIndex = 1;
            // 
            // lbEXHSTDUCTINSTLL
            // 
            this.lbEXHSTDUCTINSTLL.Location = new System.Drawing.Point(4, 65);
            this.lbEXHSTDUCTINSTLL.Name = "lbEXHSTDUCTINSTLL";
            this.lbEXHSTDUCTINSTLL.Size = new System.Drawing.Size(122, 17);
            this.lbEXHSTDUCTINSTLL.TabIndex = 2;
            this.lbEXHSTDUCTINSTLL.Text = "排风管道安装";
            this.lbEXHSTDUCTINSTLL.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbEXHSTDUCTINSTLL
            // 
            this.cbEXHSTDUCTINSTLL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEXHSTDUCTINSTLL.FormattingEnabled = true;
            this.cbEXHSTDUCTINSTLL.Location = new System.Drawing.Point(130, 61);
            this.cbEXHSTDUCTINSTLL.Name = "cbEXHSTDUCTINSTLL";
            this.cbEXHSTDUCTINSTLL.Size = new System.Drawing.Size(170, 25);
            this.cbEXHSTDUCTINSTLL.TabIndex = 3;
            // 
            // lbAIRINLETMETHOD
            // 
            this.lbAIRINLETMETHOD.Location = new System.Drawing.Point(4, 102);
            this.lbAIRINLETMETHOD.Name = "lbAIRINLETMETHOD";
            this.lbAIRINLETMETHOD.Size = new System.Drawing.Size(122, 17);
            this.lbAIRINLETMETHOD.TabIndex = 4;
            this.lbAIRINLETMETHOD.Text = "进风方式";
            this.lbAIRINLETMETHOD.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbAIRINLETMETHOD
            // 
            this.cbAIRINLETMETHOD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAIRINLETMETHOD.FormattingEnabled = true;
            this.cbAIRINLETMETHOD.Location = new System.Drawing.Point(130, 98);
            this.cbAIRINLETMETHOD.Name = "cbAIRINLETMETHOD";
            this.cbAIRINLETMETHOD.Size = new System.Drawing.Size(170, 25);
            this.cbAIRINLETMETHOD.TabIndex = 5;
            // 
            // lbDUSTRFRNTSETUP
            // 
            this.lbDUSTRFRNTSETUP.Location = new System.Drawing.Point(4, 139);
            this.lbDUSTRFRNTSETUP.Name = "lbDUSTRFRNTSETUP";
            this.lbDUSTRFRNTSETUP.Size = new System.Drawing.Size(122, 17);
            this.lbDUSTRFRNTSETUP.TabIndex = 6;
            this.lbDUSTRFRNTSETUP.Text = "除尘前室设置";
            this.lbDUSTRFRNTSETUP.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbDUSTRFRNTSETUP
            // 
            this.cbDUSTRFRNTSETUP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDUSTRFRNTSETUP.FormattingEnabled = true;
            this.cbDUSTRFRNTSETUP.Location = new System.Drawing.Point(130, 135);
            this.cbDUSTRFRNTSETUP.Name = "cbDUSTRFRNTSETUP";
            this.cbDUSTRFRNTSETUP.Size = new System.Drawing.Size(170, 25);
            this.cbDUSTRFRNTSETUP.TabIndex = 7;
            // 
            // lbOILCOLLLAYOUT
            // 
            this.lbOILCOLLLAYOUT.Location = new System.Drawing.Point(4, 176);
            this.lbOILCOLLLAYOUT.Name = "lbOILCOLLLAYOUT";
            this.lbOILCOLLLAYOUT.Size = new System.Drawing.Size(122, 17);
            this.lbOILCOLLLAYOUT.TabIndex = 8;
            this.lbOILCOLLLAYOUT.Text = "油网除尘器平面布置";
            this.lbOILCOLLLAYOUT.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbOILCOLLLAYOUT
            // 
            this.cbOILCOLLLAYOUT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOILCOLLLAYOUT.FormattingEnabled = true;
            this.cbOILCOLLLAYOUT.Location = new System.Drawing.Point(130, 172);
            this.cbOILCOLLLAYOUT.Name = "cbOILCOLLLAYOUT";
            this.cbOILCOLLLAYOUT.Size = new System.Drawing.Size(170, 25);
            this.cbOILCOLLLAYOUT.TabIndex = 9;
            // 
            // lbCANISTERWITHSVG
            // 
            this.lbCANISTERWITHSVG.Location = new System.Drawing.Point(320, 28);
            this.lbCANISTERWITHSVG.Name = "lbCANISTERWITHSVG";
            this.lbCANISTERWITHSVG.Size = new System.Drawing.Size(122, 17);
            this.lbCANISTERWITHSVG.TabIndex = 10;
            this.lbCANISTERWITHSVG.Text = "滤毒罐检修阀";
            this.lbCANISTERWITHSVG.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbCANISTERWITHSVG
            // 
            this.cbCANISTERWITHSVG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCANISTERWITHSVG.FormattingEnabled = true;
            this.cbCANISTERWITHSVG.Location = new System.Drawing.Point(446, 24);
            this.cbCANISTERWITHSVG.Name = "cbCANISTERWITHSVG";
            this.cbCANISTERWITHSVG.Size = new System.Drawing.Size(170, 25);
            this.cbCANISTERWITHSVG.TabIndex = 11;
            // 
            // lbPOSITIONOFAVMD
            // 
            this.lbPOSITIONOFAVMD.Location = new System.Drawing.Point(320, 65);
            this.lbPOSITIONOFAVMD.Name = "lbPOSITIONOFAVMD";
            this.lbPOSITIONOFAVMD.Size = new System.Drawing.Size(122, 17);
            this.lbPOSITIONOFAVMD.TabIndex = 12;
            this.lbPOSITIONOFAVMD.Text = "风量测量装置位置";
            this.lbPOSITIONOFAVMD.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbPOSITIONOFAVMD
            // 
            this.cbPOSITIONOFAVMD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPOSITIONOFAVMD.FormattingEnabled = true;
            this.cbPOSITIONOFAVMD.Location = new System.Drawing.Point(446, 61);
            this.cbPOSITIONOFAVMD.Name = "cbPOSITIONOFAVMD";
            this.cbPOSITIONOFAVMD.Size = new System.Drawing.Size(170, 25);
            this.cbPOSITIONOFAVMD.TabIndex = 13;
            // 
            // lbAirtightValue
            // 
            this.lbAirtightValue.Location = new System.Drawing.Point(320, 102);
            this.lbAirtightValue.Name = "lbAirtightValue";
            this.lbAirtightValue.Size = new System.Drawing.Size(122, 17);
            this.lbAirtightValue.TabIndex = 14;
            this.lbAirtightValue.Text = "第一道密闭阀";
            this.lbAirtightValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbAirtightValue
            // 
            this.cbAirtightValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAirtightValue.FormattingEnabled = true;
            this.cbAirtightValue.Location = new System.Drawing.Point(446, 98);
            this.cbAirtightValue.Name = "cbAirtightValue";
            this.cbAirtightValue.Size = new System.Drawing.Size(170, 25);
            this.cbAirtightValue.TabIndex = 15;
            // 
            // lbDoorStandard
            // 
            this.lbDoorStandard.Location = new System.Drawing.Point(320, 139);
            this.lbDoorStandard.Name = "lbDoorStandard";
            this.lbDoorStandard.Size = new System.Drawing.Size(122, 17);
            this.lbDoorStandard.TabIndex = 16;
            this.lbDoorStandard.Text = "门标准";
            this.lbDoorStandard.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cbDoorStandard
            // 
            this.cbDoorStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDoorStandard.FormattingEnabled = true;
            this.cbDoorStandard.Location = new System.Drawing.Point(446, 135);
            this.cbDoorStandard.Name = "cbDoorStandard";
            this.cbDoorStandard.Size = new System.Drawing.Size(170, 25);
            this.cbDoorStandard.TabIndex = 17;
            // 
            // gbParams
            // 
            this.gbParams.Controls.Add(this.lbVNTMETHOD);
            this.gbParams.Controls.Add(this.cbVNTMETHOD);
            this.gbParams.Controls.Add(this.lbEXHSTDUCTINSTLL);
            this.gbParams.Controls.Add(this.cbEXHSTDUCTINSTLL);
            this.gbParams.Controls.Add(this.lbAIRINLETMETHOD);
            this.gbParams.Controls.Add(this.cbAIRINLETMETHOD);
            this.gbParams.Controls.Add(this.lbDUSTRFRNTSETUP);
            this.gbParams.Controls.Add(this.cbDUSTRFRNTSETUP);
            this.gbParams.Controls.Add(this.lbOILCOLLLAYOUT);
            this.gbParams.Controls.Add(this.cbOILCOLLLAYOUT);
            this.gbParams.Controls.Add(this.lbCANISTERWITHSVG);
            this.gbParams.Controls.Add(this.cbCANISTERWITHSVG);
            this.gbParams.Controls.Add(this.lbPOSITIONOFAVMD);
            this.gbParams.Controls.Add(this.cbPOSITIONOFAVMD);
            this.gbParams.Controls.Add(this.lbAirtightValue);
            this.gbParams.Controls.Add(this.cbAirtightValue);
            this.gbParams.Controls.Add(this.lbDoorStandard);
            this.gbParams.Controls.Add(this.cbDoorStandard);
            this.gbParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbParams.Location = new System.Drawing.Point(0, 0);
            this.gbParams.Name = "gbParams";
            this.gbParams.Size = new System.Drawing.Size(632, 224);
            this.gbParams.TabIndex = 0;
            this.gbParams.TabStop = false;
            this.gbParams.Text = "项目参数";
            // 
            // ucProjectParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gbParams);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ucProjectParameters";
            this.Size = new System.Drawing.Size(632, 224);
            this.Load += new System.EventHandler(this.ucProjectParameters_Load);
            this.gbParams.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbParams;
        private System.Windows.Forms.ComboBox cbVNTMETHOD;
        private System.Windows.Forms.Label lbVNTMETHOD;
        private System.Windows.Forms.ComboBox cbEXHSTDUCTINSTLL;
        private System.Windows.Forms.Label lbEXHSTDUCTINSTLL;
        private System.Windows.Forms.ComboBox cbAIRINLETMETHOD;
        private System.Windows.Forms.Label lbAIRINLETMETHOD;
        private System.Windows.Forms.ComboBox cbDUSTRFRNTSETUP;
        private System.Windows.Forms.Label lbDUSTRFRNTSETUP;
        private System.Windows.Forms.ComboBox cbOILCOLLLAYOUT;
        private System.Windows.Forms.Label lbOILCOLLLAYOUT;
        private System.Windows.Forms.ComboBox cbCANISTERWITHSVG;
        private System.Windows.Forms.Label lbCANISTERWITHSVG;
        private System.Windows.Forms.ComboBox cbPOSITIONOFAVMD;
        private System.Windows.Forms.Label lbPOSITIONOFAVMD;
        private System.Windows.Forms.ComboBox cbAirtightValue;
        private System.Windows.Forms.Label lbAirtightValue;
        private System.Windows.Forms.ComboBox cbDoorStandard;
        private System.Windows.Forms.Label lbDoorStandard;
    }
}
