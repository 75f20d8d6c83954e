using UnityEngine;

public class ObjectInfo : MonoBehaviour
{
    public string objectType; //What type of furniture is the object?
    public int isInRoom; //Where is the object in?
    public int remainingThings; //Remaining Food for RestaurantBar, Remaining CleanerMl for CleanerSelf, etc...
    public int objectNumber; //Only for saving
    public bool isLoaded; //Only for saving
    public bool isDirty; //If we put a dirt mix, the object will be automatically dirt. For now only beds have that feature.

    public bool isAnObjectRoom; //Does the object have the feature of an object room? The chair, bed or couch will be put as a roomNX guest.
    
    public GameObject BedSheets; //Also for the bed.
    public Transform Cleaner; //Same
    AIcleaner CleanerScript; //Same x3
    public bool isSleeping; //A bed can only have one guest, this is why this is here.
    public GameObject SleptGuest; //Also also the bed.

    //Light stuffs
    public Light nightLight1;
    public Light nightLight2;
    public Light nightLight3;
    public Light nightLight4;
    public GameObject LightPart1;
    public GameObject LightPart2;
    public GameObject LightPart3;
    public GameObject LightPart4;
    public GameObject LightPart5;
    public Material LightOn;
    public Material LightOff;

    void Start()
    {
        //If we are loading a game
        //Put the remaining things in their respective object
        if (isLoaded)
        {
            if (objectType == "RestaurantBar")
            {
                RestaurantBar RBScript = gameObject.GetComponent("RestaurantBar") as RestaurantBar;
                RBScript.remainingFood = remainingThings;
            }
            else if (objectType == "Freezer")
            {
                Fridge FrScript = gameObject.GetComponent("Fridge") as Fridge;
                FrScript.remainingFood = remainingThings;
            }
            else if (objectType == "CleanerSelf")
            {
                CleanerSelf CSScript = gameObject.GetComponent("CleanerSelf") as CleanerSelf;
                CSScript.remainingCleanerThings = remainingThings;
            }
            else if (objectType == "DrinkMachine")
            {
                DrinkMachine DMScript = gameObject.GetComponent("DrinkMachine") as DrinkMachine;
                DMScript.remainingDrinks = remainingThings;
                DMScript.drinkMachineRoom = isInRoom;
            }
            else if (objectType == "VendingMachine")
            {
                VendingMachine VMScript = gameObject.GetComponent("VendingMachine") as VendingMachine;
                VMScript.remainingDrinks = remainingThings;
            }
        }
    }

