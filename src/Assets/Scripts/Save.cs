/*
 * Saves the hotel's walls, floors, furniture, staff and guests to PlayerPrefs when Ctrl+S is
 * pressed, and rebuilds them in Start when MainMenu.load is set. Update finds every GameObject
 * with a given tag and writes flat keys. Most keys end in a 1-based running index or in the
 * character's own ID, and each category also gets a count key such as "WallNumber" or
 * "GuestBoxNumber". Start reads each count, loops over the same keys and instantiates the matching
 * prefab from the inspector fields. It then copies saved state onto the spawned ObjectInfo,
 * StoragePlace, Food, Drinks, CleanerThings or guest components. The save and load halves share
 * only the key strings and the counter fields, so a key renamed or added on one side must change
 * on the other.
 */
using UnityEngine;


/// <summary>
/// Unity calls Start once before the component's first Update, and calls Update every frame; the
/// public GameObject fields are prefabs assigned in the inspector, and the int fields serve as loop
/// counters for both loading and saving.
/// </summary>
public class Save : MonoBehaviour {

		public GameObject WallToBuild;
		/// <summary>
		/// 1-based wall counter: Start advances it from its current value while loading, and Update
		/// resets it to 0 before numbering walls for a save.
		/// </summary>
		public int wallNumber;
		/// <summary>
		/// Plays the same role as wallNumber for objects tagged "Object" and for every per-object
		/// key built from it.
		/// </summary>
		public int objectNumber;
		public GameObject WorkerObject;
		/// <summary>
		/// Each staff and guest category has a pair of counters: the BoxNumber field counts
		/// characters written during a save and is stored as that category's count key, and the
		/// SavedNumber field counts slots read back during a load.
		/// </summary>
		public int WorkerBoxNumber, WorkerSavedNumber;
		public GameObject ReceptionistObject;
		public int ReceptionistBoxNumber, ReceptionistSavedNumber;
		public GameObject CookerObject;
		public int CookerBoxNumber, CookerSavedNumber;
		public GameObject CleanerObject;
		public int CleanerBoxNumber, CleanerSavedNumber;
		public GameObject CivilianObject;
		public int GuestBoxNumber, GuestSavedNumber;

		public GameObject Door;
		public GameObject Reception;
		public GameObject Bed;
		public GameObject RestaurantBar;
		public GameObject CookerTable;
		public GameObject Freezer;
		public GameObject Table;
		public GameObject Plant;
		public GameObject Light;
		public GameObject RoofLight;
		public GameObject CleanerSelf;
		public GameObject DrinkMachine;
		public GameObject Toilet, Shower, RoomLabel, OutdoorLight, GlassDoor, Towel, Sink, Tree, Nightstand, Paperbin, JackLantern, StoragePlace, ChristmasLights, ChristmasTree, ChristmasGifts, Fence, CornerFence, VendingMachine, Window, HotelCertificate, Bin, Sofa, Picture, TableTwo;

		

		/// <summary>
		/// Prefabs spawned on top of a StoragePlace to stand for its stored contents when a save
		/// with hasStoredThings set to 1 is loaded.
		/// </summary>
		public GameObject food, drinks, cleanerThings;

		/// <summary>
		/// Holds the object spawned in the current pass of the object loop, so the later steps of
		/// that pass can reach its ObjectInfo and StoragePlace components and rename it.
		/// </summary>
		public GameObject temporalObject;

