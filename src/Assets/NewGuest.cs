/*
 * Walks a newly arrived guest to a reception desk, gets a room from that desk, and then passes the
 * guest on to another component. Desk state is shared with other objects only through the desk's
 * tag. A free desk is claimed by retagging it "WantsARoom", and the guest waits until the desk
 * shows "CanHaveARoom". When a bed is found, the Guest component gets the room number and takes
 * over. If no free desk appears for 25 seconds, or no bed is free, LeavingGuest is enabled
 * instead.
 */
using UnityEngine;
using UnityEngine.AI;

public class NewGuest : MonoBehaviour
{
  NavMeshAgent navComponent;
  public Transform CivilianDesk;
  public bool InformationWindow;
  public float TimeCounter;
  public int GuestID;
  public string GuestMode = "Looking for the reception";
  void Start ()
	{
    navComponent = gameObject.GetComponent<NavMeshAgent>();
    
    // When a save is being loaded, a copy not named "Guest" takes its ID from its own name, and
    // TryParse leaves 0 if that name is not a number.
    if(MainMenu.load && name != "Guest" && enabled == true)
    {
      int number;
      int.TryParse(name, out number);
      GuestID = number;
    }
    else
    {
      // Otherwise the shared counter is increased and its new value becomes the ID, so the first
      // new guest gets 1.
      vars.guests = vars.guests + 1;
      GuestID = vars.guests;
    }
	}

  void OnMouseEnter()
  {
    if(enabled)
    {
      InformationWindow = true;
    }
  }

  void OnMouseExit()
  {
    if(enabled)
    {
      InformationWindow = false;
    }
  }

  void OnGUI () 
  {
    if(InformationWindow)
    {
      GUI.Box(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 100, 200, 40), "New guest");
      GUI.skin.label.alignment = TextAnchor.MiddleCenter;
      GUI.Label(new Rect(Screen.width / 2 - 90, Screen.height / 2 - 85, 180, 25), GuestMode); 
    }
  }
  
	// Update is called once per frame
	void Update ()
	{
    if(GuestMode == "Looking for the reception")
    {
      if(CivilianDesk)
      {
        float distance = Vector3.Distance(CivilianDesk.position, transform.position);

        //Set destination
        if(navComponent.destination != CivilianDesk.position)
        {
          navComponent.SetDestination(CivilianDesk.position);
        }
        //Rotation
        Vector3 direction = CivilianDesk.position - transform.position;
        Quaternion rotation = Quaternion.LookRotation(new Vector3(direction.x, 0, direction.z));
        transform.rotation = rotation;

        // Within half a unit of the desk, a free desk is claimed, while a desk that another guest
        // has already claimed is dropped so a free one can be searched for.
        if(distance <= 0.5f)
        {
          if(CivilianDesk.tag == "FreeCivilianDesk")
          {
            CivilianDesk.tag = "WantsARoom";
            GuestMode = "Taking a room";
          }
          else if(CivilianDesk.tag == "WantsARoom" || CivilianDesk.tag == "CanHaveARoom")
          {
            CivilianDesk = null;
          }
        }
        else
        {
          // The target is also dropped on the way if another guest claims it first.
          if(CivilianDesk.tag == "WantsARoom" || CivilianDesk.tag == "CanHaveARoom")
          {
            CivilianDesk = null;
          }
        }
      }
      else
      {
        if(GameObject.FindGameObjectWithTag("FreeCivilianDesk"))
        {
          CivilianDesk = GameObject.FindGameObjectWithTag("FreeCivilianDesk").transform;
        }
        else
        {
          // This only counts frames when no desk is free; once the total reaches 25 seconds, the
          // guest leaves.
          TimeCounter += Time.deltaTime;
          if(TimeCounter >= 25)
          {
            gameObject.GetComponent<LeavingGuest>().enabled = true;
            this.enabled = false;
          }
        }
      }
    }

    if(GuestMode == "Taking a room")
    {
      if(CivilianDesk == null)
      {
        GuestMode = "Looking for the reception";
      }
    }

    if(CivilianDesk)
    {
      if(CivilianDesk.tag == "CanHaveARoom")
      {
        if(GuestMode == "Taking a room")
        {
          // Beds 1 to 20 are tried in turn, and bed N is free if "Bed N" exists and no "Guest N"
          // does. The first match disables this script, so the later checks fail.
          int bedCounter = 0;
          do
          {
            bedCounter++;
            if(this.enabled == true && !GameObject.Find("Guest " + bedCounter) && GameObject.Find("Bed " + bedCounter) != null)
            {
              Guest childGuest = gameObject.GetComponent<Guest>();
              childGuest.GuestRoom = bedCounter;
              childGuest.enabled = true;
              CivilianDesk.tag = "FreeCivilianDesk";
              CivilianDesk = null;
              this.enabled = false;
            }
          }
          while(bedCounter < 20);
          // When no bed is free, the desk is released and the guest leaves.
          if(this.enabled == true && bedCounter >= 20)
          {
            CivilianDesk.tag = "FreeCivilianDesk";
            CivilianDesk = null;
            gameObject.GetComponent<LeavingGuest>().enabled = true;
            this.enabled = false;
          }
        }
      }
    }
  }
}
