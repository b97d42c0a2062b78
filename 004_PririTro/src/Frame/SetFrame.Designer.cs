namespace PririTro.Frame
{
    partial class SetFrame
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ckSize = new System.Windows.Forms.CheckBox();
            this.cbSize = new System.Windows.Forms.ComboBox();
            this.cbExtension = new System.Windows.Forms.ComboBox();
            this.ckScale = new System.Windows.Forms.CheckBox();
            this.cbScale = new System.Windows.Forms.ComboBox();
            this.ckDirection = new System.Windows.Forms.CheckBox();
            this.cbDirection = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ckSize
            // 
            this.ckSize.AutoSize = true;
            this.ckSize.Checked = true;
            this.ckSize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckSize.Location = new System.Drawing.Point(12, 16);
            this.ckSize.Name = "ckSize";
            this.ckSize.Size = new System.Drawing.Size(51, 21);
            this.ckSize.TabIndex = 0;
            this.ckSize.Text = "图幅";
            this.ckSize.UseVisualStyleBackColor = true;
            this.ckSize.CheckedChanged += new System.EventHandler(this.ckChange_CheckedChanged);
            // 
            // cbSize
            // 
            this.cbSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSize.FormattingEnabled = true;
            this.cbSize.Location = new System.Drawing.Point(80, 14);
            this.cbSize.Name = "cbSize";
            this.cbSize.Size = new System.Drawing.Size(80, 25);
            this.cbSize.TabIndex = 1;
            this.cbSize.SelectedIndexChanged += new System.EventHandler(this.cbSize_SelectedIndexChanged);
            // 
            // cbExtension
            // 
            this.cbExtension.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExtension.FormattingEnabled = true;
            this.cbExtension.Location = new System.Drawing.Point(168, 14);
            this.cbExtension.Name = "cbExtension";
            this.cbExtension.Size = new System.Drawing.Size(80, 25);
            this.cbExtension.TabIndex = 2;
            // 
            // ckScale
            // 
            this.ckScale.AutoSize = true;
            this.ckScale.Location = new System.Drawing.Point(12, 51);
            this.ckScale.Name = "ckScale";
            this.ckScale.Size = new System.Drawing.Size(51, 21);
            this.ckScale.TabIndex = 3;
            this.ckScale.Text = "比例";
            this.ckScale.UseVisualStyleBackColor = true;
            this.ckScale.CheckedChanged += new System.EventHandler(this.ckChange_CheckedChanged);
            // 
            // cbScale
            // 
            this.cbScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScale.Enabled = false;
            this.cbScale.FormattingEnabled = true;
            this.cbScale.Items.AddRange(new object[] {
            "1:50",
            "1:100",
            "1:150",
            "1:200",
            "1:250",
            "1:300",
            "1:500",
            "1:1000"});
            this.cbScale.Location = new System.Drawing.Point(80, 49);
            this.cbScale.Name = "cbScale";
            this.cbScale.Size = new System.Drawing.Size(80, 25);
            this.cbScale.TabIndex = 4;
            // 
            // ckDirection
            // 
            this.ckDirection.AutoSize = true;
            this.ckDirection.Location = new System.Drawing.Point(12, 86);
            this.ckDirection.Name = "ckDirection";
            this.ckDirection.Size = new System.Drawing.Size(51, 21);
            this.ckDirection.TabIndex = 5;
            this.ckDirection.Text = "方向";
            this.ckDirection.UseVisualStyleBackColor = true;
            this.ckDirection.CheckedChanged += new System.EventHandler(this.ckChange_CheckedChanged);
            // 
            // cbDirection
            // 
            this.cbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDirection.Enabled = false;
            this.cbDirection.FormattingEnabled = true;
            this.cbDirection.Items.AddRange(new object[] {
            "横向",
            "竖向"});
            this.cbDirection.Location = new System.Drawing.Point(80, 84);
            this.cbDirection.Name = "cbDirection";
            this.cbDirection.Size = new System.Drawing.Size(80, 25);
            this.cbDirection.TabIndex = 6;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(102, 124);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(70, 30);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "确定 (&O)";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(178, 124);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(70, 30);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "取消 (&C)";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // SetFrame
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(260, 166);
            this.Controls.Add(this.ckSize);
            this.Controls.Add(this.cbSize);
            this.Controls.Add(this.cbExtension);
            this.Controls.Add(this.ckScale);
            this.Controls.Add(this.cbScale);
            this.Controls.Add(this.ckDirection);
            this.Controls.Add(this.cbDirection);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetFrame";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改图框";
            this.Load += new System.EventHandler(this.SetFrame_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox ckSize;
        private System.Windows.Forms.ComboBox cbSize;
        private System.Windows.Forms.ComboBox cbExtension;
        private System.Windows.Forms.CheckBox ckScale;
        private System.Windows.Forms.ComboBox cbScale;
        private System.Windows.Forms.CheckBox ckDirection;
        private System.Windows.Forms.ComboBox cbDirection;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
