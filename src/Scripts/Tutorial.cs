/*
 * Runs a nine-step in-game tutorial panel that the T key opens and closes. While the panel is
 * active, Update picks the text and background texture for the current step each frame. OnGUI
 * draws them, together with close, Previous and Next buttons that change the shared step counter.
 * Because step, tutorialActive and tutorialStep are static, every Tutorial instance shares one
 * position and visibility, while text belongs to each instance.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {
	public GUIStyle tutorialText; //GUI style for texts
	public GUIStyle tutorialTitle; //GUI style for titles
	public GUIStyle tutorialSteps; //GUI style for steps
	public GUIStyle tutorialButton; //GUI style for enabled buttons
	public GUIStyle tutorialButtonDisabled; //GUI style for disabled buttons
	public Texture tutorialStep1; //Texture for the first step, the background
	public Texture tutorialStep2to8; //Texture for steps 2 to 8
	public Texture tutorialStep9; //Texture for the last/final step
	/// <summary>
	/// Static, but filled from one of the three instance textures in Update. Step 1 uses the first
	/// texture, steps 2 to 8 share one, and step 9 uses the last.
	/// </summary>
	public static Texture tutorialStep; //Texture that shows the background
	/// <summary>
	/// Kept between 1 and 9 by OnGUI, which disables Previous at 1 and Next at 9. The switch in
	/// Update has no default, so a value outside that range would leave the previous text and
	/// texture on screen.
	/// </summary>
	public static int step = 1; //Step where the player is
	public static bool tutorialActive; //Boolean to activate/deactivate the tutorial
	public string text; //Text to show for the steps

	private void Update () {
		// Each press flips visibility and puts step back to 1, so closing and reopening with T
		// always starts from the welcome page.
		if(Input.GetKeyDown("t")){ //Press t to open the tutorial
			tutorialActive = !tutorialActive;
			step = 1;
		}
		// Text and texture are reassigned every frame rather than only when step changes. A click
		// on Previous or Next in OnGUI therefore shows up at the following Update.
		if(tutorialActive){
			switch(step){
				case 1:
					text = "Welcome to the Hotel Tycoon tutorial! If it's not your first time and you already now everything, just press the close button (up right). If you want to continue with the tutorial, click 'Next'. \n\n\nHere are all the game's controls: \n\nPress T to open/close the tutorial.\nW / A / S / D to move the camera, Q / E to rotate it. \nM to open the management window. \nR to rotate an object. \nHold shift while deleting walls to delete several walls. \nCTRL + S to save the game. \nESC to close the Build Mode.";
					tutorialStep = tutorialStep1;	
					break;
				case 2:
					text = "So, you want to make an awesome hotel, right? Then, let's start! The first thing you'll need is a reception desk. Go to 'Build mode' -> 'Furniture' -> 'Administration' -> 'Workers' and buy the reception. You can place it wherever you want, inside your building plot. You can't build on the road or in the sidewalk. To rotate the object, press R. To move it, on the right side, press the cross icon and then the object. To delete it, press the bin icon and then the object. Deleting objects will give you a money refund.";	
					tutorialStep = tutorialStep2to8;
					break;
				case 3:
					text = "To make the reception, you should place some walls (On 'Structure'-> 'Walls') and the floor ('Structure'-> 'Floor'). To build faster, just hold the left clic. If you want to delete a wall, press the icon on the right side that looks as a hammer. To delete faster, hold 'shift' while holding the left click. Deleting walls won't give you money. Don't forget to put some doors! They're on the 'Structure'-> 'Walls' tab.";	
					tutorialStep = tutorialStep2to8;
					break;
				case 4:
					text = "Now that you have a reception, you should start building some rooms. At the beginning you'll get a few guests per day, so with 4-5 rooms you should be able to run the hotel for some days. To build rooms, just do the same as the reception. All room's objects are in 'Furniture' -> 'Rooms'. To get started, just put a toilet, a shower and a bed. That will be enough for now. You can put a label (on the door or on a wall next to the door) to show which room it is. Be careful, you can only have one guest per room, so just put one bed per room.";	
					tutorialStep = tutorialStep2to8;
					break;
				case 5:
					text = "Once you have all objects on the room, you'll need to create the 'virtual' rooms. Press M (management window), go to 'Rooms' and buy some rooms (as much as you have built). Then, click on a room number (let's start with the '1') and go to Furniture. Then, click the bed, the toilet and the shower (and, if you built it, the label). Now, they're on the room one! Repeat that for every room. You can only have one object of one type per room (only one light, one toilet, one label...), but you can build more if you want, although they won't do anything.";	
					tutorialStep = tutorialStep2to8;
					break;
				case 6:
					text = "Now that you have the rooms ready, let's build the last important thing: the restaurant and kitchen (on 'Furniture' -> 'Restaurant'). You'll need one restaurant bar, maybe 4-5 tables (or 2-3 tables for two people), a fridge and a cooker table. That will be enough to run the hotel for now. The restaurant bar holds up to 6 meals. You can place an storage place ('Furniture' -> 'Administration' -> 'Workers') near the kitchen, and put it to accept 'Food', so it will be faster to move the food to the fridge.";	
					tutorialStep = tutorialStep2to8;
					break;
				case 7:
					text = "If you have the rooms, the reception and the restaurant (and kitchen) done, to be able to get the hotel working the last thing you need is a cleaner's shelf, so you will be able to clean the room once the guests leave, and a vending machine. The cleaner's shelfs are on the 'Furniture' -> 'Administration' -> 'Workers', and it needs 'Cleaner's things', and the vending machines are on 'Furniture' -> 'Administration' -> 'Common room', and it needs 'Drinks'. To buy the supplies (drinks, food and cleaner's things), press M, then go to supplies and start buying. Every box has 50 of drinks/food/cleaner's things.";	
					tutorialStep = tutorialStep2to8;
					break;
				case 8:
					text = "So, now that you have everything (well done!), you will need people to run the hotel. Click on the 'three people' icon next to the options icon (down-left corner) and hire one of every worker. The first icon is to hire workers who will bring boxes to their places. The second one is to hire receptionits, to run the reception desk (one per desk, you should have enough with only one receptionist). The third one is for cooks, and the fourth one for cleaners. Every cleaner needs one cleaner's shelf. You should have enough with one cleaner, for now. Now press M (management window) and press the 'open hotel' button, to start getting guests.";	
					tutorialStep = tutorialStep2to8;
					break;
				case 9:
					text = "Congratulations! Everything is running as it should. You can receive guests during the day (6 AM to 8 PM). As more prestige (upper left corner, yellow circle) you have, more guests will come and more money they will give. Guests will stay for 1-3 days and will pay a base room price of 30€ per night (unless they get too angry and they leave earlier). To increase the room price, get more prestige (with guests leaving happily) or more decoration for the rooms or the hotel. Don't forget to add the decoration to the room's furniture (M -> 'Rooms' -> room number -> 'Furniture'). Guests will leave if they don't have the minimum things (toilet, shower, bed, restaurant and a vending machine or mini fridges). That's everything, you're free!";	
					tutorialStep = tutorialStep9;
					break;
			}
		}
	}

	private void OnGUI() {
		if(tutorialActive){
			// The background is drawn first so the title, text and buttons drawn after it appear
			// on top. Every rectangle is offset from the right and bottom screen edges. For
			// example, on a 1920x1080 screen this 420x500 panel starts at (1480, 560).
			GUI.Label(new Rect((Screen.width - 440), (Screen.height - 520), 420, 500), tutorialStep, GUIStyle.none);
			GUI.Label(new Rect((Screen.width - 420), (Screen.height - 500), 340, 30), "Starting your adventure as a hotel manager", tutorialTitle);
			GUI.Label(new Rect((Screen.width - 410), (Screen.height - 450), 360, 340), text, tutorialText);
			// Drawn with GUIStyle.none and empty text, so it is only an invisible 30x30 click area
			// in the panel's upper right corner. Clicking it hides the panel and resets to step 1,
			// the same reset the T key does.
			if(GUI.Button(new Rect((Screen.width - 70), (Screen.height - 500), 30, 30), "", GUIStyle.none)){
				step = 1;
				tutorialActive = false;
			}
			// At step 1 the Previous button is still drawn in the disabled style so the layout
			// stays the same, but its click result is ignored. This keeps step from dropping to 0.
			if (step != 1) {
				if (GUI.Button(new Rect((Screen.width - 420), (Screen.height - 70), 120, 30), "Previous", tutorialButton)) {
					step--;
				}
			}
			else {
				GUI.Button(new Rect((Screen.width - 420), (Screen.height - 70), 120, 30), "Previous", tutorialButtonDisabled);
			}
			// The same check at the other end: at step 9, Next is drawn in the disabled style and
			// its click is ignored, so step never reaches 10.
			if (step != 9) {
				if (GUI.Button(new Rect((Screen.width - 160), (Screen.height - 70), 120, 30), "Next", tutorialButton)) {
					step++;
				}
			}
			else {
				GUI.Button(new Rect((Screen.width - 160), (Screen.height - 70), 120, 30), "Next", tutorialButtonDisabled);
			}
			// Shows the current step beside a fixed total. Adding or removing steps means changing
			// the literal "9" below, the step != 9 check and the switch cases in Update together.
			GUI.Label(new Rect((Screen.width - 260), (Screen.height - 71), (26), 30), step.ToString(), tutorialSteps);
			GUI.Label(new Rect((Screen.width - 225), (Screen.height - 71), (26), 30), "9", tutorialSteps);
		}
	}
}
