/*
 * Shared settings and helpers for the DesignMan forms. They cover the colour scheme used by the
 * button hover handlers and placeholder hints kept in a text box's Tag. They also cover registry
 * values under the current user's Software key, temporary PDF names, and asking for and checking a
 * certificate password. For certificates, GetCertFileBase builds the file name and GetCertFileName
 * places it in the working directory. ValidateCertificate then downloads that file if it is
 * missing and opens it with the password given.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Authen.V2.Service;
using Microsoft.Win32;

namespace Authen
{
    /// <summary>
    /// DesignMan 的公用参数与方法：界面颜色、文本框提示、地址替换、证书与 PDF 签名。
    /// </summary>
    public static partial class Args
    {
        //界面颜色：前景、背景、强调
        public static Color Fore = Color.FromArgb(0, 37, 112);
        public static Color Back = Color.FromArgb(207, 223, 230);
        /// <summary>
        /// Strong is the hover background: Bt_Enter in the stamping form pairs it with Back as the
        /// text colour, and Bt_Leave puts back Back and Fore.
        /// </summary>
        public static Color Strong = Color.FromArgb(217, 74, 124);

        //列表行高
        public static int RowHeight = 26;

        //数字签名地点
        public static string sigLocation = "中国";

        /// <summary>
        /// 在控件下方画一条与控件等宽的底线
        /// </summary>
        public static void DrawBottomLine(Pen pen, Graphics g, Control c)
        {
            // Left, Right and Bottom are in parent coordinates, so g must draw on the control's
            // parent; the line sits one pixel below the control.
            g.DrawLine(pen, c.Left, c.Bottom + 1, c.Right, c.Bottom + 1);
        }

        /// <summary>
        /// 文本框进入输入状态：清除提示文字，恢复前景色，密码框显示掩码
        /// </summary>
        public static void SetTextBoxActive(TextBox tb, bool active, bool isPwd, bool selectAll)
        {
            // Tag holds the hint only while the hint is on screen, so the text is cleared only in
            // that case; clearing Tag next means user text equal to the hint is not wiped later.
            if (tb.Tag is string hint && tb.Text == hint) tb.Text = "";
            tb.Tag = null;
            // Passing active = false gives grey text even when no hint was shown.
            tb.ForeColor = active ? Fore : Color.Gray;
            // Restores the mask that SetTextBoxHint removed so the hint could be read.
            if (isPwd) tb.PasswordChar = '*';
            if (selectAll) tb.SelectAll();
        }

        /// <summary>
        /// 文本框为空时显示灰色提示文字
        /// </summary>
        public static void SetTextBoxHint(TextBox tb, string hint)
        {
            // Only an empty box, or one already showing this hint, gets the hint; user text is
            // left as it is, and calling this twice changes nothing more.
            if (tb.Text != string.Empty && tb.Text != hint) return;
            tb.Tag = hint;
            // '\0' turns masking off so a password box shows the hint plainly.
            tb.PasswordChar = '\0';
            tb.ForeColor = Color.Gray;
            tb.Text = hint;
        }

        /// <summary>
        /// 模拟数字签名代理方式：把 PDF 签名服务接口（程序所在文件夹）登记到注册表，或删除登记
        /// </summary>
        public static void AddOrDeleteKey4Old(bool add, string appDir)
        {
            RegistryKey software = Registry.CurrentUser.OpenSubKey("Software", true);
            if (add)
            {
                // CreateSubKey also opens keys that already exist, so adding again just overwrites
                // Path and Program.
                RegistryKey service = software.CreateSubKey("AlviLio").CreateSubKey("PDFSigService");
                service.SetValue("Path", appDir);
                service.SetValue("Program", Path.Combine(appDir, "DesignMan.exe"));
            }
            else
            {
                // With false, no exception is raised when the key is already gone; the parent key
                // stays.
                software.DeleteSubKeyTree(@"AlviLio\PDFSigService", false);
            }
        }

        /// <summary>
        /// 地址替换表：注册表 User\AddressReplace\Address 中的 "原地址,新地址;原地址,新地址"
        /// </summary>
        public static Dictionary<string, string> GetAddressReplace()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\AlviLio\User\AddressReplace");
            // A missing key or value gives an empty string and so an empty dictionary.
            string value = key?.GetValue("Address")?.ToString() ?? "";
            foreach (string pair in value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = pair.Split(',');
                // Example: "a,b;;c,d;a,e;x;p,q,r" gives {a→b, c→d}; the empty entry is dropped by
                // the split, "a,e" loses to the first a, and "x" and "p,q,r" do not have exactly
                // two parts; nothing is trimmed.
                if (kv.Length == 2 && !dic.ContainsKey(kv[0])) dic.Add(kv[0], kv[1]);
            }
            return dic;
        }

        /// <summary>
        /// PDF 的打印信息（文档属性中的自定义项）
        /// </summary>
        public static bool GetPDFPlotInfo(string pdf, out ServerArgs.PDFPlotInfo ppi)
        {
            return DesignMan.PDFStamp_QRCoder.GetPDFPlotInfo(pdf, out ppi);
        }

        /// <summary>
        /// 临时 PDF 文件名
        /// </summary>
        public static string GetTmpPdf()
        {
            // Makes sure the folder exists before a caller writes the file; "N" gives 32 hex
            // digits without hyphens.
            Directory.CreateDirectory(ServerArgs.tempFolder);
            return Path.Combine(ServerArgs.tempFolder, Guid.NewGuid().ToString("N") + ".pdf");
        }

        /// <summary>
        /// 文件被占用或不存在
        /// </summary>
        public static bool IsFileLocked(FileInfo file)
        {
            return new FileCheck().Locked(file);
        }

        /// <summary>
        /// Reaches BaseService through an instance so this static class can offer the check.
        /// </summary>
        private class FileCheck : BaseService
        {
            /// <summary>
            /// Name lookup searches members inherited from BaseService before those of the
            /// enclosing Args, so a BaseService IsFileLocked taking a FileInfo is the one used
            /// here.
            /// </summary>
            internal bool Locked(FileInfo file) => IsFileLocked(file);
        }

        /// <summary>
        /// 当前用户的个人证书文件名
        /// </summary>
        public static string GetCertFileBase()
        {
            // The file name is the logged-in user's email plus ".pfx".
            return Cmds.loginUser.UserProfile.UserBase.Email + ".pfx";
        }

        /// <summary>
        /// 证书文件的完整路径（程序文件夹）
        /// </summary>
        public static string GetCertFileName(string certFileBase)
        {
            // Uses the process working directory at call time, which need not be the executable's
            // folder.
            return Path.Combine(Environment.CurrentDirectory, certFileBase);
        }

        /// <summary>
        /// 询问证书密码，取消时返回空。新证书要输入两次。
        /// </summary>
        public static string GetUserCertPwd(bool isNew)
        {
            // Disposing the form also disposes the controls added to it.
            using (Form form = new Form())
            {
                form.Text = isNew ? "设置证书密码" : "证书密码";
                form.Font = new Font("微软雅黑", 9F);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
                // The extra 40 px fits the confirm row; buttons sit 40 px above the bottom, at y =
                // 70 for 110 and y = 110 for 150.
                form.ClientSize = new Size(300, isNew ? 150 : 110);
                TextBox tbPwd = new TextBox { Location = new Point(100, 20), Width = 180, PasswordChar = '*' };
                TextBox tbPwd2 = new TextBox { Location = new Point(100, 55), Width = 180, PasswordChar = '*', Visible = isNew };
                Button btOK = new Button { Text = "确定", AutoSize = true, DialogResult = DialogResult.OK, Location = new Point(124, form.ClientSize.Height - 40) };
                Button btCancel = new Button { Text = "取消", AutoSize = true, DialogResult = DialogResult.Cancel, Location = new Point(205, form.ClientSize.Height - 40) };
                form.Controls.AddRange(new Control[] {
                    new Label { Text = "证书密码：", Location = new Point(20, 23), AutoSize = true }, tbPwd,
                    new Label { Text = "确认密码：", Location = new Point(20, 58), AutoSize = true, Visible = isNew }, tbPwd2,
                    btOK, btCancel });
                // Enter presses OK and Esc presses Cancel.
                form.AcceptButton = btOK;
                form.CancelButton = btCancel;
                // "" means cancel to callers, so an empty password confirmed with OK is treated
                // the same way.
                if (form.ShowDialog() != DialogResult.OK) return "";
                // A mismatch ends the dialog with "" rather than asking again.
                if (isNew && tbPwd.Text != tbPwd2.Text)
                {
                    MessageBox.Show("两次输入的密码不一致。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
                return tbPwd.Text;
            }
        }

        /// <summary>
        /// 检查证书：本地没有时从服务器下载个人证书，再用密码打开，须含私钥且在有效期内
        /// </summary>
        public static bool ValidateCertificate(string certFileBase, string pwd)
        {
            string certFile = GetCertFileName(certFileBase);
            // The server is asked only when no local copy exists; any exception while downloading
            // counts as a failed download.
            if (!File.Exists(certFile))
            {
                bool downloaded = false;
                try
                {
                    downloaded = new CertificateService().DownloadPeronalCertificate(certFileBase, certFile);
                }
                catch
                { }
                if (!downloaded)
                {
                    MessageBox.Show("找不到证书文件：\n\n" + certFile + "\n\n请在“设置 - 数字证书”中申请证书。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            try
            {
                // A wrong password or unreadable file makes this constructor throw
                // CryptographicException, handled below.
                using (X509Certificate2 cert = new X509Certificate2(certFile, pwd))
                {
                    if (!cert.HasPrivateKey)
                    {
                        MessageBox.Show("证书不含私钥，不能用于签名：\n\n" + certFile, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // X509Certificate2 reports NotBefore and NotAfter in local time, matching
                    // DateTime.Now.
                    if (DateTime.Now < cert.NotBefore || DateTime.Now > cert.NotAfter)
                    {
                        MessageBox.Show(string.Format("证书不在有效期（{0:d} 至 {1:d}）。", cert.NotBefore, cert.NotAfter), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                // Reached only after the file opened, holds a private key and is in date.
                return true;
            }
            catch (CryptographicException)
            {
                MessageBox.Show("证书密码错误，或证书文件已损坏：\n\n" + certFile, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
