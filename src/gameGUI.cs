/*
 * Draws the whole in-game immediate-mode interface for a hotel game and turns clicks on it into
 * changes of the shared static state held in vars, guiMode and Options. OnGUI redraws the
 * interface on every GUI event: the hotel-management windows (open or close the hotel, the room
 * list, one room's price and status, its furniture checklist, supplies), the bottom bar with
 * worker hiring, and the build panel, whose contents follow the guiMode string. Update keeps the
 * cursor-tool icons and the hotel button caption in step with that state. It also handles the M,
 * Escape and Ctrl+S keys, and writes the four storage slots to PlayerPrefs, which Start reads back
 * when a saved game is loaded. Most actions end by stopping this object's AudioSource and playing
 * a new clip on it.
 */
using UnityEngine;

/// <summary>
/// Expects an AudioSource on the same GameObject, because every click handler and DeleteAudio fetch
/// it with GetComponent and call Stop or Play on it. The public styles, textures, clips, prefabs
/// and storage transforms come from the inspector and are used without null checks, so an
/// unassigned one fails at the point it is first drawn or cloned.
/// </summary>
public class gameGUI : MonoBehaviour {
		/// <summary>
		/// Static, so the current panel name is shared by every instance and can be read or set
		/// from other classes. OnGUI compares it against literal strings such as Structure, Floor,
		/// Wall, Furniture, Rooms, Workers or Options, so a value that matches none of them simply
		/// shows no build panel and no BUILD MODE button.
		/// </summary>
		public static string guiMode = "Default";
		/// <summary>
		/// Background of the hover tooltip box; objectName, objectPrice and objectLore style the
		/// title, price and description lines drawn over it.
		/// </summary>
		public GUIStyle tooltip;
		public GUIStyle navStyle;
		public GUIStyle navPlayModeWorkersInfo;
		public GUIStyle navPlayModeWorkerInfo;
		public GUIStyle navTime;
		public GUIStyle btnText;
		/// <summary>
		/// Used for buttons that only catch clicks, such as the wide category rows whose icon and
		/// caption are drawn as separate labels on top, and for the active-tab image label.
		/// </summary>
		public GUIStyle none;
		/// <summary>
		/// Thin 2-pixel underline drawn below whichever build tab, STRUCTURE or FURNITURE, matches
		/// the current guiMode.
		/// </summary>
		public GUIStyle tabCurrent;
		public GUIStyle navOptionsStyle;
		public GUIStyle navOptionsTextStyle;
		public GUIStyle navInformationIconStyle;
		public GUIStyle navInformationMoneyStyle;
		public GUIStyle navInformationMoneySkewStyle;
		public GUIStyle navInformationStarsStyle;
		/// <summary>
		/// Background of the 440x500 build panel; the same rectangle, flipped to bottom-up
		/// coordinates, is the area that suspends wall building while the cursor is over it.
		/// </summary>
		public GUIStyle navBuildModeBackground;
		public GUIStyle buildModeText;
		/// <summary>
		/// Caption style of the wide category rows in the Furniture, Structure and Administration
		/// menus.
		/// </summary>
		public GUIStyle buildModeSection;
		public GUIStyle objectName;
		public GUIStyle objectPrice;
		public GUIStyle objectLore;
		/// <summary>
		/// cursorMode styles the column behind the four cursor tools, and cursorModeButton styles
		/// each 50x50 tool button inside it.
		/// </summary>
		public GUIStyle cursorMode;
		public GUIStyle cursorModeButton;
		private double prestigeFixed;
		private double moneyFixed;
		/// <summary>
		/// True while the worker-hiring panel next to the bottom bar is open. The worker count
		/// button toggles it, and Escape clears it. While it is true, Escape does not toggle the
		/// options panel.
		/// </summary>
		public bool workersInfoTrigger;
		public Vector2 scrollPosition;
		/// <summary>
		/// Scroll offset of the furniture checklist. It has to live in a field because
		/// BeginScrollView takes the old offset and returns the new one on each call.
		/// </summary>
		public Vector2 scrollPosition2;
		/// <summary>
		/// Assigned to GUI.skin just before the furniture scroll view, so that view's scrollbar is
		/// drawn with this skin.
		/// </summary>
		public GUISkin ScrollBarSkin;
		/// <summary>
		/// Sound clips for hiring, buying supplies, buying a room, deleting walls, opening and
		/// closing panels, plain navigation clicks and tool or item selection. Each one is swapped
		/// into the single AudioSource when used.
		/// </summary>
		public AudioClip contractWorkerClip;
		public AudioClip suppliesClip;
		public AudioClip buyRoomClip;
		public AudioClip DestroyWallClip;
		public AudioClip OpenManagementWindow;
		public AudioClip CloseManagementWindow;
		public AudioClip ButtonClick;
		public AudioClip ConfirmationClick;
		/// <summary>
		/// Style of the four small hire buttons in the worker panel. They are drawn with an empty
		/// caption, so this style alone gives them their look.
		/// </summary>
		public GUIStyle ContractMode;
		/// <summary>
		/// Prefabs cloned by the hire buttons. All four types spawn at the same world point near x
		/// -6, z -7.
		/// </summary>
		public GameObject Receptionist;
		public GameObject Cleaner;
		public GameObject Cooker;
		public GameObject Worker;
		public Texture closeControls;
		/// <summary>
		/// Styles of the right-hand hotel windows: navRoomWindow for the shared 175x200 box,
		/// navRoomButton for its buttons and navRoomText for its status lines.
		/// </summary>
		public GUIStyle navRoomWindow;
		public GUIStyle navRoomButton;
		public GUIStyle navRoomText;
		/// <summary>
		/// Nightly price of the selected room. It is recomputed from scratch on every GUI event
		/// while the selected-room window is open, so any value set elsewhere is overwritten there.
		/// </summary>
		public float roomPrice;
		/// <summary>
		/// Prefabs for the three supply kinds. Each clone carries a Food, CleanerThings or Drinks
		/// component whose integer count is saved and restored per slot.
		/// </summary>
		public GameObject food;
		public GameObject cleanerThings;
		public GameObject drinks;
		/// <summary>
		/// Fixed world positions and rotations of the four storage slots. Purchases fill them in
		/// order from 1 to 4.
		/// </summary>
		public Transform StoragePlace1;
		public Transform StoragePlace2;
		public Transform StoragePlace3;
		public Transform StoragePlace4;
		/// <summary>
		/// Live supply object in each slot, or null when the slot is free. A purchase only fills a
		/// slot whose field is null. The save code tests the object itself, so a destroyed box
		/// counts as empty there.
		/// </summary>
		public GameObject StorageThing1;
		public GameObject StorageThing2;
		public GameObject StorageThing3;
		public GameObject StorageThing4;
		/// <summary>
		/// Kind label of each slot: Food, CleanerThings or Drinks. It selects which component the
		/// save and load code reads, so it has to be set together with the matching StorageThing
		/// field.
		/// </summary>
		public string StoredThing1;
		public string StoredThing2;
		public string StoredThing3;
		public string StoredThing4;
		public bool showBuildingGUI;
		/// <summary>
		/// Image drawn under the active build tab, 48 pixels below the tab row.
		/// </summary>
		public Texture tabCurrentImage;
		/// <summary>
		/// Icons currently shown on the four cursor tools. Update overwrites them every frame
		/// outside Default mode with one of the Selected or NonSelected variants declared below.
		/// </summary>
		public Texture DefaultModeIcon;
		public Texture DeleteStructureIcon;
		public Texture DeleteObjectsIcon;
		public Texture MoveObjectsIcon;
		/// <summary>
		/// Selected and non-selected icon pairs for the four cursor tools. Update picks exactly one
		/// Selected icon per frame according to vars.mode.
		/// </summary>
		public Texture DMSelectedIcon;
		public Texture DSSelectedIcon;
		public Texture DOSelectedIcon;
		public Texture MOSelectedIcon;
		public Texture DMNonSelectedIcon;
		public Texture DSNonSelectedIcon;
		public Texture DONonSelectedIcon;
		public Texture MONonSelectedIcon;
		/// <summary>
		/// Overlay drawn on top of the catalogue button whose item or material is currently
		/// selected.
		/// </summary>
		public Texture ObjectSelected;
		/// <summary>
		/// Icons for the category rows of the Structure and Furniture menus.
		/// </summary>
		public Texture Walls;
		public Texture Floors;
		public Texture Wall;
		public Texture WoodFloor;
		public Texture MarbleFloor;
		public Texture CarpetFloor;
		public Texture DirtFloor;
		public Texture TilesFloor;
		public Texture GrassFloor;
		public Texture CementTileFloor;
		public Texture StoneFloor;
		public Texture Administration;
		public Texture Rooms;
		public Texture Restaurant;
		public Texture Outdoors;
		public Texture Decoration;
		public Texture CommonRoom;
		public Texture Workers;
		/// <summary>
		/// Style of each 80x80 catalogue button.
		/// </summary>
		public GUIStyle BuildableObjects;
		/// <summary>
		/// Catalogue item icons. Several are also reused as category-row icons, such as Reception,
		/// Bed, CookerTable, Tree, Plant and VendingMachine.
		/// </summary>
		public Texture Table;
		public Texture Door;
		public Texture Reception;
		public Texture Bed;
		public Texture RestaurantBar;
		public Texture CookerTable;
		public Texture Freezer;
		public Texture Light;
		public Texture RoofLight;
		public Texture CleanerSelf;
		public Texture Plant;
		public Texture DrinkMachine;
		public Texture Toilet;
		public Texture RoomLabel;
		public Texture Shower;
		public Texture GlassDoor;
		public Texture OutdoorLight;
		public Texture Towel;
		public Texture Sink;
		public Texture Tree;
		public Texture Nightstand;
		public Texture Paperbin;
		public Texture JackLantern;
		public Texture Storage;
		public Texture ChristmasTree;
		public Texture ChristmasLights;
		public Texture ChristmasGifts;
		public Texture Fence;
		public Texture CornerFence;
		public Texture VendingMachine;
		public Texture Window;
		public Texture HotelCertificate;
		public Texture Bin;
		public Texture Sofa;
		public Texture Picture;
		public Texture TableTwo;
		/// <summary>
		/// Caption of the management window's first button. The caption also decides which way that
		/// button toggles the hotel. Update rewrites it every frame from vars.hotelIsOpen.
		/// </summary>
		public string openCloseHotel = "Open hotel";

