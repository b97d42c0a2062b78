// Stand-in for ZwCAD's ZwSoft.ZwCAD.Geometry.Matrix3d and CoordinateSystem3d: 4x4 affine transforms
// (displacement, rotation, scaling, mirroring, coordinate-system alignment, UCS/plane changes).
using System;
using System.Linq;

namespace ZwSoft.ZwCAD.Geometry
{
    public struct CoordinateSystem3d
    {
        public CoordinateSystem3d(Point3d origin, Vector3d xAxis, Vector3d yAxis)
        {
            Origin = origin; Xaxis = xAxis; Yaxis = yAxis;
            Zaxis = xAxis.CrossProduct(yAxis).GetNormal();
        }
        public Point3d Origin { get; }
        public Vector3d Xaxis { get; }
        public Vector3d Yaxis { get; }
        public Vector3d Zaxis { get; }
        public static CoordinateSystem3d Identity => new CoordinateSystem3d(Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis);
        /// <summary>Axes of a plane known only by its normal (the arbitrary-axis rule of drawing files).</summary>
        internal static CoordinateSystem3d FromNormal(Point3d origin, Vector3d normal)
        {
            var n = normal.GetNormal();
            var ax = (Math.Abs(n.X) < 1.0 / 64 && Math.Abs(n.Y) < 1.0 / 64 ? Vector3d.YAxis.CrossProduct(n) : Vector3d.ZAxis.CrossProduct(n)).GetNormal();
            return new CoordinateSystem3d(origin, ax, n.CrossProduct(ax).GetNormal());
        }
    }

    public struct Matrix3d
    {
        readonly double[] m; // row-major 4x4, null = identity

        Matrix3d(double[] a) { m = a; }
        public Matrix3d(double[] data, bool rowMajor = true) : this((double[])data.Clone()) { }
        double[] A => m ?? new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };

        public static Matrix3d Identity => new Matrix3d(null);
        public double this[int row, int col] => A[row * 4 + col];
        public double[] ToArray() => (double[])A.Clone();

        internal Point3d Apply(Point3d p)
        {
            var a = A;
            double w = a[12] * p.X + a[13] * p.Y + a[14] * p.Z + a[15];
            if (w == 0) w = 1;
            return new Point3d((a[0] * p.X + a[1] * p.Y + a[2] * p.Z + a[3]) / w,
                               (a[4] * p.X + a[5] * p.Y + a[6] * p.Z + a[7]) / w,
                               (a[8] * p.X + a[9] * p.Y + a[10] * p.Z + a[11]) / w);
        }
        internal Vector3d Apply(Vector3d v)
        {
            var a = A;
            return new Vector3d(a[0] * v.X + a[1] * v.Y + a[2] * v.Z, a[4] * v.X + a[5] * v.Y + a[6] * v.Z, a[8] * v.X + a[9] * v.Y + a[10] * v.Z);
        }

