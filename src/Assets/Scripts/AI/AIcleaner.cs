/*
 * Moves a hired cleaner through a loop kept in the CleanerMode string. It fetches supplies from a
 * shelf, walks to its assigned bed, cleans for a time set by its level, and goes back for
 * supplies, until it is fired and walks to the exit. Update runs the branch for the current mode
 * each frame and steers the NavMeshAgent, and the Cleaning coroutine ends each cleaning and resets
 * the mode. A shelf is claimed by renaming it "CleanerShelf <id>" and released by renaming it
 * back, and the bed's ObjectInfo.Cleaner points back at this cleaner.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public class AIcleaner : MonoBehaviour
{
	NavMeshAgent navComponent;
	public Transform Bed;
	public ObjectInfo BedScript;
	/// <summary>
	/// Used to build the "Bed &lt;id&gt;" name and the save key when a bed assignment is restored;
	/// set back to 0 once cleaning ends.
	/// </summary>
	public int BedID;
	public Transform CleanerSelf;
	CleanerSelf CleanerSelfScript;
	public float minDist = 0.5f;
	public bool InformationWindow;
	public int level = 1;
	public Transform ExitFloor;
	public int CleanerID;
	public string CleanerMode;
	public int timeToClean = 15;

	// Use this for initialization
	void Start()
	{
		navComponent = gameObject.GetComponent<NavMeshAgent>();

		// On load, the object's name is read as its numeric ID; an object still named "Cleaner"
		// takes the new-hire path even during a load.
		if (MainMenu.load && name != "Cleaner")
		{
			int numero;
			// A name that is not a number parses to 0, so the save keys then end in 0.
			int.TryParse(name, out numero);
			string saveCleanerlevel = "saveLevelcle" + numero;
			string saveCleanerMode = "saveCleanerMode" + numero;
			level = PlayerPrefs.GetInt(saveCleanerlevel);
			CleanerMode = PlayerPrefs.GetString(saveCleanerMode);
			CleanerID = numero;
			// Only these two modes had a bed. The bed is looked up by name, and the link is
			// restored on both sides.
			if (CleanerMode == "Cleaning" || CleanerMode == "Ready to work")
			{
				string saveCleaningBed = "CleaningBed" + numero;
				BedID = PlayerPrefs.GetInt(saveCleaningBed);
				string bedName = "Bed " + BedID;
				if (GameObject.Find(bedName))
				{
					Bed = GameObject.Find(bedName).transform;
					BedScript = Bed.GetComponent("ObjectInfo") as ObjectInfo;
					BedScript.Cleaner = transform;
					this.name = "Ocuppied cleaner";
					// A cleaner saved in the middle of cleaning restarts the full wait, not the
					// time that was left.
					if (CleanerMode == "Cleaning")
					{
						StartCoroutine(Cleaning());
					}
				}
			}
			// Claims the first unclaimed shelf by stamping this cleaner's ID into its name, so
			// later Find("CleanerShelf") calls skip it.
			if (GameObject.Find("CleanerShelf"))
			{
				CleanerSelf = GameObject.Find("CleanerShelf").transform;
				CleanerSelfScript = CleanerSelf.GetComponent("CleanerSelf") as CleanerSelf;
				CleanerSelf.name = "CleanerShelf " + CleanerID;
				CleanerSelfScript.CleanerSelfCleanerID = CleanerID;
			}
		}
		else
		{
			// A new hire starts at level 1. The 15 added here equals 11 + 4*1, the wage taken off
			// when it leaves, and each promotion adds 4 to keep that formula.
			vars.cleanersMoneyPerHour += 15;
			vars.cleaners += 1;
			CleanerID = vars.cleaners;
			CleanerMode = "Going to the store";
			name = "Free cleaner";
		}
	}

	void OnMouseDown()
	{
		// vars.isAWindowOpen allows only one staff information window at a time.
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
			GUI.Box(new Rect(Screen.width/2 - 100,Screen.height/2 - 100,200,200), "Cleaner " + CleanerID);
			if (GUI.Button(new Rect(Screen.width/2 + 75, Screen.height/2 - 95, 20, 20), "x"))
			{
				InformationWindow = false;
				vars.isAWindowOpen = false;
			}
			GUI.Label(new Rect(Screen.width/2 - 85, Screen.height/2 - 70,150,25), CleanerMode);
			GUI.Label(new Rect(Screen.width/2 - 85, Screen.height/2 - 50,100,25), 11 + (level*4) + "€ / day");
			GUI.Label(new Rect(Screen.width/2 - 85, Screen.height/2 - 30,100,25), "Level " + level);
			if (GUI.Button(new Rect(Screen.width/2 - 57,Screen.height/2 + 25, 115, 25), "Fire"))
			{
				CleanerMode = "Leaving the hotel";
			}
			if (level < 4)
			{
				if (GUI.Button(new Rect(Screen.width/2 - 57,Screen.height/2 + 60, 115, 25), "Promote"))
				{
					level++;
					vars.cleanersMoneyPerHour += 4;
				}
			}
			else
			{
				GUI.Label(new Rect(Screen.width/2 - 30, Screen.height/2 + 60, 100, 25), "Max level");
			}
		}
	}

	// Update is called once per frame
	void Update()
	{
		if (CleanerMode == "Going to the store")
		{
			// The cleaner walks only when the held shelf still carries its own ID in
			// CleanerSelfCleanerID.
			if (CleanerSelf && CleanerSelfScript.CleanerSelfCleanerID == CleanerID)
			{
				float distance = Vector3.Distance(CleanerSelf.position, transform.position);
				navComponent.SetDestination(CleanerSelf.position);
				Vector3 relativePos = CleanerSelf.position - transform.position;
				Quaternion rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
				transform.rotation = rotation;
				// Arriving takes one unit of supplies from the shelf, and the mode change keeps
				// this from running again on the next frame.
				if (distance <= minDist)
				{
					CleanerSelfScript.remainingCleanerThings -= 1;
					CleanerMode = "Ready to work";
				}
			}
			else if (GameObject.Find("CleanerShelf"))
			{
				// With no shelf held, the cleaner takes an unclaimed one and stamps it with its
				// ID. Failing that, it picks up a shelf already stamped with its ID, as after a
				// load.
				CleanerSelf = GameObject.Find("CleanerShelf").transform;
				CleanerSelfScript = CleanerSelf.GetComponent("CleanerSelf") as CleanerSelf;
				CleanerSelf.name = "CleanerShelf " + CleanerID;
				CleanerSelfScript.CleanerSelfCleanerID = CleanerID;
			}
			else if (GameObject.Find("CleanerShelf " + CleanerID))
			{
				CleanerSelf = GameObject.Find("CleanerShelf " + CleanerID).transform;
				CleanerSelfScript = CleanerSelf.GetComponent("CleanerSelf") as CleanerSelf;
			}
		}

		if (CleanerMode == "Ready to work")
		{
			// Until Bed is set, the cleaner stays put under the name "Free cleaner".
			if (Bed)
			{
				float distance = Vector3.Distance(Bed.position, transform.position);
				navComponent.SetDestination(Bed.position);
				Vector3 relativePos = Bed.position - transform.position;
				Quaternion rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
				transform.rotation = rotation;
				if (distance <= minDist)
				{
					// The mode is switched first so the coroutine is not started again on the next
					// frame.
					CleanerMode = "Cleaning";
					StartCoroutine(Cleaning());
				}
			}
			else
			{
				name = "Free cleaner";
			}
		}

		if (CleanerMode == "Leaving the hotel")
		{
			if (CleanerSelf)
			{
				// Renaming the shelf back to "CleanerShelf" lets the next cleaner's Find pick it
				// up.
				CleanerSelf.name = "CleanerShelf";
				CleanerSelf = null;
			}
			ExitFloor = GameObject.FindGameObjectWithTag("ExitFloor").transform;
			if (Bed)
			{
				// Unlinks the bed from this cleaner. Stopping coroutines also keeps Cleaning from
				// resuming with Bed already null.
				ObjectInfo BedScript = Bed.GetComponent("ObjectInfo") as ObjectInfo;
				BedScript.Cleaner = null;
				Bed = null;
				StopAllCoroutines(); //A fired cleaner stops cleaning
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
					// Removes this cleaner's wage from the hourly total; for example, level 3
					// takes off 11 + 12 = 23.
					vars.cleanersMoneyPerHour -= 11 + (level*4);
					vars.totalCleaners -= 1;
					Destroy(gameObject);
					// OnGUI stops running once the object is destroyed, so the shared window flag
					// is cleared here.
					if (InformationWindow)
					{
						vars.isAWindowOpen = false;
					}
				}
			}
		}
		// Any vars.mode other than "None" closes this window, checked every frame.
		if (vars.mode != "None")
		{
			InformationWindow = false;
			vars.isAWindowOpen = false;
		}
	}

	IEnumerator Cleaning()
	{
		Vector3 relativePos = Bed.position - transform.position;
		Quaternion rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
		transform.rotation = rotation;
		// Cleaning time falls with level: 15 seconds at level 1, then 12 and 9, down to 6 at level
		// 4.
		yield return new WaitForSeconds(18 - (3*level));
		ObjectInfo BedScript = Bed.GetComponent("ObjectInfo") as ObjectInfo;
		// Renames the bed to "Bed " plus its ObjectInfo.isInRoom value, then sends the cleaner
		// back to the shelf for fresh supplies.
		Bed.name = "Bed " + BedScript.isInRoom;
		Bed = null;
		BedID = 0;
		CleanerMode = "Going to the store";
		name = "Free cleaner";
	}
}
