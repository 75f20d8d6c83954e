/*
 * Walks a departing guest to the object tagged ExitFloor and destroys it within 0.5 units; Guest
 * enables this component at checkout or angry departure. Start resolves GuestID as Guest does, and
 * hovering shows a fixed "leaving" window.
 */
using UnityEngine.AI;
using UnityEngine;

public class LeavingGuest : MonoBehaviour
{
	NavMeshAgent navComponent;
	public Transform ExitFloor;
	public bool InformationWindow;
	public int GuestID;
	// Use this for initialization
	void Start()
	{
		navComponent = gameObject.GetComponent<NavMeshAgent>();
		ExitFloor = GameObject.FindGameObjectWithTag("ExitFloor").transform;
		// As in Guest, a loaded object's numeric name is its save ID; otherwise NewGuest supplies
		// it.
		if (MainMenu.load && name != "Guest" && enabled)
		{
			int saveNumber;
			int.TryParse(name, out saveNumber);
			GuestID = saveNumber;
		}
		else
		{
			NewGuest newGuest = gameObject.GetComponent<NewGuest>();
			GuestID = newGuest.GuestID;
		}
	}
	void OnMouseEnter()
	{
		if (enabled)
		{
			InformationWindow = true;
		}
	}

	void OnMouseExit()
	{
		if (enabled)
		{
			InformationWindow = false;
		}
	}

	void OnGUI()
	{
		if (InformationWindow)
		{
			GUI.Box(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 100, 200, 200), "Leaving guest");
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			GUI.Label(new Rect(Screen.width / 2 - 85, Screen.height / 2 - 70f, 120, 25), "He is leaving the hotel");
		}
	}

	// Update is called once per frame
	void Update()
	{
		//Walking

		float dist = Vector3.Distance(ExitFloor.position, transform.position);
		// SetDestination is called only when the exit's position differs from the current
		// destination.
		if (navComponent.destination != ExitFloor.position)
		{
			navComponent.SetDestination(ExitFloor.position);
		}
		var relativePos = ExitFloor.position - transform.position;
		var rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
		transform.rotation = rotation;
		if (dist <= 0.5f)
		{
			// Destroying the whole GameObject also removes its Guest component.
			Destroy(gameObject);
		}
	}
}
