/*
 * Shows a user control that lists drawing files for the "方案快排" tool, grouped into a tree, and lets
 * the user search them, preview them and insert them as blocks into the active ZWCAD drawing.
 * LoadFolder queries the server database and fills fileSerie and a three-level tree, where each
 * node's Tag holds the file names below it. Clicking a third-level node, or running a search,
 * passes a name list to GenerateItems, which builds list items with thumbnails cached through
 * lib.ini. A single click shows an item's notes, and a double click downloads the drawing, imports
 * its block and opens the insert dialog. Two further handlers work on block references already in
 * the drawing: one recomputes attributes and per-unit door-width totals, and the other attaches
 * XData to selected blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Drawing;
using System.IO;
using System.Data;
using System.Windows.Forms;
using Authen;
using Authen.RESTAPI;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.EditorInput;
using DotNetARX;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
using Color = ZwSoft.ZwCAD.Colors.Color;
using Image = System.Drawing.Image;
using Exception = System.Exception;

namespace PririTro.Library
{
    public class BoxLayout : UserControl
    {
        private System.ComponentModel.IContainer components;
        private ToolTip ttip;
        private TreeView tvFolder;
        private Label labelFind;
        private ImageList icons;
        private PictureBox pbFind;
        private ContextMenuStrip menu;
        private ImageList largeImages;
        private ColumnHeader chTitle;
        private ColumnHeader chBlockName;
        private ListView lvDwg;
        private ImageList smallImages;
        private CheckBox ckReplace;
        private ToolStripMenuItem tsmiShow;
        private ToolStripMenuItem tsmiShowIcon;
        private ToolStripMenuItem tsmiShowDetail;
        private TextBox tbFind;
        private TextBox tbHelp;
        private ContextMenuStrip folderMenu;
        private ToolStripMenuItem tsmiRefresh;
        private ToolStripSeparator tsspFolder;
        private ToolStripMenuItem tsmiExpand;
        private ToolStripMenuItem tsmiCollapse;

        /// <summary>
        /// File names whose sixth character matches the company's gateway series pattern.
        /// LoadFolder fills this list, and SearchDwg filters it, so a search covers every series
        /// shown in the tree.
        /// </summary>
        private List<string> fileSerie = new List<string>();
        /// <summary>
        /// Maps each thumbnail name to a downloaded local image path in the "Picture" section.
        /// Deleting this file makes UpdateImageList download the thumbnails again.
        /// </summary>
        public static string iniFile = Path.Combine(ServerArgs.libraryTempFolder, "lib.ini");

        public BoxLayout()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 图中只选中一个方案块时，在列表中选中同名的块并显示它的说明。
        /// </summary>
        public void ImpliedSelectionChanged(object sender, EventArgs e)
        {
            ObjectId id = PririTro.Koubu.PaletteKoubu.SelectedBlock(CommonArgs.boxlayoutKey, CommonArgs.boxlayoutKeyV2);
            // Column 1 holds the file name without its extension, which is matched against the
            // selected block's name. The click handler is then reused to fill the help box.
            ListViewItem item = id.IsNull ? null : lvDwg.Items.Cast<ListViewItem>().FirstOrDefault(d => d.SubItems[1].Text == id.GetBlockName());
            if (item != null)
            {
                item.Selected = true;
                item.EnsureVisible();
                LvDwg_MouseClick(lvDwg, e);
            }
        }

        private void LibraryPalette_Load(object sender, EventArgs e)
        {
            // The temp folder must exist before UpdateImageList creates lib.ini or any file is
            // downloaded into it.
            if (!Directory.Exists(ServerArgs.libraryTempFolder))
            {
                Directory.CreateDirectory(ServerArgs.libraryTempFolder);
            }

            // The designer sets Details view, so this line switches to large icons at load and
            // keeps the menu check mark in step with the view.
            this.tsmiShowIcon.Checked = true;
            this.lvDwg.View = View.LargeIcon;

            LoadFolder();
        }
        private void LoadFolder()
        {
            // Every rebuild starts from empty, so a refresh leaves no stale nodes, items or series
            // names behind.
            fileSerie.Clear();
            this.tvFolder.Nodes.Clear();
            this.lvDwg.Items.Clear();

            tvFolder.BeginUpdate();
            using (FrameDBDataContext dc = new FrameDBDataContext(ServerArgs.GetConnectionString()))
            {
                //获取全部dwg名称
                var c = dc.tFiles.Where(
                    f => f.ToolName == "方案快排"
                    && f.FileName.EndsWith("dwg")
                    )
                    .Select(d => d.FileName)
                    .OrderBy(d => d);

                List<string> names = c.ToList();

                //符合要求的文件
                names = names.Where(
                    f =>
                        Regex.IsMatch(Path.GetFileNameWithoutExtension(f), CommonArgs.boxlayoutKey)
                ).ToList();

                //根据网关系列进行分组
                fileSerie = names.Where(
                    f =>
                        Regex.IsMatch(f.Substring(5, 1), Cmds.companyInfo.Gateway_series)
                ).ToList();

                var v = fileSerie.Select(d => d.Substring(5, 1)).Distinct().OrderBy(d => d);
                if (v != null)
                {
                    // This has to run before GetClassNode, because GetFunNode and GenerateItems
                    // read the room and combo lists from Cmds.si.
                    Cmds.GetElseInfo();//用于房间、组合编号查找块名
                    foreach (string item in v)
                    {
                        TreeNode node = this.tvFolder.Nodes.Add(item + "系列");
                        node.ImageIndex = 0;
                        node.SelectedImageIndex = 1;

                        // The node's Tag keeps this series' names, so child nodes and the click
                        // handler can work from it without a new query.
                        List<string> t = fileSerie.Where(d => d.Substring(5, 1) == item).ToList();
                        node.Tag = t;

                        GetClassNode(node);

                        node.Expand();
                    }
                }
            }
            tvFolder.EndUpdate();
        }
        /// <summary>
        /// Builds the second tree level by grouping the series' names on their first character.
        /// Each character becomes one node, and "U" and "R" in its text are shown as 组合 and 房间.
        /// </summary>
        private void GetClassNode(TreeNode nodeSerie)
        {
            List<string> names = nodeSerie.Tag as List<string>;

            var v = names.Select(d => d.Substring(0, 1)).Distinct().OrderBy(d => d);
            foreach (string item in v)
            {
                TreeNode node = nodeSerie.Nodes.Add(item.Replace("U", "组合").Replace("R", "房间"));
                node.ImageIndex = 2;
                node.SelectedImageIndex = 3;

                List<string> t = names.Where(d => d.Substring(0, 1) == item).ToList();
                node.Tag = t;

                GetFunNode(node);
            }
        }
        /// <summary>
        /// Builds the third tree level by grouping on the first two characters. The node text is
        /// that code followed by the matching combo name (for codes starting with "U") or room
        /// name. When no match is found, FirstOrDefault yields null and the text is the code alone.
        /// </summary>
        private void GetFunNode(TreeNode classNode)
        {
            List<string> names = classNode.Tag as List<string>;

            var v = names.Select(d => d.Substring(0, 2)).Distinct().OrderBy(d => d);
            foreach (string item in v)
            {
                string text = item;
                if (item.StartsWith("U"))
                {
                    text += Cmds.si.ListDataComboes.Where(d => d.Combo_code == item).Select(d => d.Combo_name).FirstOrDefault();
                }
                else
                {
                    text += Cmds.si.ListDataRooms.Where(d => d.Room_code == item).Select(d => d.Room_name).FirstOrDefault();
                }
                TreeNode node = classNode.Nodes.Add(text);
                node.ImageIndex = 2;

                List<string> t = names.Where(d => d.Substring(0, 2) == item).ToList();
                node.Tag = t;

                node.SelectedImageIndex = 3;
            }
        }
        private void TsmiRefresh_Click(object sender, EventArgs e)
        {
            //清空本地缓存文件
            try
            {
                if (File.Exists(iniFile))
                {
                    File.Delete(iniFile);
                }
            }
            catch { }

            LoadFolder();
        }
        private void TsmiExpand_Click(object sender, EventArgs e)
        {
            this.tvFolder.ExpandAll();
        }
        private void TsmiCollapse_Click(object sender, EventArgs e)
        {
            this.tvFolder.CollapseAll();
        }
        private void TvFolder_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The list and help box are cleared first, so a click on a series or class node (level
            // 0 or 1) leaves the list empty.
            this.lvDwg.Items.Clear();
            tbHelp.Text = "";

            List<string> dwgs = new List<string>();
            TreeNode node = e.Node;
            if (node.Level > 1)
            {
                dwgs = node.Tag as List<string>;
                if (dwgs.Count() == 0)
                {
                    return;
                }

                lvDwg.BeginUpdate();
                GenerateItems(dwgs);
                lvDwg.EndUpdate();
            }
        }
        /// <summary>
        /// Clears the image lists, then adds one item per name. The title is the room or combo name
        /// for the first two characters, joined by "_" to the last three characters of the name;
        /// for example, a code that maps to N and a name ending in "abc" give "N_abc". The Tag
        /// keeps the original stored name for later downloads. A failure on one name is swallowed
        /// so the other items still appear.
        /// </summary>
        private void GenerateItems(List<string> dwgs)
        {
            InitialImageList();
            foreach (string d in dwgs)
            {
                string name = Path.GetFileNameWithoutExtension(d);
                string fun = name.Substring(0, 2);
                string t;
                if (!fun.StartsWith("U"))
                {
                    t = Cmds.si.ListDataRooms.Where(x => x.Room_code == fun).Select(x => x.Room_name).FirstOrDefault();
                }
                else
                {
                    t = Cmds.si.ListDataComboes.Where(x => x.Combo_code == fun).Select(x => x.Combo_name).FirstOrDefault();
                }

                string fileName = name.Substring(name.Length - 3, 3);

                //显示的内容
                string s = t + "_" + fileName;
                //风机房_43定型版

                try
                {
                    var v = lvDwg.Items.Add(new ListViewItem(new string[] { s, name }));
                    v.Tag = d;

                    UpdateImageList(name);
                    // GetImageIndex falls back to 0, which is the default picture added by
                    // InitialImageList, when no thumbnail could be loaded.
                    v.ImageIndex = GetImageIndex(name);
                }
                catch
                {

                }

            }
        }
        /// <summary>
        /// Picks the view from the clicked menu item's text. It then unchecks both items and checks
        /// the clicked one, so they behave like radio buttons even though CheckOnClick is set.
        /// </summary>
        private void LvDwg_View(object sender, EventArgs e)
        {
            ToolStripMenuItem t = sender as ToolStripMenuItem;
            if (t.Text == "详细信息")
            {
                lvDwg.View = View.Details;
            }
            else
            {
                lvDwg.View = View.LargeIcon;
            }

            //操作菜单中的选中状态
            foreach (object item in this.tsmiShow.DropDownItems)
            {
                ((ToolStripMenuItem)item).Checked = false;
            }
            t.Checked = true;
        }
        //插入最新的默认图片
        private void InitialImageList()
        {
            // Index 0 of both lists must be the default image, because GetImageIndex returns 0
            // when a key is not found.
            this.largeImages.Images.Clear();
            this.smallImages.Images.Clear();

            //插入默认头像
            largeImages.Images.Add(Properties.Resources.default_dwg);
            smallImages.Images.Add(Properties.Resources.default_dwg);
        }
        /// <summary>
        /// Looks up a cached local path in lib.ini, creating an empty file first if needed. It
        /// downloads "&lt;name&gt;_64.png" only when that path does not exist on disk, and records
        /// the new path when the download returns one. The image is then added to both lists under
        /// the name as its key.
        /// </summary>
        private void UpdateImageList(string imageName)
        {
            if (!File.Exists(iniFile))
            {
                File.Create(iniFile).Dispose();
            }

            IniClass ini = new IniClass(iniFile);
            string filePath = ini.Read("Picture", imageName);
            if (!File.Exists(filePath))
            {
                //本地没有才下载，有了就不下载了
                Cmds.DownloadFile(imageName + "_64.png", ServerArgs.libraryTempFolder, out string downFile);
                if (downFile != string.Empty)
                {
                    ini.Write("Picture", imageName, downFile);
                    filePath = downFile;
                }
            }

            if (File.Exists(filePath))
            {
                largeImages.Images.Add(imageName, Image.FromFile(filePath));
                smallImages.Images.Add(imageName, Image.FromFile(filePath));
            }
        }

        /// <summary>
        /// Searches the keys of largeImages by position. The same index is valid for smallImages
        /// because UpdateImageList always adds to both lists together.
        /// </summary>
        private int GetImageIndex(string fileName)
        {
            for (int i = 0; i < largeImages.Images.Count; i++)
            {
                if (largeImages.Images.Keys[i] == fileName)
                {
                    return i;
                }
            }

            return 0;
        }

        private void LvDwg_MouseClick(object sender, EventArgs e)
        {
            if (lvDwg.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem item = lvDwg.SelectedItems[0];

            //显示帮助信息
            string h = "标题：" + item.Text + "\r\n块名：" + Path.GetFileNameWithoutExtension(item.Tag.ToString());

            string dwgFullPath = item.Tag.ToString();
            // The note file sits in a subfolder of the drawing's own directory and has the
            // drawing's name with a .txt extension; its text is appended below the title and block
            // name.
            string notefile = Path.GetDirectoryName(dwgFullPath) + LibArgs.sep + LibArgs.noteFolderName + LibArgs.sep + Path.GetFileNameWithoutExtension(dwgFullPath) + ".txt";
            if (File.Exists(notefile))
            {
                string command = File.ReadAllText(notefile);

                tbHelp.Text = h + "\r\n" + command;
            }
            else
            {
                tbHelp.Text = h;
            }
        }
        private void LvDwg_MouseDoubleClick(object sender, EventArgs e)
        {
            if (lvDwg.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem item = lvDwg.SelectedItems[0];

            string fileName = item.Tag.ToString();
            // The drawing is downloaded on every double click. The import happens only when the
            // block is missing or "替换块" is checked, and an existing definition is replaced.
            if (!Cmds.DownloadFile(fileName, ServerArgs.libraryTempFolder, out string downFile))
            {
                MessageBox.Show("文件下载不成功！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            };

            //获取块名
            string blockName = Path.GetFileNameWithoutExtension(fileName);

            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            using (doc.LockDocument())
            {
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    BlockTable bt = (BlockTable)trans.GetObject(db.BlockTableId, OpenMode.ForRead, false);

                    bool success = true;
                    if ((!bt.Has(blockName)) || this.ckReplace.Checked)
                    {
                        success = db.ImportBlockFromDwg(downFile, blockName, DuplicateRecordCloning.Replace);
                    }

                    if (success)
                    {
                        //取块内图层颜色值
                        Dictionary<string, Color> layerNameColor = BlockTools.GetBlockReferenceLayerNameColor(downFile, blockName);

                        //取预览图片
                        Cmds.DownloadFile(Path.GetFileNameWithoutExtension(fileName) + ".png", ServerArgs.libraryTempFolder, out string x);
                        // The insert dialog opens while the document lock and transaction are
                        // still held, so the commit comes only after the dialog closes. If the
                        // import fails, no dialog is shown, but the transaction is still
                        // committed.
                        Application.ShowModalDialog(new InsertBlock(item.Text, blockName, x, layerNameColor, false));
                    }

                    trans.Commit();
                }
            }
        }
        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbFind_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
            {
                return;
            }

            SearchDwg();
        }
        private void PbFind_Click(object sender, EventArgs e)
        {
            SearchDwg();
        }
        /// <summary>
        /// Narrows fileSerie one word at a time with a case-sensitive substring test, so "R1 abc"
        /// keeps only names containing both strings. An empty box splits into one empty word, which
        /// matches every name, and repeated spaces add empty words that filter nothing. The loop
        /// stops once nothing remains.
        /// </summary>
        private void SearchDwg()
        {
            this.tvFolder.SelectedNode = null;//取消先前的选择
            this.lvDwg.Items.Clear();

            List<string> dwgs = fileSerie;

            string[] words = tbFind.Text.Trim().Split(' ');
            foreach (string w in words)
            {
                //只输入空格无改变
                dwgs = dwgs.Where(
                    b => b.Contains(w)
                ).Distinct().ToList();

                if (dwgs.Count == 0)
                {
                    break;//防止出错
                }
            }

            lvDwg.BeginUpdate();
            GenerateItems(dwgs);
            lvDwg.EndUpdate();
        }
        private void ButtonRefresh_Click(object sender, EventArgs e)
        {
            List<string> BlkNames = new List<string>
            {
                "FA_Project",
                "FA_Unit",
                "FA_Gateway_A",
                "FA_Gateway_B"
            };

            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            using (doc.LockDocument())
            {
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    // Only references to the four FA_ blocks are gathered. Returning here ends the
                    // using blocks, so the transaction is disposed without a commit.
                    List<BlockReference> brs = LinqToCAD.GetBlockRefsInDatabase(db, BlkNames.ToArray());
                    //掩蔽所提示
                    IEnumerable<BlockReference> bu = brs.Where(
                        d => BlockTools.GetBlockName(d).Contains("FA_Unit"));

                    if (brs.Count() == 0)
                    {
                        ed.WriteMessage("\n不包含口部快排图块！");
                        return;
                    }

                    //统计掩蔽所人防门总和
                    Dictionary<string, int> ZYSPort = new Dictionary<string, int>();
                    // Runs in a fixed order over the collected references. The project block
                    // copies each dynamic value marked "首选参数" into its attribute. A gateway block
                    // copies its "门槛" value, then uses its "功能" value as the name of the dynamic
                    // property that supplies "门宽". The loop over unit blocks below must run
                    // afterwards, because it reads the totals built here.
                    foreach (BlockReference br in brs)
                    {
                        ObjectId id = br.ObjectId;
                        string blkName = BlockTools.GetBlockName(br);

                        //总体图赋首选值
                        if (BlockTools.GetBlockName(br) == "FA_Project")
                        {
                            SortedDictionary<string, List<string>> gp = BlockTools.GetDynPropsInBlock(db, blkName, false);
                            foreach (KeyValuePair<string, List<string>> g in gp)
                            {
                                if (g.Value[1] == "首选参数")
                                {
                                    BlockTools.UpdateAttributesInBlock(id, g.Key, BlockTools.GetDynBlockValue(id, g.Key));
                                }
                            }

                            continue;
                        }

                        //口部专用快排图
                        if (!BlockTools.GetBlockName(br).Contains("FA_Gateway"))
                        {
                            continue;
                        }

                        SortedDictionary<string, List<string>> dps = BlockTools.GetDynPropsInBlock(db, blkName, false);

                        string doorKey = string.Empty;
                        foreach (KeyValuePair<string, List<string>> dp in dps)
                        {
                            if (dp.Key == "门槛")
                            {
                                BlockTools.UpdateAttributesInBlock(id, dp.Key, BlockTools.GetDynBlockValue(id, dp.Key));
                            }

                            if (dp.Key == "功能")
                            {
                                doorKey = BlockTools.GetDynBlockValue(id, dp.Key);
                            }
                        }

                        //门宽
                        BlockTools.UpdateAttributesInBlock(id, "门宽", BlockTools.GetDynBlockValue(id, doorKey));

                        //统计当前口部人防门宽
                        if (BlockTools.GetDynBlockValue(id, "功能").Contains("口"))
                        {
                            string unitName = BlockTools.GetAttributeInBlockReference(id, "单元名称(必填)");
                            try
                            {
                                int w = Convert.ToInt16(BlockTools.GetAttributeInBlockReference(id, "门宽"));
                                if (ZYSPort.Keys.Contains(unitName))
                                {
                                    ZYSPort[unitName] += w;
                                }
                                else
                                {
                                    ZYSPort.Add(unitName, w);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }

                    //计算防护单元所需最小人防门宽
                    foreach (BlockReference br in bu)
                    {
                        string unitName = BlockTools.GetAttributeInBlockReference(br.ObjectId, "单元名称(必填)");

                        //所需口部宽度
                        try
                        {
                            BlockTools.UpdateAttributesInBlock(br.ObjectId, "计算宽度", (Convert.ToInt16(BlockTools.GetAttributeInBlockReference(br.ObjectId, "掩蔽人数(必填)")) * 0.003).ToString());
                        }
                        catch (Exception)
                        {
                            BlockTools.UpdateAttributesInBlock(br.ObjectId, "计算宽度", "掩蔽人数不可识别");
                        }

                        //实际口部宽度
                        if (ZYSPort.Keys.Contains(unitName))
                        {
                            BlockTools.UpdateAttributesInBlock(br.ObjectId, "实际宽度", (ZYSPort[unitName] * 0.001).ToString());
                        }
                    }

                    trans.Commit();
                }
            }
        }
        private void ToolStripMenuItemNew_Click(object sender, EventArgs e)
        {
        }

        private void ButtonCalculation_Click(object sender, EventArgs e)
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            using (doc.LockDocument())
            {
                using (Transaction trans = db.TransactionManager.StartTransaction())
                {
                    // The user picks block references, which are opened for write. Only those
                    // whose block name matches the layout key pattern are passed to
                    // XDataTools.AddXData with CommonArgs.xdataUnit and the text "防护单元".
                    List<BlockReference> d = LinqToCAD.GetSelection<BlockReference>(db, OpenMode.ForWrite, true, "选择快排图块：")
                        .Where(
                            b => Regex.IsMatch(BlockTools.GetBlockName(b), CommonArgs.boxlayoutKey)
                        ).ToList();
                    foreach (BlockReference brs in d)
                    {
                        XDataTools.AddXData(brs.ObjectId, CommonArgs.xdataUnit, "防护单元");
                    }

                    trans.Commit();
                }
            }
        }
        /// <summary>
        /// Splits the name on LibArgs.fileNameSep and drops empty parts. An index at or beyond the
        /// number of remaining parts throws IndexOutOfRangeException.
        /// </summary>
        private string GetFilePara(string fileName, int index)
        {
            return fileName.Split(LibArgs.fileNameSep, StringSplitOptions.RemoveEmptyEntries)[index]; ;
        }

        private void ButtonSetProject_Click(object sender, EventArgs e)
        {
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
        /// Builds the designer layout. The tree uses the icons list, where indices 0 and 1 are the
        /// series folder images and indices 2 and 3 are the images for class and function nodes.
        /// The list view draws 64×64 icons in 32-bit color and 32×32 icons in 8-bit color, and is
        /// wired to the click, double-click and view-menu handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BoxLayout));
            this.lvDwg = new ListView();
            this.chTitle = new ColumnHeader();
            this.chBlockName = new ColumnHeader();
            this.menu = new ContextMenuStrip(this.components);
            this.tsmiShow = new ToolStripMenuItem();
            this.tsmiShowIcon = new ToolStripMenuItem();
            this.tsmiShowDetail = new ToolStripMenuItem();
            this.largeImages = new ImageList(this.components);
            this.smallImages = new ImageList(this.components);
            this.ttip = new ToolTip(this.components);
            this.pbFind = new PictureBox();
            this.tbFind = new TextBox();
            this.tvFolder = new TreeView();
            this.folderMenu = new ContextMenuStrip(this.components);
            this.tsmiRefresh = new ToolStripMenuItem();
            this.tsspFolder = new ToolStripSeparator();
            this.tsmiExpand = new ToolStripMenuItem();
            this.tsmiCollapse = new ToolStripMenuItem();
            this.icons = new ImageList(this.components);
            this.labelFind = new Label();
            this.ckReplace = new CheckBox();
            this.tbHelp = new TextBox();
            this.menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFind)).BeginInit();
            this.folderMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvDwg
            // 
            this.lvDwg.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.lvDwg.BackColor = SystemColors.Window;
            this.lvDwg.Columns.AddRange(new ColumnHeader[] {
            this.chTitle,
            this.chBlockName});
            this.lvDwg.ContextMenuStrip = this.menu;
            this.lvDwg.FullRowSelect = true;
            this.lvDwg.HideSelection = false;
            this.lvDwg.LargeImageList = this.largeImages;
            this.lvDwg.Location = new System.Drawing.Point(154, 38);
            this.lvDwg.MultiSelect = false;
            this.lvDwg.Name = "lvDwg";
            this.lvDwg.Size = new Size(203, 345);
            this.lvDwg.SmallImageList = this.smallImages;
            this.lvDwg.TabIndex = 4;
            this.ttip.SetToolTip(this.lvDwg, "双击图标导入图块");
            this.lvDwg.UseCompatibleStateImageBehavior = false;
            this.lvDwg.View = View.Details;
            this.lvDwg.MouseClick += new MouseEventHandler(this.LvDwg_MouseClick);
            this.lvDwg.MouseDoubleClick += new MouseEventHandler(this.LvDwg_MouseDoubleClick);
            // 
            // chTitle
            // 
            this.chTitle.Text = "标题";
            this.chTitle.Width = 85;
            // 
            // chBlockName
            // 
            this.chBlockName.Text = "块名";
            this.chBlockName.Width = 112;
            // 
            // menu
            // 
            this.menu.ImageScalingSize = new Size(20, 20);
            this.menu.Items.AddRange(new ToolStripItem[] {
            this.tsmiShow});
            this.menu.Name = "cmsListView";
            this.menu.Size = new Size(101, 26);
            // 
            // tsmiShow
            // 
            this.tsmiShow.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsmiShowIcon,
            this.tsmiShowDetail});
            this.tsmiShow.Name = "tsmiShow";
            this.tsmiShow.Size = new Size(100, 22);
            this.tsmiShow.Text = "显示";
            // 
            // tsmiShowIcon
            // 
            this.tsmiShowIcon.CheckOnClick = true;
            this.tsmiShowIcon.Name = "tsmiShowIcon";
            this.tsmiShowIcon.Size = new Size(124, 22);
            this.tsmiShowIcon.Text = "图标";
            this.tsmiShowIcon.Click += new EventHandler(this.LvDwg_View);
            // 
            // tsmiShowDetail
            // 
            this.tsmiShowDetail.CheckOnClick = true;
            this.tsmiShowDetail.Name = "tsmiShowDetail";
            this.tsmiShowDetail.Size = new Size(124, 22);
            this.tsmiShowDetail.Text = "详细信息";
            this.tsmiShowDetail.Click += new EventHandler(this.LvDwg_View);
            // 
            // largeImages
            // 
            this.largeImages.ColorDepth = ColorDepth.Depth32Bit;
            this.largeImages.ImageSize = new Size(64, 64);
            this.largeImages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // smallImages
            // 
            this.smallImages.ColorDepth = ColorDepth.Depth8Bit;
            this.smallImages.ImageSize = new Size(32, 32);
            this.smallImages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pbFind
            // 
            this.pbFind.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pbFind.Cursor = Cursors.Hand;
            this.pbFind.Image = Properties.Resources.find;
            this.pbFind.Location = new System.Drawing.Point(334, 9);
            this.pbFind.Name = "pbFind";
            this.pbFind.Size = new Size(23, 23);
            this.pbFind.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbFind.TabIndex = 13;
            this.pbFind.TabStop = false;
            this.ttip.SetToolTip(this.pbFind, "登录");
            this.pbFind.Click += new EventHandler(this.PbFind_Click);
            // 
            // tbFind
            // 
            this.tbFind.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.tbFind.Location = new System.Drawing.Point(59, 9);
            this.tbFind.MaxLength = 30;
            this.tbFind.Name = "tbFind";
            this.tbFind.Size = new Size(269, 23);
            this.tbFind.TabIndex = 2;
            this.ttip.SetToolTip(this.tbFind, "按标题、块名、版本的关键字进行搜索");
            this.tbFind.KeyDown += new KeyEventHandler(this.TbFind_KeyDown);
            // 
            // tvFolder
            // 
            this.tvFolder.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)));
            this.tvFolder.BackColor = SystemColors.Control;
            this.tvFolder.BorderStyle = BorderStyle.None;
            this.tvFolder.ContextMenuStrip = this.folderMenu;
            this.tvFolder.ImageIndex = 0;
            this.tvFolder.ImageList = this.icons;
            this.tvFolder.Location = new System.Drawing.Point(3, 38);
            this.tvFolder.Name = "tvFolder";
            this.tvFolder.SelectedImageIndex = 0;
            this.tvFolder.ShowRootLines = false;
            this.tvFolder.Size = new Size(145, 458);
            this.tvFolder.TabIndex = 3;
            this.tvFolder.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.TvFolder_NodeMouseClick);
            // 
            // folderMenu
            // 
            this.folderMenu.ImageScalingSize = new Size(20, 20);
            this.folderMenu.Items.AddRange(new ToolStripItem[] {
            this.tsmiRefresh,
            this.tsspFolder,
            this.tsmiExpand,
            this.tsmiCollapse});
            this.folderMenu.Name = "folderMenu";
            this.folderMenu.Size = new Size(125, 76);
            // 
            // tsmiRefresh
            // 
            this.tsmiRefresh.Name = "tsmiRefresh";
            this.tsmiRefresh.Size = new Size(124, 22);
            this.tsmiRefresh.Text = "刷新";
            this.tsmiRefresh.Click += new EventHandler(this.TsmiRefresh_Click);
            // 
            // tsspFolder
            // 
            this.tsspFolder.Name = "tsspFolder";
            this.tsspFolder.Size = new Size(121, 6);
            // 
            // tsmiExpand
            // 
            this.tsmiExpand.Name = "tsmiExpand";
            this.tsmiExpand.Size = new Size(124, 22);
            this.tsmiExpand.Text = "全部展开";
            this.tsmiExpand.Click += new EventHandler(this.TsmiExpand_Click);
            // 
            // tsmiCollapse
            // 
            this.tsmiCollapse.Name = "tsmiCollapse";
            this.tsmiCollapse.Size = new Size(124, 22);
            this.tsmiCollapse.Text = "全部折叠";
            this.tsmiCollapse.Click += new EventHandler(this.TsmiCollapse_Click);
            // 
            // icons
            // 
            this.icons.Images.AddRange(new Image[] { Properties.Resources.green_folder, Properties.Resources.red_folder, Properties.Resources.green_doc, Properties.Resources.red_doc });
            this.icons.TransparentColor = System.Drawing.Color.Transparent;
            this.icons.Images.SetKeyName(0, "green_folder.png");
            this.icons.Images.SetKeyName(1, "red_folder.png");
            this.icons.Images.SetKeyName(2, "green_doc.png");
            this.icons.Images.SetKeyName(3, "red_doc.png");
            // 
            // labelFind
            // 
            this.labelFind.AutoSize = true;
            this.labelFind.FlatStyle = FlatStyle.System;
            this.labelFind.Location = new System.Drawing.Point(3, 12);
            this.labelFind.Name = "labelFind";
            this.labelFind.Size = new Size(50, 17);
            this.labelFind.TabIndex = 1;
            this.labelFind.Text = "查找 (&F)";
            this.labelFind.TextAlign = ContentAlignment.TopCenter;
            // 
            // ckReplace
            // 
            this.ckReplace.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.ckReplace.AutoSize = true;
            this.ckReplace.Checked = true;
            this.ckReplace.CheckState = CheckState.Checked;
            this.ckReplace.FlatStyle = FlatStyle.System;
            this.ckReplace.Location = new System.Drawing.Point(154, 389);
            this.ckReplace.Name = "ckReplace";
            this.ckReplace.Size = new Size(89, 22);
            this.ckReplace.TabIndex = 6;
            this.ckReplace.Text = "替换块 (&R)";
            this.ckReplace.UseVisualStyleBackColor = true;
            // 
            // tbHelp
            // 
            this.tbHelp.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.tbHelp.ForeColor = SystemColors.WindowText;
            this.tbHelp.Location = new System.Drawing.Point(154, 417);
            this.tbHelp.Multiline = true;
            this.tbHelp.Name = "tbHelp";
            this.tbHelp.ReadOnly = true;
            this.tbHelp.ScrollBars = ScrollBars.Vertical;
            this.tbHelp.Size = new Size(203, 79);
            this.tbHelp.TabIndex = 7;
            this.tbHelp.TabStop = false;
            // 
            // BoxLayout
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.tbHelp);
            this.Controls.Add(this.tbFind);
            this.Controls.Add(this.ckReplace);
            this.Controls.Add(this.pbFind);
            this.Controls.Add(this.labelFind);
            this.Controls.Add(this.tvFolder);
            this.Controls.Add(this.lvDwg);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MinimumSize = new Size(360, 400);
            this.Name = "BoxLayout";
            this.Size = new Size(360, 500);
            this.Load += new EventHandler(this.LibraryPalette_Load);
            this.menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbFind)).EndInit();
            this.folderMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
