// Stand-in for the CAD planning host's plug-in API (X3g.Plugin): the geometry types the plug-in uses.
using System;

namespace X3g.Plugin
{
    public struct GeVec3f
    {
        public float x, y, z;

        public GeVec3f(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>All three components set to <paramref name="value"/>.</summary>
        public GeVec3f(float value)
            : this(value, value, value)
        {
        }

        public GeVec3d ToVec3d() => new GeVec3d(x, y, z);

        public static GeVec3f operator +(GeVec3f a, GeVec3f b) => new GeVec3f(a.x + b.x, a.y + b.y, a.z + b.z);

        /// <summary>Component by component.</summary>
        public static GeVec3f operator *(GeVec3f a, GeVec3f b) => new GeVec3f(a.x * b.x, a.y * b.y, a.z * b.z);
    }

    public struct GeVec3d
    {
        public double x, y, z;

        public GeVec3d(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    /// <summary>Rotation quaternion (x, y, z, w); the all-zero value counts as no rotation.</summary>
    public struct GeQuat
    {
        public double x, y, z, w;

        public GeQuat(double x, double y, double z, double w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        /// <summary>
        /// The rotation by the Euler angles in radians: about x first, then about y, then about z
        /// (fixed axes), i.e. q = qz * qy * qx.
        /// </summary>
        public static GeQuat Euler(GeVec3d angles)
        {
            double cx = Math.Cos(angles.x / 2), sx = Math.Sin(angles.x / 2);
            double cy = Math.Cos(angles.y / 2), sy = Math.Sin(angles.y / 2);
            double cz = Math.Cos(angles.z / 2), sz = Math.Sin(angles.z / 2);
            return new GeQuat(
                sx * cy * cz - cx * sy * sz,
                cx * sy * cz + sx * cy * sz,
                cx * cy * sz - sx * sy * cz,
                cx * cy * cz + sx * sy * sz);
        }

        /// <summary>The Euler angles in radians of this rotation, in the order of <see cref="Euler"/>.</summary>
        public GeVec3d GetEuler()
        {
            var q = Normalized();
            double sinY = 2 * (q.w * q.y - q.z * q.x);
            return new GeVec3d(
                Math.Atan2(2 * (q.w * q.x + q.y * q.z), 1 - 2 * (q.x * q.x + q.y * q.y)),
                Math.Asin(Math.Max(-1, Math.Min(1, sinY))),
                Math.Atan2(2 * (q.w * q.z + q.x * q.y), 1 - 2 * (q.y * q.y + q.z * q.z)));
        }

        internal GeQuat Normalized()
        {
            double length = Math.Sqrt(x * x + y * y + z * z + w * w);
            return length == 0 ? new GeQuat(0, 0, 0, 1) : new GeQuat(x / length, y / length, z / length, w / length);
        }
    }

    /// <summary>
    /// 4x4 matrix, 16 values row by row, translation in the last row (indices 12-14): points are row
    /// vectors, p' = p * M. (The same array read column by column is the column-vector form M p.)
    /// </summary>
    public class GeMatrix
    {
        public GeMatrix(double[] values)
        {
            Values = values;
        }

        public double[] Values { get; }

        public static GeMatrix Identity => new GeMatrix(new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 });

        public static GeMatrix Translate(GeVec3d translation)
        {
            var m = Identity;
            m.Values[12] = translation.x;
            m.Values[13] = translation.y;
            m.Values[14] = translation.z;
            return m;
        }

        public static GeMatrix Rotate(GeQuat rot)
        {
            var q = rot.Normalized();
            double xx = q.x * q.x, yy = q.y * q.y, zz = q.z * q.z;
            double xy = q.x * q.y, xz = q.x * q.z, yz = q.y * q.z;
            double wx = q.w * q.x, wy = q.w * q.y, wz = q.w * q.z;
            // row i is the image of axis i
            return new GeMatrix(new[]
            {
                1 - 2 * (yy + zz), 2 * (xy + wz), 2 * (xz - wy), 0,
                2 * (xy - wz), 1 - 2 * (xx + zz), 2 * (yz + wx), 0,
                2 * (xz + wy), 2 * (yz - wx), 1 - 2 * (xx + yy), 0,
                0, 0, 0, 1
            });
        }

        public static GeMatrix Transpose(GeMatrix value)
        {
            var result = new double[16];
            for (int r = 0; r < 4; r++)
                for (int c = 0; c < 4; c++)
                    result[c * 4 + r] = value.Values[r * 4 + c];
            return new GeMatrix(result);
        }

        /// <summary>The inverse matrix (Gauss-Jordan); a singular matrix throws <see cref="InvalidOperationException"/>.</summary>
        public static GeMatrix Invert(GeMatrix value)
        {
            var a = (double[])value.Values.Clone();
            var inv = Identity.Values;
            for (int col = 0; col < 4; col++)
            {
                int pivot = col;
                for (int r = col + 1; r < 4; r++)
                    if (Math.Abs(a[r * 4 + col]) > Math.Abs(a[pivot * 4 + col]))
                        pivot = r;
                if (Math.Abs(a[pivot * 4 + col]) < 1e-12)
                    throw new InvalidOperationException("The matrix is singular and has no inverse.");
                SwapRows(a, col, pivot);
                SwapRows(inv, col, pivot);

                double d = a[col * 4 + col];
                for (int c = 0; c < 4; c++)
                {
                    a[col * 4 + c] /= d;
                    inv[col * 4 + c] /= d;
                }
                for (int r = 0; r < 4; r++)
                {
                    double f = a[r * 4 + col];
                    if (r == col || f == 0)
                        continue;
                    for (int c = 0; c < 4; c++)
                    {
                        a[r * 4 + c] -= f * a[col * 4 + c];
                        inv[r * 4 + c] -= f * inv[col * 4 + c];
                    }
                }
            }
            return new GeMatrix(inv);
        }

        /// <summary><paramref name="other"/> * this: <paramref name="other"/> applies first, then this matrix.</summary>
        public GeMatrix PreMult(GeMatrix other) => Multiply(other, this);

        /// <summary>this * <paramref name="other"/>: this matrix applies first, then <paramref name="other"/>.</summary>
        public GeMatrix PostMult(GeMatrix other) => Multiply(this, other);

        public GeVec3d Transform(GeVec3d v)
        {
            var m = Values;
            double x = v.x * m[0] + v.y * m[4] + v.z * m[8] + m[12];
            double y = v.x * m[1] + v.y * m[5] + v.z * m[9] + m[13];
            double z = v.x * m[2] + v.y * m[6] + v.z * m[10] + m[14];
            double w = v.x * m[3] + v.y * m[7] + v.z * m[11] + m[15];
            return w == 0 || w == 1 ? new GeVec3d(x, y, z) : new GeVec3d(x / w, y / w, z / w);
        }

        public GeVec3f Transform(GeVec3f v)
        {
            var result = Transform(v.ToVec3d());
            return new GeVec3f((float)result.x, (float)result.y, (float)result.z);
        }

        /// <summary>
        /// Splits the matrix into translation, rotation and scale (per axis; negative on all axes for a
        /// mirroring matrix). Shear is not taken apart: the scale orientation is always no rotation.
        /// </summary>
        public void Decompose(out GeVec3d translation, out GeQuat rotation, out GeVec3d scale, out GeQuat scaleOrientation)
        {
            var m = Values;
            translation = new GeVec3d(m[12], m[13], m[14]);
            scaleOrientation = new GeQuat(0, 0, 0, 1);

            double det = m[0] * (m[5] * m[10] - m[6] * m[9]) - m[1] * (m[4] * m[10] - m[6] * m[8]) + m[2] * (m[4] * m[9] - m[5] * m[8]);
            double sign = det < 0 ? -1 : 1;
            var s = new double[3];
            for (int r = 0; r < 3; r++)
                s[r] = sign * Math.Sqrt(m[r * 4] * m[r * 4] + m[r * 4 + 1] * m[r * 4 + 1] + m[r * 4 + 2] * m[r * 4 + 2]);
            scale = new GeVec3d(s[0], s[1], s[2]);

            if (s[0] == 0 || s[1] == 0 || s[2] == 0)
            {
                rotation = new GeQuat(0, 0, 0, 1);
                return;
            }
            // a[i, j]: column-vector rotation matrix = transposed normalized upper 3x3
            double A(int i, int j) => m[j * 4 + i] / s[j];
            double trace = A(0, 0) + A(1, 1) + A(2, 2);
            if (trace > 0)
            {
                double k = 0.5 / Math.Sqrt(trace + 1);
                rotation = new GeQuat((A(2, 1) - A(1, 2)) * k, (A(0, 2) - A(2, 0)) * k, (A(1, 0) - A(0, 1)) * k, 0.25 / k);
            }
            else if (A(0, 0) > A(1, 1) && A(0, 0) > A(2, 2))
            {
                double k = 2 * Math.Sqrt(1 + A(0, 0) - A(1, 1) - A(2, 2));
                rotation = new GeQuat(0.25 * k, (A(0, 1) + A(1, 0)) / k, (A(0, 2) + A(2, 0)) / k, (A(2, 1) - A(1, 2)) / k);
            }
            else if (A(1, 1) > A(2, 2))
            {
                double k = 2 * Math.Sqrt(1 + A(1, 1) - A(0, 0) - A(2, 2));
                rotation = new GeQuat((A(0, 1) + A(1, 0)) / k, 0.25 * k, (A(1, 2) + A(2, 1)) / k, (A(0, 2) - A(2, 0)) / k);
            }
            else
            {
                double k = 2 * Math.Sqrt(1 + A(2, 2) - A(0, 0) - A(1, 1));
                rotation = new GeQuat((A(0, 2) + A(2, 0)) / k, (A(1, 2) + A(2, 1)) / k, 0.25 * k, (A(1, 0) - A(0, 1)) / k);
            }
            rotation = rotation.Normalized();
        }

        private static GeMatrix Multiply(GeMatrix a, GeMatrix b)
        {
            var result = new double[16];
            for (int r = 0; r < 4; r++)
                for (int c = 0; c < 4; c++)
                    for (int k = 0; k < 4; k++)
                        result[r * 4 + c] += a.Values[r * 4 + k] * b.Values[k * 4 + c];
            return new GeMatrix(result);
        }

        private static void SwapRows(double[] m, int a, int b)
        {
            if (a == b)
                return;
            for (int c = 0; c < 4; c++)
            {
                double t = m[a * 4 + c];
                m[a * 4 + c] = m[b * 4 + c];
                m[b * 4 + c] = t;
            }
        }
    }
}
