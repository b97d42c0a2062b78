namespace PririTro.Library.V2.UserControls
{
    partial class ucUBD6Params
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each label's TabIndex is one less than its combo's, so the label's mnemonic moves focus
        /// to the combo that follows it in tab order.
        /// </summary>
        private System.Windows.Forms.ComboBox cbDUSTRFRNTSETUP;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbAIRINLETMETHOD;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbDoorType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbDoorThresholdType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbDoorStandard;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbAirtightValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbCannister;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbOILCOLLLAYOUT;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbCANISTERWITHSVG;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbPOSITIONOFAVMD;
        private System.Windows.Forms.Label label10;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer adds no container-owned components, so the
            // null check is required, not defensive.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, even when not disposing, so the base control can release its handle.
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.cbDUSTRFRNTSETUP = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbAIRINLETMETHOD = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbDoorType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbDoorThresholdType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbDoorStandard = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbAirtightValue = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbCannister = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbOILCOLLLAYOUT = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbCANISTERWITHSVG = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbPOSITIONOFAVMD = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbDUSTRFRNTSETUP
            // 
            this.cbDUSTRFRNTSETUP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbDUSTRFRNTSETUP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDUSTRFRNTSETUP.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDUSTRFRNTSETUP.FormattingEnabled = true;
            this.cbDUSTRFRNTSETUP.Location = new System.Drawing.Point(139, 34);
            this.cbDUSTRFRNTSETUP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDUSTRFRNTSETUP.Name = "cbDUSTRFRNTSETUP";
            this.cbDUSTRFRNTSETUP.Size = new System.Drawing.Size(152, 25);
            this.cbDUSTRFRNTSETUP.TabIndex = 61;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label7.Location = new System.Drawing.Point(36, 38);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 17);
            this.label7.TabIndex = 60;
            this.label7.Text = "除尘前室设置 (&I)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbAIRINLETMETHOD
            // 
            this.cbAIRINLETMETHOD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbAIRINLETMETHOD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAIRINLETMETHOD.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbAIRINLETMETHOD.FormattingEnabled = true;
            this.cbAIRINLETMETHOD.Location = new System.Drawing.Point(139, 6);
            this.cbAIRINLETMETHOD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbAIRINLETMETHOD.Name = "cbAIRINLETMETHOD";
            this.cbAIRINLETMETHOD.Size = new System.Drawing.Size(152, 25);
            this.cbAIRINLETMETHOD.TabIndex = 59;
            this.cbAIRINLETMETHOD.SelectedIndexChanged += new System.EventHandler(this.cbAIRINLETMETHOD_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label6.Location = new System.Drawing.Point(56, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 17);
            this.label6.TabIndex = 58;
            this.label6.Text = "进风方式(&W)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbDoorType
            // 
            this.cbDoorType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbDoorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDoorType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDoorType.FormattingEnabled = true;
            this.cbDoorType.Location = new System.Drawing.Point(139, 258);
            this.cbDoorType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDoorType.Name = "cbDoorType";
            this.cbDoorType.Size = new System.Drawing.Size(152, 25);
            this.cbDoorType.TabIndex = 57;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label5.Location = new System.Drawing.Point(43, 262);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 17);
            this.label5.TabIndex = 56;
            this.label5.Text = "人防门型号 (&D)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbDoorThresholdType
            // 
            this.cbDoorThresholdType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbDoorThresholdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDoorThresholdType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDoorThresholdType.FormattingEnabled = true;
            this.cbDoorThresholdType.Location = new System.Drawing.Point(139, 230);
            this.cbDoorThresholdType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDoorThresholdType.Name = "cbDoorThresholdType";
            this.cbDoorThresholdType.Size = new System.Drawing.Size(152, 25);
            this.cbDoorThresholdType.TabIndex = 55;
            this.cbDoorThresholdType.SelectedIndexChanged += new System.EventHandler(this.cbDoorThresholdType_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Location = new System.Drawing.Point(57, 235);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 17);
            this.label3.TabIndex = 54;
            this.label3.Text = "门槛类型 (&T)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbDoorStandard
            // 
            this.cbDoorStandard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbDoorStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDoorStandard.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDoorStandard.FormattingEnabled = true;
            this.cbDoorStandard.Location = new System.Drawing.Point(139, 202);
            this.cbDoorStandard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDoorStandard.Name = "cbDoorStandard";
            this.cbDoorStandard.Size = new System.Drawing.Size(152, 25);
            this.cbDoorStandard.TabIndex = 53;
            this.cbDoorStandard.SelectedIndexChanged += new System.EventHandler(this.cbDoorStandard_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Location = new System.Drawing.Point(69, 206);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 17);
            this.label4.TabIndex = 52;
            this.label4.Text = "门标准 (&S)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbAirtightValue
            // 
            this.cbAirtightValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbAirtightValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAirtightValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbAirtightValue.FormattingEnabled = true;
            this.cbAirtightValue.Location = new System.Drawing.Point(139, 146);
            this.cbAirtightValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbAirtightValue.Name = "cbAirtightValue";
            this.cbAirtightValue.Size = new System.Drawing.Size(152, 25);
            this.cbAirtightValue.TabIndex = 51;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Location = new System.Drawing.Point(32, 150);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 17);
            this.label2.TabIndex = 50;
            this.label2.Text = "第一道密闭阀 (&V)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbCannister
            // 
            this.cbCannister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbCannister.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCannister.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbCannister.FormattingEnabled = true;
            this.cbCannister.Location = new System.Drawing.Point(139, 174);
            this.cbCannister.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbCannister.Name = "cbCannister";
            this.cbCannister.Size = new System.Drawing.Size(152, 25);
            this.cbCannister.TabIndex = 49;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Location = new System.Drawing.Point(42, 178);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 17);
            this.label1.TabIndex = 48;
            this.label1.Text = "滤毒罐个数 (&N)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbOILCOLLLAYOUT
            // 
            this.cbOILCOLLLAYOUT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbOILCOLLLAYOUT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOILCOLLLAYOUT.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbOILCOLLLAYOUT.FormattingEnabled = true;
            this.cbOILCOLLLAYOUT.Location = new System.Drawing.Point(139, 62);
            this.cbOILCOLLLAYOUT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbOILCOLLLAYOUT.Name = "cbOILCOLLLAYOUT";
            this.cbOILCOLLLAYOUT.Size = new System.Drawing.Size(152, 25);
            this.cbOILCOLLLAYOUT.TabIndex = 63;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label8.Location = new System.Drawing.Point(-2, 66);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(138, 17);
            this.label8.TabIndex = 62;
            this.label8.Text = "油网除尘器平面布置 (&N)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbCANISTERWITHSVG
            // 
            this.cbCANISTERWITHSVG.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbCANISTERWITHSVG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCANISTERWITHSVG.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbCANISTERWITHSVG.FormattingEnabled = true;
            this.cbCANISTERWITHSVG.Location = new System.Drawing.Point(139, 90);
            this.cbCANISTERWITHSVG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbCANISTERWITHSVG.Name = "cbCANISTERWITHSVG";
            this.cbCANISTERWITHSVG.Size = new System.Drawing.Size(152, 25);
            this.cbCANISTERWITHSVG.TabIndex = 65;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.AutoSize = true;
            this.label9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label9.Location = new System.Drawing.Point(36, 94);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 17);
            this.label9.TabIndex = 64;
            this.label9.Text = "滤毒罐检修阀(&C)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbPOSITIONOFAVMD
            // 
            this.cbPOSITIONOFAVMD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbPOSITIONOFAVMD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPOSITIONOFAVMD.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbPOSITIONOFAVMD.FormattingEnabled = true;
            this.cbPOSITIONOFAVMD.Location = new System.Drawing.Point(139, 118);
            this.cbPOSITIONOFAVMD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbPOSITIONOFAVMD.Name = "cbPOSITIONOFAVMD";
            this.cbPOSITIONOFAVMD.Size = new System.Drawing.Size(152, 25);
            this.cbPOSITIONOFAVMD.TabIndex = 67;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.AutoSize = true;
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label10.Location = new System.Drawing.Point(9, 123);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(123, 17);
            this.label10.TabIndex = 66;
            this.label10.Text = "风量测量装置位置 (&P)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ucUBD6Params
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbPOSITIONOFAVMD);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cbCANISTERWITHSVG);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cbOILCOLLLAYOUT);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cbDUSTRFRNTSETUP);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbAIRINLETMETHOD);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cbDoorType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbDoorThresholdType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbDoorStandard);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbAirtightValue);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbCannister);
            this.Controls.Add(this.label1);
            this.Name = "ucUBD6Params";
            this.Size = new System.Drawing.Size(296, 289);
            this.Load += new System.EventHandler(this.ucUBD6Params_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
