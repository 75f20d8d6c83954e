/*
 * Runs one hotel guest as a state machine kept in the GuestMode string. Each frame, Update checks
 * the clock for meal, bedtime and leaving hours. It then steers the NavMeshAgent toward the object
 * the current mode needs, finding it by a name built from GuestRoom. On arrival, a timed coroutine
 * (Sleeping, Eating, InToilet, InShower) runs, or a drink is applied at once, and the mode returns
 * to "Getting an event", where a random draw picks the next errand. MadCounter grows while a
 * needed object is missing and lowers the payment; above 25, or at the leaving hour, the guest
 * hands over to LeavingGuest and disables itself.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine.AI;
using UnityEngine;

public class Guest : MonoBehaviour
{

	/// <summary>
	/// Fetched in Start. Every movement branch compares destination with the target first, so
	/// SetDestination is called only when the target changes.
	/// </summary>
	NavMeshAgent navComponent;
	/// <summary>
	/// Grows by 1 per second while a needed object is missing and is subtracted from the daily rate
	/// at payment; above 25 the guest leaves at the top of Update.
	/// </summary>
	public float MadCounter;
	public string MadLevel;
	/// <summary>
	/// Random draw made every frame while the mode is "Getting an event"; see the bands at the
	/// draw.
	/// </summary>
	public float GuestEvent;
	/// <summary>
	/// Last finished activity. The event draw skips an errand equal to it, and the toilet and
	/// shower checks compare against the strings their coroutines store.
	/// </summary>
	public string LastEvent;
	public Transform RestaurantBar;
	private RBscript RBscript;
	public Transform Bed;
	public Transform Chair;
	public Transform DrinkMachine;
	public Transform Toilet;
	public Transform Shower;
	public DrinkMachine DrinkMachineScript;
	public VendingMachine VendingMachineScript;
	public ObjectInfo ToiletScript;
	public ObjectInfo ShowerScript;
	/// <summary>
	/// Set by mouse hover, read by OnGUI.
	/// </summary>
	public bool InformationWindow;
	/// <summary>
	/// Suffix of every per-room object name ("Bed N", "Toilet N", "Shower N", "Minifridge N",
	/// furnishings) and of this object's own name.
	/// </summary>
	public int GuestRoom;
	public string miniFridgeNumber;
	public string toiletNumber;
	public string showerNumber;
	public int GuestID;
	public string GuestMode;
	public int room;
	public int roomPrice;
	public int breakfast;
	public int eat;
	public int dinner;
	/// <summary>
	/// The guest checks out when vars.day equals leavingDay and the whole hour equals leavingHour.
	/// </summary>
	public int leavingDay;
	public int leavingHour;
	public int totalDays;

	/// <summary>
	/// Played in order by InShower on the shower's own AudioSource.
	/// </summary>
	public AudioClip showerTurnsOn;
	public AudioClip showerOn;
	public AudioClip showerTurnsOff;


	// Use this for initialization
	void Start()
	{
		navComponent = gameObject.GetComponent<NavMeshAgent>();
		// A loaded guest's object name is its numeric save ID; a fresh prefab still called "Guest"
		// takes the new-guest branch. A non-numeric name makes TryParse yield 0.
		if (MainMenu.load && name != "Guest" && enabled)
		{
			int saveNumber;
			int.TryParse(name, out saveNumber);
			GuestID = saveNumber;
			// Each saved value uses its own key prefix plus GuestID, so GuestID 3 reads
			// "saveMadCounter3". Missing keys return PlayerPrefs defaults (0 or an empty string).
			var SaveGuestMadCounter = "saveMadCounter" + GuestID;
			MadCounter = PlayerPrefs.GetFloat(SaveGuestMadCounter);
			var SaveGuestMode = "saveGuestMode" + GuestID;
			GuestMode = PlayerPrefs.GetString(SaveGuestMode);
			var SaveGuestRoom = "saveGuestRoom" + GuestID;
			GuestRoom = PlayerPrefs.GetInt(SaveGuestRoom);
			this.name = "Guest " + GuestRoom; //As in a new game: the room knows its guest by this name
			var SaveGuestLastEvent = "saveLastEvent" + GuestID;
			LastEvent = PlayerPrefs.GetString(SaveGuestLastEvent);
			var SaveGuestBreakfast = "SaveGuestBreakfast" + GuestID;
			var SaveGuestEat = "SaveGuestEat" + GuestID;
			var SaveGuestDinner = "SaveGuestDinner" + GuestID;
			var SaveGuestTotalDays = "SaveGuestTotalDays" + GuestID;
			var SaveGuestLeavingDay = "SaveGuestLeavingDay" + GuestID;
			var SaveGuestLeavingHour = "SaveGuestLeavingHour" + GuestID;
			breakfast = PlayerPrefs.GetInt(SaveGuestBreakfast);
			eat = PlayerPrefs.GetInt(SaveGuestEat);
			dinner = PlayerPrefs.GetInt(SaveGuestDinner);
			totalDays = PlayerPrefs.GetInt(SaveGuestTotalDays);
			leavingDay = PlayerPrefs.GetInt(SaveGuestLeavingDay);
			leavingHour = PlayerPrefs.GetInt(SaveGuestLeavingHour);
			// Room objects are looked up by name. Any that are absent stay unassigned, and Update
			// handles them by finding them again or by raising MadCounter.
			if (GameObject.Find("Bed " + GuestRoom)){
				Bed = GameObject.Find("Bed " + GuestRoom).transform;
			}
			// The room's own drink machine is preferred, with the shared VendingMachine as
			// fallback.
			if (GameObject.Find("DrinkMachine " + GuestRoom))
			{
				DrinkMachine = GameObject.Find("DrinkMachine " + GuestRoom).transform;
			}
			else if (GameObject.Find("VendingMachine"))
			{
				DrinkMachine = GameObject.Find("VendingMachine").transform;
			}
			if(GameObject.Find("Toilet " + GuestRoom))
			{
				Toilet = GameObject.Find("Toilet " + GuestRoom).transform;
			}
			if (GameObject.Find("Shower " + GuestRoom))
			{
				Shower = GameObject.Find("Shower " + GuestRoom).transform;
			}
			// Restarts an interrupted timed activity. Walking modes need nothing here because
			// Update resumes them from GuestMode alone.
			if (GuestMode == "In the toilet")
			{
				StartCoroutine("InToilet");
			}
			else if (GuestMode == "In the shower")
			{
				StartCoroutine("InShower");
			}
			else if (GuestMode == "Eating")
			{
				Chair = GameObject.FindGameObjectWithTag("FreeChair").transform; //The chair isn't saved: take a free one again
				// Retagging keeps "Going to the table", which searches by the FreeChair tag, from
				// handing this chair to another guest.
				Chair.tag = "OcuppiedChair2";
				StartCoroutine("Eating");
			}
			else if (GuestMode == "Sleeping")
			{
				StartCoroutine("Sleeping");
			}
		}
		else
		{
			// New guest: the ID comes from the NewGuest component, and the guest starts by walking
			// to its bed.
			NewGuest newGuest = gameObject.GetComponent<NewGuest>();
			GuestID = newGuest.GuestID;
			vars.totalGuests += 1;
			this.name = "Guest " + GuestRoom;
			Bed = GameObject.Find("Bed " + GuestRoom).transform;
			GuestMode = "Going to the room";
			// Integer Random.Range excludes its maximum, so breakfast is 7 to 9 and lunch 13 to
			// 15. Dinner is breakfast plus 13 (breakfast 8 gives dinner 21), and only these three
			// dinner values have a bedtime in Update.
			breakfast = UnityEngine.Random.Range(7, 10);
			eat = UnityEngine.Random.Range(13, 16);
			if (breakfast == 7)
			{
				dinner = 20;
			}
			else if (breakfast == 8)
			{
				dinner = 21;
			}
			else if (breakfast == 9)
			{
				dinner = 22;
			}
			// A stay of 1 to 3 days: on day 5 with totalDays 2, the guest leaves on day 7 at hour
			// 10, 11 or 12.
			totalDays = UnityEngine.Random.Range(1, 4);
			leavingDay = vars.day + totalDays;
			leavingHour = UnityEngine.Random.Range(10, 13);
		}
	}

	void OnMouseEnter()
	{
		// The enabled check keeps a guest that has already handed over to LeavingGuest from
		// opening this window.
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
			GUI.Box(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 100, 200, 200), "Guest room " + GuestRoom);
			// Closing also clears the global vars.isAWindowOpen flag.
			if (GUI.Button(new Rect(Screen.width / 2 + 75, Screen.height / 2 - 95, 20, 20), "x"))
			{
				InformationWindow = false;
				vars.isAWindowOpen = false;
			}
			GUI.skin.label.alignment = TextAnchor.MiddleLeft;
			GUI.Label(new Rect(Screen.width / 2 - 85, Screen.height / 2 - 70, 150, 25), GuestMode);
			// Room value is the sum of the furnishings present: Towel 6, Nightstand 12, RoomLabel
			// 2, Light 6, Paperbin 2, Sink 14, and 30 for a fridge, at most 72. The checkout in
			// Update uses the same table.
			roomPrice = 0;
			if (GameObject.Find("Towel " + GuestRoom))
			{
				roomPrice += 6;
			}
			if (GameObject.Find("Nightstand " + GuestRoom))
			{
				roomPrice += 12;
			}
			if (GameObject.Find("RoomLabel " + GuestRoom))
			{
				roomPrice += 2;
			}
			if (GameObject.Find("Light " + GuestRoom))
			{
				roomPrice += 6;
			}
			if (GameObject.Find("Paperbin " + GuestRoom))
			{
				roomPrice += 2;
			}
			if (GameObject.Find("Sink " + GuestRoom))
			{
				roomPrice += 14;
			}
			if (GameObject.Find("EmptyDrinkMachine " + GuestRoom) || GameObject.Find("Minifridge " + GuestRoom))
			{
				roomPrice += 30;
			}
			// Estimate is (20 + 10 × Prestige + roomPrice − MadCounter) × totalDays, rounded. With
			// Prestige 1, roomPrice 20, MadCounter 5 and 2 days: (20+10+20−5)×2 = 90.
			GUI.Label(new Rect(Screen.width / 2 - 85, Screen.height / 2 - 50, 150, 25), "Will give " + Math.Round((20 + (10 * vars.Prestige) + roomPrice - (MadCounter)) * totalDays) + "$");
			// A negative MadCounter matches no branch and leaves MadLevel as it was.
			if (MadCounter == 0)
			{
				MadLevel = "very happy";
			}
			else if (MadCounter > 0 && MadCounter <= 10)
			{
				MadLevel = "a bit angry";
			}
			else if (MadCounter > 10 && MadCounter <= 20)
			{
				MadLevel = "angry";
			}
			else if (MadCounter > 20)
			{
				MadLevel = "very angry";
			}
			GUI.Label(new Rect(Screen.width / 2 - 85, Screen.height / 2 - 30, 150, 25), "The guest is " + MadLevel + ".");
			GUI.Label(new Rect(Screen.width / 2 - 85, Screen.height / 2 - 10, 150, 25), "Will stay " + totalDays + " days.");
		}
	}

	// Update is called once per frame
	void Update()
	{
		// Angry departure with no payment. Prestige drops by 0.005 only while it would stay at
		// least 1. Scale is restored because Sleeping shrinks the guest. Renaming the bed to
		// "Dirty N" makes later "Bed N" lookups fail until the bed is renamed back.
		if (MadCounter > 25)
		{
			if (Chair)
			{
				Chair.tag = "FreeChair";
			}
			if (vars.Prestige >= 1.005f)
			{
				vars.Prestige -= 0.005f;
			}
			transform.localScale = new Vector3(0.3f, 0.4f, 0.3f);
			if (Bed) //The bed may have been removed
			{
				var BedScript = Bed.GetComponent("ObjectInfo") as ObjectInfo;
				BedScript.isSleeping = false;
				Bed.name = "Dirty " + GuestRoom;
			}
			vars.totalGuests -= 1;
			this.gameObject.name = "LeavingGuest";
			this.gameObject.GetComponent<LeavingGuest>().enabled = true;
			this.enabled = false;
		}
		// Looking at the target's horizontal offset only keeps the guest upright. Arriving within
		// 0.5 units starts the errand loop. With no bed in this mode, MadCounter is set to 26 so
		// the next frame's check sends the guest away.
		if (GuestMode == "Going to the room" && Bed)
		{
			float dist = Vector3.Distance(Bed.position, transform.position);
			if (navComponent.destination != Bed.position)
			{
				navComponent.SetDestination(Bed.position);
			}
			var relativePos = Bed.position - transform.position;
			var rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
			transform.rotation = rotation;
			if (dist <= 0.5f)
			{
				GuestMode = "Getting an event";
			}
			else if(Bed == null)
			{
				//a bed no longer exists
				MadCounter = 26;
			}
		}
		else if (GuestMode == "Going to the room")
		{
			//a bed no longer exists
			MadCounter = 26;
		}

		//eat
		if(breakfast == (Mathf.Floor(TimeSystem.hour * 1) / 1f) || eat == (Mathf.Floor(TimeSystem.hour * 1) / 1f) || dinner == (Mathf.Floor(TimeSystem.hour * 1) / 1f))
		{
			// Meal check compares the whole hour with each meal hour. For that full hour, any
			// guest outside the meal flow is sent to eat, and a running toilet or shower coroutine
			// is stopped by the name it was started with.
			if (GuestMode != "Eating" && GuestMode != "Going to eat" && GuestMode != "Going to the table")
			{
				StopCoroutine("InShower");
				StopCoroutine("InToilet");
				GuestMode = "Going to eat";
			}
		}

		//sleep
		if (dinner == 20 && (Mathf.Floor(TimeSystem.hour * 1) / 1f) == 23)
		{
			if (GuestMode != "Going to sleep" && GuestMode != "Sleeping")
			{
				// Bedtime is three hours after dinner: 20 leads to 23, 21 to 0, and 22 to 1. A
				// guest still eating gives up the chair and counts the meal as done.
				if (GuestMode == "Eating" && Chair)
				{
					Chair.tag = "FreeChair";
					Chair = null;
					LastEvent = "Eat";
				}
				GuestMode = "Going to sleep";
				StopCoroutine("InShower");
				StopCoroutine("InToilet");
			}
		}
		else if (dinner == 21 && (Mathf.Floor(TimeSystem.hour * 1) / 1f) == 0)
		{
			if (GuestMode != "Going to sleep" && GuestMode != "Sleeping")
			{
				if (GuestMode == "Eating" && Chair)
				{
					Chair.tag = "FreeChair";
					Chair = null;
					LastEvent = "Eat";
				}
				GuestMode = "Going to sleep";
				StopCoroutine("InShower");
				StopCoroutine("InToilet");
			}
		}
		else if (dinner == 22 && (Mathf.Floor(TimeSystem.hour * 1) / 1f) == 1)
		{
			if(GuestMode != "Going to sleep" && GuestMode != "Sleeping")
			{
				if (GuestMode == "Eating" && Chair)
				{
					Chair.tag = "FreeChair";
					Chair = null;
					LastEvent = "Eat";
				}
				GuestMode = "Going to sleep";
				StopCoroutine("InShower");
				StopCoroutine("InToilet");
			}
		}

		//leaving day
		if (leavingDay == vars.day && leavingHour == (Mathf.Floor(TimeSystem.hour * 1) / 1f))
		{
			// Checkout: the same furnishing table as OnGUI, but the payment is added unrounded.
			// With Prestige 2, roomPrice 0, MadCounter 0 and 3 days, (20+20)×3 = 120. Prestige
			// then rises by 0.01 while below 5.
			roomPrice = 0;
			if (GameObject.Find("Towel " + GuestRoom))
			{
				roomPrice += 6;
			}
			if (GameObject.Find("Nightstand " + GuestRoom))
			{
				roomPrice += 12;
			}
			if (GameObject.Find("RoomLabel " + GuestRoom))
			{
				roomPrice += 2;
			}
			if (GameObject.Find("Light " + GuestRoom))
			{
				roomPrice += 6;
			}
			if (GameObject.Find("Paperbin " + GuestRoom))
			{
				roomPrice += 2;
			}
			if (GameObject.Find("Sink " + GuestRoom))
			{
				roomPrice += 14;
			}
			if (GameObject.Find("EmptyDrinkMachine " + GuestRoom) || GameObject.Find("Minifridge " + GuestRoom))
			{
				roomPrice += 30;
			}
			vars.money += ((20 + (10 * vars.Prestige) + roomPrice) - (MadCounter)) * totalDays;
			if (vars.Prestige < 5)
			{
				vars.Prestige += 0.01f;
			}
			if (Chair)
			{
				Chair.tag = "FreeChair";
			}
			// Same teardown as the angry departure above.
			transform.localScale = new Vector3(0.3f, 0.4f, 0.3f);
			if (Bed) //The bed may have been removed
			{
				var BedScript = Bed.GetComponent("ObjectInfo") as ObjectInfo;
				BedScript.isSleeping = false;
				Bed.name = "Dirty " + GuestRoom;
			}
			vars.totalGuests -= 1;
			this.gameObject.name = "LeavingGuest";
			this.gameObject.GetComponent<LeavingGuest>().enabled = true;
			this.enabled = false;
		}

		//Going to sleep
		if (GuestMode == "Going to sleep")
		{
			// The bed is looked up again by name each frame, so a bed renamed "Dirty N" counts as
			// missing and anger grows. Sleeping starts strictly within 0.5 units.
			if (GameObject.Find("Bed " + GuestRoom))
			{
				Bed = GameObject.Find("Bed " + GuestRoom).transform;
				float dist = Vector3.Distance(Bed.position, transform.position);
				if (navComponent.destination != Bed.position)
				{
					navComponent.SetDestination(Bed.position);
				}
				var relativePos = Bed.position - transform.position;
				var rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
				transform.rotation = rotation;
				if (dist < 0.5f)
				{
					GuestMode = "Sleeping";
					StartCoroutine("Sleeping");
				}
			}
			else
			{
				MadCounter += 1 * Time.deltaTime;
			}
		}

		//Going to the toilet
		if (GuestMode == "Going to the toilet")
		{
			// Only the room's own toilet is used. StartCoroutine runs InToilet up to its first
			// wait at once, and that part needs only Toilet.
			toiletNumber = "Toilet " + GuestRoom;
			if (GameObject.Find(toiletNumber))
			{
				Toilet = GameObject.Find(toiletNumber).transform;
				float dist = Vector3.Distance(Toilet.position, transform.position);
				if (navComponent.destination != Toilet.position)
				{
					navComponent.SetDestination(Toilet.position);
				}
				var relativePos = Toilet.position - transform.position;
				var rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
				transform.rotation = rotation;
				if (dist <= 0.5f)
				{
					StartCoroutine("InToilet");
					GuestMode = "In the toilet";
				}
			}
			else
			{
				MadCounter += 1 * Time.deltaTime;
			}
		}

		//Going to shower
		if (GuestMode == "Going to the shower")
		{
			showerNumber = "Shower " + GuestRoom;
			if (GameObject.Find(showerNumber))
			{
				Shower = GameObject.Find(showerNumber).transform;
				float dist = Vector3.Distance(Shower.position, transform.position);
				if (navComponent.destination != Shower.position)
				{
					navComponent.SetDestination(Shower.position);
				}
				var relativePos = Shower.position - transform.position;
				var rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
				transform.rotation = rotation;
				if (dist <= 0.5f)
				{
					StartCoroutine("InShower");
					GuestMode = "In the shower";
				}
			}
			else
			{
				MadCounter += 1 * Time.deltaTime;
			}
		}

		//Eating
		if (GuestMode == "Going to eat")
		{
			// Uses the first object tagged RB. Arrival sets its getsFood flag, then the guest
			// heads for a table.
			if (GameObject.FindGameObjectWithTag("RB"))
			{
				RestaurantBar = GameObject.FindGameObjectWithTag("RB").transform;
				float dist = Vector3.Distance(RestaurantBar.position, transform.position);
				if (navComponent.destination != RestaurantBar.position)
				{
					navComponent.SetDestination(RestaurantBar.position);
				}
				var relativePos = RestaurantBar.position - transform.position;
				var rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
				transform.rotation = rotation;
				if (dist <= 0.5f)
				{
					RBscript = RestaurantBar.GetComponent("RBscript") as RBscript;
					RBscript.getsFood = true;
					GuestMode = "Going to the table";
					RestaurantBar = null;
				}
			}
			else
			{
				MadCounter += 1 * Time.deltaTime;
			}
		}

		// The first FreeChair is looked up again every frame, so the chosen chair can change until
		// the guest gets within 1 unit. Only the Eating branch tags it occupied.
		if (GuestMode == "Going to the table")
		{
			if (GameObject.FindGameObjectWithTag("FreeChair"))
			{
				Chair = GameObject.FindGameObjectWithTag("FreeChair").transform;

				var dist = Vector3.Distance(Chair.position, transform.position);
				if (dist > 1)
				{
					if (navComponent.destination != Chair.position)
					{
						navComponent.SetDestination(Chair.position);
					}
					var relativePos = Chair.position - transform.position;
					var rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
					transform.rotation = rotation;
				}
				else
				{
					GuestMode = "Eating"; 
					StartCoroutine("Eating");
				}
			}
			else
			{
				MadCounter += 1 * Time.deltaTime;
			}
		}

		if (GuestMode == "Eating" && Chair)
		{
			// Retagged every frame while eating. Outside "MoveObjects" mode, the guest follows a
			// chair moved more than 1 unit away; otherwise it faces the chair's child "Dish".
			Chair.tag = "OcuppiedChair2";
			if (vars.mode != "MoveObjects")
			{
				var dist = Vector3.Distance(Chair.position, transform.position);
				if (dist > 1)
				{
					if (navComponent.destination != Chair.position)
					{
						navComponent.SetDestination(Chair.position);
					}
					var relativePos = Chair.position - transform.position;
					var rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
					transform.rotation = rotation;
				}
				else
				{
					var relativePos = Chair.Find("Dish").position - transform.position;
					var rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
					transform.rotation = rotation;
				}
			}
		}

		//Drink

		if (GuestMode == "Going to drink")
		{
			// The room minifridge is tried first, then the shared VendingMachine. Reaching within
			// 1 unit takes one drink, earns 10 and returns to the event draw.
			miniFridgeNumber = "Minifridge " + GuestRoom;
			if (GameObject.Find(miniFridgeNumber))
			{
				DrinkMachine = GameObject.Find(miniFridgeNumber).transform;
				float dist = Vector3.Distance(DrinkMachine.position, transform.position);
				if (navComponent.destination != DrinkMachine.position)
				{
					navComponent.SetDestination(DrinkMachine.position);
				}
				var relativePos = DrinkMachine.position - transform.position;
				var rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
				transform.rotation = rotation;
				if (dist <= 1)
				{
					DrinkMachineScript = DrinkMachine.GetComponent("DrinkMachine") as DrinkMachine;
					DrinkMachineScript.remainingDrinks -= 1;
					vars.money += 10;
					DrinkMachine = null;
					LastEvent = "Drink";
					GuestMode = "Getting an event";
				}
			}
			else if (GameObject.Find("VendingMachine"))
			{
				DrinkMachine = GameObject.Find("VendingMachine").transform;
				float dist = Vector3.Distance(DrinkMachine.position, transform.position);
				if (navComponent.destination != DrinkMachine.position)
				{
					navComponent.SetDestination(DrinkMachine.position);
				}
				var relativePos = DrinkMachine.position - transform.position;
				var rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
				transform.rotation = rotation;
				if (dist <= 1)
				{
					// The found object's name decides which component holds remainingDrinks.
					if (DrinkMachine.name == "VendingMachine")
					{
						VendingMachineScript = DrinkMachine.GetComponent("VendingMachine") as VendingMachine;
						VendingMachineScript.remainingDrinks -= 1;
					}
					else
					{
						DrinkMachineScript = DrinkMachine.GetComponent("DrinkMachine") as DrinkMachine;
						DrinkMachineScript.remainingDrinks -= 1;
					}
					vars.money += 10;
					DrinkMachine = null;
					LastEvent = "Drink";
					GuestMode = "Getting an event";
				}
			}
			else
			{
				MadCounter += 1 * Time.deltaTime;
			}
		}

		//Event

		if (GuestMode == "Getting an event")
		{
			// Float Random.Range includes both ends. The bands give drink (0,1], toilet (1,4] and
			// shower (4,6], weighted 1:3:2. A draw of 2.7 sends the guest to the toilet unless the
			// last event was the toilet. An exact 0 or a skipped repeat leaves the mode unchanged,
			// and the draw runs again next frame.
			GuestEvent = UnityEngine.Random.Range(0f, 6f);
			if (0f < GuestEvent && GuestEvent <= 1)
			{
				if (LastEvent != "Drink")
				{
					GuestMode = "Going to drink";
				}
			}
			else if (1f < GuestEvent && GuestEvent <= 4f)
			{
				if (LastEvent != "Going to the toilet")
				{
					GuestMode = "Going to the toilet";
				}
			}
			else if (4f < GuestEvent && GuestEvent <= 6f)
			{
				if (LastEvent != "Going to the shower")
				{
					GuestMode = "Going to the shower";
				}
			}
		}
	}

	/// <summary>
	/// Shrinks the guest onto the bed at height 0.45 and marks the bed as occupied. The capsule
	/// radius is local, so 30 at scale 0.01 gives about 0.3 world units of hover target. After 70
	/// seconds it restores size and radius and returns to events only if nothing else changed the
	/// mode meanwhile.
	/// </summary>
	IEnumerator Sleeping()
	{
		transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
		var GuestCollider = gameObject.GetComponent<Collider>() as CapsuleCollider;
		GuestCollider.radius = 30;
		transform.position = new Vector3(Bed.position.x, 0.45f, Bed.position.z);
		var BedScript = Bed.GetComponent("ObjectInfo") as ObjectInfo;
		BedScript.isSleeping = true;
		yield return new WaitForSeconds(70f);
		LastEvent = "Sleep";
		transform.localScale = new Vector3(0.3f, 0.4f, 0.3f);
		GuestCollider.radius = 0.5f;
		BedScript.isSleeping = false;
		if (GuestMode == "Sleeping")
		{
			GuestMode = "Getting an event";
		}
	}

	/// <summary>
	/// Faces the dish, eats for 15 seconds, frees the chair and returns to the event draw.
	/// </summary>
	IEnumerator Eating()
	{ 
		var relativePos = Chair.Find("Dish").position - transform.position;
		var rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
		transform.rotation = rotation;
		yield return new WaitForSeconds(15f);
		Chair.tag = "FreeChair";
		Chair = null;
		LastEvent = "Eat";
		GuestMode = "Getting an event";
	}

	/// <summary>
	/// Faces the toilet's "SeeHere" child, waits 5 seconds, then plays its sound at the global
	/// volume. It returns to events only if the mode is unchanged.
	/// </summary>
	IEnumerator InToilet()
	{
		var relativePos = Toilet.Find("SeeHere").position - transform.position;
		var rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
		transform.rotation = rotation;
		yield return new WaitForSeconds(5f);
		AudioSource audio = Toilet.GetComponent<AudioSource>();
		audio.Play();
		audio.volume = vars.soundsVolume;
		LastEvent = "Going to the toilet";
		if (GuestMode == "In the toilet")
		{
			GuestMode = "Getting an event";
		}
	}
	
	/// <summary>
	/// Turn-on, two loops of running water, then turn-off. Each wait equals the clip's length, so
	/// the shower lasts the sum of those four plays.
	/// </summary>
	IEnumerator InShower()
	{
		var relativePos = Shower.Find("SeeHere").position - transform.position;
		var rotation = Quaternion.LookRotation(new Vector3(relativePos.x, 0, relativePos.z));
		transform.rotation = rotation;

		AudioSource audio = Shower.GetComponent<AudioSource>();

		audio.clip = showerTurnsOn;
		audio.Play();
		audio.volume = vars.soundsVolume;
		yield return new WaitForSeconds(audio.clip.length);

		for (int i = 0; i < 2; i++)
		{
			audio.clip = showerOn;
			audio.Play();
			audio.volume = vars.soundsVolume;
			yield return new WaitForSeconds(audio.clip.length);
		}

		audio.clip = showerTurnsOff;
		audio.Play();
		audio.volume = vars.soundsVolume;
		yield return new WaitForSeconds(audio.clip.length);

		LastEvent = "Going to the shower";
		if (GuestMode == "In the shower")
		{
			GuestMode = "Getting an event";
		}
	}
}
