// Stand-in for ZwCAD's ZwSoft.ZwCAD.Geometry curve classes (Entity3d, Curve3d, LineSegment3d, Line3d,
// CircularArc3d, CompositeCurve3d, Plane and their 2d counterparts): closest points, distances,
// intersections, overlaps, projections and offsets, computed over line and arc pieces.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZwSoft.ZwCAD.Geometry
{
    /// <summary>One piece of a curve: a line from A to B, or an arc about Center (angles measured in the
    /// plane of Normal from Ref, counter-clockwise, End > Start).</summary>
    internal sealed class Seg
    {
        public bool IsArc;
        public Point3d A, B;
        public Point3d Center; public double Radius, Start, End; public Vector3d Normal = Vector3d.ZAxis, Ref = Vector3d.XAxis;

        public static Seg Line(Point3d a, Point3d b) => new Seg { A = a, B = b };
        public static Seg Arc(Point3d c, double r, double start, double end, Vector3d normal)
        {
            var cs = CoordinateSystem3d.FromNormal(c, normal);
            while (end <= start) end += 2 * Math.PI;
            return new Seg { IsArc = true, Center = c, Radius = r, Start = start, End = end, Normal = cs.Zaxis, Ref = cs.Xaxis };
        }
        Vector3d Yref => Normal.CrossProduct(Ref);
        public Point3d ArcPoint(double ang) => Center + Ref * (Radius * Math.Cos(ang)) + Yref * (Radius * Math.Sin(ang));
        public Point3d P0 => IsArc ? ArcPoint(Start) : A;
        public Point3d P1 => IsArc ? ArcPoint(End) : B;
        public double Length => IsArc ? Radius * (End - Start) : A.DistanceTo(B);
        /// <summary>Point at fraction t (0..1) along the piece.</summary>
        public Point3d At(double t) => IsArc ? ArcPoint(Start + (End - Start) * t) : A + (B - A) * t;
        public Vector3d TangentAt(double t)
        {
            if (!IsArc) return (B - A).GetNormal();
            double a = Start + (End - Start) * t;
            return (Ref * -Math.Sin(a) + Yref * Math.Cos(a)).GetNormal();
        }
        /// <summary>Fraction (0..1) of the nearest point on the piece.</summary>
        public double Closest(Point3d p, bool extend = false)
        {
            if (!IsArc)
            {
                var d = B - A; double l2 = d.LengthSqrd;
                if (l2 == 0) return 0;
                double t = (p - A).DotProduct(d) / l2;
                return extend ? t : Math.Max(0, Math.Min(1, t));
            }
            var v = p - Center; double ang = Math.Atan2(v.DotProduct(Yref), v.DotProduct(Ref));
            while (ang < Start) ang += 2 * Math.PI;
            while (ang > Start + 2 * Math.PI) ang -= 2 * Math.PI;
            if (ang <= End || extend) return (ang - Start) / (End - Start);
            return P0.DistanceTo(p) <= P1.DistanceTo(p) ? 0 : 1;
        }
        public Seg Transform(Matrix3d m)
        {
            if (!IsArc) return Line(A.TransformBy(m), B.TransformBy(m));
            var c = Center.TransformBy(m); var n = Normal.TransformBy(m);
            bool flip = m.Determinant < 0;
            var p0 = P0.TransformBy(m); var p1 = P1.TransformBy(m);
            double r = Radius * m.ScaleFactor;
            var s = Arc(c, r, 0, 1, n);
            var sa = s.AngleOf(flip ? p1 : p0); var ea = s.AngleOf(flip ? p0 : p1);
            if (End - Start >= 2 * Math.PI - 1e-12) ea = sa + 2 * Math.PI;
            return Arc(c, r, sa, ea, s.Normal).WithRef(s.Ref);
        }
        Seg WithRef(Vector3d r) { Ref = r; return this; }
        public double AngleOf(Point3d p) { var v = p - Center; double a = Math.Atan2(v.DotProduct(Yref), v.DotProduct(Ref)); return a < 0 ? a + 2 * Math.PI : a; }
        public Seg Sub(double t0, double t1) => IsArc ? Arc(Center, Radius, Start + (End - Start) * t0, Start + (End - Start) * t1, Normal).WithRef(Ref) : Line(At(t0), At(t1));
        public Seg Reversed()
        {
            if (!IsArc) return Line(B, A);
            return Arc(Center, Radius, 2 * Math.PI - End, 2 * Math.PI - Start, -Normal).WithRef(Ref);
        }
        /// <summary>Points along the piece; an arc is cut into chords of at most 1/64 turn.</summary>
        public IEnumerable<Point3d> Sample()
        {
            if (!IsArc) { yield return A; yield return B; yield break; }
            int n = Math.Max(2, (int)Math.Ceiling((End - Start) / (Math.PI / 32)));
            for (int i = 0; i <= n; i++) yield return At((double)i / n);
        }
        public void Extend(ref Extents3d e)
        {
            foreach (var p in Sample()) e.AddPoint(p);
        }
    }

    internal static class GeUtil
    {
        /// <summary>Intersection of two 2d (XY) line pieces; tA/tB are fractions along each; bounded tells
        /// whether each side is limited to its ends.</summary>
        public static bool LineLine(Point3d a0, Point3d a1, Point3d b0, Point3d b1, bool boundA, bool boundB, out double ta, out double tb)
        {
            double dx1 = a1.X - a0.X, dy1 = a1.Y - a0.Y, dx2 = b1.X - b0.X, dy2 = b1.Y - b0.Y;
            double den = dx1 * dy2 - dy1 * dx2;
            ta = tb = 0;
            double scale = Math.Sqrt((dx1 * dx1 + dy1 * dy1) * (dx2 * dx2 + dy2 * dy2));
            if (Math.Abs(den) <= 1e-12 * scale || scale == 0) return false;
            ta = ((b0.X - a0.X) * dy2 - (b0.Y - a0.Y) * dx2) / den;
            tb = ((b0.X - a0.X) * dy1 - (b0.Y - a0.Y) * dx1) / den;
            const double e = 1e-9;
            if (boundA && (ta < -e || ta > 1 + e)) return false;
            if (boundB && (tb < -e || tb > 1 + e)) return false;
            return true;
        }

        /// <summary>Intersections in the XY plane between pieces; the extend flags make a lone line piece of that
        /// side unbounded.</summary>
        public static List<Point3d> Intersect(IList<Seg> a, IList<Seg> b, bool extendA, bool extendB)
        {
            var r = new List<Point3d>();
            bool ea = extendA && a.Count == 1, eb = extendB && b.Count == 1;
            foreach (var x in a)
                foreach (var y in b)
                    foreach (var p in Pair(x, y, ea && !x.IsArc, eb && !y.IsArc))
                        if (!r.Any(q => q.DistanceTo(p) < 1e-8)) r.Add(p);
            return r;
        }

        static IEnumerable<Point3d> Pair(Seg x, Seg y, bool ex, bool ey)
        {
            if (!x.IsArc && !y.IsArc)
            {
                if (LineLine(x.A, x.B, y.A, y.B, !ex, !ey, out double ta, out _)) yield return x.A + (x.B - x.A) * ta;
                yield break;
            }
            if (x.IsArc && y.IsArc)
            {
                foreach (var p in CircleCircle(x, y)) if (OnArc(x, p) && OnArc(y, p)) yield return p;
                yield break;
            }
            var line = x.IsArc ? y : x; var arc = x.IsArc ? x : y; bool extend = x.IsArc ? ey : ex;
            foreach (var t in LineCircle(line, arc))
            {
                var p = line.A + (line.B - line.A) * t;
                if ((extend || (t >= -1e-9 && t <= 1 + 1e-9)) && OnArc(arc, p)) yield return p;
            }
        }

        static bool OnArc(Seg arc, Point3d p) => arc.At(arc.Closest(p)).DistanceTo(p) <= 1e-7 * Math.Max(1, arc.Radius);

        /// <summary>Fractions along the line where it meets the arc's circle.</summary>
        static IEnumerable<double> LineCircle(Seg line, Seg arc)
        {
            double dx = line.B.X - line.A.X, dy = line.B.Y - line.A.Y, fx = line.A.X - arc.Center.X, fy = line.A.Y - arc.Center.Y;
            double qa = dx * dx + dy * dy, qb = 2 * (fx * dx + fy * dy), qc = fx * fx + fy * fy - arc.Radius * arc.Radius;
            if (qa == 0) yield break;
            double disc = qb * qb - 4 * qa * qc;
            if (disc < -1e-12 * qa * arc.Radius * arc.Radius) yield break;
            disc = Math.Sqrt(Math.Max(0, disc));
            yield return (-qb - disc) / (2 * qa);
            if (disc > 0) yield return (-qb + disc) / (2 * qa);
        }

        static IEnumerable<Point3d> CircleCircle(Seg a, Seg b)
        {
            double dx = b.Center.X - a.Center.X, dy = b.Center.Y - a.Center.Y, d = Math.Sqrt(dx * dx + dy * dy);
            if (d == 0 || d > a.Radius + b.Radius + 1e-9 || d < Math.Abs(a.Radius - b.Radius) - 1e-9) yield break;
            double l = (a.Radius * a.Radius - b.Radius * b.Radius + d * d) / (2 * d), h = Math.Sqrt(Math.Max(0, a.Radius * a.Radius - l * l));
            double mx = a.Center.X + dx * l / d, my = a.Center.Y + dy * l / d;
            yield return new Point3d(mx - dy * h / d, my + dx * h / d, a.Center.Z);
            if (h > 0) yield return new Point3d(mx + dy * h / d, my - dx * h / d, a.Center.Z);
        }

        public static double Length(IList<Seg> segs) => segs.Sum(s => s.Length);

        public static Point3d PointAtDist(IList<Seg> segs, double d)
        {
            foreach (var s in segs)
            {
                if (d <= s.Length + 1e-12) return s.At(s.Length == 0 ? 0 : Math.Max(0, d) / s.Length);
                d -= s.Length;
            }
            return segs.Count == 0 ? Point3d.Origin : segs[segs.Count - 1].P1;
        }

        /// <summary>Nearest point; index of the piece and the fraction along it.</summary>
        public static Point3d Closest(IList<Seg> segs, Point3d p, out int index, out double t, bool extend = false)
        {
            index = 0; t = 0; double best = double.MaxValue; var bp = Point3d.Origin;
            for (int i = 0; i < segs.Count; i++)
            {
                double ti = segs[i].Closest(p, extend && segs.Count == 1);
                var q = segs[i].At(ti);
                double d = q.DistanceTo(p);
                if (d < best) { best = d; bp = q; index = i; t = ti; }
            }
            return bp;
        }

        public static double DistAt(IList<Seg> segs, int index, double t)
        {
            double d = 0;
            for (int i = 0; i < index; i++) d += segs[i].Length;
            return d + segs[index].Length * t;
        }

        public static Extents3d Extents(IEnumerable<Seg> segs)
        {
            var e = new Extents3d();
            foreach (var s in segs) s.Extend(ref e);
            return e;
        }

        /// <summary>Winding test of a point against a closed outline in the XY plane: 1 inside, 0 on it, -1 outside.</summary>
        public static int Contains(IList<Point3d> poly, Point3d p, double tol = 1e-8)
        {
            int n = poly.Count; bool inside = false;
            for (int i = 0, j = n - 1; i < n; j = i++)
            {
                Point3d a = poly[j], b = poly[i];
                var seg = Seg.Line(new Point3d(a.X, a.Y, 0), new Point3d(b.X, b.Y, 0));
                var q = seg.At(seg.Closest(new Point3d(p.X, p.Y, 0)));
                if (q.DistanceTo(new Point3d(p.X, p.Y, 0)) <= tol) return 0;
                if ((b.Y > p.Y) != (a.Y > p.Y) && p.X < (a.X - b.X) * (p.Y - b.Y) / (a.Y - b.Y) + b.X) inside = !inside;
            }
            return inside ? 1 : -1;
        }

        public static List<Point3d> Outline(IList<Seg> segs)
        {
            var l = new List<Point3d>();
            foreach (var s in segs)
                foreach (var p in s.Sample())
                    if (l.Count == 0 || l[l.Count - 1].DistanceTo(p) > 1e-12) l.Add(p);
            if (l.Count > 1 && l[0].DistanceTo(l[l.Count - 1]) < 1e-9) l.RemoveAt(l.Count - 1);
            return l;
        }
    }

    public class PointOnCurve3d
    {
        internal PointOnCurve3d(Point3d p, double param) { Point = p; Parameter = param; }
        public Point3d Point { get; }
        public double Parameter { get; }
        public Point3d GetPoint() => Point;
    }

    public class PointOnCurve2d
    {
        internal PointOnCurve2d(Point2d p, double param) { Point = p; Parameter = param; }
        public Point2d Point { get; }
        public double Parameter { get; }
    }

    public abstract class Entity3d : Runtime.RXObject
    {
        /// <summary>
        /// Every TransformBy in this stub returns a new object and leaves this one unchanged,
        /// whereas ZwCAD's Entity3d.TransformBy changes the entity itself and returns it.
        /// </summary>
        public abstract Entity3d TransformBy(Matrix3d m);
    }

    public abstract class Curve3d : Entity3d
    {
        internal abstract List<Seg> Segs { get; }
        internal virtual bool Unbounded => false;
        public Point3d StartPoint => Segs.Count > 0 ? Segs[0].P0 : Point3d.Origin;
        public Point3d EndPoint => Segs.Count > 0 ? Segs[Segs.Count - 1].P1 : Point3d.Origin;
        public bool IsClosed() => StartPoint.DistanceTo(EndPoint) < 1e-9;
        /// <summary>
        /// The parameter difference is scaled by the whole curve length, while ZwCAD measures the
        /// length along the curve between the two parameters; parameters here run as piece index
        /// plus fraction, so the two differ once a curve has more than one piece.
        /// </summary>
        public double GetLength(double from, double to) => Math.Abs(to - from) * GeUtil.Length(Segs);

        public PointOnCurve3d GetClosestPointTo(Point3d p)
        {
            var q = GeUtil.Closest(Segs, p, out int i, out double t, Unbounded);
            return new PointOnCurve3d(q, i + t);
        }
        /// <summary>The pair of nearest points: [0] on this curve, [1] on the other.</summary>
        public PointOnCurve3d[] GetClosestPointTo(Curve3d other)
        {
            // The pair is searched only among sample points, their projections and XY crossings,
            // so it is approximate (two skew lines, for instance, are compared only at their
            // endpoints), whereas ZwCAD computes the exact nearest pair.
            var mine = Samples(); var theirs = other.Samples();
            double best = double.MaxValue; Point3d pa = StartPoint, pb = other.StartPoint;
            foreach (var p in mine) { var q = other.GetClosestPointTo(p).Point; var d = p.DistanceTo(q); if (d < best) { best = d; pa = p; pb = q; } }
            foreach (var p in theirs) { var q = GetClosestPointTo(p).Point; var d = p.DistanceTo(q); if (d < best) { best = d; pa = q; pb = p; } }
            foreach (var x in GeUtil.Intersect(Segs, other.Segs, Unbounded, other.Unbounded))
            {
                var a = GetClosestPointTo(x).Point; var b = other.GetClosestPointTo(x).Point;
                if (a.DistanceTo(b) < best) { best = a.DistanceTo(b); pa = a; pb = b; }
            }
            return new[] { GetClosestPointTo(pa), other.GetClosestPointTo(pb) };
        }
        IEnumerable<Point3d> Samples()
        {
            if (!Unbounded) return Segs.SelectMany(s => s.Sample());
            var s0 = Segs[0]; return new[] { s0.A, s0.B };
        }
        public double GetDistanceTo(Point3d p) => GetClosestPointTo(p).Point.DistanceTo(p);
        public double GetDistanceTo(Curve3d c) { var r = GetClosestPointTo(c); return r[0].Point.DistanceTo(r[1].Point); }
        public bool IsOn(Point3d p) => GetDistanceTo(p) <= 1e-8;
        public bool IsOn(Point3d p, Tolerance t) => GetDistanceTo(p) <= t.EqualPoint;

        /// <summary>The curve moved straight onto the plane.</summary>
        public Entity3d GetOrthoProjectEntity(Plane plane) => GetProjectedEntity(plane, plane.Normal);
        /// <summary>The curve moved onto the plane along dir: lines stay lines, anything else becomes a chain of lines.</summary>
        public Entity3d GetProjectedEntity(Plane plane, Vector3d dir)
        {
            var segs = Segs;
            var l = new List<Seg>();
            foreach (var s in segs)
            {
                var pts = s.Sample().Select(p => plane.Project(p, dir)).ToList();
                for (int i = 1; i < pts.Count; i++) l.Add(Seg.Line(pts[i - 1], pts[i]));
            }
            if (l.Count == 1)
                return Unbounded ? (Entity3d)new Line3d(l[0].A, l[0].B) : new LineSegment3d(l[0].A, l[0].B);
            return new CompositeCurve3d(l);
        }

        /// <summary>Offset to the left of the direction of travel (seen from planeNormal, planeNormal x tangent)
        /// for positive distances; neighbouring pieces are extended or cut to meet.</summary>
        public Curve3d[] GetTrimmedOffset(double distance, Vector3d planeNormal, OffsetCurveExtensionType extensionType)
        {
            // extensionType is ignored here: consecutive offset line pieces are always extended or
            // cut to their crossing and arcs are not joined, unlike ZwCAD, which honours Chamfer,
            // Fillet and Extend.
            var off = new List<Seg>();
            foreach (var s in Segs)
            {
                if (s.IsArc)
                {
                    double r = s.Normal.DotProduct(planeNormal) > 0 ? s.Radius - distance : s.Radius + distance;
                    if (r <= 0) continue;
                    off.Add(Seg.Arc(s.Center, r, s.Start, s.End, s.Normal));
                }
                else
                {
                    var side = planeNormal.CrossProduct(s.B - s.A).GetNormal() * distance;
                    off.Add(Seg.Line(s.A + side, s.B + side));
                }
            }
            for (int i = 1; i < off.Count; i++)
            {
                var a = off[i - 1]; var b = off[i];
                if (!a.IsArc && !b.IsArc && GeUtil.LineLine(a.A, a.B, b.A, b.B, false, false, out double ta, out _))
                {
                    var p = a.A + (a.B - a.A) * ta;
                    off[i - 1] = Seg.Line(a.A, p); off[i] = Seg.Line(p, b.B);
                }
            }
            if (off.Count == 0) return new Curve3d[0];
            if (off.Count == 1 && !off[0].IsArc)
                return new Curve3d[] { Unbounded ? (Curve3d)new Line3d(off[0].A, off[0].B) : new LineSegment3d(off[0].A, off[0].B) };
            return new Curve3d[] { new CompositeCurve3d(off) };
        }

        public Point3d[] IntersectWith(Curve3d other) => IntersectWith(other, Tolerance.Global);
        public Point3d[] IntersectWith(Curve3d other, Tolerance tol)
        {
            // The tol argument is ignored in favour of a fixed 1e-6, and crossings are searched
            // only in the XY projection, so curves that meet in a plane not parallel to XY give
            // null here, unlike ZwCAD's true 3d intersection.
            var r = GeUtil.Intersect(Segs, other.Segs, Unbounded, other.Unbounded)
                .Where(p => IsOn(p, new Tolerance(1e-6, 1e-6)) && other.IsOn(p, new Tolerance(1e-6, 1e-6))).ToArray();
            return r.Length == 0 ? null : r;
        }

        /// <summary>
        /// A CircularArc3d comes back as a CompositeCurve3d here, unlike ZwCAD, which keeps the
        /// curve's own type.
        /// </summary>
        public override Entity3d TransformBy(Matrix3d m) => new CompositeCurve3d(Segs.Select(s => s.Transform(m)).ToList());
        public Extents3d BoundBlock => GeUtil.Extents(Segs);
    }

    public abstract class LinearEntity3d : Curve3d
    {
        protected Point3d p0, p1;
        internal override List<Seg> Segs => new List<Seg> { Seg.Line(p0, p1) };
        public Point3d PointOnLine => p0;
        public Vector3d Direction => (p1 - p0).GetNormal();
        public bool IsParallelTo(LinearEntity3d o) => Direction.IsParallelTo(o.Direction);
        public bool IsParallelTo(LinearEntity3d o, Tolerance t) => Direction.IsParallelTo(o.Direction, t);
        public bool IsPerpendicularTo(LinearEntity3d o) => Direction.IsPerpendicularTo(o.Direction);
        public bool IsPerpendicularTo(LinearEntity3d o, Tolerance t) => Direction.IsPerpendicularTo(o.Direction, t);
        public bool IsColinearTo(LinearEntity3d o) => IsParallelTo(o) && GetLine().GetDistanceTo(o.p0) < 1e-8;
        public bool IsColinearTo(LinearEntity3d o, Tolerance t) => IsParallelTo(o, t) && GetLine().GetDistanceTo(o.p0) <= t.EqualPoint;
        public Line3d GetLine() => new Line3d(p0, p1);

        public Point3d[] IntersectWith(LinearEntity3d o) => IntersectWith(o, Tolerance.Global);
        public Point3d[] IntersectWith(LinearEntity3d o, Tolerance tol)
        {
            // Closest points of the two carrier lines; they meet when those coincide.
            Vector3d d1 = p1 - p0, d2 = o.p1 - o.p0, r = p0 - o.p0;
            double a = d1.DotProduct(d1), e = d2.DotProduct(d2), f = d2.DotProduct(r), c = d1.DotProduct(r), b = d1.DotProduct(d2);
            double den = a * e - b * b;
            if (a == 0 || e == 0 || Math.Abs(den) <= 1e-12 * a * e) return null;
            double s = (b * f - c * e) / den, t = (a * f - b * c) / den;
            var pa = p0 + d1 * s; var pb = o.p0 + d2 * t;
            double eps = Math.Max(tol.EqualPoint, 1e-9);
            if (pa.DistanceTo(pb) > eps) return null;
            if (!Unbounded && (s < -eps / Math.Sqrt(a) || s > 1 + eps / Math.Sqrt(a))) return null;
            if (!o.Unbounded && (t < -eps / Math.Sqrt(e) || t > 1 + eps / Math.Sqrt(e))) return null;
            return new[] { pa };
        }

        /// <summary>The common part of two collinear linear entities, or null.</summary>
        public LinearEntity3d Overlap(LinearEntity3d o) => Overlap(o, Tolerance.Global);
        public LinearEntity3d Overlap(LinearEntity3d o, Tolerance tol)
        {
            if (o == null || !IsColinearTo(o, new Tolerance(Math.Max(tol.EqualVector, 1e-9), Math.Max(tol.EqualPoint, 1e-8)))) return null;
            var dir = Direction;
            double a0 = 0, a1 = (p1 - p0).DotProduct(dir), b0 = (o.p0 - p0).DotProduct(dir), b1 = (o.p1 - p0).DotProduct(dir);
            if (Unbounded) { a0 = double.MinValue; a1 = double.MaxValue; }
            double lo = Math.Max(Math.Min(a0, a1), o.Unbounded ? double.MinValue : Math.Min(b0, b1));
            double hi = Math.Min(Math.Max(a0, a1), o.Unbounded ? double.MaxValue : Math.Max(b0, b1));
            if (hi - lo <= 1e-9) return null;
            if (lo == double.MinValue || hi == double.MaxValue) return new Line3d(p0, p1);
            return new LineSegment3d(p0 + dir * lo, p0 + dir * hi);
        }
    }

    public class LineSegment3d : LinearEntity3d
    {
        public LineSegment3d() { }
        public LineSegment3d(Point3d start, Point3d end) { p0 = start; p1 = end; }
        public new Point3d StartPoint => p0;
        public new Point3d EndPoint => p1;
        public Point3d MidPoint => p0 + (p1 - p0) * 0.5;
        public double Length => p0.DistanceTo(p1);
        public void Set(Point3d start, Point3d end) { p0 = start; p1 = end; }
        public override Entity3d TransformBy(Matrix3d m) => new LineSegment3d(p0.TransformBy(m), p1.TransformBy(m));
    }

    public class Line3d : LinearEntity3d
    {
        public Line3d() { p1 = new Point3d(1, 0, 0); }
        public Line3d(Point3d point, Vector3d direction) { p0 = point; p1 = point + direction; }
        public Line3d(Point3d a, Point3d b) { p0 = a; p1 = b; }
        internal override bool Unbounded => true;
        public override Entity3d TransformBy(Matrix3d m) => new Line3d(p0.TransformBy(m), p1.TransformBy(m));
    }

    public class CircularArc3d : Curve3d
    {
        readonly Seg s;
        public CircularArc3d(Point3d center, Vector3d normal, double radius) { s = Seg.Arc(center, radius, 0, 2 * Math.PI, normal); }
        public CircularArc3d(Point3d center, Vector3d normal, Vector3d refVec, double radius, double startAngle, double endAngle)
        {
            s = Seg.Arc(center, radius, startAngle, endAngle, normal); s.Ref = refVec.GetNormal();
        }
        internal CircularArc3d(Seg seg) { s = seg; }
        internal override List<Seg> Segs => new List<Seg> { s };
        public Point3d Center => s.Center;
        public double Radius => s.Radius;
        public double StartAngle => s.Start;
        public double EndAngle => s.End;
        public Vector3d Normal => s.Normal;
        public Vector3d ReferenceVector => s.Ref;
    }

    public class CompositeCurve3d : Curve3d
    {
        readonly List<Seg> segs;
        internal CompositeCurve3d(List<Seg> s) { segs = s; }
        public CompositeCurve3d(Curve3d[] curves) { segs = curves.SelectMany(c => c.Segs).ToList(); }
        internal override List<Seg> Segs => segs;
        public Curve3d[] GetCurves() => segs.Select(s => s.IsArc ? (Curve3d)new CircularArc3d(s) : new LineSegment3d(s.A, s.B)).ToArray();
    }

    public class Plane : Entity3d
    {
        CoordinateSystem3d cs;
        public Plane() : this(Point3d.Origin, Vector3d.ZAxis) { }
        public Plane(Point3d origin, Vector3d normal) { cs = CoordinateSystem3d.FromNormal(origin, normal); }
        public Plane(Point3d origin, Vector3d uAxis, Vector3d vAxis) { cs = new CoordinateSystem3d(origin, uAxis.GetNormal(), uAxis.CrossProduct(vAxis).CrossProduct(uAxis).GetNormal()); }
        public Vector3d Normal => cs.Zaxis;
        public Point3d PointOnPlane => cs.Origin;
        public CoordinateSystem3d GetCoordinateSystem() => cs;
        public double SignedDistanceTo(Point3d p) => (p - cs.Origin).DotProduct(cs.Zaxis);
        public double DistanceTo(Point3d p) => Math.Abs(SignedDistanceTo(p));
        public Point3d GetClosestPointTo(Point3d p) => p - cs.Zaxis * SignedDistanceTo(p);
        internal Point3d Project(Point3d p, Vector3d dir)
        {
            double den = dir.DotProduct(cs.Zaxis);
            if (Math.Abs(den) < 1e-12) return GetClosestPointTo(p);
            return p - dir * (SignedDistanceTo(p) / den);
        }
        public bool IsOn(Point3d p) => DistanceTo(p) < 1e-9;
        public Point3d[] IntersectWith(LinearEntity3d line)
        {
            var d = line.Direction; double den = d.DotProduct(Normal);
            if (Math.Abs(den) < 1e-12) return null;
            var p = Project(line.PointOnLine, d);
            if (!(line is Line3d) && !line.IsOn(p)) return null;
            return new[] { p };
        }
        public override Entity3d TransformBy(Matrix3d m) => new Plane(cs.Origin.TransformBy(m), cs.Xaxis.TransformBy(m), cs.Yaxis.TransformBy(m));
    }

    public enum OffsetCurveExtensionType { Chamfer, Fillet, Extend }

    // ---- 2d ----

    public abstract class Entity2d : Runtime.RXObject { }

    public abstract class Curve2d : Entity2d
    {
        internal abstract List<Seg> Segs { get; }
        internal virtual bool Unbounded => false;
        public Point2d StartPoint { get { var p = Segs[0].P0; return new Point2d(p.X, p.Y); } }
        public Point2d EndPoint { get { var p = Segs[Segs.Count - 1].P1; return new Point2d(p.X, p.Y); } }
        public PointOnCurve2d GetClosestPointTo(Point2d p)
        {
            var q = GeUtil.Closest(Segs, p.To3d(), out int i, out double t, Unbounded);
            return new PointOnCurve2d(new Point2d(q.X, q.Y), i + t);
        }
        public double GetDistanceTo(Point2d p) => GetClosestPointTo(p).Point.GetDistanceTo(p);
        public bool IsOn(Point2d p) => GetDistanceTo(p) <= 1e-8;
        public bool IsOn(Point2d p, Tolerance t) => GetDistanceTo(p) <= t.EqualPoint;
        public Point2d[] IntersectWith(Curve2d other) => IntersectWith(other, Tolerance.Global);
        public Point2d[] IntersectWith(Curve2d other, Tolerance tol)
        {
            // The tol argument is ignored here, unlike ZwCAD, which uses it for the intersection
            // test.
            var r = GeUtil.Intersect(Segs, other.Segs, Unbounded, other.Unbounded).Select(p => new Point2d(p.X, p.Y)).ToArray();
            return r.Length == 0 ? null : r;
        }
        public Extents2d BoundBlock { get { var e = GeUtil.Extents(Segs); return new Extents2d(e.MinPoint.X, e.MinPoint.Y, e.MaxPoint.X, e.MaxPoint.Y); } }
    }

    public abstract class LinearEntity2d : Curve2d
    {
        protected Point2d p0, p1;
        internal override List<Seg> Segs => new List<Seg> { Seg.Line(p0.To3d(), p1.To3d()) };
        public Point2d PointOnLine => p0;
        public Vector2d Direction => (p1 - p0).GetNormal();
        public bool IsParallelTo(LinearEntity2d o) => Direction.IsParallelTo(o.Direction);
        public bool IsParallelTo(LinearEntity2d o, Tolerance t) => Math.Abs(Direction.X * o.Direction.Y - Direction.Y * o.Direction.X) <= Math.Max(t.EqualVector, 1e-10);
        public bool IsPerpendicularTo(LinearEntity2d o) => Direction.IsPerpendicularTo(o.Direction);
        public bool IsPerpendicularTo(LinearEntity2d o, Tolerance t) => Math.Abs(Direction.DotProduct(o.Direction)) <= Math.Max(t.EqualVector, 1e-10);
        public bool IsColinearTo(LinearEntity2d o) => IsParallelTo(o) && GetLine().GetDistanceTo(o.p0) < 1e-8;
        public Line2d GetLine() => new Line2d(p0, p1);
        public LinearEntity2d Overlap(LinearEntity2d o)
        {
            var a = Unbounded ? (LinearEntity3d)new Line3d(p0.To3d(), p1.To3d()) : new LineSegment3d(p0.To3d(), p1.To3d());
            var b = o.Unbounded ? (LinearEntity3d)new Line3d(o.p0.To3d(), o.p1.To3d()) : new LineSegment3d(o.p0.To3d(), o.p1.To3d());
            var r = a.Overlap(b);
            if (r == null) return null;
            var s = r.Segs[0];
            return r is Line3d ? (LinearEntity2d)new Line2d(new Point2d(s.A.X, s.A.Y), new Point2d(s.B.X, s.B.Y)) : new LineSegment2d(new Point2d(s.A.X, s.A.Y), new Point2d(s.B.X, s.B.Y));
        }
    }

    public class LineSegment2d : LinearEntity2d
    {
        public LineSegment2d() { }
        public LineSegment2d(Point2d start, Point2d end) { p0 = start; p1 = end; }
        public new Point2d StartPoint => p0;
        public new Point2d EndPoint => p1;
        public Point2d MidPoint => p0 + (p1 - p0) * 0.5;
        public double Length => p0.GetDistanceTo(p1);
        public void Set(Point2d start, Point2d end) { p0 = start; p1 = end; }
    }

    public class Line2d : LinearEntity2d
    {
        public Line2d() { p1 = new Point2d(1, 0); }
        public Line2d(Point2d point, Vector2d direction) { p0 = point; p1 = point + direction; }
        public Line2d(Point2d a, Point2d b) { p0 = a; p1 = b; }
        internal override bool Unbounded => true;
    }

    public class CircularArc2d : Curve2d
    {
        readonly Seg s;
        public CircularArc2d(Point2d center, double radius) { s = Seg.Arc(center.To3d(), radius, 0, 2 * Math.PI, Vector3d.ZAxis); }
        public CircularArc2d(Point2d center, double radius, double startAngle, double endAngle, Vector2d refVec, bool isClockWise)
        {
            // refVec is ignored and IsClockWise stays false even when isClockWise is true, unlike
            // ZwCAD, which keeps both the reference vector and the clockwise flag.
            s = isClockWise ? Seg.Arc(center.To3d(), radius, 2 * Math.PI - endAngle, 2 * Math.PI - startAngle, Vector3d.ZAxis)
                            : Seg.Arc(center.To3d(), radius, startAngle, endAngle, Vector3d.ZAxis);
        }
        /// <summary>Arc through three points.</summary>
        public CircularArc2d(Point2d a, Point2d m, Point2d b)
        {
            double d = 2 * (a.X * (m.Y - b.Y) + m.X * (b.Y - a.Y) + b.X * (a.Y - m.Y));
            double ux = ((a.X * a.X + a.Y * a.Y) * (m.Y - b.Y) + (m.X * m.X + m.Y * m.Y) * (b.Y - a.Y) + (b.X * b.X + b.Y * b.Y) * (a.Y - m.Y)) / d;
            double uy = ((a.X * a.X + a.Y * a.Y) * (b.X - m.X) + (m.X * m.X + m.Y * m.Y) * (a.X - b.X) + (b.X * b.X + b.Y * b.Y) * (m.X - a.X)) / d;
            var c = new Point2d(ux, uy);
            double sa = (a - c).Angle, ma = (m - c).Angle, ea = (b - c).Angle;
            bool ccw = Norm(ma - sa) < Norm(ea - sa);
            s = ccw ? Seg.Arc(c.To3d(), c.GetDistanceTo(a), sa, ea, Vector3d.ZAxis) : Seg.Arc(c.To3d(), c.GetDistanceTo(a), ea, sa, Vector3d.ZAxis);
            IsClockWise = !ccw;
        }
        static double Norm(double a) { while (a < 0) a += 2 * Math.PI; while (a >= 2 * Math.PI) a -= 2 * Math.PI; return a; }
        internal override List<Seg> Segs => new List<Seg> { IsClockWise ? s.Reversed() : s };
        public Point2d Center => new Point2d(s.Center.X, s.Center.Y);
        public double Radius => s.Radius;
        public double StartAngle => s.Start;
        public double EndAngle => s.End;
        public bool IsClockWise { get; }
    }
}