		/// <summary>
		/// Rebuilds the four storage slots from PlayerPrefs. This happens only when the main menu
		/// flagged a load; otherwise the slots keep whatever the inspector assigned.
		/// </summary>
		void Start (){
			if (MainMenu.load == true){
				// GetInt returns 0 for a missing key, so a slot that was never saved is skipped.
				// The save code writes 1 here only when the slot held an object at save time.
				if(PlayerPrefs.GetInt("HasStored1") == 1){
					StoredThing1 = PlayerPrefs.GetString ("StoredThing1");
					// The saved label selects the prefab and the component. A label other than the
					// three known ones leaves the slot empty.
					if(StoredThing1 == "Food"){
						// The clone is placed at the slot's own transform, the same spot a
						// purchased box would occupy.
						StorageThing1 = Instantiate(food, StoragePlace1.position, StoragePlace1.rotation);
						// The component is looked up by its type name and cast with as, so a
						// prefab without that component would give null here.
						Food st1 = StorageThing1.GetComponent("Food") as Food;
						// ST1 holds the count that was left in the box when the game was saved.
						// For example, a box saved with 7 food comes back with 7.
						st1.food = PlayerPrefs.GetInt ("ST1");
						// Replaces the default clone name with a fixed name. The name is set the
						// same way for every supply kind in slots 1 to 3.
						StorageThing1.name = "OnStoreFood";
					}
					else if (StoredThing1 == "CleanerThings"){
						StorageThing1 = Instantiate(cleanerThings, StoragePlace1.position, StoragePlace1.rotation);
						CleanerThings st1 = StorageThing1.GetComponent("CleanerThings") as CleanerThings;
						st1.cleanerThings = PlayerPrefs.GetInt ("ST1");
						StorageThing1.name = "OnStoreCleanerThings";
					}
					else if (StoredThing1 == "Drinks"){
						StorageThing1 = Instantiate(drinks, StoragePlace1.position, StoragePlace1.rotation);
						Drinks st1 = StorageThing1.GetComponent("Drinks") as Drinks;
						st1.drinks = PlayerPrefs.GetInt ("ST1");
						StorageThing1.name = "OnStoreDrinks";
					}
				}
				// Slot 2 repeats the slot 1 logic, using the keys HasStored2, StoredThing2 and ST2
				// and the StoragePlace2 transform.
				if(PlayerPrefs.GetInt("HasStored2") == 1){
					StoredThing2 = PlayerPrefs.GetString ("StoredThing2");
					if(StoredThing2 == "Food"){
						StorageThing2 = Instantiate(food, StoragePlace2.position, StoragePlace2.rotation);
						Food st2 = StorageThing2.GetComponent("Food") as Food;
						st2.food = PlayerPrefs.GetInt ("ST2");
						StorageThing2.name = "OnStoreFood";
					}
					else if (StoredThing2 == "CleanerThings"){
						StorageThing2 = Instantiate(cleanerThings, StoragePlace2.position, StoragePlace2.rotation);
						CleanerThings st2 = StorageThing2.GetComponent("CleanerThings") as CleanerThings;
						st2.cleanerThings = PlayerPrefs.GetInt ("ST2");
						StorageThing2.name = "OnStoreCleanerThings";
					}
					else if (StoredThing2 == "Drinks"){
						StorageThing2 = Instantiate(drinks, StoragePlace2.position, StoragePlace2.rotation);
						Drinks st2 = StorageThing2.GetComponent("Drinks") as Drinks;
						st2.drinks = PlayerPrefs.GetInt ("ST2");
						StorageThing2.name = "OnStoreDrinks";
					}
				}
				// Slot 3 follows the same pattern with HasStored3, StoredThing3 and ST3.
				if(PlayerPrefs.GetInt("HasStored3") == 1){
					StoredThing3 = PlayerPrefs.GetString ("StoredThing3");
					if(StoredThing3 == "Food"){
						StorageThing3 = Instantiate(food, StoragePlace3.position, StoragePlace3.rotation);
						Food st3 = StorageThing3.GetComponent("Food") as Food;
						st3.food = PlayerPrefs.GetInt ("ST3");
						StorageThing3.name = "OnStoreFood";
					}
					else if (StoredThing3 == "CleanerThings"){
						StorageThing3 = Instantiate(cleanerThings, StoragePlace3.position, StoragePlace3.rotation);
						CleanerThings st3 = StorageThing3.GetComponent("CleanerThings") as CleanerThings;
						st3.cleanerThings = PlayerPrefs.GetInt ("ST3");
						StorageThing3.name = "OnStoreCleanerThings";
					}
					else if (StoredThing3 == "Drinks"){
						StorageThing3 = Instantiate(drinks, StoragePlace3.position, StoragePlace3.rotation);
						Drinks st3 = StorageThing3.GetComponent("Drinks") as Drinks;
						st3.drinks = PlayerPrefs.GetInt ("ST3");
						StorageThing3.name = "OnStoreDrinks";
					}
				}
				// Slot 4 follows the same pattern with HasStored4, StoredThing4 and ST4.
				if(PlayerPrefs.GetInt("HasStored4") == 1){
					StoredThing4 = PlayerPrefs.GetString ("StoredThing4");
					if(StoredThing4 == "Food"){
						StorageThing4 = Instantiate(food, StoragePlace4.position, StoragePlace4.rotation);
						Food st4 = StorageThing4.GetComponent("Food") as Food;
						st4.food = PlayerPrefs.GetInt ("ST4");
						StorageThing4.name = "OnStoreFood";
					}
					else if (StoredThing4 == "CleanerThings"){
						StorageThing4 = Instantiate(cleanerThings, StoragePlace4.position, StoragePlace4.rotation);
						CleanerThings st4 = StorageThing4.GetComponent("CleanerThings") as CleanerThings;
						st4.cleanerThings = PlayerPrefs.GetInt ("ST4");
					}
					else if (StoredThing4 == "Drinks"){
						StorageThing4 = Instantiate(drinks, StoragePlace4.position, StoragePlace4.rotation);
						Drinks st4 = StorageThing4.GetComponent("Drinks") as Drinks;
						st4.drinks = PlayerPrefs.GetInt ("ST4");
					}
				}
			}
		}
		
