/*
 * Sends a receptionist to a free desk and keeps it there, using the desk's tag as the claim:
 * "FreeReceptionistDesk" while open and "OcuppiedReceptionistDesk" once taken. The
 * ReceptionistMode string picks which Update branch runs each frame. Firing returns the desk to
 * the free tag before the receptionist walks to the exit. The wage is a flat 25, and a
 * receptionist cannot be promoted.
 */
using UnityEngine;
using UnityEngine.AI;

public class AIrecepcionist : MonoBehaviour
{
	NavMeshAgent navComponent;
	public Transform ReceptionistDesk;
	public float minDist = 1;
	public bool InformationWindow;
	public Transform ExitFloor;
	public string ReceptionistMode;
	public int ReceptionistID;

	// Use this for initialization
	void Start()
	{
		navComponent = gameObject.GetComponent<NavMeshAgent>();
		// On load only the ID is restored, from a key built from the object's name; every
		// receptionist then starts free and looks for a desk again.
		if (MainMenu.load && name != "Receptionist")
		{
			int numero;
			int.TryParse(name, out numero);
			string Id = "SaveReceptionist" + numero + "ID";
			ReceptionistID = PlayerPrefs.GetInt(Id);
		}
		else
		{
			// A new hire adds a flat 25 to the hourly total, the same amount removed when it
			// leaves.
			vars.receptionistsMoneyPerHour += 25;
			vars.receptionists += 1;
			ReceptionistID = vars.receptionists;
		}
		ReceptionistMode = "Free receptionist";
	}

	void OnMouseDown()
	{
		if (!InformationWindow && !vars.isAWindowOpen)
		{
			InformationWindow = true;
			vars.isAWindowOpen = true;
		}
	}

	void OnGUI()
	{
		if (InformationWindow)
		{
			GUI.Box(new Rect(Screen.width/2 - 100,Screen.height/2 - 100,200,200), "Receptionist");
			if (GUI.Button(new Rect(Screen.width/2 + 75, Screen.height/2 - 95, 20, 20), "x"))
			{
				InformationWindow = false;
				vars.isAWindowOpen = false;
			}
			GUI.Label(new Rect(Screen.width/2 - 85, Screen.height/2 - 70,150,25), ReceptionistMode);
			GUI.Label(new Rect(Screen.width/2 - 85, Screen.height/2 - 50,100,25), "25€ / day");
			GUI.Label(new Rect(Screen.width/2 - 85, Screen.height/2 - 30,100,25), "Max level");
			if (GUI.Button(new Rect(Screen.width/2 - 57,Screen.height/2 + 25, 115, 25), "Fire"))
			{
				if (ReceptionistMode == "Free receptionist")
				{
					ReceptionistDesk = null; //A desk it only walked to is not its own: another receptionist may sit there
				}
				ReceptionistMode = "Leaving the hotel";
			}
			GUI.Label(new Rect(Screen.width/2 - 30, Screen.height/2 + 60, 100, 25), "Can't promote");
		}
	}

	// Update is called once per frame
	void Update()
	{
		if (ReceptionistMode == "Free receptionist" && GameObject.FindGameObjectWithTag("FreeReceptionistDesk"))
		{
			ReceptionistDesk = GameObject.FindGameObjectWithTag("FreeReceptionistDesk").transform;
			// Uses a fixed reach of 1 unit rather than minDist. Claiming on arrival retags the
			// desk so other free receptionists no longer find it.
			if(Vector3.Distance(ReceptionistDesk.position, transform.position) > 1)
			{
				navComponent.SetDestination(ReceptionistDesk.position);
				Vector3 relativePos = ReceptionistDesk.position - transform.position;
				Quaternion rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
				transform.rotation = rotation;
			}
			else
			{
				ReceptionistDesk.tag = "OcuppiedReceptionistDesk";
				ReceptionistMode = "Ocuppied receptionist";
			}
		}

		// This branch is skipped while vars.mode is "MoveObjects". Otherwise the receptionist
		// follows a desk that has moved, and once at the desk it faces the desk's child named
		// "Screen".
		if (ReceptionistMode == "Ocuppied receptionist" && vars.mode != "MoveObjects")
		{
			if (ReceptionistDesk != null)
			{
				if (Vector3.Distance(ReceptionistDesk.position, transform.position) > 1)
				{
					navComponent.SetDestination(ReceptionistDesk.position);
					Vector3 relativePos = ReceptionistDesk.position - transform.position;
					Quaternion rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
					transform.rotation = rotation;
				}
				else
				{
					Vector3 relativePos = ReceptionistDesk.transform.Find("Screen").transform.position - transform.position;
					Quaternion rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
					transform.rotation = rotation;
				}
			}
			else
			{
				// Losing the desk reference sends the receptionist back to look for a free one.
				ReceptionistMode = "Free receptionist";
			}
		}

		if (ReceptionistMode == "Leaving the hotel")
		{
			ExitFloor = GameObject.FindGameObjectWithTag("ExitFloor").transform;
			// The desk is cleared right after being retagged, so this runs only on the first
			// leaving frame.
			if (ReceptionistDesk)
			{
				ReceptionistDesk.tag = "FreeReceptionistDesk";
				ReceptionistDesk = null;
			}

			if (ExitFloor)
			{
				float distance = Vector3.Distance(ExitFloor.position, transform.position);
				navComponent.SetDestination(ExitFloor.position);
				Vector3 relativePos = ExitFloor.position - transform.position;
				Quaternion rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
				transform.rotation = rotation;
				if (distance <= minDist)
				{
					// Subtracts the same 25 that was added on hire.
					vars.receptionistsMoneyPerHour -= 25;
					vars.totalReceptionists -= 1;
					Destroy(gameObject);
					if (InformationWindow)
					{
						vars.isAWindowOpen = false;
					}
				}
			}
			// In this class, a vars.mode other than "None" closes the window only while the
			// receptionist is leaving.
			if (vars.mode != "None")
			{
				InformationWindow = false;
				vars.isAWindowOpen = false;
			}
		}
	}
}
