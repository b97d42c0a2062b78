/*
 * Builds door-position tables from the active drawing. The user picks an object type and a layer
 * holding closed unit boundaries, then selects door blocks, axis lines and boundaries. Load checks
 * the login and a permission, and fills the layer list. The OK handler hides the form and repeats
 * the selection until it finds both door blocks and boundaries. It puts each door in a unit given
 * by a boundary's color index, gets door data through GetDicBlockDoor and GetDoorInfo, and passes
 * the rows to CreateTable, which draws one table per unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using DotNetARX;
using Authen.RESTAPI;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
using Entity = ZwSoft.ZwCAD.DatabaseServices.Entity;

namespace PririTro.Door
{
    /// <summary>
    /// 设备定位表
    /// </summary>
    public partial class PositionTable : Form
    {
        /// <summary>
        /// 设备定位表
        /// </summary>
        public PositionTable()
        {
            // InitializeComponent must run first because it creates the combo boxes. Setting
            // DataSource selects the first item, so the type starts as the only listed value.
            InitializeComponent();
            comboBoxObjectType.DataSource = new List<string> { "人防门" };
        }

        private void PositionTable_Load(object sender, EventArgs e)
        {
            // If login fails, the form is disposed and the method returns before the layer list is
            // filled.
            if (!Commands.LogIn(true, false))
            {
                Dispose();
                return;
            }
            // Without this permission the form still opens, but OK is disabled, so no table can be
            // built.
            if (!Authen.Cmds.CheckPower(Authen.ServerArgs.SydaNor.AutoCreateTable))
            {
                buttonOK.Enabled = false;
            }
            var doc = Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;
            // The layer names are read inside a transaction that is committed right after the
            // read.
            using var tran = db.TransactionManager.StartTransaction();
            comboBoxArea.DataSource = LayerTools.GetAllLayerNames(db);
            tran.Commit();
        }

        /// <summary>
        /// Hides the dialog so the user can pick text in the drawing. Names already in the text box
        /// are loaded first, so new picks add to them. Picking repeats until the prompt returns
        /// anything but OK, for example when the user presses Esc.
        /// </summary>
        private void pictureBoxObjectSelect_Click(object sender, EventArgs e)
        {
            Hide();
            var doc = Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;
            var ed = doc.Editor;
            List<string> names = new List<string>();
            if (textBoxContent.Text != string.Empty)
            {
                // The box holds names with a trailing comma, which Trim removes before the split.
                // For example, "A,B," gives ["A","B"].
                names = textBoxContent.Text.Trim(',').Split(',').ToList();
            }
            var sel = new PromptEntityOptions("\n请选择一个房间名称：");

            sel.SetRejectMessage("只能选择单行字/n");
            // Only DBText can be picked, so the cast below holds for any accepted pick.
            sel.AddAllowedClass(typeof(DBText), true);
            var promptObjectResult = ed.GetEntity(sel);
            while (promptObjectResult.Status == PromptStatus.OK)
            {
                using var tran = db.TransactionManager.StartTransaction();
                var mText = (DBText)promptObjectResult.ObjectId.GetObject(OpenMode.ForRead);

                // A name that is already in the list is not added again. The next prompt reports
                // whether the last pick was added or was already present.
                if (names.Contains(mText.TextString))
                {
                    sel = new PromptEntityOptions("\n已添加过" + mText.TextString + "，请选择下一个：");
                }
                else
                {
                    names.Add(mText.TextString);
                    sel = new PromptEntityOptions("\n已添加" + mText.TextString + "，请选择下一个：");
                }
                promptObjectResult = ed.GetEntity(sel);
                tran.Commit();
            }
            string result = string.Empty;
            if (names.Count > 0)
            {
                // Each name is written followed by a comma, so ["A","B"] becomes "A,B,". An empty
                // list gives an empty string, which clears the box.
                names.Distinct().ToList().ForEach(d => { result += d + @","; });
            }
            textBoxContent.Text = result;
            Show();
        }

        private void pictureBoxAreaSelect_Click(object sender, EventArgs e)
        {
            comboBoxArea.Text = CommonTools.GetLayerName();
        }

        private void comboBoxObjectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The content box and its pick button are enabled only when the type text is exactly
            // "房间". Any other type disables both.
            if ((sender as ComboBox).Text == "房间")
            {
                textBoxContent.Enabled = pictureBoxContent.Enabled = true;
            }
            else
            {
                textBoxContent.Enabled = pictureBoxContent.Enabled = false;
            }
        }

        /// <summary>
        /// Hides the form while the user works in the drawing. One transaction covers the
        /// selection, the analysis and table creation. Every early return disposes this transaction
        /// without committing it.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            Hide();
            var db = Application.DocumentManager.MdiActiveDocument;
            var database = db.Database;
            var ed = db.Editor;
            using var tran = database.TransactionManager.StartTransaction();
            // GetAxisDotes fills pairsAxis and pointOrgin through ref. Later, door extents and
            // position texts are computed from them.
            Dictionary<Line, string> pairsAxis = new Dictionary<Line, string>();
            var pointOrgin = Point3d.Origin;
            var ents = new List<Entity>();
            List<Polyline> listPolyline = new List<Polyline>();

            // The loop repeats the selection until it holds at least one door and one boundary.
            // Cancelling the selection leaves the whole command.
            while (ents.Count == 0)
            {
                //提示选择图元
                var opt = new PromptSelectionOptions();
                opt.MessageForAdding = "\n请选择需要定位的对象及轴线轴号：";
                var en = ed.GetSelection(opt);
                if (en.Status != PromptStatus.OK)
                {
                    return;
                }
                var ids = en.Value.GetObjectIds().ToList();

                if (comboBoxObjectType.Text == "人防门")
                {
                    //选择的图元，转成门
                    var listbr = ids.Where(d => d.GetObject(OpenMode.ForRead).GetType() == typeof(BlockReference)).
                        Select(d => d.GetObject(OpenMode.ForRead) as BlockReference).Where(d =>
                        DoorArgs.blockRFDoors.Concat(DoorArgs.blockRFDoors_Two).Contains(d.GetBlockName())).ToList();

                    if (listbr.Count == 0)
                    {
                        MessageBox.Show("\n选择的" + comboBoxObjectType.Text + "个数为0，请重新选择。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        continue;
                    }

                    // ids is passed by ref, and the boundary filter below reads it after this
                    // call. A false result ends the command.
                    if (!CommonTools.GetAxisDotes(database, ref pairsAxis, ref pointOrgin, ref ids))
                    {
                        return;
                    }

                    listbr.ForEach(d => { ents.Add(d); });

                    ////选择的图元，转成房间
                    listPolyline = ids.Where(d => d.GetObject(OpenMode.ForRead).GetType() == typeof(Polyline)).
                        Select(d => d.GetObject(OpenMode.ForRead) as Polyline).Where(d => d.Layer == comboBoxArea.Text && d.Closed).ToList();

                    if (listPolyline.Count == 0)
                    {
                        MessageBox.Show("\n选择的单元边界个数为0，请重新选择。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The doors are cleared so that the loop condition holds again and the
                        // user reselects everything.
                        ents.Clear();
                        continue;
                    }
                }
            }

            if (comboBoxObjectType.Text == "人防门")
            {
                Dictionary<BlockReference, Extents3d> pairs_bf = new Dictionary<BlockReference, Extents3d>();

                // Each door needs two location points. Its extent is built from them relative to
                // the axis origin. One door without them stops the whole command.
                foreach (BlockReference door_temp in ents)
                {
                    if (door_temp.HasLocationPoint(out Point3d insertPoint, out Point3d secondPoint))
                    {
                        pairs_bf.Add(door_temp, insertPoint.GetExtent(secondPoint, pointOrgin));
                    }
                    else
                    {
                        MessageBox.Show("\n图块非最新，请更新图块。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                Dictionary<BlockReference, int> needDoors = new Dictionary<BlockReference, int>();

                // Boundaries are tested in selection order. A door goes to the first boundary that
                // contains the midpoint of its extent. ContainsKey keeps later boundaries from
                // claiming the same door again, which Add would reject. The stored value is the
                // boundary's color index, which serves as the unit number.
                foreach (var temp in listPolyline)
                {
                    foreach (var item in pairs_bf)
                    {
                        if (!needDoors.ContainsKey(item.Key) && CommonTools.GetIsInside(GeoTools.MidPoint(item.Value.MaxPoint, item.Value.MinPoint), temp))
                        {
                            needDoors.Add(item.Key, temp.ColorIndex);
                        }
                    }
                }

                // The message reports the doors left outside every boundary. For example, 5
                // selected doors with 3 placed gives 2.
                if (needDoors.Count != ents.Count)
                {
                    MessageBox.Show($@"有{ ents.Count - needDoors.Count}个对象，不在单元区域划分内。",
                                 "提示",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Information);
                }


                if (needDoors.Count != 0)
                {
                    // The cached catalogue is fetched only when it is null or empty. If it is
                    // still empty after the fetch, the command stops with an error.
                    if (Authen.Cmds.allDoors == null || Authen.Cmds.allDoors.Count == 0)
                    {
                        Authen.Cmds.allDoors = Authen.ServerArgs.GetRFDoors();
                    }
                    if (Authen.Cmds.allDoors.Count == 0)
                    {
                        MessageBox.Show("人防门数据初始化失败。", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    //按颜色分组
                    var group = needDoors.OrderBy(d => d.Value).GroupBy(d => d.Value);

                    //整合所有门
                    List<DoorInfo> allDoors = new List<DoorInfo>();
                    foreach (var g_bf in group)
                    {
                        // A door whose block name is in neither list gets no entry, so it adds no
                        // rows.
                        var dicBlockDoors = GetDicBlockDoor(g_bf.ToList().Select(d => d.Key).ToList());

                        if (dicBlockDoors.Count != 0)
                        {
                            foreach (var item in dicBlockDoors)
                            {
                                //门位置
                                string content = CommonTools.GetDoteContent(pairs_bf[item.Key], pairsAxis, 300.0, 24);

                                foreach (var i in item.Value)
                                {
                                    i.DoorDote = content;
                                    //单元
                                    i.DoorUnit = g_bf.Key.ToString();
                                    allDoors.Add(i);
                                }
                            }
                        }
                    }

                    if (allDoors.Count != 0)
                    {
                        // CreateTable runs inside this transaction and opens its own transaction
                        // for each table.
                        CreateTable(database, allDoors);
                    }
                }
            }

            tran.Commit();
        }

        /// <summary>
        /// 获取门对象的详细信息
        /// </summary>
        /// <param name="blockDoors">选择的门块</param>
        private static Dictionary<BlockReference, List<DoorInfo>> GetDicBlockDoor(List<BlockReference> blockDoors)
        {
            Dictionary<BlockReference, List<DoorInfo>> dic = new Dictionary<BlockReference, List<DoorInfo>>();
            foreach (var block in blockDoors)
            {
                if (DoorArgs.blockRFDoors.Contains(block.GetBlockName()))
                {
                    var door = Authen.Cmds.allDoors.Where(d => d.Model == block.ObjectId.GetXDataValue("型号")).FirstOrDefault();
                    RFDoorDetail doorDetail = Authen.ServerArgs.GetDoorDetail(door);
                    var doorInfo = GetDoorInfo(block, doorDetail, "型号");
                    var listdoorInfos = new List<DoorInfo>() { doorInfo };

                    dic.Add(block, listdoorInfos);
                }
                else if (DoorArgs.blockRFDoors_Two.Contains(block.GetBlockName()))
                {
                    var door11 = Authen.Cmds.allDoors.Where(d => d.Model == block.ObjectId.GetXDataValue("型号1")).FirstOrDefault();
                    var door22 = Authen.Cmds.allDoors.Where(d => d.Model == block.ObjectId.GetXDataValue("型号2")).FirstOrDefault();

                    RFDoorDetail doorDetail1 = Authen.ServerArgs.GetDoorDetail(door11);
                    RFDoorDetail doorDetail2 = Authen.ServerArgs.GetDoorDetail(door22);
                    var doorInfo1 = GetDoorInfo(block, doorDetail1, "型号1");
                    var doorInfo2 = GetDoorInfo(block, doorDetail2, "型号2");
                    var listdoorInfos = new List<DoorInfo>() { doorInfo1, doorInfo2 };
                    dic.Add(block, listdoorInfos);
                }
            }
            return dic;
        }

        /// <summary>
        /// The model shown in the table is read from the block attribute named by the model
        /// argument, not from the catalogue. The threshold is blank when the genre is "防爆波活门";
        /// otherwise it is taken from the detail.
        /// </summary>
        private static DoorInfo GetDoorInfo(BlockReference block, RFDoorDetail door, string model)
        {
            var doorInfo = new DoorInfo()
            {
                DoorModel = block.ObjectId.GetAttributeInBlockReference(model),
                DoorType = door.Genre,
                Threshold_Type = door.Genre == "防爆波活门" ? "" : door.Threshold
            };
            return doorInfo;
        }

        /// <summary>
        /// Asks once for an insertion point; if the prompt is cancelled, nothing is drawn. Each
        /// unit gets its own table in its own transaction, and each table is placed 20000 units
        /// along X from the previous one. totalNum keeps counting across tables, while n starts
        /// again at 1 for each table.
        /// </summary>
        private static void CreateTable(Database db, List<DoorInfo> listDoorInfos)
        {
            var ppr = db.GetEditor().GetPoint(new PromptPointOptions("\n指定表格插入点:"));
            if (ppr.Status == PromptStatus.OK)
            {
                var pt = ppr.Value;
                int totalNum = 1;

                foreach (var g_bf in listDoorInfos.GroupBy(d => d.DoorUnit))
                {
                    using var tran = db.TransactionManager.StartTransaction();
                    Table tb = new Table();
                    // The text styles and the table style are requested again for every table.
                    db.AddTextStyle(CommonArgs.textStyle_FS, "sceie", "sceic", 1).
                        SetTextStyleProp(0, 0.7);

                    ObjectId textStyleId = db.AddTextStyle(CommonArgs.textStyle_HT, "黑体.ttf", "", 1);
                    textStyleId.SetTextStyleProp(0, 0.8);

                    tb.TableStyle = db.AddTableStyle(CommonArgs.tableStyle_Normal, CommonArgs.textStyle_FS, 450, CellAlignment.MiddleCenter, 100, false);

                    tb.Layer = "0";
                    tb.ColorIndex = 256;
                    // One row per door plus a title row and a header row, in seven columns. For
                    // example, 3 doors give 5 rows.
                    tb.SetSize(g_bf.Count() + 2, 7);

                    tb.Columns[0].Width = 1000;
                    tb.Columns[1].Width = 2000;
                    tb.Columns[2].Width = 5000;
                    tb.Columns[3].Width = 1000;
                    tb.Columns[4].Width = 1000;
                    tb.Columns[5].Width = 5000;
                    tb.Columns[6].Width = 5000;

                    //第一行
                    int row = 0;
                    tb.Rows[row].Height = 1000;//设置修改行高

                    //1.合并单元格
                    tb.Rows[row].TextStyleId = textStyleId;  //字体样式                                       
                    tb.Rows[row].TextHeight = 350; //字体高度

                    tb.Cells[row, 0].Value = @"防护单元" + g_bf.Key;
                    // The title "防护单元" plus the unit key is merged across all seven columns of the
                    // first row.
                    tb.MergeCells(ZwSoft.ZwCAD.DatabaseServices.CellRange.Create(tb, row, 0, row, 6));

                    row++;//第二行
                    tb.Cells[row, 0].Value = "序号";
                    tb.Cells[row, 1].Value = "项目编号";
                    tb.Cells[row, 2].Value = "项目名称";
                    tb.Cells[row, 3].Value = "单位";
                    tb.Cells[row, 4].Value = "数量";
                    tb.Cells[row, 5].Value = "位置";
                    tb.Cells[row, 6].Value = "规格、型号";
                    row++;

                    // Rows are grouped by threshold and then by door type, both in descending
                    // order. Column 2 shows the threshold and the type joined as one text.
                    var group = g_bf.OrderByDescending(d => d.Threshold_Type).
                        GroupBy(d => d.Threshold_Type);

                    int n = 1;

                    foreach (var nn in group)
                    {
                        var g = nn.OrderByDescending(d => d.DoorType)
                            .GroupBy(d => d.DoorType);

                        foreach (var nt in g)
                        {
                            int i = 1;
                            // The name cell is merged down over the rows of this type group. For
                            // example, a group of 3 starting at row 2 merges rows 2 to 4.
                            tb.MergeCells(ZwSoft.ZwCAD.DatabaseServices.CellRange.Create(tb, row, 2, row + nt.Count() - 1, 2));
                            foreach (var item in nt)
                            {
                                tb.Cells[row, 0].Value = totalNum;
                                // n counts type groups within the table and i counts doors within
                                // the group. For example, the third door of the second group gets
                                // "J02-3".
                                tb.Cells[row, 1].Value = string.Format(@"J{0:D2}-{1}", n, i);
                                tb.Cells[row, 2].Value = nn.Key + nt.Key;
                                tb.Cells[row, 3].Value = "扇";
                                tb.Cells[row, 4].Value = "1";
                                tb.Cells[row, 5].Value = item.DoorDote ?? "";
                                tb.Cells[row, 6].Value = item.DoorModel ?? "";
                                row++;
                                totalNum++;
                                i++;
                            }
                            n++;
                        }
                    }
                    tb.BreakFlowDirection = TableBreakFlowDirection.DownOrUp;
                    tb.Position = pt;
                    tb.SetBreakSpacing(10000);

                    ObjectId tableId = db.AddToCurrentSpace(tb);
                    // The XData tag is written only when the table was added to the current space.
                    if (tableId != ObjectId.Null)
                    {
                        tableId.AddXData("TABLETYPE", "WARBLOCK");
                    }

                    tran.Commit();
                    // The next unit's table starts 20000 units to the right of this one.
                    pt = pt + new Vector3d(20000, 0, 0);
                }
            }
        }

        /// <summary>
        /// Holds one table row. GetDoorInfo sets the type, threshold and model; the OK handler then
        /// sets DoorDote and DoorUnit.
        /// </summary>
        internal class DoorInfo
        {
            internal string DoorType { get; set; }
            internal string Threshold_Type { get; set; }
            internal string DoorUnit { get; set; }
            internal string DoorDote { get; set; }
            internal string DoorModel { get; set; }
        }
    }
}
