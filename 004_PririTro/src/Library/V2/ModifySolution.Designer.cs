namespace PririTro.Library.V2
{
    partial class ModifySolution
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
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.lbOld = new System.Windows.Forms.Label();
            this.tbOld = new System.Windows.Forms.TextBox();
            this.lbNew = new System.Windows.Forms.Label();
            this.tbNew = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(301, 94);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(70, 30);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "取消 (&C)";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Location = new System.Drawing.Point(225, 94);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(70, 30);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "确定 (&O)";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.BtOK_Click);
            // 
            // lbOld
            // 
            this.lbOld.AutoSize = true;
            this.lbOld.Location = new System.Drawing.Point(13, 28);
            this.lbOld.Name = "lbOld";
            this.lbOld.Size = new System.Drawing.Size(68, 17);
            this.lbOld.TabIndex = 0;
            this.lbOld.Text = "任务书名称";
            // 
            // tbOld
            // 
            this.tbOld.Location = new System.Drawing.Point(87, 25);
            this.tbOld.MaxLength = 50;
            this.tbOld.Name = "tbOld";
            this.tbOld.ReadOnly = true;
            this.tbOld.Size = new System.Drawing.Size(283, 23);
            this.tbOld.TabIndex = 1;
            this.tbOld.TabStop = false;
            // 
            // lbNew
            // 
            this.lbNew.AutoSize = true;
            this.lbNew.Location = new System.Drawing.Point(13, 63);
            this.lbNew.Name = "lbNew";
            this.lbNew.Size = new System.Drawing.Size(56, 17);
            this.lbNew.TabIndex = 2;
            this.lbNew.Text = "方案名称";
            // 
            // tbNew
            // 
            this.tbNew.Location = new System.Drawing.Point(87, 60);
            this.tbNew.MaxLength = 50;
            this.tbNew.Name = "tbNew";
            this.tbNew.Size = new System.Drawing.Size(283, 23);
            this.tbNew.TabIndex = 3;
            // 
            // ModifySolution
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(384, 132);
            this.Controls.Add(this.tbNew);
            this.Controls.Add(this.lbNew);
            this.Controls.Add(this.tbOld);
            this.Controls.Add(this.lbOld);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModifySolution";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "方案";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Label lbNew;
        internal System.Windows.Forms.TextBox tbOld;
        internal System.Windows.Forms.TextBox tbNew;
        internal System.Windows.Forms.Label lbOld;
    }
}
