// Stand-in for UnityEngine.Matrix4x4, over System.Numerics (a value, so saving and restoring it
// copies it).
namespace UnityEngine
{
    public struct Matrix4x4
    {
        internal System.Numerics.Matrix4x4 m;

        public static Matrix4x4 identity
        {
            get { return new Matrix4x4 { m = System.Numerics.Matrix4x4.Identity }; }
        }

        public Vector3 MultiplyPoint3x4(Vector3 point)
        {
            System.Numerics.Vector3 p = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(point.x, point.y, point.z), m);
            return new Vector3(p.X, p.Y, p.Z);
        }

        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
        {
            // Unity multiplies column vectors, System.Numerics row vectors.
            return new Matrix4x4 { m = b.m * a.m };
        }

        public static bool operator ==(Matrix4x4 a, Matrix4x4 b)
        {
            return a.m == b.m;
        }

        public static bool operator !=(Matrix4x4 a, Matrix4x4 b)
        {
            return a.m != b.m;
        }

        public override bool Equals(object other)
        {
            return other is Matrix4x4 && this == (Matrix4x4)other;
        }

        public override int GetHashCode()
        {
            return m.GetHashCode();
        }
    }
}
