// Stand-in for the Unity engine (not Unity's code): vectors, rotations, rectangles and colours;
// System.Numerics does the arithmetic.
using System;
using Num = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        internal Num.Vector3 N { get { return new Num.Vector3(x, y, z); } }
        internal static Vector3 From(Num.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return From(a.N + b.N); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return From(a.N - b.N); }
        public static Vector3 operator *(Vector3 a, float d) { return From(a.N * d); }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return From(Num.Vector3.Lerp(a.N, b.N, Math.Clamp(t, 0f, 1f)));
        }
    }

    public struct Quaternion
    {
        internal Num.Quaternion q;

        public static Quaternion identity { get { return new Quaternion { q = Num.Quaternion.Identity }; } }

        // Unity turns about z, then x, then y.
        internal static Quaternion Euler(float x, float y, float z)
        {
            const float rad = MathF.PI / 180f;
            return new Quaternion
            {
                q = Num.Quaternion.CreateFromAxisAngle(Num.Vector3.UnitY, y * rad)
                    * Num.Quaternion.CreateFromAxisAngle(Num.Vector3.UnitX, x * rad)
                    * Num.Quaternion.CreateFromAxisAngle(Num.Vector3.UnitZ, z * rad)
            };
        }

        public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
        {
            // A zero forward vector gives NaN components here, whereas Unity logs a message and
            // returns the identity rotation.
            Num.Vector3 f = Num.Vector3.Normalize(forward.N);
            Num.Vector3 r = Num.Vector3.Normalize(Num.Vector3.Cross(upwards.N, f));
            Num.Vector3 u = Num.Vector3.Cross(f, r);
            Num.Matrix4x4 m = new Num.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1);
            return new Quaternion { q = Num.Quaternion.Normalize(Num.Quaternion.CreateFromRotationMatrix(m)) };
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            return new Quaternion { q = Num.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0f, 1f)) };
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion { q = a.q * b.q }; }
        public static Vector3 operator *(Quaternion a, Vector3 v) { return Vector3.From(Num.Vector3.Transform(v.N, a.q)); }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }
}
