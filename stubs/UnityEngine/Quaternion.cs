// Stand-in for the Unity engine's Quaternion: not the engine; the maths is System.Numerics'.
using Numerics = System.Numerics;

namespace UnityEngine
{
    /// <summary>
    /// A rotation; a * b turns by b first, then by a.
    /// </summary>
    public struct Quaternion
    {
        const float Deg2Rad = (float)(System.Math.PI / 180);

        public float x;
        public float y;
        public float z;
        public float w;

        public static Quaternion identity => new Quaternion(Numerics.Quaternion.Identity);

        Quaternion(Numerics.Quaternion q)
        {
            x = q.X;
            y = q.Y;
            z = q.Z;
            w = q.W;
        }

        /// <summary>
        /// Turns z degrees about the z axis, then x about the x axis, then y about the y axis.
        /// </summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion(Numerics.Quaternion.CreateFromYawPitchRoll(y * Deg2Rad, x * Deg2Rad, z * Deg2Rad));
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            return new Quaternion(Numerics.Quaternion.Slerp(a.ToNumerics(), b.ToNumerics(), System.Math.Clamp(t, 0f, 1f)));
        }

        public static Quaternion Inverse(Quaternion rotation)
        {
            return new Quaternion(Numerics.Quaternion.Inverse(rotation.ToNumerics()));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(Numerics.Quaternion.Concatenate(b.ToNumerics(), a.ToNumerics()));
        }

        Numerics.Quaternion ToNumerics()
        {
            return new Numerics.Quaternion(x, y, z, w);
        }
    }
}
