// Stand-in for ZwCAD's ZwSoft.ZwCAD.Geometry.Extents3d and Extents2d: axis-aligned boxes. A new box holds no
// point: the first AddPoint/AddExtents sets both corners.
using System;

namespace ZwSoft.ZwCAD.Geometry
{
    public struct Extents3d
    {
        readonly bool set;
        public Extents3d(Point3d min, Point3d max)
        {
            set = true;
            MinPoint = new Point3d(Math.Min(min.X, max.X), Math.Min(min.Y, max.Y), Math.Min(min.Z, max.Z));
            MaxPoint = new Point3d(Math.Max(min.X, max.X), Math.Max(min.Y, max.Y), Math.Max(min.Z, max.Z));
        }
        public Point3d MinPoint { get; private set; }
        public Point3d MaxPoint { get; private set; }
        internal bool IsEmpty => !set;

        public void AddPoint(Point3d p)
        {
            this = set ? new Extents3d(new Point3d(Math.Min(MinPoint.X, p.X), Math.Min(MinPoint.Y, p.Y), Math.Min(MinPoint.Z, p.Z)),
                                       new Point3d(Math.Max(MaxPoint.X, p.X), Math.Max(MaxPoint.Y, p.Y), Math.Max(MaxPoint.Z, p.Z)))
                       : new Extents3d(p, p);
        }
        public void AddExtents(Extents3d e)
        {
            if (e.IsEmpty) return;
            AddPoint(e.MinPoint);
            AddPoint(e.MaxPoint);
        }
        public void Set(Point3d min, Point3d max) { this = new Extents3d(min, max); }
        public void TransformBy(Matrix3d m)
        {
            if (!set) return;
            var r = new Extents3d();
            foreach (var c in Corners()) r.AddPoint(c.TransformBy(m));
            this = r;
        }
        public void ExpandBy(Vector3d v) { if (set) { AddPoint(MinPoint + v); AddPoint(MaxPoint + v); } }
        public bool IsPointIn(Point3d p) => set && p.X >= MinPoint.X - 1e-10 && p.X <= MaxPoint.X + 1e-10 && p.Y >= MinPoint.Y - 1e-10 && p.Y <= MaxPoint.Y + 1e-10 && p.Z >= MinPoint.Z - 1e-10 && p.Z <= MaxPoint.Z + 1e-10;
        internal Point3d[] Corners()
        {
            Point3d a = MinPoint, b = MaxPoint;
            return new[] { a, new Point3d(b.X, a.Y, a.Z), new Point3d(b.X, b.Y, a.Z), new Point3d(a.X, b.Y, a.Z),
                           new Point3d(a.X, a.Y, b.Z), new Point3d(b.X, a.Y, b.Z), b, new Point3d(a.X, b.Y, b.Z) };
        }
        public override string ToString() => "(" + MinPoint + "," + MaxPoint + ")";
    }

    public struct Extents2d
    {
        readonly bool set;
        public Extents2d(Point2d min, Point2d max)
        {
            set = true;
            MinPoint = new Point2d(Math.Min(min.X, max.X), Math.Min(min.Y, max.Y));
            MaxPoint = new Point2d(Math.Max(min.X, max.X), Math.Max(min.Y, max.Y));
        }
        public Extents2d(double minX, double minY, double maxX, double maxY) : this(new Point2d(minX, minY), new Point2d(maxX, maxY)) { }
        public Point2d MinPoint { get; private set; }
        public Point2d MaxPoint { get; private set; }
        internal bool IsEmpty => !set;
        public void AddPoint(Point2d p)
        {
            this = set ? new Extents2d(new Point2d(Math.Min(MinPoint.X, p.X), Math.Min(MinPoint.Y, p.Y)), new Point2d(Math.Max(MaxPoint.X, p.X), Math.Max(MaxPoint.Y, p.Y)))
                       : new Extents2d(p, p);
        }
        public void AddExtents(Extents2d e) { if (e.IsEmpty) return; AddPoint(e.MinPoint); AddPoint(e.MaxPoint); }
        public override string ToString() => "(" + MinPoint + "," + MaxPoint + ")";
    }
}
