/*
 * Runs a hired worker as a string-keyed state machine. Start either restores the worker's mode,
 * objective and store number from PlayerPrefs keys built from WorkerID when a save is loading, or
 * registers a new hire in the shared vars counters. Each frame, Update reads WorkerMode and
 * workerObjective and steers the NavMeshAgent toward a tagged supply box, the store, a fixture
 * (fridge, drink machine, cleaner shelf) or a storage place, changing mode once it is within
 * minDist. Fixture and storage targets are public fields that this class reads but, apart from the
 * load path, does not assign. OnMouseDown and OnGUI show an info window with a Fire button, gated
 * by the shared vars.isAWindowOpen flag.
 */
using UnityEngine;
using UnityEngine.AI;

public class AIsimpleworker : MonoBehaviour {

	/// <summary>
	/// Fixture targets. Update tests them with Unity's object truthiness, so a destroyed fixture
	/// counts as absent and the matching branch is skipped.
	/// </summary>
	public Transform StoreFridge;
	public Transform StoreCleanerSelf;
	public Transform StoreDrinkMachine;
	/// <summary>
	/// Cached components, fetched again with GetComponent each time they are used rather than
	/// trusted from an earlier frame.
	/// </summary>
	private Fridge StoreFridgeScript;
	private CleanerSelf StoreCleanerSelfScript;
	private DrinkMachine StoreDrinkMachineScript;
	private VendingMachine StoreVendingMachineScript;
	private NavMeshAgent navComponent;
	public Transform StorePlace;
	public Transform StoragePlace;
	public StoragePlace StoragePlaceScript;
	public Transform Food;
	public Food FoodScript;
	public Transform CleanerThings;
	public CleanerThings CleanerThingsScript;
	public Transform Drinks;
	public Drinks DrinksScript;
	/// <summary>
	/// Set by OnMouseDown and cleared by the x button, by vars.mode changes or on leaving; always
	/// paired with vars.isAWindowOpen.
	/// </summary>
	public bool InformationWindow;
	public Transform ExitFloor;
	/// <summary>
	/// Update compares these exact strings: "Ready to work", "Has food", "Has drinks", "Has
	/// cleaner's things" and "Leaving the hotel". Any other value matches no block, and the worker
	/// stands still.
	/// </summary>
	public string WorkerMode;
	public int WorkerID;
	/// <summary>
	/// Compared against "Food", "Drinks", "Cleaner things" and "StoreThings"; any other value, such
	/// as "Nothing", sends the worker to idle near the store.
	/// </summary>
	public string workerObjective;
	public int StoreID;
	/// <summary>
	/// Used only while workerObjective is "StoreThings"; it picks which named box at the store is
	/// carried to StoragePlace.
	/// </summary>
	public string workerStoreObjective = "Nothing";
	public GameObject food;
	public GameObject cleanerThings;
	public GameObject drinks;
	/// <summary>
	/// Count emptied out of a store box, written into the box spawned at StoragePlace when that
	/// delivery lands.
	/// </summary>
	public int remainingThingsBox;

	/// <summary>
	/// Arrival radius in world units, compared against straight-line Vector3.Distance rather than
	/// the agent's path distance.
	/// </summary>
	public float minDist = 0.75f;

