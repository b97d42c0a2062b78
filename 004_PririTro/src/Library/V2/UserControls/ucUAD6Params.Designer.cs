using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Authen.V2;
using Authen;

namespace PririTro.Library.V2.UserControls
{
    partial class ucUAD6Params
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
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
        private System.Windows.Forms.ComboBox cbVNTMETHOD;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbEXHSTDUCTINSTLL;
        private System.Windows.Forms.Label label7;
        List<String> _removeDoorType = new List<string>() { "BFM0716", "BFM0820", "HFM0716", "HFM0820" };
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.cbVNTMETHOD = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbEXHSTDUCTINSTLL = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbDoorType
            // 
            this.cbDoorType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbDoorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDoorType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDoorType.FormattingEnabled = true;
            this.cbDoorType.Location = new System.Drawing.Point(120, 210);
            this.cbDoorType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDoorType.Name = "cbDoorType";
            this.cbDoorType.Size = new System.Drawing.Size(152, 25);
            this.cbDoorType.TabIndex = 43;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label5.Location = new System.Drawing.Point(22, 214);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 17);
            this.label5.TabIndex = 42;
            this.label5.Text = "人防门型号 (&D)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbDoorThresholdType
            // 
            this.cbDoorThresholdType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbDoorThresholdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDoorThresholdType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDoorThresholdType.FormattingEnabled = true;
            this.cbDoorThresholdType.Location = new System.Drawing.Point(120, 177);
            this.cbDoorThresholdType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDoorThresholdType.Name = "cbDoorThresholdType";
            this.cbDoorThresholdType.Size = new System.Drawing.Size(152, 25);
            this.cbDoorThresholdType.TabIndex = 41;
            this.cbDoorThresholdType.SelectedIndexChanged += new System.EventHandler(this.cbDoorThresholdType_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Location = new System.Drawing.Point(36, 181);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 17);
            this.label3.TabIndex = 40;
            this.label3.Text = "门槛类型 (&T)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbDoorStandard
            // 
            this.cbDoorStandard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbDoorStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDoorStandard.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDoorStandard.FormattingEnabled = true;
            this.cbDoorStandard.Location = new System.Drawing.Point(120, 144);
            this.cbDoorStandard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDoorStandard.Name = "cbDoorStandard";
            this.cbDoorStandard.Size = new System.Drawing.Size(152, 25);
            this.cbDoorStandard.TabIndex = 39;
            this.cbDoorStandard.SelectedIndexChanged += new System.EventHandler(this.cbDoorStandard_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Location = new System.Drawing.Point(48, 147);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 17);
            this.label4.TabIndex = 38;
            this.label4.Text = "门标准 (&S)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbAirtightValue
            // 
            this.cbAirtightValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbAirtightValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAirtightValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbAirtightValue.FormattingEnabled = true;
            this.cbAirtightValue.Location = new System.Drawing.Point(120, 78);
            this.cbAirtightValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbAirtightValue.Name = "cbAirtightValue";
            this.cbAirtightValue.Size = new System.Drawing.Size(152, 25);
            this.cbAirtightValue.TabIndex = 37;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Location = new System.Drawing.Point(17, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 17);
            this.label2.TabIndex = 36;
            this.label2.Text = "第一道密闭阀 (&V)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbCannister
            // 
            this.cbCannister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbCannister.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCannister.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbCannister.FormattingEnabled = true;
            this.cbCannister.Location = new System.Drawing.Point(120, 111);
            this.cbCannister.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbCannister.Name = "cbCannister";
            this.cbCannister.Size = new System.Drawing.Size(152, 25);
            this.cbCannister.TabIndex = 35;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Location = new System.Drawing.Point(25, 115);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 17);
            this.label1.TabIndex = 34;
            this.label1.Text = "滤毒罐个数 (&N)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbVNTMETHOD
            // 
            this.cbVNTMETHOD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbVNTMETHOD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVNTMETHOD.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbVNTMETHOD.FormattingEnabled = true;
            this.cbVNTMETHOD.Location = new System.Drawing.Point(120, 13);
            this.cbVNTMETHOD.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbVNTMETHOD.Name = "cbVNTMETHOD";
            this.cbVNTMETHOD.Size = new System.Drawing.Size(152, 25);
            this.cbVNTMETHOD.TabIndex = 45;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label6.Location = new System.Drawing.Point(35, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(76, 17);
            this.label6.TabIndex = 44;
            this.label6.Text = "排风方式(&W)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbEXHSTDUCTINSTLL
            // 
            this.cbEXHSTDUCTINSTLL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbEXHSTDUCTINSTLL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEXHSTDUCTINSTLL.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbEXHSTDUCTINSTLL.FormattingEnabled = true;
            this.cbEXHSTDUCTINSTLL.Location = new System.Drawing.Point(120, 46);
            this.cbEXHSTDUCTINSTLL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbEXHSTDUCTINSTLL.Name = "cbEXHSTDUCTINSTLL";
            this.cbEXHSTDUCTINSTLL.Size = new System.Drawing.Size(152, 25);
            this.cbEXHSTDUCTINSTLL.TabIndex = 47;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label7.Location = new System.Drawing.Point(21, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 17);
            this.label7.TabIndex = 46;
            this.label7.Text = "排风管道安装 (&I)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ucUAD6Params
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbEXHSTDUCTINSTLL);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbVNTMETHOD);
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
            this.Name = "ucUAD6Params";
            this.Size = new System.Drawing.Size(296, 241);
            this.Load += new System.EventHandler(this.ucUAD6Params_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
