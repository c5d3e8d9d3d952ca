// Plain stand-in for the Unity engine's math types (UnityEngine): vectors, rects, rays and random numbers.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public float sqrMagnitude => x * x + y * y + z * z;

        public float this[int axis]
        {
            // Any axis other than 0 or 1 reads or writes z here, whereas Unity throws for an index
            // outside 0 to 2.
            get => axis == 0 ? x : axis == 1 ? y : z;
            set { if (axis == 0) x = value; else if (axis == 1) y = value; else z = value; }
        }

        public void Normalize()
        {
            var length = (float)System.Math.Sqrt(sqrMagnitude);
            this = length > 1e-5f ? this * (1 / length) : zero;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
    }

    /// <summary>The callers only pass the identity, so no rotation is kept.</summary>
    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    /// <summary>Keeps translation and scale; the callers pass no rotation.</summary>
    public struct Matrix4x4
    {
        internal Vector3 translation, scale;
        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { translation = pos, scale = s };
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        /// <summary>
        /// Unity's Ray normalizes the direction it is given; this one keeps it as passed.
        /// </summary>
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * System.Math.Clamp(t, 0, 1);
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();
        /// <summary>The maximum is exclusive.</summary>
        public static int Range(int min, int max) => generator.Next(min, max);
    }
}
