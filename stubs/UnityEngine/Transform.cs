// Stand-in for the Unity engine (not Unity itself): Transform. Objects turn about the vertical axis only;
// children keep their offset when the parent moves or turns.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Vector3 localPosition;
		internal Quaternion localRotation = new Quaternion(0, 0, 0, 1);
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		internal Transform root { get { return parentTransform is null ? this : parentTransform.root; } }

		internal float yaw { get { return localRotation.y + (parentTransform is null ? 0 : parentTransform.yaw); } }

		internal Vector3 lossyScale
		{
			get
			{
				if (parentTransform is null) return localScale;
				Vector3 p = parentTransform.lossyScale;
				return new Vector3(p.x * localScale.x, p.y * localScale.y, p.z * localScale.z);
			}
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		public Vector3 position
		{
			get { Alive(); return parentTransform is null ? localPosition : parentTransform.TransformPoint(localPosition); }
			set
			{
				if (parentTransform is null) { localPosition = value; return; }
				Vector3 d = RotateY(-parentTransform.yaw, value - parentTransform.position), s = parentTransform.lossyScale;
				localPosition = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get { return new Quaternion(localRotation.x, yaw, localRotation.z, 1); }
			set { localRotation = new Quaternion(value.x, value.y - (parentTransform is null ? 0 : parentTransform.yaw), value.z, 1); }
		}

		internal void SetParentKeepLocal(Transform value)
		{
			parentTransform = value;
			value.children.Add(this);
		}

		internal Vector3 TransformPoint(Vector3 local)
		{
			Vector3 s = lossyScale;
			return position + RotateY(yaw, new Vector3(local.x * s.x, local.y * s.y, local.z * s.z));
		}

		/// <summary>
		/// Only direct children match by name in this stub; Unity's Find also takes a path such as
		/// "a/b" to reach deeper children.
		/// </summary>
		public Transform Find(string childName) { return children.Find(c => c.name == childName); }

		public void Translate(Vector3 translation) { position = position + RotateY(yaw, translation); }

		public void Rotate(float x, float y, float z) { localRotation = new Quaternion(localRotation.x + x, localRotation.y + y, localRotation.z + z, 1); }

		// Turning by +90 takes local +x to world -z and local +z to world +x, as in the engine.
		internal static Vector3 RotateY(float degrees, Vector3 v)
		{
			double r = degrees * System.Math.PI / 180, c = System.Math.Cos(r), s = System.Math.Sin(r);
			return new Vector3((float)(v.x * c + v.z * s), v.y, (float)(-v.x * s + v.z * c));
		}
	}
}
