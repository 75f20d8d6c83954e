// The prefabs of ../shared/SCENE.md, built in code from the game's own classes: kept out of the scene, for the
// scripts to copy with Instantiate. Plain data only: prices, costs and rules stay in src/.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using static HotelTycoon.Example.Make;

namespace HotelTycoon.Example
{
	/// <summary>
	/// Builds one template of each kind with Engine.CreatePrefab rather than new GameObject, then
	/// hands the templates to the scene's scripts. Scenes.BuildPrincipal makes a new Prefabs each
	/// time it runs, so no template is shared between loads.
	/// </summary>
	class Prefabs
	{
		// BuildObjects field, ObjectInfo.objectType (and Save's field), refund when deleted (the host's choice), room object.
		static readonly (string field, string type, int refund, bool room)[] Buildable =
		{
			("Door", "Door", 20, false), ("GlassDoor", "GlassDoor", 25, false), ("Window", "Window", 15, false),
			("Reception", "Reception", 100, false), ("Bed", "Bed", 75, true), ("RB", "RestaurantBar", 50, false),
			("CT", "CookerTable", 150, false), ("Freezer", "Freezer", 125, false), ("Table", "Table", 15, false),
			("TableTwo", "TableTwo", 30, false), ("Light", "Light", 15, true), ("RoofLight", "RoofLight", 10, false),
			("OutdoorLight", "OutdoorLight", 17, false), ("CleanerSelf", "CleanerSelf", 40, false),
			("DrinkMachine", "DrinkMachine", 75, true), ("VendingMachine", "VendingMachine", 150, false),
			("Toilet", "Toilet", 75, true), ("Shower", "Shower", 40, true), ("RoomLabel", "RoomLabel", 5, true),
			("Storage", "StoragePlace", 37, false), ("ChristmasLights", "ChristmasLights", 5, false),
			("Plant", "Plant", 17, false), ("Tree", "Tree", 7, false), ("Towel", "Towel", 15, true), ("Sink", "Sink", 35, true),
			("Nightstand", "Nightstand", 30, true), ("Paperbin", "Paperbin", 5, true), ("JackLantern", "JackLantern", 7, false),
			("ChristmasTree", "ChristmasTree", 25, false), ("ChristmasGifts", "ChristmasGifts", 10, false),
			("Fence", "Fence", 25, false), ("CornerFence", "CornerFence", 20, false), ("HotelCertificate", "HotelCertificate", 250, false),
			("Bin", "Bin", 10, false), ("Sofa", "Sofa", 45, false), ("Picture", "Picture", 35, false),
		};

		/// <summary>
		/// Keyed by the type column, not the field: the row ("RB", "RestaurantBar") is stored under
		/// "RestaurantBar". The type names in the table are all distinct, so no row overwrites
		/// another.
		/// </summary>
		public readonly Dictionary<string, GameObject> byType = new Dictionary<string, GameObject>();
		public GameObject wall, wallGhost, food, drinks, cleanerThings, worker, receptionist, cooker, cleaner, guest;

		public Prefabs()
		{
			// The three supply boxes are built first because the worker built below keeps
			// references to them. Each box's script starts at 10.
			food = Box("Food box", "FoodBox", b => Add<Food>(b).food = 10);
			drinks = Box("Drinks box", "Drinks", b => Add<Drinks>(b).drinks = 10);
			cleanerThings = Box("Cleaner's things box", "CleanerThings", b => Add<CleanerThings>(b).cleanerThings = 10);
			wall = Engine.CreatePrefab("Wall");
			wall.tag = "Wall";
			// The collider is centred at x 0.5 with width 1 and depth 0.1. It runs one unit along
			// +x from the wall's position, a thin panel of the same shape a Window gets.
			Make.Box(wall, 0.5f, 0.5f, 0, 1, 1, 0.1f);
			Add<DeleteWalls>(wall);
			// The ghost gets no tag, collider or script.
			wallGhost = Engine.CreatePrefab("WallNotPlaced");
			worker = Staff("Worker", s => { AIsimpleworker w = Add<AIsimpleworker>(s); w.food = food; w.drinks = drinks; w.cleanerThings = cleanerThings; });
			receptionist = Staff("Receptionist", s => Add<AIrecepcionist>(s));
			cooker = Staff("Cooker", s => Add<AIcooker>(s).level = 1);
			cleaner = Staff("Cleaner", s => Add<AIcleaner>(s));
			// Only NewGuest is enabled on the guest template; Guest and LeavingGuest are added
			// disabled.
			guest = Engine.CreatePrefab("Guest");
			guest.tag = "Guest";
			guest.transform.localScale = new Vector3(0.3f, 0.4f, 0.3f);
			guest.AddComponent<NavMeshAgent>();
			guest.AddComponent<CapsuleCollider>();
			Add<NewGuest>(guest);
			Add<Guest>(guest).enabled = false;
			Add<LeavingGuest>(guest).enabled = false;
			foreach (var row in Buildable) byType[row.type] = Buildable1(row.field, row.type, row.refund, row.room);
		}

