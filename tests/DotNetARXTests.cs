using System.Collections.Generic;
using System.IO;
using System.Linq;
using DotNetARX;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using Color = ZwSoft.ZwCAD.Colors.Color;

namespace Tests
{
    /// <summary>
    /// The DotNetARX stand-in (stubs/DotNetARX) as 004's plug-in calls it: the values it reads back when a
    /// block, attribute, property or key is missing, which the plug-in's callers test for.
    /// </summary>
    public class DotNetARXTests
    {
        /// <summary>A drawing with a dynamic door block: attribute 型号 and property 墙厚 (300).</summary>
        static Database Drawing()
        {
            var db = new Database(true, true);
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var door = new BlockTableRecord { Name = "Door_RF" };
                ((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForWrite)).Add(door);
                door.AppendEntity(new Line(new Point3d(0, 0, 0), new Point3d(900, 0, 0)));
                door.AppendEntity(new AttributeDefinition(new Point3d(450, 100, 0), "M0000", "型号", "型号", db.Textstyle) { Height = 250 });
                door.AddDynamicProperty("墙厚", 300.0);
                tr.Commit();
            }
            return db;
        }

        static ObjectId ModelSpace(Database db) => ((BlockTable)db.BlockTableId.GetObject(OpenMode.ForRead))[BlockTableRecord.ModelSpace];

        [Fact]
        public void InsertedDoorAnswersItsNameAttributesAndPropertiesAndMissingOnesReadEmpty()
        {
            using (var db = Drawing())
            {
                var ms = ModelSpace(db);
                Assert.Equal(ObjectId.Null, ms.InsertBlockReference("0", "Door_FH", Point3d.Origin, new Scale3d(1), 0));
                var id = ms.InsertBlockReference("JA-人防门", "Door_RF", new Point3d(1000, 2000, 0), new Scale3d(2), 0, new Dictionary<string, string> { ["型号"] = "BFM1020-15" });
                var line = db.AddToCurrentSpace(new Line(Point3d.Origin, new Point3d(1, 0, 0)));

                Assert.Equal("Door_RF", id.GetBlockName());
                Assert.Equal("Door_RF", ((BlockReference)id.GetObject(OpenMode.ForRead)).GetBlockName());
                Assert.Equal("", line.GetBlockName());

                Assert.Equal("BFM1020-15", id.GetAttributeInBlockReference("型号"));
                Assert.Equal("", id.GetAttributeInBlockReference("图号"));
                Assert.Equal(new Point3d(1900, 2200, 0), id.GetAttributePositionInBlockReference("型号"));
                id.UpdateAttributesInBlock(new Dictionary<string, string> { ["型号"] = "FM1021", ["图号"] = "J-01" });
                Assert.Equal("FM1021", db.GetAttValue((BlockReference)id.GetObject(OpenMode.ForRead), "型号"));

                Assert.Equal("300", id.GetDynBlockValue("墙厚"));
                Assert.Null(id.GetDynBlockValue("门洞宽"));
                Assert.Null(line.GetDynBlockValue("墙厚"));
                id.SetDynBlockValue("墙厚", "250");
                id.SetDynBlockValue("门洞宽", 1000.0);
                Assert.Equal("250", id.GetDynBlockValue("墙厚"));
                Assert.Equal(new[] { "墙厚" }, db.GetDynPropsInBlock("Door_RF", false).Keys);

                // An insert inside the caller's transaction goes when that transaction is not committed.
                using (db.TransactionManager.StartTransaction())
                    ms.InsertBlockReference("0", "Door_RF", Point3d.Origin, new Scale3d(1), 0);
                Assert.Single(db.GetBlockRefsInDatabase("Door_RF"));
            }
        }

        [Fact]
        public void XDataAndXrecordValuesReadBackAsWrittenAndMissingKeysReadEmpty()
        {
            using (var db = Drawing())
            {
                var id = ModelSpace(db).InsertBlockReference("0", "Door_RF", Point3d.Origin, new Scale3d(1), 0);
                Assert.Equal("", id.GetXDataValue("型号"));
                id.AddXData("型号", "BFM1020-15");
                id.AddXData("门槛", "150");
                id.AddXData("型号", "FM1021");
                Assert.Equal("FM1021", id.GetXDataValue("型号"));
                Assert.Equal("150", id.GetXDataValue("门槛"));
                id.RemoveXData("型号");
                Assert.Equal("", id.GetXDataValue("型号"));
                Assert.Equal("150", id.GetXDataValue("门槛"));
                id.RemoveXData();
                Assert.Null(id.GetObject(OpenMode.ForRead).XData);

                // CommonTools.SetContent / GetContent keep pairs of 1001 name, 1000 value in one xrecord.
                var func = db.NamedObjectsDictionaryId.AddSubDictionary("XY_SOFT").AddSubDictionary("XY_FUNC");
                Assert.Equal(func, db.NamedObjectsDictionaryId.AddSubDictionary("XY_SOFT").AddSubDictionary("XY_FUNC"));
                Assert.Null(func.ReadXrecord("XY_PROJECT"));
                var values = func.ReadXrecord("XY_PROJECT", new[] { new TypedValue(1001, "SLUG"), new TypedValue(1000, "p-1") });
                values.Add(new TypedValue(1001, "SUBJECT"));
                values.Add(new TypedValue(1000, "建筑"));
                Assert.True(func.WriteXrecord("XY_PROJECT", values));
                Assert.Equal(new object[] { "SLUG", "p-1", "SUBJECT", "建筑" }, func.ReadXrecord("XY_PROJECT").Select(v => v.Value));
            }
        }

        [Fact]
        public void BlockComesFromALibraryFileWithTheLayerColourItsReferencesUse()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dotnetarx-test");
            Directory.CreateDirectory(dir);
            string library = Path.Combine(dir, "door.dwg");
            using (var lib = Drawing())
            {
                lib.AddLayer("JA-人防门", "");
                lib.SetLayerColor("JA-人防门", (short)3);
                ModelSpace(lib).InsertBlockReference("JA-人防门", "Door_RF", Point3d.Origin, new Scale3d(1), 0);
                lib.SaveAs(library, DwgVersion.Current);
            }
            using (var db = new Database(true, true))
            {
                Assert.False(db.ImportBlockFromDwg(library, "Door_FH", DuplicateRecordCloning.Replace));
                Assert.False(db.ImportBlockFromDwg(Path.Combine(dir, "missing.dwg"), "Door_RF", DuplicateRecordCloning.Replace));
                Assert.True(db.ImportBlockFromDwg(library, "Door_RF", DuplicateRecordCloning.Replace));
                var id = ModelSpace(db).InsertBlockReference("0", "Door_RF", Point3d.Origin, new Scale3d(1), 0);
                Assert.Equal("M0000", id.GetAttributeInBlockReference("型号"));
                Assert.Equal("300", id.GetDynBlockValue("墙厚"));
            }
            var layers = BlockTools.GetBlockReferenceLayerNameColor(library, "Door_RF");
            Assert.Equal("JA-人防门", layers.Single().Key);
            Assert.Equal(Color.FromColorIndex(ZwSoft.ZwCAD.Colors.ColorMethod.ByAci, 3).ColorIndex, layers.Single().Value.ColorIndex);
        }
    }
}
