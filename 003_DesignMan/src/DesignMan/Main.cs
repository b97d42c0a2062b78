/*
 * Runs the main window of a desktop file tool. The window has a left menu of top-level buttons, a
 * collapsible sub-menu panel, and a main panel that hosts the sign-in control. Main_Load sorts the
 * buttons by TabIndex into listButton and listSubButton, and all later layout code relies on that
 * order. While no user is logged in the menu is hidden behind the SignIn control. Removing that
 * control from panelMain reveals the menu and loads envInfo. Clicking a top-level button stacks
 * its permitted children beneath it. Clicking a child marks it with the sub-index bar and opens a
 * modal dialog, a URL or an external program. Several entries are gated on fields of
 * Cmds.loginUser.UserProfile.
 */
using Authen;
using Authen.RESTAPI;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DesignMan
{
    public class Main : Form
    {
        /// <summary>
        /// Used by StartOutsideApps to raise the main window of a program that is already running.
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern IntPtr SetForegroundWindow(IntPtr hWnd);

        //用线性表保存子控件
        private List<UserControl> listUserControl = new List<UserControl>();

        //用线性表保存按钮
        private List<Button> listButton = new List<Button>();

        //用线性表保存按钮
        private List<Button> listSubButton = new List<Button>();

        /// <summary>
        /// Null until the SignIn control is removed from panelMain, so ShowIndexAndSubMenu checks
        /// for null before reading Env.
        /// </summary>
        private EnvInfo envInfo;   //环境变量

        private IContainer components = null;

        private Panel panelSide;
        private Panel panelIndex;
        private Button btAbout;
        private Button btUpdate;
        private Button btConf;
        private Button btFile;
        private Panel panelBottom;
        private Panel panelMain;
        private Button btSignOut;
        private Label labelCopyright;
        private Panel panelSubSide;
        private Button btConf_Cert;
        private Button btFile_Person_Sig;
        private Button btFile_Tech_Sig;
        private Button btAbout_Version;
        private Button btAbout_Web;
        private Button btUpdate_Check;
        private Panel panelSubIndex;
        private Label labelVersion;
        private Button btFile_GatewayInfo;
        private Button btFile_PDFStamp_New;
        private Button btFile_PDFStamp_QRCoder;
        private Button btFile_Upload;
        private Button btUpdate_ChangeVersion;

        public Main(string[] args)
        {
            InitializeComponent();
        }

        private void Main_Load(object sender, EventArgs e)
        {
            //将按钮按TabIndex排序
            listButton = panelSide.Controls.OfType<Button>().OrderBy(b => b.TabIndex).ToList();
            //将按钮排序
            listSubButton = panelSubSide.Controls.OfType<Button>().OrderBy(b => b.TabIndex).ToList();

            // 获取当前程序集的版本号
            Version appVersion = Assembly.GetExecutingAssembly().GetName().Version;
            // Shows the current year and the four-part assembly version, not a build date.
            labelVersion.Text = string.Format("AlviLio {0} v{1}", DateTime.Now.ToString("yyyy"), appVersion);

            //是否登录
            if (!Cmds.loginUser.Logged)
            {
                // Logged out: ShowSignInDialog hides the menus. Logged in: only the sub-menu is
                // collapsed, and the side panel keeps its designer visibility.
                ShowSignInDialog();
            }
            else
            {
                panelSubSide.Visible = false;
                foreach (var b in listSubButton) b.Visible = false;
            }

            //模拟数字签名代理方式需要pdf签名服务接口注册到windows注册表
            string appPath = Path.GetDirectoryName(this.GetType().Assembly.Location);
            // Runs on every load, whether or not a user is logged in, with the folder of the
            // executing assembly.
            Args.AddOrDeleteKey4Old(true, appPath); //true 增加，false删除
        }

        /// <summary>
        /// Lays out the side menu for the clicked top-level button. It resets the spacing, moves
        /// the red index bar, then stacks the matching children into panelSubSide and pushes later
        /// top-level buttons down by the stacked height. Example for btConf (Top 50, height 50):
        /// btConf_Cert gives top = 40, the sub panel goes to Top 100 with Height 40, btUpdate moves
        /// from 100 to 140 and btAbout from 150 to 190.
        /// </summary>
        private void ShowIndexAndSubMenu(object sender)
        {
            //如果附菜单可见，隐藏
            panelSubSide.Visible = false;
            foreach (var b in listSubButton) b.Visible = false;

            //将主菜单按钮按正常间隔排放
            foreach (var b in listButton) b.Top = (b.TabIndex - 1) * 50;

            //将索引置于按钮对应的位置，高度和按钮相同
            panelIndex.Visible = true;
            // Keeps the 5-pixel bar drawn over the button it overlays rather than behind it.
            panelIndex.BringToFront();
            // Every caller passes the clicked Button as sender, so button is not null here.
            var button = sender as Button;
            panelIndex.Top = button.Top;
            panelIndex.Height = button.Height;

            //索引子栏目默认不可见
            panelSubIndex.Visible = false;

            //显示子菜单
            int top = 0; //排序
            // Children are matched by name prefix, so btAbout_Web (TabIndex 11) stacks before
            // btAbout_Version (TabIndex 12). top grows by each shown button's height, so there are
            // no gaps between visible entries.
            foreach (var b in listSubButton)
            {
                //入口菜单
                if (b.Name.Equals("btFile_GatewayInfo")) continue;

                //更新子菜单不显示
                if (b.Name.Equals("btUpdate_Check") || b.Name.Equals("btUpdate_ChangeVersion")) continue;

                //以父按钮名开头的为子按钮
                if (b.Name.StartsWith(button.Name))
                {
                    if (b == btFile_PDFStamp_New || b == btFile_PDFStamp_QRCoder || b == btFile_Tech_Sig)
                    {
                        // These three entries appear only if Manager_verified contains 档案 or
                        // User_id is 105. Their click handlers repeat the same test.
                        if (Cmds.loginUser.UserProfile.Manager_verified.Contains("档案") || Cmds.loginUser.UserProfile.UserBase.User_id == 105)
                        {
                            b.Visible = true;
                            b.Top = top;
                            top += b.Height;
                        }
                    }
                    else if (b == btFile_GatewayInfo)
                    {
                        if (Cmds.loginUser.UserProfile.Subject.Contains("milevik") || Cmds.loginUser.UserProfile.Manager_verified.Contains("档案"))
                        {
                            b.Visible = true;
                            b.Top = top;
                            top += b.Height;
                        }
                    }
                    else if (b == btFile_Upload)
                    {
                        // Upload is listed only for 档案 members, although its click handler also
                        // accepts the Subject test.
                        if (Cmds.loginUser.UserProfile.Manager_verified.Contains("档案"))
                        {
                            b.Visible = true;
                            b.Top = top;
                            top += b.Height;
                        }
                    }
                    else if (b == btConf_Cert)
                    {
                        //UAT环境整合进来模拟数字证书，应用环境则注销
                        if (envInfo != null && envInfo.Env.Equals("AIBICAD")) continue;
                        // Hidden only when envInfo is loaded and Env equals the named environment.
                        // A null envInfo still shows the certificate entry.
                        b.Visible = true;
                        b.Top = top;
                        top += b.Height;
                    }
                    else
                    {
                        b.Visible = true;
                        b.Top = top;
                        top += b.Height;
                    }
                }
            }

            //显示子菜单并排列主菜单
            if (top > 0)
            {
                panelSubSide.Visible = true;
                // The sub panel sits directly under the clicked button. When top stays 0 the panel
                // stays hidden, and the 50-pixel spacing set above is left as is.
                panelSubSide.Top = button.Bottom;
                panelSubSide.Height = top;
                //按钮排列
                foreach (var b in listButton)
                    if (b.TabIndex > button.TabIndex) b.Top += top;
            }
        }

        //显示子索引
        private void ShowSubIndex(object sender)
        {
            //将子索引置于对应的位置，高度和子按钮相同
            panelSubIndex.Visible = true;
            // panelSubIndex is a child of panelSubSide, so the child button's Top is already in
            // the same coordinates.
            panelSubIndex.BringToFront();
            var button = sender as Button;
            panelSubIndex.Top = button.Top;
            panelSubIndex.Height = button.Height;
        }

        //显示登录窗体
        private void ShowSignInDialog()
        {
            //清空界面
            foreach (var d in listUserControl) d.Dispose();
            // Disposes hosted controls before clearing, so they do not linger as undisposed
            // objects.
            listUserControl.Clear();

            //将按钮重新排列
            foreach (var b in listButton) b.Top = (b.TabIndex - 1) * 50;

            //标题页的设置
            this.Text = "协奕文件管理";
            panelSide.Visible = false;
            panelSubSide.Visible = false;
            panelIndex.Visible = false;
            btSignOut.Visible = false;

            // Removing this control from panelMain fires PanelMain_ControlRemoved, which restores
            // the menu.
            SignIn userEntering = new SignIn();
            panelMain.Controls.Add(userEntering);
            // Centred once here. PanelMain_SizeChanged re-centres it whenever the panel is
            // resized.
            userEntering.Location = new System.Drawing.Point((panelMain.Width - userEntering.Width) / 2, (panelMain.Height - userEntering.Height) / 2);
        }

        //主面板大小变化时，在主面板中的对话框水平、垂直居中
        private void PanelMain_SizeChanged(object sender, EventArgs e)
        {
            foreach (Control c in panelMain.Controls)
            {
                // Docked controls such as panelBottom are skipped. Example: a 300×200 control in a
                // 734×661 panel goes to (217, 230).
                if (c.Dock == DockStyle.None)
                {
                    c.Location = new System.Drawing.Point((panelMain.Width - c.Width) / 2, (panelMain.Height - c.Height) / 2);
                }
            }
        }

        //删除主面板中控件（登录窗体）后显示标题和主菜单
        private void PanelMain_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Matches on the removed control's Name, so this branch runs only if the SignIn
            // control is named "SignIn".
            if (e.Control.Name == "SignIn")
            {
                //更改标题
                this.Text = $"协奕文件管理 - ({Cmds.loginUser.UserProfile.UserBase.User_id}) {Cmds.loginUser.UserProfile.UserBase.User_name}";
                panelSide.Visible = true;
                btSignOut.Visible = true;

                //获取当前环境
                envInfo = ServerArgs.EnvManager.GetEnv();
            }
        }

        private void BtSignOut_Click(object sender, EventArgs e)
        {
            // Yes clears the stored credentials, No only signs out, and Cancel aborts.
            DialogResult result = MessageBox.Show("是否清除登录帐号和密码？", "注销", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result == DialogResult.Cancel) return;

            // Yes blanks the stored Email and Password under HKCU\Software\AlviLio\User. No signs
            // out and keeps them, and Cancel returns before sign-out.
            if (result == DialogResult.Yes)
            {
                //删除注册表信息
                RegistryKey regHKCU = Registry.CurrentUser.OpenSubKey("Software", true);
                // CreateSubKey opens the key if it exists, so the path is built on first use.
                RegistryKey regAlviLio = regHKCU.CreateSubKey("AlviLio");
                RegistryKey regUser = regAlviLio.CreateSubKey("User");
                regUser.SetValue("Email", "");
                regUser.SetValue("Pwd", "");
            }

            // The same sign-in reset runs for both Yes and No.
            ShowSignInDialog();
        }

        private void BtFile_Click(object sender, EventArgs e)
        {
            ShowIndexAndSubMenu(sender);
        }

        private void BtConf_Click(object sender, EventArgs e)
        {
            ShowIndexAndSubMenu(sender);
        }

        private void BtUpdate_Click(object sender, EventArgs e)
        {
            ShowIndexAndSubMenu(sender);
        }

        private void BtAbout_Click(object sender, EventArgs e)
        {
            ShowIndexAndSubMenu(sender);
        }

        private void btFile_PDFStamp_New_Click(object sender, EventArgs e)
        {
            // Rechecks the rule used by ShowIndexAndSubMenu, so the handler refuses users who lack
            // the 档案 entry and are not User_id 105.
            if (!Cmds.loginUser.UserProfile.Manager_verified.Contains("档案") && Cmds.loginUser.UserProfile.UserBase.User_id != 105)
            {
                MessageBox.Show("您没有盖章的权限。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            ShowSubIndex(sender);

            //添加公司PDF签章窗体
            PDFStamp_Company _PDFStamp_Company = new PDFStamp_Company();

            // The form is disposed on both the normal path and the exception path.
            try
            {
                // An exception escaping ShowDialog is reported in a message box.
                _PDFStamp_Company.ShowDialog();
                _PDFStamp_Company.Dispose();
            }
            catch (Exception ex)
            {
                // The exception message is put between two fixed texts and shown with an
                // information icon.
                string errorInfo = "\n程序出错:" + ex.Message + "，请重试。";
                MessageBox.Show(errorInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                _PDFStamp_Company.Dispose();
            }
        }

        private void BtFile_Tech_Sig_Click(object sender, EventArgs e)
        {
            if (!Cmds.loginUser.UserProfile.Manager_verified.Contains("档案") && Cmds.loginUser.UserProfile.UserBase.User_id != 105)
            {
                MessageBox.Show("您没有此项签名的权限。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            ShowSubIndex(sender);

            //添加 Tech PDF 签章窗体
            PDF_Tech_Sig _PDF_Tech_Sig = new PDF_Tech_Sig();
            // ShowDialog blocks until the form closes, so Dispose runs right after the user
            // finishes.
            _PDF_Tech_Sig.ShowDialog();
            _PDF_Tech_Sig.Dispose();
        }

        private void BtFile_Person_Sig_Click(object sender, EventArgs e)
        {
            ShowSubIndex(sender);

            //添加个人 PDF 签章窗体
            PDF_Person_Sig _PDF_Person_Sig = new PDF_Person_Sig();
            _PDF_Person_Sig.ShowDialog();
            _PDF_Person_Sig.Dispose();
        }

        private void BtConf_Cert_Click(object sender, EventArgs e)
        {
            ShowSubIndex(sender);

            //显示证书
            Certificate _Certificate = new Certificate();
            _Certificate.ShowDialog();
            _Certificate.Dispose();
        }

        private void BtFile_Upload_Click(object sender, EventArgs e)
        {
            //仅协奕法人和“档案”组成员可以上传文件
            if (!Cmds.loginUser.UserProfile.Subject.Contains("milevik") && !Cmds.loginUser.UserProfile.Manager_verified.Contains("档案"))
            {
                MessageBox.Show("您没有上传文件的权限。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            ShowSubIndex(sender);

            //打开文件上传窗体
            AppManage.File_Manager_Work _File_Manager_Work = new AppManage.File_Manager_Work();
            _File_Manager_Work.ShowDialog();
            _File_Manager_Work.Dispose();
        }

        private void BtUpdate_Check_Click(object sender, EventArgs e)
        {
            ShowSubIndex(sender);

            //更新
            SolviVio.Update up = new SolviVio.Update();
            up.ShowDialog();
            up.Dispose();
        }

        private void BtAbout_Web_Click(object sender, EventArgs e)
        {
            ShowSubIndex(sender);
            // Process.Start hands the URL returned by ServerArgs.GetWorkUrl to the shell, which
            // opens it in the default handler.
            Process.Start(ServerArgs.GetWorkUrl());
        }

        private void BtAbout_Version_Click(object sender, EventArgs e)
        {
            ShowSubIndex(sender);
            // Uses the process working directory, which can differ from the executable's folder.
            string appDir = Environment.CurrentDirectory;
            List<string> files = Directory.GetFiles(appDir, "*.exe", SearchOption.AllDirectories)
                .OrderBy(d => Path.GetDirectoryName(d)).ToList();
            List<string> dllFiles = Directory.GetFiles(appDir, "*.dll", SearchOption.AllDirectories)
                .OrderBy(d => Path.GetDirectoryName(d)).ToList();
            // Executables are listed first, then DLLs, each group ordered by directory.
            files.AddRange(dllFiles);

            About abo = new About();
            abo.dgvAbout.Rows.Clear();

            foreach (var file in files)
            {
                try
                {
                    // The row is added before its cells are filled. If GetAssemblyName throws (for
                    // example on a non-.NET DLL), the empty catch leaves the row with whatever
                    // cells were set so far.
                    int index = abo.dgvAbout.Rows.Add(new DataGridViewRow());

                    abo.dgvAbout.Rows[index].Cells[0].Value = Path.GetFileName(file); //文件名
                    abo.dgvAbout.Rows[index].Cells[1].Value = AssemblyName.GetAssemblyName(file).Version; //版本
                    abo.dgvAbout.Rows[index].Cells[2].Value = new FileInfo(file).LastWriteTime.ToShortDateString(); //日期
                    abo.dgvAbout.Rows[index].Cells[3].Value = Path.GetDirectoryName(file); //路径
                    // Row height comes from the shared Args.RowHeight value.
                    abo.dgvAbout.Rows[index].Height = Args.RowHeight;
                }
                catch
                { }
            }
            abo.ShowDialog();
            abo.Dispose();
        }


        //启动外部软件并将主窗口置顶，没有打开则打开，已经打开则将主窗口置顶
        private void StartOutsideApps(string appName)
        {
            // Resolves appName against the working directory, not the assembly folder.
            string currentPath = Environment.CurrentDirectory; //程序目录

            string appFile = Path.Combine(currentPath, appName);

            if (File.Exists(appFile))
            {
                //外部 EXE 程序进程名
                string appProcessName = Path.GetFileNameWithoutExtension(appFile);

                //获取外部程序
                Process[] processes = Process.GetProcessesByName(appProcessName);
                // Starts a new copy only when no process with that name runs. Otherwise the first
                // match's main window is raised.
                if (processes.Count() == 0)
                {
                    Process.Start(appFile);
                }
                else
                {
                    //激活运行中的外部 EXE 程序并置顶
                    IntPtr intPtr = processes[0].MainWindowHandle;
                    SetForegroundWindow(intPtr);
                }
            }
            else
            {
                MessageBox.Show("文件不存在：\n\n" + appFile, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        //口部信息
        private void BtFile_GatewayInfo_Click(object sender, EventArgs e)
        {
            ShowSubIndex(sender);
            // Reuses the start-or-raise logic, so repeated clicks do not start a second copy.
            StartOutsideApps("KoubuInfo.exe");
        }

        private void btFile_PDFStamp_QRCoder_Click(object sender, EventArgs e)
        {
            // Same permission test as company stamping.
            if (!Cmds.loginUser.UserProfile.Manager_verified.Contains("档案") && Cmds.loginUser.UserProfile.UserBase.User_id != 105)
            {
                MessageBox.Show("您没有盖章的权限。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            ShowSubIndex(sender);

            //添加公司PDF签章窗体
            PDFStamp_QRCoder _PDFStamp_QRCoder = new PDFStamp_QRCoder();

            try
            {
                _PDFStamp_QRCoder.ShowDialog();
                _PDFStamp_QRCoder.Dispose();
            }
            catch (Exception ex)
            {
                string errorInfo = "\n程序出错:" + ex.Message + "，请重试。";
                MessageBox.Show(errorInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                _PDFStamp_QRCoder.Dispose();
            }
        }

        private void Main_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void btUpdate_ChangeVersion_Click(object sender, EventArgs e)
        {
            // The button is not listed by ShowIndexAndSubMenu, so this handler runs only if the
            // button is reached some other way.
            ServerArgs.GetVersionType(true); //修改版本
        }

        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer created container-owned components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Runtime code overrides the designer Top values of menu buttons, and
        /// ordering relies on TabIndex: top-level buttons are 150×50 with TabIndex 1 to 4, and
        /// child buttons are 40 pixels high.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.panelSide = new System.Windows.Forms.Panel();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.panelSubSide = new System.Windows.Forms.Panel();
            this.btFile_GatewayInfo = new System.Windows.Forms.Button();
            this.btConf_Cert = new System.Windows.Forms.Button();
            this.btFile_Person_Sig = new System.Windows.Forms.Button();
            this.btFile_Tech_Sig = new System.Windows.Forms.Button();
            this.btAbout_Version = new System.Windows.Forms.Button();
            this.btAbout_Web = new System.Windows.Forms.Button();
            this.btUpdate_Check = new System.Windows.Forms.Button();
            this.panelSubIndex = new System.Windows.Forms.Panel();
            this.btFile_PDFStamp_New = new System.Windows.Forms.Button();
            this.btFile_PDFStamp_QRCoder = new System.Windows.Forms.Button();
            this.btFile_Upload = new System.Windows.Forms.Button();
            this.btUpdate_ChangeVersion = new System.Windows.Forms.Button();
            this.btAbout = new System.Windows.Forms.Button();
            this.btUpdate = new System.Windows.Forms.Button();
            this.btConf = new System.Windows.Forms.Button();
            this.btFile = new System.Windows.Forms.Button();
            this.panelIndex = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btSignOut = new System.Windows.Forms.Button();
            this.panelSide.SuspendLayout();
            this.panelSubSide.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSide
            // 
            this.panelSide.BackColor = System.Drawing.Color.FromArgb(200, 215, 220);
            this.panelSide.Controls.Add(this.labelVersion);
            this.panelSide.Controls.Add(this.labelCopyright);
            this.panelSide.Controls.Add(this.panelSubSide);
            this.panelSide.Controls.Add(this.btAbout);
            this.panelSide.Controls.Add(this.btUpdate);
            this.panelSide.Controls.Add(this.btConf);
            this.panelSide.Controls.Add(this.btFile);
            this.panelSide.Controls.Add(this.panelIndex);
            this.panelSide.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSide.Location = new System.Drawing.Point(0, 0);
            this.panelSide.Name = "panelSide";
            this.panelSide.Size = new System.Drawing.Size(150, 661);
            this.panelSide.TabIndex = 0;
            // 
            // labelVersion
            // 
            this.labelVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelVersion.AutoSize = true;
            this.labelVersion.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelVersion.Location = new System.Drawing.Point(13, 618);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(56, 17);
            this.labelVersion.TabIndex = 8;
            this.labelVersion.Text = "版本未知";
            // 
            // labelCopyright
            // 
            this.labelCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelCopyright.AutoSize = true;
            this.labelCopyright.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelCopyright.Location = new System.Drawing.Point(13, 635);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(124, 17);
            this.labelCopyright.TabIndex = 8;
            this.labelCopyright.Text = "版权所有 © 协奕软件";
            // 
            // panelSubSide
            // 
            this.panelSubSide.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSubSide.Controls.Add(this.btFile_GatewayInfo);
            this.panelSubSide.Controls.Add(this.btConf_Cert);
            this.panelSubSide.Controls.Add(this.btFile_Person_Sig);
            this.panelSubSide.Controls.Add(this.btFile_Tech_Sig);
            this.panelSubSide.Controls.Add(this.btAbout_Version);
            this.panelSubSide.Controls.Add(this.btAbout_Web);
            this.panelSubSide.Controls.Add(this.btUpdate_Check);
            this.panelSubSide.Controls.Add(this.panelSubIndex);
            this.panelSubSide.Controls.Add(this.btFile_PDFStamp_New);
            this.panelSubSide.Controls.Add(this.btFile_PDFStamp_QRCoder);
            this.panelSubSide.Controls.Add(this.btFile_Upload);
            this.panelSubSide.Controls.Add(this.btUpdate_ChangeVersion);
            this.panelSubSide.Location = new System.Drawing.Point(7, 206);
            this.panelSubSide.Name = "panelSubSide";
            this.panelSubSide.Size = new System.Drawing.Size(143, 402);
            this.panelSubSide.TabIndex = 7;
            // 
            // btFile_GatewayInfo
            // 
            this.btFile_GatewayInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btFile_GatewayInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btFile_GatewayInfo.FlatAppearance.BorderSize = 0;
            this.btFile_GatewayInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFile_GatewayInfo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btFile_GatewayInfo.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.btFile_GatewayInfo.Image = global::DesignMan.Properties.Resources.Gataway;
            this.btFile_GatewayInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btFile_GatewayInfo.Location = new System.Drawing.Point(13, 101);
            this.btFile_GatewayInfo.Name = "btFile_GatewayInfo";
            this.btFile_GatewayInfo.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btFile_GatewayInfo.Size = new System.Drawing.Size(130, 40);
            this.btFile_GatewayInfo.TabIndex = 5;
            this.btFile_GatewayInfo.Tag = "";
            this.btFile_GatewayInfo.Text = " 口部信息";
            this.btFile_GatewayInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btFile_GatewayInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btFile_GatewayInfo.UseVisualStyleBackColor = true;
            this.btFile_GatewayInfo.Click += new System.EventHandler(this.BtFile_GatewayInfo_Click);
            // 
            // btConf_Cert
            // 
            this.btConf_Cert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btConf_Cert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btConf_Cert.FlatAppearance.BorderSize = 0;
            this.btConf_Cert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btConf_Cert.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btConf_Cert.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.btConf_Cert.Image = ((System.Drawing.Image)(resources.GetObject("btConf_Cert.Image")));
            this.btConf_Cert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btConf_Cert.Location = new System.Drawing.Point(13, 131);
            this.btConf_Cert.Name = "btConf_Cert";
            this.btConf_Cert.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btConf_Cert.Size = new System.Drawing.Size(130, 40);
            this.btConf_Cert.TabIndex = 6;
            this.btConf_Cert.Tag = "";
            this.btConf_Cert.Text = "数字证书";
            this.btConf_Cert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btConf_Cert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btConf_Cert.UseVisualStyleBackColor = true;
            this.btConf_Cert.Click += new System.EventHandler(this.BtConf_Cert_Click);
            // 
            // btFile_Person_Sig
            // 
            this.btFile_Person_Sig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btFile_Person_Sig.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btFile_Person_Sig.FlatAppearance.BorderSize = 0;
            this.btFile_Person_Sig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFile_Person_Sig.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btFile_Person_Sig.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.btFile_Person_Sig.Image = ((System.Drawing.Image)(resources.GetObject("btFile_Person_Sig.Image")));
            this.btFile_Person_Sig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btFile_Person_Sig.Location = new System.Drawing.Point(13, 10);
            this.btFile_Person_Sig.Name = "btFile_Person_Sig";
            this.btFile_Person_Sig.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btFile_Person_Sig.Size = new System.Drawing.Size(130, 40);
            this.btFile_Person_Sig.TabIndex = 1;
            this.btFile_Person_Sig.Tag = "";
            this.btFile_Person_Sig.Text = "个人签名";
            this.btFile_Person_Sig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btFile_Person_Sig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btFile_Person_Sig.UseVisualStyleBackColor = true;
            this.btFile_Person_Sig.Click += new System.EventHandler(this.BtFile_Person_Sig_Click);
            // 
            // btFile_Tech_Sig
            // 
            this.btFile_Tech_Sig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btFile_Tech_Sig.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btFile_Tech_Sig.FlatAppearance.BorderSize = 0;
            this.btFile_Tech_Sig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFile_Tech_Sig.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btFile_Tech_Sig.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.btFile_Tech_Sig.Image = ((System.Drawing.Image)(resources.GetObject("btFile_Tech_Sig.Image")));
            this.btFile_Tech_Sig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btFile_Tech_Sig.Location = new System.Drawing.Point(13, 71);
            this.btFile_Tech_Sig.Name = "btFile_Tech_Sig";
            this.btFile_Tech_Sig.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btFile_Tech_Sig.Size = new System.Drawing.Size(130, 40);
            this.btFile_Tech_Sig.TabIndex = 3;
            this.btFile_Tech_Sig.Tag = "";
            this.btFile_Tech_Sig.Text = "技术部签名";
            this.btFile_Tech_Sig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btFile_Tech_Sig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btFile_Tech_Sig.UseVisualStyleBackColor = true;
            this.btFile_Tech_Sig.Click += new System.EventHandler(this.BtFile_Tech_Sig_Click);
            // 
            // btAbout_Version
            // 
            this.btAbout_Version.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btAbout_Version.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAbout_Version.FlatAppearance.BorderSize = 0;
            this.btAbout_Version.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAbout_Version.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btAbout_Version.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.btAbout_Version.Image = ((System.Drawing.Image)(resources.GetObject("btAbout_Version.Image")));
            this.btAbout_Version.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btAbout_Version.Location = new System.Drawing.Point(12, 250);
            this.btAbout_Version.Name = "btAbout_Version";
            this.btAbout_Version.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btAbout_Version.Size = new System.Drawing.Size(130, 40);
            this.btAbout_Version.TabIndex = 12;
            this.btAbout_Version.Tag = "";
            this.btAbout_Version.Text = "程序版本";
            this.btAbout_Version.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btAbout_Version.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAbout_Version.UseVisualStyleBackColor = true;
            this.btAbout_Version.Click += new System.EventHandler(this.BtAbout_Version_Click);
            // 
            // btAbout_Web
            // 
            this.btAbout_Web.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btAbout_Web.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAbout_Web.FlatAppearance.BorderSize = 0;
            this.btAbout_Web.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAbout_Web.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btAbout_Web.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.btAbout_Web.Image = ((System.Drawing.Image)(resources.GetObject("btAbout_Web.Image")));
            this.btAbout_Web.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btAbout_Web.Location = new System.Drawing.Point(12, 220);
            this.btAbout_Web.Name = "btAbout_Web";
            this.btAbout_Web.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btAbout_Web.Size = new System.Drawing.Size(130, 40);
            this.btAbout_Web.TabIndex = 11;
            this.btAbout_Web.Tag = "";
            this.btAbout_Web.Text = "访问网站";
            this.btAbout_Web.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btAbout_Web.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAbout_Web.UseVisualStyleBackColor = true;
            this.btAbout_Web.Click += new System.EventHandler(this.BtAbout_Web_Click);
            // 
            // btUpdate_Check
            // 
            this.btUpdate_Check.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btUpdate_Check.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btUpdate_Check.FlatAppearance.BorderSize = 0;
            this.btUpdate_Check.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btUpdate_Check.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btUpdate_Check.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.btUpdate_Check.Image = ((System.Drawing.Image)(resources.GetObject("btUpdate_Check.Image")));
            this.btUpdate_Check.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btUpdate_Check.Location = new System.Drawing.Point(13, 184);
            this.btUpdate_Check.Name = "btUpdate_Check";
            this.btUpdate_Check.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btUpdate_Check.Size = new System.Drawing.Size(130, 40);
            this.btUpdate_Check.TabIndex = 9;
            this.btUpdate_Check.Tag = "";
            this.btUpdate_Check.Text = "检查更新";
            this.btUpdate_Check.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btUpdate_Check.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btUpdate_Check.UseVisualStyleBackColor = true;
            this.btUpdate_Check.Click += new System.EventHandler(this.BtUpdate_Check_Click);
            // 
            // panelSubIndex
            // 
            this.panelSubIndex.BackColor = System.Drawing.Color.FromArgb(217, 74, 124);
            this.panelSubIndex.Location = new System.Drawing.Point(13, 0);
            this.panelSubIndex.Name = "panelSubIndex";
            this.panelSubIndex.Size = new System.Drawing.Size(5, 40);
            this.panelSubIndex.TabIndex = 0;
            // 
            // btFile_PDFStamp_New
            // 
            this.btFile_PDFStamp_New.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btFile_PDFStamp_New.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btFile_PDFStamp_New.FlatAppearance.BorderSize = 0;
            this.btFile_PDFStamp_New.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFile_PDFStamp_New.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btFile_PDFStamp_New.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.btFile_PDFStamp_New.Image = ((System.Drawing.Image)(resources.GetObject("btFile_PDFStamp_New.Image")));
            this.btFile_PDFStamp_New.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btFile_PDFStamp_New.Location = new System.Drawing.Point(11, 280);
            this.btFile_PDFStamp_New.Name = "btFile_PDFStamp_New";
            this.btFile_PDFStamp_New.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btFile_PDFStamp_New.Size = new System.Drawing.Size(130, 40);
            this.btFile_PDFStamp_New.TabIndex = 4;
            this.btFile_PDFStamp_New.Tag = "";
            this.btFile_PDFStamp_New.Text = "公司签章";
            this.btFile_PDFStamp_New.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btFile_PDFStamp_New.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btFile_PDFStamp_New.UseVisualStyleBackColor = true;
            this.btFile_PDFStamp_New.Click += new System.EventHandler(this.btFile_PDFStamp_New_Click);
            // 
            // btFile_PDFStamp_QRCoder
            // 
            this.btFile_PDFStamp_QRCoder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btFile_PDFStamp_QRCoder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btFile_PDFStamp_QRCoder.FlatAppearance.BorderSize = 0;
            this.btFile_PDFStamp_QRCoder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFile_PDFStamp_QRCoder.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btFile_PDFStamp_QRCoder.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.btFile_PDFStamp_QRCoder.Image = ((System.Drawing.Image)(resources.GetObject("btFile_PDFStamp_QRCoder.Image")));
            this.btFile_PDFStamp_QRCoder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btFile_PDFStamp_QRCoder.Location = new System.Drawing.Point(11, 304);
            this.btFile_PDFStamp_QRCoder.Name = "btFile_PDFStamp_QRCoder";
            this.btFile_PDFStamp_QRCoder.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btFile_PDFStamp_QRCoder.Size = new System.Drawing.Size(130, 40);
            this.btFile_PDFStamp_QRCoder.TabIndex = 5;
            this.btFile_PDFStamp_QRCoder.Tag = "";
            this.btFile_PDFStamp_QRCoder.Text = "二维码";
            this.btFile_PDFStamp_QRCoder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btFile_PDFStamp_QRCoder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btFile_PDFStamp_QRCoder.UseVisualStyleBackColor = true;
            this.btFile_PDFStamp_QRCoder.Click += new System.EventHandler(this.btFile_PDFStamp_QRCoder_Click);
            // 
            // btFile_Upload
            // 
            this.btFile_Upload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btFile_Upload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btFile_Upload.FlatAppearance.BorderSize = 0;
            this.btFile_Upload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFile_Upload.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btFile_Upload.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.btFile_Upload.Image = ((System.Drawing.Image)(resources.GetObject("btFile_Upload.Image")));
            this.btFile_Upload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btFile_Upload.Location = new System.Drawing.Point(12, 42);
            this.btFile_Upload.Name = "btFile_Upload";
            this.btFile_Upload.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btFile_Upload.Size = new System.Drawing.Size(130, 40);
            this.btFile_Upload.TabIndex = 13;
            this.btFile_Upload.Tag = "";
            this.btFile_Upload.Text = "文件上传";
            this.btFile_Upload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btFile_Upload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btFile_Upload.UseVisualStyleBackColor = true;
            this.btFile_Upload.Click += new System.EventHandler(this.BtFile_Upload_Click);
            // 
            // btUpdate_ChangeVersion
            // 
            this.btUpdate_ChangeVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btUpdate_ChangeVersion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btUpdate_ChangeVersion.FlatAppearance.BorderSize = 0;
            this.btUpdate_ChangeVersion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btUpdate_ChangeVersion.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btUpdate_ChangeVersion.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.btUpdate_ChangeVersion.Image = ((System.Drawing.Image)(resources.GetObject("btUpdate_ChangeVersion.Image")));
            this.btUpdate_ChangeVersion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btUpdate_ChangeVersion.Location = new System.Drawing.Point(11, 330);
            this.btUpdate_ChangeVersion.Name = "btUpdate_ChangeVersion";
            this.btUpdate_ChangeVersion.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btUpdate_ChangeVersion.Size = new System.Drawing.Size(130, 40);
            this.btUpdate_ChangeVersion.TabIndex = 14;
            this.btUpdate_ChangeVersion.Tag = "";
            this.btUpdate_ChangeVersion.Text = "修改版本";
            this.btUpdate_ChangeVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btUpdate_ChangeVersion.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btUpdate_ChangeVersion.UseVisualStyleBackColor = true;
            this.btUpdate_ChangeVersion.Click += new System.EventHandler(this.btUpdate_ChangeVersion_Click);
            // 
            // btAbout
            // 
            this.btAbout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btAbout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btAbout.FlatAppearance.BorderSize = 0;
            this.btAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAbout.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btAbout.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.btAbout.Image = ((System.Drawing.Image)(resources.GetObject("btAbout.Image")));
            this.btAbout.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btAbout.Location = new System.Drawing.Point(0, 150);
            this.btAbout.Name = "btAbout";
            this.btAbout.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btAbout.Size = new System.Drawing.Size(150, 50);
            this.btAbout.TabIndex = 4;
            this.btAbout.Text = "关于";
            this.btAbout.UseVisualStyleBackColor = true;
            this.btAbout.Click += new System.EventHandler(this.BtAbout_Click);
            // 
            // btUpdate
            // 
            this.btUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btUpdate.FlatAppearance.BorderSize = 0;
            this.btUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btUpdate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btUpdate.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.btUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btUpdate.Image")));
            this.btUpdate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btUpdate.Location = new System.Drawing.Point(0, 100);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btUpdate.Size = new System.Drawing.Size(150, 50);
            this.btUpdate.TabIndex = 3;
            this.btUpdate.Text = "更新";
            this.btUpdate.UseVisualStyleBackColor = true;
            this.btUpdate.Click += new System.EventHandler(this.BtUpdate_Click);
            // 
            // btConf
            // 
            this.btConf.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btConf.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btConf.FlatAppearance.BorderSize = 0;
            this.btConf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btConf.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btConf.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.btConf.Image = ((System.Drawing.Image)(resources.GetObject("btConf.Image")));
            this.btConf.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btConf.Location = new System.Drawing.Point(0, 50);
            this.btConf.Name = "btConf";
            this.btConf.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btConf.Size = new System.Drawing.Size(150, 50);
            this.btConf.TabIndex = 2;
            this.btConf.Text = "设置";
            this.btConf.UseVisualStyleBackColor = true;
            this.btConf.Click += new System.EventHandler(this.BtConf_Click);
            // 
            // btFile
            // 
            this.btFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btFile.FlatAppearance.BorderSize = 0;
            this.btFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btFile.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.btFile.Image = ((System.Drawing.Image)(resources.GetObject("btFile.Image")));
            this.btFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btFile.Location = new System.Drawing.Point(0, 0);
            this.btFile.Name = "btFile";
            this.btFile.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btFile.Size = new System.Drawing.Size(150, 50);
            this.btFile.TabIndex = 1;
            this.btFile.Text = "文件";
            this.btFile.UseVisualStyleBackColor = true;
            this.btFile.Click += new System.EventHandler(this.BtFile_Click);
            // 
            // panelIndex
            // 
            this.panelIndex.BackColor = System.Drawing.Color.FromArgb(217, 74, 124);
            this.panelIndex.Location = new System.Drawing.Point(0, 0);
            this.panelIndex.Name = "panelIndex";
            this.panelIndex.Size = new System.Drawing.Size(5, 50);
            this.panelIndex.TabIndex = 0;
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.FromArgb(207, 223, 230);
            this.panelMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelMain.BackgroundImage")));
            this.panelMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelMain.Controls.Add(this.panelBottom);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.panelMain.Location = new System.Drawing.Point(150, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(734, 661);
            this.panelMain.TabIndex = 1;
            this.panelMain.SizeChanged += new System.EventHandler(this.PanelMain_SizeChanged);
            this.panelMain.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.PanelMain_ControlRemoved);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btSignOut);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 629);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(734, 32);
            this.panelBottom.TabIndex = 0;
            // 
            // btSignOut
            // 
            this.btSignOut.Dock = System.Windows.Forms.DockStyle.Right;
            this.btSignOut.FlatAppearance.BorderSize = 0;
            this.btSignOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSignOut.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btSignOut.ForeColor = System.Drawing.Color.FromArgb(217, 74, 124);
            this.btSignOut.Image = ((System.Drawing.Image)(resources.GetObject("btSignOut.Image")));
            this.btSignOut.Location = new System.Drawing.Point(654, 0);
            this.btSignOut.Name = "btSignOut";
            this.btSignOut.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btSignOut.Size = new System.Drawing.Size(80, 32);
            this.btSignOut.TabIndex = 2;
            this.btSignOut.Text = "注销";
            this.btSignOut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSignOut.UseVisualStyleBackColor = true;
            this.btSignOut.Click += new System.EventHandler(this.BtSignOut_Click);
            // 
            // Main
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(884, 661);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelSide);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.FromArgb(0, 37, 112);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(900, 700);
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.Load += new System.EventHandler(this.Main_Load);
            this.panelSide.ResumeLayout(false);
            this.panelSide.PerformLayout();
            this.panelSubSide.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
