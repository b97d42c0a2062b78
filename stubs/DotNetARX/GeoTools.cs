// Stand-in for the DotNetARX helper library's GeoTools, PolylineTools and HatchTools, over the ZwCAD API:
// mid and polar points, angles, a frame's extents in display coordinates, polylines from points and
// rectangles, and hatches added to the current space.
using System;
using System.Collections.Generic;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;

namespace DotNetARX
{
    public static partial class GeoTools
    {
        public static Point3d MidPoint(this Point3d pt1, Point3d pt2) => pt1 + (pt2 - pt1) / 2;

        public static Point3d PolarPoint(this Point3d basePt, double angle, double dist)
            => basePt + new Vector3d(Math.Cos(angle), Math.Sin(angle), 0) * dist;

        /// <summary>Angle from the X axis of the vector pt1 - pt2 (the direction from the second point to the
        /// first), 0 to 2π, as DotNetARX computes it; its callers extend lines past their ends with it.</summary>
        public static double AngleFromXAxis(this Point3d pt1, Point3d pt2)
        {
            var a = Math.Atan2(pt1.Y - pt2.Y, pt1.X - pt2.X);
            return a < 0 ? a + 2 * Math.PI : a;
        }

        /// <summary>The entity's extents in the display coordinates of the view (the sheet's own coordinates in
        /// paper space), as a plot window or a zoom needs them.</summary>
        public static Extents2d TranslateUCSExtents(this Editor ed, Entity ent, bool inPaperSpace)
        {
            var toDcs = Matrix3d.Identity;
            if (!inPaperSpace)
            {
                var view = ed.GetCurrentView();
                toDcs = Matrix3d.Rotation(-view.ViewTwist, view.ViewDirection, view.Target)
                        * Matrix3d.Displacement(view.Target - Point3d.Origin) * Matrix3d.PlaneToWorld(view.ViewDirection);
                toDcs = toDcs.Inverse();
            }
            var e = ent.GetTransformedCopy(toDcs).GeometricExtents;
            return new Extents2d(e.MinPoint.X, e.MinPoint.Y, e.MaxPoint.X, e.MaxPoint.Y);
        }
    }

    public static partial class PolylineTools
    {
        public static void CreatePolyline(this Polyline pline, Point2dCollection pts)
        {
            for (int i = 0; i < pts.Count; i++) pline.AddVertexAt(i, pts[i], 0, 0, 0);
        }
        public static void CreatePolyline(this Polyline pline, IEnumerable<Point3d> pts)
        {
            var p2 = new Point2dCollection();
            foreach (var p in pts) p2.Add(new Point2d(p.X, p.Y));
            pline.CreatePolyline(p2);
        }

        /// <summary>A closed rectangle with opposite corners at the two points.</summary>
        public static void CreateRectangle(this Polyline pline, Point3d pt1, Point3d pt2)
        {
            pline.CreatePolyline(new Point2dCollection(new[] { new Point2d(pt1.X, pt1.Y), new Point2d(pt2.X, pt1.Y), new Point2d(pt2.X, pt2.Y), new Point2d(pt1.X, pt2.Y) }));
            pline.Closed = true;
        }
    }

    public static partial class HatchTools
    {
        /// <summary>Gives the hatch its pattern and associativity and adds it to the current space, ready for its loops.</summary>
        public static ObjectId CreateHatch(this Hatch hatch, HatchPatternType patternType, string patternName, bool associative)
        {
            var db = HostApplicationServices.WorkingDatabase;
            hatch.SetHatchPattern(patternType, patternName);
            var id = db.AddToCurrentSpace(hatch);
            hatch.Associative = associative;
            return id;
        }
    }
}
