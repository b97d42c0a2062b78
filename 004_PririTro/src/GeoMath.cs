/*
 * Plane-geometry helpers on ZwCAD points, lines and vectors. Side tests, angles and intersections
 * use only X and Y; Z is carried over only where a method copies it. angleTolerance bounds angle
 * comparisons in radians. lengthTolerance is a relative factor that is multiplied by vector
 * lengths, so side and parallel tests compare the sine of an angle and do not depend on scale.
 * LineEquation keeps a unit normal, so A·x + B·y + C is a signed distance, and Ppln, Alx and Lplp
 * rely on that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace PririTro
{
    /// <summary>
    /// 平面几何。方法名由字母拼成：P 点、L 线、V 向量、d 距离、m 中点、n 法向、a 角度、x X轴、s 线段，
    /// 如 Ppln = 点在线上的投影点，Plpd = 点沿线方向偏移距离后的点。
    /// 法向偏移（Ppldn、Lsld）以线的方向为准，正值偏向右侧；点在线的左侧时 VTV 为 Left。
    /// </summary>
    public static class GeoMath
    {
        /// <summary>点或向量相对于线（向量）的位置；整数值可相加，左为负、右为正。</summary>
        public enum VTV { Left = -1, On = 0, Right = 1 }

        /// <summary>直线方程 A·x + B·y + C = 0，(A, B) 为单位法向，直线方向为 (B, -A)。</summary>
        public class LineEquation
        {
            /// <summary>
            /// (0, 1, 0) is y = 0, the X axis, running in direction (1, 0).
            /// </summary>
            public LineEquation() : this(0, 1, 0) { }
            public LineEquation(double a, double b, double c)
            {
                // Dividing by the normal's length makes A·x + B·y + C the signed distance; a = b =
                // 0 gives NaN.
                var n = Math.Sqrt(a * a + b * b);
                A = a / n;
                B = b / n;
                C = c / n;
            }
            public double A { get; }
            public double B { get; }
            public double C { get; }
        }

        /// <summary>
        /// Angle tolerance in radians, used by GetOrthogonal.
        /// </summary>
        const double angleTolerance = 1e-3;
        /// <summary>
        /// Relative factor scaled by vector lengths in Side and Plsls.
        /// </summary>
        const double lengthTolerance = 1e-8;

        #region 点
        public static Point2d ConvertTo2d(this Point3d pt) => new Point2d(pt.X, pt.Y);
        public static Point3d ConvertTo3d(this Point2d pt) => new Point3d(pt.X, pt.Y, 0);
        public static LineSegment2d ConvertTo2d(Line line) => new LineSegment2d(line.StartPoint.ConvertTo2d(), line.EndPoint.ConvertTo2d());
        public static Line ConvertToLine(LineSegment2d line, string layer) => new Line(line.StartPoint.ConvertTo3d(), line.EndPoint.ConvertTo3d()) { Layer = layer };

        /// <summary>
        /// The midpoint is the first point plus half the difference vector.
        /// </summary>
        public static Point3d Ppm(this Point3d pt1, Point3d pt2) => pt1 + (pt2 - pt1) / 2;
        public static Point2d Ppm(this Point2d pt1, Point2d pt2) => pt1 + (pt2 - pt1) / 2;
        public static double Dpp(this Point3d pt1, Point3d pt2) => pt1.DistanceTo(pt2);
        public static double Dpp(this Point2d pt1, Point2d pt2) => pt1.GetDistanceTo(pt2);
        public static Point3d Plm(this Line line) => line.StartPoint.Ppm(line.EndPoint);
        public static Point2d Plm(this LineSegment2d line) => line.StartPoint.Ppm(line.EndPoint);
        #endregion

        #region 投影与偏移
        /// <summary>点在（无限长）直线上的垂足。</summary>
        public static Point3d Ppln(this Point3d pt, Line line)
        {
            var dir = (line.EndPoint - line.StartPoint).GetNormal();
            // Start point plus the unit direction times the projected length. For a line
            // (0,0)→(10,0) and point (3,4), the dot product is 3, so the result is (3,0).
            return line.StartPoint + dir * (pt - line.StartPoint).DotProduct(dir);
        }
        public static Point2d Ppln(this Point2d pt, LineSegment2d line)
        {
            var dir = (line.EndPoint - line.StartPoint).GetNormal();
            return line.StartPoint + dir * (pt - line.StartPoint).DotProduct(dir);
        }
        public static Point3d Ppln(this Point3d pt, LineEquation line)
        {
            // d is the point's signed distance, and moving back along the unit normal by d lands
            // on the line. For y = 2, LineEquation(0,1,−2), and point (5,7): d = 5, result (5,2);
            // Z is kept.
            var d = line.A * pt.X + line.B * pt.Y + line.C;
            return new Point3d(pt.X - line.A * d, pt.Y - line.B * d, pt.Z);
        }

        /// <summary>点沿线的方向移动 d（负值反向）。</summary>
        public static Point3d Plpd(this Point3d pt, Line line, double d) => pt + (line.EndPoint - line.StartPoint).GetNormal() * d;
        /// <summary>
        /// Moves along the line's unit direction.
        /// </summary>
        public static Point2d Plpd(this Point2d pt, LineSegment2d line, double d) => pt + (line.EndPoint - line.StartPoint).GetNormal() * d;

        /// <summary>点沿线的法向移动 d，正值偏向线的右侧。</summary>
        public static Point2d Ppldn(this Point2d pt, LineSegment2d line, double d) => pt + Right(line) * d;

        /// <summary>线段向右侧平移 offset（负值向左）。</summary>
        public static LineSegment2d Lsld(LineSegment2d line, double offset) => new LineSegment2d(line.StartPoint.Ppldn(line, offset), line.EndPoint.Ppldn(line, offset));

        static Vector2d Right(LineSegment2d line)
        {
            var dir = (line.EndPoint - line.StartPoint).GetNormal();
            // (dir.Y, −dir.X) turns the direction a quarter clockwise; for dir (1,0) it gives
            // (0,−1), the right side when facing along the line.
            return new Vector2d(dir.Y, -dir.X);
        }

        /// <summary>向量 v 在 axis 方向上的分量。</summary>
        public static Vector3d Vvv(Vector3d v, Vector3d axis)
        {
            var n = axis.GetNormal();
            // Unit axis times the dot product gives the projection of v onto the axis.
            return n * v.DotProduct(n);
        }
        #endregion

        #region 距离、点积、叉积
        /// <summary>点到直线 ab 的有向距离，点在左侧为正。</summary>
        public static double Dppp(Point3d pt, Point3d a, Point3d b) => CrossProduct(b - a, pt - a) / a.DistanceTo(b);
        /// <summary>点到直线 ab 的距离。</summary>
        public static double Dppp_Length(Point3d pt, Point3d a, Point3d b) => Math.Abs(Dppp(pt, a, b));

        /// <summary>(点 - 起点)·(终点 - 起点)；除以线长的平方即点的投影在线上的参数（0 起点，1 终点）。</summary>
        public static double DotProduct(Point3d pt, Line line) => (pt - line.StartPoint).DotProduct(line.EndPoint - line.StartPoint);
        /// <summary>
        /// 2D form of the dot product with the line vector.
        /// </summary>
        public static double DotProduct(Point2d pt, LineSegment2d line) => (pt - line.StartPoint).DotProduct(line.EndPoint - line.StartPoint);
        public static double DotProduct(Vector3d v1, Vector3d v2) => v1.DotProduct(v2);

        /// <summary>(终点 - 起点)×(点 - 起点) 的 Z 值；除以线长即点到线的有向距离，左侧为正。</summary>
        public static double CrossProduct(Point3d pt, Line line) => CrossProduct(line.EndPoint - line.StartPoint, pt - line.StartPoint);
        /// <summary>
        /// The Z of the 3D cross product is positive when v2 lies counterclockwise of v1:
        /// (1,0)×(0,1) = 1.
        /// </summary>
        public static double CrossProduct(Vector3d v1, Vector3d v2) => v1.X * v2.Y - v1.Y * v2.X;
        #endregion

        #region 方位
        /// <summary>点在线段所在直线的左侧、线上或右侧。</summary>
        public static VTV Ipl(Point2d pt, LineSegment2d line)
        {
            var v = line.EndPoint - line.StartPoint;
            var w = pt - line.StartPoint;
            // The cross product is compared against tolerance times both lengths, so Left needs
            // the sine of the angle to exceed 1e‑8. A point on the start point gives 0 against 0
            // and returns On.
            return Side(v.X * w.Y - v.Y * w.X, v.Length * w.Length);
        }
        /// <summary>向量 v 在向量 baseV 的左侧（逆时针）、同线或右侧。</summary>
        public static VTV Ivv(Vector3d v, Vector3d baseV) => Side(CrossProduct(baseV, v), baseV.Length * v.Length);

        /// <summary>
        /// A positive cross product means counterclockwise, which is Left; within the tolerance
        /// band it is On.
        /// </summary>
        static VTV Side(double cross, double scale) => cross > lengthTolerance * scale ? VTV.Left : cross < -lengthTolerance * scale ? VTV.Right : VTV.On;

        /// <summary>把矩形的四个角点排成从左下角开始的逆时针顺序。</summary>
        public static void Direction(ref List<Point3d> pts)
        {
            var center = new Point3d(pts.Average(d => d.X), pts.Average(d => d.Y), pts.Average(d => d.Z));
            // Sorting by atan2 about the centroid, from −π to π, gives counterclockwise order.
            var ccw = pts.OrderBy(d => Math.Atan2(d.Y - center.Y, d.X - center.X)).ToList();
            // The corner with the least X + Y is taken as bottom left. For
            // (0,0),(1,0),(1,1),(0,1), the sort yields that order with (0,0) at index 0.
            var first = ccw.IndexOf(ccw.OrderBy(d => d.X + d.Y).First());
            // The list is rotated to start at that corner, and a new list replaces the caller's.
            pts = ccw.Skip(first).Concat(ccw.Take(first)).ToList();
        }
        #endregion

        #region 角度
        /// <summary>线与 X 轴的夹角，-π ~ π。</summary>
        public static double Alx(this LineSegment2d line) => Math.Atan2(line.EndPoint.Y - line.StartPoint.Y, line.EndPoint.X - line.StartPoint.X);
        public static double Alx(this Line line) => Math.Atan2(line.EndPoint.Y - line.StartPoint.Y, line.EndPoint.X - line.StartPoint.X);
        /// <summary>
        /// The line direction is (B, −A), so its angle is atan2(−A, B).
        /// </summary>
        public static double Alx(this LineEquation line) => Math.Atan2(-line.A, line.B);
        /// <summary>线与 X 轴的夹角，0 ~ 2π。</summary>
        public static double Alx_2(this LineSegment2d line) => To2Pi(line.Alx());
        public static double Alx_2(this LineEquation line) => To2Pi(line.Alx());
        /// <summary>从线 line1 到线 line2 的夹角。</summary>
        public static double All(this LineSegment2d line1, LineSegment2d line2) => line2.Alx() - line1.Alx();

        static double To2Pi(double angle)
        {
            // C# % keeps the sign, so negative results need 2π added: −π/2 becomes 3π/2.
            angle %= 2 * Math.PI;
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }

        /// <summary>
        /// 角度是否正交：horizontal 为空时是 90° 的整数倍，true 时是 0°/180°（平行），false 时是 90°/270°（垂直）。
        /// </summary>
        public static bool GetOrthogonal(this double angle, bool? horizontal = null)
        {
            var period = horizontal == null ? Math.PI / 2 : Math.PI;
            // For false, π/2 is subtracted first, so a vertical angle reduces to 0 or π and passes
            // modulo π. A rest just below the period also counts, so 359.99° with null is
            // orthogonal.
            var rest = To2Pi(angle - (horizontal == false ? Math.PI / 2 : 0)) % period;
            return rest < angleTolerance || period - rest < angleTolerance;
        }
        /// <summary>两线平行（parallel 为 true）或垂直。</summary>
        public static bool GetOrthogonal(Line line1, Line line2, bool parallel) => (line1.Alx() - line2.Alx()).GetOrthogonal(parallel);
        #endregion

        #region 交点
        /// <summary>两线段的交点；不相交时返回 false，不平行时 pt 为两直线的交点。</summary>
        public static bool Plsls(Line line1, Line line2, out Point3d pt)
        {
            // The 2D result is lifted to line1's start Z.
            var result = Plsls(ConvertTo2d(line1), ConvertTo2d(line2), out Point2d pt2d);
            pt = new Point3d(pt2d.X, pt2d.Y, line1.StartPoint.Z);
            return result;
        }
        public static bool Plsls(LineSegment2d line1, LineSegment2d line2, out Point2d pt)
        {
            // pt is preset so it is defined on the parallel return.
            pt = line1.StartPoint;
            var v1 = line1.EndPoint - line1.StartPoint;
            var v2 = line2.EndPoint - line2.StartPoint;
            var w = line2.StartPoint - line1.StartPoint;
            var cross = v1.X * v2.Y - v1.Y * v2.X;
            // Parallel or collinear segments, including overlapping ones, return false.
            if (Math.Abs(cross) <= lengthTolerance * v1.Length * v2.Length)
            {
                return false;
            }
            // By Cramer's rule, t is the parameter on line1 and u the parameter on line2. For
            // (0,0)→(2,0) and (1,−1)→(1,1): cross = 4, t = 0.5, u = 0.5, so pt = (1,0).
            var t = (w.X * v2.Y - w.Y * v2.X) / cross;
            var u = (w.X * v1.Y - w.Y * v1.X) / cross;
            pt = line1.StartPoint + v1 * t;
            // Endpoints within tolerance count as hits; when false, pt still holds the crossing of
            // the infinite lines.
            return t >= -lengthTolerance && t <= 1 + lengthTolerance && u >= -lengthTolerance && u <= 1 + lengthTolerance;
        }
        #endregion

        #region 直线方程
        /// <summary>过点、与 X 轴成 angle 的直线。</summary>
        public static LineEquation Lpax(Point3d pt, double angle) => Lplp(pt, new LineEquation(-Math.Sin(angle), Math.Cos(angle), 0));
        /// <summary>过点且平行于 line 的直线。</summary>
        public static LineEquation Lplp(Point3d pt, LineEquation line) => new LineEquation(line.A, line.B, -(line.A * pt.X + line.B * pt.Y));
        /// <summary>
        /// The line is built from the start point and the XY direction to the end point; Z is
        /// ignored.
        /// </summary>
        public static LineEquation GetLe(this LineSegment3d line) => Lpax(line.StartPoint, Math.Atan2(line.EndPoint.Y - line.StartPoint.Y, line.EndPoint.X - line.StartPoint.X));
        #endregion
    }
}