		void Start () {
			
			// Loading runs only when the main menu set this flag; otherwise the scene starts with
			// whatever it already contains.
			if (MainMenu.load) {

				// PlayerPrefs.GetInt returns 0 for a missing key, so this guard skips loading when
				// no save exists; it is needed because a do-while body runs at least once.
				if (PlayerPrefs.GetInt( "WallNumber") > 0) {
					// With WallNumber = 3 the counter takes 1, 2 and 3, reading saveXwall1 through
					// saveXwall3, and the test 3 < 3 ends the loop. Higher-indexed keys left by an
					// earlier, larger save are never read, because the count bounds the loop.
					do {	
						wallNumber++;
						string saveXwall = "saveXwall" +wallNumber;
						string saveZwall = "saveZwall" +wallNumber;
						string saveRotationwall = "saveRotationwall" +wallNumber;
						// Walls sit on the ground plane at y = 0 and turn only about the vertical
						// axis, which matches the x, z and yaw that Update stores for them.
						Instantiate(WallToBuild, new Vector3(PlayerPrefs.GetFloat(saveXwall),0,PlayerPrefs.GetFloat(saveZwall)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationwall),0));
					} while(wallNumber < PlayerPrefs.GetInt("WallNumber"));
				}

				if (PlayerPrefs.GetInt( "ObjectNumber") > 0) {
					do {
						objectNumber++;
						string saveXobject = "saveXobject" +objectNumber;
						string saveZobject = "saveZobject" +objectNumber;
						string saveRotationObject = "saveRotationObject" +objectNumber;
						// The type string read through this key was written from
						// ObjectInfo.objectType at save time, and it selects the prefab in the
						// chain below by exact, case-sensitive comparison.
						string saveObjectType = "saveObjectType" +objectNumber;
						
						// Each branch spawns the prefab whose field has the same name as the saved
						// type, at the saved x and z with y = 0 and the saved yaw. A new furniture
						// type needs a prefab field here and a matching branch.
						if (PlayerPrefs.GetString(saveObjectType) == "Table") {temporalObject = Instantiate(Table, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "Plant") {temporalObject = Instantiate(Plant, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "RoofLight") {temporalObject = Instantiate(RoofLight, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "Light") {temporalObject = Instantiate(Light, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "RestaurantBar") {temporalObject = Instantiate(RestaurantBar, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "Door") {temporalObject = Instantiate(Door, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "Freezer") {temporalObject = Instantiate(Freezer, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "CleanerSelf") {temporalObject = Instantiate(CleanerSelf, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "CookerTable") {temporalObject = Instantiate(CookerTable, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "DrinkMachine") {temporalObject = Instantiate(DrinkMachine, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "Bed") {temporalObject = Instantiate(Bed, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "Reception") {temporalObject = Instantiate(Reception, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "GlassDoor") {temporalObject = Instantiate(GlassDoor, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "RoomLabel") {temporalObject = Instantiate(RoomLabel, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}	
						else if (PlayerPrefs.GetString(saveObjectType) == "Shower") {temporalObject = Instantiate(Shower, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "Toilet") {temporalObject = Instantiate(Toilet, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}	
						else if (PlayerPrefs.GetString(saveObjectType) == "Towel") {temporalObject = Instantiate(Towel, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}	
						else if (PlayerPrefs.GetString(saveObjectType) == "OutdoorLight") {temporalObject = Instantiate(OutdoorLight, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}	
						else if (PlayerPrefs.GetString(saveObjectType) == "Sink") {temporalObject = Instantiate(Sink, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}	
						else if (PlayerPrefs.GetString(saveObjectType) == "Tree") {temporalObject = Instantiate(Tree, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "Nightstand") {temporalObject = Instantiate(Nightstand, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "Paperbin") {temporalObject = Instantiate(Paperbin, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "JackLantern") {temporalObject = Instantiate(JackLantern, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "StoragePlace") {temporalObject = Instantiate(StoragePlace, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "ChristmasLights") {temporalObject = Instantiate(ChristmasLights, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "ChristmasTree") {temporalObject = Instantiate(ChristmasTree, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "ChristmasGifts") {temporalObject = Instantiate(ChristmasGifts, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "Fence") {temporalObject = Instantiate(Fence, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "CornerFence") {temporalObject = Instantiate(CornerFence, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "VendingMachine") {temporalObject = Instantiate(VendingMachine, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "Window") {temporalObject = Instantiate(Window, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "HotelCertificate") {temporalObject = Instantiate(HotelCertificate, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "Bin") {temporalObject = Instantiate(Bin, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "Sofa") {temporalObject = Instantiate(Sofa, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "Picture") {temporalObject = Instantiate(Picture, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
						else if (PlayerPrefs.GetString(saveObjectType) == "TableTwo") {temporalObject = Instantiate(TableTwo, new Vector3(PlayerPrefs.GetFloat(saveXobject),0,PlayerPrefs.GetFloat(saveZobject)), Quaternion.Euler(0,PlayerPrefs.GetFloat(saveRotationObject),0));}
					
						
					
						// Each spawned prefab must carry an ObjectInfo component, since its fields
						// are set directly here and below. The spawned object's Awake has already
						// run inside Instantiate, but its Start has not, so the values set here
						// are in place before its Start runs.
						ObjectInfo temporalObjectInfo = temporalObject.GetComponent("ObjectInfo") as ObjectInfo;
						temporalObjectInfo.isLoaded =true;

					
						// These five types keep a stock count in remainingThings; this list has to
						// match the one in Update's save branch, or the saveRemThingsobject key
						// for that index is missing and GetInt returns 0.
						if (PlayerPrefs.GetString(saveObjectType) == "RestaurantBar" || PlayerPrefs.GetString(saveObjectType) == "Freezer"  || PlayerPrefs.GetString(saveObjectType) == "CleanerSelf"  || PlayerPrefs.GetString(saveObjectType) == "DrinkMachine" || PlayerPrefs.GetString(saveObjectType) == "VendingMachine") {
							string saveRemThings= "saveRemThingsobject" +objectNumber;
							temporalObjectInfo.remainingThings = PlayerPrefs.GetInt(saveRemThings);
						}

						// Any value other than 1, including the 0 that a missing key returns,
						// treats the object as not belonging to a room.
						string isARoomObject = "isARoomObject" +objectNumber;
						int isARoomObjectSave =PlayerPrefs.GetInt (isARoomObject);
						if (isARoomObjectSave == 1) {
					
							string saveIsInRoomobject = "saveIsInRoomobject" +objectNumber;
							temporalObjectInfo.isInRoom = PlayerPrefs.GetInt (saveIsInRoomobject);
							temporalObjectInfo.isAnObjectRoom = true;
							// Room objects are renamed to their type plus room number, so a Bed in
							// room 4 becomes "Bed 4".
							temporalObject.name = PlayerPrefs.GetString(saveObjectType) + " " + PlayerPrefs.GetInt (saveIsInRoomobject);
							if (PlayerPrefs.GetString (saveObjectType) == "Bed") {
								string saveIsBedDirty = "saveIsDirty" + objectNumber;
								if (PlayerPrefs.GetInt (saveIsBedDirty) == 1) {
									temporalObjectInfo.isDirty = true;
									// For a dirty bed this overwrites the name set just above with
									// "Dirty " plus the room number, so a dirty bed in room 4
									// becomes "Dirty 4".
									temporalObject.name = "Dirty " + PlayerPrefs.GetInt (saveIsInRoomobject);
								} else
									temporalObjectInfo.isDirty = false;
							}
					
						}
					
						// Storage places restore their StorageType string. When hasStoredThings is
						// 1, they also spawn one stored item from the matching prefab at the
						// storage place's own position and rotation.
						if (PlayerPrefs.GetString(saveObjectType) == "StoragePlace" ) {

							StoragePlace temporalStoragePlace = temporalObject.GetComponent("StoragePlace") as StoragePlace;

							string saveStorageType = "StorageType" + objectNumber;
							temporalStoragePlace.StorageType = PlayerPrefs.GetString(saveStorageType);

							string saveHasStoredThings = "hasStoredThings" + objectNumber;

							if (PlayerPrefs.GetInt(saveHasStoredThings) == 1) {

								temporalStoragePlace.hasThings = true;

								string saveStoredThings = "storedThings" + objectNumber;

								// storedThings holds "Food", "Drinks" or "CleanerThings"; each
								// branch restores the item's remaining amount from the
								// storedThingRemaining key of the same index, and any other string
								// leaves hasThings true with no item spawned.
								if (PlayerPrefs.GetString(saveStoredThings) == "Food") {

									GameObject temporalGameObject;

									temporalGameObject = Instantiate (food, temporalObject.transform.position, temporalObject.transform.rotation);

									Food temporalFood = temporalGameObject.GetComponent ("Food") as Food;

									string saveStoredThingRemaining = "storedThingRemaining" + objectNumber;
									temporalFood.food = PlayerPrefs.GetInt (saveStoredThingRemaining);
									temporalGameObject.name = "OnStoragePlaceFood";
									// The item keeps the storage place's Transform and the storage
									// place keeps the item's GameObject, so each can reach the
									// other after loading.
									temporalFood.storagePlace = temporalObject.transform;
									temporalStoragePlace.storedThing = temporalGameObject;
								
								} else if (PlayerPrefs.GetString(saveStoredThings) == "Drinks") {
								
									GameObject temporalGameObject;

									temporalGameObject = Instantiate(drinks, temporalObject.transform.position, temporalObject.transform.rotation);

									Drinks temporalDrinks= temporalGameObject.GetComponent("Drinks") as Drinks;

									string saveStoredThingRemaining = "storedThingRemaining" + objectNumber;
									temporalDrinks.drinks = PlayerPrefs.GetInt(saveStoredThingRemaining);	
									temporalGameObject.name = "OnStoragePlaceDrinks";
									temporalDrinks.storagePlace = temporalObject.transform;
									temporalStoragePlace.storedThing = temporalGameObject;
								}else if (PlayerPrefs.GetString(saveStoredThings) == "CleanerThings") {

									GameObject temporalGameObject;

									temporalGameObject = Instantiate(cleanerThings, temporalObject.transform.position, temporalObject.transform.rotation);

									CleanerThings temporalCleanerThings= temporalGameObject.GetComponent("CleanerThings") as CleanerThings;

									string saveStoredThingRemaining = "storedThingRemaining" + objectNumber;
									temporalCleanerThings.cleanerThings = PlayerPrefs.GetInt(saveStoredThingRemaining);	
									temporalGameObject.name = "OnStoragePlaceCleanerThings";
									temporalCleanerThings.storagePlace = temporalObject.transform;
									temporalStoragePlace.storedThing = temporalGameObject;
								}
							}
						}


					} while(objectNumber < PlayerPrefs.GetInt("ObjectNumber"));
				}


				//Loading Workers
				if (PlayerPrefs.GetInt( "WorkerBoxNumber") > 0) {
					// Workers are read in two steps: slot n gives the key SaveWorkernID, whose
					// value is the worker's own ID, and that ID then names the position keys. With
					// SaveWorker1ID = 7, the first worker is placed from saveXwor7 and saveZwor7.
					do {	
						WorkerSavedNumber++;
						string SaveID = "SaveWorker" + WorkerSavedNumber + "ID";
						int IDworker = PlayerPrefs.GetInt (SaveID);

						string saveXworker = "saveXwor" + IDworker;
						string saveZworker = "saveZwor" + IDworker;

						GameObject temporalWorker;
						// Staff spawn at a fixed height of 0.4 with no rotation, because only x
						// and z were saved.
						temporalWorker = Instantiate(WorkerObject, new Vector3(PlayerPrefs.GetFloat(saveXworker),0.4f,PlayerPrefs.GetFloat(saveZworker)), Quaternion.Euler(0,0,0));
					
						// The GameObject is named after its ID, so worker 7 becomes "7".
						temporalWorker.name = "" + IDworker;

					} while(WorkerSavedNumber < PlayerPrefs.GetInt("WorkerBoxNumber"));
				}

				// Receptionists use the same slot-then-ID lookup as workers, through
				// SaveReceptionistnID and the saveXrec and saveZrec keys.
				if (PlayerPrefs.GetInt( "ReceptionistBoxNumber") > 0) {
					do {	
						ReceptionistSavedNumber++;
						string SaveID = "SaveReceptionist" + ReceptionistSavedNumber + "ID";
						int IDreceptionist = PlayerPrefs.GetInt (SaveID);

						string saveXreceptionist = "saveXrec" + IDreceptionist;
						string saveZreceptionist = "saveZrec" + IDreceptionist;

						GameObject temporalReceptionist;
						temporalReceptionist = Instantiate(ReceptionistObject, new Vector3(PlayerPrefs.GetFloat(saveXreceptionist),0.4f,PlayerPrefs.GetFloat(saveZreceptionist)), Quaternion.Euler(0,0,0));
					
						temporalReceptionist.name = "" + ReceptionistSavedNumber;

					} while(ReceptionistSavedNumber < PlayerPrefs.GetInt("ReceptionistBoxNumber"));
				}

				// Cookers use SaveCookernID and the saveXcoo and saveZcoo keys; here only their
				// position and name are restored from what Update wrote.
				if (PlayerPrefs.GetInt( "CookerBoxNumber") > 0) {
					do {	
						CookerSavedNumber++;

						string SaveID = "SaveCooker"+CookerSavedNumber+"ID";
						int ID = PlayerPrefs.GetInt (SaveID);

						string saveXCooker = "saveXcoo"+ ID ;
						string saveZCooker = "saveZcoo"+ ID ;

						GameObject temporalCooker;
						temporalCooker = Instantiate(CookerObject, new Vector3(PlayerPrefs.GetFloat(saveXCooker),0.4f,PlayerPrefs.GetFloat(saveZCooker)), Quaternion.Euler(0,0,0));
						temporalCooker.name = "" + ID;

					} while(CookerSavedNumber < PlayerPrefs.GetInt("CookerBoxNumber"));
				}

				// Cleaners use SaveCleanernID and the saveXcle and saveZcle keys, restoring
				// position and name the same way as cookers.
				if (PlayerPrefs.GetInt( "CleanerBoxNumber") > 0) {
					do {	
						CleanerSavedNumber++;
						string SaveID = "SaveCleaner" + CleanerSavedNumber + "ID";
						int ID = PlayerPrefs.GetInt (SaveID);

						string saveXCleaner = "saveXcle" + ID;
						string saveZCleaner = "saveZcle" + ID;					
						GameObject temporalCleaner;
						temporalCleaner = Instantiate(CleanerObject, new Vector3(PlayerPrefs.GetFloat(saveXCleaner),0.4f,PlayerPrefs.GetFloat(saveZCleaner)), Quaternion.Euler(0,0,0));
						temporalCleaner.name = "" + ID ;

					} while(CleanerSavedNumber < PlayerPrefs.GetInt("CleanerBoxNumber"));
				}

				//LoadingGuests			
				if (PlayerPrefs.GetInt("GuestBoxNumber") > 0) {
					// Guests use the same slot-then-ID lookup through SaveGuestnID and the
					// saveXgue and saveZgue keys; the saveGGM string then decides which behaviour
					// component runs.
					do {	
						GuestSavedNumber++;				

						string SaveID = "SaveGuest" + GuestSavedNumber + "ID";
						int ID= PlayerPrefs.GetInt (SaveID);

						string saveXGuest = "saveXgue" + ID;
						string saveZGuest = "saveZgue" + ID;

						GameObject temporalGuest = Instantiate(CivilianObject, new Vector3(PlayerPrefs.GetFloat(saveXGuest),0.4f,PlayerPrefs.GetFloat(saveZGuest)), Quaternion.Euler(0,0,0));
						temporalGuest.name = "" + ID;
					
						string saveGGM = "saveGGM" + ID;
						// Each branch enables exactly one of NewGuest, Guest and LeavingGuest and
						// disables the other two, so the CivilianObject prefab must carry all
						// three. A string that matches none leaves the prefab's own enabled
						// states.
						if (PlayerPrefs.GetString(saveGGM) == "NewGuest") {
							temporalGuest.GetComponent<NewGuest>().enabled = true;
							temporalGuest.GetComponent<Guest>().enabled = false;
							temporalGuest.GetComponent<LeavingGuest>().enabled = false;
						}else if (PlayerPrefs.GetString(saveGGM) == "Guest") {
							temporalGuest.GetComponent<NewGuest>().enabled = false;
							temporalGuest.GetComponent<Guest>().enabled = true;
							temporalGuest.GetComponent<LeavingGuest>().enabled = false;
						}else if (PlayerPrefs.GetString(saveGGM) == "LeavingGuest") {
							temporalGuest.GetComponent<NewGuest>().enabled = false;
							temporalGuest.GetComponent<Guest>().enabled = false;
							temporalGuest.GetComponent<LeavingGuest>().enabled = true;
						}

					} while(GuestSavedNumber < PlayerPrefs.GetInt("GuestBoxNumber"));
				}
			}
		}

	/// <summary>
	/// Handles the save hotkey: GetKeyDown is true only in the frame S goes down, so holding Ctrl+S
	/// writes one save instead of one per frame.
	/// </summary>
	void Update() {

			if (Input.GetKey(KeyCode.LeftControl)||Input.GetKey(KeyCode.RightControl)) {
				if (Input.GetKeyDown (KeyCode.S)) {


					//Find Walls
					wallNumber = 0;
					// Walls are numbered in the order FindGameObjectsWithTag returns them; the
					// index only has to tie together the three keys of one wall within the same
					// save.
					foreach (GameObject foundWall in GameObject.FindGameObjectsWithTag("Wall")) {
						wallNumber++;
						string saveXwall = "saveXwall" + wallNumber;
						string saveZwall = "saveZwall" + wallNumber;
						string saveRotationwall = "saveRotationwall" + wallNumber;
						PlayerPrefs.SetFloat (saveXwall, foundWall.transform.position.x);
						PlayerPrefs.SetFloat (saveZwall, foundWall.transform.position.z);
						// eulerAngles.y is the yaw in degrees, which Quaternion.Euler in Start
						// turns back into the same rotation.
						PlayerPrefs.SetFloat (saveRotationwall, foundWall.transform.rotation.eulerAngles.y);
					}
					// Written after the loop, so the count equals the number of walls just stored
					// and tells Start how many indices to read.
					PlayerPrefs.SetInt ("WallNumber", wallNumber);

					//Find Floors

					foreach (GameObject foundFloor in GameObject.FindGameObjectsWithTag("Floor")) {
						// Floor keys use the floor's position instead of an index, so a floor at x
						// = 2, z = -3 gives "saveFloorTexture2,-3"; the key therefore depends on
						// the exact text form of the floats.
						string saveFloorTexture = "saveFloorTexture"+foundFloor.transform.position.x+","+foundFloor.transform.position.z;
						Floor floor = foundFloor.GetComponent("Floor") as Floor;
						// Each object tagged "Floor" must have a Floor component, whose Texture
						// string is stored under that key.
						PlayerPrefs.SetString (saveFloorTexture, floor.Texture);
					}

					//Find Objects
					objectNumber = 0;
					// Each object tagged "Object" must have ObjectInfo; its objectType string
					// becomes the saveObjectType value that Start matches against its prefab list.
					foreach (GameObject foundObject in GameObject.FindGameObjectsWithTag("Object")) {
						ObjectInfo foundObjectInfo = foundObject.GetComponent ("ObjectInfo") as ObjectInfo;
						objectNumber++;
						string saveXobject = "saveXobject" + objectNumber;
						string saveZobject = "saveZobject" + objectNumber;
						string saveRotationObject = "saveRotationObject" + objectNumber;
						string saveObjectType = "saveObjectType" + objectNumber;
						string isARoomObject = "isARoomObject" + objectNumber;

						PlayerPrefs.SetFloat (saveXobject, foundObject.transform.position.x);
						PlayerPrefs.SetFloat (saveZobject, foundObject.transform.position.z);
						PlayerPrefs.SetFloat (saveRotationObject, foundObject.transform.rotation.eulerAngles.y);
						PlayerPrefs.SetString (saveObjectType, foundObjectInfo.objectType);

						// This flag is written as 1 or 0 for every saved index, so Start reads a
						// value from the current save for each object it loads.
						if (foundObjectInfo.isAnObjectRoom == true) {
							PlayerPrefs.SetInt (isARoomObject, 1);
						} else
							PlayerPrefs.SetInt (isARoomObject, 0);

						// Must name the same five types as the matching check in Start, so that
						// the stock counts written here are the ones read back.
						if (foundObjectInfo.objectType == "RestaurantBar" || foundObjectInfo.objectType == "Freezer" || foundObjectInfo.objectType == "CleanerSelf" || foundObjectInfo.objectType == "DrinkMachine" || foundObjectInfo.objectType == "VendingMachine") {
							string saveRemThings = "saveRemThingsobject" + objectNumber;
							PlayerPrefs.SetInt (saveRemThings, foundObjectInfo.remainingThings);
						}
					
						// Room number and, for beds, a 1 or 0 dirty flag are written only for room
						// objects, following the same nesting Start uses when reading them.
						if (foundObjectInfo.isAnObjectRoom == true) {

							string saveIsInRoomobject = "saveIsInRoomobject" + objectNumber;
							PlayerPrefs.SetInt (saveIsInRoomobject, foundObjectInfo.isInRoom);

							if (foundObjectInfo.objectType == "Bed") {
								string saveIsBedDirty = "saveIsDirty" + objectNumber;
								if (foundObjectInfo.isDirty == true) {
									PlayerPrefs.SetInt (saveIsBedDirty, 1);
								} else
									PlayerPrefs.SetInt (saveIsBedDirty, 0);

							}
						
							
						}

						if (foundObjectInfo.objectType == "StoragePlace")
						{
							StoragePlace storagePlace = foundObject.GetComponent ("StoragePlace") as StoragePlace;
							string saveStorageType = "StorageType"+objectNumber;
							PlayerPrefs.SetString(saveStorageType,storagePlace.StorageType);

							string saveHasStoredThings = "hasStoredThings"+objectNumber;

							// The stored item's kind is found by which component it carries, tried
							// in the order Food, Drinks, CleanerThings. A missing component yields
							// null, which UnityEngine.Object's implicit bool treats as false.
							if (storagePlace.hasThings== true) {

								PlayerPrefs.SetInt(saveHasStoredThings,1);

								string saveStoredThings = "storedThings"+objectNumber;

								if ((storagePlace.storedThing.GetComponent ("Food") as Food)) {

									PlayerPrefs.SetString (saveStoredThings, "Food");

									Food food = storagePlace.storedThing.GetComponent ("Food") as Food;
									string saveStoredThingRemaining = "storedThingRemaining"+objectNumber;
									PlayerPrefs.SetInt (saveStoredThingRemaining, food.food);

								} else if ((storagePlace.storedThing.GetComponent ("Drinks")as Drinks)) {

									PlayerPrefs.SetString(saveStoredThings,"Drinks");

									Drinks drinks = storagePlace.storedThing.GetComponent ("Drinks")as Drinks;
									string saveStoredThingRemaining = "storedThingRemaining"+objectNumber;
									PlayerPrefs.SetInt(saveStoredThingRemaining,drinks.drinks);


								}else if ((storagePlace.storedThing.GetComponent ("CleanerThings")as CleanerThings)) {

									PlayerPrefs.SetString(saveStoredThings,"CleanerThings");

									CleanerThings cleanerThings = storagePlace.storedThing.GetComponent ("CleanerThings")as CleanerThings;
									string saveStoredThingRemaining = "storedThingRemaining"+objectNumber;
									PlayerPrefs.SetInt(saveStoredThingRemaining,cleanerThings.cleanerThings);
								}

							} else
								PlayerPrefs.SetInt (saveHasStoredThings, 0);

						}


					}
					// The object count goes in after the loop and bounds Start's object loop in
					// the same way WallNumber bounds the wall loop.
					PlayerPrefs.SetInt ("ObjectNumber", objectNumber);

					//Find Workers
					WorkerBoxNumber = 0;
					// Slots count up per worker, but the data keys use WorkerID. Two workers with
					// the same ID would therefore write to the same position keys while taking two
					// slots, so IDs must differ.
					foreach (GameObject foundWorker in GameObject.FindGameObjectsWithTag("Worker")) {
						WorkerBoxNumber++;
						AIsimpleworker worker = foundWorker.GetComponent ("AIsimpleworker") as AIsimpleworker;
						int IDworker = worker.WorkerID;
						string saveXworker = "saveXwor" + IDworker;
						string saveZworker = "saveZwor" + IDworker;
						string saveWorkerMode = "saveWorkerMode" + IDworker;
						string SaveWorkerObjective= "SaveWorkerObjective"+IDworker;
						string SaveStore = "SaveStore"+IDworker;
						string SaveID = "SaveWorker" + WorkerBoxNumber + "ID";
						string SaveWorkerStoreObjective= "SaveWorkerStoreObjective" + IDworker;

						// Besides the position and slot ID that Start reads back, the worker's
						// store objective, mode, objective and StoreID are written under keys that
						// end in the ID.
						PlayerPrefs.SetString(SaveWorkerStoreObjective,worker.workerStoreObjective);


						PlayerPrefs.SetFloat (saveXworker, foundWorker.transform.position.x);
						PlayerPrefs.SetFloat (saveZworker, foundWorker.transform.position.z);
						PlayerPrefs.SetString (saveWorkerMode, worker.WorkerMode);
						PlayerPrefs.SetInt (SaveID, IDworker);
						PlayerPrefs.SetString(SaveWorkerObjective,worker.workerObjective);
					
						PlayerPrefs.SetInt(SaveStore,worker.StoreID);

					}
					PlayerPrefs.SetInt ("WorkerBoxNumber", WorkerBoxNumber);


				
					ReceptionistBoxNumber = 0;
					// Receptionists store only their position and the slot-to-ID mapping.
					foreach (GameObject foundReceptionist in GameObject.FindGameObjectsWithTag("Receptionist")) {
						ReceptionistBoxNumber++;
						AIrecepcionist receptionist = foundReceptionist.GetComponent ("AIrecepcionist") as AIrecepcionist;
						int IDreceptionist = receptionist.ReceptionistID;
						string saveXreceptionist = "saveXrec" + IDreceptionist;
						string saveZreceptionist = "saveZrec" + IDreceptionist;
						string SaveID = "SaveReceptionist" + ReceptionistBoxNumber + "ID";
					
						PlayerPrefs.SetFloat (saveXreceptionist, foundReceptionist.transform.position.x);
						PlayerPrefs.SetFloat (saveZreceptionist, foundReceptionist.transform.position.z);
					
						PlayerPrefs.SetInt (SaveID, IDreceptionist);
					

					}
					PlayerPrefs.SetInt ("ReceptionistBoxNumber", ReceptionistBoxNumber);

					CookerBoxNumber = 0;
					// Cookers store position and slot ID like the other staff, and also their
					// level and CookerMode.
					foreach (GameObject foundCooker in GameObject.FindGameObjectsWithTag("Cooker")) {
						CookerBoxNumber++;
						AIcooker cooker = foundCooker.GetComponent ("AIcooker") as AIcooker;
						int ID = cooker.CookerID;
						string saveXCooker = "saveXcoo" + ID;
						string saveZCooker = "saveZcoo" + ID;
						string saveCookerlevel = "saveLevelcoo" + ID;
						string saveCookerMode = "saveCookerMode" + ID;
						string SaveID = "SaveCooker" + CookerBoxNumber + "ID";
						PlayerPrefs.SetFloat (saveXCooker, foundCooker.transform.position.x);
						PlayerPrefs.SetFloat (saveZCooker, foundCooker.transform.position.z);
						PlayerPrefs.SetInt (saveCookerlevel, cooker.level);
						PlayerPrefs.SetString (saveCookerMode,cooker.CookerMode);
						PlayerPrefs.SetInt (SaveID, ID);

					}
					PlayerPrefs.SetInt ("CookerBoxNumber", CookerBoxNumber);



					CleanerBoxNumber = 0;
					// Cleaners also store their level, CleanerMode and BedID, the last under
					// "CleaningBed" plus the ID.
					foreach (GameObject foundCleaner in GameObject.FindGameObjectsWithTag("Cleaner")) {
						CleanerBoxNumber++;

						AIcleaner cleaner = foundCleaner.GetComponent ("AIcleaner") as AIcleaner;
						int ID = cleaner.CleanerID;
						string saveXCleaner = "saveXcle" + ID;
						string saveZCleaner = "saveZcle" + ID;
						string saveCleanerlevel = "saveLevelcle" + ID;
						string saveCleanerMode = "saveCleanerMode" + ID;
						string SaveID = "SaveCleaner" + CleanerBoxNumber + "ID";
						string saveCleaningBed = "CleaningBed"+ID;
						PlayerPrefs.SetFloat (saveXCleaner, foundCleaner.transform.position.x);
						PlayerPrefs.SetFloat (saveZCleaner, foundCleaner.transform.position.z);
						PlayerPrefs.SetInt (saveCleanerlevel, cleaner.level);
						PlayerPrefs.SetString (saveCleanerMode,cleaner.CleanerMode);
						PlayerPrefs.SetInt (SaveID, ID);
						PlayerPrefs.SetInt(saveCleaningBed, cleaner.BedID);
					
						

					}
					PlayerPrefs.SetInt ("CleanerBoxNumber", CleanerBoxNumber);




					//FindGuests

					GuestBoxNumber = 0;
					// Every guest advances the slot counter, but its slot ID, position and mode
					// are written only when one of the three behaviour components is enabled.
					// NewGuest must exist on every guest, because its GuestID supplies the ID in
					// all three states.
					foreach (GameObject foundGuest in GameObject.FindGameObjectsWithTag("Guest")) {
						GuestBoxNumber++;
						NewGuest newGuest = foundGuest.GetComponent ("NewGuest") as NewGuest;
						Guest guest =  foundGuest.GetComponent ("Guest")  as Guest;
						LeavingGuest leavingGuest = foundGuest.GetComponent ("LeavingGuest") as LeavingGuest;				

						int ID = newGuest.GuestID;
					
						// Arriving and leaving guests store only position, slot ID and the mode
						// name; if NewGuest and LeavingGuest were both enabled, the "NewGuest"
						// mode is the one written.
						if (newGuest.enabled == true || leavingGuest.enabled==true ) {
							string saveXGuest = "saveXgue" + ID;
							string saveZGuest = "saveZgue" + ID;
							string SaveID = "SaveGuest" + GuestBoxNumber + "ID";

							PlayerPrefs.SetFloat (saveXGuest, foundGuest.transform.position.x);
							PlayerPrefs.SetFloat (saveZGuest, foundGuest.transform.position.z);
							PlayerPrefs.SetInt (SaveID, ID);
						
							string saveGGM = "saveGGM" + ID;
							if (newGuest.enabled == true) {
								PlayerPrefs.SetString (saveGGM, "NewGuest");
							} else if (leavingGuest.enabled == true) {
								PlayerPrefs.SetString (saveGGM, "LeavingGuest");
							}

						}else if (guest.enabled==true) {
							// Staying guests store the same position, slot ID and mode as the
							// branch above. They also store meal counts, total days, leaving day
							// and hour, last event, MadCounter, room and GuestMode; Start reads
							// back only the position and the mode name.
							string saveXGuest = "saveXgue" + ID;
							string saveZGuest = "saveZgue" + ID;
							string SaveID = "SaveGuest" + GuestBoxNumber + "ID";

							PlayerPrefs.SetFloat (saveXGuest, foundGuest.transform.position.x);
							PlayerPrefs.SetFloat (saveZGuest, foundGuest.transform.position.z);
							PlayerPrefs.SetInt (SaveID, ID);

							string saveGGM = "saveGGM" + ID;
						
							PlayerPrefs.SetString (saveGGM, "Guest");
						
						
							string saveGuestMode = "saveGuestMode" + ID;
							string saveLastEvent = "saveLastEvent" + ID;
							string saveMadCounter = "saveMadCounter" + ID;
							string saveGuestRoom = "saveGuestRoom" + ID;
							string saveGuestBreakfast = "SaveGuestBreakfast" + ID;
							string saveGuestEat = "SaveGuestEat" + ID;
							string saveGuestDinner = "SaveGuestDinner" + ID;
							string saveGuestTotalDays = "SaveGuestTotalDays" + ID;
							string saveGuestLeavingDay = "SaveGuestLeavingDay" + ID;
							string saveGuestLeavingHour = "SaveGuestLeavingHour" + ID;

					
							PlayerPrefs.SetInt(saveGuestBreakfast , guest.breakfast);
							PlayerPrefs.SetInt(saveGuestEat , guest.eat);
							PlayerPrefs.SetInt(saveGuestDinner , guest.dinner);
							PlayerPrefs.SetInt(saveGuestTotalDays , guest.totalDays);
							PlayerPrefs.SetInt(saveGuestLeavingDay , guest.leavingDay);
							PlayerPrefs.SetInt(saveGuestLeavingHour , guest.leavingHour);
							PlayerPrefs.SetString(saveLastEvent,guest.LastEvent);
							PlayerPrefs.SetFloat(saveMadCounter, guest.MadCounter);	
							PlayerPrefs.SetInt(saveGuestRoom, guest.GuestRoom);
							PlayerPrefs.SetString(saveGuestMode,guest.GuestMode);
						
						}


					}
					// The guest count goes in last and bounds the slots that Start reads back
					// through GuestSavedNumber.
					PlayerPrefs.SetInt ("GuestBoxNumber", GuestBoxNumber);

				}
			}


		}


	}
