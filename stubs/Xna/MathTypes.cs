// Stand-in for XNA Framework 3.1 (not available here): vectors, matrix and rectangle.
using System;

namespace Microsoft.Xna.Framework
{
    public struct Vector2
    {
        public float X;
        public float Y;

        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }

        public static Vector2 Zero
        {
            get { return new Vector2(0, 0); }
        }

        public override bool Equals(object obj)
        {
            return obj is Vector2 && ((Vector2)obj).X == X && ((Vector2)obj).Y == Y;
        }

        public override int GetHashCode()
        {
            return X.GetHashCode() ^ (Y.GetHashCode() * 31);
        }

        public override string ToString()
        {
            return "{X:" + X + " Y:" + Y + "}";
        }
    }

    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static Vector3 Zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public static Vector3 Up
        {
            get { return new Vector3(0, 1, 0); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is Vector3))
            {
                return false;
            }
            Vector3 other = (Vector3)obj;
            return other.X == X && other.Y == Y && other.Z == Z;
        }

        public override int GetHashCode()
        {
            return X.GetHashCode() ^ (Y.GetHashCode() * 31) ^ (Z.GetHashCode() * 961);
        }

        public override string ToString()
        {
            return "{X:" + X + " Y:" + Y + " Z:" + Z + "}";
        }
    }

    /// <summary>
    /// Row-vector 4x4 matrix as in XNA: a point is transformed as p * M, so World * View *
    /// Projection applies World first.
    /// </summary>
    public struct Matrix
    {
        /// <summary>
        /// These fields are internal here, while XNA's Matrix exposes M11 to M44 as public fields.
        /// </summary>
        internal float M11, M12, M13, M14;
        internal float M21, M22, M23, M24;
        internal float M31, M32, M33, M34;
        internal float M41, M42, M43, M44;

        public static Matrix Identity
        {
            get { return FromArray(new float[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 }); }
        }

        /// <summary>Right-handed view matrix looking from cameraPosition at cameraTarget.</summary>
        public static Matrix CreateLookAt(Vector3 cameraPosition, Vector3 cameraTarget, Vector3 cameraUpVector)
        {
            Vector3 z = Normalize(new Vector3(cameraPosition.X - cameraTarget.X,
                cameraPosition.Y - cameraTarget.Y, cameraPosition.Z - cameraTarget.Z));
            Vector3 x = Normalize(Cross(cameraUpVector, z));
            Vector3 y = Cross(z, x);
            return FromArray(new float[]
            {
                x.X, y.X, z.X, 0,
                x.Y, y.Y, z.Y, 0,
                x.Z, y.Z, z.Z, 0,
                -Dot(x, cameraPosition), -Dot(y, cameraPosition), -Dot(z, cameraPosition), 1
            });
        }

        /// <summary>
        /// Right-handed orthographic projection mapping left..right and bottom..top to -1..1 and
        /// depths zNearPlane..zFarPlane to 0..1.
        /// </summary>
        public static Matrix CreateOrthographicOffCenter(float left, float right, float bottom, float top, float zNearPlane, float zFarPlane)
        {
            return FromArray(new float[]
            {
                2 / (right - left), 0, 0, 0,
                0, 2 / (top - bottom), 0, 0,
                0, 0, 1 / (zNearPlane - zFarPlane), 0,
                (left + right) / (left - right), (top + bottom) / (bottom - top), zNearPlane / (zNearPlane - zFarPlane), 1
            });
        }

        public static Matrix operator *(Matrix a, Matrix b)
        {
            float[] x = a.ToArray();
            float[] y = b.ToArray();
            float[] r = new float[16];
            for (int row = 0; row < 4; row++)
            {
                for (int col = 0; col < 4; col++)
                {
                    for (int k = 0; k < 4; k++)
                    {
                        r[row * 4 + col] += x[row * 4 + k] * y[k * 4 + col];
                    }
                }
            }
            return FromArray(r);
        }

        /// <summary>Transforms the point (w = 1) and divides by the resulting w.</summary>
        internal Vector3 TransformCoordinate(Vector3 p)
        {
            float w = p.X * M14 + p.Y * M24 + p.Z * M34 + M44;
            return new Vector3(
                (p.X * M11 + p.Y * M21 + p.Z * M31 + M41) / w,
                (p.X * M12 + p.Y * M22 + p.Z * M32 + M42) / w,
                (p.X * M13 + p.Y * M23 + p.Z * M33 + M43) / w);
        }

        private float[] ToArray()
        {
            return new float[] { M11, M12, M13, M14, M21, M22, M23, M24, M31, M32, M33, M34, M41, M42, M43, M44 };
        }

        private static Matrix FromArray(float[] m)
        {
            Matrix r;
            r.M11 = m[0]; r.M12 = m[1]; r.M13 = m[2]; r.M14 = m[3];
            r.M21 = m[4]; r.M22 = m[5]; r.M23 = m[6]; r.M24 = m[7];
            r.M31 = m[8]; r.M32 = m[9]; r.M33 = m[10]; r.M34 = m[11];
            r.M41 = m[12]; r.M42 = m[13]; r.M43 = m[14]; r.M44 = m[15];
            return r;
        }

        private static float Dot(Vector3 a, Vector3 b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        private static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        private static Vector3 Normalize(Vector3 v)
        {
            float length = (float)Math.Sqrt(Dot(v, v));
            return new Vector3(v.X / length, v.Y / length, v.Z / length);
        }
    }

    public struct Rectangle
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;

        public Rectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
    }
}
