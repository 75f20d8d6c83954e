// Stand-in for the Unity engine (not Unity itself): vectors, rotations, rectangles and the maths helpers.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 back { get { return new Vector3(0, 0, -1); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }

		// Equal within the engine's small tolerance.
		public static bool operator ==(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return d.x * d.x + d.y * d.y + d.z * d.z < 9.99999944E-11f;
		}

		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }

		public override bool Equals(object other) { return other is Vector3 v && this == v; }

		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)System.Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		/// <summary>
		/// Uses the current culture's default float format; Unity prints a fixed number of
		/// decimals.
		/// </summary>
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	// The fields are kept as written: the scripts store and read degrees about the vertical axis in y.
	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion Euler(float x, float y, float z) { return new Quaternion(x, y, z, 1); }

		/// <summary>
		/// Only the yaw about the vertical axis is kept, as degrees in y; Unity builds a full
		/// rotation.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			if (forward.x == 0 && forward.z == 0) return new Quaternion(0, 0, 0, 1);
			return new Quaternion(0, (float)(System.Math.Atan2(forward.x, forward.z) * 180 / System.Math.PI), 0, 1);
		}

		public Vector3 eulerAngles { get { return new Vector3(Normal(x), Normal(y), Normal(z)); } }

		static float Normal(float degrees)
		{
			float d = degrees % 360f;
			if (d < 0) d += 360f;
			return d >= 359.9995f ? 0 : d;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }

		public bool Contains(Vector3 point) { return Contains(new Vector2(point.x, point.y)); }
	}

	public static class Mathf
	{
		// Halves go to the even number, as in the engine.
		public static float Round(float f) { return (float)System.Math.Round(f); }

		public static float Floor(float f) { return (float)System.Math.Floor(f); }
	}

	public static class Random
	{
		internal static System.Random source = new System.Random(); // seeded anew at each start, as the engine is

		/// <summary>
		/// This stub never returns max; Unity's float Range can return max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }

		public static int Range(int min, int max) { return max <= min ? min : source.Next(min, max); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;

		public Transform transform { get { return collider is null ? null : collider.transform; } }
	}
}
