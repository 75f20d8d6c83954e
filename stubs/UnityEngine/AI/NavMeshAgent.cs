// Stand-in for the Unity engine (not Unity itself): an agent that walks its object in a straight line to its
// destination, with no obstacles and no mesh.
namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		const float speed = 3.5f; // units a second of game time
		Vector3 target;
		bool hasPath;

		public Vector3 destination { get { return hasPath ? target : transform.position; } set { SetDestination(value); } }

		public bool SetDestination(Vector3 target)
		{
			this.target = target;
			hasPath = true;
			return true;
		}

		internal void Walk(float seconds)
		{
			if (!hasPath) return;
			Vector3 from = transform.position;
			float left = Vector3.Distance(from, target), step = speed * seconds;
			transform.position = left <= step ? target : from + (target - from) * (step / left);
		}
	}
}
