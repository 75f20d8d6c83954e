/*
 * Runs a cook through a cycle kept in the CookerMode string. The cook claims a free cooking table,
 * takes one food from the fridge, and cooks at the table for a time set by its level. It then
 * carries the dish to the restaurant bar and looks for a table again; firing sends it to the exit
 * instead. Tables are claimed through their tags, which go from "FreeCookerTable" to "WantsFood"
 * to "Cooking" and back to "FreeCookerTable" when cooking ends or the cook leaves. Update runs one
 * branch per mode each frame, and the Cooking coroutine finishes each dish.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

public class AIcooker : MonoBehaviour
{
	NavMeshAgent navComponent;
	public Transform CookerTable;
	public Transform RestaurantBar;
	public Transform Fridge;
	public float minDist = 0.75f;
	public float distanceRestaurantBar = 1;
	public float CookingCounter;
	public int TimeToCook = 12;
	public bool InformationWindow;
	/// <summary>
	/// Promote is offered only up to level 3, so 4 is the cap and a cook starting here cannot be
	/// promoted.
	/// </summary>
	public int level = 4;
	public Transform ExitFloor;
	public int CookerID;
	public string CookerMode;
	int workState;
	Fridge FridgeScript;
	RestaurantBar RestaurantBarScript;

	// Use this for initialization
	void Start()
	{
		navComponent = gameObject.GetComponent<NavMeshAgent>();

		// On load, the name is read as the cook's ID for the save keys; an object still named
		// "Cooker" is treated as a new hire.
		if (MainMenu.load && name != "Cooker")
		{
			int numero;
			int.TryParse(name, out numero);
			string saveCookerlevel = "saveLevelcoo" + numero;
			string saveCookerMode = "saveCookerMode" + numero;
			level = PlayerPrefs.GetInt(saveCookerlevel);
			CookerMode = PlayerPrefs.GetString(saveCookerMode);
			CookerID = numero;
			// Any mid-task mode takes the first table tagged "FreeCookerTable". Only a saved
			// "Cooking" mode restarts the cooking wait, and it starts from the beginning.
			if (CookerMode == "Cooking" || CookerMode == "Going to cook" || CookerMode == "Looking for food" || CookerMode == "Has food")
			{
				CookerTable = GameObject.FindGameObjectWithTag("FreeCookerTable").transform;
				if (CookerMode == "Cooking")
				{
					StartCoroutine(Cooking());
				}
			}
		}
		else
		{
			// Adds 20 to the hourly wage total and gives the cook the next count as its ID.
			vars.cookersMoneyPerHour += 20;
			vars.cookers += 1;
			CookerID = vars.cookers;
			CookerMode = "Free cooker";
		}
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
			GUI.Box(new Rect(Screen.width/2 - 100,Screen.height/2 - 100,200,200), "Cook");
			if (GUI.Button(new Rect(Screen.width/2 + 75, Screen.height/2 - 95, 20, 20), "x"))
			{
				InformationWindow = false;
				vars.isAWindowOpen = false;
			}
			GUI.Label(new Rect(Screen.width/2 - 85, Screen.height/2 - 70,100,25), CookerMode);
			// The daily wage grows by 5 per level, so level 4 shows 15 + 20 = 35. Promote adds the
			// same 5 to the hourly total.
			GUI.Label(new Rect(Screen.width/2 - 85, Screen.height/2 - 50,100,25), 15 + (level*5) + "€ / day");
			GUI.Label(new Rect(Screen.width/2 - 85, Screen.height/2 - 30,100,25), "Level " + level);
			if (GUI.Button(new Rect(Screen.width/2 - 57,Screen.height/2 + 25, 115, 25), "Fire"))
			{
				if (CookerMode == "Free cooker")
				{
					CookerTable = null; //A table it only walked to is not its own: another cook may work there
				}
				CookerMode = "Leaving the hotel";
			}
			if (level <= 3)
			{
				if (GUI.Button(new Rect(Screen.width/2 - 57,Screen.height/2 + 60, 115, 25), "Promote"))
				{
					level++;
					vars.cookersMoneyPerHour += 5;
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
		// Recomputed every frame, so a promotion applies to the next dish; a level outside 1 to 4
		// keeps the last value. A dish already cooking keeps the wait it started with.
		if (level == 1)
		{
			TimeToCook = 20;
		}
		else if (level == 2)
		{
			TimeToCook = 15;
		}
		else if (level == 3)
		{
			TimeToCook = 12;
		}
		else if (level == 4)
		{
			TimeToCook = 10;
		}

		// A free cook heads to a table tagged free and claims it on arrival by retagging it
		// "WantsFood", which hides it from other free cooks.
		if (CookerMode == "Free cooker" && GameObject.FindGameObjectWithTag("FreeCookerTable"))
		{
			CookerTable = GameObject.FindGameObjectWithTag("FreeCookerTable").transform;
			float distance = Vector3.Distance(CookerTable.position, transform.position);
			navComponent.SetDestination(CookerTable.position);
			Vector3 relativePos = CookerTable.position - transform.position;
			Quaternion rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
			transform.rotation = rotation;
			if (distance <= minDist && CookerTable.tag == "FreeCookerTable")
			{
				CookerTable.tag = "WantsFood";
				CookerMode = "Looking for food";
			}
		}

		if (CookerMode == "Looking for food" && GameObject.Find("Fridge"))
		{
			Fridge = GameObject.Find("Fridge").transform;
			float distance = Vector3.Distance(Fridge.position, transform.position);
			navComponent.SetDestination(Fridge.position);
			Vector3 relativePos = Fridge.position - transform.position;
			Quaternion rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
			transform.rotation = rotation;
			// Reaching the fridge uses one unit of its remainingFood, and the cook keeps its
			// claimed table while fetching it.
			if (distance <= minDist)
			{
				FridgeScript = Fridge.GetComponent("Fridge") as Fridge;
				FridgeScript.remainingFood -= 1;
				CookerMode = "Going to cook";
			}
		}

		if (CookerMode == "Going to cook")
		{
			// With no table, or with a table whose tag is no longer "WantsFood" on arrival, the
			// cook drops back to "Free cooker" and starts over.
			if (CookerTable)
			{
				float distance = Vector3.Distance(CookerTable.position, transform.position);
				navComponent.SetDestination(CookerTable.position);
				Vector3 relativePos = CookerTable.position - transform.position;
				Quaternion rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
				transform.rotation = rotation;
				if (distance <= minDist)
				{
					if (CookerTable.tag == "WantsFood")
					{
						// The table is retagged and the mode switched before the coroutine starts,
						// so this branch does not start it twice.
						CookerMode = "Cooking";
						CookerTable.tag = "Cooking";
						StartCoroutine(Cooking());
					}
					else
					{
						CookerMode = "Free cooker";
					}
				}
			}
			else
			{
				CookerMode = "Free cooker";
			}
		}

		if (CookerMode == "Has food" && GameObject.Find("RestaurantBar"))
		{
			RestaurantBar = GameObject.Find("RestaurantBar").transform;
			float distance = Vector3.Distance(RestaurantBar.position, transform.position);
			navComponent.SetDestination(RestaurantBar.position);
			Vector3 relativePos = RestaurantBar.position - transform.position;
			Quaternion rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
			transform.rotation = rotation;
			// The cook must come within distanceRestaurantBar, not minDist. The bar holds at most
			// 6 dishes, and while it is full the cook waits here with its dish.
			if (distance <= distanceRestaurantBar)
			{
				RestaurantBarScript = RestaurantBar.GetComponent("RestaurantBar") as RestaurantBar;
				if (RestaurantBar.name == "RestaurantBar" && RestaurantBarScript.remainingFood < 6)
				{
					RestaurantBarScript.remainingFood += 1;
					CookerMode = "Free cooker";
				}
			}
		}

		if (CookerMode == "Leaving the hotel")
		{
			ExitFloor = GameObject.FindGameObjectWithTag("ExitFloor").transform;
			// Returns a held table to "FreeCookerTable", whether claimed or cooking. Stopping
			// coroutines keeps Cooking from resuming with CookerTable already null.
			if (CookerTable)
			{
				CookerTable.tag = "FreeCookerTable";
				CookerTable = null;
				StopAllCoroutines(); //A fired cook stops cooking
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
					// Removes this cook's wage from the hourly total; for example, level 2 takes
					// off 15 + 10 = 25.
					vars.cookersMoneyPerHour -= 15 + (level*5);
					vars.totalCookers -= 1;
					Destroy(gameObject);
					// The window can no longer be closed once the object is gone, so the shared
					// flag is released here.
					if (InformationWindow)
					{
						vars.isAWindowOpen = false;
					}
				}
			}
		}
		if (vars.mode != "None")
		{
			InformationWindow = false;
			vars.isAWindowOpen = false;
		}
	}

	IEnumerator Cooking()
	{
		// Faces the table's child named "Part" rather than the table's own position.
		Vector3 relativePos = CookerTable.Find("Part").position - transform.position;
		Quaternion rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
		transform.rotation = rotation;
		yield return new WaitForSeconds(TimeToCook);
		// Finishing frees the table for any free cook and sends this one to the bar with its dish.
		CookerTable.tag = "FreeCookerTable";
		CookerMode = "Has food";
		CookerTable = null;
	}
}