		/// <summary>
		/// Unity can call this several times per frame, once per GUI event, so every block both
		/// draws and checks for input. GUI.Button returns true only on the event that completes the
		/// click. Blocks run top to bottom, so later controls draw over earlier ones. A window flag
		/// changed by a click only shows its effect on the following events.
		/// </summary>
		void OnGUI(){
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/////////////////////////////////////   MANAGEMENT WINDOW   ///////////////////////////////////////
			///////////////////////////////////////////////////////////////////////////////////////////////////
			
			if (vars.showManagementWindow == true) {
				//CONTROLS GUI
				GUI.Box (new Rect(Screen.width - 200, 150, 175, 200), "Manage hotel", navRoomWindow);
				// The caption, not vars.hotelIsOpen, decides which way this click goes. Update
				// resets the caption from the flag each frame, so the two stay in agreement.
				if (GUI.Button (new Rect (Screen.width - 172.5f, 190, 120, 25), openCloseHotel, navRoomButton)) {
					if (openCloseHotel == "Open hotel"){
						vars.hotelIsOpen = true;
						openCloseHotel = "Close hotel";
						// Each click stops whatever this source is playing before it swaps the
						// clip, so a new sound cuts off the previous one instead of overlapping
						// it.
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play ();
					}
					else {
						vars.hotelIsOpen = false;
						openCloseHotel = "Open hotel";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play ();
					}
				}
				// Switching windows clears one flag and sets the next. All the right-hand windows
				// share the same box rectangle, so only one should be visible at a time.
				if (GUI.Button (new Rect (Screen.width - 172.5f, 220, 120, 25), "Supplies", navRoomButton)) {
					vars.showManagementWindow = false;
					vars.showSuppliesWindow = true;
					AudioSource ac = GetComponent<AudioSource>();
					ac.Stop();
					ac.clip = ButtonClick;
					ac.Play();
				}
				// The Rooms button follows the same hand-over as Supplies and leads to the
				// numbered room list.
				if (GUI.Button (new Rect (Screen.width - 172.5f, 250, 120, 25), "Rooms", navRoomButton)) {
					vars.showManagementWindow = false;
					vars.showRoomsWindow = true;
					AudioSource ac = GetComponent<AudioSource>();
					ac.Stop();
					ac.clip = ButtonClick;
					ac.Play();
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/////////////////////////////////////   ROOMS WINDOW   /////////////////////////////////////////////
			///////////////////////////////////////////////////////////////////////////////////////////////////
			
			if (vars.showRoomsWindow == true) {
				
				//CONTROLS GUI
				GUI.Box (new Rect(Screen.width - 200, 150, 175, 200), "Room list", navRoomWindow);
				
				// Draws one numbered button per bought room, in rows of five. At most 20 rooms can
				// exist, because the Add room button stops at 20, which fills four rows.
				for (int i = 1; i <= vars.totalRooms; i++) {
					// Each row subtracts another 150 from the x offset, which is five buttons at
					// 30 pixels each, so every row starts in the same column. Room 1 sits at
					// Screen.width - 215 + 30 = -185. Room 6 sits at -365 + 180 = -185, one row
					// (25 pixels) lower.
					if (0 < i && i <= 5){
						// Picking a room records its number. The selected-room and furniture
						// windows append that number to object names such as Bed 3 when they
						// search the scene.
						if (GUI.Button (new Rect (Screen.width - 215 + 30 * i, 185, 25, 20), i.ToString(), navRoomButton)) {
							vars.selectedRoom = i;
							vars.showRoomsWindow = false;
							vars.showSelectedRoomWindow = true;
							AudioSource ac = GetComponent<AudioSource>();
							ac.Stop();
							ac.clip = ButtonClick;
							ac.Play();
						}
					}
					else if (5 < i && i <= 10){
						// Second row, rooms 6 to 10, drawn at y 210.
						if (GUI.Button (new Rect (Screen.width - 365 + 30 * i, 210, 25, 20), i.ToString(), navRoomButton)) {
							vars.selectedRoom = i;
							vars.showRoomsWindow = false;
							vars.showSelectedRoomWindow = true;
							AudioSource ac = GetComponent<AudioSource>();
							ac.Stop();
							ac.clip = ButtonClick;
							ac.Play();
						}
					}
					else if (10 < i && i <= 15){
						// Third row, rooms 11 to 15, drawn at y 235.
						if (GUI.Button (new Rect (Screen.width - 515 + 30 * i, 235, 25, 20), i.ToString(), navRoomButton)) {
							vars.selectedRoom = i;
							vars.showRoomsWindow = false;
							vars.showSelectedRoomWindow = true;
							AudioSource ac = GetComponent<AudioSource>();
							ac.Stop();
							ac.clip = ButtonClick;
							ac.Play();
						}
					}
					else if (15 < i && i <= 20){
						// Fourth row, rooms 16 to 20, drawn at y 260. Rooms above 20 have no row,
						// but the Add room cap keeps the count from reaching them.
						if (GUI.Button (new Rect (Screen.width - 665 + 30 * i, 260, 25, 20), i.ToString(), navRoomButton)) {
							vars.selectedRoom = i;
							vars.showRoomsWindow = false;
							vars.showSelectedRoomWindow = true;
							AudioSource ac = GetComponent<AudioSource>();
							ac.Stop();
							ac.clip = ButtonClick;
							ac.Play();
						}
					}
				}
				// The button call comes first, so the button is always drawn. The 20-room cap and
				// the funds are checked only after a click, and a click that fails either check
				// does nothing and plays no sound.
				if (GUI.Button(new Rect(Screen.width - 172.5f, 305, 120, 25), "Add room (100€)", navRoomButton) && vars.totalRooms < 20 && vars.money >= 100){
					// The counter and the money change together. For example, with 250 money and 3
					// rooms, a click leaves 150 money and 4 rooms.
					vars.totalRooms += 1;
					vars.money -= 100;
					AudioSource ac = GetComponent<AudioSource>();
					ac.Stop();
					ac.clip = buyRoomClip;
					ac.Play();
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////
			/////////////////////////////////   SELECTED ROOM WINDOW   ////////////////////////////////
			///////////////////////////////////////////////////////////////////////////////////////////
			
			if (vars.showSelectedRoomWindow == true) {
				//CONTROLS GUI
				GUI.Box (new Rect(Screen.width - 200, 150, 175, 200), "Room " + vars.selectedRoom, navRoomWindow);
				
				// Opens the per-room furniture checklist in place of this window. Its Back button
				// returns here with the same room still selected.
				if (GUI.Button(new Rect(Screen.width - 172.5f, 190, 120, 25), "Furniture", navRoomButton)){
					vars.showFurnitureWindow = true;
					vars.showSelectedRoomWindow = false;
					AudioSource ac = GetComponent<AudioSource>();
					ac.Stop();
					ac.clip = ButtonClick;
					ac.Play ();
				}
				
				//ROOM SELECTED INFORMATION
				roomPrice = 20 + 10*vars.Prestige;
				// Each bonus item is detected through an active scene object named after the item
				// and the room number, such as Towel 3 for room 3. GameObject.Find returns null
				// when there is none, which converts to false.
				if (GameObject.Find("Towel " + vars.selectedRoom)){roomPrice = roomPrice + 6;}
				if (GameObject.Find("Nightstand " + vars.selectedRoom)){roomPrice = roomPrice + 12;}
				if (GameObject.Find("RoomLabel " + vars.selectedRoom)){roomPrice = roomPrice + 2;}
				if (GameObject.Find("Light " + vars.selectedRoom)){roomPrice = roomPrice + 6;}
				if (GameObject.Find("Paperbin " + vars.selectedRoom)){roomPrice = roomPrice + 2;}
				// Bonuses add up. With prestige 2, a towel and a sink, the price is 20 + 20 + 6 +
				// 14 = 60.
				if (GameObject.Find("Sink " + vars.selectedRoom)){roomPrice = roomPrice + 14;}
				// Either object name counts as a minifridge and adds 30 once, even when both are
				// present.
				if (GameObject.Find("EmptyDrinkMachine " + vars.selectedRoom) || GameObject.Find("Minifridge " + vars.selectedRoom)){roomPrice = roomPrice + 30;}
				
				// The price is rounded to a whole number for display only; roomPrice keeps its
				// unrounded value.
				GUI.Label (new Rect (Screen.width - 190, 220, 120, 25), "Room's price: " + System.Math.Round(roomPrice, 0) + "€/night.", navRoomText);

				// The status line is chosen in order. A guest makes the room unavailable, then a
				// Dirty object means it needs cleaning, then a missing bed is reported. Only when
				// none of these apply is the room shown as available.
				if (GameObject.Find("Guest " + vars.selectedRoom)){ 
					GUI.Label (new Rect (Screen.width - 190, 240, 120, 25), "The room is not available.", navRoomText);
				}
				else if (GameObject.Find("Dirty " + vars.selectedRoom)){ 
					GUI.Label (new Rect (Screen.width - 190, 240, 120, 25), "The room needs a cleaner.", navRoomText);
				}
				else if (GameObject.Find("Bed " + vars.selectedRoom) == null && GameObject.Find("Dirty " + vars.selectedRoom) == null){ 
					// Reached only when neither a guest nor a Dirty object was found, so this
					// message depends on the bed alone.
					GUI.Label (new Rect (Screen.width - 190, 240, 120, 25), "The room needs a bed.", navRoomText);
				}
				else {
					GUI.Label (new Rect (Screen.width - 190, 240, 120, 25), "The room is available.", navRoomText);
				}
				
				// The toilet and shower lines are shown independently of the availability line
				// above.
				if (GameObject.Find("Toilet " + vars.selectedRoom)){
					GUI.Label (new Rect (Screen.width - 190, 260, 120, 25), "The room has a toilet.", navRoomText);
				}
				else {
					GUI.Label (new Rect (Screen.width - 190, 260, 120, 25), "The room needs a toilet.", navRoomText);
				}
				
				if (GameObject.Find("Shower " + vars.selectedRoom)){
					GUI.Label (new Rect (Screen.width - 190, 280, 120, 25), "The room has a shower.", navRoomText);
				}
				else {
					GUI.Label (new Rect (Screen.width - 190, 280, 120, 25), "The room needs a shower.", navRoomText);
				}

				// Back clears the selected room number before returning to the room list. The
				// furniture window's Back, by contrast, keeps it.
				if (GUI.Button (new Rect (Screen.width - 172.5f, 320, 120, 25), "Back", navRoomButton)) {
					vars.selectedRoom = 0;
					vars.showSelectedRoomWindow = false;
					vars.showRoomsWindow = true;
					AudioSource ac = GetComponent<AudioSource>();
					ac.Stop();
					ac.clip = ButtonClick;
					ac.Play ();
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////
			/////////////////////////////////   FURNITURE WINDOW   ////////////////////////////////////
			///////////////////////////////////////////////////////////////////////////////////////////
			
			if (vars.showFurnitureWindow == true) {
				//CONTROLS GUI
				GUI.Box (new Rect(Screen.width - 200, 150, 175, 200), "Room " + vars.selectedRoom + " furniture", navRoomWindow);
				// Informational label only; this window adds nothing itself and just lists what
				// the room contains.
				GUI.Label (new Rect (Screen.width - 190, 180, 120, 25), "Click on furniture to add", navRoomText);
				
				// Input.mousePosition counts y from the bottom of the screen, while GUI rects
				// count from the top, so this rect is the window box flipped. Its y range,
				// Screen.height - 350 to Screen.height - 150 bottom-up, equals 150 to 350
				// top-down, which is the box drawn above.
				Rect avoidClickingButtons = new Rect(Screen.width - 200, Screen.height - 350, 175, 200);
				if (avoidClickingButtons.Contains(Input.mousePosition)){
					// The flag is raised while the cursor is over the window and lowered as soon
					// as it leaves. Escape and opening the management window with M also lower it.
					vars.AvoidMouseScrollDuringBuildMode = true;
				} else {
					vars.AvoidMouseScrollDuringBuildMode = false;
				}

				// The skin is set before the scroll view so its scrollbar uses ScrollBarSkin.
				GUI.skin = ScrollBarSkin;
				// The view is 110 pixels tall but its content is 200, so a vertical scrollbar
				// appears. The ten lines sit at 20-pixel steps from 0 to 180, in coordinates
				// relative to the scrolled content.
				scrollPosition2 = GUI.BeginScrollView (new Rect(Screen.width - 200, 200, 170, 110), scrollPosition2, new Rect(0, 0, 0, 200));
				
				// A Dirty object counts as a bed here, matching the availability check in the
				// selected-room window.
				if (GameObject.Find("Bed " + vars.selectedRoom) || GameObject.Find("Dirty " + vars.selectedRoom)){ 
					GUI.Label (new Rect (10, 0, 100, 25), "Has a bed.", navRoomText);
				}
				else {
					GUI.Label (new Rect (10, 0, 100, 25), "Doesn't have a bed.", navRoomText);
				}
				
				if (GameObject.Find("Shower " + vars.selectedRoom)){
					GUI.Label (new Rect (10, 20, 100, 25), "Has a shower.", navRoomText);
				}
				else {
					GUI.Label (new Rect (10, 20, 100, 25), "Doesn't have a shower.", navRoomText);
				}
				
				if (GameObject.Find("Toilet " + vars.selectedRoom)){
					GUI.Label (new Rect (10, 40, 100, 25), "Has a toilet.", navRoomText);
				}
				else {
					GUI.Label (new Rect (10, 40, 100, 25), "Doesn't have a toilet.", navRoomText);
				}
				
				// Either of the two object names counts as a minifridge, as in the price bonus.
				if (GameObject.Find("Minifridge " + vars.selectedRoom) || GameObject.Find("EmptyDrinkMachine " + vars.selectedRoom)){
					GUI.Label (new Rect (10, 60, 100, 25), "Has a minifridge.", navRoomText);
				}
				else {
					GUI.Label (new Rect (10, 60, 100, 25), "Doesn't have a minifridge.", navRoomText);
				}
				
				if (GameObject.Find("Towel " + vars.selectedRoom)){
					GUI.Label (new Rect (10, 80, 100, 25), "Has a towel.", navRoomText);
				}
				else {
					GUI.Label (new Rect (10, 80, 100, 25), "Doesn't have a towel.", navRoomText);
				}
				
				if (GameObject.Find("Nightstand " + vars.selectedRoom)){
					GUI.Label (new Rect (10, 100, 100, 25), "Has a nightstand.", navRoomText);
				}
				else {
					GUI.Label (new Rect (10, 100, 100, 25), "Doesn't have a nightstand.", navRoomText);
				}

				if (GameObject.Find("RoomLabel " + vars.selectedRoom)){
					GUI.Label (new Rect (10, 120, 100, 25), "Has a label.", navRoomText);
				}
				else {
					GUI.Label (new Rect (10, 120, 100, 25), "Doesn't have a label.", navRoomText);
				}
				
				if (GameObject.Find("Light " + vars.selectedRoom)){
					GUI.Label (new Rect (10, 140, 100, 25), "Has a light.", navRoomText);
				}
				else {
					GUI.Label (new Rect (10, 140, 100, 25), "Doesn't have a light.", navRoomText);
				}

				if (GameObject.Find("Paperbin " + vars.selectedRoom)){
					GUI.Label (new Rect (10, 160, 100, 25), "Has a paperbin.", navRoomText);
				}
				else {
					GUI.Label (new Rect (10, 160, 100, 25), "Doesn't have a paperbin.", navRoomText);
				}

				if (GameObject.Find("Sink " + vars.selectedRoom)){
					GUI.Label (new Rect (10, 180, 100, 25), "Has a sink.", navRoomText);
				}
				else {
					GUI.Label (new Rect (10, 180, 100, 25), "Doesn't have a sink.", navRoomText);
				}
				
				// Pairs with BeginScrollView above. Controls after it go back to screen
				// coordinates.
				GUI.EndScrollView();
				
				// Returns to the selected-room window without clearing selectedRoom, so the same
				// room is shown again.
				if (GUI.Button (new Rect (Screen.width - 172.5f, 320, 120, 25), "Back", navRoomButton)) {
					vars.showSelectedRoomWindow = true;
					vars.showFurnitureWindow = false;
					AudioSource ac = GetComponent<AudioSource>();
					ac.Stop();
					ac.clip = ButtonClick;
					ac.Play ();
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////
			/////////////////////////////////   SUPPLIES WINDOW   /////////////////////////////////////
			///////////////////////////////////////////////////////////////////////////////////////////
			
			if (vars.showSuppliesWindow == true) {
				// Each supply button below costs a fixed amount and drops one box into the first
				// free storage slot.
				GUI.Box (new Rect(Screen.width - 200, 150, 175, 200), "Supplies", navRoomWindow);
				
				// Money is tested after the click. The purchase goes into the first slot whose
				// object is null, checked from 1 to 4. For example, with slots 1 and 2 filled and
				// 400 money, a click fills slot 3 and leaves 150.
				if (GUI.Button (new Rect (Screen.width - 172.5f, 190, 120, 25), "Food", navRoomButton) && vars.money >= 250){
					// When all four slots hold objects, no branch runs, so nothing is bought or
					// charged and no sound plays.
					if(StorageThing1 == null){
						StorageThing1 = Instantiate(food, StoragePlace1.position, StoragePlace1.rotation);
						vars.money -= 250;
						// The kind is recorded together with the object so that Ctrl+S reads the
						// count from the matching component.
						StoredThing1 = "Food";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = suppliesClip;
						ac.Play ();
					}
					else if(StorageThing2 == null){
						StorageThing2 = Instantiate(food, StoragePlace2.position, StoragePlace2.rotation);
						vars.money -= 250;
						StoredThing2 = "Food";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = suppliesClip;
						ac.Play ();
					}
					else if(StorageThing3 == null){
						StorageThing3 = Instantiate(food, StoragePlace3.position, StoragePlace3.rotation);
						vars.money -= 250;
						StoredThing3 = "Food";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = suppliesClip;
						ac.Play ();
					}
					else if(StorageThing4 == null){
						StorageThing4 = Instantiate(food, StoragePlace4.position, StoragePlace4.rotation);
						vars.money -= 250;
						StoredThing4 = "Food";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = suppliesClip;
						ac.Play ();
					}
				}
				
				// Cleaning supplies cost 300 and use the same first-free-slot order as food.
				if (GUI.Button (new Rect (Screen.width - 172.5f, 220, 120, 25), "Cleaner's things", navRoomButton) && vars.money >= 300){
					if(StorageThing1 == null){
						StorageThing1 = Instantiate(cleanerThings, StoragePlace1.position, StoragePlace1.rotation);
						vars.money -= 300;
						StoredThing1 = "CleanerThings";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = suppliesClip;
						ac.Play ();
					}
					else if(StorageThing2 == null){
						StorageThing2 = Instantiate(cleanerThings, StoragePlace2.position, StoragePlace2.rotation);
						vars.money -= 300;
						StoredThing2 = "CleanerThings";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = suppliesClip;
						ac.Play ();
					}
					else if(StorageThing3 == null){
						StorageThing3 = Instantiate(cleanerThings, StoragePlace3.position, StoragePlace3.rotation);
						vars.money -= 300;
						StoredThing3 = "CleanerThings";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = suppliesClip;
						ac.Play ();
					}
					else if(StorageThing4 == null){
						StorageThing4 = Instantiate(cleanerThings, StoragePlace4.position, StoragePlace4.rotation);
						vars.money -= 300;
						StoredThing4 = "CleanerThings";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = suppliesClip;
						ac.Play ();
					}
				}
				
				// Drinks cost 200 and use the same slot order.
				if (GUI.Button (new Rect (Screen.width - 172.5f, 250, 120, 25), "Drinks", navRoomButton) && vars.money >= 200){
					if(StorageThing1 == null){
						StorageThing1 = Instantiate(drinks, StoragePlace1.position, StoragePlace1.rotation);
						vars.money -= 200;
						StoredThing1 = "Drinks";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = suppliesClip;
						ac.Play ();
					}
					else if(StorageThing2 == null){
						StorageThing2 = Instantiate(drinks, StoragePlace2.position, StoragePlace2.rotation);
						vars.money -= 200;
						StoredThing2 = "Drinks";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = suppliesClip;
						ac.Play ();
					}
					else if(StorageThing3 == null){
						StorageThing3 = Instantiate(drinks, StoragePlace3.position, StoragePlace3.rotation);
						vars.money -= 200;
						StoredThing3 = "Drinks";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = suppliesClip;
						ac.Play ();
					}
					else if(StorageThing4 == null){
						StorageThing4 = Instantiate(drinks, StoragePlace4.position, StoragePlace4.rotation);
						vars.money -= 200;
						StoredThing4 = "Drinks";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = suppliesClip;
						ac.Play ();
					}
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////
			///////////////////////////////////   NAVIGATION BAR   ////////////////////////////////////
			///////////////////////////////////////////////////////////////////////////////////////////
			
			//BAR
			GUI.Box(new Rect (20, Screen.height - 140, 360 , 120), string.Empty, navStyle);
			
			//TIME AND DAYS
			GUI.Label(new Rect (50, Screen.height - 70, 100, 20), "Day " + vars.day + ", " + string.Format ("{0:00}:00", Mathf.Floor(TimeSystem.hour)), btnText);
			
			//WORKER CONTRACT GUI ADDITIONS
			if(GUI.Button(new Rect(260, Screen.height - 130, 100, 50), vars.totalWorkers.ToString(), btnText)){
				// The worker count button toggles the hiring panel and plays the close or open
				// clip to match.
				if(workersInfoTrigger == true){
					workersInfoTrigger = false;
					AudioSource ac = GetComponent<AudioSource>();
					ac.Stop();
					ac.clip = CloseManagementWindow;
					ac.Play();
				}
				else{
					workersInfoTrigger = true;
					// Opening the worker panel also hides the options panel.
					Options.showOptionsGUI = false;
					AudioSource ac = GetComponent<AudioSource>();
					ac.Stop();
					ac.clip = OpenManagementWindow;
					ac.Play();
				}
			}
			
			// The panel is drawn above and to the right of the bar, overlapping its right end.
			if (workersInfoTrigger == true){
				GUI.Box(new Rect (350, Screen.height - 190, 200 , 170), string.Empty, navPlayModeWorkersInfo);
				
				// First column: the current headcount of each worker type, in the same row order
				// as the hire buttons to its left (worker, receptionist, cooker, cleaner).
				GUI.Label(new Rect (410, Screen.height - 175, 80, 20), vars.totalSimpleworkers.ToString(), navPlayModeWorkerInfo);
				GUI.Label(new Rect (410, Screen.height - 135, 80, 20), vars.totalReceptionists.ToString(), navPlayModeWorkerInfo);
				GUI.Label(new Rect (410, Screen.height - 95, 80, 20), vars.totalCookers.ToString(), navPlayModeWorkerInfo);
				GUI.Label(new Rect (410, Screen.height - 55, 80, 20), vars.totalCleaners.ToString(), navPlayModeWorkerInfo);
				
				// Second column: the per-hour value stored in vars for each worker type, in the
				// same row order.
				GUI.Label(new Rect (460, Screen.height - 175, 80, 20), vars.workersMoneyPerHour.ToString() , navPlayModeWorkerInfo);
				GUI.Label(new Rect (460, Screen.height - 135, 80, 20), vars.receptionistsMoneyPerHour.ToString() , navPlayModeWorkerInfo);
				GUI.Label(new Rect (460, Screen.height - 95, 80, 20), vars.cookersMoneyPerHour.ToString() , navPlayModeWorkerInfo);
				GUI.Label(new Rect (460, Screen.height - 55, 80, 20), vars.cleanersMoneyPerHour.ToString() , navPlayModeWorkerInfo);
				
				//CONTRACT BUTTONS
				if(GUI.Button(new Rect(375, Screen.height - 175, 30, 30), string.Empty, ContractMode) && vars.money >= 5) {
					// Hire costs are checked after the click: worker 5, receptionist 20, cooker
					// 15, cleaner 10. Each new hire spawns at world point (-6, 1, -7) with no
					// rotation.
					GameObject temp = Instantiate(Worker, new Vector3(-6, 1, -7), Quaternion.Euler (0, 0, 0));
					// Unity names clones after the prefab with a (Clone) suffix; setting the name
					// here gives each hire a fixed name instead.
					temp.name = "Worker";
					// The count is raised here at hiring time, and the panel's first column shows
					// this counter.
					vars.totalSimpleworkers += 1;
					vars.money -= 5;
					AudioSource ac = GetComponent<AudioSource>();
					ac.Stop();
					ac.clip = contractWorkerClip;
					ac.Play();
				}
				if(GUI.Button(new Rect(375, Screen.height - 135, 30, 30), string.Empty, ContractMode) && vars.money >= 20) {
					// The receptionist hire follows the same steps with its own prefab, name,
					// counter and cost of 20.
					GameObject temp = Instantiate(Receptionist, new Vector3(-6, 1, -7), Quaternion.Euler (0, 0, 0));
					temp.name = "Receptionist";
					vars.totalReceptionists += 1;
					vars.money -= 20;
					AudioSource ac = GetComponent<AudioSource>();
					ac.Stop();
					ac.clip = contractWorkerClip;
					ac.Play();
				}
				// The cooker hire costs 15.
				if(GUI.Button(new Rect(375, Screen.height - 95, 30, 30), string.Empty,  ContractMode) && vars.money >= 15) {
					GameObject temp = Instantiate(Cooker, new Vector3(-6, 1, -7), Quaternion.Euler (0, 0, 0));
					temp.name = "Cooker";
					vars.totalCookers += 1;
					vars.money -= 15;
					AudioSource ac = GetComponent<AudioSource>();
					ac.Stop();
					ac.clip = contractWorkerClip;
					ac.Play();
				}
				if(GUI.Button(new Rect(375, Screen.height - 55, 30, 30), string.Empty,  ContractMode) && vars.money >= 10) {
					// The cleaner spawns half a unit lower than the other three types, at y 0.5.
					GameObject temp = Instantiate(Cleaner, new Vector3(-6, 0.5f, -7), Quaternion.Euler (0, 0, 0));
					temp.name = "Cleaner";
					vars.totalCleaners += 1;
					vars.money -= 10;
					AudioSource ac = GetComponent<AudioSource>();
					ac.Stop();
					ac.clip = contractWorkerClip;
					ac.Play();
				}
			}
			
			// Guest count shown under the worker count on the bottom bar.
			GUI.Label(new Rect(260, Screen.height - 80, 100, 50), vars.totalGuests.ToString(), btnText);

			//INFORMATION WINDOW
			GUI.Label(new Rect (58, 20, 130, 30), System.Math.Round(vars.money, 0) + "€" , navInformationMoneyStyle);
			// Decorative 5-pixel strip drawn at the right end of the money label.
			GUI.Label(new Rect (188, 20, 5, 30), string.Empty , navInformationMoneySkewStyle);
			
			GUI.Box(new Rect (20, 10, 80, 80), string.Empty, navInformationIconStyle);
			// Prestige is shown rounded to a whole number, the same way money is shown above.
			GUI.Label(new Rect (87, 37, 26, 26), System.Math.Round(vars.Prestige, 0) + "" , navInformationStarsStyle);
			
			//BUILD MODE BUTTONS
			if (guiMode == "Default" || guiMode == "Controls" || guiMode == "Exit" || guiMode == "Options" || guiMode == "Credits"){
				// The BUILD MODE button appears only in the non-build modes listed on the
				// condition above. Clicking it opens the Structure tab and hides the options
				// panel.
				if(GUI.Button(new Rect (30, Screen.height - 130, 140, 30), "BUILD MODE", btnText)){
					guiMode = "Structure";
					Options.showOptionsGUI = false;
					AudioSource ac = GetComponent<AudioSource>();
					ac.Stop();
					ac.clip = ButtonClick;
					ac.Play();
				}
				
				// The options icon toggles between Options and Default. Options is in the list
				// above, so the icon stays visible while the options panel is open and can close
				// it again.
				if(GUI.Button(new Rect (190, Screen.height - 130, 30, 30), string.Empty, none)) {
					if (guiMode == "Options"){
						guiMode = "Default";
						Options.showOptionsGUI = false;
					}
					else {
						guiMode = "Options";
						Options.showOptionsGUI = true;
					}
					vars.mode = "None"; //When build mode is closed, the object you have in mouse will disappear.
					AudioSource ac = GetComponent<AudioSource>();
					ac.Stop();
					ac.clip = ButtonClick;
					ac.Play();
				}
			}
			
			// Underlines the STRUCTURE tab for its three modes. The next check underlines
			// FURNITURE for its sub-modes.
			if (guiMode == "Structure" || guiMode == "Floor" || guiMode == "Wall"){
				GUI.Label(new Rect (40, Screen.height - 472, 120, 2) , string.Empty, tabCurrent);
			}
			// Cleaning and Lobby are included in this check, but no menu in this method sets
			// either value.
			if (guiMode == "Furniture" || guiMode == "Administration" || guiMode == "Rooms" || guiMode == "Restaurant" || guiMode == "Outdoors" || guiMode == "Decoration" || guiMode == "Cleaning" || guiMode == "Lobby"){
				GUI.Label(new Rect (160, Screen.height - 472, 120, 2) , string.Empty, tabCurrent);
			}
			
			////////////////////////////////////////////////////////////////////////////
			////////               BUILD MODE EXTRA BUTTONS                   //////////
			////////////////////////////////////////////////////////////////////////////
			
			if(guiMode == "Furniture" || guiMode == "Structure" || guiMode == "Floor" || guiMode == "Wall" || guiMode == "Administration" || guiMode == "Rooms" || guiMode == "Restaurant" || guiMode == "Outdoors" || guiMode == "Decoration" || guiMode == "Workers" || guiMode == "CommonRoom"){
				// Column of four cursor tools to the right of the panel. Update swaps their icons
				// each frame to show the active vars.mode.
				GUI.Box(new Rect (480, Screen.height - 230, 50, 210), string.Empty, cursorMode);
				
				//DELETE
				if(GUI.Button(new Rect (480, Screen.height - 225, 50, 50), DeleteStructureIcon, cursorModeButton)) {
					// Selecting a cursor tool changes only vars.mode; the held catalogue item and
					// objectToPlace are left as they are.
					vars.mode = "DeleteWalls";
					AudioSource ac = GetComponent<AudioSource>();
					ac.Stop();
					ac.clip = ConfirmationClick;
					ac.Play();
				}
				
				// Hover rects use Input.mousePosition, which counts y from the bottom. The
				// delete-walls button spans Screen.height - 225 to Screen.height - 175 top-down,
				// which is 175 to 225 bottom-up, so this rect tracks the button at any screen
				// height.
				Rect deleteStructureTooltip = new Rect(480, 175, 50, 50);
				if (deleteStructureTooltip.Contains(Input.mousePosition)){
					// The tooltip box starts 15 pixels right of the cursor and ends at the cursor
					// vertically. The mouse y is flipped to GUI coordinates and the 118-pixel box
					// height is subtracted. For example, on a 1080-pixel screen with the mouse at
					// y 200, the box top is 1080 - 200 - 118 = 762.
					GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
					// The title sits 10 pixels below the box top and the description 43 pixels
					// below it, both indented 11 pixels from the box edge.
					GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Destroy walls", objectName);
					GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 75, 280, 60), "Click a wall to destroy it. \nHold shift while clicking to destroy several walls faster.", objectLore);
				}
				
				// Delete-objects tool, 50 pixels below the delete-walls tool.
				if(GUI.Button(new Rect (480, Screen.height - 175, 50, 50), DeleteObjectsIcon, cursorModeButton)) {
					vars.mode = "DeleteObjects";
					AudioSource ac = GetComponent<AudioSource>();
					ac.Stop();
					ac.clip = ConfirmationClick;
					ac.Play();
				}
				
				// Same flip as above for the second tool: 125 to 175 bottom-up matches
				// Screen.height - 175 to Screen.height - 125 top-down.
				Rect deleteObjectTooltip = new Rect(480, 125, 50, 50);
				if (deleteObjectTooltip.Contains(Input.mousePosition)){
					GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
					GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Delete object", objectName);
					GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 75, 280, 60), "Click an object to delete it. \nYou will get some of the money back.", objectLore);
				}
				
				//MOVE
				if(GUI.Button(new Rect (480, Screen.height - 125, 50, 50), MoveObjectsIcon, cursorModeButton)) {
					// The move tool sets its own mode string; Update turns that into the selected
					// move icon.
					vars.mode = "MoveObjects";
					AudioSource ac = GetComponent<AudioSource>();
					ac.Stop();
					ac.clip = ConfirmationClick;
					ac.Play();
				}
				
				// Hover area of the move tool, 75 to 125 bottom-up.
				Rect moveObjectTooltip = new Rect(480, 75, 50, 50);
				if (moveObjectTooltip.Contains(Input.mousePosition)){
					GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
					GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Move objects", objectName);
					GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 75, 280, 60), "When selected, click on an object to move it. \nClick again to place the it.", objectLore);
				}
				
				//DEFAULT
				if(GUI.Button(new Rect (480, Screen.height - 75, 50, 50), DefaultModeIcon, cursorModeButton)) {
					// The default tool sets vars.mode to None, the same value that tab switches
					// and the Escape and M keys set.
					vars.mode = "None";
					AudioSource ac = GetComponent<AudioSource>();
					ac.Stop();
					ac.clip = ConfirmationClick;
					ac.Play();
				}
				
				// Hover area of the default tool, 25 to 75 bottom-up.
				Rect defaultModeTooltip = new Rect(480, 25, 50, 50);
				if (defaultModeTooltip.Contains(Input.mousePosition)){
					GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
					GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 105, 280, 20), "Default", objectName);
					GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 75, 280, 60), "The default mode. In neuroscience, it is something awesome. Here, in Hotel Tycoon, is just... Nothing.", objectLore);
				}
				
				//CLICKING ON THIS AREA DISABLES WALL CREATION TO ALLOW THE PLAYER TO USE THE TOOLS
				//THIS IS NOT ONLY APPLIED TO WALL CREATION, SINCE IT'S GLOBAL TO ALL BUILD TOOLS, LIKE QUICKFIX
				Rect optionsCommonArea = new Rect(20, 20, 440, 500);
				// Both areas are the top-down panels flipped to bottom-up coordinates: the build
				// panel spans y 20 to 520 and the tool column y 20 to 230.
				Rect deleteModesArea = new Rect(480, 20, 50, 210);
				if(optionsCommonArea.Contains(Input.mousePosition) || deleteModesArea.Contains(Input.mousePosition)) {
					// This runs on every GUI event while the cursor is over a panel, so a wall
					// held in hand is removed as soon as the cursor enters. buildFix returns to
					// true once the cursor leaves.
					Destroy (BuildWalls.wallInHand);
					vars.buildFix = false;
				} else {
					vars.buildFix = true;
				}
				
				//BUILD MODE SCREEN
				GUI.Box(new Rect (20, Screen.height - 520, 440, 500), string.Empty, navBuildModeBackground);
				
				//BUILD MODE TAB BUTTONS
				if(GUI.Button(new Rect (40, Screen.height - 520, 120, 50), "STRUCTURE", btnText)){
					// Switching tab clears vars.mode, which drops the tool or item selected on the
					// old tab.
					guiMode = "Structure";
					vars.mode = "None";
					AudioSource ac = GetComponent<AudioSource>();
					ac.Stop();
					ac.clip = ButtonClick;
					ac.Play();
				}
				
				// FURNITURE opens the category list; the structure modes stay under the STRUCTURE
				// tab.
				if(GUI.Button(new Rect (160, Screen.height - 520, 120, 50), "FURNITURE", btnText)){			
					guiMode = "Furniture";
					vars.mode = "None";
					AudioSource ac = GetComponent<AudioSource>();
					ac.Stop();
					ac.clip = ButtonClick;
					ac.Play();
				}	
				
				// Draws the active-tab image under FURNITURE for every build mode outside the
				// structure group, and under STRUCTURE for its three modes. The two conditions are
				// exact opposites, so exactly one image is drawn.
				if (guiMode != "Wall" && guiMode != "Floor" && guiMode != "Structure"){
					GUI.Label(new Rect (160, Screen.height - 472, 120, 50), tabCurrentImage, none);
				}
				else if (guiMode == "Wall" || guiMode == "Floor" || guiMode == "Structure"){
					GUI.Label(new Rect (40, Screen.height - 472, 120, 50), tabCurrentImage, none);
				}
				
				////////////////////////////////////////////////////////////////////////////
				////////                        FURNITURE                         //////////
				////////////////////////////////////////////////////////////////////////////
				
				//FURNITURE SUBMENUS
				if (guiMode == "Furniture"){
					// Each category row is an invisible 400x70 button with its icon and caption
					// drawn afterwards as labels, so the labels appear on top while the button
					// still takes the click.
					if(GUI.Button(new Rect (40, Screen.height - 450, 400, 70), string.Empty, none)){
						guiMode = "Administration";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ButtonClick;
						ac.Play();
					}
					// Rows are spaced 90 pixels apart, from Screen.height - 450 down to
					// Screen.height - 90. A sixth row would need to start at Screen.height - 0 and
					// would fall off the panel.
					GUI.Label(new Rect (40, Screen.height - 450, 70, 70), Reception, none);
					GUI.Label(new Rect (110, Screen.height - 450, 290, 70), "ADMINISTRATION", buildModeSection);
					
					// The Rooms category uses the same row pattern, 90 pixels lower.
					if(GUI.Button(new Rect (40, Screen.height - 360, 400, 70), string.Empty, none)){
						guiMode = "Rooms";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ButtonClick;
						ac.Play();
					}
					GUI.Label(new Rect (40, Screen.height - 360, 70, 70), Bed, none);
					GUI.Label(new Rect (110, Screen.height - 360, 290, 70), "ROOMS", buildModeSection);
					
					if(GUI.Button(new Rect (40, Screen.height - 270, 400, 70), string.Empty, none)){
						guiMode = "Restaurant";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ButtonClick;
						ac.Play();
					}
					GUI.Label(new Rect (40, Screen.height - 270, 70, 70), CookerTable, none);
					GUI.Label(new Rect (110, Screen.height - 270, 290, 70), "RESTAURANT", buildModeSection);
					
					if(GUI.Button(new Rect (40, Screen.height - 180, 400, 70), string.Empty, none)){
						guiMode = "Outdoors";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ButtonClick;
						ac.Play();
					}
					GUI.Label(new Rect (40, Screen.height - 180, 70, 70), Tree, none);
					GUI.Label(new Rect (110, Screen.height - 180, 290, 70), "OUTDOORS", buildModeSection);
					
					// Last furniture row. Its caption is wider than the others but uses the same
					// 290-pixel label.
					if(GUI.Button(new Rect (40, Screen.height - 90, 400, 70), string.Empty, none)){
						guiMode = "Decoration";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ButtonClick;
						ac.Play();
					}
					GUI.Label(new Rect (40, Screen.height - 90, 70, 70), Plant, none);
					GUI.Label(new Rect (110, Screen.height - 90, 290, 70), "DECORATION AND OTHERS", buildModeSection);
				}
				
				////////////////////////////////////////////////////////////////////////////
				////////                       STRUCTURE                          //////////
				////////////////////////////////////////////////////////////////////////////
				
				//STRUCTURE SUBMENUS
				if (guiMode == "Structure"){
					
					//WALLS AND FLOORS
					if(GUI.Button(new Rect (40, Screen.height - 450, 400, 70), string.Empty, none)){
						// The structure rows lead to the Wall and Floor catalogues. Both keep the
						// STRUCTURE tab underlined.
						guiMode = "Wall";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ButtonClick;
						ac.Play();
					}
					// The icon occupies the left 70 pixels of the row, and the caption starts
					// right after it at x 110.
					GUI.Label(new Rect (40, Screen.height - 450, 70, 70), Walls, none);
					GUI.Label(new Rect (110, Screen.height - 450, 290, 70), "WALLS", buildModeSection);
					
					if(GUI.Button(new Rect (40, Screen.height - 360, 400, 70), string.Empty, none)){
						guiMode = "Floor";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ButtonClick;
						ac.Play();
					}
					GUI.Label(new Rect (40, Screen.height - 360, 70, 70), Floors, none);
					GUI.Label(new Rect (110, Screen.height - 360, 290, 70), "FLOORS", buildModeSection);
				}
				
				////////////////////////////////////////////////////////////////////////////
				////////                   ADMINISTRATION                         //////////
				////////////////////////////////////////////////////////////////////////////
				
				//ADMINISTRATION SUBMENUS
				if (guiMode == "Administration"){
					
					//ADMINISTRATION
					if(GUI.Button(new Rect (40, Screen.height - 450, 400, 70), string.Empty, none)){
						// Administration splits into the Workers and CommonRoom catalogues. Both
						// keep the tool column visible because they appear in the build-mode list.
						guiMode = "Workers";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ButtonClick;
						ac.Play();
					}
					GUI.Label(new Rect (40, Screen.height - 450, 70, 70), Reception, none);
					GUI.Label(new Rect (110, Screen.height - 450, 290, 70), "WORKERS", buildModeSection);
					
					if(GUI.Button(new Rect (40, Screen.height - 360, 400, 70), string.Empty, none)){
						guiMode = "CommonRoom";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ButtonClick;
						ac.Play();
					}
					GUI.Label(new Rect (40, Screen.height - 360, 70, 70), VendingMachine, none);
					GUI.Label(new Rect (110, Screen.height - 360, 290, 70), "COMMON ROOM", buildModeSection);
				}
				
				////////////////////////////////////////////////////////////////////////////
				////////                         WORKERS                          //////////
				////////////////////////////////////////////////////////////////////////////
				
				//WORKERS AND ASSETS
				Rect cleanerTooltip = new Rect(50, 370, 80, 80);
				// These hover rects are built on every event but tested only inside the Workers
				// branch. They mirror the first catalogue row at Screen.height - 450, which is y
				// 370 to 450 bottom-up.
				Rect receptionTooltip = new Rect(150, 370, 80, 80);
				Rect storageTooltip = new Rect(250, 370, 80, 80);
				
				if (guiMode == "Workers"){
					
					// Picking an item first removes any object already in hand, so only one object
					// follows the cursor.
					if(GUI.Button(new Rect (50, Screen.height - 450, 80, 80), CleanerSelf, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						// Destroy only takes effect at the end of the frame, so the static field
						// is cleared at once; later reads this frame then see nothing in hand.
						BuildObjects.objectInHand = null;
						// The string names the item that build-object mode will place. Each
						// catalogue button uses its own fixed name, Cleaner self in this case.
						vars.objectToPlace = "Cleaner self";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					// The selection overlay is drawn right after its button so it sits on top. It
					// appears only while this item is chosen under build-object mode.
					if(guiMode == "Workers" && vars.objectToPlace == "Cleaner self" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (50, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					// Every catalogue button below repeats the same four steps: clear the held
					// object, null the field, name the item, switch to build-object mode.
					if(GUI.Button(new Rect (150, Screen.height - 450, 80, 80), Reception, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "Reception";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Workers" && vars.objectToPlace == "Reception" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (150, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					if(GUI.Button(new Rect (250, Screen.height - 450, 80, 80), Storage, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "Storage";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Workers" && vars.objectToPlace == "Storage" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (250, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					// The price and description in each tooltip are literal strings in this file.
					// Changing an item's cost means editing the text here as well.
					if (cleanerTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Cleaner's shelf", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "80€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "You will need one per cleaner! It holds up to 10 cleaner's things.", objectLore);
					}
					
					if (receptionTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Reception", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "200€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "Every receptionist needs a reception to attend a guest.", objectLore);
					}
					
					if (storageTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Storage place", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "75€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "To store boxes. Clic on it to select the type of storage!", objectLore);
					}
				}
				
				////////////////////////////////////////////////////////////////////////////
				////////                       COMMON ROOM                        //////////
				////////////////////////////////////////////////////////////////////////////
				
				//COMMON ROOM OBJECTS
				Rect vendingMachineTooltip = new Rect(50, 370, 80, 80);
				// The CommonRoom tab reuses the first-row hover positions of the Workers tab. Only
				// the branch of the current mode tests them, so the tooltips never clash.
				Rect sofaTooltip = new Rect(150, 370, 80, 80);
				
				if (guiMode == "CommonRoom"){
					
					// The vending machine and sofa are the only common-room items, placed in the
					// first two columns of the first row.
					if(GUI.Button(new Rect (50, Screen.height - 450, 80, 80), VendingMachine, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "VendingMachine";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "CommonRoom" && vars.objectToPlace == "VendingMachine" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (50, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					if(GUI.Button(new Rect (150, Screen.height - 450, 80, 80), Sofa, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "Sofa";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "CommonRoom" && vars.objectToPlace == "Sofa" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (150, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					if (vendingMachineTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Vending machine", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "300€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "To keep your guests hydrated! It holds up to 24 drinks.", objectLore);
					}
					
					if (sofaTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Sofa", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "90€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "A comfortable sofa to rest after a hard day.", objectLore);
					}
				}
				
				////////////////////////////////////////////////////////////////////////////
				////////                          ROOMS                           //////////
				////////////////////////////////////////////////////////////////////////////
				
				//ROOMS OBJECTS AND DECORATION
				Rect bedTooltip = new Rect(50, 370, 80, 80);
				// Four columns per row start at x 50, 150, 250 and 350, 100 pixels apart, each 80
				// pixels wide.
				Rect drinkMachineTooltip = new Rect(150, 370, 80, 80);
				Rect nightstandTooltip = new Rect(250, 370, 80, 80);
				Rect toiletTooltip = new Rect(350, 370, 80, 80);
				// The second catalogue row, drawn at Screen.height - 330, is y 250 to 330 in
				// bottom-up hover coordinates.
				Rect showerTooltip = new Rect(50, 250, 80, 80);
				Rect sinkTooltip = new Rect(150, 250, 80, 80);
				Rect towelTooltip= new Rect(250, 250, 80, 80);
				Rect roomLabelTooltip = new Rect(350, 250, 80, 80);
				
				// The Rooms catalogue fills two rows of four, with the items whose named copies
				// the room windows search for.
				if (guiMode == "Rooms"){
					
					if(GUI.Button(new Rect (50, Screen.height - 450, 80, 80), Bed, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "Bed";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Rooms" && vars.objectToPlace == "Bed" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (50, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					if(GUI.Button(new Rect (150, Screen.height - 450, 80, 80), DrinkMachine, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						// The placed name for this button is Drink machine, while the room price
						// and furniture checks search for EmptyDrinkMachine or Minifridge plus the
						// room number.
						vars.objectToPlace = "Drink machine";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Rooms" && vars.objectToPlace == "Drink machine" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (150, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					if(GUI.Button(new Rect (250, Screen.height - 450, 80, 80), Nightstand, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "Nightstand";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Rooms" && vars.objectToPlace == "Nightstand" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (250, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					if(GUI.Button(new Rect (350, Screen.height - 450, 80, 80), Toilet, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "Toilet";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Rooms" && vars.objectToPlace == "Toilet" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (350, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					// The second row starts here, 120 pixels below the first.
					if(GUI.Button(new Rect (50, Screen.height - 330, 80, 80), Shower, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "Shower";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Rooms" && vars.objectToPlace == "Shower" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (50, Screen.height - 330, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					//DECORATION
					if(GUI.Button(new Rect (150, Screen.height - 330, 80, 80), Sink, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "Sink";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Rooms" && vars.objectToPlace == "Sink" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (150, Screen.height - 330, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					if(GUI.Button(new Rect (250, Screen.height - 330, 80, 80), Towel, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "Towel";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Rooms" && vars.objectToPlace == "Towel" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (250, Screen.height - 330, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					if(GUI.Button(new Rect (350, Screen.height - 330, 80, 80), RoomLabel, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "RoomLabel";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Rooms" && vars.objectToPlace == "RoomLabel" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (350, Screen.height - 330, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					// Each tooltip is tested separately, but the hover rects do not overlap, so at
					// most one tooltip shows at a time.
					if (bedTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Bed", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "150€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "Where your guests sleep. Remember: one per room.", objectLore);
					}
					
					if (drinkMachineTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Mini fridge", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "150€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "A personal mini fridge, for a room with glamour. Holds up to 10 drinks.", objectLore);
					}
					
					if (nightstandTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Nightstand", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "60€", objectPrice);
						// The bonus stated in this text matches the +12 added to the room price
						// above; the two numbers are separate literals.
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "To place next to a bed. It adds 12€ to the room price.", objectLore);
					}
					
					if (toiletTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Toilet", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "150€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "You know what for. Every room needs one to keep your guests.", objectLore);
					}
					
					if (showerTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Shower", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "80€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "To let your guests keep their bodies clean.", objectLore);
					}
					
					if (sinkTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Sink", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "70€", objectPrice);
						// The 14 in this text matches the sink bonus in the room price
						// calculation.
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "Hygiene comes first! Will add 14€ to the room's price.", objectLore);
					}
					
					if (towelTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Towel", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "30€", objectPrice);
						// The towel's 6 matches the room price bonus; the room label's 2 below
						// matches its bonus as well.
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "An object for the bathroom. Will increase in 6€ the room's price.", objectLore);
					}
					
					if (roomLabelTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Room label", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "10€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "To lead your guests. Will increase in 2€ the room's price.", objectLore);
					}
				}
				
				////////////////////////////////////////////////////////////////////////////
				////////                      RESTAURANT                          //////////
				////////////////////////////////////////////////////////////////////////////
				
				//RESTAURANT ASSETS
				Rect tableTooltip = new Rect(50, 370, 80, 80);
				// The Restaurant tab reuses the same grid: four hover rects on the first row and
				// two on the second.
				Rect tableTwoTooltip = new Rect(150, 370, 80, 80);
				Rect freezerTooltip = new Rect(250, 370, 80, 80);
				Rect cookerTableTooltip = new Rect(350, 370, 80, 80);
				Rect binTooltip = new Rect(50, 250, 80, 80);
				Rect restaurantTooltip = new Rect(150, 250, 80, 80);
				
				// The restaurant catalogue holds six items: four in the first row and Bin and
				// Restaurant bar in the second.
				if (guiMode == "Restaurant"){
					
					//CHAIRS AND TABLES
					if(GUI.Button(new Rect (50, Screen.height - 450, 80, 80), Table, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "Table";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Restaurant" && vars.objectToPlace == "Table" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (50, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					if(GUI.Button(new Rect (150, Screen.height - 450, 80, 80), TableTwo, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						// The item names here are the strings stored in vars.objectToPlace, so
						// they must match exactly what build-object mode expects.
						vars.objectToPlace = "TableTwo";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Restaurant" && vars.objectToPlace == "TableTwo" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (150, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					//RESTAURANT OBJECTS
					if(GUI.Button(new Rect (250, Screen.height - 450, 80, 80), Freezer, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "Freezer";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Restaurant" && vars.objectToPlace == "Freezer" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (250, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					if(GUI.Button(new Rect (350, Screen.height - 450, 80, 80), CookerTable, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						// Cooker table is stored with a space, unlike some other item names such
						// as TableTwo.
						vars.objectToPlace = "Cooker table";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Restaurant" && vars.objectToPlace == "Cooker table" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (350, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					if(GUI.Button(new Rect (50, Screen.height - 330, 80, 80), Bin, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "Bin";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Restaurant" && vars.objectToPlace == "Bin" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (50, Screen.height - 330, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					//DECORATION
					if(GUI.Button(new Rect (150, Screen.height - 330, 80, 80), RestaurantBar, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "Restaurant bar";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Restaurant" && vars.objectToPlace == "Restaurant bar" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (150, Screen.height - 330, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					// Restaurant tooltips follow the same box layout and cursor flip as all the
					// others.
					if (tableTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Table (and chair)", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "30€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "Where your guests eat. Holds one guest.", objectLore);
					}
					
					if (tableTwoTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Table for two", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "60€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "Table for two lovely guests. Works like the table.", objectLore);
					}
					
					if (freezerTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Fridge", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "250€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "To keep the food for your cooks. Holds up to 50 food.", objectLore);
					}
					
					if (cookerTableTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Cooker", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "300€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "One per cook. Highest quality for a luxury hotel.", objectLore);
					}
					
					if (binTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Bin", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "20€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "A decorative object for the kitchen. The cooks will thank you.", objectLore);
					}
					
					if (restaurantTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Restaurant bar", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "100€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "To feed your guests. Holds up to 6 delicious meals.", objectLore);
					}
				}
				
				////////////////////////////////////////////////////////////////////////////
				////////                        OUTDOORS                          //////////
				////////////////////////////////////////////////////////////////////////////
				
				//OUTDOORS OBJECTS
				Rect outdoorLightTooltip = new Rect(50, 370, 80, 80);
				// The outdoor tab uses only the first row: four hover rects from x 50 to 350.
				Rect treeTooltip = new Rect(150, 370, 80, 80);
				Rect fenceTooltip = new Rect(250, 370, 80, 80);
				Rect cornerfenceTooltip = new Rect(350, 370, 80, 80);
				
				if (guiMode == "Outdoors"){
					
					//OUTDOOR LIGHTS
					if(GUI.Button(new Rect (50, Screen.height - 450, 80, 80), OutdoorLight, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						// The outdoor items fill the first row, left to right: light, tree, fence,
						// corner fence.
						vars.objectToPlace = "OutdoorLight";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Outdoors" && vars.objectToPlace == "OutdoorLight" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (50, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					//TREES
					if(GUI.Button(new Rect (150, Screen.height - 450, 80, 80), Tree, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "Tree";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Outdoors" && vars.objectToPlace == "Tree" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (150, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					//FENCES
					if(GUI.Button(new Rect (250, Screen.height - 450, 80, 80), Fence, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "Fence";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Outdoors" && vars.objectToPlace == "Fence" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (250, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					if(GUI.Button(new Rect (350, Screen.height - 450, 80, 80), CornerFence, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "CornerFence";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Outdoors" && vars.objectToPlace == "CornerFence" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (350, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					// With the first row only, every outdoor hover rect sits at y 370 to 450
					// bottom-up.
					if (outdoorLightTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Outdoor light", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "35€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "Good lighting to attract the most exquisite guests.", objectLore);
					}
					
					if (treeTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Tree", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "15€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "Be the change you want to see in the world. We need them!", objectLore);
					}
					
					if (fenceTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Fence", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "50€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "Don't let your guests run away! Just to decorate the outside.", objectLore);
					}
					
					if (cornerfenceTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Corner fence", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "40€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "It's time to play Tetris (Hotel Tycoon version)!", objectLore);
					}
				}
				
				////////////////////////////////////////////////////////////////////////////
				////////                        DECORATION                        //////////
				////////////////////////////////////////////////////////////////////////////
				
				//PLANTS, DECORATION
				Rect lightTooltip = new Rect(50, 370, 80, 80);
				// Decoration uses three rows. The third row, at Screen.height - 210, is y 130 to
				// 210 bottom-up.
				Rect roofLightTooltip = new Rect(150, 370, 80, 80);
				Rect plantTooltip = new Rect(250, 370, 80, 80);
				Rect jackLanternTooltip = new Rect(350, 370, 80, 80);
				Rect christmasLightsTooltip = new Rect(50, 250, 80, 80);
				Rect christmasTreeTooltip = new Rect(150, 250, 80, 80);
				Rect christmasGiftsTooltip = new Rect(250, 250, 80, 80);
				Rect hotelCertificateTooltip = new Rect(350, 250, 80, 80);
				Rect pictureTooltip = new Rect(50, 130, 80, 80);
				Rect paperbinTooltip = new Rect(150, 130, 80, 80);
				
				// Ten decoration items: four, four, then two in the third row.
				if (guiMode == "Decoration"){
					
					if(GUI.Button(new Rect (50, Screen.height - 450, 80, 80), Light, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "Light";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Decoration" && vars.objectToPlace == "Light" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (50, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					if(GUI.Button(new Rect (150, Screen.height - 450, 80, 80), RoofLight, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "RoofLight";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Decoration" && vars.objectToPlace == "RoofLight" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (150, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					if(GUI.Button(new Rect (250, Screen.height - 450, 80, 80), Plant, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "Plant";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Decoration" && vars.objectToPlace == "Plant" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (250, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					if(GUI.Button(new Rect (350, Screen.height - 450, 80, 80), JackLantern, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "JackLantern";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Decoration" && vars.objectToPlace == "JackLantern" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (350, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					if(GUI.Button(new Rect (50, Screen.height - 330, 80, 80), ChristmasLights, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "ChristmasLights";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Decoration" && vars.objectToPlace == "ChristmasLights" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (50, Screen.height - 330, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					if(GUI.Button(new Rect (150, Screen.height - 330, 80, 80), ChristmasTree, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "ChristmasTree";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Decoration" && vars.objectToPlace == "ChristmasTree" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (150, Screen.height - 330, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					if(GUI.Button(new Rect (250, Screen.height - 330, 80, 80), ChristmasGifts, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "ChristmasGifts";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Decoration" && vars.objectToPlace == "ChristmasGifts" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (250, Screen.height - 330, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					if(GUI.Button(new Rect (350, Screen.height - 330, 80, 80), HotelCertificate, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "HotelCertificate";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Decoration" && vars.objectToPlace == "HotelCertificate" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (350, Screen.height - 330, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					// The third row holds only Picture and Paperbin, at Screen.height - 210.
					if(GUI.Button(new Rect (50, Screen.height - 210, 80, 80), Picture, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "Picture";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Decoration" && vars.objectToPlace == "Picture" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (50, Screen.height - 210, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					if(GUI.Button(new Rect (150, Screen.height - 210, 80, 80), Paperbin, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "Paperbin";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Decoration" && vars.objectToPlace == "Paperbin" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (150, Screen.height - 210, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					if (lightTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Light", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "30€", objectPrice);
						// The 6 in this text matches the Light bonus in the room price.
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "You can add one to a room to increase the room's price 6€.", objectLore);
					}
					
					if (roofLightTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Roof light", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "20€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "Light from the sky. Awesome, isn't it?", objectLore);
					}
					
					if (plantTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Plant", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "35€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "Show your guests that you have good taste.", objectLore);
					}
					
					if (jackLanternTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Jack O' Lantern", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "15€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "They should be scary, but hey... Happy Halloween!", objectLore);
					}
					
					if (christmasLightsTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Christmas lights", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "10€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "They turn on and off... Created by a genius!", objectLore);
					}
					
					if (christmasTreeTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Christmas tree", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "50€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "Spongy and big, like Santa Claus!", objectLore);
					}
					
					if (christmasGiftsTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Christmas gifts", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "20€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "Consumerism has arrived in the form of happiness!", objectLore);
					}
					
					if (hotelCertificateTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Hotel certificate", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "500€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "It's a showcase for your hotel certificate. 100% Tycoon!", objectLore);
					}
					
					if (pictureTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Picture", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "70€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "An amazing picture of the urbanized nature.", objectLore);
					}
					
					if (paperbinTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Paper bin", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "10€", objectPrice);
						// The paper bin's 2 matches its room price bonus.
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "Keep the rooms clean and increase its price 2€.", objectLore);
					}
				}
				
				////////////////////////////////////////////////////////////////////////////
				////////                         WALLS                            //////////
				////////////////////////////////////////////////////////////////////////////
				
				//WALLS DECORATION
				Rect wallTooltip = new Rect(50, 370, 80, 80);
				// Wall-tab hover rects cover one row of four.
				Rect windowTooltip = new Rect(150, 370, 80, 80);
				Rect doorTooltip = new Rect(250, 370, 80, 80);
				Rect glassdoorTooltip = new Rect(350, 370, 80, 80);
				
				// The wall tab mixes one wall-drawing tool with three build-object items placed on
				// walls.
				if (guiMode == "Wall"){
					
					//WALLS
					if(GUI.Button(new Rect (50, Screen.height - 450, 80, 80), Wall, BuildableObjects)){
						// The wall tool sets only vars.mode. It does not clear the held object or
						// change objectToPlace.
						vars.mode = "BuildWalls";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					// The wall highlight depends only on the mode, so it also shows if BuildWalls
					// is set from elsewhere.
					if(vars.mode == "BuildWalls"){
						GUI.Label(new Rect (50, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					// Window, Door and Glass door go through the same build-object path as the
					// furniture items.
					if(GUI.Button(new Rect (150, Screen.height - 450, 80, 80), Window, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "Window";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Wall" && vars.objectToPlace == "Window" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (150, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}					
					if(GUI.Button(new Rect (250, Screen.height - 450, 80, 80), Door, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "Door";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Wall" && vars.objectToPlace == "Door" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (250, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					if(GUI.Button(new Rect (350, Screen.height - 450, 80, 80), GlassDoor, BuildableObjects)){
						Destroy(BuildObjects.objectInHand);
						BuildObjects.objectInHand = null;
						vars.objectToPlace = "GlassDoor";
						vars.mode = "BuildObjects";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(guiMode == "Wall" && vars.objectToPlace == "GlassDoor" && vars.mode == "BuildObjects"){
						GUI.Label(new Rect (350, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					if (wallTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Wall", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "20€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "To organize your hotel separating rooms.", objectLore);
					}
					
					if (windowTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Window", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "30€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "Let your guests see the outside... from the inside!", objectLore);
					}
					
					if (doorTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Door", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "40€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "It opens and closes... Just like a real door!", objectLore);
					}
					
					if (glassdoorTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Glass door", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "50€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "Wow! You can see through without opening it.", objectLore);
					}
				}
				
				////////////////////////////////////////////////////////////////////////////
				////////                         FLOORS                           //////////
				////////////////////////////////////////////////////////////////////////////
				
				//FLOORS
				Rect woodfloorTooltip = new Rect(50, 370, 80, 80);
				// Floor hover rects cover two rows of four, matching the eight material buttons.
				Rect marblefloorTooltip = new Rect(150, 370, 80, 80);
				Rect carpetfloorTooltip = new Rect(250, 370, 80, 80);
				Rect cementtileTooltip = new Rect(350, 370, 80, 80);
				Rect dirtfloorTooltip = new Rect(50, 250, 80, 80);
				Rect tilesfloorTooltip = new Rect(150, 250, 80, 80);
				Rect grassfloorTooltip = new Rect(250, 250, 80, 80);
				Rect stonefloorTooltip = new Rect(350, 250, 80, 80);
				
				// Floors do not clear the held object. They set a cost and a material name, then
				// switch to floor mode.
				if (guiMode == "Floor"){
					
					if(GUI.Button(new Rect (50, Screen.height - 450, 80, 80), WoodFloor, BuildableObjects)){
						// Floors store their cost in vars.costMoney together with the material
						// name. The amount matches the tooltip price below, for example 20 for
						// wood and 0 for dirt.
						vars.costMoney = 20;
						vars.objectToPlace = "Wood";
						vars.mode = "BuildFloor";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					// The highlight requires both floor mode and the same material name, so only
					// the chosen material is marked.
					if(vars.mode == "BuildFloor" && vars.objectToPlace == "Wood"){
						GUI.Label(new Rect (50, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					if(GUI.Button(new Rect (150, Screen.height - 450, 80, 80), MarbleFloor, BuildableObjects)){
						vars.costMoney = 25;
						vars.objectToPlace = "Marble";
						vars.mode = "BuildFloor";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(vars.mode == "BuildFloor" && vars.objectToPlace == "Marble"){
						GUI.Label(new Rect (150, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					if(GUI.Button(new Rect (250, Screen.height - 450, 80, 80), CarpetFloor, BuildableObjects)){
						vars.costMoney = 14;
						vars.objectToPlace = "Carpet";
						vars.mode = "BuildFloor";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(vars.mode == "BuildFloor" && vars.objectToPlace == "Carpet"){
						GUI.Label(new Rect (250, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					if(GUI.Button(new Rect (350, Screen.height - 450, 80, 80), CementTileFloor, BuildableObjects)){
						vars.costMoney = 7;
						vars.objectToPlace = "CementTile";
						vars.mode = "BuildFloor";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(vars.mode == "BuildFloor" && vars.objectToPlace == "CementTile"){
						GUI.Label(new Rect (350, Screen.height - 450, 80, 80), ObjectSelected, GUIStyle.none);
					}
					if(GUI.Button(new Rect (50, Screen.height - 330, 80, 80), DirtFloor, BuildableObjects)){
						// Dirt costs 0, matching the Free text in its tooltip.
						vars.costMoney = 0;
						vars.objectToPlace = "Dirt";
						vars.mode = "BuildFloor";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(vars.mode == "BuildFloor" && vars.objectToPlace == "Dirt"){
						GUI.Label(new Rect (50, Screen.height - 330, 80, 80), ObjectSelected, GUIStyle.none);
					}
					if(GUI.Button(new Rect (150, Screen.height - 330, 80, 80), TilesFloor, BuildableObjects)){
						vars.costMoney = 15;
						vars.objectToPlace = "Tiles";
						vars.mode = "BuildFloor";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(vars.mode == "BuildFloor" && vars.objectToPlace == "Tiles"){
						GUI.Label(new Rect (150, Screen.height - 330, 80, 80), ObjectSelected, GUIStyle.none);
					}
					if(GUI.Button(new Rect (250, Screen.height - 330, 80, 80), GrassFloor, BuildableObjects)){
						vars.costMoney = 10;
						vars.objectToPlace = "Grass";
						vars.mode = "BuildFloor";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(vars.mode == "BuildFloor" && vars.objectToPlace == "Grass"){
						GUI.Label(new Rect (250, Screen.height - 330, 80, 80), ObjectSelected, GUIStyle.none);
					}
					if(GUI.Button(new Rect (350, Screen.height - 330, 80, 80), StoneFloor, BuildableObjects)){
						vars.costMoney = 20;
						vars.objectToPlace = "Stone";
						vars.mode = "BuildFloor";
						AudioSource ac = GetComponent<AudioSource>();
						ac.Stop();
						ac.clip = ConfirmationClick;
						ac.Play();
					}
					if(vars.mode == "BuildFloor" && vars.objectToPlace == "Stone"){
						GUI.Label(new Rect (350, Screen.height - 330, 80, 80), ObjectSelected, GUIStyle.none);
					}
					
					// Floor tooltips repeat the costs set in the buttons above as display text.
					if (woodfloorTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Wood floor", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "20€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "A good floor for the reception or the restaurant.", objectLore);
					}
					
					if (marblefloorTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Marble floor", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "25€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "The best of the best, the king of the floors.", objectLore);
					}
					
					if (carpetfloorTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Carpet floor", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "14€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "You can go barefoot on it! Perfect for rooms.", objectLore);
					}
					
					if (cementtileTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Cement tile", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "7€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "A hard floor to resist the heaviest boxes.", objectLore);
					}
					
					if (dirtfloorTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Dirt floor", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "Free", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "Default floor. Do not expect anything to grow here.", objectLore);
					}
					
					if (tilesfloorTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Tiles floor", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "15€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "A clean and bright floor for a good bathroom!", objectLore);
					}
					
					if (grassfloorTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Grass floor", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "10€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "For a nice garden. It does not attract bugs!", objectLore);
					}
					
					if (stonefloorTooltip.Contains(Input.mousePosition)){
						GUI.Label (new Rect (Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y - 118, 302, 118), string.Empty, tooltip);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 108, 280, 20), "Stone floor", objectName);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 88, 280, 20), "20€", objectPrice);
						GUI.Label (new Rect (Input.mousePosition.x + 26, Screen.height - Input.mousePosition.y - 48, 280, 40), "Stones perfectly placed to guide guests outside.", objectLore);
					}
				}
			}
		}
		
		/// <summary>
		/// Runs once per frame. It syncs the tool icons, handles Ctrl+S, M and Escape, and keeps
		/// the hotel button caption in line with vars.hotelIsOpen.
		/// </summary>
		void Update () {
			// Icons are only refreshed outside Default mode; in Default the tool column is not
			// drawn.
			if (guiMode != "Default") {
				// Exactly one tool shows its selected icon. Any mode other than the three named
				// ones, such as None, BuildObjects, BuildWalls or BuildFloor, highlights the
				// default tool.
				if(vars.mode == "DeleteWalls") {
					DeleteStructureIcon = DSSelectedIcon;
					DeleteObjectsIcon = DONonSelectedIcon;
					MoveObjectsIcon = MONonSelectedIcon;
					DefaultModeIcon = DMNonSelectedIcon;
				}
				else if (vars.mode == "DeleteObjects") {
					DeleteStructureIcon = DSNonSelectedIcon;
					DeleteObjectsIcon = DOSelectedIcon;
					MoveObjectsIcon = MONonSelectedIcon;
					DefaultModeIcon = DMNonSelectedIcon;
				}
				else if(vars.mode == "MoveObjects") {
					DeleteStructureIcon = DSNonSelectedIcon;
					DeleteObjectsIcon = DONonSelectedIcon;
					MoveObjectsIcon = MOSelectedIcon;
					DefaultModeIcon = DMNonSelectedIcon;
				}
				else {
					DeleteStructureIcon = DSNonSelectedIcon;
					DeleteObjectsIcon = DONonSelectedIcon;
					MoveObjectsIcon = MONonSelectedIcon;
					DefaultModeIcon = DMSelectedIcon;
				}
			}
			
				// Holding Control and newly pressing S saves the storage slots once per key press,
				// not on every frame the keys are held.
				if(Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl)){
					if(Input.GetKeyDown(KeyCode.S)){
					// A GameObject converts to false when it is null or destroyed, so an emptied
					// slot is saved as HasStored 0 and is skipped on the next load.
					if(StorageThing1){
						//Save to hasStored boolean
						PlayerPrefs.SetInt("HasStored1", 1);
						//Save which storage object we are saving
						PlayerPrefs.SetString("StoredThing1", StoredThing1);
						// The count comes from the component that matches the saved label. If the
						// label matches none of the three, ST1 keeps whatever it held before.
						if(StoredThing1 == "Food"){
							Food st1 = StorageThing1.GetComponent("Food") as Food;
							PlayerPrefs.SetInt("ST1", st1.food);
						}
						else if(StoredThing1 == "CleanerThings"){
							CleanerThings st1 = StorageThing1.GetComponent("CleanerThings") as CleanerThings;
							PlayerPrefs.SetInt("ST1", st1.cleanerThings);
						}
						else if(StoredThing1 == "Drinks"){
							Drinks st1 = StorageThing1.GetComponent("Drinks") as Drinks;
							PlayerPrefs.SetInt("ST1", st1.drinks);
						}
					}
					else{PlayerPrefs.SetInt("HasStored1", 0);}
					// Slot 2 is saved with the same steps under its own keys.
					if(StorageThing2){
						//Save to hasStored boolean
						PlayerPrefs.SetInt("HasStored2", 1);
						//Save which storage object we are saving
						PlayerPrefs.SetString("StoredThing2", StoredThing2);
						if(StoredThing2 == "Food"){
							Food st2 = StorageThing2.GetComponent("Food") as Food;
							PlayerPrefs.SetInt("ST2", st2.food);
						}
						else if(StoredThing2 == "CleanerThings"){
							CleanerThings st2 = StorageThing2.GetComponent("CleanerThings") as CleanerThings;
							PlayerPrefs.SetInt("ST2", st2.cleanerThings);
						}
						else if(StoredThing2 == "Drinks"){
							Drinks st2 = StorageThing2.GetComponent("Drinks") as Drinks;
							PlayerPrefs.SetInt("ST2", st2.drinks);
						}
					}
					else{PlayerPrefs.SetInt("HasStored2", 0);}
					// Slot 3 is saved the same way.
					if(StorageThing3){
						//Save to hasStored boolean
						PlayerPrefs.SetInt("HasStored3", 1);
						//Save which storage object we are saving
						PlayerPrefs.SetString("StoredThing3", StoredThing3);
						if(StoredThing3 == "Food"){
							Food st3 = StorageThing3.GetComponent("Food") as Food;
							PlayerPrefs.SetInt("ST3", st3.food);
						}
						else if(StoredThing3 == "CleanerThings"){
							CleanerThings st3 = StorageThing3.GetComponent("CleanerThings") as CleanerThings;
							PlayerPrefs.SetInt("ST3", st3.cleanerThings);
						}
						else if(StoredThing3 == "Drinks"){
							Drinks st3 = StorageThing3.GetComponent("Drinks") as Drinks;
							PlayerPrefs.SetInt("ST3", st3.drinks);
						}
					}
					else{PlayerPrefs.SetInt("HasStored3", 0);}
					// Slot 4 is saved the same way, completing the four keys that Start reads
					// back.
					if(StorageThing4){
						//Save to hasStored boolean
						PlayerPrefs.SetInt("HasStored4", 1);
						//Save which storage object we are saving
						PlayerPrefs.SetString("StoredThing4", StoredThing4);
						if(StoredThing4 == "Food"){
							Food st4 = StorageThing4.GetComponent("Food") as Food;
							PlayerPrefs.SetInt("ST4", st4.food);
						}
						else if(StoredThing4 == "CleanerThings"){
							CleanerThings st4 = StorageThing4.GetComponent("CleanerThings") as CleanerThings;
							PlayerPrefs.SetInt("ST4", st4.cleanerThings);
						}
						else if(StoredThing4 == "Drinks"){
							Drinks st4 = StorageThing4.GetComponent("Drinks") as Drinks;
							PlayerPrefs.SetInt("ST4", st4.drinks);
						}
					}
					else{PlayerPrefs.SetInt("HasStored4", 0);}
				}
			}
			
			// M toggles the management window. Opening it closes every other right-hand window,
			// leaves build mode and hides the options panel. For example, pressing M in the
			// Supplies window returns to the management menu, because showManagementWindow is
			// false there.
			if(Input.GetKeyDown(KeyCode.M)){
				// Closing the management window only hides it; nothing else is reset.
				if (vars.showManagementWindow == true) {
				vars.showManagementWindow = false;
				AudioSource ac = GetComponent<AudioSource>();
				ac.Stop();
				ac.clip = CloseManagementWindow;
				ac.Play();
				}
				else {
					vars.showRoomsWindow = false;
					vars.showManagementWindow = true;
					vars.showSuppliesWindow = false;
					vars.showSelectedRoomWindow = false;
					vars.showFurnitureWindow = false;
					// Clearing the room and the modes here also drops any tool or item that was in
					// hand.
					vars.selectedRoom = 0;
					vars.mode = "None";
					// Setting guiMode to Default hides the build panel and brings back the BUILD
					// MODE button.
					guiMode = "Default";
					vars.AvoidMouseScrollDuringBuildMode = false;
					Options.showOptionsGUI = false;
					AudioSource ac = GetComponent<AudioSource>();
					ac.Stop();
					ac.clip = OpenManagementWindow;
					ac.Play();
				}
			}
			
			// Re-derived every frame, so a change to vars.hotelIsOpen made anywhere shows up in
			// the button caption and decides the next click's direction.
			if (vars.hotelIsOpen == true){
				openCloseHotel = "Close hotel";
			}
			else {
				openCloseHotel = "Open hotel";
			}
			
			// Escape either toggles the options panel or closes everything that is open.
			if (Input.GetKeyDown("escape")){
				
				// Escape toggles options only when no window, build panel, tool or worker panel is
				// open. In Options mode guiMode is not Default, so Escape takes the else branch
				// and returns to Default with options hidden.
				if(vars.showRoomsWindow == false && vars.showManagementWindow == false && vars.showSuppliesWindow == false && vars.showSelectedRoomWindow == false && vars.showFurnitureWindow == false && guiMode == "Default" && vars.mode == "None" && workersInfoTrigger == false){
				Options.showOptionsGUI = !Options.showOptionsGUI;
				}
				else {
				// Resets the same state as opening the management window, plus the worker panel,
				// but opens nothing.
				vars.showRoomsWindow = false;
				vars.showManagementWindow = false;
				vars.showSuppliesWindow = false;
				vars.showSelectedRoomWindow = false;
				vars.showFurnitureWindow = false;
				vars.selectedRoom = 0;
				vars.mode = "None";
				guiMode = "Default";
				workersInfoTrigger = false;
				vars.AvoidMouseScrollDuringBuildMode = false;
				// Options are hidden here in every case, so one Escape never both closes windows
				// and opens options.
				if (Options.showOptionsGUI){
					Options.showOptionsGUI = false;
				}
				}
			}
		}
		
		/// <summary>
		/// Plays the wall-destroy clip on this object's source. It is public, so it can be called
		/// from other scripts or events.
		/// </summary>
		public void DeleteAudio(){
			AudioSource ac = GetComponent<AudioSource>();
			ac.clip = DestroyWallClip;
			// AudioSource.Play restarts the clip from the beginning, so no Stop call is needed
			// before it.
			ac.Play();
		}
}