	// Use this for initialization
	private void Start () {
		// Every branch of Update calls SetDestination on this agent, so the GameObject needs a
		// NavMeshAgent.
		navComponent = GetComponent<NavMeshAgent>(); 
		// Sets the field used by the StoreThings runs; the idle branch in Update finds the store
		// again into a local variable of the same name.
		StorePlace = GameObject.FindGameObjectWithTag("Store").transform; 
		// The load path runs only for objects renamed from "Worker". The name is parsed as the ID,
		// so a worker named "3" reads keys such as "saveWorkerMode3" and "SaveStore3". A
		// non-numeric name leaves WorkerID at 0.
		if(MainMenu.load == true && name != "Worker"){
			int.TryParse(name, out WorkerID);
			string saveWorkerMode = "saveWorkerMode" + WorkerID;
			string SaveWorkerObjective = "SaveWorkerObjective" + WorkerID;
			string SaveWorkerStoreObjective = "SaveWorkerStoreObjective" + WorkerID;
			string SaveStore = "SaveStore" + WorkerID;
			WorkerMode = PlayerPrefs.GetString(saveWorkerMode);
			workerObjective = PlayerPrefs.GetString(SaveWorkerObjective);
			workerStoreObjective = PlayerPrefs.GetString(SaveWorkerStoreObjective);
			StoreID = PlayerPrefs.GetInt(SaveStore);
			// After this rename the name is no longer numeric, so the ID exists only in WorkerID
			// from here on.
			name = "Free worker";
			// Only a worker that was not on a store run keeps what it carries. It relinks to the
			// fixture named by kind plus StoreID, e.g. StoreID 2 with "Has food" looks for
			// "Fridge2".
			if(workerStoreObjective == "Nothing"){
				if(WorkerMode == "Has drinks"){
					string miniFridgeName = "MiniFridge" + StoreID;
					if(GameObject.Find(miniFridgeName)){
						StoreDrinkMachine = GameObject.Find(miniFridgeName).transform; 
						StoreDrinkMachineScript = StoreDrinkMachine.GetComponent("DrinkMachine") as DrinkMachine; 
						// Marks the fixture as being served by this worker; Update clears it with
						// null when the supply runs out.
						StoreDrinkMachineScript.Worker = transform;
						name = "Ocuppied worker";
					}
					else{
						// The fixture no longer exists, so the carried goods are dropped and the
						// worker becomes idle.
						WorkerMode = "Ready to work";
					}
				}
				else if(WorkerMode == "Has food"){
					string fridgeName = "Fridge" + StoreID;
					if(GameObject.Find(fridgeName)){
						StoreFridge = GameObject.Find(fridgeName).transform; 
						StoreFridgeScript = StoreFridge.GetComponent("Fridge") as Fridge; 
						StoreFridgeScript.Worker = transform;
						name = "Ocuppied worker";
					}
					else{
						WorkerMode = "Ready to work";
					}
				}
				else if(WorkerMode == "Has cleaner's things"){
					string cleanerSelfName = "CleanerSelf" + StoreID;
					if(GameObject.Find(cleanerSelfName)){
						StoreCleanerSelf = GameObject.Find(cleanerSelfName).transform; 
						StoreCleanerSelfScript = StoreCleanerSelf.GetComponent("CleanerSelf") as CleanerSelf; 
						StoreCleanerSelfScript.Worker = transform;
						name = "Ocuppied worker";
					}
					else{
						WorkerMode = "Ready to work";
					}
				}
				else{
					WorkerMode = "Ready to work";
				}
			}
			else{
				// A worker saved mid store run is fully reset; the box count it was carrying is
				// not restored.
				workerStoreObjective = "Nothing";
				WorkerMode = "Ready to work";
				name = "Free worker";
				workerObjective = "Nothing";
			}
		}
		else{
			// A new hire adds 10 to the hourly cost, which the leaving step subtracts again. It
			// takes the incremented vars.workers as its ID. Leaving decrements
			// vars.totalSimpleworkers rather than vars.workers, so this code does not hand a
			// departed worker's ID out again.
			vars.workersMoneyPerHour += 10;
			vars.workers++;
			WorkerID = vars.workers;
			WorkerMode = "Ready to work";
			name = "Free worker";
		}
	}
	void OnMouseDown () {
		// Opens only if no window from any object is already open, so only one info window shows
		// at a time.
		if(!InformationWindow && !vars.isAWindowOpen){
			InformationWindow = true;
			vars.isAWindowOpen = true;
		}
	}

	void OnGUI () {
		if(InformationWindow){
			// A 200x200 box centred on screen, titled with the GameObject name, which shows "Free
			// worker" or "Ocuppied worker".
			GUI.Box (new Rect(Screen.width / 2 - 100, Screen.height / 2 - 100, 200, 200), name);
			if (GUI.Button(new Rect(Screen.width / 2 + 75,Screen.height / 2 - 95,20,20), "x")) {
				InformationWindow = false;
				vars.isAWindowOpen = false;
			}
			GUI.Label (new Rect(Screen.width / 2 - 85, Screen.height / 2 - 70, 150, 25), WorkerMode); 
			GUI.Label (new Rect(Screen.width / 2 - 85, Screen.height / 2 - 50, 100, 25), "10€ / day");
			GUI.Label (new Rect(Screen.width / 2 - 85, Screen.height / 2 - 30, 100, 25), "Max level");
			// Firing only switches the mode; pay and count are adjusted, and the object destroyed,
			// once Update walks it to ExitFloor.
			if (GUI.Button(new Rect(Screen.width / 2 - 57, Screen.height / 2 + 25, 115, 25), "Fire")) {
				WorkerMode = "Leaving the hotel";
			}
			GUI.Label (new Rect(Screen.width / 2 - 30, Screen.height / 2 + 60, 100, 25), "Can't promote"); 
		}
	}
		
