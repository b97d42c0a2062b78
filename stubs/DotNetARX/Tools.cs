// Stand-in for the DotNetARX helper library's Tools, UCSTools and SelectionTools, over the ZwCAD API:
// adding entities to the current space, the document and editor of a drawing, handles, number tests, the
// break-line polyline, the UCS angle, and selecting at a point or by layer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;

namespace DotNetARX
{
    public static partial class Tools
    {
        public static ObjectId AddToCurrentSpace(this Database db, Entity ent)
        {
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var space = (BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
                var id = space.AppendEntity(ent);
                tr.AddNewlyCreatedDBObject(ent, true);
                tr.Commit();
                return id;
            }
        }
        public static List<ObjectId> AddToCurrentSpace(this Database db, params Entity[] ents) => ents.Select(e => db.AddToCurrentSpace(e)).ToList();
        public static ObjectId AddToCurrentSpace(this Entity ent, Database db) => db.AddToCurrentSpace(ent);

        /// <summary>The open document showing the drawing; null for a drawing no document shows.</summary>
        public static Document GetDocument(this Database db)
            => Application.DocumentManager.Cast<Document>().FirstOrDefault(d => d.Database == db);
        public static Editor GetEditor(this Database db) => db.GetDocument()?.Editor;

        /// <summary>The object with the hexadecimal handle; Null when the text is no handle of the drawing.</summary>
        public static ObjectId HandleToObjectId(this Database db, string handleString)
        {
            if (!long.TryParse(handleString, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out long h)) return ObjectId.Null;
            return db.TryGetObjectId(new Handle(h), out var id) ? id : ObjectId.Null;
        }

        public static bool IsNumeric(this string value) => double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out _);

        /// <summary>A break line from one point to another, not yet in a drawing: straight, with a zigzag of
        /// the given height and width across its middle.</summary>
        public static Polyline DrawBreakPLine(Point3d startPt, Point3d endPt, string layer, double height, double width)
        {
            var a = new Point2d(startPt.X, startPt.Y);
            var d = (new Point2d(endPt.X, endPt.Y) - a);
            var len = d.Length;
            var u = d.GetNormal();
            var n = u.GetPerpendicularVector();
            var mid = a + u * (len / 2);
            var pts = new[] { a, mid - u * (width / 2), mid - u * (width / 4) + n * height, mid + u * (width / 4) - n * height, mid + u * (width / 2), a + d };
            var pl = new Polyline { Layer = layer, Elevation = startPt.Z };
            for (int i = 0; i < pts.Length; i++) pl.AddVertexAt(i, pts[i], 0, 0, 0);
            return pl;
        }
    }

    public static partial class UCSTools
    {
        /// <summary>Angle of the current UCS's X axis from the world X axis, in the XY plane.</summary>
        public static double GetUcsAngle(this Database db)
        {
            var x = Vector3d.XAxis.TransformBy(db.GetEditor().CurrentUserCoordinateSystem);
            var a = Math.Atan2(x.Y, x.X);
            return a < 0 ? a + 2 * Math.PI : a;
        }
    }

    public static partial class SelectionTools
    {
        /// <summary>Objects (that pass the filter) under a point: a crossing window one unit across.</summary>
        public static PromptSelectionResult SelectAtPoint(this Editor ed, Point3d point, SelectionFilter filter)
        {
            var v = new Vector3d(0.5, 0.5, 0);
            return ed.SelectCrossingWindow(point - v, point + v, filter);
        }

        public static SelectionFilter LayerFilters(params string[] layers)
            => new SelectionFilter(new[] { new TypedValue((int)DxfCode.LayerName, string.Join(",", layers)) });
    }
}
