// Stand-in for AutoCAD's Autodesk.AutoCAD.Geometry.Matrix3d: a 4x4 affine matrix (row-major), real math.
using System;

namespace Autodesk.AutoCAD.Geometry
{
    public partial struct Matrix3d
    {
        private readonly double[] m;   // null stands for the identity (a default-constructed matrix)

        private Matrix3d(double[] values) { m = values; }
        private double[] A => m ?? Identity.m;
        public double this[int row, int column] => A[row * 4 + column];

        public static Matrix3d Identity => new Matrix3d(new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 });

        /// <summary>Columns are the images of the x, y, z axes; origin is the translation.</summary>
        internal static Matrix3d FromAxes(Point3d o, Vector3d x, Vector3d y, Vector3d z) =>
            new Matrix3d(new[] { x.X, y.X, z.X, o.X, x.Y, y.Y, z.Y, o.Y, x.Z, y.Z, z.Z, o.Z, 0, 0, 0, 1.0 });

        public static Matrix3d Displacement(Vector3d v) => FromAxes(Point3d.Origin + v, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis);
        public static Matrix3d Scaling(double s, Point3d center) =>
            Displacement(center.GetAsVector()) * FromAxes(Point3d.Origin, Vector3d.XAxis * s, Vector3d.YAxis * s, Vector3d.ZAxis * s) * Displacement(-center.GetAsVector());

        public static Matrix3d Rotation(double angle, Vector3d axis, Point3d center)
        {
            if (axis.IsZeroLength()) throw new Runtime.Exception(Runtime.ErrorStatus.InvalidInput, "zero rotation axis");
            Vector3d k = axis.GetNormal();
            double c = Math.Cos(angle), s = Math.Sin(angle);
            Func<Vector3d, Vector3d> rot = v => v * c + k.CrossProduct(v) * s + k * (k.DotProduct(v) * (1 - c));
            return Displacement(center.GetAsVector()) * FromAxes(Point3d.Origin, rot(Vector3d.XAxis), rot(Vector3d.YAxis), rot(Vector3d.ZAxis)) * Displacement(-center.GetAsVector());
        }

        public static Matrix3d Mirroring(Plane plane)
        {
            Vector3d n = plane.Normal;
            Func<Vector3d, Vector3d> refl = v => v - n * (2 * n.DotProduct(v));
            Vector3d o = plane.PointOnPlane.GetAsVector();
            return Displacement(o) * FromAxes(Point3d.Origin, refl(Vector3d.XAxis), refl(Vector3d.YAxis), refl(Vector3d.ZAxis)) * Displacement(-o);
        }

        public static Matrix3d AlignCoordinateSystem(Point3d fromOrigin, Vector3d fromX, Vector3d fromY, Vector3d fromZ,
                                                     Point3d toOrigin, Vector3d toX, Vector3d toY, Vector3d toZ) =>
            FromAxes(toOrigin, toX, toY, toZ) * FromAxes(fromOrigin, fromX, fromY, fromZ).Inverse();

        public static Matrix3d PlaneToWorld(Vector3d normal)
        {
            Vector3d z = normal.GetNormal(), x = z.GetPerpendicularVector();
            return FromAxes(Point3d.Origin, x, z.CrossProduct(x), z);
        }

        public static Matrix3d WorldToPlane(Vector3d normal) => PlaneToWorld(normal).Inverse();

        public CoordinateSystem3d CoordinateSystem3d =>
            new CoordinateSystem3d(Apply(Point3d.Origin), Apply(Vector3d.XAxis), Apply(Vector3d.YAxis), Apply(Vector3d.ZAxis));

        internal Point3d Apply(Point3d p)
        {
            double[] a = A;
            return new Point3d(a[0] * p.X + a[1] * p.Y + a[2] * p.Z + a[3], a[4] * p.X + a[5] * p.Y + a[6] * p.Z + a[7], a[8] * p.X + a[9] * p.Y + a[10] * p.Z + a[11]);
        }

        internal Vector3d Apply(Vector3d v)
        {
            double[] a = A;
            return new Vector3d(a[0] * v.X + a[1] * v.Y + a[2] * v.Z, a[4] * v.X + a[5] * v.Y + a[6] * v.Z, a[8] * v.X + a[9] * v.Y + a[10] * v.Z);
        }

        public static Matrix3d operator *(Matrix3d left, Matrix3d right)
        {
            double[] a = left.A, b = right.A, r = new double[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++)
                        r[i * 4 + j] += a[i * 4 + k] * b[k * 4 + j];
            return new Matrix3d(r);
        }

        public Matrix3d PreMultiplyBy(Matrix3d left) => left * this;
        public Matrix3d PostMultiplyBy(Matrix3d right) => this * right;

        /// <summary>Gauss-Jordan inverse; a singular matrix throws.</summary>
        public Matrix3d Inverse()
        {
            double[] a = (double[])A.Clone(), r = (double[])Identity.m.Clone();
            for (int c = 0; c < 4; c++)
            {
                int p = c;
                for (int i = c + 1; i < 4; i++) if (Math.Abs(a[i * 4 + c]) > Math.Abs(a[p * 4 + c])) p = i;
                if (Math.Abs(a[p * 4 + c]) < 1e-14) throw new Runtime.Exception(Runtime.ErrorStatus.InvalidInput, "singular matrix");
                for (int j = 0; j < 4; j++) { Swap(a, c * 4 + j, p * 4 + j); Swap(r, c * 4 + j, p * 4 + j); }
                double d = a[c * 4 + c];
                for (int j = 0; j < 4; j++) { a[c * 4 + j] /= d; r[c * 4 + j] /= d; }
                for (int i = 0; i < 4; i++)
                {
                    if (i == c) continue;
                    double f = a[i * 4 + c];
                    for (int j = 0; j < 4; j++) { a[i * 4 + j] -= f * a[c * 4 + j]; r[i * 4 + j] -= f * r[c * 4 + j]; }
                }
            }
            return new Matrix3d(r);
        }

        private static void Swap(double[] a, int i, int j) { double t = a[i]; a[i] = a[j]; a[j] = t; }
    }

    public partial struct CoordinateSystem3d
    {
        public CoordinateSystem3d(Point3d origin, Vector3d xAxis, Vector3d yAxis, Vector3d zAxis) { Origin = origin; Xaxis = xAxis; Yaxis = yAxis; Zaxis = zAxis; }
        public Point3d Origin { get; }
        public Vector3d Xaxis { get; }
        public Vector3d Yaxis { get; }
        public Vector3d Zaxis { get; }
    }
}
