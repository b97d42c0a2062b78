/*
 * Tests the plot-info form, PlotInfo_Set, and the QR-code signing form, PDFStamp_QRCoder, on PDFs
 * generated with PDFsharp. Each test runs in a fresh temp folder, against the shared server
 * collection. SavePlotInfo and QrCoder first write the registry values the forms read on opening,
 * then open the form. The form's Shown handler presses the buttons, and Run collects the message
 * boxes shown. The results are checked through Args, through ServerArgs listings and by
 * downloading the uploaded file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Authen;
using Authen.RESTAPI;
using DesignMan;
using Microsoft.Win32;
using PdfSharp.Pdf.IO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 签章设置 writes the plot info into PDFs; 二维码 signs them with the QR code of their result record and
    /// uploads them. Both forms are run as a returning user finds them (their choices kept in the registry).
    /// </summary>
    [Collection("Server")]
    public class PlotInfoQRCoderTests
    {
        [Fact]
        public void SavedPlotInfoIsReadBackFromThePdf()
        {
            // 1190.55 × 841.89 points is 420 × 297 mm, an A3 landscape page.
            string pdf = Pdf(NewFolder(), "A-101_一层平面图.pdf", 1190.55, 841.89);

            // Saving must end with exactly this one box and no error boxes.
            Assert.Equal(new[] { "修改成功 1 个PDF文件。" }, SavePlotInfo(pdf));
            Assert.True(Args.GetPDFPlotInfo(pdf, out ServerArgs.PDFPlotInfo ppi));
            // Comparing tuples checks all six fields at once and names every mismatching value in
            // the failure message.
            Assert.Equal((12, 2, "A-101", "一层平面图", "A3", 0.0), (ppi.FrameStage, ppi.FrameSubject, ppi.FrameNo, ppi.FrameDrawingName, ppi.FrameSize, ppi.FrameAngle));
            Assert.Equal(new Point(250, 40), ppi.FrameStampPlotPoint);
            Assert.Equal(new Point(390, 25), ppi.FrameQRCoderPoint);
        }

        [Fact]
        public void SavingWithoutProjectNamesEachMissingChoiceOnce()
        {
            string pdf = Pdf(NewFolder(), "A-103_三层平面图.pdf", 1190.55, 841.89);

            // No project values are written to the registry, so one box must name each of the
            // three empty choices once, and the PDF must be left without plot info.
            Assert.Equal(new[] { "\n项目编号为空，请重新选择；\n阶段为空，请重新选择；\n专业为空，请重新选择；" }, SavePlotInfo(pdf, false));
            Assert.False(Args.GetPDFPlotInfo(pdf, out _));
        }

        [Fact]
        public void QrSignedResultIsUploadedAndListsItsSignature()
        {
            string folder = NewFolder();
            // 2383.94 × 1683.78 points is 841 × 594 mm, so this file is larger than the A3 ones.
            SavePlotInfo(Pdf(folder, "S-201_基础平面图.pdf", 2383.94, 1683.78));

            Assert.Equal(new[] { "共有 1 个 PDF 文件签章成功。\n是否打开已上传的项目文件地址？" }, QrSign(folder));
            // Single also asserts that exactly one record with this number exists on the server.
            PdfFile result = ServerArgs.GetListPDFFiles().Single(f => f.No == "S-201");
            // The listed title drops the number prefix from the file name, and the stage and
            // subject come from the saved plot info.
            Assert.Equal(("基础平面图.pdf", 12, 2), (result.Title, result.Stage, result.Subject));
            string uploaded = Path.Combine(folder, "uploaded.pdf");
            // The server's copy is downloaded so that its own signatures can be read back.
            new WebClient().DownloadFile(result.File, uploaded);
            Assert.Equal(new Dictionary<string, string> { ["QRCoder"] = "SYLENOR Stamp" }, Args.GetSigInfo(uploaded));
        }

        [Fact]
        public void RecordIsDeletedAgainWhenSigningFailsAndALockedFileIsNamed()
        {
            string folder = NewFolder();
            string pdf = Pdf(folder, "A-102_二层平面图.pdf", 1190.55, 841.89);
            SavePlotInfo(pdf);
            string locked = Pdf(folder, "A-106_六层平面图.pdf", 1190.55, 841.89);
            SavePlotInfo(locked);
            // A protected PDF: its plot info reads, but it cannot be rewritten for signing.
            using (var doc = PdfReader.Open(pdf, PdfDocumentOpenMode.Modify))
            {
                doc.SecuritySettings.OwnerPassword = "owner";
                doc.Save(pdf);
            }

            // The other file is held open by another program while signing.
            string message;
            // FileShare.Read lets the form read the file but not open it for writing; the handle
            // is held only while QrSign runs.
            using (File.Open(locked, FileMode.Open, FileAccess.Read, FileShare.Read))
                message = Assert.Single(QrSign(folder));
            // Both failures are reported together in one box.
            Assert.Contains("有 2 个存在以下问题", message);
            Assert.Contains("添加二维码失败", message);
            Assert.Contains("以下文件为只读，或已被另一程序打开：\n" + locked, message);
            // Neither number may remain listed, so any record created before signing failed has
            // been deleted.
            Assert.DoesNotContain(ServerArgs.GetListPDFFiles(), f => f.No == "A-102" || f.No == "A-106");
        }

        [Fact]
        public void DamagedPdfIsListedAndEditWritesThePlotInfoAFileLacks()
        {
            string folder = NewFolder();
            string pdf = Pdf(folder, "A-104_四层平面图.pdf", 1190.55, 841.89);
            // A file with a .pdf name but no PDF content, to check that the form lists it and
            // reports it instead of failing.
            File.WriteAllText(Path.Combine(folder, "损坏.pdf"), "not a pdf");
            var typed = new Dictionary<string, string> { ["FrameNo"] = "A-104", ["FrameDrawingName"] = "四层平面图", ["FrameSize"] = "A3" };
            List<string> boxes = QrCoder(folder, "设计", form =>
            {
                // 打印信息 on the file that has none: its editor rows are typed into and confirmed.
                foreach (DataGridViewRow row in ((DataGridView)form.Controls.Find("dgvPdf", true)[0]).Rows)
                    row.Selected = (string)row.Cells["FileName"].Tag == pdf;
                // The editor opens modally inside the menu click. The timer, ticking in that modal
                // loop, waits until the FileEdit window exists, then stops itself so it fills the
                // rows only once.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (a, b) =>
                {
                    var edit = Application.OpenForms.OfType<Authen.Utils.FileEdit>().FirstOrDefault();
                    if (edit == null) return;
                    timer.Stop();
                    // Only rows whose key Tag is one of the three typed keys get a value; the
                    // others keep what the editor showed.
                    foreach (DataGridViewRow r in edit.dgvEdit.Rows)
                        if (typed.TryGetValue((string)r.Cells["dgv_Key"].Tag, out string value)) r.Cells["dgv_Value"].Value = value;
                    // Setting DialogResult on a modal form closes it, which lets ClickMenu return.
                    edit.DialogResult = DialogResult.OK;
                };
                timer.Start();
                ClickMenu(form, "ToolStripMenuItemPlotStatus");
            });

            Assert.Contains(boxes, b => b.Contains("损坏.pdf无法读取"));
            Assert.True(Args.GetPDFPlotInfo(pdf, out ServerArgs.PDFPlotInfo ppi));
            Assert.Equal(("A-104", "四层平面图", "A3"), (ppi.FrameNo, ppi.FrameDrawingName, ppi.FrameSize));
        }

        [Fact]
        public void SignStatusNeverPassesAnUnknownCheckItemAndAnUnreadFileShowsUnsigned()
        {
            string folder = NewFolder();
            Pdf(folder, "A-105_五层平面图.pdf", 1190.55, 841.89);
            File.WriteAllText(Path.Combine(folder, "损坏.pdf"), "not a pdf");
            string status = null;
            Exception error = null;
            List<string> boxes = QrCoder(folder, "会签", form =>
            {
                var rows = ((DataGridView)form.Controls.Find("dgvPdf", true)[0]).Rows.Cast<DataGridViewRow>().ToList();
                // The status cell is read before any menu is used, with the file matched by its
                // displayed name.
                status = (string)rows.Single(r => (string)r.Cells["FileName"].Value == "A-105_五层平面图.pdf").Cells["SignStatus"].Value;
                // 签章信息 on the file whose signatures could not be read.
                foreach (DataGridViewRow row in rows) row.Selected = (string)row.Cells["FileName"].Value == "损坏.pdf";
                // An exception from the menu handler is caught and kept, so the Null assertion
                // below reports it instead of it escaping from the Shown handler.
                try
                {
                    ClickMenu(form, "ToolStripMenuItemStampStatus");
                }
                catch (Exception x)
                {
                    error = x;
                }
            });

            Assert.Null(error);
            // The check items saved in the registry name an item the form does not support, and
            // this text shows that the file is not passed.
            Assert.Equal(" 会签 不支持的检查。", status);
            // Reading the damaged file's signatures must give this box rather than an error.
            Assert.Contains("\n该文件尚未进行任何签名。", boxes);
        }

        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "plotinfo-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static string Pdf(string folder, string name, double width, double height)
        {
            string pdf = Path.Combine(folder, name);
            using (var doc = new PdfSharp.Pdf.PdfDocument())
            {
                var page = doc.AddPage();
                page.Width = PdfSharp.Drawing.XUnit.FromPoint(width);
                page.Height = PdfSharp.Drawing.XUnit.FromPoint(height);
                doc.Save(pdf);
            }
            return pdf;
        }

        /// <summary>签章设置 → 保存, with project RF2024-001, its second design task and subject 结构 chosen or with none; the message boxes shown.</summary>
        private static List<string> SavePlotInfo(string pdf, bool chooseProject = true)
        {
            // With false, deleting an absent key does not throw; clearing it makes chooseProject
            // false start with no choices at all.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\AlviLio\User\PlotInfo_Set", false);
            RegistryKey kept = Registry.CurrentUser.CreateSubKey(@"Software\AlviLio\User\PlotInfo_Set");
            if (chooseProject)
            {
                kept.SetValue("textBoxSearch", "RF2024-001");
                kept.SetValue("comboBoxProjectSlug", "RF2024-001");
                kept.SetValue("comboBoxStage", "人防初步设计 / 初步设计");
                kept.SetValue("comboBoxSubject", "结构");
            }
            return Run(() =>
            {
                var form = new PlotInfo_Set(new List<string> { pdf });
                // Save is pressed as soon as the form shows, and the dialog must then end with OK.
                form.Shown += (s, e) => ((Button)form.Controls.Find("btSave", true)[0]).PerformClick();
                Assert.Equal(DialogResult.OK, form.ShowDialog());
            });
        }

        /// <summary>二维码 on the folder, all rows selected, 二维码签署; the message boxes shown.</summary>
        private static List<string> QrSign(string folder) => QrCoder(folder, "设计", form =>
        {
            ((CheckBox)form.Controls.Find("ckAll", true)[0]).Checked = true;
            ((Button)form.Controls.Find("btOK", true)[0]).PerformClick();
        });

        /// <summary>二维码 as a returning user opens it (its folder and check items kept), used once shown, then closed; the message boxes shown.</summary>
        private static List<string> QrCoder(string folder, string checkItems, Action<PDFStamp_QRCoder> use)
        {
            // The form opens on this folder and with these check items, as it would for a
            // returning user.
            RegistryKey kept = Registry.CurrentUser.CreateSubKey(@"Software\AlviLio\User");
            kept.SetValue("tbDest", folder);
            kept.SetValue("CheckItems", checkItems);
            return Run(() =>
            {
                var form = new PDFStamp_QRCoder();
                form.Shown += (s, e) =>
                {
                    use(form);
                    // Closing after use lets ShowDialog return, so Run can finish.
                    form.Close();
                };
                form.ShowDialog();
            });
        }

        /// <summary>
        /// The menu items are private fields, so they are read by reflection and clicked directly.
        /// </summary>
        private static void ClickMenu(PDFStamp_QRCoder form, string item) =>
            ((ToolStripMenuItem)typeof(PDFStamp_QRCoder).GetField(item, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).PerformClick();

        /// <summary>Signs in as DesignMan's SignIn does and runs the call in the program's folder.</summary>
        private static List<string> Run(Action call)
        {
            var boxes = new List<string>();
            string workingFolder = Environment.CurrentDirectory;
            try
            {
                MessageBoxes.Run(() =>
                {
                    ServerFixture.SignIn();
                    // Environment.CurrentDirectory is process-wide, so it is restored in the
                    // finally block even when the call throws.
                    Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                    call();
                    return true;
                }, boxes);
            }
            finally
            {
                Environment.CurrentDirectory = workingFolder;
            }
            return boxes;
        }
    }
}
