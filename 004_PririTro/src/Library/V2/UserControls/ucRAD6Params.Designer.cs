namespace PririTro.Library.V2.UserControls
{
    partial class ucRAD6Params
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
            this.cbAirtightValue = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbCannister = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbDoorType = new System.Windows.Forms.ComboBox();
            this.cbDoorThresholdType = new System.Windows.Forms.ComboBox();
            this.cbDoorStandard = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbAirtightValue
            // 
            this.cbAirtightValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbAirtightValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAirtightValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbAirtightValue.FormattingEnabled = true;
            this.cbAirtightValue.Location = new System.Drawing.Point(124, 41);
            this.cbAirtightValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbAirtightValue.Name = "cbAirtightValue";
            this.cbAirtightValue.Size = new System.Drawing.Size(152, 25);
            this.cbAirtightValue.TabIndex = 27;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Location = new System.Drawing.Point(18, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 17);
            this.label2.TabIndex = 26;
            this.label2.Text = "第一道密闭阀 (&V)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbCannister
            // 
            this.cbCannister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbCannister.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCannister.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbCannister.FormattingEnabled = true;
            this.cbCannister.Location = new System.Drawing.Point(124, 8);
            this.cbCannister.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbCannister.Name = "cbCannister";
            this.cbCannister.Size = new System.Drawing.Size(152, 25);
            this.cbCannister.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Location = new System.Drawing.Point(25, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 17);
            this.label1.TabIndex = 24;
            this.label1.Text = "滤毒罐个数 (&N)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbDoorType
            // 
            this.cbDoorType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbDoorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDoorType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDoorType.FormattingEnabled = true;
            this.cbDoorType.Location = new System.Drawing.Point(124, 140);
            this.cbDoorType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDoorType.Name = "cbDoorType";
            this.cbDoorType.Size = new System.Drawing.Size(152, 25);
            this.cbDoorType.TabIndex = 33;
            // 
            // cbDoorThresholdType
            // 
            this.cbDoorThresholdType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbDoorThresholdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDoorThresholdType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDoorThresholdType.FormattingEnabled = true;
            this.cbDoorThresholdType.Location = new System.Drawing.Point(124, 107);
            this.cbDoorThresholdType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDoorThresholdType.Name = "cbDoorThresholdType";
            this.cbDoorThresholdType.Size = new System.Drawing.Size(152, 25);
            this.cbDoorThresholdType.TabIndex = 31;
            this.cbDoorThresholdType.SelectedIndexChanged += new System.EventHandler(this.cbDoorThresholdType_SelectedIndexChanged);
            // 
            // cbDoorStandard
            // 
            this.cbDoorStandard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbDoorStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDoorStandard.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDoorStandard.FormattingEnabled = true;
            this.cbDoorStandard.Location = new System.Drawing.Point(124, 74);
            this.cbDoorStandard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDoorStandard.Name = "cbDoorStandard";
            this.cbDoorStandard.Size = new System.Drawing.Size(152, 25);
            this.cbDoorStandard.TabIndex = 29;
            this.cbDoorStandard.SelectedIndexChanged += new System.EventHandler(this.cbDoorStandard_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label5.Location = new System.Drawing.Point(26, 144);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 17);
            this.label5.TabIndex = 32;
            this.label5.Text = "人防门型号 (&D)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Location = new System.Drawing.Point(40, 111);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 17);
            this.label3.TabIndex = 30;
            this.label3.Text = "门槛类型 (&T)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Location = new System.Drawing.Point(52, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 17);
            this.label4.TabIndex = 28;
            this.label4.Text = "门标准 (&S)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // ucRAD6Params
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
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
            this.Name = "ucRAD6Params";
            this.Size = new System.Drawing.Size(296, 174);
            this.Load += new System.EventHandler(this.ucRAD6Params_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ComboBox cbAirtightValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbCannister;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbDoorType;
        private System.Windows.Forms.ComboBox cbDoorThresholdType;
        private System.Windows.Forms.ComboBox cbDoorStandard;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
    }
}
