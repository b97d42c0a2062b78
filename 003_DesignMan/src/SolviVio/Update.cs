/*
 * Shows a WinForms dialog that asks Authen.ServerArgs which programs need updating, lists them,
 * and on request hands that list to Authen.ServerArgs.StartUpdate. The check runs on a
 * BackgroundWorker: DoWork reports progress steps that ProgressChanged turns into UI states, and
 * RunWorkerCompleted fills in the result. The button's caption doubles as the dialog's state,
 * because BtUpdate_Click compares it to "更 新" to choose between updating and exiting. Settings
 * come from a per-user registry key that GetKeyUser opens or creates before Update_Load reads it.
 */
using Authen;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SolviVio
{
    public class Update : Form
    {
        /// <summary>
        /// Directory of this assembly, set in the constructor.
        /// </summary>
        private string localFolder;
        /// <summary>
        /// Captured when the form is built; BtUpdate_Click joins it with mainName to relaunch the
        /// main program on exit.
        /// </summary>
        string targetPath = Environment.CurrentDirectory;
        /// <summary>
        /// Filled by CheckUpdate, listed by RunWorkerCompleted and passed whole to StartUpdate.
        /// </summary>
        List<Authen.RESTAPI.Program> listPrograms = new List<Authen.RESTAPI.Program>();
        /// <summary>
        /// The three include flags are set only in CheckUpdate and stay false when the list is
        /// empty.
        /// </summary>
        bool includeDesignMan = false;
        bool includeAuthen = false;
        bool includeValteVex = false;
        public static string mainName = "DesignMan.exe";
        bool succeeded = false;
        string company = string.Empty;

        private IContainer components = null;
        private TextBox textFiles;
        private LinkLabel llDetail;
        private Button btUpdate;
        private Label labelShow;
        private ProgressBar pbarUpdate;
        private BackgroundWorker bgWork;
        private Label labelVersion;
        private LinkLabel linkLabelUpdate;

        public Update()
        {
            InitializeComponent();

            localFolder = Path.GetDirectoryName(this.GetType().Assembly.Location);
        }
        private static RegistryKey keyUser;
        /// <summary>
        /// Opens the writable HKCU User subkey, creating the parent and child keys if it is
        /// missing, then reopens it. keyUser is static, so every Update instance shares it.
        /// </summary>
        public static void GetKeyUser()
        {
            keyUser = Registry.CurrentUser.OpenSubKey("Software\\AlviLio\\User", true);
            if (keyUser == null)
            {
                // 建立 User 字段
                RegistryKey key1 = Registry.CurrentUser.OpenSubKey("Software", true);
                RegistryKey key2 = key1.CreateSubKey("AlviLio");
                key2.CreateSubKey("User");
                keyUser = Registry.CurrentUser.OpenSubKey("Software\\AlviLio\\User", true);
            }
        }

        /// <summary>
        /// A missing registry value makes ToString throw, and the empty catch swallows it, leaving
        /// company empty.
        /// </summary>
        private void Update_Load(object sender, EventArgs e)
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            labelVersion.Text = string.Format("v{0}", version);
            GetKeyUser();
            pbarUpdate.Visible = false;
            llDetail.Visible = false;
            textFiles.Visible = false;
            try
            {
                company = keyUser.GetValue("Company").ToString();
                bool value = keyUser.GetValue("7DayIgnore").ToString() == "True";
            }
            catch { }
            if (!bgWork.IsBusy) bgWork.RunWorkerAsync();
        }
        /// <summary>
        /// The flags are recomputed only for a non-empty list, so an empty result keeps their
        /// previous values.
        /// </summary>
        private void CheckUpdate()
        {
            listPrograms = Authen.ServerArgs.GetNeedUpdate();
            if (listPrograms.Count > 0)
            {
                // The main program is matched by exact file name against this assembly. Authen and
                // PririTro are matched by title prefix.
                includeDesignMan = listPrograms.Where(d => d.Title == Path.GetFileName(this.GetType().Assembly.Location)).FirstOrDefault() != null;
                includeAuthen = listPrograms.Where(d => d.Title.StartsWith("Authen")).FirstOrDefault() != null;
                includeValteVex = listPrograms.Where(d => d.Title.StartsWith("PririTro")).FirstOrDefault() != null;
            }
        }

        /// <summary>
        /// Runs off the UI thread, so it touches no controls and reports stages 0, 50 and 100 for
        /// ProgressChanged to act on. The result is always true.
        /// </summary>
        private void BgWork_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            worker.ReportProgress(0);


            CheckUpdate();

            worker.ReportProgress(50);

            e.Result = true;
            worker.ReportProgress(100);
        }

        /// <summary>
        /// Runs on the UI thread. Only the exact values 0, 50 and 100 are handled: 0 disables the
        /// button until 100 re-enables it.
        /// </summary>
        private void BgWork_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            switch (e.ProgressPercentage)
            {
                case 0:
                    btUpdate.Enabled = false;
                    labelShow.Text = "正在检查更新 . . .";
                    break;
                case 50:
                    labelShow.Text = "正在获取更新 . . .";
                    CheckUpdate();
                    break;
                case 100:
                    btUpdate.Enabled = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// With three programs, the text box gets three title lines with the trailing CRLF trimmed,
        /// and the label reports 3. The caption set here decides the next click's branch.
        /// </summary>
        private void BgWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if ((bool)e.Result)
            {
                if (listPrograms.Count() > 0)
                {
                    llDetail.Visible = true;
                    foreach (var program in listPrograms)
                    {
                        textFiles.Text += program.Title + "\r\n";
                    }
                    textFiles.Text = textFiles.Text.TrimEnd('\r', '\n');
                    labelShow.Text = string.Format("共有 {0} 个文件需要更新。", listPrograms.Count());
                    btUpdate.Text = "更 新";
                }
                else
                {
                    labelShow.Text = "已是最新版本。";
                    btUpdate.Text = "退 出";
                }
            }
            else
            {
                labelShow.Text = "无法找到索引文件。";
                btUpdate.Text = "退 出";
            }
        }

        /// <summary>
        /// Toggles on the link's own text, switching the form height between 700 and 300; textFiles
        /// grows with it because it is anchored on all sides.
        /// </summary>
        private void LlDetail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (llDetail.Text == "显示详细信息")
            {
                llDetail.Text = "隐藏详细信息";
                this.Size = new Size(this.Size.Width, 700);

                textFiles.Visible = true;
            }
            else
            {
                llDetail.Text = "显示详细信息";
                this.Size = new Size(this.Size.Width, 300);

                textFiles.Visible = false;
            }
        }

        private void BtUpdate_Click(object sender, EventArgs e)
        {
            if (btUpdate.Text == "更 新")
            {
                // AutoCAD only blocks the update when an PririTro program is in the list.
                if (includeValteVex)
                    if (AppIsRunning("acad"))
                    {
                        labelShow.Text = "AutoCAD 正在运行，请关闭后重试。";
                        return;
                    }
                // Any answer but Yes, including Cancel, leaves without starting the update.
                bool closeDesignMan = false;
                if (includeDesignMan || includeAuthen)
                {
                    string result = "当前程序需要更新，是否关闭当前程序？";
                    DialogResult da = (MessageBox.Show(result, "关闭程序", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question));
                    if (da == DialogResult.Yes) closeDesignMan = true;
                    else return;
                }

                btUpdate.Enabled = false;
                // The argument is "2000" alone, or "2000", a newline and this assembly's path when
                // the user agreed to close.
                Authen.ServerArgs.StartUpdate(listPrograms, "2000" + (closeDesignMan ? "\n" + this.GetType().Assembly.Location : ""));
                if (closeDesignMan) KillDesignMan();
                labelShow.Text = "正在更新请稍等，更新成功会关闭当前窗口，若更新失败会弹出提示。";
                btUpdate.Enabled = true;
                btUpdate.Text = "关 闭";
                // Polls once a second for at most 30 checks. If AutoUpdate exits after 5 s, time
                // is 25 and success is shown. If it runs past 30 checks, time reaches 0 and the
                // timeout text is shown. If it was never found, time stays 30 and counts as
                // success.
                int time = 30;
                while (AppIsRunning("AutoUpdate"))
                {
                    if (time == 0) { break; }
                    Thread.Sleep(1000);
                    time--;
                }
                if (time > 0)
                {
                    labelShow.Text = "更新成功！";
                    Thread.Sleep(500);
                    succeeded = true;
                }
                else labelShow.Text = "更新超时，请查看问题或联系开发人员！";
            }
            else
            {
                // Exit branch: relaunches the main program only when it was in the update list,
                // then disposes the form.
                if (includeDesignMan)
                {
                    string filePath = Path.Combine(targetPath, mainName);
                    Process.Start(filePath);
                }
                this.Dispose();
            }
        }
        /// <summary>
        /// GetProcessesByName matches names without ".exe", so this kills every process named
        /// DesignMan.
        /// </summary>
        private void KillDesignMan()
        {
            Process[] pp = Process.GetProcessesByName("DesignMan");
            if (pp.Count() != 0)
            {
                for (int i = 0; i < pp.Count(); i++)
                {
                    pp[i].Kill();//中止进程
                }
            }
        }
        /// <summary>
        /// True when at least one process has exactly this name.
        /// </summary>
        private static bool AppIsRunning(string key)
        {
            Process[] pp = Process.GetProcessesByName(key);
            return pp.Count() != 0;
        }

        private void StartUpdating()
        {


        }

        private void linkLabelUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://docs.example/share/update-notes");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// textFiles starts 14 px tall; its four-side anchoring lets the height changes in
        /// LlDetail_LinkClicked resize it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Update));
            this.textFiles = new TextBox();
            this.llDetail = new LinkLabel();
            this.btUpdate = new Button();
            this.labelShow = new Label();
            this.pbarUpdate = new ProgressBar();
            this.bgWork = new BackgroundWorker();
            this.labelVersion = new Label();
            this.linkLabelUpdate = new LinkLabel();
            this.SuspendLayout();
            // 
            // textFiles
            // 
            this.textFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textFiles.BackColor = Color.FromArgb(207, 223, 230);
            this.textFiles.Cursor = Cursors.Default;
            this.textFiles.ForeColor = Color.FromArgb(0, 37, 112);
            this.textFiles.Location = new Point(37, 88);
            this.textFiles.Multiline = true;
            this.textFiles.Name = "textFiles";
            this.textFiles.ReadOnly = true;
            this.textFiles.ScrollBars = ScrollBars.Both;
            this.textFiles.Size = new Size(360, 14);
            this.textFiles.TabIndex = 2;
            this.textFiles.WordWrap = false;
            // 
            // llDetail
            // 
            this.llDetail.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.llDetail.AutoSize = true;
            this.llDetail.Cursor = Cursors.Hand;
            this.llDetail.LinkBehavior = LinkBehavior.NeverUnderline;
            this.llDetail.LinkColor = Color.FromArgb(217, 74, 124);
            this.llDetail.Location = new Point(33, 118);
            this.llDetail.Name = "llDetail";
            this.llDetail.Size = new Size(93, 20);
            this.llDetail.TabIndex = 3;
            this.llDetail.TabStop = true;
            this.llDetail.Text = "显示详细信息";
            this.llDetail.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LlDetail_LinkClicked);
            // 
            // btUpdate
            // 
            this.btUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btUpdate.FlatStyle = FlatStyle.Flat;
            this.btUpdate.Font = new Font("Microsoft YaHei", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btUpdate.Location = new Point(37, 176);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new Size(360, 36);
            this.btUpdate.TabIndex = 4;
            this.btUpdate.Text = "更 新";
            this.btUpdate.UseVisualStyleBackColor = true;
            this.btUpdate.Click += new EventHandler(this.BtUpdate_Click);
            // 
            // labelShow
            // 
            this.labelShow.AutoSize = true;
            this.labelShow.FlatStyle = FlatStyle.System;
            this.labelShow.Location = new Point(33, 32);
            this.labelShow.Name = "labelShow";
            this.labelShow.Size = new Size(134, 20);
            this.labelShow.TabIndex = 0;
            this.labelShow.Text = "正在检查索引文件 ...";
            this.labelShow.TextAlign = ContentAlignment.TopCenter;
            // 
            // pbarUpdate
            // 
            this.pbarUpdate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pbarUpdate.Location = new Point(37, 72);
            this.pbarUpdate.Name = "pbarUpdate";
            this.pbarUpdate.Size = new Size(360, 10);
            this.pbarUpdate.Style = ProgressBarStyle.Continuous;
            this.pbarUpdate.TabIndex = 1;
            // 
            // bgWork
            // 
            this.bgWork.WorkerReportsProgress = true;
            this.bgWork.DoWork += new DoWorkEventHandler(this.BgWork_DoWork);
            this.bgWork.ProgressChanged += new ProgressChangedEventHandler(this.BgWork_ProgressChanged);
            this.bgWork.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.BgWork_RunWorkerCompleted);
            // 
            // labelVersion
            // 
            this.labelVersion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelVersion.AutoSize = true;
            this.labelVersion.ForeColor = SystemColors.GrayText;
            this.labelVersion.Location = new Point(12, 232);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(65, 20);
            this.labelVersion.TabIndex = 9;
            this.labelVersion.Text = "版本未知";
            // 
            // linkLabelUpdate
            // 
            this.linkLabelUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.linkLabelUpdate.AutoSize = true;
            this.linkLabelUpdate.Location = new Point(332, 232);
            this.linkLabelUpdate.Name = "linkLabelUpdate";
            this.linkLabelUpdate.Size = new Size(65, 20);
            this.linkLabelUpdate.TabIndex = 10;
            this.linkLabelUpdate.TabStop = true;
            this.linkLabelUpdate.Text = "更新说明";
            this.linkLabelUpdate.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelUpdate_LinkClicked);
            // 
            // Update
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(207, 223, 230);
            this.ClientSize = new Size(434, 261);
            this.Controls.Add(this.linkLabelUpdate);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.textFiles);
            this.Controls.Add(this.llDetail);
            this.Controls.Add(this.btUpdate);
            this.Controls.Add(this.labelShow);
            this.Controls.Add(this.pbarUpdate);
            this.Font = new Font("Microsoft YaHei", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = Color.FromArgb(0, 37, 112);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Update";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "更新 - 示例公司";
            this.Load += new EventHandler(this.Update_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
