/*
 * Runs the door commands of the CAD plug-in end to end through CadHost. Each test queues the
 * models or values its dialogs should take, gives CadHost a callback that fills whichever dialog
 * appears, and runs a script of commands and picked points on the plan. It then checks the LIST
 * output, message boxes, and tables or labels read back from a saved drawing. FillAddDialogs is
 * the shared callback for the three add dialogs and takes models from a queue in the order dialogs
 * open, so a queue must follow the command order. Read loads a saved DWG without a document and
 * hands model-space objects to a reader; TableRows builds on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using static Tests.CadHost;

namespace Tests
{
    /// <summary>
    /// The door tools of the CAD plug-in (人防门/防火门) as a user runs them in the ZwCAD host against the stand-in
    /// server: on a plan with axes, two TArch walls (y = 0 and y = 4000) and a unit outline on layer JA-单元.
    /// </summary>
    [Collection("Server")]
    public class PririTroDoorTests
    {
        /// <summary>
        /// The plan is shared by all tests. Results are written with SAVEAS into dir, never over
        /// it.
        /// </summary>
        private static readonly string Plan = Path.Combine(CadHost.Home, "Drawings", "doors-plan.dwg");

        /// <summary>
        /// xUnit creates a new instance per test, so each test gets its own temp folder and saved
        /// drawings and workbooks never collide.
        /// </summary>
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "door-tests-" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>
        /// Taking the fixture makes xUnit start the shared server of the Server collection before
        /// these tests.
        /// </summary>
        public PririTroDoorTests(ServerFixture server) { }

        private static void Choose(Form form, string list, string model)
        {
            var box = Find<ListBox>(form, list);
            // FindStringExact returns -1 when the model is not listed, and setting -1 clears the
            // selection instead of throwing.
            box.SelectedIndex = box.FindStringExact(model);
        }

        /// <summary>The dialogs of AddRFDoor, AddRFTwoDoors and AddFHDW: a model, no hinge shift or offset, with the opening.</summary>
        private static void FillAddDialogs(Form form, Queue<string> models)
        {
            // Forms of any other type are left alone, so callers can add their own handling around
            // this callback.
            if (form is PririTro.Door.AddRFDoor)
            {
                Choose(form, "lbModel", models.Dequeue());
                Find<CheckBox>(form, "ckHinge").Checked = false;
                Find<CheckBox>(form, "ckDoorway").Checked = true;
                Press(form, "buttonOK");
            }
            else if (form is PririTro.Door.AddRFDoor_Two)
            {
                // The double door takes two entries from the queue, door 1 first, then door 2.
                Choose(form, "lbModel1", models.Dequeue());
                Choose(form, "lbModel2", models.Dequeue());
                Find<CheckBox>(form, "ckHinge").Checked = false;
                Find<CheckBox>(form, "ckDoorway").Checked = true;
                Press(form, "buttonOK");
            }
            else if (form is PririTro.Door.AddFHDoor)
            {
                // Fixed 1000 x 2100 opening for the 防火门. With the wall and offset options off it
                // is placed at the picked point, as the position=(3000,3900,0) check expects.
                Find<NumericUpDown>(form, "nudWidth").Value = 1000;
                Find<NumericUpDown>(form, "nudHeight").Value = 2100;
                Find<CheckBox>(form, "ckWall").Checked = false;
                Find<CheckBox>(form, "ckOffset").Checked = false;
                Find<CheckBox>(form, "ckDoorway").Checked = true;
                Press(form, "buttonOK");
            }
        }

        /// <summary>The LIST line of each reference of the block.</summary>
        private static List<string> Blocks(string output, string block) =>
            output.Split('\n').Where(l => l.Contains("INSERT ") && l.Contains(" block=" + block + " ")).ToList();

        /// <summary>
        /// Reads the DWG into a database with no default drawing and no document, and opens every
        /// model-space object for read in one transaction. The reader's result is returned before
        /// the transaction and database are disposed, so the reader must copy out plain values.
        /// </summary>
        private static T Read<T>(string drawing, Func<Database, Transaction, List<DBObject>, T> read)
        {
            using (var db = new Database(false, true))
            {
                // OpenForReadAndAllShare shares the file with other openers while it is read.
                db.ReadDwgFile(drawing, FileOpenMode.OpenForReadAndAllShare, true, null);
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var space = (BlockTableRecord)tr.GetObject(((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace], OpenMode.ForRead);
                    return read(db, tr, space.Cast<ObjectId>().Select(id => tr.GetObject(id, OpenMode.ForRead)).ToList());
                }
            }
        }

        /// <summary>The texts of the cells of the drawing's tables, row by row.</summary>
        private static List<List<string>> TableRows(string drawing) => Read(drawing, (db, tr, objects) => objects.OfType<Table>()
            .SelectMany(t => Enumerable.Range(0, t.NumRows).Select(r => Enumerable.Range(0, t.NumColumns).Select(c => t.Cells[r, c].TextString).ToList())).ToList());

        [Fact]
        public void AddRFDoorAddRFTwoDoorsAndAddFHDWPlaceTheirBlocksWithModelDataAndOpening()
        {
            // The queue follows the dialogs. AddRFDoor takes HFM1020(6), AddRFTwoDoors takes
            // HFM1020(6) and HM1020, and AddFHDW takes none because it is sized by width and
            // height.
            var models = new Queue<string>(new[] { "HFM1020(6)", "HFM1020(6)", "HM1020" });
            var cad = new CadHost(form => FillAddDialogs(form, models));
            // Each add command is followed by its insertion point. LIST prints every entity with
            // layer, position, attributes and xdata, which Blocks filters by block name.
            string output = cad.Run(Plan, CadHost.Netload, "AddRFDoor", "2000,0", "AddRFTwoDoors", "7000,0", "AddFHDW", "3000,3900", "LIST");

            // 出错 marks an error reported by the plug-in. Its absence and no message boxes mean all
            // three commands ran to the end.
            Assert.DoesNotContain("出错", output);
            Assert.Empty(cad.Boxes);
            string rf = Assert.Single(Blocks(output, "Door_RF_Single"));
            Assert.Contains("layer=JA-人防门", rf);
            Assert.Contains("型号=HFM1020(6)", rf);
            // The xdata carries the catalogue data for the model: the 1000 x 2000 opening, drawing
            // set and page, type, leaf count and threshold.
            Assert.Contains("xdata{型号: HFM1020(6) 门洞宽: 1000 门洞高: 2000 图集: 07FJ01 图集页码: 12 类型: 防护密闭门 门扇: 单扇门 门槛: 固定门槛", rf);
            Assert.Contains("闭锁=250; 铰页=200; 状态=开启", rf);
            string two = Assert.Single(Blocks(output, "Door_RF_Single_Two"));
            Assert.Contains("型号1=HFM1020(6)", two);
            Assert.Contains("型号2=HM1020", two);
            Assert.Contains("型号2: HM1020 门洞宽2: 1000", two);
            string fh = Assert.Single(Blocks(output, "Door_FH_Single"));
            Assert.Contains("layer=JA-防火门", fh);
            Assert.Contains("position=(3000,3900,0)", fh);
            Assert.Contains("门洞宽=1000", fh);
            // The 防火门 model is built from its opening. Width 1000 and height 2100 in hundreds of
            // millimetres give 10 and 21, a name ending in 1021.
            Assert.Matches("型号=\\w+1021@", fh);
            // Each door gets the TArch opening of its width from the template Door_Opening.
            Assert.Equal(3, output.Split('\n').Count(l => l.Contains("TCH_OPENING ")));
        }

        [Fact]
        public void EditDoorOpensEachKindsDialogWithItsValuesAndRefusesAModelOfAnotherBlock()
        {
            var models = new Queue<string>(new[] { "HFM1020(6)", "HFM1020(6)", "HM1020" });
            var opened = new List<string>();
            // Two new models for two edits of the single door. The first is accepted; the second
            // is refused because it belongs to another block.
            var rfEdits = new Queue<string>(new[] { "HFM1020(5)", "HFM2025(6)" });
            // One callback serves add and edit dialogs. Message boxes are skipped first, and an OK
            // button reading 修改 (&E) tells an edit dialog from an add dialog.
            var cad = new CadHost(form =>
            {
                if (CadHost.BoxText(form) != null) return;
                if (Find<Button>(form, "buttonOK").Text != "修改 (&E)")
                {
                    FillAddDialogs(form, models);
                    return;
                }
                if (form is PririTro.Door.AddRFDoor)
                {
                    opened.Add(Find<ListBox>(form, "lbModel").Text);
                    Choose(form, "lbModel", rfEdits.Dequeue());
                }
                else if (form is PririTro.Door.AddRFDoor_Two)
                {
                    // The double door's edit dialog is only read and confirmed unchanged.
                    opened.Add(Find<ListBox>(form, "lbModel2").Text);
                }
                else if (form is PririTro.Door.AddFHDoor)
                {
                    opened.Add(Find<NumericUpDown>(form, "nudWidth").Value.ToString());
                    // Widening to 1200 makes the generated model end in 1221, checked below.
                    Find<NumericUpDown>(form, "nudWidth").Value = 1200;
                }
                Press(form, "buttonOK");
            });
            // Each EditDoor picks its door with a crossing window, C and two corners, around a
            // point on the door.
            string output = cad.Run(Plan, CadHost.Netload, "AddRFDoor", "2000,0", "AddRFTwoDoors", "7000,0", "AddFHDW", "3000,3900",
                "EditDoor", "C 2500,-10 2600,10", "EditDoor", "C 6900,-10 7100,10", "EditDoor", "C 3500,3790 3600,3810",
                // The single door cannot become a double door: the dialog says so and leaves it.
                "EditDoor", "C 2500,-10 2600,10", "LIST");

            Assert.DoesNotContain("出错", output);
            // Each edit dialog opens on the current values. The fourth shows HFM1020(5) because
            // the first edit already changed the single door.
            Assert.Equal(new[] { "HFM1020(6)", "HM1020", "1000", "HFM1020(5)" }, opened);
            // Only the refused model change raises a message box.
            Assert.Equal(new[] { "只可修改为与原门图块名为一致的门型号。" }, cad.Boxes);
            string rf = Assert.Single(Blocks(output, "Door_RF_Single"));
            Assert.Contains("型号=HFM1020(5)", rf);
            Assert.Contains("xdata{型号: HFM1020(5)", rf);
            string two = Assert.Single(Blocks(output, "Door_RF_Single_Two"));
            Assert.Contains("型号1: HFM1020(6)", two);
            Assert.Contains("型号2: HM1020 ", two);
            Assert.Contains("状态=开启", two);
            string fh = Assert.Single(Blocks(output, "Door_FH_Single"));
            Assert.Contains("门洞宽=1200", fh);
            Assert.Matches("型号=\\w+1221@", fh);
        }

        [Fact]
        public void EditDoorOfAWindowShowsAndKeepsTheWindowsOwnSizes()
        {
            // The dialog changes the 门窗/分类 ini setting, so its current value (default 门) is saved
            // here and written back in finally for the other tests.
            string cls = PririTro.Commands.ReadIniValue("门窗", "分类", "门");
            // Heights for the two added windows. Once the queue is empty, the next AddFHDoor
            // dialog is the edit dialog, which is only read.
            var heights = new Queue<decimal>(new[] { 1500m, 1800m });
            var opened = new List<string>();
            var cad = new CadHost(form =>
            {
                if (!(form is PririTro.Door.AddFHDoor)) return;
                // For the edit, the dialog should show the window's own height and a disabled
                // class combo, recorded as 1500/False.
                if (heights.Count == 0)
                    opened.Add(Find<NumericUpDown>(form, "nudHeight").Value + "/" + Find(form, "cbClass").Enabled);
                else
                {
                    // Class 窗 turns the placed item into a Window_FH block with an LC model.
                    Find<ComboBox>(form, "cbClass").Text = "窗";
                    Find<NumericUpDown>(form, "nudHeight").Value = heights.Dequeue();
                    Find<CheckBox>(form, "ckWall").Checked = false;
                    Find<CheckBox>(form, "ckOffset").Checked = false;
                }
                Press(form, "buttonOK");
            });
            string output;
            try
            {
                output = cad.Run(Plan, CadHost.Netload, "AddFHDW", "3000,3900", "AddFHDW", "6000,3900", "EditDoor", "C 3500,3790 3600,3810", "LIST");
            }
            finally
            {
                PririTro.Commands.WriteIniValue("门窗", "分类", cls);
            }

            Assert.DoesNotContain("出错", output);
            Assert.Equal(new[] { "1500/False" }, opened);
            // LC1015 comes from a 1000 width and 1500 height in hundreds of millimetres.
            Assert.Contains(Blocks(output, "Window_FH"), l => l.Contains("position=(3000,3900,0)") && l.Contains("型号=LC1015@") && l.Contains("门洞高: 1500 "));
        }

        [Fact]
        public void EditDoorParaSwitchesWidthThresholdGradeAndTypeToTheCatalogueTwin()
        {
            // Three single doors in command order: HFM1020(6) at 2000,0, HM1020 at 8000,4000 and
            // HFM1020(6) at 9500,0.
            var models = new Queue<string>(new[] { "HFM1020(6)", "HM1020", "HFM1020(6)" });
            var cad = new CadHost(form => FillAddDialogs(form, models));
            // Each EditDoorPara takes an option letter, a value where the option needs one, and a
            // crossing window on the door. W 15 turns HFM1020(6) into HFM1520(6). G 5 turns grade
            // (6) into (5). M then T take the 8000,4000 door from HM1020 to HFMH1020(6).
            string output = cad.Run(Plan, CadHost.Netload, "AddRFDoor", "2000,0", "AddRFDoor", "8000,4000", "AddRFDoor", "9500,0",
                "EditDoorPara", "W", "15", "C 2500,-10 2600,10",
                "EditDoorPara", "M", "C 8500,3990 8600,4010",
                "EditDoorPara", "G", "5", "C 10000,-10 10100,10",
                "EditDoorPara", "T", "C 8500,3990 8600,4010",
                // No 活门槛 twin of HFM1020(5): reported, the door stays.
                "EditDoorPara", "M", "C 10000,-10 10100,10", "LIST");

            Assert.DoesNotContain("出错", output);
            var doors = Blocks(output, "Door_RF_Single");
            // Switching to a twin replaces the door in place, so the count stays three and each
            // door is found by its position.
            Assert.Equal(3, doors.Count);
            Assert.Contains("xdata{型号: HFM1520(6) 门洞宽: 1500", doors.Single(l => l.Contains("position=(2000,0,0)")));
            Assert.Contains("门洞宽=1500", doors.Single(l => l.Contains("position=(2000,0,0)")));
            Assert.Contains("xdata{型号: HFMH1020(6) ", doors.Single(l => l.Contains("position=(8000,4000,0)")));
            Assert.Contains("xdata{型号: HFM1020(5) ", doors.Single(l => l.Contains("position=(9500,0,0)")));
            Assert.Contains("HFM1020(5)改 [活门槛] 的门不存在，无法修改。", output);
            // The successful switches of the HFM1020(6) doors are not reported, only the failing
            // one.
            Assert.DoesNotContain("HFM1020(6)改", output);
        }

        [Fact]
        public void DoorTextCommandsScaleFlipToggleBlankAndRebuildTheModelText()
        {
            var models = new Queue<string>(new[] { "HFM1020(6)", "HFM1020(6)", "HM1020" });
            // Proves the DoorTextDelete dialog actually opened.
            var deleted = false;
            var cad = new CadHost(form =>
            {
                if (form is PririTro.Door.DoorTextDelete)
                {
                    deleted = true;
                    // All four kinds of text are ticked, so every door's label is blanked.
                    foreach (var kind in new[] { "ckDeleteSingle", "ckDeleteDouble", "ckDeleteBlock", "ckDeleteElse" })
                        Find<CheckBox>(form, kind).Checked = true;
                    Press(form, "buttonOK");
                }
                else FillAddDialogs(form, models);
            });
            string saved = Path.Combine(dir, "text.dwg");
            // UpdateDoorScale gets ALL, 100 and Y. FlipDoorText turns the labels, and the two
            // toggles switch the label and range layers. The labels are then blanked, listed,
            // rebuilt by UpdateDoor, listed again and the drawing saved.
            string output = cad.Run(Plan, CadHost.Netload, "AddRFDoor", "2000,0", "AddFHDW", "3000,3900", "AddRFTwoDoors", "9000,0",
                "UpdateDoorScale", "ALL", "100", "Y", "FlipDoorText", "ALL", "ToggleDoorText", "ToggleDoorScope",
                "DoorTextDelete", "ALL", "LIST", "UpdateDoor", "ALL", "LIST", "SAVEAS " + saved);

            Assert.DoesNotContain("出错", output);
            Assert.True(deleted);
            // The UpdateDoor success message splits the output into the LIST before the rebuild
            // and the LIST after it.
            int updated = output.IndexOf("3个门更新成功！");
            Assert.True(updated > 0, output);
            // DoorTextDelete blanks the labels, UpdateDoor writes them again from the door's data.
            Assert.Contains("attributes{型号=@", output.Substring(0, updated));
            Assert.Contains("attributes{型号1=@", output.Substring(0, updated));
            Assert.Contains("型号=HFM1020(6)@", output.Substring(updated));
            // The two-door block's labels as AddRFTwoDoors wrote them: door 1 mirrored (右开 unwritten), door 2 左开.
            Assert.Contains("型号1=HFM1020(6)@", output.Substring(updated));
            Assert.Contains("型号2=HM1020左开@", output.Substring(updated));
            // 1:100 gives text 350 high, moved under the wall (Text Position Y = -300 - 0.8 * 350); flipped by π.
            Assert.Contains("Text Position Y=-580", Blocks(output.Substring(updated), "Door_RF_Single")[0]);
            // Reads back the 型号 attributes of every block reference in the saved drawing and
            // whether the two door layers are off.
            var (labels, layersOff) = Read(saved, (db, tr, objects) => (
                objects.OfType<BlockReference>().SelectMany(b => b.AttributeCollection.Cast<ObjectId>())
                    .Select(id => (AttributeReference)tr.GetObject(id, OpenMode.ForRead)).Where(a => a.Tag == "型号").ToList(),
                new[] { "JA-人防门-文字", "JA-人防门-范围" }.Select(n => ((LayerTableRecord)tr.GetObject(((LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead))[n], OpenMode.ForRead)).IsOff).ToList()));
            // Only two 型号 attributes are expected, because the double door labels its doors with
            // 型号1 and 型号2.
            Assert.Equal(2, labels.Count);
            Assert.All(labels, a => Assert.Equal(350, a.Height, 6));
            Assert.All(labels, a => Assert.Equal(Math.PI, a.Rotation, 6));
            // Each toggle has switched its layer off.
            Assert.Equal(new[] { true, true }, layersOff);
        }

        [Fact]
        public void AddDoorTableAndAddDoorExcelListTheDoorsByKindAndModel()
        {
            // HFM1020(6) is placed three times: twice as a single door and once as door 1 of the
            // double door. That gives the 樘数 3 expected in the table and the sheet.
            var models = new Queue<string>(new[] { "HFM1020(6)", "HFM1020(6)", "HFM1020(6)", "HM1020" });
            string excel = Path.Combine(dir, "doors.xlsx"), saved = Path.Combine(dir, "table.dwg");
            var cad = new CadHost(form =>
            {
                string box = CadHost.BoxText(form);
                // The confirmation shown before the table update is accepted; any other message
                // box is left to CadHost.
                if (box != null && box.StartsWith("生成门窗表前会更新所选择的门窗"))
                    form.DialogResult = DialogResult.OK;
                else if (form.Text == "Save As")
                {
                    form.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = excel;
                    var save = form.Controls.OfType<Button>().First(b => b.Text == "Save");
                    form.BeginInvoke(new Action(() => save.PerformClick()));
                }
                else if (box == null) FillAddDialogs(form, models);
            });
            // The table is placed at 0,-5000 and the drawing saved so TableRows can read it.
            // AddDoorExcel then writes the workbook through the dialog above.
            string output = cad.Run(Plan, CadHost.Netload, "AddRFDoor", "2000,0", "AddRFDoor", "8000,4000", "AddRFTwoDoors", "7000,0", "AddFHDW", "3000,3900",
                "AddDoorTable", "ALL", "0,-5000", "SAVEAS " + saved, "AddDoorExcel", "ALL");

            Assert.DoesNotContain("出错", output);
            var rows = TableRows(saved);
            Assert.Equal(new[] { "类别", "序号", "型号", "洞口尺寸\n宽x高(mm)", "樘数", "采用标准图集及编号", "", "备注" }, rows[0]);
            Assert.Contains(new List<string> { "钢筋混凝土\n固定门槛防护密闭门", "1", "HFM1020(6)", "1000x2000", "3", "07FJ01第12页", "", "" }, rows);
            Assert.Contains(rows, r => r[2].StartsWith("HM1020") && r[0] == "钢筋混凝土\n固定门槛密闭门");
            Assert.Contains(rows, r => r[0].EndsWith("防火门") && r[3] == "1000x2100");
            using (var package = new ExcelPackage(new FileInfo(excel)))
            {
                var sheet = package.Workbook.Worksheets["门窗表"];
                Assert.Equal("战时设备名称", sheet.Cells["A1"].Text);
                // Rows from 2 on are data rows; column 2 holds the model and column 4 the count.
                Assert.Contains(Enumerable.Range(2, sheet.Dimension.End.Row - 1), r => sheet.Cells[r, 2].Text == "HFM1020(6)" && sheet.Cells[r, 4].Text == "3");
                Assert.Equal(rows.Count - 2, sheet.Dimension.End.Row - 1);
            }
        }

        [Fact]
        public void PositionTableAndWarBlockListDoorsAndBlockingsByAxisGrid()
        {
            // The 1500 wide door at 4900,0 spans to 6400 and so reaches axis 2 at 6000.
            var models = new Queue<string>(new[] { "HFM1520(6)", "HM1020" });
            int warBlock = 0;
            string saved = Path.Combine(dir, "position.dwg");
            var cad = new CadHost(form =>
            {
                // The position table is grouped by the unit outlines on layer JA-单元.
                if (form is PririTro.Door.PositionTable)
                {
                    Find<ComboBox>(form, "comboBoxArea").Text = "JA-单元";
                    Press(form, "buttonOK");
                }
                else if (form is PririTro.Door.WarBlock)
                {
                    Find<ComboBox>(form, "cbType").Text = "钢构件";
                    // The first WarBlock dialog draws a blocking; the second makes its table.
                    Press(form, warBlock++ == 0 ? "btDraw" : "btTable");
                }
                else FillAddDialogs(form, models);
            });
            // The first WarBlock takes the two points of a blocking along the y 0 wall, ended by
            // an empty answer. The second places its table at 20000,-6000.
            string output = cad.Run(Plan, CadHost.Netload, "AddRFDoor", "4900,0", "AddRFDoor", "8000,4000",
                "PositionTable", "ALL", "0,-6000",
                "WarBlock", "6500,0", "8000,0", "",
                "SELECT", "ALL",
                "WarBlock", "20000,-6000", "LIST", "SAVEAS " + saved);

            Assert.DoesNotContain("出错", output);
            Assert.Empty(cad.Boxes);
            Assert.Contains("layer=JA-封堵", output);
            // The drawn blocking spans 6500 to 8000, so it is 1500 wide.
            Assert.Contains("xdata{封堵方式: 钢构件 洞口宽: 1500 洞口高: 2100 墙厚: 300}", output);
            Assert.Equal(2, output.Split('\n').Count(l => l.Contains("ACAD_TABLE") && l.Contains("xdata{TABLETYPE: WARBLOCK}")));
            var rows = TableRows(saved);
            // Rows 0 and 1 are the unit title and header, rows 2 and 3 the doors, then the
            // blocking table's title at row 4 and its first data row at 6.
            Assert.Equal("防护单元1", rows[0][0]);
            // 4900 .. 6400 (HOR follows 门洞宽 1500) reaches axis 2 at 6000.
            Assert.Equal(new[] { "1", "J01-1", "固定门槛防护密闭门", "扇", "1", "(2)轴 / (A)轴", "HFM1520(6)" }, rows[2]);
            Assert.Equal(new[] { "2", "J02-1", "固定门槛密闭门", "扇", "1", "(2)轴 ~(3)轴 / (A)轴 ~(B)轴", "HM1020" }, rows[3]);
            Assert.Equal("战时封堵表", rows[4][0]);
            Assert.Equal(new[] { "1", "F01-1", "钢构件", "1500×2100", "处", "1", "(2)轴 ~(3)轴 / (A)轴" }, rows[6]);
        }

        [Fact]
        public void DrawAislePlacesTheMainAndSecondDoorInTheCrossedWallsAndOpensAgain()
        {
            // Counts AisleDoor dialogs. The first is filled and places the doors; the second,
            // shown when the command opens again, is cancelled.
            int shown = 0;
            var cad = new CadHost(form =>
            {
                if (!(form is PririTro.Door.AisleDoor)) return;
                if (shown++ == 0)
                {
                    Find<ComboBox>(form, "comboBoxDoorType").Text = "人防门";
                    Find<TextBox>(form, "textBoxKeyWord").Text = "BFM1520";
                    // The search fills the first-door list. The remaining choices are set through
                    // BeginInvoke so they run after the search's results are in place.
                    Press(form, "buttonSearch");
                    form.BeginInvoke(new Action(() =>
                    {
                        Find<ComboBox>(form, "comboBoxFirstDoor").Text = "BFM1520-15";
                        Find<ComboBox>(form, "comboBoxRelation").Text = "防密-密闭门";
                        Find<RadioButton>(form, "radioButtonMiddle").Checked = true;
                        Find<ComboBox>(form, "comboBoxDirection").Text = "起点";
                        Find<ComboBox>(form, "comboBoxStatus").Text = "关闭";
                        Find<Button>(form, "buttonOK").PerformClick();
                    }));
                }
                else Press(form, "btCancel");
            });
            // The aisle runs from 5000,-1000 to 5000,5000 and crosses both walls, at y 0 and y
            // 4000.
            string output = cad.Run(Plan, CadHost.Netload, "drawAisle", "5000,-1000", "5000,5000", "LIST");

            Assert.DoesNotContain("出错", output);
            Assert.Empty(cad.Boxes);
            Assert.DoesNotContain("未知命令", output);
            // Two dialogs show that the command reopened after placing.
            Assert.Equal(2, shown);
            var doors = Blocks(output, "Door_RF_Single");
            Assert.Equal(2, doors.Count);
            // Centred in each wall (墙中): the 1500 wide door spans 5250 .. 6750 on the wall's face.
            Assert.Contains(doors, l => l.Contains("xdata{型号: BFM1520-15 ") && l.Contains(",-150,0)") && l.Contains("状态=关闭"));
            // The second door lies on one face of the y 4000 wall, 150 either side of its axis, as
            // the main door lies at -150 on the y 0 wall.
            Assert.Contains(doors, l => l.Contains("xdata{型号: BM1520 ") && l.Contains(",3850,0)") || l.Contains("xdata{型号: BM1520 ") && l.Contains(",4150,0)"));
            var openings = output.Split('\n').Where(l => l.Contains("TCH_OPENING ")).ToList();
            Assert.Equal(2, openings.Count);
            // Both openings run between 5250 and 6750, in either direction, on the wall lines y 0
            // and y 4000.
            Assert.All(openings, l => Assert.Matches("path=\\((5250|6750),(0|4000),0\\),\\((6750|5250),(0|4000),0\\)", l));
        }
    }
}