        public static Matrix3d operator *(Matrix3d x, Matrix3d y)
        {
            var a = x.A; var b = y.A; var r = new double[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                {
                    double s = 0;
                    for (int k = 0; k < 4; k++) s += a[i * 4 + k] * b[k * 4 + j];
                    r[i * 4 + j] = s;
                }
            return new Matrix3d(r);
        }
        public Matrix3d PreMultiplyBy(Matrix3d left) => left * this;
        public Matrix3d PostMultiplyBy(Matrix3d right) => this * right;

        public static Matrix3d Displacement(Vector3d v) => new Matrix3d(new double[] { 1, 0, 0, v.X, 0, 1, 0, v.Y, 0, 0, 1, v.Z, 0, 0, 0, 1 });

        public static Matrix3d Rotation(double angle, Vector3d axis, Point3d center)
        {
            var n = axis.GetNormal();
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c, x = n.X, y = n.Y, z = n.Z;
            var r = new Matrix3d(new double[] {
                t*x*x + c,   t*x*y - s*z, t*x*z + s*y, 0,
                t*x*y + s*z, t*y*y + c,   t*y*z - s*x, 0,
                t*x*z - s*y, t*y*z + s*x, t*z*z + c,   0,
                0, 0, 0, 1 });
            return Displacement(center.GetAsVector()) * r * Displacement(-center.GetAsVector());
        }

        public static Matrix3d Scaling(double f, Point3d center) =>
            new Matrix3d(new double[] { f, 0, 0, center.X * (1 - f), 0, f, 0, center.Y * (1 - f), 0, 0, f, center.Z * (1 - f), 0, 0, 0, 1 });

        internal static Matrix3d Scaling(Scale3d s) => new Matrix3d(new double[] { s.X, 0, 0, 0, 0, s.Y, 0, 0, 0, 0, s.Z, 0, 0, 0, 0, 1 });

        public static Matrix3d Mirroring(Point3d p) => Scaling(-1, p);
        public static Matrix3d Mirroring(Line3d line)
        {
            // Reflection across a line = rotation by pi about it.
            return Rotation(Math.PI, line.Direction, line.PointOnLine);
        }
        public static Matrix3d Mirroring(Plane plane)
        {
            var n = plane.Normal.GetNormal(); var o = plane.PointOnPlane;
            var r = new Matrix3d(new double[] {
                1 - 2*n.X*n.X, -2*n.X*n.Y, -2*n.X*n.Z, 0,
                -2*n.X*n.Y, 1 - 2*n.Y*n.Y, -2*n.Y*n.Z, 0,
                -2*n.X*n.Z, -2*n.Y*n.Z, 1 - 2*n.Z*n.Z, 0,
                0, 0, 0, 1 });
            return Displacement(o.GetAsVector()) * r * Displacement(-o.GetAsVector());
        }

        static Matrix3d FromAxes(Point3d o, Vector3d x, Vector3d y, Vector3d z) =>
            new Matrix3d(new double[] { x.X, y.X, z.X, o.X, x.Y, y.Y, z.Y, o.Y, x.Z, y.Z, z.Z, o.Z, 0, 0, 0, 1 });

        public static Matrix3d AlignCoordinateSystem(Point3d fromOrigin, Vector3d fromXAxis, Vector3d fromYAxis, Vector3d fromZAxis,
            Point3d toOrigin, Vector3d toXAxis, Vector3d toYAxis, Vector3d toZAxis) =>
            FromAxes(toOrigin, toXAxis, toYAxis, toZAxis) * FromAxes(fromOrigin, fromXAxis, fromYAxis, fromZAxis).Inverse();

        public static Matrix3d PlaneToWorld(Vector3d normal) { var cs = CoordinateSystem3d.FromNormal(Point3d.Origin, normal); return FromAxes(cs.Origin, cs.Xaxis, cs.Yaxis, cs.Zaxis); }
        public static Matrix3d PlaneToWorld(Plane plane) { var cs = plane.GetCoordinateSystem(); return FromAxes(cs.Origin, cs.Xaxis, cs.Yaxis, cs.Zaxis); }
        public static Matrix3d WorldToPlane(Vector3d normal) => PlaneToWorld(normal).Inverse();
        public static Matrix3d WorldToPlane(Plane plane) => PlaneToWorld(plane).Inverse();

        public CoordinateSystem3d CoordinateSystem3d
        {
            get { var a = A; return new CoordinateSystem3d(new Point3d(a[3], a[7], a[11]), new Vector3d(a[0], a[4], a[8]), new Vector3d(a[1], a[5], a[9])); }
        }
        public Vector3d Translation { get { var a = A; return new Vector3d(a[3], a[7], a[11]); } }
        public double Determinant
        {
            get { var a = A; return a[0] * (a[5] * a[10] - a[6] * a[9]) - a[1] * (a[4] * a[10] - a[6] * a[8]) + a[2] * (a[4] * a[9] - a[5] * a[8]); }
        }
        /// <summary>Length factor the transform applies (mean of the axis scales).</summary>
        internal double ScaleFactor
        {
            get { return Math.Pow(Math.Abs(Determinant), 1.0 / 3.0); }
        }
        /// <summary>
        /// This stub requires each transformed axis to have unit length and checks only X against Y
        /// for perpendicularity, so a uniform scale such as 2 gives false; the real method accepts
        /// any uniform scale whose three axes are mutually perpendicular.
        /// </summary>
        public bool IsUniscaledOrtho()
        {
            var x = Apply(Vector3d.XAxis); var y = Apply(Vector3d.YAxis); var z = Apply(Vector3d.ZAxis);
            return Math.Abs(x.Length - 1) < 1e-9 && Math.Abs(y.Length - 1) < 1e-9 && Math.Abs(z.Length - 1) < 1e-9 && Math.Abs(x.DotProduct(y)) < 1e-9;
        }

        public Matrix3d Transpose()
        {
            var a = A; var r = new double[16];
            for (int i = 0; i < 4; i++) for (int j = 0; j < 4; j++) r[i * 4 + j] = a[j * 4 + i];
            return new Matrix3d(r);
        }

        public Matrix3d Inverse()
        {
            var a = A; var inv = new double[16]; var t = (double[])a.Clone();
            for (int i = 0; i < 16; i++) inv[i] = i % 5 == 0 ? 1 : 0;
            for (int c = 0; c < 4; c++)
            {
                int p = c;
                for (int r = c + 1; r < 4; r++) if (Math.Abs(t[r * 4 + c]) > Math.Abs(t[p * 4 + c])) p = r;
                if (Math.Abs(t[p * 4 + c]) < 1e-300) throw new ZwSoft.ZwCAD.Runtime.Exception(ZwSoft.ZwCAD.Runtime.ErrorStatus.InvalidInput, "singular matrix");
                if (p != c) for (int k = 0; k < 4; k++) { Swap(t, p * 4 + k, c * 4 + k); Swap(inv, p * 4 + k, c * 4 + k); }
                double d = t[c * 4 + c];
                for (int k = 0; k < 4; k++) { t[c * 4 + k] /= d; inv[c * 4 + k] /= d; }
                for (int r = 0; r < 4; r++)
                {
                    if (r == c) continue;
                    double f = t[r * 4 + c];
                    if (f == 0) continue;
                    for (int k = 0; k < 4; k++) { t[r * 4 + k] -= f * t[c * 4 + k]; inv[r * 4 + k] -= f * inv[c * 4 + k]; }
                }
            }
            return new Matrix3d(inv);
        }
        static void Swap(double[] x, int i, int j) { var v = x[i]; x[i] = x[j]; x[j] = v; }

        public bool IsEqualTo(Matrix3d o)
        {
            var a = A; var b = o.A;
            for (int i = 0; i < 16; i++) if (Math.Abs(a[i] - b[i]) > 1e-10) return false;
            return true;
        }
        public static bool operator ==(Matrix3d a, Matrix3d b) => a.IsEqualTo(b);
        public static bool operator !=(Matrix3d a, Matrix3d b) => !a.IsEqualTo(b);
        public override bool Equals(object o) => o is Matrix3d x && IsEqualTo(x);
        public override int GetHashCode() => A[3].GetHashCode() ^ A[0].GetHashCode();
        public override string ToString() { var a = A; return "((" + string.Join("),(", new[] { 0, 1, 2, 3 }.Select(r => string.Join(",", new[] { 0, 1, 2, 3 }.Select(c => Tolerance.F(a[r * 4 + c]))))) + "))"; }
    }
}
