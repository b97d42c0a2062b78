namespace PririTro.Library.V2.UserControls
{
    partial class ucRDD6Params
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbDoorType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbOILCOLLLAYOUT = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbDoorStandard = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbDoorType
            // 
            this.cbDoorType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbDoorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDoorType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDoorType.FormattingEnabled = true;
            this.cbDoorType.Location = new System.Drawing.Point(126, 38);
            this.cbDoorType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDoorType.Name = "cbDoorType";
            this.cbDoorType.Size = new System.Drawing.Size(152, 25);
            this.cbDoorType.TabIndex = 45;
            this.cbDoorType.SelectedIndexChanged += new System.EventHandler(this.CbDoorType_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label5.Location = new System.Drawing.Point(26, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(101, 17);
            this.label5.TabIndex = 44;
            this.label5.Text = "悬板活门型号 (&D)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbOILCOLLLAYOUT
            // 
            this.cbOILCOLLLAYOUT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbOILCOLLLAYOUT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOILCOLLLAYOUT.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbOILCOLLLAYOUT.FormattingEnabled = true;
            this.cbOILCOLLLAYOUT.Location = new System.Drawing.Point(126, 71);
            this.cbOILCOLLLAYOUT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbOILCOLLLAYOUT.Name = "cbOILCOLLLAYOUT";
            this.cbOILCOLLLAYOUT.Size = new System.Drawing.Size(152, 25);
            this.cbOILCOLLLAYOUT.TabIndex = 43;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label3.Location = new System.Drawing.Point(17, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 17);
            this.label3.TabIndex = 42;
            this.label3.Text = "油网除尘器布置 (&L)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbDoorStandard
            // 
            this.cbDoorStandard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbDoorStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDoorStandard.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbDoorStandard.FormattingEnabled = true;
            this.cbDoorStandard.Location = new System.Drawing.Point(126, 5);
            this.cbDoorStandard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDoorStandard.Name = "cbDoorStandard";
            this.cbDoorStandard.Size = new System.Drawing.Size(152, 25);
            this.cbDoorStandard.TabIndex = 41;
            this.cbDoorStandard.SelectedIndexChanged += new System.EventHandler(this.cbDoorStandard_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label4.Location = new System.Drawing.Point(64, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 17);
            this.label4.TabIndex = 40;
            this.label4.Text = "门标准 (&S)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ucRDD6Params
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbDoorType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbOILCOLLLAYOUT);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbDoorStandard);
            this.Controls.Add(this.label4);
            this.Name = "ucRDD6Params";
            this.Size = new System.Drawing.Size(296, 100);
            this.Load += new System.EventHandler(this.ucRDD6Params_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cbDoorType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbOILCOLLLAYOUT;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbDoorStandard;
        private System.Windows.Forms.Label label4;
    }
}
