/*
 * Lists the frame blocks in the current space and plots each chosen one to its own PDF named from
 * its drawing number and title. On load, GetPlotInfo reads each frame's attributes, XData and
 * stamp-tag positions into frameStamps, keyed by the frame's ObjectId, which is also its grid
 * row's Tag. On print, stamping mode places stamps per discipline through ucPrinter, then every
 * chosen frame is plotted and its stamp points are converted to page millimetres by ToSheet. The
 * stamps are then erased, and SetPDFPlotInfo writes the points into each PDF.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Authen;
using DotNetARX;
using iText.Kernel.Pdf;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace PririTro.Frame
{
    /// <summary>
    /// 图框打印PDF：当前空间的图框逐个打印为“图号_图纸名称.pdf”。
    /// 盖章打印时先按签章点位盖章，打印后删除图章，并把打印信息写入 PDF 属性（签章点位为图纸上的毫米坐标）。
    /// </summary>
    public partial class FrameToPDF : Form
    {
        /// <summary>
        /// Fixed at construction; decides whether the printer panel is shown, whether stamps are
        /// placed before plotting and whether PDF info is written after.
        /// </summary>
        private readonly bool stamping;
        private bool isPaperSpace;
        /// <summary>
        /// Filled once on load and shared with ucPrinter; buttonOK_Click looks up each selected
        /// row's info here by the row's ObjectId.
        /// </summary>
        private Dictionary<ObjectId, ServerArgs.PDFPlotInfoExt> frameStamps = new Dictionary<ObjectId, ServerArgs.PDFPlotInfoExt>();

        /// <summary>图框块中标记签章位置的属性</summary>
        private static readonly Dictionary<string, string> dicStampTags = new Dictionary<string, string>
        {
            { "FrameStampPlotPoint", "STAMP_PLOT" },
            { "FrameStampRegisteredPoint1", "STAMP_REGISTERED1" },
            { "FrameStampRegisteredPoint2", "STAMP_REGISTERED2" },
            { "FrameStampElsePoint", "STAMP_ELSE" },
            { "FrameQRCoderPoint", "QRCODER" },
        };

        public FrameToPDF(bool stamping)
        {
            InitializeComponent();
            this.stamping = stamping;
            ucPrinter.Visible = stamping;
            Text = stamping ? "图框打印PDF" : "图框打印PDF（不盖章）";
        }

        private void FrameToPDF_Load(object sender, EventArgs e)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            isPaperSpace = !db.TileMode;

            string dwgFolder = Path.GetDirectoryName(doc.Name);
            // An unsaved drawing's name has no folder part, so the Personal folder is used
            // instead; output always goes to a PDF subfolder.
            tbFolder.Text = Path.Combine(dwgFolder != "" ? dwgFolder : System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "PDF");
            cbStyle.DataSource = PlotSettingsValidator.Current.GetPlotStyleSheetList().Cast<string>().ToList();
            cbStyle.Text = Commands.ReadIniValue("打印信息", "打印样式", "monochrome.ctb");
            ckActualSize.Checked = Commands.ReadIniValue("打印信息", "按比例打印", "否") == "是";

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                foreach (BlockReference br in db.GetBlockRefsInCurrentSpace(FrameArgs.GetAllFrameNames()))
                {
                    var info = GetPlotInfo(br);
                    frameStamps.Add(br.ObjectId, info);
                    // Cell order follows the designer columns: print check (initially on), number,
                    // version, title, paper size, and scale shown as 1:N.
                    int i = dgvFrames.Rows.Add(true, info.FrameNo, br.ObjectId.GetAttributeInBlockReference("版次"), info.FrameDrawingName, info.FrameSize, "1:" + info.FrameScale);
                    dgvFrames.Rows[i].Tag = br.ObjectId;
                }
                trans.Commit();
            }
            if (frameStamps.Count == 0)
            {
                MessageBox.Show("当前空间没有图框。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
                return;
            }
            ucPrinter.FrameStamps = frameStamps;
        }

        /// <summary>
        /// 图框的打印信息：图号、图名、图幅、比例，阶段和专业（读取项目信息时写入的 XData），签章点位（图框属性位置）
        /// </summary>
        private ServerArgs.PDFPlotInfoExt GetPlotInfo(BlockReference br)
        {
            // Missing or non-numeric XData leaves stage and subject at 0, since TryParse sets its
            // out value to zero on failure.
            int.TryParse(br.ObjectId.GetXDataValue("STAGE"), out int stage);
            int.TryParse(br.ObjectId.GetXDataValue("SUBJECT"), out int subject);
            // FrameScale is the absolute X insertion scale rounded to an integer, so a frame
            // inserted at 100 or mirrored at -100 shows 1:100. A block name missing from
            // dicFramePara makes the FrameSize lookup throw.
            var info = new ServerArgs.PDFPlotInfoExt
            {
                FrameStage = stage,
                FrameSubject = subject,
                FrameNo = br.ObjectId.GetAttributeInBlockReference("图号"),
                FrameDrawingName = br.ObjectId.GetAttributeInBlockReference("图纸名称").Replace("\n", " "),
                FrameSize = FrameArgs.dicFramePara[br.GetBlockName()],
                FrameScale = Convert.ToInt32(Math.Abs(br.ScaleFactors.X)),
            };
            foreach (ObjectId id in br.AttributeCollection)
            {
                var att = id.GetObject(OpenMode.ForRead) as AttributeReference;
                // This is a reverse lookup from tag to property name. When no tag matches,
                // FirstOrDefault yields a default pair whose Key is null, so that attribute is
                // skipped.
                var key = dicStampTags.FirstOrDefault(d => d.Value == att.Tag).Key;
                if (key != null)
                {
                    // Reflection sets the PDFPlotInfoExt property named by the key, storing the
                    // attribute position in drawing coordinates rounded to whole units; ToSheet
                    // converts it later.
                    info.GetType().GetProperty(key).SetValue(info, new System.Drawing.Point(Convert.ToInt32(att.Position.X), Convert.ToInt32(att.Position.Y)), null);
                }
            }
            return info;
        }

        private void buttonFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = tbFolder.Text;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                tbFolder.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void ckAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvFrames.Rows)
            {
                row.Cells[0].Value = ckAll.Checked;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Commits a check box still in edit, so its value counts in the selection below.
            dgvFrames.EndEdit();
            var ids = dgvFrames.Rows.Cast<DataGridViewRow>().Where(d => (bool)d.Cells[0].Value).Select(d => (ObjectId)d.Tag).ToList();
            if (ids.Count == 0)
            {
                MessageBox.Show("未选择图框。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Commands.WriteIniValue("打印信息", "打印样式", cbStyle.Text);
            Commands.WriteIniValue("打印信息", "按比例打印", ckActualSize.Checked ? "是" : "否");
            Directory.CreateDirectory(tbFolder.Text);
            Hide();

            Database db = HostApplicationServices.WorkingDatabase;
            Editor ed = db.GetDocument().Editor;
            var stamps = new List<ObjectId>();
            if (stamping)
            {
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    // 按图框专业分组盖章
                    foreach (var group in ids.Select(d => trans.GetObject(d, OpenMode.ForRead) as BlockReference).GroupBy(d => d.ObjectId.GetAttributeInBlockReference("专业")))
                    {
                        // Frames are grouped by their 专业 attribute and stamped one group at a
                        // time, with the placed stamp ids gathered in stamps for erasing after
                        // plotting. A failed group is reported, and printing goes on.
                        if (!ucPrinter.StartStamp(db, group.ToList(), group.Key, out string error, ref stamps, isPaperSpace))
                        {
                            MessageBox.Show("盖章失败：" + error, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    trans.Commit();
                }
            }

            var files = new Dictionary<string, ServerArgs.PDFPlotInfo>();
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                foreach (ObjectId id in ids)
                {
                    var frame = trans.GetObject(id, OpenMode.ForRead) as BlockReference;
                    var info = frameStamps[id];
                    string name = info.FrameNo + "_" + info.FrameDrawingName;
                    // Characters invalid in file names are dropped; number 01/02 with title 平面图
                    // gives 0102_平面图.pdf.
                    name = new string(name.Where(d => !Path.GetInvalidFileNameChars().Contains(d)).ToArray());
                    string file = Path.Combine(tbFolder.Text, name + ".pdf");
                    FrameTools.PlotFrame(isPaperSpace, frame, cbStyle.Text, FrameTools.GetActuralPaperSize(frame.GetBlockName()), file, ckActualSize.Checked, "DWG To PDF.pc3");
                    // Only files that exist after plotting get sheet coordinates and count toward
                    // the final message.
                    if (File.Exists(file))
                    {
                        files[file] = ToSheet(info, frame, file, ckActualSize.Checked);
                        ed.WriteMessage("\n已打印 " + file);
                    }
                }
                trans.Commit();
            }

            // Stamps are erased in their own transaction only after every plot is done; null ids
            // are skipped.
            if (stamps.Count > 0)
            {
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    foreach (ObjectId id in stamps.Where(d => d != ObjectId.Null))
                    {
                        trans.GetObject(id, OpenMode.ForWrite).Erase();
                    }
                    trans.Commit();
                }
            }

            if (stamping)
            {
                foreach (var file in files)
                {
                    SetPDFPlotInfo(file.Key, file.Value);
                }
            }
            MessageBox.Show($"已打印 {files.Count} 个PDF文件到\n{tbFolder.Text}", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 签章点位由图形坐标换成打印出的 PDF 页面上的毫米坐标（图框块按 1:1 毫米绘制）：
        /// 同 FrameTools.PlotFrame，图框居中打印，缩放到页面内（加长图框按比例打印时为 1:1），加长图框的页面是其基本图幅
        /// </summary>
        private static ServerArgs.PDFPlotInfo ToSheet(ServerArgs.PDFPlotInfoExt info, BlockReference frame, string file, bool useActualSize)
        {
            // Applying the inverse block transform to a copy gives the frame's extents in block
            // units, which are paper millimetres, whatever the insertion point, scale or rotation.
            Matrix3d toBlock = frame.BlockTransform.Inverse();
            Extents3d box = frame.GetTransformedCopy(toBlock).GeometricExtents;
            iText.Kernel.Geom.Rectangle page;
            using (PdfDocument doc = new PdfDocument(new PdfReader(file))) page = doc.GetPage(1).GetMediaBox();
            // Media boxes are in points, at 72 per inch, so multiplying by 25.4/72 gives
            // millimetres; for example, 841.89 points becomes 297 mm.
            double w = box.MaxPoint.X - box.MinPoint.X, h = box.MaxPoint.Y - box.MinPoint.Y, pw = page.GetWidth() * 25.4 / 72, ph = page.GetHeight() * 25.4 / 72;
            // Scale is 1 for a lengthened frame (name with +) printed to scale; otherwise it is
            // the tighter fit ratio. For example, an A1+1/2 frame of 1261 × 594 on an 841 × 594
            // page gives min(0.667, 1) = 0.667.
            double scale = useActualSize && frame.Name.Contains("+") ? 1 : Math.Min(pw / w, ph / h);
            var ppi = new ServerArgs.PDFPlotInfo();
            // Copies every property declared on PDFPlotInfo from info, converting only Point
            // values.
            foreach (var p in typeof(ServerArgs.PDFPlotInfo).GetProperties())
            {
                object value = p.GetValue(info, null);
                if (value is System.Drawing.Point pt)
                {
                    var sheet = new Point3d(pt.X, pt.Y, 0).TransformBy(toBlock);
                    // The point is taken into block space, measured from the frame's lower-left
                    // corner, scaled, and then shifted by half the unused page to match the
                    // centred plot. Continuing the example, a point 100 mm right of and above that
                    // corner lands at (0 + 66.7, 98.9 + 66.7), which is about (67, 166).
                    value = new System.Drawing.Point(Convert.ToInt32((pw - scale * w) / 2 + scale * (sheet.X - box.MinPoint.X)), Convert.ToInt32((ph - scale * h) / 2 + scale * (sheet.Y - box.MinPoint.Y)));
                }
                p.SetValue(ppi, value, null);
            }
            return ppi;
        }

        /// <summary>
        /// 写入图签信息（PDF 文档属性，DesignMan 签章时读取）
        /// </summary>
        private static void SetPDFPlotInfo(string file, ServerArgs.PDFPlotInfo ppi)
        {
            string tmp = file + ".tmp";
            using (PdfDocument doc = new PdfDocument(new PdfReader(file), new PdfWriter(tmp)))
            {
                // Each PDFPlotInfo property is stored as a custom document-info entry named after
                // the property, holding its ToString text.
                doc.GetDocumentInfo().SetMoreInfo(ppi.GetType().GetProperties().ToDictionary(d => d.Name, d => d.GetValue(ppi, null).ToString()));
            }
            // The reader holds the source open while the writer runs, so output goes to file.tmp,
            // which then overwrites the original and is deleted.
            File.Copy(tmp, file, true);
            File.Delete(tmp);
        }
    }
}