		// Fills the fields of BuildObjects (each object and its ghost) and of Save (by object type).
		public void Wire(BuildObjects build, Save save)
		{
			// Make.Set finds fields by name through reflection. The field name, the field name
			// plus "NotPlaced", and the type name must each be a public field of BuildObjects or
			// Save; otherwise GetField gives null and the call throws NullReferenceException.
			foreach (var row in Buildable)
			{
				Set(build, row.field, byType[row.type]);
				// The ghost is a fresh bare prefab named after the type: field RB gets
				// RBNotPlaced, a prefab named "RestaurantBarNotPlaced". A new one is made on every
				// Wire call.
				Set(build, row.field + "NotPlaced", Engine.CreatePrefab(row.type + "NotPlaced"));
				Set(save, row.type, byType[row.type]);
			}
		}

		static GameObject Box(string name, string tag, System.Action<GameObject> script)
		{
			GameObject box = Engine.CreatePrefab(name);
			box.tag = tag;
			// A 0.6 cube centred 0.3 up, so its bottom sits at the box's y.
			Make.Box(box, 0, 0.3f, 0, 0.6f, 0.6f, 0.6f);
			script(box);
			return box;
		}

		static GameObject Staff(string tag, System.Action<GameObject> script)
		{
			GameObject member = Engine.CreatePrefab(tag);
			member.tag = tag;
			member.AddComponent<NavMeshAgent>();
			// The collider is 1 high and centred on the object's origin, so half of it lies below
			// the object's y, unlike the boxes and buildables, which sit on it.
			Make.Box(member, 0, 0, 0, 0.5f, 1, 0.5f);
			script(member);
			return member;
		}

