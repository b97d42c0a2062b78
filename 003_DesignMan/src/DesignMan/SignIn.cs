/*
 * Shows a sign-in panel that restores the remembered email, encrypted password, connection method
 * and remember period from a per-user registry key, then logs in through ServerArgs and Cmds. On
 * load the combo boxes are filled from ServerArgs dictionaries and the stored registry values are
 * applied to the controls. shaedPwd holds the stored encrypted password until the user edits the
 * password box, which clears it. Login disables the inputs, calls the server, checks the returned
 * profile, writes the remembered values back to the registry, and then removes and disposes this
 * control. The button and Enter-key handlers call ServerArgs.CheckUpdate only when Login returns
 * true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Authen;
using Microsoft.Win32;
using RESTAPI = Authen.RESTAPI;

namespace DesignMan
{
	public partial class SignIn : UserControl
	{
		public SignIn()
		{
			this.InitializeComponent();
			// Static, so every instance shares the folder that holds the running assembly.
			SignIn.localFolder = System.IO.Path.GetDirectoryName(GetType().Assembly.Location);
		}

		private void SignIn_Load(object sender, EventArgs e)
		{
			// The combo boxes list only dictionary keys; their text is mapped back to values later
			// by indexing the same dictionaries.
			comboBoxConnectWork.DataSource = ServerArgs.dicConnectWork.Keys.ToList();
			comboBoxRPwdRemember.DataSource = ServerArgs.dicPwdRememberDay.Keys.ToList();

			// keyUser is null when the user subkey does not exist yet, and then nothing is
			// restored.
			if (this.keyUser != null)
			{
				object value = this.keyUser.GetValue("Email");
				if (value != null && (string)value != "")
				{
					this.tbEmail.Text = value.ToString();
					Args.SetTextBoxActive(this.tbEmail, true, false, false);
				}
				else
				{
					Args.SetTextBoxHint(this.tbEmail, "电子邮箱");
					this.tbPwd.Select();
					this.tbPwd.Focus();
				}
				object value2 = this.keyUser.GetValue("Pwd");
				if (value2 != null && (string)value2 != "")
				{
					// The box gets fixed filler text before shaedPwd is assigned, because setting
					// Text raises TextChanged, which empties shaedPwd; reversing these two lines
					// would lose the stored password.
					this.tbPwd.Text = "1234567890";
					this.shaedPwd = value2.ToString();
					Args.SetTextBoxActive(this.tbPwd, true, true, false);
				}
				else
				{
					Args.SetTextBoxHint(this.tbPwd, "密码");
					if (this.tbEmail.Text != string.Empty)
					{
						this.tbPwd.Select();
						this.tbPwd.Focus();
					}
				}

				// ConnectWorkMethod selection
				object connMethod = this.keyUser.GetValue("ConnectWorkMethod");
				if (connMethod != null && (string)connMethod != "")
				{
					comboBoxConnectWork.Text = connMethod.ToString();
				}

				// Pwd RememberDay
				object pwdRDay = this.keyUser.GetValue("PwdRememberDay");
				// The stored period is applied only if it is still one of the known dictionary
				// keys.
				if (pwdRDay != null && ServerArgs.dicPwdRememberDay.Keys.Contains((string)pwdRDay))
				{
					this.rememberDay = ServerArgs.dicPwdRememberDay[pwdRDay.ToString()];
					comboBoxRPwdRemember.Text = pwdRDay.ToString();
				}
				object pwdRDate = this.keyUser.GetValue("PwdRememberDate");
				if (pwdRDate != null)
				{
					// A value that cannot be parsed is ignored, so rememberDate stays
					// DateTime.MinValue.
					try
					{
						this.rememberDate = Convert.ToDateTime(pwdRDate);
					}
					catch
					{ }
				}

				object company = this.keyUser.GetValue("Company");
				if (company != null && (string)company != "")
				{
					this.lbCompany.Text = company.ToString();
					// Centres the company label under the logo; for example, a logo at X 50 and
					// width 100 has its centre at 100, so a 60-wide label goes to X 70.
					int x = this.pbLogo.Location.X + this.pbLogo.Size.Width / 2;
					int x2 = x - this.lbCompany.Size.Width / 2;
					int y = this.lbCompany.Location.Y;
					this.lbCompany.Location = new Point(x2, y);
				}
			}
		}

		private void SignIn_Paint(object sender, PaintEventArgs e)
		{
			Pen pen = new Pen(Args.Fore, 1f);
			// Draws an underline below each text box; the pen and graphics are disposed here
			// because they are created on every paint.
			Graphics graphics = base.CreateGraphics();
			Args.DrawBottomLine(pen, graphics, this.tbEmail);
			Args.DrawBottomLine(pen, graphics, this.tbPwd);
			pen.Dispose();
			graphics.Dispose();
		}

		private void Bt_Enter(object sender, EventArgs e)
		{
			Button button = sender as Button;
			button.BackColor = Args.Strong;
			button.ForeColor = Args.Back;
		}

		private void Bt_Leave(object sender, EventArgs e)
		{
			Button button = sender as Button;
			button.BackColor = Args.Back;
			button.ForeColor = Args.Fore;
		}

		private void TbEmail_Enter(object sender, EventArgs e)
		{
			Args.SetTextBoxActive(this.tbEmail, true, false, false);
		}

		private void TbEmail_Leave(object sender, EventArgs e)
		{
			Args.SetTextBoxHint(this.tbEmail, "电子邮箱");
		}

		private void TbPwd_Enter(object sender, EventArgs e)
		{
			Args.SetTextBoxActive(this.tbPwd, true, true, false);
		}

		private void TbPwd_Leave(object sender, EventArgs e)
		{
			Args.SetTextBoxHint(this.tbPwd, "密码");
		}

		private void LabelMsg_SizeChanged(object sender, EventArgs e)
		{
			// Keeps the message centred horizontally; a 400-wide control with a 100-wide label
			// puts the label at X 150.
			this.labelMsg.Location = new Point((base.Width - this.labelMsg.Width) / 2, this.labelMsg.Location.Y);
		}

		private void TbPwd_TextChanged(object sender, EventArgs e)
		{
			// Any edit means the typed text is the password, so the stored encrypted one is
			// dropped.
			this.shaedPwd = "";
		}

		private void TbPwd_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return && this.Login()) Authen.ServerArgs.CheckUpdate();
		}

		private void BtLogin_Click(object sender, EventArgs e)
		{
			base.Cursor = Cursors.WaitCursor;
			try
			{
				bool result = this.Login();
				if (result)
				{
					Authen.ServerArgs.CheckUpdate();
				}
			}
			finally
			{
				base.Cursor = Cursors.Default;
			}
		}

		private bool Login()
		{
			bool result;
			// Empty email is checked first, then a password that is empty or still shows its hint
			// text.
			if (this.tbEmail.Text.Trim() == "")
			{
				this.labelMsg.Text = "请输入电子邮箱";
				this.tbEmail.Text = "";
				this.tbEmail.Focus();
				result = false;
			}
			else if (this.tbPwd.Text == "" || this.tbPwd.Text == "密码")
			{
				this.labelMsg.Text = "请输入密码";
				this.tbPwd.Focus();
				result = false;
			}
			else
			{
				SetConnectMethod();
				try
				{
					this.labelMsg.Text = "正在登录 . . .";
					this.tbEmail.Enabled = false;
					this.tbPwd.Enabled = false;
					this.btLogin.Enabled = false;

					string text = string.Empty;

					RESTAPI.LoginUserResponse loginUserResponse;
					string failMsg = string.Empty;
					// Sends the decrypted stored password when one was restored, otherwise the
					// typed text.
					bool flag = ServerArgs.Login4DesiginMan(this.tbEmail.Text, this.shaedPwd != string.Empty ? ServerArgs.Decrypt(this.shaedPwd) : this.tbPwd.Text, out loginUserResponse, ref failMsg);
					if (!flag)
					{
						if (!string.IsNullOrEmpty(failMsg)) this.labelMsg.Text = "登录失败：" + failMsg;
						return false;
					}
					else
					{
						if (this.shaedPwd != string.Empty)
						{
							// A restored password is reused only while the stored expiry date and
							// day count still allow it; otherwise the saved Pwd is cleared and the
							// user must type it again.
							if ((this.rememberDate - System.DateTime.Now).Seconds >= 0 && (this.rememberDate - System.DateTime.Now).Days < this.rememberDay)
							{
								text = this.shaedPwd;
							}
							else
							{
								this.labelMsg.Text = "密码已过期，请重新输入。";
								this.keyUser.SetValue("Pwd", "");
								this.tbPwd.Clear();
								this.tbPwd.SelectAll();
								return false;
							}
						}
						else
						{
							text = ServerArgs.Encrypt(this.tbPwd.Text);
						}
						if (text != string.Empty)
						{
							// The token from the login response must pass GetRoot before the user
							// profile is loaded.
							if (Cmds.GetRoot(loginUserResponse.Token))
							{
								Cmds.GetUser4DesignMan(loginUserResponse, this.tbEmail.Text, text);
								RESTAPI.UserProfile userProfile = Cmds.loginUser.UserProfile;
								if (userProfile == null)
								{
									this.labelMsg.Text = "邮箱或密码错误。";
									this.tbPwd.SelectAll();
									this.tbPwd.Focus();
									return false;
								}
								else
								{
									// The company expiry is checked before the active flag, so an
									// expired company is reported even for an inactive user.
									if (userProfile.UserBase.Is_company_expired)
									{
										this.labelMsg.Text = "用户所在公司 " + userProfile.Company + " 不在有效期，可登陆网站";
										this.tbEmail.SelectAll();
										this.tbEmail.Focus();
										return false;
									}
									else
									{
										if (!userProfile.UserBase.Is_active)
										{
											this.labelMsg.Text = userProfile.UserBase.User_name + " 已离职";
											this.tbEmail.SelectAll();
											this.tbEmail.Focus();
											return false;
										}
										else
										{
											// 此块代码用于记住邮箱和密码
											RegistryKey registryKey = Registry.CurrentUser.OpenSubKey("Software", true);
											// CreateSubKey opens the key if it already exists, so
											// the values are overwritten on each successful login.
											RegistryKey registryKey2 = registryKey.CreateSubKey("AlviLio");
											registryKey2.SetValue("Path", Environment.CurrentDirectory);
											RegistryKey registryKey3 = registryKey2.CreateSubKey("User");
											registryKey3.SetValue("Email", this.tbEmail.Text);
											registryKey3.SetValue("Company", Cmds.userInfo.Company);
											// The expiry is now plus the selected number of days,
											// so a choice mapped to 7 saves a date seven days
											// ahead. The password is stored only when that number
											// is above zero. Indexing with combo text that is not
											// a key throws, and the catch below shows the
											// exception message.
											registryKey3.SetValue("PwdRememberDate", DateTime.Now.AddDays((double)ServerArgs.dicPwdRememberDay[comboBoxRPwdRemember.Text]).ToString());
											registryKey3.SetValue("PwdRememberDay", comboBoxRPwdRemember.Text);
											if (ServerArgs.dicPwdRememberDay[comboBoxRPwdRemember.Text] > 0) registryKey3.SetValue("Pwd", text);
											else registryKey3.SetValue("Pwd", "");
											// 此块代码用于记住邮箱和密码
											Parent.Controls.Remove(this);
											// After success the panel is removed from its parent
											// and disposed, so callers act only on the returned
											// true.
											base.Dispose();
											result = true;
											return result;
										}
									}
								}
							}
							else
							{
								this.labelMsg.Text = "账号或密码不正确，请重试。";
								return false;
							}
						}
					}
				}
				catch (Exception ex)
				{
					this.labelMsg.Text = ex.Message;
					return false;
				}
				finally
				{
					this.tbEmail.Enabled = true;
					this.tbPwd.Enabled = true;
					this.btLogin.Enabled = true;
				}
				// Reached only when the server login succeeded but the encrypted password came
				// back empty.
				result = Cmds.loginUser.Logged;
			}
			return result;
		}

		private void ButtonRegistered_Click(object sender, EventArgs e)
		{
			SetConnectMethod();
			System.Diagnostics.Process.Start(ServerArgs.GetWorkUrl());
		}

		private void SetConnectMethod()
		{
			if (ServerArgs.dicConnectWork.Keys.Contains(this.comboBoxConnectWork.Text))
				ServerArgs.connectWorkMethod = ServerArgs.dicConnectWork[this.comboBoxConnectWork.Text];
			// The connection method is written only if the user subkey already exists; the
			// in-memory choice is set either way.
			RegistryKey registryKey = Registry.CurrentUser.OpenSubKey("Software\\AlviLio\\User", true);
			if (registryKey != null)
				registryKey.SetValue("ConnectWorkMethod", this.comboBoxConnectWork.Text, RegistryValueKind.String);
		}

		private static string localFolder;

		private DateTime rememberDate = DateTime.MinValue;

		private int rememberDay = 0;

		private RegistryKey keyUser = Registry.CurrentUser.OpenSubKey("Software\\AlviLio\\User", true);

		private string shaedPwd = "";

		private IContainer components = null;
	}
}
