using System;
using PririTro;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using DotNetARX;

namespace Tests
{
    /// <summary>
    /// 004's own helpers that its door, section and dimension tools rest on: GeoMath's intersections,
    /// projections and sides, and the fire-door model and data that the door dialogs write and read back.
    /// </summary>
    public class PririTroToolsTests
    {
        [Fact]
        public void GeoMathIntersectsProjectsAndTellsSidesAsTheDoorAndDimensionToolsUseThem()
        {
            // AisleDoor keeps only the walls the drawn line crosses within both segments.
            Assert.True(GeoMath.Plsls(new Line(new Point3d(0, 0, 0), new Point3d(10, 0, 0)), new Line(new Point3d(4, -5, 0), new Point3d(4, 5, 0)), out Point3d cross));
            Assert.Equal(new Point3d(4, 0, 0), cross);
            Assert.False(GeoMath.Plsls(new LineSegment2d(new Point2d(0, 0), new Point2d(10, 0)), new LineSegment2d(new Point2d(12, -5), new Point2d(12, 5)), out Point2d _));

            // Projection onto a line, and onto AddDimensioning's horizontal line through a picked point.
            Assert.Equal(new Point3d(3, 0, 0), new Point3d(3, 4, 0).Ppln(new Line(Point3d.Origin, new Point3d(10, 0, 0))));
            Assert.Equal(new Point3d(7, 5, 0), new Point3d(7, -2, 0).Ppln(GeoMath.Lplp(new Point3d(0, 5, 0), new GeoMath.LineEquation(0, 1, 0))));
            // Dimensions on one line share its C, which AddDimensioning groups them by.
            Assert.Equal(GeoMath.Lpax(new Point3d(1, 5, 0), Math.PI / 6).C, GeoMath.Lpax(new Point3d(1 + 8 * Math.Cos(Math.PI / 6), 5 + 8 * Math.Sin(Math.PI / 6), 0), Math.PI / 6).C, 9);

            // Frame edges are turned counter-clockwise (inside on the left); their dimensions are offset outwards.
            var bottom = new LineSegment2d(new Point2d(0, 0), new Point2d(10, 0));
            Assert.Equal(GeoMath.VTV.Left, GeoMath.Ipl(new Point2d(5, 5), bottom));
            Assert.Equal(new Point2d(5, -3), new Point2d(5, 0).Ppldn(bottom, 3));

            // TableToExcel: false finds the vertical lines, true the horizontal ones.
            Assert.True(GeoMath.GetOrthogonal(Math.PI / 2, false));
            Assert.False(GeoMath.GetOrthogonal(Math.PI / 2, true));
            Assert.True(GeoMath.GetOrthogonal(Math.PI, true));
        }

        [Fact]
        public void FireDoorModelAndDataReadBackAsTheDoorDialogsWroteThem()
        {
            // AddFHDoor spells the model; AisleDoor and EditDoorPara parse models back into size and grade.
            Assert.Equal("GFM甲1021", DoorTools.SetDWText("甲级防火门", "1000", "2100", "钢质门"));
            Assert.Equal(new object[] { "GFM甲", "10", "21", "0" }, DoorTools.GetDoorModelPara("GFM甲1021"));
            Assert.Equal(new object[] { "BFM", "08", "20", "15" }, DoorTools.GetDoorModelPara("BFM0820-15"));
            Assert.Empty(DoorTools.GetDoorModelPara("HK600(5)"));

            // EditDoor reopens AddFHDoor on what InitializeFHDoor wrote on the block.
            using (var db = new Database(true, true))
            {
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var block = new BlockTableRecord { Name = "Door_FH_Double" };
                    ((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForWrite)).Add(block);
                    block.AppendEntity(new Line(Point3d.Origin, new Point3d(1000, 0, 0)));
                    block.AddDynamicProperty("墙厚", 200.0);
                    block.AddDynamicProperty("门洞宽", 1000.0);
                    tr.Commit();
                }
                var ms = ((BlockTable)db.BlockTableId.GetObject(OpenMode.ForRead))[BlockTableRecord.ModelSpace];
                var id = ms.InsertBlockReference("JA-防火门", "Door_FH_Double", Point3d.Origin, new Scale3d(1), 0);
                var door = new DoorArgs.FHDoor
                {
                    Model = "MFM乙1521", Code = "12J609", Class = "门", Number = "双扇", Material = "木质门", Type = "乙级防火门",
                    Width = 1500, Height = 2100, LeftWidth = 900, RightWidth = 600, Thre = 50,
                };
                DoorTools.InitializeFHDoor(id, door, 240);

                var status = DoorTools.GetFHDoorStatus(id);
                Assert.Equal(("门", "双扇门", "12J609", "木质门", "乙级防火门", "MFM乙1521"),
                    (status.Category, status.DoorNum, status.Standard, status.Material, status.Type, status.MainName));
                Assert.Equal((1500d, 2100d, 50d, 900d, 600d, 240d),
                    (status.Width, status.Height, status.Thre, status.LeftWidth, status.RightWidth, status.Thickness));
                Assert.Equal("1500", id.GetDynBlockValue("门洞宽"));
            }
        }
    }
}
