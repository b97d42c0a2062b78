/*
 * Each test builds drawings in a temporary folder, runs plug-in commands on them in a CadHost, and
 * checks the host output, the LIST dumps and the drawings saved along the way. Drawing fills and
 * saves a new database through a callback, and Read reopens a saved file in a read-only
 * transaction. Lists and Listed cut the output into the lines each LIST printed. Dialogs that a
 * command opens are answered by FileDialog, through the form callback passed to CadHost. The class
 * is in the "Server" collection, so its tests run one after another with the other classes there,
 * and every test instance starts from an emptied folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DotNetARX;
using OfficeOpenXml;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace Tests
{
    /// <summary>
    /// The drawing utilities of the plug-in in the ZwCAD host, each on a drawing made here: APieceOf, TableToExcel,
    /// UEXP/AEXP and CLN, CONV with RESETV/DELV, SetVisible with GetEntTest, ReadUrlFile and
    /// the xref and layer test commands.
    /// </summary>
    [Collection("Server")]
    public class PririTroUtilityTests
    {
        /// <summary>
        /// The one folder all drawings, workbooks and saved copies of a test go to; every test uses
        /// the same path.
        /// </summary>
        private readonly string dir;

        public PririTroUtilityTests()
        {
            dir = Path.Combine(Path.GetTempPath(), "utility-test");
            // xUnit builds a new instance per test, so this recursive delete clears whatever an
            // earlier test left, such as the thousand xref copies, before the next test writes its
            // own files.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
        }

        /// <summary>A drawing saved under the name, its model space filled by the action.</summary>
        private string Drawing(string name, Action<Transaction, Database, BlockTableRecord> fill)
        {
            // Names may hold subfolders, as "d:/temp/a.dwg" in the xref test, which creates that
            // folder before calling this.
            string path = Path.Combine(dir, name);
            // The first argument builds the default tables, so model space exists for fill to
            // write into.
            using (var db = new Database(true, true))
            {
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    // Model space is opened for write here so that the callback only appends
                    // entities and definitions.
                    fill(tr, db, (BlockTableRecord)tr.GetObject(ModelSpace(tr, db), OpenMode.ForWrite));
                    // Committing before SaveAs puts everything the callback added into the saved
                    // file.
                    tr.Commit();
                }
                db.SaveAs(path, DwgVersion.Current);
            }
            return path;
        }

        /// <summary>
        /// Finds model space by its fixed name in the block table; the caller opens it in the mode
        /// it needs.
        /// </summary>
        private static ObjectId ModelSpace(Transaction tr, Database db) => ((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace];

        private static void Add(Transaction tr, BlockTableRecord space, Entity entity)
        {
            space.AppendEntity(entity);
            // The entity is appended first and then registered with the transaction, so the commit
            // keeps it.
            tr.AddNewlyCreatedDBObject(entity, true);
        }

        private static Line[] Rectangle(double x, double y, double w, double h) => new[]
        {
            new Line(new Point3d(x, y, 0), new Point3d(x + w, y, 0)), new Line(new Point3d(x + w, y, 0), new Point3d(x + w, y + h, 0)),
            new Line(new Point3d(x + w, y + h, 0), new Point3d(x, y + h, 0)), new Line(new Point3d(x, y + h, 0), new Point3d(x, y, 0)),
        };

        /// <summary>A block definition of these entities.</summary>
        private static BlockTableRecord Block(Transaction tr, Database db, string name, params Entity[] entities)
        {
            // Opened for write to add the definition; a name already in the table would clash.
            var bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForWrite);
            var block = new BlockTableRecord { Name = name };
            bt.Add(block);
            // The record is registered before entities go into it, so Add appends them to a
            // definition the database owns.
            tr.AddNewlyCreatedDBObject(block, true);
            foreach (var entity in entities) Add(tr, block, entity);
            return block;
        }

        /// <summary>Reads a saved drawing.</summary>
        private static void Read(string path, Action<Transaction, Database> read)
        {
            // No default tables here, since ReadDwgFile brings the file's own.
            using (var db = new Database(false, true))
            {
                db.ReadDwgFile(path, FileOpenMode.OpenForReadAndAllShare, true, null);
                // The transaction is disposed without a commit, so anything the callback changes
                // is not kept.
                using (var tr = db.TransactionManager.StartTransaction()) read(tr, db);
            }
        }

        /// <summary>
        /// Every record in the block table, model and paper space included; callers filter by name.
        /// </summary>
        private static List<BlockTableRecord> Blocks(Transaction tr, Database db) =>
            ((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead)).Cast<ObjectId>().Select(id => (BlockTableRecord)tr.GetObject(id, OpenMode.ForRead)).ToList();

        /// <summary>The lines each LIST printed, in order.</summary>
        private static List<string[]> Lists(string output) =>
            output.Split(new[] { "命令: LIST" }, StringSplitOptions.None).Skip(1).Select(s => s.Substring(0, s.IndexOf("命令:")).Split('\n')).ToList();

        /// <summary>The lines of the last LIST.</summary>
        private static string[] Listed(string output) => Lists(output).Last();

        /// <summary>Fills a file dialog (Mono's: a file-name box and a button) as a user does.</summary>
        private static void FileDialog(Form form, string button, string file)
        {
            // Takes the last box whose exact type is ComboBox, leaving out subclasses, as the
            // file-name box.
            form.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = file;
            // Single throws if the dialog has no button, or more than one, with that text.
            form.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
        }

        /// <summary>
        /// The window runs from (3000,2000) to (9000,6000) and is placed with its corner at
        /// (20000,0), so everything moves by (17000,-2000). Only the axes at x=6000 and y=4000 and
        /// both room names fall inside it.
        /// </summary>
        [Fact]
        public void APieceOfCopiesAWindowOfThePlanTrimmedAtTheFrameWithRescaledAxisTagsAndBreakLines()
        {
            // Axis lines on AXIS, each with an _AXISO tag (a circle touching its base point) at one end, and two room names.
            string plan = Drawing("plan.dwg", (tr, db, ms) =>
            {
                var tag = Block(tr, db, "_AXISO", new Circle(new Point3d(0, -4, 0), Vector3d.ZAxis, 4));
                foreach (var x in new[] { 0.0, 6000, 12000 })
                {
                    Add(tr, ms, new Line(new Point3d(x, -1000, 0), new Point3d(x, 10000, 0)) { Layer = "AXIS" });
                    Add(tr, ms, new BlockReference(new Point3d(x, -1000, 0), tag.ObjectId) { Layer = "AXIS", ScaleFactors = new Scale3d(100) });
                }
                foreach (var y in new[] { 0.0, 4000, 8000 })
                {
                    Add(tr, ms, new Line(new Point3d(-1000, y, 0), new Point3d(13000, y, 0)) { Layer = "AXIS" });
                    Add(tr, ms, new BlockReference(new Point3d(-1000, y, 0), tag.ObjectId) { Layer = "AXIS", ScaleFactors = new Scale3d(100), Rotation = -Math.PI / 2 });
                }
                Add(tr, ms, new DBText { Position = new Point3d(4500, 3000, 0), TextString = "卧室", Height = 300 });
                Add(tr, ms, new DBText { Position = new Point3d(7000, 5000, 0), TextString = "客厅", Height = 300 });
            });
            // Netload loads the plug-in, then the command's prompts take the two window corners
            // and the insertion point, and LIST dumps the drawing.
            string output = new CadHost().Run(plan, CadHost.Netload, "APieceOf", "9000,6000", "3000,2000", "20000,0", "LIST");

            Assert.DoesNotContain("出错", output);
            var listed = Listed(output);
            // The axes crossing the window, cut at the frame and run on 400 past it to their tags, 600 out, scale 400.
            Assert.Contains(listed, l => l.Contains("layer=AXIS space=Model start=(23000,-400,0) end=(23000,4400,0)"));
            // The y=4000 axis lands on y=2000, and its span 3000..9000 becomes 20000..26000,
            // stretched to 19600..26400.
            Assert.Contains(listed, l => l.Contains("layer=AXIS space=Model start=(19600,2000,0) end=(26400,2000,0)"));
            foreach (var tag in new[] { "position=(23000,-600,0) rotation=0", "position=(23000,4600,0) rotation=0", "position=(19400,2000,0) rotation=4.712389", "position=(26600,2000,0) rotation=4.712389" })
                Assert.Contains(listed, l => l.Contains("block=_AXISO " + tag + " scale=(400,400,400)"));
            Assert.Contains(listed, l => l.Contains("position=(21500,1000,0) height=175 text=\"卧室\""));
            Assert.Contains(listed, l => l.Contains("position=(24000,3000,0) height=175 text=\"客厅\""));
            // The bottom frame edge from 20000 to 26000 carries a zig-zag of ±100 around x=23000,
            // where the copied axis crosses it.
            Assert.Contains(listed, l => l.StartsWith("LWPOLYLINE") && l.Contains("vertices=(20000,0,0),(22900,0,0),(22950,100,0),(23050,-100,0),(23100,0,0),(26000,0,0)"));
            // One break line per frame edge.
            Assert.Equal(4, listed.Count(l => l.StartsWith("LWPOLYLINE")));
            // The plan's 14 entities (6 axes, 6 tags, 2 names) stay, plus 12 new ones: 2 axes, 4
            // tags, 2 names and 4 break lines.
            Assert.Equal(14 + 12, listed.Count(l => l.Contains(" space=Model ")));
            // The source axis keeps its place, so the command copies and does not move.
            Assert.Contains(listed, l => l.Contains("start=(6000,-1000,0) end=(6000,10000,0)"));
        }

        /// <summary>
        /// One part is a line grid with loose texts in its cells, the other a Table entity; each
        /// goes to its own workbook through the Save As dialog.
        /// </summary>
        [Fact]
        public void TableToExcelWritesTheCellsOfALineGridAndOfATableIntoTheChosenWorkbook()
        {
            string drawing = Drawing("tables.dwg", (tr, db, ms) =>
            {
                // Four vertical lines make three columns and three horizontal lines make two rows.
                foreach (var x in new[] { 0.0, 1000, 2500, 4000 }) Add(tr, ms, new Line(new Point3d(x, 0, 0), new Point3d(x, 1600, 0)));
                foreach (var y in new[] { 0.0, 800, 1600 }) Add(tr, ms, new Line(new Point3d(0, y, 0), new Point3d(4000, y, 0)));
                string[,] texts = { { "编号", "名称", "数量" }, { "M1", "防护密闭门", "2" } };
                double[] xs = { 0, 1000, 2500 };
                // Texts sit 100 in from each column's left edge, row 0 at y=1100 (inside
                // 800..1600) and row 1 at y=300 (inside 0..800).
                for (int r = 0; r < 2; r++)
                    for (int c = 0; c < 3; c++)
                        Add(tr, ms, new DBText { Position = new Point3d(xs[c] + 100, 1100 - 800 * r, 0), TextString = texts[r, c], Height = 250 });
                var table = new Table { Position = new Point3d(10000, 0, 0) };
                table.SetSize(3, 2);
                table.Cells[0, 0].Value = "代号";
                table.Cells[0, 1].Value = "数量";
                table.Cells[1, 0].Value = "W4";
                table.Cells[1, 1].Value = "3";
                // Cell [2,1] is left unset, and the workbook reads it back as an empty string.
                table.Cells[2, 0].Value = "F2";
                Add(tr, ms, table);
            });
            // The file names are queued in the order the two Save As dialogs appear; the empty
            // check further on proves both were used.
            var files = new Queue<string>(new[] { Path.Combine(dir, "lines.xlsx"), Path.Combine(dir, "table.xlsx") });
            // Only forms titled "Save As" are filled; any other form is left alone.
            var cad = new CadHost(form => { if (form.Text == "Save As") FileDialog(form, "Save", files.Dequeue()); });
            string output = cad.Run(drawing, CadHost.Netload, "LIST");
            // A first run only lists the drawing to learn the handle of a line and of the table,
            // the second token of their LIST lines. The handles are stored in the saved file, so
            // they still hold when the second run reopens it.
            string line = Listed(output).First(l => l.StartsWith("LINE ")).Split(' ')[1], table = Listed(output).Single(l => l.StartsWith("ACAD_TABLE ")).Split(' ')[1];
            // T first meets a line, which the prompt refuses, then the table.
            output = cad.Run(drawing, CadHost.Netload, "TableToExcel", "L", "W -10,-10 4010,1610", "TableToExcel", "T", line, table);

            // No command output holds 出错, the text that appears with a failing command's exception
            // in the ReadUrlFile test.
            Assert.DoesNotContain("出错", output);
            // The prompt printed when the line's handle is given at the table prompt.
            Assert.Contains("只能选择CAD表格", output);
            Assert.Empty(files);
            // Reads every cell of the worksheet named "CAD表格" as text, across the sheet's used
            // range.
            string[][] Cells(string file)
            {
                using (var package = new ExcelPackage(new FileInfo(Path.Combine(dir, file))))
                {
                    var sheet = package.Workbook.Worksheets["CAD表格"];
                    return Enumerable.Range(1, sheet.Dimension.Rows).Select(r => Enumerable.Range(1, sheet.Dimension.Columns).Select(c => sheet.Cells[r, c].Text).ToArray()).ToArray();
                }
            }
            Assert.Equal(new[] { new[] { "编号", "名称", "数量" }, new[] { "M1", "防护密闭门", "2" } }, Cells("lines.xlsx"));
            Assert.Equal(new[] { new[] { "代号", "数量" }, new[] { "W4", "3" }, new[] { "F2", "" } }, Cells("table.xlsx"));
            // One prompt per export, counted among the texts of the message boxes the host showed.
            Assert.Equal(2, cad.Boxes.Count(b => b.StartsWith("是否打开文件")));
        }

        /// <summary>Blocks with attributes: XY_SEAL (tags DOORID, STAMP1, QRCODER, HOR, 名称, QRX) twice, at scale 1 and 2, and PLAIN.</summary>
        private string Seals() => Drawing("seals.dwg", (tr, db, ms) =>
        {
            // Both blocks get the same 400×200 outline; only XY_SEAL gets attribute definitions.
            var seal = Block(tr, db, "XY_SEAL", Rectangle(0, 0, 400, 200));
            Block(tr, db, "PLAIN", Rectangle(0, 0, 400, 200));
            double y = 0;
            // y grows by 30 before each use, so the six definitions sit at y=30, 60 … 180, each
            // with a default text of its tag plus "值".
            foreach (var tag in new[] { "DOORID", "STAMP1", "QRCODER", "HOR", "名称", "QRX" })
                Add(tr, seal, new AttributeDefinition(new Point3d(10, y += 30, 0), tag + "值", tag, "", ObjectId.Null) { Height = 20 });
            var bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);
            // Two references of XY_SEAL, at scales 1 and 2, and one of PLAIN.
            foreach (var (name, x, scale) in new[] { ("XY_SEAL", 0.0, 1.0), ("XY_SEAL", 1000.0, 2.0), ("PLAIN", 3000.0, 1.0) })
            {
                var br = new BlockReference(new Point3d(x, 0, 0), bt[name]) { ScaleFactors = new Scale3d(scale) };
                Add(tr, ms, br);
                // Walks the definition's entities to copy each attribute definition onto the
                // reference; PLAIN has none, so its reference gets no attributes.
                foreach (ObjectId id in (BlockTableRecord)tr.GetObject(bt[name], OpenMode.ForRead))
                    if (tr.GetObject(id, OpenMode.ForRead) is AttributeDefinition definition)
                    {
                        var attribute = new AttributeReference();
                        // The reference's transform places and scales each attribute with the
                        // reference, so the scale-2 copy sits at twice the offset from (1000,0).
                        attribute.SetAttributeFromBlock(definition, br.BlockTransform);
                        br.AttributeCollection.AppendAttribute(attribute);
                        tr.AddNewlyCreatedDBObject(attribute, true);
                    }
            }
        });

        /// <summary>
        /// UEXP takes every object, while the AEXP window (2990..3410, -10..210) encloses only the
        /// PLAIN reference at 3000..3400, 0..200. CLN then runs in a second host on the explodable
        /// copy.
        /// </summary>
        [Fact]
        public void UexpAndAexpMakeThePickedBlocksDefinitionsNonExplodableAndExplodableAndClnReadsAnObject()
        {
            string unexplodable = Path.Combine(dir, "u.dwg"), explodable = Path.Combine(dir, "a.dwg");
            string output = new CadHost().Run(Seals(), CadHost.Netload, "UEXP", "ALL", "SAVEAS " + unexplodable, "AEXP", "W 2990,-10 3410,210", "SAVEAS " + explodable, "LIST");
            // The handle of the first XY_SEAL reference, which CLN takes at its prompt.
            string seal = Listed(output).First(l => l.Contains("block=XY_SEAL")).Split(' ')[1];
            // Appended so that the error check below also covers the CLN run.
            output += new CadHost().Run(explodable, CadHost.Netload, "CLN", seal);

            Assert.DoesNotContain("出错", output);
            Read(unexplodable, (tr, db) =>
            {
                foreach (var block in Blocks(tr, db).Where(b => b.Name == "XY_SEAL" || b.Name == "PLAIN"))
                {
                    Assert.False(block.Explodable);
                    // UEXP also writes the same fixed comment into each definition it changes.
                    Assert.Equal("Example Software 版权所有 www.vendor.example", block.Comments);
                }
            });
            Read(explodable, (tr, db) =>
            {
                Assert.True(Blocks(tr, db).Single(b => b.Name == "PLAIN").Explodable);
                // XY_SEAL was not in the AEXP window, so it keeps UEXP's setting.
                Assert.False(Blocks(tr, db).Single(b => b.Name == "XY_SEAL").Explodable);
            });
        }

        /// <summary>A view: a block reference's outline drawn as lines that carry the reference's handle and data.</summary>
        private static void View(Transaction tr, BlockTableRecord ms, string handle, string block, double x, double y)
        {
            // The outline matches WIN's 1500×200 rectangle, and each of its four lines carries the
            // same five xdata entries.
            foreach (var line in Rectangle(x, y, 1500, 200))
            {
                Add(tr, ms, line);
                line.ObjectId.AddXData("BLOCKHANDLE", handle);
                line.ObjectId.AddXData("BLOCKNAME", block);
                // The position is stored as text, for example "(0,3000,0)" for the view at x=0,
                // y=3000.
                line.ObjectId.AddXData("BLOCKPOSITION", "(" + x + "," + y + ",0)");
                line.ObjectId.AddXData("BLOCKSCALE", "(1,1,1)");
                line.ObjectId.AddXData("BLOCKANGLE", "0");
            }
        }

        /// <summary>
        /// CONV runs on views.dwg and picks source.dwg in the Open dialog. RESETV's window then
        /// encloses the view at y=3000, the first DELV window encloses the view at y=6000, and the
        /// second DELV window encloses the DOOR reference brought in from the source.
        /// </summary>
        [Fact]
        public void ConvBringsADrawingsBlocksAndViewsAndResetvAndDelvTurnViewsIntoBlocksOrDeleteThem()
        {
            // The source: a reference of DOOR and a view of WIN; the drawing: two views of WIN, neither block defined.
            string source = Drawing("source.dwg", (tr, db, ms) =>
            {
                Block(tr, db, "DOOR", Rectangle(0, 0, 900, 100));
                Block(tr, db, "WIN", Rectangle(0, 0, 1500, 200));
                Add(tr, ms, new BlockReference(new Point3d(1000, 0, 0), ((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead))["DOOR"]));
                View(tr, ms, "1F0", "WIN", 5000, 0);
            });
            string views = Drawing("views.dwg", (tr, db, ms) =>
            {
                View(tr, ms, "2A0", "WIN", 0, 3000);
                View(tr, ms, "2B0", "WIN", 0, 6000);
            });
            string door = null;
            // The handle of the DOOR reference in the saved source, which the converted reference
            // is expected to carry as BLOCKHANDLE.
            Read(source, (tr, db) => door = ((BlockTableRecord)tr.GetObject(ModelSpace(tr, db), OpenMode.ForRead)).Cast<ObjectId>().Single(id => id.ObjectClass.DxfName == "INSERT").Handle.ToString());
            var cad = new CadHost(form => { if (form.Text == "Open") FileDialog(form, "Open", source); });
            string output = cad.Run(views, CadHost.Netload, "CONV", "LIST", "RESETV", "W -10,2990 1510,3210", "DELV", "W -10,5990 1510,6210", "LIST", "DELV", "W 990,-10 1910,110", "LIST");

            Assert.DoesNotContain("出错", output);
            // The first LIST, taken right after CONV.
            var converted = Lists(output)[0];
            Assert.Contains(converted, l => l.Contains("block=DOOR position=(1000,0,0) rotation=0 scale=(1,1,1) xdata{BLOCKHANDLE: " + door + "}"));
            Assert.Contains(converted, l => l.Contains("block=WIN position=(5000,0,0) rotation=0 scale=(1,1,1)"));
            // RESETV put WIN in place of the first view, DELV erased the second; then DELV on DOOR erased it alone.
            var reset = Lists(output)[1];
            // DOOR and WIN from CONV plus the WIN that RESETV put in place of the first view.
            Assert.Equal(3, reset.Count(l => l.StartsWith("INSERT ")));
            Assert.Contains(reset, l => l.Contains("block=WIN position=(0,3000,0)"));
            // No lines are left: the first view became a reference and DELV erased the second.
            Assert.DoesNotContain(reset, l => l.StartsWith("LINE "));
            var last = Listed(output);
            // The DELV window (990..1910, -10..110) encloses only the DOOR at 1000..1900, 0..100,
            // so the two WIN references remain.
            Assert.Equal(2, last.Count(l => l.StartsWith("INSERT ")));
            Assert.DoesNotContain(last, l => l.Contains("block=DOOR"));
        }

        /// <summary>
        /// SetVisible "F" hides, the drawing is saved, GetEntTest marks all references, then
        /// SetVisible "T" shows and the drawing is saved again. Only the second file holds
        /// GetEntTest's marks.
        /// </summary>
        [Fact]
        public void SetVisibleHidesAndShowsTheIdStampAndQrAttributesThroughAttsyncAndGetEntTestMarksThem()
        {
            string hidden = Path.Combine(dir, "hidden.dwg"), shown = Path.Combine(dir, "shown.dwg");
            string output = new CadHost().Run(Seals(), CadHost.Netload, "SetVisible", "F", "ALL", "SAVEAS " + hidden, "GetEntTest", "ALL", "SetVisible", "T", "ALL", "SAVEAS " + shown);

            Assert.DoesNotContain("出错", output);
            // One ATTSYNC per picked reference of a block with attributes.
            Assert.Equal(4, output.Split('\n').Count(l => l.StartsWith("ATTSYNC XY_SEAL: 2 个块参照已同步")));
            Assert.DoesNotContain("PLAIN", output);
            // The tags SetVisible switches; 名称 and QRX stay visible in both files.
            var changed = new[] { "DOORID", "STAMP1", "QRCODER", "HOR" };
            void Visibility(string path, bool visible) => Read(path, (tr, db) =>
            {
                var seal = Blocks(tr, db).Single(b => b.Name == "XY_SEAL");
                var attributes = seal.Cast<ObjectId>().Select(id => tr.GetObject(id, OpenMode.ForRead)).OfType<AttributeDefinition>().Select(a => (a.Tag, a.Visible))
                    .Concat(seal.GetBlockReferenceIds(true, false).Cast<ObjectId>().SelectMany(r => ((BlockReference)tr.GetObject(r, OpenMode.ForRead)).AttributeCollection.Cast<ObjectId>()
                        .Select(id => (AttributeReference)tr.GetObject(id, OpenMode.ForRead)).Select(a => (a.Tag, a.Visible)))).ToList();
                // 6 definitions plus 6 attributes on each of the 2 references.
                Assert.Equal(18, attributes.Count);
                // An attribute is visible when the run was "T", or when its tag is not one of the
                // four switched ones.
                foreach (var (tag, shown) in attributes) Assert.True(shown == (visible || !changed.Contains(tag)), tag + " " + shown);
            });
            Visibility(hidden, false);
            Visibility(shown, true);
            Read(shown, (tr, db) =>
            {
                var marks = ((BlockTableRecord)tr.GetObject(ModelSpace(tr, db), OpenMode.ForRead)).Cast<ObjectId>().Select(id => tr.GetObject(id, OpenMode.ForRead)).OfType<DBText>().ToList();
                // One mark for each of STAMP1, QRCODER and QRX, per XY_SEAL reference, in
                // model-space order.
                Assert.Equal(new[] { "STAMP1", "QRCODER", "QRX", "STAMP1", "QRCODER", "QRX" }, marks.Select(t => t.TextString));
                Assert.All(marks, t => Assert.Equal(1, t.ColorIndex));
                // Heights follow the reference scale: 10 for the scale-1 seal, 20 for the scale-2
                // one.
                Assert.Equal(new[] { 10.0, 10, 10, 20, 20, 20 }, marks.Select(t => t.Height));
                // marks[3] is the STAMP1 mark of the scale-2 seal; STAMP1's definition at (10,60),
                // times 2 and moved by (1000,0), gives (1020,120).
                Assert.Equal(new Point3d(1020, 120, 0), marks[3].AlignmentPoint);
            });
        }

        /// <summary>
        /// The command saves into the working folder, so test.dwg is deleted before the run, which
        /// ensures the opened file is the download, and after it, so nothing is left behind.
        /// </summary>
        [Fact]
        public void ReadUrlFileSavesTheFrameOfTheServerAsTestDwgInTheWorkingFolder()
        {
            var cad = new CadHost();
            File.Delete("test.dwg");
            string output = cad.Run(Drawing("empty.dwg", (tr, db, ms) => { }), CadHost.Netload, "ReadUrlFile", "OPEN test.dwg", "LIST");
            File.Delete("test.dwg");

            // The server's Frame.dwg, one 420×297 rectangle; opening the folder then meets Mono's opener limit (README).
            Assert.Contains("READURLFILE 出错: Win32Exception", output);
            // The OPEN that follows loads the downloaded file, and LIST shows its frame.
            Assert.Contains(Listed(output), l => l.Contains("vertices=(0,0,0),(420,0,0),(420,297,0),(0,297,0) closed"));
            // The failure reaches the output only, with no message box.
            Assert.Empty(cad.Boxes);
        }

        /// <summary>
        /// Attaches e0..e999 as xrefs, unloads, binds, adds three layers, and in a second run
        /// attaches and detaches, saving after each step.
        /// </summary>
        [Fact]
        public void XrefCommandsAttachUnloadBindAndDetachTheDrawingsOfDTempAndGenLayerAddsLayers()
        {
            // d:\temp\e0.dwg ... e999.dwg, as copysample makes them, are under "d:/temp" of the working folder (MONO_IOMAP).
            string workingFolder = Environment.CurrentDirectory;
            // "d:" here is an ordinary folder name under dir.
            string temp = Path.Combine(dir, "d:", "temp");
            Directory.CreateDirectory(temp);
            string sample = Drawing("d:/temp/a.dwg", (tr, db, ms) => Add(tr, ms, new Line(Point3d.Origin, new Point3d(100, 100, 0))));
            // A thousand copies of one drawing holding a single line.
            for (int i = 0; i < 1000; i++) File.Copy(sample, Path.Combine(temp, "e" + i + ".dwg"));
            string host = Drawing("host.dwg", (tr, db, ms) => { });
            string attached = Path.Combine(dir, "attached.dwg"), unloaded = Path.Combine(dir, "unloaded.dwg"), bound = Path.Combine(dir, "bound.dwg"), detached = Path.Combine(dir, "detached.dwg");
            var cad = new CadHost();
            string output;
            try
            {
                // The commands read "d:/temp", so the working folder is switched to dir, which
                // holds it; finally restores it for the tests that follow.
                Environment.CurrentDirectory = dir;
                output = cad.Run(host, CadHost.Netload, "AttachxRef", "ListxRefs", "SAVEAS " + attached, "UnloadXrefs", "SAVEAS " + unloaded, "BindXrefs", "genLayer", "3", "SAVEAS " + bound)
                    + cad.Run(host, CadHost.Netload, "AttachxRef", "DetachXrefs", "SAVEAS " + detached);
            }
            finally
            {
                Environment.CurrentDirectory = workingFolder;
            }

            Assert.DoesNotContain("出错", output);
            // One timing box per AttachxRef run, each for the 1000 files.
            Assert.Equal(2, cad.Boxes.Count(b => b.StartsWith("参照文件1000个,总耗时:")));
            // Xref definitions are picked by their name prefix.
            List<BlockTableRecord> Xrefs(Transaction tr, Database db) => Blocks(tr, db).Where(b => b.Name.StartsWith("BLOCK_XREF_")).ToList();
            // Counts every entity in model space, which here holds only the xref references.
            int References(Transaction tr, Database db) => ((BlockTableRecord)tr.GetObject(ModelSpace(tr, db), OpenMode.ForRead)).Cast<ObjectId>().Count();
            Read(attached, (tr, db) =>
            {
                var xrefs = Xrefs(tr, db);
                Assert.Equal(1000, xrefs.Count);
                // Each definition is an attached, loaded xref holding the sample's one line.
                Assert.All(xrefs, b => Assert.True(b.IsFromExternalReference && !b.IsUnloaded && b.Cast<ObjectId>().Count() == 1));
                Assert.Equal("d:\\temp\\e999.dwg", xrefs.Single(b => b.Name == "BLOCK_XREF_999").PathName);
                Assert.Equal(1000, References(tr, db));
            });
            Read(unloaded, (tr, db) => Assert.All(Xrefs(tr, db), b => Assert.True(b.IsFromExternalReference && b.IsUnloaded)));
            Read(bound, (tr, db) =>
            {
                // After binding, the definitions are ordinary blocks that still hold the line.
                Assert.All(Xrefs(tr, db), b => Assert.True(!b.IsFromExternalReference && b.Cast<ObjectId>().Count() == 1));
                Assert.Equal(1000, Xrefs(tr, db).Count);
                var layers = ((LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead)).Cast<ObjectId>().Select(id => ((LayerTableRecord)tr.GetObject(id, OpenMode.ForRead)).Name);
                // genLayer with 3 adds Layer_0 through Layer_2, in table order.
                Assert.Equal(new[] { "Layer_0", "Layer_1", "Layer_2" }, layers.Where(l => l.StartsWith("Layer_")));
            });
            Read(detached, (tr, db) =>
            {
                Assert.Empty(Xrefs(tr, db));
                // Detaching removed both the definitions and their references.
                Assert.Equal(0, References(tr, db));
            });
        }
    }
}
