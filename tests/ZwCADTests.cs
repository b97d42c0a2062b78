using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using ZwSoft.ZwCAD.BoundaryRepresentation;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace Tests
{
    /// <summary>
    /// The ZwCAD stand-in that 004's plug-in runs in: its program started as `mono ZwCAD.exe` with the sample
    /// plug-in, its transactions and the geometry the plug-in's own tests of position rest on.
    /// </summary>
    public class ZwCADTests
    {
        static string Temp(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "zwcad-test", name);
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void HostInsertsALibraryBlockWithItsAttributesAndItsDrawingReadsBackEqual()
        {
            string dir = Temp("host");
            string library = Path.Combine(dir, "library.dwg"), saved = Path.Combine(dir, "saved.dwg"), again = Path.Combine(dir, "again.dwg");
            using (var lib = new Database(true, true))
            {
                using (var tr = lib.TransactionManager.StartTransaction())
                {
                    var door = new BlockTableRecord { Name = "DOOR" };
                    ((BlockTable)tr.GetObject(lib.BlockTableId, OpenMode.ForWrite)).Add(door);
                    door.AppendEntity(new Line(new Point3d(0, 0, 0), new Point3d(900, 0, 0)));
                    door.AppendEntity(new AttributeDefinition(new Point3d(450, 100, 0), "M1021", "型号", "型号", lib.Textstyle) { Height = 250 });
                    tr.Commit();
                }
                lib.SaveAs(library, DwgVersion.Current);
            }

            string home = AppDomain.CurrentDomain.BaseDirectory;
            var start = new ProcessStartInfo("mono", Path.Combine(home, "ZwCAD.exe"))
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8, WorkingDirectory = dir,
            };
            string output;
            using (var host = Process.Start(start))
            {
                var input = new StreamWriter(host.StandardInput.BaseStream, new UTF8Encoding(false)) { NewLine = "\n" };
                foreach (var line in new[] { "NETLOAD " + Path.Combine(home, "ZwCADSample.dll"), "SAMPLEINSERT", library, "DOOR", "1000,2000", "LIST", "SAVEAS " + saved, "QUIT" })
                    input.WriteLine(line);
                input.Close();
                output = host.StandardOutput.ReadToEnd();
                Assert.True(host.WaitForExit(60000));
            }

            var insert = output.Split('\n').Single(l => l.StartsWith("INSERT "));
            Assert.Contains("block=DOOR position=(1000,2000,0)", insert);
            Assert.Contains("attributes{型号=M1021@(1450,2100,0)}", insert);
            Assert.Contains("示例插件已卸载", output);

            using (var db = new Database(false, true))
            {
                db.ReadDwgFile(saved, FileOpenMode.OpenForReadAndAllShare, true, null);
                db.SaveAs(again, DwgVersion.Current);
            }
            Assert.Equal(File.ReadAllText(saved), File.ReadAllText(again));
        }

        [Fact]
        public void ATransactionDisposedWithoutCommitLeavesTheDrawingAsItWas()
        {
            string dir = Temp("transaction");
            using (var db = new Database(true, true))
            {
                ObjectId lineId;
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
                    lineId = space.AppendEntity(new Line(new Point3d(0, 0, 0), new Point3d(10, 0, 0)));
                    tr.Commit();
                }
                db.SaveAs(Path.Combine(dir, "before.dwg"), DwgVersion.Current);

                using (var outer = db.TransactionManager.StartTransaction())
                {
                    var line = (Line)outer.GetObject(lineId, OpenMode.ForWrite);
                    line.EndPoint = new Point3d(20, 5, 0);
                    using (var inner = db.TransactionManager.StartTransaction())
                    {
                        var space = (BlockTableRecord)inner.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
                        space.AppendEntity(new Circle(new Point3d(5, 5, 0), Vector3d.ZAxis, 2));
                        inner.GetObject(db.LayerTableId, OpenMode.ForWrite);
                        ((LayerTable)db.LayerTableId.GetObject(OpenMode.ForWrite)).Add(new LayerTableRecord { Name = "墙" });
                        inner.Commit();
                    }
                    line.Erase();
                }

                Assert.False(lineId.IsErased);
                db.SaveAs(Path.Combine(dir, "after.dwg"), DwgVersion.Current);
            }
            Assert.Equal(File.ReadAllText(Path.Combine(dir, "before.dwg")), File.ReadAllText(Path.Combine(dir, "after.dwg")));
        }

        [Fact]
        public void PointsInsideARegionAndCrossingsOfALineFollowTheOutline()
        {
            // The outline the plug-in tests positions against (CommonTools.GetIsInside): a square with an arc side.
            var outline = new Polyline();
            outline.AddVertexAt(0, new Point2d(0, 0), 0, 0, 0);
            outline.AddVertexAt(1, new Point2d(10, 0), 1, 0, 0);
            outline.AddVertexAt(2, new Point2d(10, 10), 0, 0, 0);
            outline.AddVertexAt(3, new Point2d(0, 10), 0, 0, 0);
            outline.Closed = true;

            var region = (Region)Region.CreateFromCurves(new DBObjectCollection { outline })[0];
            var brep = new Brep(region);
            Assert.IsType<Face>(brep.GetPointContainment(new Point3d(14, 5, 0), out var inArc));
            Assert.Equal(PointContainment.Inside, inArc);
            Assert.IsNotType<Face>(brep.GetPointContainment(new Point3d(0, 5, 0), out var onEdge));
            Assert.Equal(PointContainment.OnBoundary, onEdge);
            Assert.Null(brep.GetPointContainment(new Point3d(16, 5, 0), out _));

            var points = new Point3dCollection();
            new Line(new Point3d(-5, 5, 0), new Point3d(20, 5, 0)).IntersectWith(outline, Intersect.OnBothOperands, points, IntPtr.Zero, IntPtr.Zero);
            Assert.Equal(new[] { 0.0, 15.0 }, points.Cast<Point3d>().Select(p => Math.Round(p.X, 9)).OrderBy(x => x));
        }
    }
}
