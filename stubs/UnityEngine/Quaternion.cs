// Stand-in for Unity 4's UnityEngine.Quaternion, so that the game's scripts run without the engine.
using System;

namespace UnityEngine
{
    /// <summary>
    /// A rotation. Euler angles turn about Z, then X, then Y, as in Unity.
    /// </summary>
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity
        {
            get { return new Quaternion(0, 0, 0, 1); }
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            Vector3 v3Axis = new Vector3(rotation.x, rotation.y, rotation.z);
            Vector3 v3Twice = 2 * Vector3.Cross(v3Axis, point);
            return point + rotation.w * v3Twice + Vector3.Cross(v3Axis, v3Twice);
        }

        public static Quaternion Inverse(Quaternion rotation)
        {
            return new Quaternion(-rotation.x, -rotation.y, -rotation.z, rotation.w);
        }

        public static Quaternion Euler(float x, float y, float z)
        {
            return AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward);
        }

        public static Quaternion Euler(Vector3 euler)
        {
            return Euler(euler.x, euler.y, euler.z);
        }

        /// <summary>
        /// Private in this stub, while Unity offers Quaternion.AngleAxis publicly. The angle is in
        /// degrees, halved into radians, so 180 about Vector3.up gives (0, 1, 0, about 0).
        /// </summary>
        private static Quaternion AngleAxis(float fAngle, Vector3 v3Axis)
        {
            double dHalf = fAngle * Math.PI / 360.0;
            float fSin = (float)Math.Sin(dHalf);
            return new Quaternion(v3Axis.x * fSin, v3Axis.y * fSin, v3Axis.z * fSin, (float)Math.Cos(dHalf));
        }

        /// <summary>
        /// The rotation whose forward axis points along forward and whose up axis lies toward
        /// upwards.
        /// </summary>
        public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
        {
            // Unity also has an overload that takes only forward and uses Vector3.up; this stub
            // requires upwards. A zero forward, or a forward along upwards, gets no special
            // handling here.
            Vector3 v3Z = forward.normalized;
            Vector3 v3X = Vector3.Cross(upwards, v3Z).normalized;
            Vector3 v3Y = Vector3.Cross(v3Z, v3X);
            float fTrace = v3X.x + v3Y.y + v3Z.z;
            if (fTrace > 0)
            {
                float s = (float)Math.Sqrt(fTrace + 1) * 2;
                return new Quaternion((v3Y.z - v3Z.y) / s, (v3Z.x - v3X.z) / s, (v3X.y - v3Y.x) / s, s / 4);
            }
            if (v3X.x > v3Y.y && v3X.x > v3Z.z)
            {
                float s = (float)Math.Sqrt(1 + v3X.x - v3Y.y - v3Z.z) * 2;
                return new Quaternion(s / 4, (v3Y.x + v3X.y) / s, (v3Z.x + v3X.z) / s, (v3Y.z - v3Z.y) / s);
            }
            if (v3Y.y > v3Z.z)
            {
                float s = (float)Math.Sqrt(1 + v3Y.y - v3X.x - v3Z.z) * 2;
                return new Quaternion((v3Y.x + v3X.y) / s, s / 4, (v3Z.y + v3Y.z) / s, (v3Z.x - v3X.z) / s);
            }
            float s4 = (float)Math.Sqrt(1 + v3Z.z - v3X.x - v3Y.y) * 2;
            return new Quaternion((v3Z.x + v3X.z) / s4, (v3Z.y + v3Y.z) / s4, s4 / 4, (v3X.y - v3Y.x) / s4);
        }

        /// <summary>
        /// Angles from 0 to 360.
        /// </summary>
        public Vector3 eulerAngles
        {
            get
            {
                double m12 = 2 * (y * z - x * w);
                double dX;
                double dY;
                double dZ;
                if (Math.Abs(m12) < 0.99999)
                {
                    dX = Math.Asin(-m12);
                    dY = Math.Atan2(2 * (x * z + y * w), 1 - 2 * (x * x + y * y));
                    dZ = Math.Atan2(2 * (x * y + z * w), 1 - 2 * (x * x + z * z));
                }
                else
                {
                    dX = m12 < 0 ? Math.PI / 2 : -Math.PI / 2;
                    dY = Math.Atan2(-2 * (x * z - y * w), 1 - 2 * (y * y + z * z));
                    dZ = 0;
                }
                return new Vector3(Degrees(dX), Degrees(dY), Degrees(dZ));
            }
        }

        private static float Degrees(double dRadians)
        {
            double dDegrees = dRadians * 180.0 / Math.PI % 360.0;
            return (float)(dDegrees < 0 ? dDegrees + 360.0 : dDegrees);
        }
    }
}
