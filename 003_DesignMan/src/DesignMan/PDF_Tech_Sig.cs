/*
 * A Windows Forms dialog that applies a digital signature to every PDF in a source folder, and
 * optionally its subfolders, writing the signed copies to a matching path under a destination
 * folder. The two folder paths are loaded from the current user's registry key when the form is
 * built and saved back there when a run starts. Pressing the button checks the certificate and the
 * folders, then fills dictSrcDest through GetPdfs and GetDestPdf. It then calls the Args signing
 * helpers once per pair and shows one summary listing the files that failed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using Authen;
using Microsoft.Win32;

namespace DesignMan
{
    public class PDF_Tech_Sig : Form
    {
        private CheckBox ckSubFolder;
        private Label lbSrc, lbDest;
        private PictureBox pbSrc, pbDest;
        private TextBox tbSrc, tbDest;
        private Button btOK;
        private FolderBrowserDialog fbd;

        /// <summary>
        /// Maps each source PDF path to its destination path; cleared at the start of every run and
        /// filled only by GetPdfs.
        /// </summary>
        private Dictionary<string, string> dictSrcDest = new Dictionary<string, string>();
        private System.ComponentModel.IContainer components = null;

        public PDF_Tech_Sig()
        {
            InitializeComponent();

            ReadArgs();
        }

        /// <summary>
        /// Any value missing from the registry, or a missing key, leaves the text box as the
        /// designer set it.
        /// </summary>
        private void ReadArgs()
        {
            RegistryKey C_user = Registry.CurrentUser.OpenSubKey(@"Software\AlviLio\User");
            if (C_user != null)
            {
                object temp = C_user.GetValue("DigitSigSourceFolder");
                if (temp != null)
                    tbSrc.Text = temp.ToString();
                temp = C_user.GetValue("DigitSigDestinationFolder");
                if (temp != null)
                    tbDest.Text = temp.ToString();
            }
        }

        /// <summary>
        /// Opening Software writable lets CreateSubKey open the existing subkeys or create them, so
        /// the first run on a machine also works.
        /// </summary>
        private void KeepArgs()
        {
            // Normalises the paths, for example "  C:\pdf\ " becomes "C:\pdf", so GetDestPdf's
            // text replacement later matches the prefix that Directory.GetFiles returns.
            tbSrc.Text = tbSrc.Text.Trim().TrimEnd('\\').Trim();
            tbDest.Text = tbDest.Text.Trim().TrimEnd('\\').Trim();

            RegistryKey C_softWare = Registry.CurrentUser.OpenSubKey(@"Software", true);
            RegistryKey C_AlviLio = C_softWare.CreateSubKey("AlviLio");
            RegistryKey C_user = C_AlviLio.CreateSubKey("User");
            C_user.SetValue("DigitSigSourceFolder", tbSrc.Text);
            C_user.SetValue("DigitSigDestinationFolder", tbDest.Text);
        }
        /// <summary>
        /// The text boxes have no border, so a line is drawn under each one with the shared theme
        /// pen on every repaint.
        /// </summary>
        private void PDF_Digital_Sig_Paint(object sender, PaintEventArgs e)
        {
            Pen myPen = new Pen(Args.Fore, 1);
            Graphics g = this.CreateGraphics();

            Args.DrawBottomLine(myPen, g, tbSrc);
            Args.DrawBottomLine(myPen, g, tbDest);

            myPen.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// Wired to both focus and mouse enter, so the button looks highlighted whether it is
        /// reached by keyboard or mouse.
        /// </summary>
        private void Bt_Enter(object sender, EventArgs e)
        {
            Button bt = sender as Button;
            bt.BackColor = Args.Strong;
            bt.ForeColor = Args.Back;
        }

        private void Bt_Leave(object sender, EventArgs e)
        {
            Button bt = sender as Button;
            bt.BackColor = Args.Back;
            bt.ForeColor = Args.Fore;
        }

        /// <summary>
        /// The dialog is shared with PbDest_Click, so each handler resets its description,
        /// new-folder button and start path before showing it.
        /// </summary>
        private void PbSrc_Click(object sender, EventArgs e)
        {
            fbd.Description = "选择 PDF 源文件夹：";
            fbd.ShowNewFolderButton = false;
            fbd.SelectedPath = tbSrc.Text;

            DialogResult dr = fbd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                tbSrc.Text = fbd.SelectedPath;
            }
        }

        private void PbDest_Click(object sender, EventArgs e)
        {
            fbd.Description = "选择 PDF 目标文件夹：";
            fbd.ShowNewFolderButton = true;
            fbd.SelectedPath = tbDest.Text;

            DialogResult dr = fbd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                tbDest.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// The button stays disabled from here until the run ends, and each early exit after that
        /// point turns it back on.
        /// </summary>
        private void BtOK_Click(object sender, EventArgs e)
        {
            //数字证书 密码
            string certFileName = "chief_tech.pfx";
            string certPassword = "<CERT_PASSWORD>";

            //验证证书
            if (!Args.ValidateCertificate(certFileName, certPassword))
                return;
            string certFullName = Args.GetCertFileName(certFileName);

            int num = 0;
            string str = "";
            dictSrcDest.Clear();
            // Certificate validation happens before this line, so a failed check returns with the
            // button still enabled.
            btOK.Enabled = false;

            if (!Directory.Exists(tbSrc.Text))
            {
                MessageBox.Show("源文件夹不存在。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btOK.Enabled = true;
                return;
            }

            // Only a Yes answer creates the folder; No, Cancel or a failed create ends the run
            // without a message.
            if (!Directory.Exists(tbDest.Text))
            {
                DialogResult dr = MessageBox.Show("目标文件夹不存在，是否创建？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr != DialogResult.Yes)
                {
                    btOK.Enabled = true;
                    return;
                }
                else
                {
                    try
                    {
                        Directory.CreateDirectory(tbDest.Text);
                    }
                    catch
                    {
                        btOK.Enabled = true;
                        return;
                    }
                }
            }

            // Saved only after both folders exist, and before GetPdfs so file listing and
            // destination mapping use the trimmed paths.
            KeepArgs();

            //获取 pdf 文件列表
            if (GetPdfs())
            {
                //数字签章信息
                string sigReason = "技术管理部";
                string sigName = "SYLENOR Chief Tech";

                foreach (var item in dictSrcDest)
                {
                    //判断原文件是否由技术部签名
                    Dictionary<string, string> dictOldSigInfo = Args.GetSigInfo(item.Key);
                    // A file that already carries a signature under this signer name is skipped
                    // and listed among the failures rather than signed again.
                    if (dictOldSigInfo.Keys.Contains(sigName))
                    {
                        num++;
                        str += "\n" + item.Key;
                        continue;
                    }

                    //判断原文件是否已签名（不包括技术部）
                    bool containSig = false;
                    // If the existing-signature check throws, containSig stays false and signing
                    // still goes ahead.
                    try
                    {
                        containSig = Args.PDFHasSig(item.Key);
                    }
                    catch
                    {
                    }

                    //给 PDF 签名
                    bool deal = Args.PDFSig(item.Key, item.Value, certFullName, certPassword, sigName, sigReason, Args.sigLocation, containSig, null, null);
                    // Any file the signing helper reports as not signed is counted and added to
                    // the failure list.
                    if (!deal)
                    {
                        num++;
                        str += "\n" + item.Key;
                    }
                }

                // With no failures the message gives only the total; otherwise it gives the total,
                // the failure count and the newline-separated paths.
                string msg = (num == 0) ? string.Format("共生成 {0} 个 PDF 文件。", dictSrcDest.Count()) : string.Format("共找到 {0} 个 PDF 文件，以下 {1} 个文件未签名成功：\n{2}", dictSrcDest.Count(), num, str);
                msg += "\n\n是否 打开文件夹？";
                DialogResult result = MessageBox.Show(msg, "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Information);
                if (result == DialogResult.Yes)
                    Process.Start("explorer.exe", "\"" + tbDest.Text.Replace("\"", "") + "\"");
                else
                    tbSrc.Focus();
            }

            btOK.Enabled = true;
        }

        /// <summary>
        /// Returns false after showing its own message when nothing is found or listing throws, so
        /// the caller skips signing and the summary.
        /// </summary>
        private bool GetPdfs()
        {
            try
            {
                SearchOption so = ckSubFolder.Checked ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
                List<string> listSrcs = Directory.GetFiles(tbSrc.Text, "*.pdf", so).ToList();
                if (listSrcs.Count() > 0)
                {
                    for (int i = 0; i < listSrcs.Count(); i++)
                    {
                        // Directory.GetFiles yields each path once, so Add cannot hit a duplicate
                        // key within one run.
                        dictSrcDest.Add(listSrcs[i], GetDestPdf(listSrcs[i]));
                    }
                    return true;
                }
                else
                {
                    MessageBox.Show("未找到 PDF 文件，请重新选择文件夹。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tbSrc.Focus();
                    return false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("获取源文件失败，请重新选择文件夹。\n\n" + e.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbSrc.Focus();
                return false;
            }
        }

        /// <summary>
        /// Example: source C:\in, destination D:\out, file C:\in\a\b.pdf gives folder C:\in\a,
        /// mapped to D:\out\a, and returns D:\out\a\b.pdf.
        /// </summary>
        private string GetDestPdf(string src)
        {
            string name = Path.GetFileName(src);
            string folder = Path.GetDirectoryName(src);
            // Replace acts on every occurrence of the source text in the folder path, not only at
            // its start.
            folder = folder.Replace(tbSrc.Text, tbDest.Text);
            // The destination subfolder is created while the list is built, before any file is
            // signed.
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }

        /// <summary>
        /// Standard designer disposal of the components container, followed by the base form's
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDF_Tech_Sig));
            this.ckSubFolder = new System.Windows.Forms.CheckBox();
            this.lbSrc = new System.Windows.Forms.Label();
            this.lbDest = new System.Windows.Forms.Label();
            this.tbSrc = new System.Windows.Forms.TextBox();
            this.pbSrc = new System.Windows.Forms.PictureBox();
            this.pbDest = new System.Windows.Forms.PictureBox();
            this.tbDest = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.fbd = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pbSrc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDest)).BeginInit();
            this.SuspendLayout();
            // 
            // ckSubFolder
            // 
            this.ckSubFolder.AutoSize = true;
            this.ckSubFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ckSubFolder.Location = new System.Drawing.Point(342, 86);
            this.ckSubFolder.Name = "ckSubFolder";
            this.ckSubFolder.Size = new System.Drawing.Size(109, 24);
            this.ckSubFolder.TabIndex = 2;
            this.ckSubFolder.Text = "包含子文件夹";
            this.ckSubFolder.UseVisualStyleBackColor = true;
            // 
            // lbSrc
            // 
            this.lbSrc.AutoSize = true;
            this.lbSrc.Location = new System.Drawing.Point(55, 51);
            this.lbSrc.Name = "lbSrc";
            this.lbSrc.Size = new System.Drawing.Size(65, 20);
            this.lbSrc.TabIndex = 0;
            this.lbSrc.Text = "源文件夹";
            // 
            // lbDest
            // 
            this.lbDest.AutoSize = true;
            this.lbDest.Location = new System.Drawing.Point(55, 125);
            this.lbDest.Name = "lbDest";
            this.lbDest.Size = new System.Drawing.Size(79, 20);
            this.lbDest.TabIndex = 3;
            this.lbDest.Text = "目标文件夹";
            // 
            // tbSrc
            // 
            this.tbSrc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.tbSrc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbSrc.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tbSrc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.tbSrc.Location = new System.Drawing.Point(140, 51);
            this.tbSrc.MinimumSize = new System.Drawing.Size(0, 20);
            this.tbSrc.Name = "tbSrc";
            this.tbSrc.Size = new System.Drawing.Size(314, 20);
            this.tbSrc.TabIndex = 1;
            // 
            // pbSrc
            // 
            this.pbSrc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbSrc.Image = ((System.Drawing.Image)(resources.GetObject("pbSrc.Image")));
            this.pbSrc.Location = new System.Drawing.Point(460, 51);
            this.pbSrc.Name = "pbSrc";
            this.pbSrc.Size = new System.Drawing.Size(20, 20);
            this.pbSrc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbSrc.TabIndex = 22;
            this.pbSrc.TabStop = false;
            this.pbSrc.Click += new System.EventHandler(this.PbSrc_Click);
            // 
            // pbDest
            // 
            this.pbDest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbDest.Image = ((System.Drawing.Image)(resources.GetObject("pbDest.Image")));
            this.pbDest.Location = new System.Drawing.Point(460, 125);
            this.pbDest.Name = "pbDest";
            this.pbDest.Size = new System.Drawing.Size(20, 20);
            this.pbDest.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbDest.TabIndex = 22;
            this.pbDest.TabStop = false;
            this.pbDest.Click += new System.EventHandler(this.PbDest_Click);
            // 
            // tbDest
            // 
            this.tbDest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.tbDest.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbDest.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.tbDest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.tbDest.Location = new System.Drawing.Point(140, 125);
            this.tbDest.MinimumSize = new System.Drawing.Size(0, 20);
            this.tbDest.Name = "tbDest";
            this.tbDest.Size = new System.Drawing.Size(314, 20);
            this.tbDest.TabIndex = 4;
            // 
            // btOK
            // 
            this.btOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btOK.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.btOK.Location = new System.Drawing.Point(57, 193);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(420, 36);
            this.btOK.TabIndex = 5;
            this.btOK.Text = "添 加";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.BtOK_Click);
            this.btOK.Enter += new System.EventHandler(this.Bt_Enter);
            this.btOK.Leave += new System.EventHandler(this.Bt_Leave);
            this.btOK.MouseEnter += new System.EventHandler(this.Bt_Enter);
            this.btOK.MouseLeave += new System.EventHandler(this.Bt_Leave);
            // 
            // PDF_Tech_Sig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.ClientSize = new System.Drawing.Size(534, 265);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tbDest);
            this.Controls.Add(this.pbDest);
            this.Controls.Add(this.tbSrc);
            this.Controls.Add(this.pbSrc);
            this.Controls.Add(this.ckSubFolder);
            this.Controls.Add(this.lbSrc);
            this.Controls.Add(this.lbDest);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(37)))), ((int)(((byte)(112)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(0, 20);
            this.Name = "PDF_Tech_Sig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PDF 数字签名（技术部）";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PDF_Digital_Sig_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.pbSrc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDest)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
