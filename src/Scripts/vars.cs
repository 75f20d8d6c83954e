using UnityEngine;

public class vars : MonoBehaviour {
	public static bool hotelIsOpen; //If the hotel has started getting guests
	public float saveMoney; //Money for saving
	public static int receptions; //How many receptions are in the game
	public static int cleaners; //How many cleaners there are
	public static int workers; //How many workers there are
	public static int receptionists; //How many receptionist there are
	public static int cookers; //How many cookers there are
	public static int guests; //How many guests there are
	public static int totalCleaners; //How many cleaners you have
	public static int totalSimpleworkers; //How many workers you have
	public static int totalCookers; //How many cookers you have
	public static int totalReceptionists; //How many receptionists you have
	public static int totalWorkers; //How many workers you have (total)
	public static int totalGuests; //How many prebooked guests you have
	public static int receptionistsMoneyPerHour; //How much money do you save while no receptionist is working
	public static int cleanersMoneyPerHour; //How much money do you save while no cleaner is working
	public static int workersMoneyPerHour; //How much money do you save while no worker is working
	public static int cookersMoneyPerHour; //How much money do you save while no cooker is working
	public static int day; //Day where the player is in
	public static bool isAWindowOpen; //If a GUI window is open
	public static bool showManagementWindow; //If the management window is being shown
	public static bool showSuppliesWindow; //If the supplies window is being shown
	public static bool showRoomsWindow; //If the rooms window is being shown
	public static bool showSelectedRoomWindow; //If the room selected window is being shown
	public static int totalRooms; //Total rooms you have
	public static bool showFurnitureWindow; //If the room furniture window is being shown
	public static int selectedRoom; //Selected room number
	public static int MiniFridgeIDs; //Mini fridge IDs (for the selected room)
	public static bool AvoidMouseScrollDuringBuildMode; //Boolean to avoid zooming with the mouse wheel during the build mode
	public static string objectToPlace; //Object to place on the build mode
	public static bool buildFix; //Fixes the built objects if you rotated them
	public static int costMoney; //Cost to build objects
	public static float soundsVolume; //Volume for sounds settings
	public static float musicVolume; //Volume for music settings
    public static double money = 10000; //Player's money
	public static float Prestige = 1f; //Prestige
    public static int hotelLevel = 1; //Hotel level
	public static int minFridge = 45; //Minimum restaurant food to work properly
	public static int minMinifridge = 5; //Minimum mini fridge drinks to work properly
	public static int minCleanerSelf = 5; //Minimum cleaner self cleaner's things to work properly
	public static string mode = "None"; //Game mode (build, delete, move objects...)
	
	private void Start(){
		if(MainMenu.load){ //Loading the game: loading all saved values
			saveMoney = PlayerPrefs.GetFloat("Money");
			money = saveMoney;
			Prestige = PlayerPrefs.GetFloat("Prestige");
			cleaners = PlayerPrefs.GetInt("Cleaners");
			workers = PlayerPrefs.GetInt("Workers");
			cookers = PlayerPrefs.GetInt("Cookers");
			receptionists = PlayerPrefs.GetInt("Receptionists");
			guests = PlayerPrefs.GetInt("Guests");
			totalReceptionists = PlayerPrefs.GetInt("TotalReceptionists");
			totalCleaners = PlayerPrefs.GetInt("TotalCleaners");
			totalSimpleworkers = PlayerPrefs.GetInt("TotalSimpleworkers");
			totalCookers = PlayerPrefs.GetInt("TotalCookers");
			totalGuests = PlayerPrefs.GetInt("TotalGuests");
			receptionistsMoneyPerHour = PlayerPrefs.GetInt("receptionistsMoneyPerHour");
			cleanersMoneyPerHour = PlayerPrefs.GetInt("cleanersMoneyPerHour");
			workersMoneyPerHour = PlayerPrefs.GetInt("workersMoneyPerHour");
			cookersMoneyPerHour = PlayerPrefs.GetInt("cookersMoneyPerHour");
			totalRooms = PlayerPrefs.GetInt("totalRooms");
			if(PlayerPrefs.GetInt("HotelIsOpen") == 0){
				hotelIsOpen = false;
			}
			else {
				hotelIsOpen = true;
			}
		}
	}
	
	private void Update() {
		AudioSource sources = GetComponent<AudioSource>(); //Get an audiosource
		sources.volume = soundsVolume; //Set the volume value for the source
		totalWorkers = totalSimpleworkers + totalCleaners + totalReceptionists + totalCookers; //Set the total workers: every type of worker
		if(Input.GetKey(KeyCode.RightControl) || Input.GetKey(KeyCode.LeftControl)){ //Ctrl + S
            if(Input.GetKeyDown(KeyCode.S)){ //Save previously saved values
				saveMoney = (float)money;
                PlayerPrefs.SetFloat("Money", saveMoney);
				PlayerPrefs.SetFloat("Prestige", Prestige);
				PlayerPrefs.SetInt("Cleaners", cleaners);
				PlayerPrefs.SetInt("Workers", workers);
				PlayerPrefs.SetInt("Cookers", cookers);
				PlayerPrefs.SetInt("Receptionists", receptionists);
				PlayerPrefs.SetInt("Guests", guests);
				PlayerPrefs.SetInt("TotalReceptionists", totalReceptionists);
				PlayerPrefs.SetInt("TotalCleaners", totalCleaners);
				PlayerPrefs.SetInt("TotalSimpleworkers", totalSimpleworkers);
				PlayerPrefs.SetInt("TotalCookers", totalCookers);
				PlayerPrefs.SetInt("TotalGuests", totalGuests);
				PlayerPrefs.SetInt("receptionistsMoneyPerHour", receptionistsMoneyPerHour);
				PlayerPrefs.SetInt("cleanersMoneyPerHour", cleanersMoneyPerHour);
				PlayerPrefs.SetInt("workersMoneyPerHour", workersMoneyPerHour);
				PlayerPrefs.SetInt("cookersMoneyPerHour", cookersMoneyPerHour);
				PlayerPrefs.SetInt("totalRooms", totalRooms);
				if(!hotelIsOpen){
					PlayerPrefs.SetInt("HotelIsOpen", 0);
				}
				else {
					PlayerPrefs.SetInt("HotelIsOpen", 1);
				}
				if(MainMenu.firstTime){
					PlayerPrefs.SetInt("FirstTime", 1); //This is to avoid showing the tutorial if it's not the first time that the player plays
				}
			}
		}
	}
}
