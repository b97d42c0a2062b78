/*
 * Sign-in dialog for the plugin. The constructor fills in the email remembered in the current
 * user's registry. The login button then checks the inputs, logs in, fetches the API root with the
 * returned token and loads the user. It closes with OK only when the user's company is still in
 * its valid period and the user is active.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Authen
{
    /// <summary>
    /// CAD 插件的登录窗口：以邮箱和密码登录工作服务器，取得 API 根目录与用户信息后以 OK 关闭。
    /// </summary>
    public partial class SignInV3 : Form
    {
        public SignInV3(Version version)
        {
            InitializeComponent();
            this.Text = "超流云设计 登录  v" + version;
            this.pbUser.Image = Properties.Resources.blue_user;
            // 邮箱沿用上次登录时记下的（与 DesignMan 共用）
            this.tbEmail.Text = Registry.CurrentUser.OpenSubKey("Software\\AlviLio\\User")?.GetValue("Email")?.ToString() ?? "";
        }

        private void BtLogin_Click(object sender, EventArgs e)
        {
            string email = this.tbEmail.Text.Trim();
            if (email == "")
            {
                this.labelMsg.Text = "请输入电子邮箱";
                this.tbEmail.Focus();
                return;
            }
            if (this.tbPwd.Text == "")
            {
                this.labelMsg.Text = "请输入密码";
                this.tbPwd.Focus();
                return;
            }
            this.labelMsg.Text = "正在登录 . . .";
            this.Cursor = Cursors.WaitCursor;
            try
            {
                string failMsg = string.Empty;
                // Short-circuit: GetRoot runs only after Login has succeeded and response holds a
                // token. If either fails, the label shows failMsg when Login filled it, and a
                // generic wrong-account message otherwise.
                if (!ServerArgs.Login(email, this.tbPwd.Text, out RESTAPI.LoginUserResponse response, ref failMsg) || !Cmds.GetRoot(response.Token))
                {
                    this.labelMsg.Text = failMsg != string.Empty ? "登录失败：" + failMsg : "账号或密码不正确，请重试。";
                    this.tbPwd.SelectAll();
                    this.tbPwd.Focus();
                    return;
                }
                // The password goes to GetUser only in ServerArgs.Encrypt form, and Cmds.loginUser
                // is read right after this call.
                Cmds.GetUser(response, email, ServerArgs.Encrypt(this.tbPwd.Text));
                RESTAPI.UserProfile userProfile = Cmds.loginUser.UserProfile;
                if (userProfile.UserBase.Is_company_expired || !userProfile.UserBase.Is_active)
                {
                    this.labelMsg.Text = userProfile.UserBase.Is_company_expired
                        ? "用户所在公司 " + userProfile.Company + " 不在有效期，可登陆网站"
                        : userProfile.UserBase.User_name + " 已离职";
                    // Replaces the user stored by GetUser with an empty one, so a rejected account
                    // is not left in Cmds.loginUser.
                    Cmds.loginUser = new RESTAPI.UserLoginInfo();
                    return;
                }
                // 插件的 LogIn(false) 以 Logged 判断是否已登录
                Cmds.loginUser.Logged = true;
                // Setting DialogResult on a modally shown form closes it with OK.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                this.labelMsg.Text = ex.Message;
            }
            finally
            {
                // Runs on the early returns and after exceptions too, so the default cursor always
                // comes back.
                this.Cursor = Cursors.Default;
            }
        }
    }
}