		/// <summary>
		/// Every buildable gets the tag Object, an ObjectInfo carrying its type and room flag, and
		/// a DeleteObjects refund. The switch adds the parts only some types have. Types with no
		/// case, such as Plant or Sofa, keep just these, their collider script and the 0.8 x 1 x
		/// 0.8 floor box.
		/// </summary>
		static GameObject Buildable1(string field, string type, int refund, bool room)
		{
			GameObject o = Engine.CreatePrefab(field);
			o.tag = "Object";
			ObjectInfo info = Add<ObjectInfo>(o);
			info.objectType = type;
			info.isAnObjectRoom = room;
			Add<DeleteObjects>(o).sellMoney = refund;
			// Doors and windows sit in a wall's line and get ObCollForWalls; everything else gets
			// ObjectCollider.
			bool inWallLine = type == "Door" || type == "GlassDoor" || type == "Window";
			if (inWallLine) Add<ObCollForWalls>(o);
			else Add<ObjectCollider>(o);
			// A Window gets a solid collider shaped like a wall. Doors get none here, only the
			// trigger in the switch.
			if (type == "Window") Make.Box(o, 0.5f, 0.5f, 0, 1, 1, 0.1f);
			else if (!inWallLine) Make.Box(o, 0, 0.5f, 0, 0.8f, 1, 0.8f);
			switch (type)
			{
				case "Door":
				case "GlassDoor":
					Make.Box(o, 0.5f, 0.5f, 0, 1, 1, 1, true); // a door's one collider: the trigger that DoorOpenClose needs
					DoorOpenClose door = Add<DoorOpenClose>(o);
					// The open look starts hidden and the closed look starts shown.
					door.OpenDoor = Child(o, "OpenDoor", active: false);
					door.ClosedDoor = Child(o, "ClosedDoor");
					break;
				case "Reception":
					o.AddComponent<AudioSource>();
					Reception reception = Add<Reception>(o);
					// The guest's desk is one unit toward +z and the receptionist's desk one unit
					// toward -z, tagged FreeReceptionistDesk. Screen sits half a unit beyond the
					// receptionist's desk.
					reception.CivilianDesk = Child(o, "CivilianDesk", 0, 0, 1).transform;
					reception.ReceptionistDesk = Child(o, "ReceptionistDesk", 0, 0, -1, "FreeReceptionistDesk").transform;
					Child(reception.ReceptionistDesk.gameObject, "Screen", 0, 0, -0.5f);
					Add<CivilianDeskID>(reception.CivilianDesk.gameObject).Reception = o.transform;
					break;
				case "Bed":
					info.BedSheets = Child(o, "BedSheets");
					info.SleptGuest = Child(o, "SleptGuest", active: false);
					break;
				case "RestaurantBar":
					RestaurantBar bar = Add<RestaurantBar>(o);
					string[] dishes = { "dishOne", "dishTwo", "dishThree", "dishFour", "dishFive", "dishSix" };
					// Filled by name into dishOne to dishSix, each dish hidden at first.
					foreach (string dish in dishes) Set(bar, dish, Child(o, dish, active: false));
					// The RB child sits one unit toward +z and points back to the bar through
					// RBscript.
					bar.RB = Child(o, "RB", 0, 0, 1, "RB");
					Add<RBscript>(bar.RB).RestaurantBar = o.transform;
					break;
				case "CookerTable":
					// Adds a Cooker place tagged FreeCookerTable one unit toward +z, with a Part
					// child half a unit back toward the table.
					Child(Child(o, "Cooker place", 0, 0, 1, "FreeCookerTable"), "Part", 0, 0, -0.5f);
					break;
				case "Freezer":
					o.AddComponent<AudioSource>();
					Add<Fridge>(o);
					break;
				case "Table":
				case "TableTwo":
					// Table gets four chairs, 0.7 out on each side along x and z; TableTwo gets
					// only the two along x. Each chair is tagged FreeChair and holds a hidden
					// Dish.
					float[][] seats = type == "Table" ? new[] { new[] { -0.7f, 0f }, new[] { 0.7f, 0f }, new[] { 0f, -0.7f }, new[] { 0f, 0.7f } } : new[] { new[] { -0.7f, 0f }, new[] { 0.7f, 0f } };
					foreach (float[] seat in seats)
					{
						GameObject chair = Child(o, "Chair", seat[0], 0, seat[1], "FreeChair");
						Add<Tablechair>(chair).Dish = Child(chair, "Dish", active: false);
					}
					break;
				case "Light":
				case "RoofLight":
				case "OutdoorLight":
					// Light gets 1 light and 5 parts, RoofLight 4 and 4, and OutdoorLight 1 and 1.
					// Set fills nightLight1 onward and LightPart1 onward by name, so ObjectInfo
					// needs fields up to nightLight4 and LightPart5.
					int lights = type == "RoofLight" ? 4 : 1, parts = type == "Light" ? 5 : type == "RoofLight" ? 4 : 1;
					for (int i = 1; i <= lights; i++) Set(info, "nightLight" + i, Child(o, "nightLight" + i).AddComponent<Light>());
					for (int i = 1; i <= parts; i++) { GameObject part = Child(o, "LightPart" + i); part.AddComponent<Renderer>(); Set(info, "LightPart" + i, part); }
					break;
				case "CleanerSelf": Add<CleanerSelf>(o); break;
				case "DrinkMachine": Add<DrinkMachine>(o); break;
				case "VendingMachine":
					// Range(1, 24) yields 1 to 24, so the array holds 24 hidden children, Drink 1
					// to Drink 24.
					Add<VendingMachine>(o).Drinks = Enumerable.Range(1, 24).Select(i => Child(o, "Drink " + i, active: false)).ToArray();
					break;
				case "Toilet":
				case "Shower":
					Child(o, "SeeHere", 0, 0, 0.5f);
					// The sound is a 1.5 s placeholder named after the type, such as ToiletSound.
					o.AddComponent<AudioSource>().clip = AudioClip.Create(type + "Sound", 1.5f);
					break;
				case "RoomLabel":
					o.AddComponent<TextMesh>();
					// The label's Door field points at the label's own object.
					Add<Roomlabel>(o).Door = o;
					break;
				case "StoragePlace": Add<StoragePlace>(o); break;
				case "ChristmasLights":
					ChristmasLights christmas = Add<ChristmasLights>(o);
					// state1 starts shown and state2 starts hidden.
					christmas.state1 = Child(o, "state1");
					christmas.state2 = Child(o, "state2", active: false);
					break;
			}
			return o;
		}
	}
}
