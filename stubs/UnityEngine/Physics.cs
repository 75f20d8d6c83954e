// Stand-in for the Unity engine (not Unity itself): box colliders turned with their object, ray casts,
// sphere checks and trigger overlaps. No rigid bodies, no forces.
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center = new Vector3(0, 0.5f, 0);
		public Vector3 size = new Vector3(1, 1, 1);

		internal virtual Vector3 BoxSize { get { return size; } }

		internal Vector3 WorldCenter { get { return transform.TransformPoint(center); } }

		internal Vector3 HalfExtents
		{
			get
			{
				Vector3 s = transform.lossyScale, b = BoxSize;
				return new Vector3(System.Math.Abs(b.x * s.x) / 2, System.Math.Abs(b.y * s.y) / 2, System.Math.Abs(b.z * s.z) / 2);
			}
		}

		/// <summary>
		/// Only yaw counts, so boxes stay upright, unlike Unity, which uses the full rotation.
		/// </summary>
		internal Vector3 ToLocal(Vector3 world) { return Transform.RotateY(-transform.yaw, world - WorldCenter); }

		internal bool Live { get { return enabled && gameObject.InScene && gameObject.activeInHierarchy; } }

		// Distance along the ray to the box, or -1.
		internal float Intersect(Ray ray)
		{
			Vector3 o = ToLocal(ray.origin), d = Transform.RotateY(-transform.yaw, ray.direction), h = HalfExtents;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, hs = { h.x, h.y, h.z };
			for (int i = 0; i < 3; i++)
			{
				if (System.Math.Abs(ds[i]) < 1e-9f)
				{
					if (os[i] < -hs[i] || os[i] > hs[i]) return -1;
					continue;
				}
				float t1 = (-hs[i] - os[i]) / ds[i], t2 = (hs[i] - os[i]) / ds[i];
				near = System.Math.Max(near, System.Math.Min(t1, t2));
				far = System.Math.Min(far, System.Math.Max(t1, t2));
			}
			if (near > far || far < 0) return -1;
			// A ray starting inside the box hits it at 0, unlike Unity, which skips colliders
			// containing the origin.
			return System.Math.Max(near, 0);
		}

		internal bool Touches(Vector3 point, float radius)
		{
			Vector3 p = ToLocal(point), h = HalfExtents;
			float dx = System.Math.Max(System.Math.Abs(p.x) - h.x, 0), dy = System.Math.Max(System.Math.Abs(p.y) - h.y, 0), dz = System.Math.Max(System.Math.Abs(p.z) - h.z, 0);
			return dx * dx + dy * dy + dz * dz <= radius * radius;
		}

		internal bool Overlaps(Collider other)
		{
			if (System.Math.Abs(WorldCenter.y - other.WorldCenter.y) > HalfExtents.y + other.HalfExtents.y) return false;
			foreach (float axisYaw in new[] { transform.yaw, transform.yaw + 90, other.transform.yaw, other.transform.yaw + 90 })
			{
				Vector3 axis = Transform.RotateY(axisYaw, Vector3.right);
				float a = Project(this, axis, out float ra), b = Project(other, axis, out float rb);
				if (System.Math.Abs(a - b) > ra + rb) return false;
			}
			return true;
		}

		static float Project(Collider c, Vector3 axis, out float radius)
		{
			Vector3 h = c.HalfExtents, ax = Transform.RotateY(c.transform.yaw, Vector3.right), az = Transform.RotateY(c.transform.yaw, Vector3.forward);
			radius = h.x * System.Math.Abs(ax.x * axis.x + ax.z * axis.z) + h.z * System.Math.Abs(az.x * axis.x + az.z * axis.z);
			return c.WorldCenter.x * axis.x + c.WorldCenter.z * axis.z;
		}
	}

	public class CapsuleCollider : Collider
	{
		public float radius = 0.5f;
		public float height = 2;

		public CapsuleCollider() { center = new Vector3(0, 0, 0); }

		/// <summary>
		/// The capsule is tested as a box, unlike Unity's, which has rounded ends.
		/// </summary>
		internal override Vector3 BoxSize { get { return new Vector3(radius * 2, height, radius * 2); } }
	}

	public static class Physics
	{
		/// <summary>
		/// Every layer is searched, unlike Unity, whose default mask skips the Ignore Raycast
		/// layer.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, ~0); }

		// The nearest enabled collider of an active object on the ray.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			float best = float.PositiveInfinity;
			foreach (Collider c in Colliders())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				float t = c.Intersect(ray);
				if (t < 0 || t > maxDistance || t >= best) continue;
				best = t;
				hitInfo.collider = c;
				hitInfo.point = ray.origin + ray.direction * t;
			}
			return hitInfo.collider != null;
		}

		public static bool CheckSphere(Vector3 position, float radius) { return Colliders().Any(c => c.Touches(position, radius)); }

		internal static Collider[] Colliders()
		{
			return GameObject.Live.SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled).ToArray();
		}
	}
}
