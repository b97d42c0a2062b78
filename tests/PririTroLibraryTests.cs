/*
 * Starts a SQL server process on a free loopback port and repoints the user's ini entry and
 * registry value at it for the whole test class, restoring both and killing the process on
 * dispose. The tests drive the plug-in through CadHost, whose handler receives each form the
 * plug-in shows and answers it, often posting clicks with BeginInvoke so the command can read its
 * remaining answers from the command line. After a run they check the LIST output, the message
 * boxes and drawings saved back. Helpers build drawings of one-line blocks with attributes and
 * dynamic properties, place references and closed outlines, and read a saved drawing inside a
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Authen.V2;
using DotNetARX;
using Microsoft.Win32;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using static Tests.CadHost;

namespace Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServer) on a free port with its shipped data file, and points the
    /// client at it as a user of the internet connection: [Product] SqlServer in the ini, connectSqlMethod=Internet.
    /// </summary>
    public class SqlServerFixture : IDisposable
    {
        /// <summary>
        /// The server process, started in the constructor and killed in Dispose; its standard
        /// output is read only to learn when it is ready.
        /// </summary>
        private readonly Process server;

        /// <summary>
        /// The client's ini file under local application data; only the Product/SqlServer entry is
        /// written.
        /// </summary>
        private readonly IniFileHandler ini = new IniFileHandler(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"welneza\AlviLio.ini"));

        /// <summary>
        /// The Product/SqlServer entry as it was before the fixture, written back in Dispose.
        /// </summary>
        private readonly string previousServer;

        /// <summary>
        /// Read by the field initializer, before the constructor changes the value; it is null when
        /// the user had no value, and Dispose then deletes the value instead of writing one back.
        /// </summary>
        private readonly object previousMethod = Registry.CurrentUser.CreateSubKey(@"Software\AlviLio\User").GetValue("connectSqlMethod");

        public SqlServerFixture()
        {
            previousServer = ini.Read("Product", "SqlServer");
            // Binding to port 0 makes the system pick a free loopback port; stopping the listener
            // releases it so the server process can bind to the same number.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // The server runs under mono with the port as its only argument; shell execution is
            // off because output redirection requires it.
            server = new Process { StartInfo = new ProcessStartInfo("mono", $"\"{Path.Combine(CadHost.Home, "SqlServer.exe")}\" {port}") { UseShellExecute = false, RedirectStandardOutput = true } };
            var listening = new ManualResetEventSlim();
            // Any line the server writes sets the event, so its first line of output is taken to
            // mean it is listening.
            server.OutputDataReceived += (s, e) => listening.Set();
            server.Start();
            server.BeginOutputReadLine();
            // Gives the process 30 seconds; throwing here fails the fixture before any test of the
            // class runs against a server that is not there.
            if (!listening.Wait(30000)) throw new TimeoutException("the SQL Server stand-in did not start");
            ini.Write("Product", "SqlServer", "127.0.0.1," + port);
            Registry.CurrentUser.CreateSubKey(@"Software\AlviLio\User").SetValue("connectSqlMethod", "Internet");
        }

        public void Dispose()
        {
            ini.Write("Product", "SqlServer", previousServer);
            // DeleteValue with throwOnMissingValue false does nothing when the value is already
            // gone, so Dispose also works if the constructor failed before writing it.
            if (previousMethod == null) Registry.CurrentUser.CreateSubKey(@"Software\AlviLio\User").DeleteValue("connectSqlMethod", false);
            else Registry.CurrentUser.CreateSubKey(@"Software\AlviLio\User").SetValue("connectSqlMethod", previousMethod);
            // Kill is followed by WaitForExit so the process has ended before the next fixture
            // starts another.
            server.Kill();
            server.WaitForExit();
        }
    }

    /// <summary>
    /// The library jobs of the plug-in in the ZwCAD host: the 方案快排 palette over the SQL stand-in's tFile rows and
    /// the server's library drawings, 图块统计 (BlocksCount, BlocksCountTable) and 信息输入 (UnitInfo).
    /// </summary>
    [Collection("Server")]
    public class PririTroLibraryTests : IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// The constructor body is empty: taking both fixtures as parameters is what makes xUnit
        /// create them before the tests run.
        /// </summary>
        public PririTroLibraryTests(ServerFixture server, SqlServerFixture sql) { }

        /// <summary>
        /// Calls a non-public handler of the control whose single parameter is exactly the runtime
        /// type of e, e.g. OnKeyDown with KeyEventArgs, so a test can raise events a user would
        /// cause; a name or type with no match leaves GetMethod returning null and the call throws.
        /// </summary>
        private static void Raise(Control control, string method, EventArgs e) =>
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });

        [Fact]
        public void PaletteListsTheLibraryFromTFileSearchesItAndInsertsABlockOnDoubleClick()
        {
            // Filled inside the form handler while the palette is open and asserted only after Run
            // returns.
            var tree = new List<string>();
            var listed = new List<string>();
            var found = new List<string>();
            int icon = 0;
            Form palette = null;
            string saved = Path.Combine(Path.GetTempPath(), "box-layout.dwg");
            var cad = new CadHost(form =>
            {
                // The plug-in asks for a sign-in before it can reach the server's library; the
                // handler logs in synchronously.
                if (form is Authen.SignInV3)
                {
                    form.Controls["tbEmail"].Text = "zhangsan@example.com";
                    form.Controls["tbPwd"].Text = "sheji2024";
                    ((Button)form.Controls["btLogin"]).PerformClick();
                }
                else if (form.Text == "方案快排")
                {
                    // Kept so the InsertBlock handler can dispose the palette once the block is
                    // placed.
                    palette = form;
                    var tv = Find<TreeView>(form, "tvFolder");
                    var lv = Find<ListView>(form, "lvDwg");
                    // Depth-first walk that adds one leading space per level, so a series node
                    // reads "A系列", its class " 房间" and a function "  RA防毒通道".
                    void Walk(TreeNodeCollection nodes, string indent) { foreach (TreeNode n in nodes) { tree.Add(indent + n.Text); Walk(n.Nodes, indent + " "); } }
                    Walk(tv.Nodes, "");
                    // The first function node under 房间 of the first series; clicking it fills the
                    // list view with that function's drawings.
                    TreeNode room = tv.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "房间").Nodes[0];
                    Raise(tv, "OnNodeMouseClick", new TreeNodeMouseClickEventArgs(room, MouseButtons.Left, 1, 0, 0));
                    // Each item is recorded as its text and its second column, e.g.
                    // "防毒通道_A01|RAD6_A01".
                    listed.AddRange(lv.Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text));
                    // The first item's image index, which stays 0 unless an icon was loaded for
                    // it.
                    icon = lv.Items[0].ImageIndex;
                    var find = Find<TextBox>(form, "tbFind");
                    // Enter in the search box filters the list to items matching the typed words.
                    find.Text = "RAD6 A01";
                    Raise(find, "OnKeyDown", new KeyEventArgs(Keys.Return));
                    found.AddRange(lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                    // The double-click inserts the selected item, so the one found item is
                    // selected first.
                    lv.Items[0].Selected = true;
                    // Posted, so the jig that follows reads its point from the command line.
                    form.BeginInvoke(new Action(() => Raise(lv, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0))));
                }
                else if (form is PririTro.Library.InsertBlock)
                {
                    // The palette is closed when done: its window would outlive this session's thread.
                    form.BeginInvoke(new Action(() => { form.Controls.OfType<Button>().Single().PerformClick(); palette.Dispose(); }));
                }
            });
            // "5000,5000" answers the insertion point the jig asks for after the double-click; the
            // drawing is saved so the layer's colour can be read back.
            string output = cad.Run(null, CadHost.Netload, "BoxLayout", "5000,5000", "LIST", "SAVEAS " + saved);

            // Only the dwg rows of 方案快排 whose names are layout keys, grouped by series, class and function.
            Assert.Equal(new[] { "A系列", " 房间", "  RA防毒通道", "  RB进风机房", " 组合", "  UA排风口部", "B系列", " 房间", "  RC扩散室" }, tree);
            Assert.Equal(new[] { "防毒通道_A01|RAD6_A01", "防毒通道_A02|RAD6_A02" }, listed);
            Assert.True(icon > 0, "the item shows the downloaded _64.png icon");
            Assert.Equal(new[] { "RAD6_A01" }, found);
            Assert.Contains("layer=JA-方案快排 space=Model block=RAD6_A01 position=(5000,5000,0)", output);
            // Reads the saved drawing's JA-方案快排 layer and checks its colour index.
            Assert.Equal(3, Read(saved, (db, tr) => ((LayerTableRecord)tr.GetObject(((LayerTable)tr.GetObject(db.LayerTableId, OpenMode.ForRead))["JA-方案快排"], OpenMode.ForRead)).Color.ColorIndex));
            Assert.Empty(cad.Boxes);
        }

        /// <summary>
        /// Opens the file into a database without a default drawing, reads it shared for reading
        /// and hands the database and an open transaction to read; the transaction is disposed
        /// without a commit, so nothing is written.
        /// </summary>
        private static T Read<T>(string path, Func<Database, Transaction, T> read)
        {
            using (var db = new Database(false, true))
            {
                db.ReadDwgFile(path, FileShare.Read, true, null);
                using (var tr = db.TransactionManager.StartTransaction()) return read(db, tr);
            }
        }

        /// <summary>A drawing file of the stand-in's format made by <paramref name="fill"/> (it gets the drawing and its model space).</summary>
        private static string Drawing(string name, Action<Database, ObjectId> fill)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            // A database built with its default drawing and not tied to a document, so it can be
            // filled and saved outside any open drawing.
            using (var db = new Database(true, true))
            {
                // CurrentSpaceId of a new database is its model space, which the callback receives
                // to place entities into.
                fill(db, db.CurrentSpaceId);
                db.SaveAs(path, DwgVersion.Current);
            }
            return path;
        }

        /// <summary>A block of one line with the attribute tags and dynamic properties (name, default value) given.</summary>
        private static void Define(Database db, string name, string[] tags, params (string Name, object Default)[] properties)
        {
            // Every block gets the same 1000-long line; each tag becomes an attribute definition
            // at (0,200), 250 high, with the tag used as its prompt too and an empty default.
            var entities = new List<Entity> { new Line(new Point3d(0, 0, 0), new Point3d(1000, 0, 0)) };
            entities.AddRange(tags.Select(t => new AttributeDefinition(new Point3d(0, 200, 0), "", t, t, db.Textstyle) { Height = 250 }));
            ObjectId id = db.AddBlockTableRecord(name, entities.ToArray());
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var block = (BlockTableRecord)tr.GetObject(id, OpenMode.ForWrite);
                // Each (name, default) pair becomes one dynamic property of the block, which
                // Insert can then set per reference.
                foreach (var p in properties) block.AddDynamicProperty(p.Name, p.Default);
                tr.Commit();
            }
        }

        private static void Insert(ObjectId space, string name, double x, double y, params (string Name, object Value)[] values)
        {
            // Placed on layer 0 at scale 1 with no rotation; the dynamic values are set on the
            // reference after it exists.
            ObjectId id = space.InsertBlockReference("0", name, new Point3d(x, y, 0), new Scale3d(1), 0);
            foreach (var v in values) id.SetDynBlockValue(v.Name, v.Value);
        }

        private static void Outline(Database db, ObjectId space, string layer, double x, double y, double w, double h)
        {
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var pl = new Polyline { Layer = layer, Closed = true };
                // Four vertices counterclockwise from (x,y); e.g. (0,0,10000,10000) gives a closed
                // 10000 square.
                foreach (var p in new[] { new Point2d(x, y), new Point2d(x + w, y), new Point2d(x + w, y + h), new Point2d(x, y + h) }) pl.AddVertexAt(pl.NumberOfVertices, p, 0, 0, 0);
                ((BlockTableRecord)tr.GetObject(space, OpenMode.ForWrite)).AppendEntity(pl);
                // Registers the new polyline with the transaction so the commit keeps it in the
                // drawing.
                tr.AddNewlyCreatedDBObject(pl, true);
                tr.Commit();
            }
        }

        [Fact]
        public void BlocksCountCountsRetainingWallsAndDryToiletsAndTheTableCommandPlacesTheirTable()
        {
            string drawing = Drawing("blocks-count.dwg", (db, space) =>
            {
                // Both blocks share these properties; every length and width defaults to 1000.0,
                // so a reference only sets what differs.
                var shapes = new (string, object)[] { ("形状", "一"), ("类型", "人员"), ("长度1", 1000.0), ("长度2", 1000.0), ("长度3", 1000.0), ("宽度1", 1000.0), ("宽度2", 1000.0) };
                // The walls have no attributes; the toilets carry 数量, which BlocksCount writes its
                // count into.
                Define(db, "AD_RetainingWall", new string[0], shapes);
                Define(db, "AD_DryToilet", new[] { "数量" }, shapes);
                // Three walls of shapes 一, L and 之 and two toilets of shapes 一 and L, each with
                // the lengths its shape uses.
                Insert(space, "AD_RetainingWall", 0, 0, ("形状", "一"), ("长度1", 5000.0));
                Insert(space, "AD_RetainingWall", 0, 2000, ("形状", "L"), ("长度1", 3000.0), ("长度2", 2000.0));
                Insert(space, "AD_RetainingWall", 0, 4000, ("形状", "之"), ("长度1", 2000.0), ("长度3", 3000.0));
                Insert(space, "AD_DryToilet", 8000, 0, ("形状", "一"), ("长度1", 2000.0));
                Insert(space, "AD_DryToilet", 8000, 2000, ("形状", "L"), ("长度1", 1600.0), ("宽度1", 800.0));
            });
            // The drawing after BlocksCountTable, saved so the placed table's cells can be read.
            string saved = Path.Combine(Path.GetTempPath(), "blocks-counted.dwg");
            var cad = new CadHost(form =>
            {
                // Posting the OK click lets the handler return first, so the command goes on to
                // read "ALL" from the command line.
                if (form is PririTro.Library.BlocksCount)
                    form.BeginInvoke(new Action(() => Find<Button>(form, "buttonOK").PerformClick()));
            });
            // The first LIST shows the written attributes before any table exists;
            // BlocksCountTable selects all and places its table at 0,-3000 before the second LIST.
            string output = cad.Run(drawing, CadHost.Netload, "BlocksCount", "ALL", "LIST", "BlocksCountTable", "ALL", "0,-3000", "LIST", "SAVEAS " + saved);
            // 之 of 人员: 2000+3000+5500; toilets: 2000/800 and (1600+800)/800 units, written into 数量.
            string[] lists = output.Split(new[] { "命令: LIST" }, StringSplitOptions.None);
            Assert.DoesNotContain("ACAD_TABLE", lists[1]);
            Assert.Contains("attributes{数量=2@", lists[1]);
            Assert.Contains("attributes{数量=3@", lists[1]);
            Assert.Contains("ACAD_TABLE", lists[2]);
            // Takes the one Table in the saved model space and joins each row's cells with "|", so
            // the title row, whose other cells are empty, reads "…||".
            var cells = Read(saved, (db, tr) => ((BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForRead)).Cast<ObjectId>()
                .Select(id => tr.GetObject(id, OpenMode.ForRead)).OfType<Table>().Single())
                is Table table ? Enumerable.Range(0, table.NumRows).Select(r => string.Join("|", Enumerable.Range(0, table.NumColumns).Select(c => table.Cells[r, c].Value))).ToArray() : null;
            Assert.Equal(new[] { "Fabrikam图块统计表||", "名称|图块数|总量", "抗爆挡墙|3|19.5", "干厕|2|5" }, cells);
        }

        [Fact]
        public void UnitInfoRefusesALayerWithoutRegionsAndNumbersTheLayoutBlocksInsideTheRegionsOfItsLayer()
        {
            string drawing = Drawing("units.dwg", (db, space) =>
            {
                // The layer that holds the unit outlines, later picked in the dialog.
                db.AddLayer("单元", "");
                // Two squares at x 0 and 20000, numbered left to right as units 1 and 2.
                Outline(db, space, "单元", 0, 0, 10000, 10000);
                Outline(db, space, "单元", 20000, 0, 10000, 10000);
                Define(db, "RAD6_A01", new[] { "名称" });
                Define(db, "UAD6_A01", new[] { "名称" });
                // Two RAD blocks in unit 1, one UAD block in unit 2 and one RAD block at x 40000
                // inside no outline.
                Insert(space, "RAD6_A01", 1000, 1000);
                Insert(space, "RAD6_A01", 3000, 1000);
                Insert(space, "UAD6_A01", 21000, 1000);
                Insert(space, "RAD6_A01", 40000, 1000);
                // Eight more squares at x 60000 to 200000, 20000 apart, become units 3 to 10; the
                // block at 201000 falls in unit 10, so a two-digit unit number is checked too.
                for (int x = 60000; x <= 200000; x += 20000) Outline(db, space, "单元", x, 0, 10000, 10000);
                Insert(space, "RAD6_A01", 201000, 1000);
            });
            var cad = new CadHost(form =>
            {
                // Only the UnitInfo dialog is answered; every click here is synchronous, inside
                // the handler.
                if (!(form is PririTro.Library.UnitInfo)) return;
                var layer = Find<ComboBox>(form, "comboBoxLayer");
                // OK on layer 0, which has no outlines, shows the hint; OK on 单元 numbers the
                // blocks; Cancel closes the dialog.
                layer.Text = "0";
                Find<Button>(form, "buttonOK").PerformClick();
                layer.Text = "单元";
                Find<Button>(form, "buttonOK").PerformClick();
                Find<Button>(form, "buttonCancle").PerformClick();
            });
            string output = cad.Run(drawing, CadHost.Netload, "UnitInfo", "LIST");
            Assert.Contains("[提示] 当前图层不包含单元区域", output);
            // Units numbered left to right; each layout block inside one named <unit>_<function><nn>, the one outside untouched.
            Assert.Contains("block=RAD6_A01 position=(1000,1000,0) rotation=0 scale=(1,1,1) attributes{名称=1_RAD01@(1000,1200,0)} xdata{XYFUNCTION: RAD XYUNIT: 1 XYBOXHANDLE: ", output);
            Assert.Contains("attributes{名称=1_RAD02@", output);
            Assert.Contains("block=RAD6_A01 position=(201000,1000,0) rotation=0 scale=(1,1,1) attributes{名称=10_RAD01@", output);
            Assert.Contains("block=UAD6_A01 position=(21000,1000,0) rotation=0 scale=(1,1,1) attributes{名称=2_UAD01@(21000,1200,0)} xdata{XYUNIT: 2 ", output);
            // Carriage returns are removed so the line end after the closing brace can be matched:
            // the block outside every unit keeps an empty name and gets no xdata.
            Assert.Contains("block=RAD6_A01 position=(40000,1000,0) rotation=0 scale=(1,1,1) attributes{名称=@(40000,1200,0)}\n", output.Replace("\r", ""));
            Assert.Contains("layer=单元 space=Model position=(1500,0,0) height=10000 text=\"1\" xdata{XYUNIT: 1}", output);
            Assert.Contains("text=\"2\" xdata{XYUNIT: 2}", output);
        }
    }
}