	// Update is called once per frame
	void Update () {
		// Idle worker: runs one fetch per frame, chosen by workerObjective, and only while the
		// matching target still exists.
		if(WorkerMode == "Ready to work"){
			if(workerObjective == "Food" && StoreFridge){
				// The first object with the tag is found again every frame. The look rotation
				// drops the y difference so the worker turns only around the vertical axis. On
				// arrival one unit leaves the box, and the fixture later gains 5.
				if(GameObject.FindGameObjectWithTag("FoodBox")){
					Food = GameObject.FindGameObjectWithTag("FoodBox").transform; 
					float dist = Vector3.Distance(Food.position, transform.position);
					navComponent.SetDestination(Food.position);
					Vector3 diff = Food.position - transform.position;
					Quaternion rotation = Quaternion.LookRotation(new Vector3(diff.x, 0, diff.z));
					transform.rotation = rotation;
					if(dist <= minDist){
						FoodScript = Food.GetComponent("Food") as Food; 
						// The "Has food" block below runs in this same frame, so delivery steering
						// starts right away.
						WorkerMode = "Has food";
						FoodScript.food -= 1;
					}
				}
				else{
					// No food box is left, so the fixture is released and the worker goes idle.
					if(StoreFridge){
						StoreFridgeScript = StoreFridge.GetComponent("Fridge") as Fridge; 
						StoreFridgeScript.Worker = null;
					}
					workerObjective = "Nothing";
					WorkerMode = "Ready to work";
					name = "Free worker";
				}
			}
			else if(workerObjective == "Drinks" && StoreDrinkMachine){
				if(GameObject.FindGameObjectWithTag("Drinks")){
					Drinks = GameObject.FindGameObjectWithTag("Drinks").transform; 
					float dist = Vector3.Distance(Drinks.position, transform.position);
					navComponent.SetDestination(Drinks.position);
					Vector3 diff = Drinks.position - transform.position;
					Quaternion rotation = Quaternion.LookRotation(new Vector3(diff.x, 0, diff.z));
					transform.rotation = rotation;
					if(dist <= minDist){
						DrinksScript = Drinks.GetComponent("Drinks") as Drinks; 
						WorkerMode = "Has drinks";
						DrinksScript.drinks -= 1;
					}
				}
				else{
					// The drink target may carry a DrinkMachine or a VendingMachine. DrinkMachine
					// is tried first, and VendingMachine is used when that comes back null.
					StoreDrinkMachineScript = StoreDrinkMachine.GetComponent("DrinkMachine") as DrinkMachine; 
					if(StoreDrinkMachineScript){
						StoreDrinkMachineScript.Worker = null;
					}
					else{
						StoreVendingMachineScript = StoreDrinkMachine.GetComponent("VendingMachine") as VendingMachine; 
						StoreVendingMachineScript.Worker = null;
					}
					workerObjective = "Nothing";
					WorkerMode = "Ready to work";
					name = "Free worker";
				}
			}
			else if(workerObjective == "Cleaner things" && StoreCleanerSelf){
				if(GameObject.FindGameObjectWithTag("CleanerThings")){
					CleanerThings = GameObject.FindGameObjectWithTag("CleanerThings").transform; 
					float dist = Vector3.Distance(CleanerThings.position, transform.position);
					navComponent.SetDestination(CleanerThings.position);
					Vector3 diff = CleanerThings.position - transform.position;
					Quaternion rotation = Quaternion.LookRotation(new Vector3(diff.x, 0, diff.z));
					transform.rotation = rotation;
					if(dist <= minDist){
						CleanerThingsScript = CleanerThings.GetComponent("CleanerThings") as CleanerThings; 
						WorkerMode = "Has cleaner's things";
						CleanerThingsScript.cleanerThings -= 1;
					}
				}
				else{
					if(StoreCleanerSelf){
						StoreCleanerSelfScript = StoreCleanerSelf.GetComponent("CleanerSelf") as CleanerSelf; 
						StoreCleanerSelfScript.Worker = null;
					}
					workerObjective = "Nothing";
					WorkerMode = "Ready to work";
					name = "Free worker";
				}
			}
			else if(workerObjective == "StoreThings" && StoragePlace){
				if(workerStoreObjective == "Cleaner things"){
					if(GameObject.Find("OnStoreCleanerThings")){
						CleanerThings = GameObject.Find("OnStoreCleanerThings").transform; 
						float dist = Vector3.Distance(StorePlace.position, transform.position);
						navComponent.SetDestination(StorePlace.position);
						Vector3 diff = StorePlace.position - transform.position;
						Quaternion rotation = Quaternion.LookRotation(new Vector3(diff.x, 0, diff.z));
						transform.rotation = rotation;
						if(dist <= minDist){
							CleanerThingsScript = CleanerThings.GetComponent("CleanerThings") as CleanerThings; 
							WorkerMode = "Has cleaner's things";
							remainingThingsBox = CleanerThingsScript.cleanerThings;
							CleanerThingsScript.cleanerThings = 0;
						}
					}
					else{
						// The named box is gone, so the storage place is released and both
						// objectives are cleared.
						if(StoragePlace){
							StoragePlaceScript = StoragePlace.GetComponent("StoragePlace") as StoragePlace; 
							StoragePlaceScript.Worker = null;
						}
						workerObjective = "Nothing";
						workerStoreObjective = "Nothing";
						WorkerMode = "Ready to work";
						name = "Free worker";
					}
				}
				else if(workerStoreObjective == "Drinks"){
					if(GameObject.Find("OnStoreDrinks")){
						Drinks = GameObject.Find("OnStoreDrinks").transform; 
						float dist = Vector3.Distance(StorePlace.position, transform.position);
						navComponent.SetDestination(StorePlace.position);
						Vector3 diff = StorePlace.position - transform.position;
						Quaternion rotation = Quaternion.LookRotation(new Vector3(diff.x, 0, diff.z));
						transform.rotation = rotation;
						if(dist <= minDist){
							DrinksScript = Drinks.GetComponent("Drinks") as Drinks; 
							WorkerMode = "Has drinks";
							remainingThingsBox = DrinksScript.drinks;
							DrinksScript.drinks = 0;
						}
					}
					else{
						if(StoragePlace){
							StoragePlaceScript = StoragePlace.GetComponent("StoragePlace") as StoragePlace; 
							StoragePlaceScript.Worker = null;
						}
						workerObjective = "Nothing";
						workerStoreObjective = "Nothing";
						WorkerMode = "Ready to work";
						name = "Free worker";
					}
				}
				else if(workerStoreObjective == "Food"){
					if(GameObject.Find("OnStoreFood")){
						Food = GameObject.Find("OnStoreFood").transform; 
						float dist = Vector3.Distance(StorePlace.position, transform.position);
						navComponent.SetDestination(StorePlace.position);
						Vector3 diff = StorePlace.position - transform.position;
						Quaternion rotation = Quaternion.LookRotation(new Vector3(diff.x, 0, diff.z));
						transform.rotation = rotation;
						if(dist <= minDist){
							FoodScript = Food.GetComponent("Food") as Food; 
							WorkerMode = "Has food";
							remainingThingsBox = FoodScript.food;
							FoodScript.food = 0;
						}
					}
					else{
						if(StoragePlace){
							StoragePlaceScript = StoragePlace.GetComponent("StoragePlace") as StoragePlace; 
							StoragePlaceScript.Worker = null;
						}
						workerObjective = "Nothing";
						workerStoreObjective = "Nothing";
						WorkerMode = "Ready to work";
						name = "Free worker";
					}
				}
			}
			else{
				// With no objective the worker drifts back to the store, and re-paths only while
				// more than 1 unit away.
				name = "Free worker";
				Transform StorePlace = GameObject.FindGameObjectWithTag("Store").transform; 
				if(StorePlace){
					float dist = Vector3.Distance(StorePlace.position, transform.position);
					if(dist > 1){
						navComponent.SetDestination(StorePlace.position);
						Vector3 diff = StorePlace.position - transform.position;
						Quaternion rotation = Quaternion.LookRotation(new Vector3(diff.x, 0, diff.z));
						transform.rotation = rotation;
					}
				}
			}
		}
		// If a fridge target is set, delivery goes there and adds 5. Otherwise the load goes to
		// StoragePlace. A worker on a store run therefore reaches StoragePlace only when no fridge
		// is assigned.
		if(WorkerMode == "Has food"){
			if(StoreFridge){
				float dist = Vector3.Distance(StoreFridge.position, transform.position);
				navComponent.SetDestination(StoreFridge.position);
				Vector3 diff = StoreFridge.position - transform.position;
				Quaternion rotation = Quaternion.LookRotation(new Vector3(diff.x, 0, diff.z));
				transform.rotation = rotation;
				if(dist <= minDist){
					StoreFridgeScript = StoreFridge.GetComponent("Fridge") as Fridge; 
					StoreFridgeScript.remainingFood += 5;
					WorkerMode = "Ready to work";
				}
				else if(StoreFridge == null){
					WorkerMode = "Ready to work";
					name = "Free worker";
				}
			}
			else if(StoragePlace){
				float dist = Vector3.Distance(StoragePlace.position, transform.position);
				navComponent.SetDestination(StoragePlace.position);
				Vector3 diff = StoragePlace.position - transform.position;
				Quaternion rotation = Quaternion.LookRotation(new Vector3(diff.x, 0, diff.z));
				transform.rotation = rotation;
				if(dist <= minDist){
					StoragePlaceScript = StoragePlace.GetComponent("StoragePlace") as StoragePlace; 
					StoragePlaceScript.hasThings = true;
					StoragePlaceScript.storeThing = "Food";
					// Spawns a box from the food prefab at the storage place and parents it there.
					// The name "OnStoragePlaceFood" is set for later lookup, and the count carried
					// from the store is copied in. StoragePlace is flagged with hasThings and
					// storeThing.
					GameObject storedThing = Instantiate(food, StoragePlace.position, StoragePlace.rotation);
					storedThing.name = "OnStoragePlaceFood";
					storedThing.transform.parent = StoragePlace;
					StoragePlaceScript.storedThing = storedThing;
					FoodScript = storedThing.GetComponent("Food") as Food;
					FoodScript.storagePlace = StoragePlace;
					FoodScript.food = remainingThingsBox;
					WorkerMode = "Ready to work";
				}
				else if(StoragePlace == null){
					WorkerMode = "Ready to work";
					name = "Free worker";
				}
			}
			else{
				// Neither target exists, so the carried goods are dropped and the worker goes
				// idle.
				WorkerMode = "Ready to work";
				name = "Free worker";
			}	
		}
		if(WorkerMode == "Has drinks"){
			if(StoreDrinkMachine){
				float dist = Vector3.Distance(StoreDrinkMachine.position, transform.position);
				navComponent.SetDestination(StoreDrinkMachine.position);
				Vector3 diff = StoreDrinkMachine.position - transform.position;
				Quaternion rotation = Quaternion.LookRotation(new Vector3(diff.x, 0, diff.z));
				transform.rotation = rotation;
				if(dist <= minDist){
					// Vending machines are recognised by GameObject name, since their refill
					// counter lives on a different component than DrinkMachine's.
					if(StoreDrinkMachine.name == "EmptyVendingMachine" || StoreDrinkMachine.name == "VendingMachine"){
						StoreVendingMachineScript = StoreDrinkMachine.GetComponent("VendingMachine") as VendingMachine; 
						StoreVendingMachineScript.remainingDrinks += 5;
					}
					else{
						StoreDrinkMachineScript = StoreDrinkMachine.GetComponent("DrinkMachine") as DrinkMachine; 
						StoreDrinkMachineScript.remainingDrinks += 5;
					}
					WorkerMode = "Ready to work";
				}
				else if(StoreDrinkMachine == null){
					WorkerMode = "Ready to work";
					name = "Free worker";
				}
			}
			else if(StoragePlace){
				float dist = Vector3.Distance(StoragePlace.position, transform.position);
				navComponent.SetDestination(StoragePlace.position);
				Vector3 diff = StoragePlace.position - transform.position;
				Quaternion rotation = Quaternion.LookRotation(new Vector3(diff.x, 0, diff.z));
				transform.rotation = rotation;
				if(dist <= minDist){
					StoragePlaceScript = StoragePlace.GetComponent("StoragePlace") as StoragePlace; 
					StoragePlaceScript.hasThings = true;
					StoragePlaceScript.storeThing = "Drinks";
					// Same hand-off as the food case, using the drinks prefab and the name
					// "OnStoragePlaceDrinks".
					GameObject storedThing = Instantiate(drinks, StoragePlace.position, StoragePlace.rotation);
					storedThing.name = "OnStoragePlaceDrinks";
					storedThing.transform.parent = StoragePlace;
					StoragePlaceScript.storedThing = storedThing;
					DrinksScript = storedThing.GetComponent("Drinks") as Drinks;
					DrinksScript.storagePlace = StoragePlace;
					DrinksScript.drinks = remainingThingsBox;
					WorkerMode = "Ready to work";
				}
				else if(StoragePlace == null){
					WorkerMode = "Ready to work";
					name = "Free worker";
				}
			}
			else{
				WorkerMode = "Ready to work";
				name = "Free worker";
			}	
		}
		if(WorkerMode == "Has cleaner's things"){
			if(StoreCleanerSelf){
				float dist = Vector3.Distance(StoreCleanerSelf.position, transform.position);
				navComponent.SetDestination(StoreCleanerSelf.position);
				Vector3 diff = StoreCleanerSelf.position - transform.position;
				Quaternion rotation = Quaternion.LookRotation(new Vector3(diff.x, 0, diff.z));
				transform.rotation = rotation;
				if(dist <= minDist){
					StoreCleanerSelfScript = StoreCleanerSelf.GetComponent("CleanerSelf") as CleanerSelf; 
					// Each delivery adds a fixed 5, however many units were taken from the box.
					StoreCleanerSelfScript.remainingCleanerThings += 5;
					WorkerMode = "Ready to work";
				}
				else if(StoreCleanerSelf == null){
					WorkerMode = "Ready to work";
					name = "Free worker";
				}
			}
			else if(StoragePlace){
				float dist = Vector3.Distance(StoragePlace.position, transform.position);
				navComponent.SetDestination(StoragePlace.position);
				Vector3 diff = StoragePlace.position - transform.position;
				Quaternion rotation = Quaternion.LookRotation(new Vector3(diff.x, 0, diff.z));
				transform.rotation = rotation;
				if(dist <= minDist){
					StoragePlaceScript = StoragePlace.GetComponent("StoragePlace") as StoragePlace; 
					StoragePlaceScript.hasThings = true;
					StoragePlaceScript.storeThing = "CleanerThings";
					// Same hand-off as the food case, using the cleaner prefab and storeThing
					// "CleanerThings".
					GameObject storedThing = Instantiate(cleanerThings, StoragePlace.position, StoragePlace.rotation);
					storedThing.name = "OnStoragePlaceCleanerThings";
					storedThing.transform.parent = StoragePlace;
					StoragePlaceScript.storedThing = storedThing;
					CleanerThingsScript = storedThing.GetComponent("CleanerThings") as CleanerThings;
					CleanerThingsScript.storagePlace = StoragePlace;
					CleanerThingsScript.cleanerThings = remainingThingsBox;
					WorkerMode = "Ready to work";
				}
				else if(StoragePlace == null){
					WorkerMode = "Ready to work";
					name = "Free worker";
				}
			}
			else{
				WorkerMode = "Ready to work";
				name = "Free worker";
			}	
		}
		// Leaving keeps the worker marked occupied and finds the exit tag again every frame.
		if(WorkerMode == "Leaving the hotel"){
			name = "Ocuppied worker";
			ExitFloor = GameObject.FindGameObjectWithTag("ExitFloor").transform; 
			if(ExitFloor){
				float dist = Vector3.Distance(ExitFloor.position, transform.position);
				navComponent.SetDestination(ExitFloor.position);
				Vector3 diff = ExitFloor.position - transform.position;
				Quaternion rotation = Quaternion.LookRotation(new Vector3(diff.x, 0, diff.z));
				transform.rotation = rotation;
				if(dist <= minDist){
					// The 10 per hour added at hire is undone. Destroy takes effect at the end of
					// the frame, so the lines after it still run and free the shared window flag
					// if this worker's window was open.
					vars.workersMoneyPerHour -= 10;
					vars.totalSimpleworkers -= 1;
					Destroy (gameObject);
					if(InformationWindow == true){
						vars.isAWindowOpen = false;
					}
				}
			}
		}
		// Whenever vars.mode is anything other than "None", the window is forced shut every frame,
		// which also frees the shared flag.
		if(vars.mode != "None"){
			InformationWindow = false;
			vars.isAWindowOpen = false;
		}
	}
}
