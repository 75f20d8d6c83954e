// The two scenes of ../shared/SCENE.md, built in code: the menu, and "principal" (the hotel's plot).
using UnityEngine;
using static HotelTycoon.Example.Make;

namespace HotelTycoon.Example
{
	/// <summary>
	/// Builders for the two scene names; Host registers each under its name.
	/// </summary>
	static class Scenes
	{
		public const string Menu = "Menu", Principal = "principal";

		public static void BuildMenu()
		{
			// The menu camera has no Camera component, so Camera.main, which needs one, gives null
			// in the menu scene.
			GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
			Add<MainMenu>(camera);
		}

		public static void BuildPrincipal()
		{
			// Built first because the wiring below needs the templates; a new set is made on each
			// load of principal.
			Prefabs prefabs = new Prefabs();
			GameObject sunObject = new GameObject("Sun");
			Light sun = sunObject.AddComponent<Light>();
			// The sun starts dark; TimeSystem gets it as DayLight below.
			sun.intensity = 0;

			GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
			camera.transform.position = new Vector3(0, 10, 0);
			camera.AddComponent<Camera>();
			camera.AddComponent<AudioSource>();
			Add<MoveObjects>(camera); // before gameGUI, whose Esc ends the move mode: Esc puts the object in hand back first
			gameGUI gui = Add<gameGUI>(camera);
			Add<vars>(camera);
			Add<TimeSystem>(camera).DayLight = sun;
			Save save = Add<Save>(camera);
			BuildObjects build = Add<BuildObjects>(camera);
			BuildWalls walls = Add<BuildWalls>(camera);
			Add<BuildFloor>(camera);
			Add<MoveCamera>(camera);
			Add<Tutorial>(camera);
			Add<Options>(camera);

			// Wire runs only after BuildObjects and Save exist on the camera, since it writes into
			// their fields.
			prefabs.Wire(build, save);
			// The chained assignments give the build tools, the GUI and Save the same template
			// objects.
			walls.wall = save.WallToBuild = prefabs.wall;
			walls.wallNotPlaced = prefabs.wallGhost;
			gui.Worker = save.WorkerObject = prefabs.worker;
			gui.Receptionist = save.ReceptionistObject = prefabs.receptionist;
			gui.Cooker = save.CookerObject = prefabs.cooker;
			gui.Cleaner = save.CleanerObject = prefabs.cleaner;
			save.CivilianObject = prefabs.guest;
			gui.food = save.food = prefabs.food;
			gui.drinks = save.drinks = prefabs.drinks;
			gui.cleanerThings = save.cleanerThings = prefabs.cleanerThings;

			GameObject music = new GameObject("Music");
			music.AddComponent<AudioSource>();
			Add<Music>(music);

			// The building plot: 1 x 1 tiles on layer 8, the ground the build tools cast rays at.
			for (int x = -2; x <= 10; x++)
				for (int z = -6; z <= 6; z++)
				{
					// The plot is 13 by 13 tiles, with x from -2 to 10 and z from -6 to 6, 169 in
					// all.
					GameObject tile = new GameObject("Floor") { tag = "Floor", layer = 8 };
					tile.transform.position = new Vector3(x, 0, z);
					// The box is 0.1 thick and centred 0.05 down, so its top face lies at y 0.
					Box(tile, 0, -0.05f, 0, 1, 0.1f, 1);
					// The as Texture cast gives null when the loaded asset is missing or is not a
					// Texture.
					tile.AddComponent<Renderer>().material = new Material("Floor") { mainTexture = Resources.Load("Floors/Dirt") as Texture };
					tile.AddComponent<Floor>().Texture = "Dirt";
				}

			// These points lie outside the plot, whose x starts at -2.
			Point("Exit", -6, -7).tag = "ExitFloor";
			Point("Store", -6, 3).tag = "Store";
			gui.StoragePlace1 = Point("StoragePlace1", -7, 4).transform;
			gui.StoragePlace2 = Point("StoragePlace2", -6, 4).transform;
			gui.StoragePlace3 = Point("StoragePlace3", -5, 4).transform;
			gui.StoragePlace4 = Point("StoragePlace4", -4, 4).transform;
			Add<CivilianSpawner>(Point("Entrance", -6, -6)).Civilian = prefabs.guest;
		}

		/// <summary>
		/// A bare marker at ground level, with no component but its Transform.
		/// </summary>
		static GameObject Point(string name, float x, float z)
		{
			GameObject point = new GameObject(name);
			point.transform.position = new Vector3(x, 0, z);
			return point;
		}
	}
}
