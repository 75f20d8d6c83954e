// Stand-in for the Unity engine (not Unity itself): a camera that looks straight down. The screen centre is
// over the camera's (x, z); one world unit spans 400 / height pixels; screen right is +x and screen up is +z,
// turned by the camera's yaw.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject o in GameObject.FindGameObjectsWithTag("MainCamera"))
					if (o.GetComponent<Camera>() is Camera c) return c;
				return null;
			}
		}

		float PixelsPerUnit { get { return 400f / transform.position.y; } }

		public Ray ScreenPointToRay(Vector3 pixel)
		{
			Vector3 offset = new Vector3((pixel.x - Screen.width / 2f) / PixelsPerUnit, 0, (pixel.y - Screen.height / 2f) / PixelsPerUnit);
			return new Ray(transform.position + Transform.RotateY(transform.yaw, offset), Vector3.down);
		}

		public Vector3 WorldToScreenPoint(Vector3 world)
		{
			Vector3 offset = Transform.RotateY(-transform.yaw, world - transform.position);
			return new Vector3(Screen.width / 2f + offset.x * PixelsPerUnit, Screen.height / 2f + offset.z * PixelsPerUnit, transform.position.y - world.y);
		}
	}
}
