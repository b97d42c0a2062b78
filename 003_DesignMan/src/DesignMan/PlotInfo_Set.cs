/*
 * Writes plot metadata into the document-info dictionary of a batch of PDF files, and maintains a
 * positioning table of stamp coordinates kept as sheets of STAMP.xlsx. On load, the sheet names
 * fill comboBoxTable, and choosing a sheet loads its rows into the shared static pdfSizePoints
 * list, which both buttons then read. Saving first stores the dialog's choices in the registry,
 * then reads each PDF's existing plot info and, as the three "设置" checkboxes allow, overwrites
 * project, title and stamp-position fields before writing the file back through a temporary copy.
 * The export button runs the other way: it takes positions from the PDFs' plot info, merges them
 * into the loaded rows and saves the whole sheet back to the workbook.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Authen;
using Authen.RESTAPI;
using DesignMan.Properties;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout;
using Microsoft.Win32;
using OfficeOpenXml;
using Path = System.IO.Path;
using Point = System.Drawing.Point;
using Rectangle = iText.Kernel.Geom.Rectangle;

namespace DesignMan
{
    public partial class PlotInfo_Set : Form
    {
        /// <summary>
        /// One row of a positioning sheet. GetSizePoints reads columns 0 to 9 into these properties
        /// in this order, and the export writes property values back under a ten-column header.
        /// When saving, every property whose name also exists on the plot-info object is copied
        /// onto it by reflection, so renaming a property changes what gets written.
        /// </summary>
        internal class FrameSizePoint
        {
            public int Id { get; set; }
            public string Type { get; set; }
            public string Size { get; set; }
            /// <summary>
            /// Width and Height are in millimetres. They are compared with the PDF page box after
            /// ConvertUnit, using the ±10 tolerance in isSameSize.
            /// </summary>
            public int Width { get; set; }
            public int Height { get; set; }
            /// <summary>
            /// The five point properties come from sheet text that GetPoint parses.
            /// </summary>
            public Point FrameStampPlotPoint { get; set; }
            public Point FrameStampRegisteredPoint1 { get; set; }
            public Point FrameStampRegisteredPoint2 { get; set; }
            public Point FrameStampElsePoint { get; set; }
            public Point FrameQRCoderPoint { get; set; }
        }
        private Button btSave;
        private Button btCancel;
        private Label lbSrc;
        public  TextBox textBoxSearch;
        private PictureBox pbClear;
        private ComboBox comboBoxProjectSlug;
        private ComboBox comboBoxStage;
        private Label label1;
        private Label label2;
        private Label label3;
        private ComboBox comboBoxSubject;
        /// <summary>
        /// Static, so the list persists across instances of the dialog; each constructor call
        /// replaces it with the files that dialog works on.
        /// </summary>
        private static List<string> fileNames = new List<string>();
        private CheckBox checkBoxAutoSize;
        private Label label10;
        private ComboBox comboBoxSize;
        /// <summary>
        /// Set by the slug handler. proDetail.ListStage is indexed by comboBoxStage.SelectedIndex
        /// when saving, which only works because the stage combo is built from the same list in the
        /// same order.
        /// </summary>
        private Project project = new Project();
        private ProjectDetail proDetail = new ProjectDetail();
        /// <summary>
        /// Holds the result of the last search; the slug handler looks projects up in it by slug.
        /// </summary>
        private static List<Project> projects  = new List<Project>();
        private Button buttonImport;
        /// <summary>
        /// Captures a number and a word from subject strings, so "(5, 'Arch')" yields a=5 and
        /// b=Arch.
        /// </summary>
        private string pattern = @"\((?<a>\d+), '(?<b>\w+)'\)";
        private Label label12;
        /// <summary>
        /// Maps subject id to display name; saving maps the selected name back to its id.
        /// </summary>
        private Dictionary<int, string> dicSubjects = new Dictionary<int, string>();
        private ComboBox comboBoxType;
        /// <summary>
        /// Points per millimetre (72 / 25.4). Dividing a PDF size by it gives millimetres, e.g.
        /// 595.28 pt / 2.8346 ≈ 210 mm.
        /// </summary>
        private static readonly double pdfUnit = 2.834645669291339;
        /// <summary>
        /// Rows of the currently selected sheet. GetSizePoints replaces them, and the export may
        /// append new rows to them.
        /// </summary>
        private static List<FrameSizePoint> pdfSizePoints = new List<FrameSizePoint>();
        private ComboBox comboBoxTable;
        private Label label4;
        /// <summary>
        /// Resolved against the working directory once, when the form is built, not against the
        /// executable's folder.
        /// </summary>
        private string stampDataFile = Path.Combine(Directory.GetCurrentDirectory(), "STAMP.xlsx");
        private Label label5;
        private ComboBox comboBoxTitleMethon;
        private CheckBox checkBoxSetProject;
        private CheckBox checkBoxSetTitle;
        private CheckBox checkBoxSetPoint;

        /// <summary>
        /// The Tags link each checkbox to the combo it controls, and both CheckedChanged handlers
        /// cast Tag to ComboBox. They must be set after InitializeComponent has created the
        /// controls. The auto-size box disables its combo when checked, while the other three
        /// enable theirs.
        /// </summary>
        public PlotInfo_Set(List<string> pdfFileNames)
        {
            InitializeComponent();
            fileNames = pdfFileNames;
            checkBoxAutoSize.Tag = comboBoxSize;
            checkBoxSetProject.Tag = comboBoxProjectSlug;
            checkBoxSetTitle.Tag = comboBoxTitleMethon;
            checkBoxSetPoint.Tag = comboBoxType;
        }

        /// <summary>
        /// 读取 Excel 文件的到 List<List<object>>.
        /// </summary>
        /// <param name="FilePath">文件路径</param>
        /// <param name="sheetName">表格名称</param>
        /// <param name="ignoreRow">忽略标题行</param>
        /// <returns></returns>
        public List<List<object>> ReadXLS(string FilePath, string sheetName, int ignoreRow = 0)
        {
            // Reads rows ignoreRow+1 through the sheet's last used row, across all used columns.
            List<List<object>> listData = new List<List<object>>();
            var fileInfo = new FileInfo(FilePath);
            using (var excelPackage = new ExcelPackage(fileInfo))
            {
                try
                {
                    var worksheet = excelPackage.Workbook.Worksheets[sheetName];
                    var columnCount = worksheet.Dimension.End.Column;
                    // rowNumber is evaluated once, when the loop starts, as the last row in the
                    // used range.
                    for (int rowNumber = worksheet.Dimension.End.Row, row = ignoreRow + 1;
                        row <= rowNumber;
                        row++)
                    {
                        List<object> rowData = new List<object>();
                        for (int columnNumber = 1; columnNumber <= columnCount; columnNumber++)
                        {
                            // Null cells are skipped rather than added, so a blank cell moves
                            // every later value one position left. Callers index columns by
                            // position, so rows must have no gaps before their last value.
                            if (worksheet.Cells[row, columnNumber].Value != null)
                            {
                                // Every value is stored as a trimmed string, even though the list
                                // type is object.
                                rowData.Add(worksheet.Cells[row, columnNumber].Value?.ToString().Trim());
                            }
                        }
                        listData.Add(rowData);
                    }
                }
                catch (Exception)
                {
                }
            }

            return listData;
        }
        #region [-- Som交互事件 --]
        /// <summary>
        /// 窗体绘制事件，绘制四周边线.
        /// </summary>
        private void PDFStamp_Paint(object sender, PaintEventArgs e)
        {
            // The pen and the graphics object are created on each paint and disposed after Args
            // draws the line under the search box.
            Pen p = new Pen(Args.Fore, 1);
            Graphics g = this.CreateGraphics();
            Args.DrawBottomLine(p, g, textBoxSearch);
            p.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// 鼠标经过显示前景色.
        /// </summary>
        private void Bt_Enter(object sender, EventArgs e)
        {
            // Swaps to the strong colour scheme from Args while the pointer is over the button.
            Button bt = sender as Button;
            bt.BackColor = Args.Strong;
            bt.ForeColor = Args.Back;
        }

        /// <summary>
        /// 鼠标离开显示背景色.
        /// </summary>
        private void Bt_Leave(object sender, EventArgs e)
        {
            Button bt = sender as Button;
            bt.BackColor = Args.Back;
            bt.ForeColor = Args.Fore;
        }
        #endregion

        #region [-- 事件 --]
        /// <summary>
        /// 窗体加载,
        /// </summary>
        private void PlotInfo_Set_Load(object sender, EventArgs e)
        {
            // Restores saved control values before the lists are filled, so a saved search text
            // can trigger the search below.
            ReadArgs();
            if (!File.Exists(stampDataFile))
            {
                string msg = "\n缺少定位文件" + stampDataFile;
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Assigning the sheet list makes comboBoxTable select its first sheet, and its
            // SelectedIndexChanged handler loads that sheet into pdfSizePoints. The size list
            // built next depends on that load, so these two steps cannot swap order.
            using (var pkg = new ExcelPackage(new FileInfo(stampDataFile)))
            {
                comboBoxTable.DataSource = pkg.Workbook.Worksheets.Select(d => d.Name).ToList();
            }
            // Sizes are deduplicated and sorted descending as strings, so "A3" precedes "A0".
            comboBoxSize.DataSource = pdfSizePoints.Select(d => d.Size)
                .Distinct()
                .OrderByDescending(d => d)
                .ToList();
            // The order of these lists matters to saving: only the exact text "专业-阶段-图号-图名"
            // selects the dash rule, and any other title-rule text falls to the underscore rule.
            comboBoxType.DataSource = new List<string> { "图框", "联合图框" };
            comboBoxTitleMethon.DataSource = new List<string>() { "图号_图名", "专业-阶段-图号-图名" };

            // A second ReadArgs is needed because the search rebuilds the project, stage and
            // subject lists, wiping selections the first call restored.
            if (textBoxSearch.Text != string.Empty)
            {
                SearchProjects();
                ReadArgs();
            }
        }

        /// <summary>
        /// 获取定位表.
        /// </summary>
        /// <param name="sheetName"></param>
        private bool GetSizePoints(string sheetName)
        {
            // The list is cleared first, so if parsing fails it stays empty instead of holding
            // rows from the previous sheet.
            pdfSizePoints.Clear();
            try
            {
                // Skips one header row. Any short row, non-numeric cell or unparsable point throws
                // and ends up in the catch below.
                var temp = ReadXLS(stampDataFile, sheetName, 1);
                pdfSizePoints = temp.Select(d => new FrameSizePoint
                {
                    Id = Convert.ToInt32(d[0]),
                    Type = d[1].ToString(),
                    Size = d[2].ToString(),
                    Width = Convert.ToInt32(d[3]),
                    Height = Convert.ToInt32(d[4]),
                    FrameStampPlotPoint = GetPoint(d[5].ToString()),
                    FrameStampRegisteredPoint1 = GetPoint(d[6].ToString()),
                    FrameStampRegisteredPoint2 = GetPoint(d[7].ToString()),
                    FrameStampElsePoint = GetPoint(d[8].ToString()),
                    FrameQRCoderPoint = GetPoint(d[9].ToString())
                }).ToList();
                return true;
            }
            catch (Exception)
            {
                string msg = "\n源文件缺失内容，或格式不正确，请检查后重试。";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }

        /// <summary>
        /// 取得图签信息.
        /// </summary>
        private void textBoxSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Searches only on Enter with non-blank text; other keys pass through.
            if (string.IsNullOrWhiteSpace(textBoxSearch.Text) ||
                e.KeyCode != Keys.Return) return;
            SearchProjects();
        }

        /// <summary>
        /// 写入图签信息.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            // The settings are saved before validation, so they are stored even when the checks
            // below stop the save.
            KeepArgs();
            List<string> errorMsg = new List<string>();
            string temp = string.Empty;
            int success = 0;
            //验证是否可以写入.
            if (comboBoxProjectSlug.Text == string.Empty)
            {
                temp += "\n项目编号为空，请重新选择；";
                errorMsg.Add(temp);
            }
            if (comboBoxStage.Text == string.Empty)
            {
                temp += "\n阶段为空，请重新选择；";
                errorMsg.Add(temp);
            }
            if (comboBoxSubject.Text == string.Empty)
            {
                temp += "\n专业为空，请重新选择；";
                errorMsg.Add(temp);
            }

            if (errorMsg.Count > 0)
            {
                MessageBox.Show(temp, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //开始写入图签信息
            foreach (var pdf in fileNames)
            {
                // From here on, temp collects the messages for the current file only.
                temp = string.Empty;
                //读取图签信息
                ServerArgs.PDFPlotInfo ppi = new ServerArgs.PDFPlotInfo();
                PDFStamp_QRCoder.GetPDFPlotInfo(pdf, out ppi);
                //设置项目信息.
                if (checkBoxSetProject.Checked)
                {
                    // Uses element 0 of the selected stage row as the stage id.
                    ppi.FrameStage = Convert.ToInt32(proDetail.ListStage[comboBoxStage.SelectedIndex][0]);
                    // If no subject name matches, FirstOrDefault returns a default pair and the id
                    // becomes 0.
                    ppi.FrameSubject = dicSubjects.Where(d => d.Value == comboBoxSubject.Text).FirstOrDefault().Key;
                }
                string fileName = Path.GetFileNameWithoutExtension(pdf);
                //设置图名信息
                if (checkBoxSetTitle.Checked)
                {
                    // Dash rule example: "S-DS-01-Plan" gives number "01" and name "Plan";
                    // "S-DS-01-02-Plan" gives "01-02" and "Plan". With six or more parts, the
                    // parts between the fourth and the last are not used.
                    switch (comboBoxTitleMethon.Text)
                    {
                        case "专业-阶段-图号-图名":
                            if (fileName.Contains("-")
                            && fileName.Split('-').Count() >= 4)
                            {
                                if (fileName.Split('-').Count() == 4)
                                    ppi.FrameNo = fileName.Split('-')[2];
                                else
                                    ppi.FrameNo = fileName.Split('-')[2] + "-" + fileName.Split('-')[3];
                                ppi.FrameDrawingName = fileName.Split('-')[fileName.Split('-').Count() - 1];
                            }
                            else
                            {
                                // A name that does not fit the rule but is under 10 characters is
                                // used whole as both number and name. Longer names get an error
                                // message, but the file is still saved with its existing title
                                // fields.
                                if (fileName.Length < 10)
                                {
                                    ppi.FrameNo = fileName ?? "";
                                    ppi.FrameDrawingName = fileName ?? "";
                                }
                                else
                                    temp += "\n" + fileName + " 不满足 " +  comboBoxTitleMethon.Text + " 的格式要求；";
                            }

                            break;
                        default:
                            // Underscore rule example: "A-01_Plan_v2" gives number "A-01" and name
                            // "Plan"; later segments are ignored.
                            if (fileName.Contains("_")
                            && fileName.Split('_').Count() >= 2)
                            {
                                ppi.FrameNo = fileName.Split('_')[0];
                                ppi.FrameDrawingName = fileName.Split('_')[1];
                            }
                            else
                            {
                                if (fileName.Length < 10)
                                {
                                    ppi.FrameNo = fileName ?? "";
                                    ppi.FrameDrawingName = fileName ?? "";
                                }
                                else
                                    temp += "\n" + fileName + " 不满足 " + comboBoxTitleMethon.Text + " 的格式要求；";
                            }

                            break;
                    }
                }

                //设置出图位置
                if (checkBoxSetPoint.Checked)
                {
                    using (PdfDocument pdfDoc = new PdfDocument(new PdfReader(pdf)))
                    {
                        // Rotation and size are taken from page 1 only; other pages are not
                        // examined.
                        ppi.FrameAngle = pdfDoc.GetPage(1).GetRotation();
                        Rectangle pagesize = ConvertUnit(pdfDoc.GetPage(1).GetMediaBox());
                        FrameSizePoint temppoint = null;
                        // The swap is skipped when either the width is near 210 mm or the height
                        // is near 297 mm. Otherwise a portrait page, e.g. 420×594, gets 90° added
                        // to its angle and is matched as 594×420.
                        if (!isSameSize(pagesize.GetWidth(), 210)
                           && !isSameSize(pagesize.GetHeight(), 297))
                        {
                            if (pagesize.GetWidth() < pagesize.GetHeight())
                            {
                                //纵图
                                ppi.FrameAngle += 90;
                                pagesize = new Rectangle(pagesize.GetHeight(), pagesize.GetWidth());
                            }
                        }

                        // Rows whose Type occurs anywhere in the full file path win first. If none
                        // do, rows of the type chosen in comboBoxType are used.
                        var points = pdfSizePoints.Where(d => pdf.Contains(d.Type));
                        if (!points.Any())
                            points = pdfSizePoints.Where(d => d.Type == comboBoxType.Text);

                        // If the path-selected rows have no size match, a second lookup by the
                        // chosen type and size is tried before giving up.
                        temppoint = points.Where(d => GetSize(pagesize, d)).FirstOrDefault();
                        if (temppoint == null)
                            temppoint = pdfSizePoints.Where(d => d.Type == comboBoxType.Text && GetSize(pagesize, d)).FirstOrDefault();

                        if (temppoint != null)
                        {
                            // Size is set explicitly, and then each same-named property is copied.
                            // The inner loop stops at the first name match.
                            ppi.FrameSize = temppoint.Size;
                            foreach (var item in ppi.GetType().GetProperties())
                            {
                                foreach (var temp1 in temppoint.GetType().GetProperties())
                                {
                                    if (item.Name == temp1.Name)
                                    {
                                        item.SetValue(ppi,temp1.GetValue(temppoint, null));
                                        break;
                                    }
                                }
                            }
                               
                        }
                        else
                        {
                            // With no matching row the file is skipped without being written. The
                            // continue also bypasses the per-file message add below, so the
                            // message is added here instead.
                            temp +=  "\n" + comboBoxTable.Text + "定位表不支持 " + fileName + " 的"
                                     + $" {pagesize.GetWidth()}x{pagesize.GetHeight()} 图幅；";
                            errorMsg.Add(temp);
                            continue;
                        }
                    }
                }
                //尝试保存
                if (SetPDFPlotInfo(pdf, ppi)) ++success;
                else temp += "\n" + fileName + " 设置信息失败；";
                if (temp != string.Empty) errorMsg.Add(temp);
            }
            // The failure count is the file count minus successes, so files skipped for size also
            // count as failures.
            string message = String.Format("修改成功 {0} 个PDF文件。", success);
            if(fileNames.Count-success > 0)
                message += String.Format("修改失败 {0} 个。", fileNames.Count - success);
            if (errorMsg.Count > 0) message += "\n" + String.Join("\n", errorMsg);
            MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 匹配图纸尺寸.
        /// </summary>
        bool GetSize(Rectangle pagesize,FrameSizePoint fsp)
        {
            // With auto-size on, both dimensions must be within the tolerance, e.g. a 594×420 page
            // matches a 597×422 row. With it off, only the size label has to equal the selected
            // size, whatever the page dimensions.
            return checkBoxAutoSize.Checked
                ? isSameSize(pagesize.GetWidth(), fsp.Width) && isSameSize(pagesize.GetHeight(), fsp.Height)
                : fsp.Size == comboBoxSize.Text;
        }

        /// <summary>
        /// 图纸定位更新.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            // The header row is added first, so the sheet is always rewritten with it in row 1.
            List<object[]> listData = new List<object[]>();
            object[] titles = { "序号", "类型", "图幅", "宽度", "高度", "出图签章", "注册章1", "注册章2", "其他章", "二维码章" };
            listData.Add(titles);
            // Reloads the selected sheet from disk, so rows added by a previous export that was
            // never saved are dropped.
            if (!GetSizePoints(comboBoxTable.Text)) return;
            foreach (var pdf in fileNames)
            {
                ServerArgs.PDFPlotInfo ppi;
                // PDFs whose plot info cannot be read are skipped and not reported.
                if (!Args.GetPDFPlotInfo(pdf, out ppi)) continue;
                // An existing row is identified by the chosen type together with the PDF's
                // recorded size label.
                var temppoint = pdfSizePoints.Where(d => d.Type == comboBoxType.Text && d.Size == ppi.FrameSize).FirstOrDefault();
                if (temppoint == null)
                {
                    using (PdfDocument pdfDoc = new PdfDocument(new PdfReader(pdf)))
                    {
                        // The new row's Width and Height come from the raw page box in
                        // millimetres, without the portrait swap that saving applies.
                        Rectangle pagesize = ConvertUnit(pdfDoc.GetPage(1).GetMediaBox());
                        // The new Id is one past the current count, e.g. 12 rows give Id 13.
                        temppoint = new FrameSizePoint
                        {
                            Id = pdfSizePoints.Count + 1,
                            Type = comboBoxType.Text,
                            Size = ppi.FrameSize,
                            Width = Convert.ToInt32(pagesize.GetWidth()),
                            Height = Convert.ToInt32(pagesize.GetHeight()),
                            FrameStampPlotPoint = ppi.FrameStampPlotPoint,
                            FrameStampRegisteredPoint1 = ppi.FrameStampRegisteredPoint1,
                            FrameStampRegisteredPoint2 = ppi.FrameStampRegisteredPoint2,
                            FrameStampElsePoint = ppi.FrameStampElsePoint,
                            FrameQRCoderPoint = ppi.FrameQRCoderPoint
                        }; 
                        pdfSizePoints.Add(temppoint);
                    }
                }
                else
                {
                    temppoint.FrameStampPlotPoint = ppi.FrameStampPlotPoint;
                    temppoint.FrameStampRegisteredPoint1 = ppi.FrameStampRegisteredPoint1;
                    temppoint.FrameStampRegisteredPoint2 = ppi.FrameStampRegisteredPoint2;
                    temppoint.FrameStampElsePoint = ppi.FrameStampElsePoint;
                    temppoint.FrameQRCoderPoint = ppi.FrameQRCoderPoint;
                }
            }
            foreach (var p in pdfSizePoints)
            {
                List<object> data = new List<object>();
                // Values go into the row in property order, which must line up with the ten header
                // titles above.
                p.GetType().GetProperties().ToList().ForEach(d => data.Add(d.GetValue(p, null)));
                listData.Add(data.ToArray());
            }

            if (listData.Count > 0)
            {
                // Excel
                using (var pkg = new ExcelPackage(new FileInfo(stampDataFile)))
                {
                    if (!pkg.Workbook.Worksheets.Select(d => d.Name).ToList().Contains(comboBoxTable.Text))
                        pkg.Workbook.Worksheets.Add(comboBoxTable.Text);
                    var worksheet = pkg.Workbook.Worksheets[comboBoxTable.Text];
                    // The end column letter is char 64 plus the column count, so ten columns give
                    // "J" and a header plus five rows give "A1:J6". This only works up to 26
                    // columns.
                    worksheet.Cells[
                            String.Format("A{0}:{1}{2}", 1, char.ConvertFromUtf32(listData[0].Length + 64), listData.Count())]
                        .LoadFromArrays(listData);
                    System.Windows.Forms.SaveFileDialog saveFileDialog =
                        new System.Windows.Forms.SaveFileDialog { Filter = "xlsx(*.xlsx)|*.xlsx|xls(*.xls)|*.xls" };
                    // Overwrites STAMP.xlsx in place, including all other sheets as loaded.
                    pkg.SaveAs(new FileInfo(stampDataFile));
                    string msg = "\n点位更新成功。";
                    MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        
        /// <summary>
        /// 更新搜索.
        /// </summary>
        private void pbClear_Click(object sender, EventArgs e)
        {
            SearchProjects();
        }

        /// <summary>
        /// 搜索项目.
        /// </summary>
        private void SearchProjects()
        {
            // Keywords are OR-ed and split on runs of spaces. Empty text lists every project.
            string[] kws = textBoxSearch.Text.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // The project list is fetched again on every search, and matching is case-sensitive on
            // Slug.
            projects = ServerArgs.GetProjects().Where(d => kws.Length == 0 || kws.Any(k => d.Slug.Contains(k))).ToList();
            if (projects.Count > 0)
            {
                // Replacing the slug list moves the selection, and the slug handler then reloads
                // stages and subjects.
                comboBoxProjectSlug.DataSource = projects.Select(d => d.Slug).ToList();
            }
            else
            {
                string msg = "\n未找到相关项目编号";
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // An empty list leaves no slug text, so saving stops at the project-number check.
                comboBoxProjectSlug.DataSource = new List<string>();
            }
        }

        /// <summary>
        /// 修改项目编号，重新加载项目设计阶段和专业.
        /// </summary>
        private void comboBoxProjectSlug_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxProjectSlug.Text != string.Empty)
            {
                // Looks the project up in the last search result by its slug text.
                project = projects.Where(d => d.Slug == comboBoxProjectSlug.Text).FirstOrDefault();
                proDetail = ServerArgs.GetProjectDetail(project);
                // Each stage is shown as its elements 1 and 3 joined by " / "; element 0 is the id
                // used when saving.
                comboBoxStage.DataSource = proDetail.ListStage.Select(d=>$"{d[1]} / {d[3]}").ToList();
                // A subject string that does not match the pattern gives an empty number and
                // Convert.ToInt32 throws. Two subjects with the same id make ToDictionary throw.
                dicSubjects = proDetail.ListSubject.ToDictionary(
                    d => Convert.ToInt32(Regex.Match(d, pattern).Groups["a"].Value),
                    d => Regex.Match(d, pattern).Groups["b"].Value);
                comboBoxSubject.DataSource = dicSubjects.Values.ToList();
            }
            else
            {
                comboBoxStage.DataSource = new List<string>();
                comboBoxSubject.DataSource = new List<string>();
            }
        }

        /// <summary>
        /// 是否自动识别控制选择联动控制.
        /// </summary>
        private void checkBoxSize_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            ComboBox cob = cb.Tag as ComboBox;
            // Inverted on purpose: while auto-detect is checked, the manual size choice is
            // disabled.
            cob.Enabled = !cb.Checked;
        }
        #endregion

        #region[-- 注册表读写 --]
        /// <summary>
        /// 读取用户注册表信息.
        /// </summary>
        private void ReadArgs()
        {
            // Values live under a key named after the form. A missing key means nothing has been
            // saved yet, and the defaults are kept.
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\AlviLio\\User\\" + this.Name);
            if (key != null)
            {
                // Only top-level controls are visited, and each is looked up by its Name.
                foreach (Control item in this.Controls)
                {
                    object obj;
                    obj = key.GetValue(item.Name);
                    if (obj != null)
                    {
                        // Checkboxes are stored as "是" or "否"; any other text reads as unchecked.
                        if (item is ComboBox) item.Text = obj.ToString();
                        else if (item is CheckBox) (item as CheckBox).Checked = obj.ToString() == "是";
                        else if (item is TextBox) item.Text = obj.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 保存用户注册表信息.
        /// </summary>
        private void KeepArgs()
        {
            // Creates any missing keys along the path. Labels and buttons are not saved; only
            // combo, checkbox and textbox values are.
            RegistryKey starup = Registry.CurrentUser.OpenSubKey("Software", true);
            RegistryKey key = starup.CreateSubKey("AlviLio");
            RegistryKey user = key.CreateSubKey("User");
            RegistryKey userKey = user.CreateSubKey(this.Name);
            foreach (Control item in this.Controls)
            {
                if (item is ComboBox) userKey.SetValue(item.Name, (item as ComboBox).Text);
                else if (item is CheckBox) userKey.SetValue(item.Name, (item as CheckBox).Checked == true ? "是" : "否");
                if (item is TextBox) userKey.SetValue(item.Name, (item as TextBox).Text);
            }
        }

        #endregion

        #region [-- 方法 --]
        /// <summary>
        /// 写入图签信息.
        /// </summary>
        private static bool SetPDFPlotInfo(string file, ServerArgs.PDFPlotInfo ppi)
        {
            // iText cannot write over the file it is reading, so the result goes to a temporary
            // file and is copied over the original afterwards.
            string tmp = Authen.Args.GetTmpPdf();
            PdfDocument doc = new PdfDocument(new PdfReader(file), new PdfWriter(tmp));
            Document document = new Document(doc);
            try
            {
                // Every property is written as a string entry. A null property value throws there,
                // which makes the method return false without changing the original.
                Dictionary<string, string> dic =
                    ppi.GetType().GetProperties().ToDictionary(d => d.Name, d => d.GetValue(ppi, null).ToString());
                doc.GetDocumentInfo().SetMoreInfo(dic);
                doc.Close();
                document.Close();
            }
            catch (Exception)
            {
                doc.Close();
                document.Close();
                return false;
            }
            try
            {
                // The temporary file is deleted only after the copy succeeds; if the copy fails,
                // it is left behind.
                File.Copy(tmp, file, true);
                File.Delete(tmp);
                return true;
            }
            catch
            {
                return false;
            }
            
        }

        /// <summary>
        /// 计算尺寸.
        /// </summary>
        private static bool isSameSize(float size,float compareSize)
        {
            // A tolerance of under 10 units: 205 against 210 matches, but 220 does not, because a
            // difference of exactly 10 fails.
            return Math.Abs(size - compareSize) < 10;
        }

        /// <summary>
        /// 读取坐标.
        /// </summary>
        private static Point GetPoint(string content)
        {
            // Parses text like "{X=120,Y=-35}" into (120, -35), the form
            // System.Drawing.Point.ToString produces. Text without a match gives an empty group,
            // which throws inside Convert.ToInt32.
            string pattern = @"\{X=(?<a>\-?\d+),Y=(?<b>\-?\d+)\}";
            return new Point(Convert.ToInt32(Regex.Match(content, pattern).Groups["a"].Value),
                Convert.ToInt32(Regex.Match(content, pattern).Groups["b"].Value));
        }

        /// <summary>
        /// 坐标转换.
        /// </summary>
        private static Rectangle ConvertUnit(Rectangle pagesize)
        {
            // Returns a rectangle at the origin in whole millimetres, e.g. 841.89×595.28 pt
            // becomes 297×210. Convert.ToInt32 rounds halves to even.
            return new Rectangle(Convert.ToInt32(pagesize.GetWidth() / pdfUnit),
                Convert.ToInt32(pagesize.GetHeight() / pdfUnit));
        }

        /// <summary>
        /// 读取出图表.
        /// </summary>
        private void comboBoxTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching sheets replaces pdfSizePoints. A failed load shows a message and leaves
            // the list empty.
            GetSizePoints(comboBoxTable.Text);
        }

        /// <summary>
        /// 是否自动填充设置信息.
        /// </summary>
        private void checkBoxSetProject_CheckedChanged(object sender, EventArgs e)
        {
            // One handler serves the three "设置" checkboxes. The combo in each Tag is enabled only
            // while its box is checked.
            CheckBox cb = sender as CheckBox;
            ComboBox cob = cb.Tag as ComboBox;
            cob.Enabled = cb.Checked;
        }
        #endregion
    }
}
