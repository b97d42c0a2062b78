/*
 * Drives the personal-signing form, PDF_Person_Sig, on one generated PDF through MessageBoxes.Run.
 * A WinForms timer answers the role and password dialogs that the sign button opens. Sign sets up
 * the registry folder and the user's certificate copy, and returns the message boxes shown plus
 * the design and check signer cells of the relisted row. Verified re-checks each embedded PKCS#7
 * signature against the bytes its /ByteRange covers. It throws if any signature fails, so a bad
 * signature fails the test rather than lowering the count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.Pkcs;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Authen;
using Authen.RESTAPI;
using DesignMan;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 个人签名 as the signed-in user runs it: the folder's PDFs listed, all selected, 签名 with a role chosen
    /// and the certificate password typed; signatures are appended to the file.
    /// </summary>
    [Collection("Server")]
    public class PersonSigTests
    {
        [Fact]
        public void TwoRolesSignedInTurnAreBothListedAndValid()
        {
            string pdf = NewPdf();
            byte[] unsigned = File.ReadAllBytes(pdf);

            // The first pass ticks only the ckDesign role, and no message box may appear.
            Assert.Empty(Sign(pdf, "<CERT_PASSWORD>", "ckDesign", out _));
            byte[] first = File.ReadAllBytes(pdf);
            // The second pass ticks ckCheck on the already-signed file, so the relisted row should
            // now show a signer in both columns.
            Assert.Empty(Sign(pdf, "<CERT_PASSWORD>", "ckCheck", out string[] listed));

            Assert.Equal(new[] { "SYLENOR Chief Tech", "SYLENOR Chief Tech" }, listed);
            Assert.Equal(new Dictionary<string, string> { ["Design"] = "SYLENOR Chief Tech", ["Check"] = "SYLENOR Chief Tech" }, Args.GetSigInfo(pdf));
            byte[] signed = File.ReadAllBytes(pdf);
            // The second signature is appended: the first signed revision stays as it was.
            Assert.Equal(first, signed.Take(first.Length));
            // Signing must have grown the file.
            Assert.True(first.Length > unsigned.Length);
            // Both the first and the appended signature must verify over their own byte ranges.
            Assert.Equal(2, Verified(signed));
        }

        [Fact]
        public void WrongCertificatePasswordIsRefused()
        {
            string pdf = NewPdf();
            byte[] unsigned = File.ReadAllBytes(pdf);

            // The password differs from the one the certificate accepts, so exactly one box should
            // appear and the file must stay byte-for-byte unsigned.
            List<string> boxes = Sign(pdf, "sheji2024", "ckDesign", out _);

            Assert.StartsWith("证书密码错误", Assert.Single(boxes));
            Assert.Equal(unsigned, File.ReadAllBytes(pdf));
        }

        private static string NewPdf()
        {
            // A fresh GUID-named folder per call keeps tests from seeing each other's PDFs in the
            // listed folder.
            string folder = Path.Combine(Path.GetTempPath(), "personsig-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string pdf = Path.Combine(folder, "A-01_平面图.pdf");
            using (var doc = new PdfSharp.Pdf.PdfDocument())
            {
                var page = doc.AddPage();
                // 420 × 297 mm gives an A3 landscape page.
                page.Width = PdfSharp.Drawing.XUnit.FromMillimeter(420);
                page.Height = PdfSharp.Drawing.XUnit.FromMillimeter(297);
                doc.Save(pdf);
            }
            return pdf;
        }

        /// <summary>
        /// 个人签名 on the PDF's folder with the user's certificate (the chief-tech one kept as the user's),
        /// all files selected, 签名 with the role's check box ticked and the password typed. Gives the
        /// message boxes shown and the signer columns 设计 and 校对 of the relisted row.
        /// </summary>
        private static List<string> Sign(string pdf, string password, string role, out string[] listed)
        {
            // The form reads its source folder from this registry value, so it lists only this
            // PDF's folder.
            Registry.CurrentUser.CreateSubKey(@"Software\AlviLio\User").SetValue("DigitSigSourceFolder", Path.GetDirectoryName(pdf));
            string userCert = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "zhangsan@example.com.pfx");
            // Overwrite is true so a copy left by an earlier run does not make the copy throw; the
            // finally block deletes it again.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "chief_tech.pfx"), userCert, true);
            string[] cells = null;
            var boxes = new List<string>();
            string workingFolder = Environment.CurrentDirectory;
            try
            {
                MessageBoxes.Run(() =>
                {
                    ServerFixture.SignIn();
                    // Environment.CurrentDirectory is process-wide, which is why the caller's
                    // value is saved before and restored in the finally block.
                    Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;

                    // Answers the role dialog and the password dialog that 签名 opens.
                    var answer = new Timer { Interval = 50 };
                    answer.Tick += (s, e) =>
                    {
                        // ToList takes a copy because clicking a button can close a form and
                        // change OpenForms during the loop.
                        foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                        {
                            if (dialog is PDF_Person_Sig_Role)
                            {
                                ((CheckBox)dialog.Controls.Find(role, true)[0]).Checked = true;
                                ((Button)dialog.Controls.Find("btSelect", true)[0]).PerformClick();
                            }
                            else if (dialog.Text == "证书密码")
                            {
                                // The password dialog is found by its title; its first TextBox
                                // receives the password and its AcceptButton confirms it.
                                dialog.Controls.OfType<TextBox>().First().Text = password;
                                ((Button)dialog.AcceptButton).PerformClick();
                            }
                        }
                    };
                    answer.Start();
                    var form = new PDF_Person_Sig();
                    // Shown fires once the form is on screen. PerformClick on btSign runs the
                    // whole signing, with its dialogs answered by the timer, before returning, so
                    // the row read next already reflects the relisted state.
                    form.Shown += (s, e) =>
                    {
                        ((CheckBox)form.Controls.Find("ckAll", true)[0]).Checked = true;
                        ((Button)form.Controls.Find("btSign", true)[0]).PerformClick();
                        DataGridViewRow row = ((DataGridView)form.Controls.Find("dgvPdf", true)[0]).Rows[0];
                        // An empty cell gives null rather than throwing, so a missing signer shows
                        // up as null in listed.
                        cells = new[] { row.Cells["dgv_design"].Value?.ToString(), row.Cells["dgv_check"].Value?.ToString() };
                        form.Close();
                    };
                    // ShowDialog blocks until the Shown handler calls form.Close.
                    form.ShowDialog();
                    answer.Dispose();
                    form.Dispose();
                    return true;
                }, boxes);
            }
            finally
            {
                Environment.CurrentDirectory = workingFolder;
                File.Delete(userCert);
            }
            listed = cells;
            return boxes;
        }

        /// <summary>Number of signatures whose PKCS#7 data verifies over the bytes their /ByteRange covers.</summary>
        private static int Verified(byte[] pdf)
        {
            // ISO-8859-1 maps each byte to exactly one char, so character offsets in text equal
            // byte offsets in pdf.
            string text = Encoding.GetEncoding("ISO-8859-1").GetString(pdf);
            int count = 0;
            // Each match captures the four integers a, b, c, d of one signature's /ByteRange.
            foreach (Match m in Regex.Matches(text, @"/ByteRange\s*\[\s*(\d+)\s+(\d+)\s+(\d+)\s+(\d+)\s*\]"))
            {
                int[] r = Enumerable.Range(1, 4).Select(i => int.Parse(m.Groups[i].Value)).ToArray();
                // The signed data is bytes [a, a+b) followed by [c, c+d), which is the whole file
                // except the gap holding the Contents hex string.
                byte[] covered = pdf.Skip(r[0]).Take(r[1]).Concat(pdf.Skip(r[2]).Take(r[3])).ToArray();
                // The gap starts with '<' at a+b and ends with '>' at c−1, so the hex runs from
                // a+b+1 for c−a−b−2 characters. For example, a=0, b=100, c=2102 gives start 101
                // and length 2000.
                string hex = text.Substring(r[0] + r[1] + 1, r[2] - r[0] - r[1] - 2);
                byte[] der = Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
                // The reserved space is padded with zeros after the DER data.
                int head = der[1] < 0x80 ? 2 : 2 + (der[1] & 0x7F), length = der[1] < 0x80 ? der[1] : 0;
                for (int i = 2; i < head; i++) length = (length << 8) | der[i];
                Array.Resize(ref der, head + length);
                // Detached is true: the content is supplied as covered, not read from inside the
                // CMS data.
                var cms = new SignedCms(new ContentInfo(covered), true);
                cms.Decode(der);
                // With true, only the signature value is checked, not the certificate chain; a
                // mismatch throws.
                cms.CheckSignature(true);
                count++;
            }
            return count;
        }
    }
}