    void Update()
    {
        if (objectType == "Bed") //Bed stuff
        {
            if (isSleeping == true)
            {
                SleptGuest.SetActive(true);
            }
            else
            {
                SleptGuest.SetActive(false);
            }

            if (gameObject.name == "Dirty " + isInRoom) //If the name of the object is "Dirty X" then...
            {
                isDirty = true; //Saved with the bed
                BedSheets.SetActive(false); //Toggle off the bed sheets
                SleptGuest.SetActive(false); //And the sleptGuest as well
                //Let's find who's free to go
                if (GameObject.Find("Free cleaner") && Cleaner == null)
                {
                    Cleaner = GameObject.Find("Free cleaner").transform;
                    CleanerScript = Cleaner.GetComponent("AIcleaner") as AIcleaner;
                    CleanerScript.Bed = transform; //Also, the cleaner gets our transform
                    CleanerScript.BedID = isInRoom; //Also x2, the cleaner gets our room ID
                    Cleaner.name = "Ocuppied cleaner"; //Rename it so others cleaners won't be confused
                    if (CleanerScript.Bed != transform)
                    {
                        Cleaner = null; //If something's gone wrong and this happens, cleaner = null to prevent bugs
                    }
                }
            }
            else
            {
                if (Cleaner)
                {
                    Cleaner = null;
                }

                isDirty = false;
                BedSheets.SetActive(true);
            }
        }
        if (objectType == "RestaurantBar")
        {
            RestaurantBar RBScript = gameObject.GetComponent("RestaurantBar") as RestaurantBar;
            remainingThings = RBScript.remainingFood;
        }
        else if (objectType == "Freezer")
        {
            Fridge FrScript = gameObject.GetComponent("Fridge") as Fridge;
            remainingThings = FrScript.remainingFood;
        }
        else if (objectType == "CleanerSelf")
        {
            CleanerSelf CSScript = gameObject.GetComponent("CleanerSelf") as CleanerSelf;
            remainingThings = CSScript.remainingCleanerThings;
        }
        else if (objectType == "DrinkMachine")
        {
            DrinkMachine DMScript = gameObject.GetComponent("DrinkMachine") as DrinkMachine;
            remainingThings = DMScript.remainingDrinks;
        }
        else if (objectType == "VendingMachine")
        {
            VendingMachine VMScript = gameObject.GetComponent("VendingMachine") as VendingMachine;
            remainingThings = VMScript.remainingDrinks;
        }
        else if (objectType == "Light")
        {
            if (TimeSystem.hour > 20 || TimeSystem.hour < 6) //Night or Day
            {
                nightLight1.intensity = 1;
                LightPart1.transform.GetComponent<Renderer>().material = LightOn;
                LightPart2.transform.GetComponent<Renderer>().material = LightOn;
                LightPart3.transform.GetComponent<Renderer>().material = LightOn;
                LightPart4.transform.GetComponent<Renderer>().material = LightOn;
                LightPart5.transform.GetComponent<Renderer>().material = LightOn;
            }
            else
            {
                nightLight1.intensity = 0;
                LightPart1.transform.GetComponent<Renderer>().material = LightOff;
                LightPart2.transform.GetComponent<Renderer>().material = LightOff;
                LightPart3.transform.GetComponent<Renderer>().material = LightOff;
                LightPart4.transform.GetComponent<Renderer>().material = LightOff;
                LightPart5.transform.GetComponent<Renderer>().material = LightOff;
            }
        }
        else if (objectType == "RoofLight")
        {
            if (TimeSystem.hour > 20 || TimeSystem.hour < 6) //Night or Day
            {
                nightLight1.intensity = 0.25f;
                nightLight2.intensity = 0.25f;
                nightLight3.intensity = 0.25f;
                nightLight4.intensity = 0.25f;
                LightPart1.transform.GetComponent<Renderer>().material = LightOn;
                LightPart2.transform.GetComponent<Renderer>().material = LightOn;
                LightPart3.transform.GetComponent<Renderer>().material = LightOn;
                LightPart4.transform.GetComponent<Renderer>().material = LightOn;
            }
            else
            {
                nightLight1.intensity = 0;
                nightLight2.intensity = 0;
                nightLight3.intensity = 0;
                nightLight4.intensity = 0;
                LightPart1.transform.GetComponent<Renderer>().material = LightOff;
                LightPart2.transform.GetComponent<Renderer>().material = LightOff;
                LightPart3.transform.GetComponent<Renderer>().material = LightOff;
                LightPart4.transform.GetComponent<Renderer>().material = LightOff;
            }
        }
        else if (objectType == "OutdoorLight")
        {
            if (TimeSystem.hour > 20 || TimeSystem.hour < 6) //Night or Day
            {
                nightLight1.intensity = 2;
                LightPart1.transform.GetComponent<Renderer>().material = LightOn;
            }
            else
            {
                nightLight1.intensity = 0;
                LightPart1.transform.GetComponent<Renderer>().material = LightOff;
            }
        }
    }

    void OnMouseDown()
    {
        //If the object room boolean is true and the UI of window is opened...
        if (isAnObjectRoom && vars.showFurnitureWindow)
        {
            //This object is in this room!
            isInRoom = vars.selectedRoom;

            //Rename the object to keep space between rooms
            gameObject.name = objectType + " " + isInRoom;
        }

        if (vars.mode == "MoveObjects" && MoveObjects.hasAMovableObject == false)
        {
            MoveObjects.rotation.y = gameObject.transform.rotation.eulerAngles.y;
            MoveObjects.objectInHand = gameObject;
            MoveObjects.hasAMovableObject = true;
            MoveObjects.realRotation.y = gameObject.transform.rotation.eulerAngles.y;
            MoveObjects.objectRealPosition = gameObject.transform.position;
        }
    }
}
