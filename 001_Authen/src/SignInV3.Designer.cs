namespace Authen
{
    public partial class SignInV3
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
            this.pbUser = new System.Windows.Forms.PictureBox();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.tbPwd = new System.Windows.Forms.TextBox();
            this.btLogin = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.labelMsg = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbUser)).BeginInit();
            this.SuspendLayout();
            this.pbUser.Location = new System.Drawing.Point(134, 12);
            this.pbUser.Name = "pbUser";
            this.pbUser.Size = new System.Drawing.Size(64, 64);
            this.pbUser.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.tbEmail.Location = new System.Drawing.Point(24, 90);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(284, 21);
            this.tbEmail.TabIndex = 0;
            this.tbPwd.Location = new System.Drawing.Point(24, 124);
            this.tbPwd.Name = "tbPwd";
            this.tbPwd.PasswordChar = '*';
            this.tbPwd.Size = new System.Drawing.Size(284, 21);
            this.tbPwd.TabIndex = 1;
            this.labelMsg.Location = new System.Drawing.Point(24, 154);
            this.labelMsg.Name = "labelMsg";
            this.labelMsg.Size = new System.Drawing.Size(284, 36);
            this.labelMsg.Text = "请输入电子邮箱和密码";
            this.labelMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btLogin.Location = new System.Drawing.Point(24, 196);
            this.btLogin.Name = "btLogin";
            this.btLogin.Size = new System.Drawing.Size(136, 30);
            this.btLogin.TabIndex = 2;
            this.btLogin.Text = "登  录";
            this.btLogin.Click += new System.EventHandler(this.BtLogin_Click);
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(172, 196);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(136, 30);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "取  消";
            this.AcceptButton = this.btLogin;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(332, 244);
            this.Controls.Add(this.pbUser);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.tbPwd);
            this.Controls.Add(this.labelMsg);
            this.Controls.Add(this.btLogin);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SignInV3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.pbUser)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pbUser;
        private System.Windows.Forms.TextBox tbEmail;
        private System.Windows.Forms.TextBox tbPwd;
        private System.Windows.Forms.Button btLogin;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label labelMsg;
    }
}
