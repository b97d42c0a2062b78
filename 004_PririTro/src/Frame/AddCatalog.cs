/*
 * Builds a drawing catalog for the active ZwCAD drawing from the frame blocks found in a chosen
 * set of DWG files. The list view holds the files. Every change to it, to the layout option, or to
 * the subject and stage choices rescans all listed files into allData and splits the result into
 * frames, material lists and notices. Check then drops older versions and rejects duplicate
 * numbers. Only after Check succeeds, and for a user with the 绘图员 permission, can OK insert the
 * catalog frame, number its pages and draw a six-column table of every entry. The chosen subject,
 * stage, version and date are saved to the ini settings for the next run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using DotNetARX;
using Authen;

namespace PririTro.Frame
{
    /// <summary>
    /// 添加图纸目录窗口
    /// </summary>
    public partial class AddCatalog : Form
    {
        #region 数据

        /// <summary>
        /// Every matching frame read from the listed files in the last rescan; each GetDataFromDwgs
        /// call rebuilds it from empty.
        /// </summary>
        private List<FrameDatum> allData = new List<FrameDatum>();
        /// <summary>
        /// Frames whose size is not A4, sorted by number. Check replaces it with its deduplicated
        /// form, which is null when duplicates are found. OK also moves entries numbered with "修-"
        /// from here into noteData.
        /// </summary>
        private List<FrameDatum> frameData = new List<FrameDatum>();
        /// <summary>
        /// A4 frames whose title contains 材料表; in the table they all share one row.
        /// </summary>
        private List<FrameDatum> equipData = new List<FrameDatum>();
        /// <summary>
        /// A4 frames whose title contains 通知单, sorted by number; they are listed after the drawings
        /// in the table.
        /// </summary>
        private List<FrameDatum> noteData = new List<FrameDatum>();
        /// <summary>
        /// Full paths rebuilt from the list view by GetAllDwgs, used to skip files that are already
        /// listed.
        /// </summary>
        private List<string> allDwgs = new List<string>();
        /// <summary>
        /// Captured once when the form is built, so later document switches do not change it. Load
        /// treats a value with no directory part as an unsaved drawing.
        /// </summary>
        private string curDwg = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Name;
        /// <summary>
        /// Rows per catalog page. It sizes the table, sets the page count in GetCatPages and,
        /// multiplied by 750, gives the table break height.
        /// </summary>
        private int rowsPerPage = 26;

        #endregion

        #region 构造函数

        public AddCatalog()
        {
            InitializeComponent();
        }

        #endregion

        #region 控件事件

        /// <summary>
        /// 窗口加载
        /// </summary>
        private void AddCatalog_Load(object sender, EventArgs e)
        {
            // 无权限禁用按钮
            if (!Cmds.CheckPower(Authen.ServerArgs.SydaNor.绘图员))
            {
                buttonOK.Enabled = false;
            }

            Cmds.GetDefaultInfo();
            // 控件设置
            lvFiles.Items.Add(MakeItem(curDwg));
            // Path.GetDirectoryName gives an empty string for a bare file name, so an empty path
            // column means the active drawing has never been saved and no catalog can be built.
            if (lvFiles.Items[0].SubItems[1].Text == "")
            {
                MessageBox.Show("请先保存当前文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
                return;
            }
            // Assigning the data sources and texts can raise SelectedIndexChanged, which rescans
            // the files each time; the explicit rescan at the end runs once all saved values are
            // restored.
            cbSubject.DataSource = Cmds.si.ListDataSubjects.Select(d => d.Subject_name).ToList();
            cbSubject.Text = Commands.ReadIniValue("图框信息", "专业", Cmds.defaultSubject);
            cbStage.DataSource = Cmds.si.ListDataStages.Select(d => d.Stage_name).ToList();
            // Stage falls back to the first stage name when nothing is saved; version falls back
            // to A and date to today, in the picker's yyyy.MM.dd form.
            cbStage.Text = Commands.ReadIniValue("图框信息", "阶段", Cmds.si.ListDataStages.Select(d => d.Stage_name).FirstOrDefault());
            tbVersion.Text = Commands.ReadIniValue("图框信息", "版次", "A");
            dtpDate.Text = Commands.ReadIniValue("图框信息", "日期", DateTime.Now.ToString("yyyy.MM.dd"));
            GetDataFromDwgs();
        }

        /// <summary>
        /// 确认添加
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // 隐藏主窗口
            Hide();

            // 保存设置
            Commands.WriteIniValue("图框信息", "专业", cbSubject.Text);
            Commands.WriteIniValue("图框信息", "阶段", cbStage.Text);
            Commands.WriteIniValue("图框信息", "版次", tbVersion.Text);
            Commands.WriteIniValue("图框信息", "日期", dtpDate.Text);

            // 获取数据库
            Database db = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                // 生成图号
                string numFrame = frameData.FirstOrDefault()?.No;
                // Fallback number: subject alias plus stage alias plus "-000". It is kept whenever
                // the reshaping below throws, for example when there are no frames and numFrame is
                // null.
                string numManual = Cmds.si.ListDataSubjects.Where(d => d.Subject_name == cbSubject.Text).Select(d => d.Subject_alias).FirstOrDefault()
                    + Cmds.si.ListDataStages.Where(d => d.Stage_name == cbStage.Text).Select(d => d.Stage_alias).FirstOrDefault()
                    + "-000";
                try
                {
                    // A purely numeric first frame number gives an all-zero number of the same
                    // length: "0125" gives "0000", and an empty string gives "0".
                    if (IsNum(numFrame))
                    {
                        var digit = 0;
                        numManual = digit.ToString("D" + numFrame.Length.ToString());
                    }
                    else
                    {
                        // Otherwise the fallback is cut to the first frame number's length: a
                        // fallback of "XY-000" and a numFrame of "XY-01" give "XY-00". A numFrame
                        // longer than the fallback makes Substring throw, and the fallback stays
                        // whole.
                        numManual = numManual.Substring(0, numFrame.Length);
                    }
                }
                catch { }

                // 生成信息字典
                Dictionary<string, string> dict = new Dictionary<string, string>
                {
                    ["图纸名称"] = "图纸目录",
                    ["专业"] = cbSubject.Text,
                    ["阶段"] = cbStage.Text,
                    ["图号"] = numManual,
                    ["版次"] = tbVersion.Text,
                    ["日期"] = dtpDate.Text,
                };

                // 插入目录
                try
                {
                    // Inserts the catalog frame block at scale 100 with the attribute values
                    // above. A null id means nothing was inserted, and returning without Commit
                    // lets the transaction keep no changes.
                    ObjectId id = CommonTools.ImportAndAddFrame(db, FrameArgs.blockCatalog, new Scale3d(100), 0, dict, true, null);
                    if (id == ObjectId.Null)
                    {
                        return;
                    }
                    // The frame's insertion point anchors the table placement below.
                    BlockReference br = id.GetObject(OpenMode.ForRead) as BlockReference;

                    // 添加页码
                    var sum = GetCatPages();
                    var count = 1;
                    // ArrayRectang is given 1 and sum, with 21000 spacing. Each id it returns gets
                    // its page text in order, so with sum 2 the texts are "第 1 页，共 2 页" and then
                    // "第 2 页，共 2 页".
                    var ids = id.ArrayRectang(1, sum, 0.0, 21000.0);
                    foreach (ObjectId i in ids)
                    {
                        i.UpdateAttributesInBlock("页码", $"第 {count++} 页，共 {sum} 页");
                    }

                    // 添加表格
                    Table tb = new Table()
                    {
                        TableStyle = TableTools.AddTableStyle(db, "FrameTable"),
                    };
                    tb.Layer = CommonArgs.layerFrame;
                    tb.ColorIndex = 256;
                    // The table starts at a fixed offset from the first frame's insertion point.
                    tb.Position = br.Position + new Vector3d(2500, 23200, 0);
                    // Rows for every page are allocated up front; rows that k never reaches stay
                    // blank.
                    tb.SetSize(sum * rowsPerPage, 6);
                    // The columns are, in order, sequence number, drawing number, version, title,
                    // size, and the date or 新出图 remark; the widths add up to 18000.
                    tb.Columns[0].Width = 1000;
                    tb.Columns[1].Width = 2500;
                    tb.Columns[2].Width = 1000;
                    tb.Columns[3].Width = 8500;
                    tb.Columns[4].Width = 2000;
                    tb.Columns[5].Width = 3000;

                    foreach (Row r in tb.Rows)
                    {
                        r.Alignment = CellAlignment.MiddleCenter;
                    }
                    // Number and title columns are left-aligned; the others keep the centring set
                    // by the row loop.
                    tb.Columns[1].Alignment = CellAlignment.MiddleLeft;
                    tb.Columns[3].Alignment = CellAlignment.MiddleLeft;

                    //添加内容
                    int k = 0;
                    // k is the next free table row and num the next sequence number. They advance
                    // separately because a title of several words uses several rows but only one
                    // number.
                    int num = 1;
                    tb.Cells[k, 0].TextString = (num++).ToString();
                    tb.Cells[k, 1].TextString = numManual;
                    tb.Cells[k, 2].TextString = tbVersion.Text;
                    tb.Cells[k, 3].TextString = "图纸目录";
                    // The catalog's own size reads "A4" for one page, or "A4x" followed by the
                    // page count.
                    tb.Cells[k, 4].TextString = sum == 1 ? "A4" : "A4x" + sum.ToString();
                    tb.Cells[k++, 5].TextString = "";

                    // All material lists share one row built from the first entry, with the count
                    // in the size column; three lists give "A4×3".
                    if (equipData.Count != 0)
                    {
                        tb.Cells[k, 0].TextString = (num++).ToString();
                        tb.Cells[k, 1].TextString = equipData.First().No;
                        tb.Cells[k, 2].TextString = equipData.First().Version;
                        tb.Cells[k, 3].TextString = equipData.First().Title;
                        tb.Cells[k, 4].TextString = equipData.Count == 1 ? "A4" : $"A4×{equipData.Count}";
                        // A date equal to the catalog date shows as 新出图; any other date shows as
                        // the frame's own date.
                        tb.Cells[k++, 5].TextString = equipData.First().Date == dtpDate.Text ? "新出图" : equipData.First().Date;
                    }

                    foreach (FrameDatum f in frameData)
                    {
                        // Frames whose number contains "修-" are held back and listed with the
                        // notices, after all ordinary drawings.
                        if (f.No.Contains("修-"))
                        {
                            noteData.Add(f);
                            continue;
                        }
                        tb.Cells[k, 0].TextString = (num++).ToString();
                        tb.Cells[k, 1].TextString = f.No;
                        tb.Cells[k, 2].TextString = f.Version;
                        tb.Cells[k, 4].TextString = f.Size;
                        tb.Cells[k, 5].TextString = f.Date == dtpDate.Text ? "新出图" : f.Date;
                        // Each space-separated word of the title goes on its own row in column 3,
                        // the first beside the frame's other cells. Empty pieces from repeated
                        // spaces are skipped.
                        string[] titles = f.Title.Split(' ');
                        for (int i = 0; i < titles.Length; i++)
                        {
                            var title = titles[i];
                            if (title == "")
                            {
                                continue;
                            }
                            tb.Cells[k++, 3].TextString = title;
                        }
                    }

                    // Re-sorts so that the moved "修-" frames fall into number order among the
                    // notices.
                    noteData = noteData.OrderBy(n => n.No).ToList();
                    if (noteData.Count > 0)
                    {
                        foreach (FrameDatum f in noteData)
                        {
                            tb.Cells[k, 0].TextString = (num++).ToString();
                            tb.Cells[k, 1].TextString = f.No;
                            tb.Cells[k, 2].TextString = f.Version;
                            tb.Cells[k, 4].TextString = f.Size;
                            tb.Cells[k, 5].TextString = f.Date == dtpDate.Text ? "新出图" : f.Date;
                            string[] titles = f.Title.Split(' ');
                            for (int i = 0; i < titles.Length; i++)
                            {
                                var title = titles[i];
                                if (title == "")
                                {
                                    continue;
                                }
                                tb.Cells[k++, 3].TextString = title;
                            }
                        }
                    }

                    // For version A the remark column is blanked on every filled row, so a first
                    // edition shows neither dates nor 新出图.
                    if (tbVersion.Text == "A")
                    {
                        for (int i = 0; i < k; i++)
                        {
                            tb.Cells[i, 5].TextString = "";
                        }
                    }

                    // The break height is rowsPerPage × 750, which is 19500 for 26 rows, and the
                    // parts are placed 3000 apart.
                    tb.BreakEnabled = true;
                    tb.SetBreakHeight(0, rowsPerPage * 750);
                    tb.SetBreakSpacing(3000);
                    // Commit comes only after the table is added, so the frames, page texts and
                    // table are kept together.
                    db.AddToCurrentSpace(tb);

                    // 完成
                    trans.Commit();
                }
                catch (System.Exception)
                {
                    // Every exception from insertion, page numbering or table building ends here.
                    // Without a Commit the transaction keeps none of those changes, and the form
                    // is disposed.
                    MessageBox.Show("找不到图块文件，导入失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Dispose();
                }
            }
        }

        /// <summary>
        /// 添加文件夹按钮
        /// </summary>
        private void ButtonFolder_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Only the chosen folder's own .dwg files are taken, not files in its subfolders.
            string[] dwgs = Directory.GetFiles(folderBrowserDialog.SelectedPath, "*.dwg");
            // Rebuilds allDwgs from the list so that files already shown are skipped; the test is
            // an exact string match against the folder\name.dwg form.
            GetAllDwgs();
            foreach (string d in dwgs)
            {
                if (!allDwgs.Contains(d))
                {
                    // The active drawing is never added here. Checking ckSelf adds it through
                    // CkSelf_CheckedChanged, which keeps the box and the list in step. If the box
                    // is already checked, the drawing is already listed.
                    if (d == curDwg)
                    {
                        ckSelf.Checked = true;
                        continue;
                    }
                    lvFiles.Items.Add(MakeItem(d));
                }
            }
            // Rescans every listed file, which also disables OK until Check is run again.
            GetDataFromDwgs();
        }

        /// <summary>
        /// 包含本文件夹
        /// </summary>
        private void CkFolder_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking does nothing here; files added earlier stay in the list.
            if (!ckFolder.Checked)
            {
                return;
            }
            // Uses the active drawing's own folder, which Load has ensured is not empty.
            string[] dwgs = Directory.GetFiles(Path.GetDirectoryName(curDwg), "*.dwg");
            GetAllDwgs();
            foreach (string d in dwgs)
            {
                if (!allDwgs.Contains(d))
                {
                    if (d == curDwg)
                    {
                        ckSelf.Checked = true;
                        continue;
                    }
                    lvFiles.Items.Add(MakeItem(d));
                }
            }
            GetDataFromDwgs();
        }

        /// <summary>
        /// 添加文件按钮
        /// </summary>
        private void ButtonFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            GetAllDwgs();
            foreach (string dwg in openFileDialog.FileNames)
            {
                if (!allDwgs.Contains(dwg))
                {
                    if (dwg == curDwg)
                    {
                        ckSelf.Checked = true;
                        continue;
                    }
                    lvFiles.Items.Add(MakeItem(dwg));
                }
            }
            GetDataFromDwgs();
        }

        /// <summary>
        /// 包含本图
        /// </summary>
        private void CkSelf_CheckedChanged(object sender, EventArgs e)
        {
            // allDwgs is refreshed first so that the add below does not duplicate an existing
            // entry.
            GetAllDwgs();
            if (ckSelf.Checked)
            {
                if (!allDwgs.Contains(curDwg))
                {
                    lvFiles.Items.Add(MakeItem(curDwg));
                }
            }
            else
            {
                // Removes every list item whose rebuilt path equals the active drawing's path.
                foreach (ListViewItem i in lvFiles.Items)
                {
                    if (IsCurDwg(i))
                    {
                        i.Remove();
                    }
                }
                // The folder option includes the active drawing, so it is cleared too; its handler
                // returns at once on uncheck.
                ckFolder.Checked = false;
            }
            GetDataFromDwgs();
        }

        /// <summary>
        /// 移除
        /// </summary>
        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem i in lvFiles.SelectedItems)
            {
                // The active drawing is removed only by unchecking ckSelf, whose handler removes
                // it, clears ckFolder and rescans.
                if (IsCurDwg(i))
                {
                    ckSelf.Checked = false;
                }
                else
                {
                    i.Remove();
                }
            }
            GetDataFromDwgs();
        }

        /// <summary>
        /// 包含布局
        /// </summary>
        private void ckLayout_CheckedChanged(object sender, EventArgs e)
        {
            GetDataFromDwgs();
        }

        /// <summary>
        /// 专业
        /// </summary>
        private void cbSubject_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetDataFromDwgs();
        }

        /// <summary>
        /// 阶段
        /// </summary>
        private void cbStage_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetDataFromDwgs();
        }

        /// <summary>
        /// 限制为字母
        /// </summary>
        private void tbVersion_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only letters and backspace get through. With the box's one-character limit and upper
            // casing, the version is a single capital letter. Char.IsLetter also accepts non-Latin
            // letters.
            if (e.KeyChar != '\b' && !Char.IsLetter(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 检查
        /// </summary>
        private void buttonCheck_Click(object sender, EventArgs e)
        {
            if (frameData.Count > 0)
            {
                // RemoveDuplicate returns null on a duplicate or an exception and writes the
                // reason to the status bar.
                frameData = RemoveDuplicate(frameData);
            }
            if (noteData.Count > 0)
            {
                noteData = RemoveDuplicate(noteData);
            }
            if (equipData.Count > 0)
            {
                // Material lists keep only the entries with the highest version key: versions A, B
                // and B keep the two B entries.
                var res = equipData.GroupBy(b => b.Version).OrderBy(g => g.Key);
                equipData = res.Last().ToList();
            }
            // Check is disabled on failure because a null list would throw on the next Check. A
            // rescan reassigns both lists and enables Check again.
            if (frameData != null && noteData != null)
            {
                gbInfo.Text = "统计（可用）";
                labelFrame.Text = "图框： " + frameData.Count.ToString();
                labelEquip.Text = "材料表： " + equipData.Count.ToString();
                labelNote.Text = "通知单： " + noteData.Count.ToString();
                tssLabel.Text = "提示：【检查】成功，单击【确定】生成目录。";
                // OK becomes usable only here, after a successful Check, and only for users with
                // the 绘图员 permission.
                buttonOK.Enabled = Cmds.CheckPower(Authen.ServerArgs.SydaNor.绘图员);
            }
            else
            {
                buttonCheck.Enabled = false;
                buttonOK.Enabled = false;
            }
        }

        #endregion

        #region 自定义方法

        /// <summary>
        /// 创建列表项
        /// </summary>
        /// <param name="file">文件</param>
        /// <returns>列表项</returns>
        private ListViewItem MakeItem(string file)
        {
            // Column 0 gets the name without extension and column 1 the folder; GetAllDwgs and
            // IsCurDwg rebuild the full path from these two.
            string name = Path.GetFileNameWithoutExtension(file);
            string dir = Path.GetDirectoryName(file);
            ListViewItem i = new ListViewItem(name)
            {
                SubItems = { dir },
            };
            return i;
        }

        /// <summary>
        /// 从列表获取文件名
        /// </summary>
        private void GetAllDwgs()
        {
            allDwgs.Clear();
            foreach (ListViewItem i in lvFiles.Items)
            {
                // The key is the folder, a backslash, the name and ".dwg"; every duplicate test in
                // this class compares against this form.
                string file = i.SubItems[1].Text + "\\" + i.Text + ".dwg";
                allDwgs.Add(file);
            }
        }

        /// <summary>
        /// 获取图框信息
        /// </summary>
        /// <param name="db">数据库</param>
        /// <param name="recId">块记录</param>
        private void GetData(Database db, BlockTableRecord recId)
        {
            // Called only from GetDataFromDwgs, inside its open transaction on db.
            foreach (ObjectId i in recId)
            {
                // Errors are caught per entity, so one unreadable entity does not stop the scan of
                // the rest.
                try
                {
                    if (i.GetObject(OpenMode.ForRead) is BlockReference br)
                    {
                        // Only block references whose name is a known frame name are read.
                        if (FrameArgs.GetAllFrameNames().Contains(br.Name))
                        {
                            // 读取
                            string v_subject = db.GetAttValue(br, "专业");
                            string v_stage = db.GetAttValue(br, "阶段");
                            // ReadDB writes the stage's frame name (施工图) into 阶段, not the stage name listed here.
                            if (v_subject == cbSubject.Text && v_stage == Cmds.si.ListDataStages.Where(d => d.Stage_name == cbStage.Text).Select(d => d.Frame_name).FirstOrDefault())
                            {
                                FrameDatum f = new FrameDatum();
                                f.No = db.GetAttValue(br, "图号");
                                f.Version = db.GetAttValue(br, "版次");
                                f.Title = db.GetAttValue(br, "图纸名称");
                                // The size comes from the block name, not from an attribute.
                                // Whether it is A4 decides which list the entry lands in.
                                f.Size = FrameTools.GetFrameSize(br.Name);
                                f.Date = db.GetAttValue(br, "日期");
                                allData.Add(f);
                            }
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Rescans every listed file from scratch into allData, splits it into the three lists,
        /// updates the counts, and sets the status text and button states. Each rescan leaves OK
        /// disabled, so any change to the files or options needs a new Check.
        /// </summary>
        private void GetDataFromDwgs()
        {
            GetAllDwgs();
            allData.Clear();
            foreach (string file in allDwgs)
            {
                // A side database with no document, disposed after each file.
                using (Database db = new Database(false, true))
                {
                    try
                    {
                        // Opened read-only with sharing; CloseInput(true) loads everything so the
                        // file is released before reading. Files that fail to open are skipped
                        // without a message.
                        db.ReadDwgFile(file, FileOpenMode.OpenForReadAndAllShare, true, null);
                        db.CloseInput(true);
                    }
                    catch (System.Exception)
                    {
                        continue;
                    }
                    using (Transaction trans = db.TransactionManager.StartTransaction())
                    {
                        BlockTable bt = trans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
                        // Without the layout option, only model space is read.
                        if (!ckLayout.Checked)
                        {
                            BlockTableRecord btr = trans.GetObject(bt[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;
                            GetData(db, btr);
                            // continue leaves the transaction's using block, which disposes the
                            // transaction before the next file.
                            continue;
                        }
                        // With the option, every layout block record is read. Model space is
                        // itself a layout, so it is included along with the paper-space layouts.
                        foreach (ObjectId id in bt)
                        {
                            BlockTableRecord btr = trans.GetObject(id, OpenMode.ForRead) as BlockTableRecord;
                            if (btr.IsLayout)
                            {
                                GetData(db, btr);
                            }
                        }
                    }
                }
            }

            // Non-A4 frames are drawings. A4 frames go into a list only if their title contains
            // 材料表 or 通知单, so other A4 frames are left out here but still count in the empty and
            // completeness checks.
            frameData = allData.Where(d => d.Size != "A4").OrderBy(d => d.No).ToList();
            equipData = allData.Where(d => d.Size == "A4" && d.Title.Contains("材料表")).ToList();
            noteData = allData.Where(d => d.Size == "A4" && d.Title.Contains("通知单")).OrderBy(d => d.No).ToList();

            gbInfo.Text = "统计（总数）";
            labelFrame.Text = "图框： " + frameData.Count.ToString();
            labelEquip.Text = "材料表： " + equipData.Count.ToString();
            labelNote.Text = "通知单： " + noteData.Count.ToString();
            // There are three outcomes: nothing matched, some entry is incomplete, or the data is
            // ready for Check.
            if (allData.Count == 0)
            {
                tssLabel.Text = "提示：未找到指定【专业】和【阶段】的图框。";
                buttonCheck.Enabled = false;
                buttonOK.Enabled = false;
            }
            else if (!CheckInfoComplete())
            {
                tssLabel.Text = "提示：图框信息不完整，请先设置【图名】和【图纸信息】。";
                buttonCheck.Enabled = false;
                buttonOK.Enabled = false;
            }
            else
            {
                tssLabel.Text = "提示：请先执行【检查】。";
                buttonCheck.Enabled = true;
                buttonOK.Enabled = false;
            }
        }

        /// <summary>
        /// 检查图框信息完整性
        /// </summary>
        private bool CheckInfoComplete()
        {
            // Stops at the first entry with an empty field, so at most one message box is shown
            // per scan.
            foreach (FrameDatum f in allData)
            {
                if (f.No == "" || f.Version == "" || f.Title == "" || f.Size == "" || f.Date == "")
                {
                    MessageBox.Show("当前信息为：" + $"{f.No}|{f.Version}|{f.Title}|{f.Size}|{f.Date} 缺少部分信息，请使用相关命令设置。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 去除重复图号
        /// </summary>
        private List<FrameDatum> RemoveDuplicate(List<FrameDatum> data)
        {
            List<FrameDatum> res = new List<FrameDatum>();
            try
            {
                // Groups by number in order, and within each number only the highest version group
                // counts. X-01 at versions A and B keeps B; two X-01 entries at B return null, and
                // the status reads 【X-01B】.
                foreach (var i in data.GroupBy(d => d.No).OrderBy(g => g.Key))
                {
                    var j = i.GroupBy(v => v.Version).OrderBy(g => g.Key);
                    // Older versions of the same number are dropped, and the result stays in
                    // number order.
                    if (j.Last().Count() == 1)
                    {
                        res.Add(j.Last().First());
                    }
                    else
                    {
                        tssLabel.Text = "提示：【" + i.Key + j.Last().Key + "】重复，请返回修改。";
                        return null;
                    }
                }
            }
            catch (System.Exception)
            {
                // Any exception during grouping is reported as an irregularly named number, and
                // null is returned.
                tssLabel.Text = "提示：图号命名不规范，请返回修改。";
                return null;
            }
            return res;
        }

        /// <summary>
        /// 获取目录页数
        /// </summary>
        private int GetCatPages()
        {
            // Counts table rows, not frames. One row is for the catalog itself, one for the
            // material lists as a group, one per non-blank word of each frame title, and one per
            // non-blank word of each notice title. Pages round up: 26 rows give 1 page and 27 rows give 2. Frames numbered with
            // "修-" are still in frameData here, so their title words are counted.
            int sum = 1;
            if (equipData.Count > 0)
            {
                sum++;
            }
            foreach (FrameDatum f in frameData)
            {
                string[] titles = f.Title.Split(' ');
                for (int i = 0; i < titles.Length; i++)
                {
                    var title = titles[i];
                    if (title.Trim() != "")
                    {
                        sum++;
                    }
                }
            }
            sum += noteData.Sum(f => f.Title.Split(' ').Count(t => t != ""));

            if (sum % rowsPerPage == 0)
            {
                return sum / rowsPerPage;
            }
            else
            {
                return sum / rowsPerPage + 1;
            }
        }

        /// <summary>
        /// 是否为当前文件
        /// </summary>
        private bool IsCurDwg(ListViewItem item)
        {
            // Compares the rebuilt path with curDwg as an exact string.
            if (item.SubItems[1].Text + "\\" + item.Text + ".dwg" == curDwg)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否为数字
        /// </summary>
        public static bool IsNum(string str)
        {
            // Char.IsNumber accepts any Unicode number character. An empty string returns true,
            // and null throws, which the catch in buttonOK_Click absorbs.
            for (int i = 0; i < str.Length; i++)
            {
                if (!Char.IsNumber(str, i))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        /// <summary>
        /// 图框信息
        /// </summary>
        public class FrameDatum
        {
            /// <summary>
            /// Drawing number from the 图号 attribute; it is grouped and sorted as a string.
            /// </summary>
            public string No { get; set; }
            /// <summary>
            /// Version from the 版次 attribute, compared as a string, so the highest version is the
            /// last in string order.
            /// </summary>
            public string Version { get; set; }
            public string Title { get; set; }
            /// <summary>
            /// Frame size taken from the block name; "A4" separates material lists and notices from
            /// drawings.
            /// </summary>
            public string Size { get; set; }
            /// <summary>
            /// Date text from the 日期 attribute, compared with the picker's yyyy.MM.dd text to mark
            /// 新出图.
            /// </summary>
            public string Date { get; set; }
        }
    }
}
