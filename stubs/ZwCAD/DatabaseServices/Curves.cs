// Stand-in for ZwCAD's ZwSoft.ZwCAD.DatabaseServices curves: Curve, Line, Polyline (with bulges), Circle,
// Arc, DBPoint - lengths, areas, points at distances, closest points, splitting, joining, transforms.
using System;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    public enum SegmentType { Line = 0, Arc = 1, Coincident = 2, Point = 3, Empty = 4 }

    public abstract class Curve : Entity
    {
        public virtual Point3d StartPoint { get { var p = Pieces(); return p.Count == 0 ? Point3d.Origin : p[0].P0; } set { } }
        public virtual Point3d EndPoint { get { var p = Pieces(); return p.Count == 0 ? Point3d.Origin : p[p.Count - 1].P1; } set { } }
        public virtual bool Closed { get => StartPoint.DistanceTo(EndPoint) < 1e-10 && Pieces().Count > 0; set { } }
        public virtual double Area => Math.Abs(SignedArea(GeUtil.Outline(Pieces())));
        /// <summary>
        /// Fixed false for every kind, including Circle, which ZwCAD reports as periodic.
        /// </summary>
        public virtual bool IsPeriodic => false;
        public bool IsPlanar => true;
        /// <summary>
        /// Fixed at 0 for every kind, while an Arc's parameters and EndParam start from its start
        /// angle. In ZwCAD an arc's StartParam is its start angle.
        /// </summary>
        public double StartParam => 0;
        public virtual double EndParam => Pieces().Count;
        internal double Length2 => GeUtil.Length(Pieces());

        internal static double SignedArea(IList<Point3d> p)
        {
            double a = 0;
            for (int i = 0, j = p.Count - 1; i < p.Count; j = i++) a += (p[j].X * p[i].Y - p[i].X * p[j].Y);
            return a / 2;
        }

        // Parameters run 0..n over the n pieces (Line: over its length; Circle/Arc: angles).
        internal virtual double ParamOf(int index, double t) => index + t;
        internal virtual void FromParam(double p, out int index, out double t)
        {
            int n = Pieces().Count;
            index = Math.Max(0, Math.Min(n - 1, (int)Math.Floor(p)));
            t = p - index;
        }

        public double GetDistAtPoint(Point3d point)
        {
            var segs = Pieces();
            var q = GeUtil.Closest(segs, point, out int i, out double t);
            if (q.DistanceTo(point) > 1e-6 * Math.Max(1, Length2)) throw new Runtime.Exception(ErrorStatus.InvalidInput, "the point is not on the curve");
            return GeUtil.DistAt(segs, i, t);
        }
        public Point3d GetPointAtDist(double value)
        {
            if (value < -1e-9 || value > Length2 + 1e-9) throw new Runtime.Exception(ErrorStatus.InvalidInput, "distance off the curve");
            return GeUtil.PointAtDist(Pieces(), value);
        }
        public Point3d GetPointAtParameter(double value) { FromParam(value, out int i, out double t); return Pieces()[i].At(t); }
        public double GetParameterAtPoint(Point3d point) { GeUtil.Closest(Pieces(), point, out int i, out double t); return ParamOf(i, t); }
        public double GetDistanceAtParameter(double value) { FromParam(value, out int i, out double t); return GeUtil.DistAt(Pieces(), i, t); }
        public double GetParameterAtDistance(double dist) => GetParameterAtPoint(GetPointAtDist(dist));
        /// <summary>
        /// Only Line sets ExtendableLine, so the extend flag has no effect on arcs, circles or
        /// polylines. ZwCAD, for example, extends an arc to its full circle.
        /// </summary>
        public Point3d GetClosestPointTo(Point3d givenPoint, bool extend) => GeUtil.Closest(Pieces(), givenPoint, out _, out _, extend && ExtendableLine);
        /// <summary>Nearest point seen along the direction: the point is first moved onto the XY plane of the curve.</summary>
        public Point3d GetClosestPointTo(Point3d givenPoint, Vector3d direction, bool extend)
            => GetClosestPointTo(new Plane(StartPoint, Vector3d.ZAxis).Project(givenPoint, direction), extend);
        public Vector3d GetFirstDerivative(Point3d point) { GeUtil.Closest(Pieces(), point, out int i, out double t); return Pieces()[i].TangentAt(t); }
        public Vector3d GetFirstDerivative(double param) { FromParam(param, out int i, out double t); return Pieces()[i].TangentAt(t); }

        public virtual Curve3d GetGeCurve()
        {
            var p = Pieces();
            if (p.Count == 1 && !p[0].IsArc) return new LineSegment3d(p[0].A, p[0].B);
            if (p.Count == 1) return new CircularArc3d(p[0]);
            return new CompositeCurve3d(p);
        }
        public virtual Curve3d GetGeCurve(Tolerance tolerance) => GetGeCurve();

        /// <summary>Pieces of the curve between the given points (in order along it).</summary>
        public DBObjectCollection GetSplitCurves(Point3dCollection points)
        {
            var segs = Pieces();
            var cuts = points.Cast<Point3d>().Select(p => { GeUtil.Closest(segs, p, out int i, out double t); return GeUtil.DistAt(segs, i, t); })
                .Where(d => d > 1e-9 && d < Length2 - 1e-9).Distinct().OrderBy(d => d).ToList();
            return Split(cuts);
        }
        public DBObjectCollection GetSplitCurves(DoubleCollection parameters)
            => Split(parameters.Cast<double>().Select(GetDistanceAtParameter).Where(d => d > 1e-9 && d < Length2 - 1e-9).OrderBy(d => d).ToList());

        DBObjectCollection Split(List<double> cuts)
        {
            var r = new DBObjectCollection();
            var segs = Pieces();
            var bounds = new List<double> { 0 };
            bounds.AddRange(cuts);
            bounds.Add(Length2);
            if (Closed && cuts.Count > 0) { bounds.RemoveAt(0); bounds[bounds.Count - 1] = Length2 + cuts[0]; }
            for (int k = 1; k < bounds.Count; k++)
            {
                var part = SubPieces(segs, bounds[k - 1], bounds[k]);
                if (part.Count == 0) continue;
                var c = MakePart(part);
                c.layer = layer; c.colorIndex = colorIndex; c.linetype = linetype; c.lineWeight = lineWeight;
                r.Add(c);
            }
            return r;
        }
        static List<Seg> SubPieces(List<Seg> segs, double from, double to)
        {
            double total = GeUtil.Length(segs);
            var r = new List<Seg>();
            void Take(double a, double b)
            {
                double d = 0;
                foreach (var s in segs)
                {
                    double s0 = d, s1 = d + s.Length; d = s1;
                    double lo = Math.Max(a, s0), hi = Math.Min(b, s1);
                    if (hi - lo > 1e-12 && s.Length > 0) r.Add(s.Sub((lo - s0) / s.Length, (hi - s0) / s.Length));
                }
            }
            if (to > total + 1e-12) { Take(from, total); Take(0, to - total); }
            else Take(from, to);
            return r;
        }
        /// <summary>A curve of this kind made of the given pieces.</summary>
        internal virtual Curve MakePart(List<Seg> part) => Polyline.FromPieces(part);

        public virtual DBObjectCollection GetOffsetCurves(double offsetDist)
        {
            var r = new DBObjectCollection();
            foreach (var c in GetGeCurve().GetTrimmedOffset(-offsetDist, Vector3d.ZAxis, OffsetCurveExtensionType.Extend))
            {
                var part = MakePart(c.Segs);
                part.layer = layer; part.colorIndex = colorIndex; part.linetype = linetype;
                r.Add(part);
            }
            return r;
        }

        /// <summary>
        /// Circle and Arc inherit this empty body, so reversing them changes nothing. In ZwCAD,
        /// reversing an arc or circle changes its direction.
        /// </summary>
        public virtual void ReverseCurve() { }

        public static Curve CreateFromGeCurve(Curve3d c)
        {
            var s = c.Segs;
            if (s.Count == 1 && !s[0].IsArc) return new Line(s[0].A, s[0].B);
            return Polyline.FromPieces(s);
        }
    }

    public class Line : Curve
    {
        internal Point3d start, end;
        internal Vector3d normal = Vector3d.ZAxis;
        internal double thickness;

        public Line() { }
        public Line(Point3d pointer1, Point3d pointer2) { start = pointer1; end = pointer2; }
        public override Point3d StartPoint { get => start; set => start = value; }
        public override Point3d EndPoint { get => end; set => end = value; }
        public override bool Closed { get => false; set { } }
        public Vector3d Normal { get => normal; set => normal = value; }
        public double Thickness { get => thickness; set => thickness = value; }
        public Vector3d Delta => end - start;
        public double Length => start.DistanceTo(end);
        /// <summary>Angle of the line in the XY plane, [0, 2pi).</summary>
        public double Angle { get { double a = Math.Atan2(end.Y - start.Y, end.X - start.X); return a < 0 ? a + 2 * Math.PI : a; } }
        public override double Area => 0;
        public override double EndParam => Length;
        internal override double ParamOf(int index, double t) => t * Length;
        internal override void FromParam(double p, out int index, out double t) { index = 0; t = Length == 0 ? 0 : p / Length; }
        internal override List<Seg> Pieces() => new List<Seg> { Seg.Line(start, end) };
        internal override bool ExtendableLine => true;
        public override void TransformBy(Matrix3d m) { start = start.TransformBy(m); end = end.TransformBy(m); normal = normal.TransformBy(m).GetNormal(); }
        internal override Curve MakePart(List<Seg> part) => part.Count == 1 && !part[0].IsArc ? new Line(part[0].A, part[0].B) : base.MakePart(part);
        public override void ReverseCurve() { var t = start; start = end; end = t; }
    }

    internal sealed class Vertex
    {
        public Point2d Pt; public double Bulge, StartWidth, EndWidth;
    }

    public class Polyline : Curve
    {
        internal List<Vertex> vertices = new List<Vertex>();
        internal bool closed;
        internal double elevation, constantWidth, thickness;
        internal Vector3d normal = Vector3d.ZAxis;

        public Polyline() { }
        public Polyline(int vertices) { }

        internal static Polyline FromPieces(IList<Seg> part)
        {
            var pl = new Polyline();
            if (part.Count > 0) pl.elevation = part[0].P0.Z;
            foreach (var s in part)
            {
                var p = s.P0;
                double bulge = 0;
                if (s.IsArc) { bulge = Math.Tan((s.End - s.Start) / 4); if (s.Normal.Z < 0) bulge = -bulge; }
                pl.AddVertexAt(pl.NumberOfVertices, new Point2d(p.X, p.Y), bulge, 0, 0);
            }
            if (part.Count > 0)
            {
                var e = part[part.Count - 1].P1;
                if (e.DistanceTo(part[0].P0) < 1e-9 && part.Count > 1) pl.closed = true;
                else pl.AddVertexAt(pl.NumberOfVertices, new Point2d(e.X, e.Y), 0, 0, 0);
            }
            return pl;
        }

        public int NumberOfVertices => vertices.Count;
        public override bool Closed { get => closed; set => closed = value; }
        public double Elevation { get => elevation; set => elevation = value; }
        public double ConstantWidth { get => constantWidth; set { constantWidth = value; foreach (var v in vertices) { v.StartWidth = v.EndWidth = value; } } }
        public double Thickness { get => thickness; set => thickness = value; }
        public Vector3d Normal { get => normal; set => normal = value; }
        public bool HasBulges => vertices.Any(v => v.Bulge != 0);
        public bool HasWidth => vertices.Any(v => v.StartWidth != 0 || v.EndWidth != 0);
        public bool IsOnlyLines => !HasBulges;
        public double Length => Length2;
        public override double EndParam => closed ? vertices.Count : Math.Max(0, vertices.Count - 1);

        public void AddVertexAt(int index, Point2d pt, double bulge, double startWidth, double endWidth)
            => vertices.Insert(index, new Vertex { Pt = pt, Bulge = bulge, StartWidth = startWidth, EndWidth = endWidth });
        public void RemoveVertexAt(int index) => vertices.RemoveAt(index);
        public Point2d GetPoint2dAt(int index) => vertices[index].Pt;
        public Point3d GetPoint3dAt(int index) => new Point3d(vertices[index].Pt.X, vertices[index].Pt.Y, elevation);
        public void SetPointAt(int index, Point2d pt) => vertices[index].Pt = pt;
        public double GetBulgeAt(int index) => vertices[index].Bulge;
        public void SetBulgeAt(int index, double bulge) => vertices[index].Bulge = bulge;
        public double GetStartWidthAt(int index) => vertices[index].StartWidth;
        public double GetEndWidthAt(int index) => vertices[index].EndWidth;
        public void SetStartWidthAt(int index, double w) => vertices[index].StartWidth = w;
        public void SetEndWidthAt(int index, double w) => vertices[index].EndWidth = w;
        public bool OnSegmentAt(int index, Point2d pt, double value) => SegAt(index) is Seg s && s.At(s.Closest(pt.To3d(elevation))).DistanceTo(pt.To3d(elevation)) < 1e-9;

        int SegCount => vertices.Count < 2 ? 0 : closed ? vertices.Count : vertices.Count - 1;
        Seg SegAt(int i)
        {
            var a = vertices[i]; var b = vertices[(i + 1) % vertices.Count];
            var p0 = a.Pt.To3d(elevation); var p1 = b.Pt.To3d(elevation);
            if (a.Bulge == 0 || p0.DistanceTo(p1) < 1e-12) return Seg.Line(p0, p1);
            double chord = p0.DistanceTo(p1), theta = 4 * Math.Atan(Math.Abs(a.Bulge)), r = chord / (2 * Math.Sin(theta / 2));
            var mid = p0 + (p1 - p0) * 0.5;
            var left = new Vector3d(-(p1.Y - p0.Y), p1.X - p0.X, 0).GetNormal();
            var c = mid + left * ((1 - a.Bulge * a.Bulge) / (4 * a.Bulge) * chord);
            bool ccw = a.Bulge > 0;
            double sa = Math.Atan2(p0.Y - c.Y, p0.X - c.X), ea = Math.Atan2(p1.Y - c.Y, p1.X - c.X);
            return ccw ? Seg.Arc(c, r, sa, ea, Vector3d.ZAxis) : Seg.Arc(c, r, ea, sa, Vector3d.ZAxis).Reversed();
        }
        internal override List<Seg> Pieces() { var l = new List<Seg>(); for (int i = 0; i < SegCount; i++) l.Add(SegAt(i)); if (l.Count == 0 && vertices.Count == 1) l.Add(Seg.Line(GetPoint3dAt(0), GetPoint3dAt(0))); return l; }
        internal override Extents3d Box()
        {
            var e = base.Box();
            if (constantWidth > 0 && !e.IsEmpty) { var v = new Vector3d(constantWidth / 2, constantWidth / 2, 0); e = new Extents3d(e.MinPoint - v, e.MaxPoint + v); }
            return e;
        }
        public override double Area
        {
            get
            {
                if (vertices.Count < 3 && !HasBulges) return 0;
                double a = SignedArea(vertices.Select(v => v.Pt.To3d()).ToList());
                foreach (var s in Enumerable.Range(0, vertices.Count - (closed ? 0 : 1)).Select(i => (i, b: vertices[i].Bulge)).Where(x => x.b != 0))
                {
                    var seg = SegAt(s.i);
                    double th = seg.End - seg.Start;
                    a += Math.Sign(s.b) * seg.Radius * seg.Radius * (th - Math.Sin(th)) / 2;
                }
                return Math.Abs(a);
            }
        }

        public SegmentType GetSegmentType(int index)
        {
            if (index >= SegCount) return vertices.Count == 1 ? SegmentType.Point : SegmentType.Empty;
            var a = vertices[index]; var b = vertices[(index + 1) % vertices.Count];
            if (a.Pt.GetDistanceTo(b.Pt) < 1e-12) return SegmentType.Coincident;
            return a.Bulge == 0 ? SegmentType.Line : SegmentType.Arc;
        }
        public LineSegment3d GetLineSegmentAt(int index) { var s = SegAt(index); return new LineSegment3d(s.A, s.B); }
        public LineSegment2d GetLineSegment2dAt(int index)
        {
            if (GetSegmentType(index) != SegmentType.Line) throw new Runtime.Exception(ErrorStatus.WrongObjectType, "segment is not a line");
            var s = SegAt(index); return new LineSegment2d(new Point2d(s.A.X, s.A.Y), new Point2d(s.B.X, s.B.Y));
        }
        public CircularArc3d GetArcSegmentAt(int index) => new CircularArc3d(SegAt(index));
        public CircularArc2d GetArcSegment2dAt(int index)
        {
            if (GetSegmentType(index) != SegmentType.Arc) throw new Runtime.Exception(ErrorStatus.WrongObjectType, "segment is not an arc");
            var s = SegAt(index);
            var mid = s.At(0.5);
            return new CircularArc2d(new Point2d(s.P0.X, s.P0.Y), new Point2d(mid.X, mid.Y), new Point2d(s.P1.X, s.P1.Y));
        }

        public override void TransformBy(Matrix3d m)
        {
            // The normal field is never transformed and only X and Y of each moved vertex are
            // kept. A transform that tilts the plane therefore flattens the polyline onto XY here,
            // whereas ZwCAD moves the polyline's plane and normal with it.
            bool flip = m.Determinant < 0;
            foreach (var v in vertices)
            {
                var p = v.Pt.To3d(elevation).TransformBy(m);
                v.Pt = new Point2d(p.X, p.Y);
                if (flip) v.Bulge = -v.Bulge;
                double f = m.ScaleFactor; v.StartWidth *= f; v.EndWidth *= f;
            }
            if (vertices.Count > 0) elevation = Point3d.Origin.TransformBy(m).Z + elevation * m.Apply(Vector3d.ZAxis).Z;
            constantWidth *= m.ScaleFactor;
        }
        public override void ReverseCurve()
        {
            var n = vertices.Count;
            var pts = vertices.Select(v => v.Pt).Reverse().ToList();
            var bulges = vertices.Take(closed ? n : n - 1).Select(v => -v.Bulge).Reverse().ToList();
            for (int i = 0; i < n; i++) { vertices[i].Pt = pts[i]; vertices[i].Bulge = i < bulges.Count ? bulges[i] : 0; }
        }

        /// <summary>Appends a line, arc or polyline that touches one end of this polyline.</summary>
        public void JoinEntity(Entity other)
        {
            var c = other as Curve ?? throw new Runtime.Exception(ErrorStatus.NotThatKindOfClass);
            var add = c.Pieces();
            if (add.Count == 0) return;
            var mine = Pieces();
            const double tol = 1e-6;
            Point3d s = StartPoint, e = EndPoint;
            if (closed) throw new Runtime.Exception(ErrorStatus.InvalidInput, "closed polyline");
            if (add[0].P0.DistanceTo(e) < tol) mine.AddRange(add);
            else if (add[add.Count - 1].P1.DistanceTo(e) < tol) mine.AddRange(add.AsEnumerable().Reverse().Select(x => x.Reversed()));
            else if (add[add.Count - 1].P1.DistanceTo(s) < tol) mine.InsertRange(0, add);
            else if (add[0].P0.DistanceTo(s) < tol) mine.InsertRange(0, add.AsEnumerable().Reverse().Select(x => x.Reversed()));
            else throw new Runtime.Exception(ErrorStatus.InvalidInput, "the curves do not touch");
            var joined = FromPieces(mine);
            vertices = joined.vertices; closed = joined.closed;
        }
        public void JoinEntities(Entity[] others) { foreach (var o in others) JoinEntity(o); }

        public override void Explode(DBObjectCollection entitySet)
        {
            foreach (var s in Pieces())
            {
                Curve c = s.IsArc ? (Curve)Arc.FromSeg(s) : new Line(s.A, s.B);
                c.layer = layer; c.colorIndex = colorIndex; c.linetype = linetype; c.lineWeight = lineWeight;
                entitySet.Add(c);
            }
        }
        /// <summary>
        /// Empty body: nothing is read from the given entity and this polyline is left unchanged.
        /// ZwCAD fills this polyline from an old-style 2D polyline.
        /// </summary>
        public void ConvertFrom(Entity e, bool transferId) { }
    }

    public class Circle : Curve
    {
        internal Point3d center;
        internal double radius;
        internal Vector3d normal = Vector3d.ZAxis;
        public Circle() { }
        public Circle(Point3d center, Vector3d normal, double radius) { this.center = center; this.normal = normal; this.radius = radius; }
        public Point3d Center { get => center; set => center = value; }
        public double Radius { get => radius; set => radius = value; }
        public double Diameter { get => 2 * radius; set => radius = value / 2; }
        public double Circumference => 2 * Math.PI * radius;
        public Vector3d Normal { get => normal; set => normal = value; }
        public override bool Closed { get => true; set { } }
        public override double Area => Math.PI * radius * radius;
        public override double EndParam => 2 * Math.PI;
        internal override List<Seg> Pieces() => new List<Seg> { Seg.Arc(center, radius, 0, 2 * Math.PI, normal) };
        internal override double ParamOf(int index, double t) => t * 2 * Math.PI;
        internal override void FromParam(double p, out int index, out double t) { index = 0; t = p / (2 * Math.PI); }
        internal override Curve MakePart(List<Seg> part) => part.Count == 1 && part[0].IsArc ? Arc.FromSeg(part[0]) : base.MakePart(part);
        public override void TransformBy(Matrix3d m) { center = center.TransformBy(m); radius *= m.ScaleFactor; normal = normal.TransformBy(m).GetNormal(); }
    }

    public class Arc : Curve
    {
        internal Point3d center;
        internal double radius, startAngle, endAngle;
        internal Vector3d normal = Vector3d.ZAxis;
        public Arc() { }
        public Arc(Point3d center, double radius, double startAngle, double endAngle) { this.center = center; this.radius = radius; this.startAngle = startAngle; this.endAngle = endAngle; }
        public Arc(Point3d center, Vector3d normal, double radius, double startAngle, double endAngle) : this(center, radius, startAngle, endAngle) { this.normal = normal; }
        internal static Arc FromSeg(Seg s)
        {
            var a = new Arc(s.Center, s.Normal, s.Radius, 0, 0);
            var basis = Seg.Arc(s.Center, s.Radius, 0, 1, s.Normal);
            a.startAngle = basis.AngleOf(s.P0); a.endAngle = basis.AngleOf(s.P1);
            return a;
        }
        public Point3d Center { get => center; set => center = value; }
        public double Radius { get => radius; set => radius = value; }
        public double StartAngle { get => startAngle; set => startAngle = value; }
        public double EndAngle { get => endAngle; set => endAngle = value; }
        public Vector3d Normal { get => normal; set => normal = value; }
        public double TotalAngle { get { double t = endAngle - startAngle; while (t <= 0) t += 2 * Math.PI; return t; } }
        public double Length => radius * TotalAngle;
        public override double Area => radius * radius * (TotalAngle - Math.Sin(TotalAngle)) / 2;
        public override double EndParam => startAngle + TotalAngle;
        internal override List<Seg> Pieces() => new List<Seg> { Seg.Arc(center, radius, startAngle, startAngle + TotalAngle, normal) };
        internal override double ParamOf(int index, double t) => startAngle + t * TotalAngle;
        internal override void FromParam(double p, out int index, out double t) { index = 0; t = (p - startAngle) / TotalAngle; }
        internal override Curve MakePart(List<Seg> part) => part.Count == 1 && part[0].IsArc ? FromSeg(part[0]) : base.MakePart(part);
        public override void TransformBy(Matrix3d m)
        {
            var s = Pieces()[0].Transform(m);
            var a = FromSeg(s);
            center = a.center; radius = a.radius; startAngle = a.startAngle; endAngle = a.endAngle; normal = a.normal;
        }
    }

    public class DBPoint : Entity
    {
        internal Point3d position;
        public DBPoint() { }
        public DBPoint(Point3d position) { this.position = position; }
        public Point3d Position { get => position; set => position = value; }
        internal override List<Seg> Pieces() => new List<Seg> { Seg.Line(position, position) };
        public override void TransformBy(Matrix3d m) { position = position.TransformBy(m); }
    }
}
