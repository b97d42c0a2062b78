namespace PririTro.Library.V2.UserControls
{
    partial class ucRBD6Params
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
            this.cbFanPositioin = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbCannister = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbAirtightValue = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbFanPositioin
            // 
            this.cbFanPositioin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbFanPositioin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFanPositioin.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbFanPositioin.FormattingEnabled = true;
            this.cbFanPositioin.Location = new System.Drawing.Point(124, 71);
            this.cbFanPositioin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbFanPositioin.Name = "cbFanPositioin";
            this.cbFanPositioin.Size = new System.Drawing.Size(152, 25);
            this.cbFanPositioin.TabIndex = 31;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label2.Location = new System.Drawing.Point(38, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 17);
            this.label2.TabIndex = 30;
            this.label2.Text = "风机位置(P)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbCannister
            // 
            this.cbCannister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbCannister.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCannister.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbCannister.FormattingEnabled = true;
            this.cbCannister.Location = new System.Drawing.Point(124, 7);
            this.cbCannister.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbCannister.Name = "cbCannister";
            this.cbCannister.Size = new System.Drawing.Size(152, 25);
            this.cbCannister.TabIndex = 29;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label1.Location = new System.Drawing.Point(19, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 17);
            this.label1.TabIndex = 28;
            this.label1.Text = "滤毒罐个数 (&N)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbAirtightValue
            // 
            this.cbAirtightValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbAirtightValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAirtightValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbAirtightValue.FormattingEnabled = true;
            this.cbAirtightValue.Location = new System.Drawing.Point(124, 39);
            this.cbAirtightValue.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbAirtightValue.Name = "cbAirtightValue";
            this.cbAirtightValue.Size = new System.Drawing.Size(152, 25);
            this.cbAirtightValue.TabIndex = 33;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Location = new System.Drawing.Point(18, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 17);
            this.label3.TabIndex = 32;
            this.label3.Text = "第一道密闭阀 (&V)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ucRBD6Params
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbAirtightValue);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbFanPositioin);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbCannister);
            this.Controls.Add(this.label1);
            this.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.Name = "ucRBD6Params";
            this.Size = new System.Drawing.Size(296, 105);
            this.Load += new System.EventHandler(this.ucRBD6Params_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ComboBox cbFanPositioin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbCannister;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbAirtightValue;
        private System.Windows.Forms.Label label3;
    }
}
