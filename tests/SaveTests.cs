/*
 * Saves with Ctrl+S, starts a new Game on the PlayerPrefs file and clicks Load game, then compares
 * State, a sorted list of text lines built from static vars and tagged scene objects, before and
 * after. Floats are printed with at most two decimals and the hour is floored, so small drifts do
 * not break the comparison, and the ordinal sort makes the result independent of the order that
 * FindGameObjectsWithTag returns. The other tests check that ids, levels, modes, room holding,
 * meals and dirty beds survive a load.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

namespace HotelTycoon.Tests
{
	// Ctrl+S, then Load game in a new run.
	public class SaveTests
	{
		const string Save = "key leftcontrol s", LoadGame = "click 640 470";

		/// <summary>
		/// Prints at most two decimals with the invariant culture, so 0.30000001 prints "0.3" and 2
		/// prints "2" on any locale.
		/// </summary>
		static string F(float v) { return v.ToString("0.##", CultureInfo.InvariantCulture); }

		/// <summary>
		/// Gives one entry per tagged object, which is null where that object lacks the component.
		/// </summary>
		static IEnumerable<T> All<T>(string tag) where T : Component { return GameObject.FindGameObjectsWithTag(tag).Select(o => o.GetComponent<T>()); }

		// What a saved game keeps, a line each, in a fixed order.
		static List<string> State()
		{
			List<string> lines = new List<string>
			{
				"money " + F((float)vars.money) + " prestige " + F(vars.Prestige) + " day " + vars.day + " hour " + Mathf.Floor(TimeSystem.hour) + " open " + vars.hotelIsOpen,
				"counts " + vars.totalSimpleworkers + " " + vars.totalReceptionists + " " + vars.totalCookers + " " + vars.totalCleaners + " " + vars.totalGuests + " rooms " + vars.totalRooms,
				"wages " + vars.workersMoneyPerHour + " " + vars.receptionistsMoneyPerHour + " " + vars.cookersMoneyPerHour + " " + vars.cleanersMoneyPerHour,
				"volumes " + F(vars.musicVolume) + " " + F(vars.soundsVolume),
			};
			foreach (GameObject o in GameObject.FindGameObjectsWithTag("Wall")) lines.Add("wall " + F(o.transform.position.x) + "," + F(o.transform.position.z) + " " + F(o.transform.rotation.eulerAngles.y));
			// Dirt floors are left out; only floors given another texture are compared.
			foreach (Floor f in All<Floor>("Floor").Where(f => f.Texture != "Dirt")) lines.Add("floor " + F(f.transform.position.x) + "," + F(f.transform.position.z) + " " + f.Texture);
			foreach (ObjectInfo o in All<ObjectInfo>("Object"))
			{
				StoragePlace storage = o.GetComponent<StoragePlace>();
				// The name is kept only for room objects, such as "Bed 1", and storage places add
				// their type and whether they hold a box.
				lines.Add(o.objectType + " " + (o.isAnObjectRoom ? o.name : "") + " " + F(o.transform.position.x) + "," + F(o.transform.position.z) + " " + F(o.transform.rotation.eulerAngles.y) + " room " + o.isInRoom + " things " + o.remainingThings
					+ (storage == null ? "" : " storage " + storage.StorageType + " " + storage.hasThings));
			}
			foreach (Food b in All<Food>("FoodBox")) lines.Add("food box " + b.name + " " + b.food);
			foreach (Drinks b in All<Drinks>("Drinks")) lines.Add("drinks box " + b.name + " " + b.drinks);
			foreach (AIcooker c in All<AIcooker>("Cooker")) lines.Add("cook " + c.CookerID + " level " + c.level);
			foreach (AIcleaner c in All<AIcleaner>("Cleaner")) lines.Add("cleaner " + c.CleanerID + " level " + c.level);
			foreach (AIsimpleworker w in All<AIsimpleworker>("Worker")) lines.Add("worker " + w.WorkerID);
			lines.Add("receptionists " + GameObject.FindGameObjectsWithTag("Receptionist").Length);
			foreach (Guest g in All<Guest>("Guest")) lines.Add("guest " + g.name + " room " + g.GuestRoom + " " + g.GuestMode + " leaves " + g.leavingDay + " " + g.leavingHour);
			// Sorting makes two States comparable line by line.
			lines.Sort(System.StringComparer.Ordinal);
			return lines;
		}

		static Game Load(Game saved)
		{
			// The new run starts on the same PlayerPrefs file that the save wrote.
			Game game = new Game(Saved(saved));
			Assert.Contains("button 490,440,300,60 Load game", game.Screen());
			// 0.2 seconds let the loaded scene set itself up before State reads it.
			game.Run(LoadGame, "wait 0.2");
			return game;
		}

		static string Saved(Game game) { return UnityEngine.PlayerPrefs.FilePath; }

		[Fact]
		public void AGameComesBackAsItWasSaved()
		{
			Game game = GuestTests.Hotel();
			// In the build menu, "key r" turns the piece before it is placed at (3, -5).
			game.Run("click 100 605", "click 100 225", "click 200 300", "click 90 310", "hover " + Game.At(3, -5), "key r", "click " + Game.At(3, -5), "key escape");
			game.Place(Game.Floors, "click 90 310", 3, -3);
			game.Place(Game.Workers, "click 290 310", -1, 5);
			game.Place(Game.Workers, "click 90 310", 2, -2);
			game.Buy(Game.Food, Game.CleanerThings);
			game.Hire(Game.HireCook, Game.HireCleaner);
			game.Run("hover " + Game.At(-6, -7), "click " + Game.At(-6, -7), "click 640 432", "click 725 275");
			// Sets the volumes to 0.3 and 0.8 through the options page, as the menu test does.
			game.Run("click 205 605", "click 664 191", "click 842 271", "click 205 605");
			TimeSystem.hour = 23.9f;
			game.Run("wait 1");
			GuestTests.FirstGuest(game);
			// Waits until a box sits on a storage place, so that the save holds a filled one.
			Assert.True(GuestTests.WaitFor(game, 60, () => GameObject.FindGameObjectWithTag("Object").GetComponent<StoragePlace>() == null && All<StoragePlace>("Object").Any(p => p != null && p.hasThings)));
			// Saving prints nothing.
			Assert.Equal("", game.Run(Save));
			List<string> saved = State();
			Assert.Contains("volumes 0.3 0.8", saved);
			Assert.Contains(saved, l => l.Contains(" day 1 "));
			Assert.True(saved.Any(l => l.StartsWith("StoragePlace") && l.EndsWith("True")), string.Join("\n", saved));
			Assert.Contains(saved, l => l.StartsWith("guest Guest 1 room 1"));

			Game loaded = Load(game);
			Assert.Equal(string.Join("\n", saved), string.Join("\n", State()));

			// The loaded game saves again, whole, with the box on its storage place.
			Assert.Equal("", loaded.Run(Save));
			Load(loaded);
			Assert.Equal(string.Join("\n", saved), string.Join("\n", State()));
		}

		[Fact]
		public void LoadedCooksKeepTheirIds()
		{
			Game game = Game.New();
			game.Run("key t");
			game.Hire(Game.HireCook, Game.HireCook);
			game.Run(Save);
			Game loaded = Load(game);
			// Both cooks keep ids 1 and 2.
			Assert.Equal(new[] { 1, 2 }, All<AIcooker>("Cooker").Select(c => c.CookerID).OrderBy(i => i));

			// A cook kept after another was fired keeps its level and mode; a cook hired after the load gets a new id.
			loaded.Run("click " + Game.At(-6, -7), Game.Fire, "wait 2", "click " + Game.At(-6, -7), Game.Promote, Game.CloseWindow, Save);
			loaded = Load(loaded);
			AIcooker kept = Assert.Single(All<AIcooker>("Cooker"));
			Assert.Equal((2, "Free cooker"), (kept.level, kept.CookerMode));
			loaded.Hire(Game.HireCook);
			loaded.Run("wait 0.02");
			// The new cook gets 3, following the kept cook's 2, and id 1 is not taken again.
			Assert.Equal(new[] { 2, 3 }, All<AIcooker>("Cooker").Select(c => c.CookerID).OrderBy(i => i));
		}

		[Fact]
		public void ACleanerKeptAfterAnotherWasFiredKeepsItsId()
		{
			Game game = Game.New();
			game.Run("key t");
			game.Hire(Game.HireCleaner, Game.HireCleaner);
			game.Run("click " + Game.At(-6, -7), Game.Fire, "wait 2", Save);
			int id = Assert.Single(All<AIcleaner>("Cleaner")).CleanerID;
			Game loaded = Load(game);
			Assert.Equal(id, Assert.Single(All<AIcleaner>("Cleaner")).CleanerID);
			loaded.Run("click " + Game.At(-6, -7), "wait 0.02");
			Assert.Contains("Cleaner " + id, loaded.Screen());
		}

		[Fact]
		public void NoGuestArrivesAtNightAfterALoad()
		{
			Game game = Game.New();
			game.Run("key t", "key m", "click 1167 202", "key escape");
			TimeSystem.hour = 3;
			CivilianSpawner.time = 130; // the day's count, near a spawn time drawn by FixedUpdate (100 to 140)
			// Leaves the count 9 below the spawn time, and the loaded game runs 5 seconds at
			// 03:00.
			CivilianSpawner.spawnTime = 139;
			game.Run(Save);
			Game loaded = Load(game);
			loaded.Run("wait 5");
			Assert.Empty(GameObject.FindGameObjectsWithTag("Guest"));
		}

		[Fact]
		public void ALoadedGuestStillHoldsItsRoom()
		{
			Game game = GuestTests.Hotel();
			GuestTests.FirstGuest(game);
			game.Run(Save);
			Game loaded = Load(game);
			Assert.NotNull(GameObject.Find("Guest 1"));
			loaded.Run("key m", "click 1167 262", "click 1107 195", "wait 0.02");
			// The loaded guest still holds room 1, so the room's window shows it as taken.
			Assert.Contains("The room is not available.", loaded.Screen());
		}

		// A guest saved while eating takes a chair again, eats and goes on.
		[Fact]
		public void AGuestSavedWhileEatingEatsOnAfterTheLoad()
		{
			Game game = GuestTests.Hotel();
			Guest guest = GuestTests.FirstGuest(game);
			guest.breakfast = (int)TimeSystem.hour;
			Assert.True(GuestTests.WaitFor(game, 60, () => guest.GuestMode == "Eating"));
			game.Run(Save);
			Game loaded = Load(game);
			guest = GameObject.Find("Guest 1").GetComponent<Guest>();
			// After the load the guest sits on a chair again, and another chair stays free.
			Assert.Equal("OcuppiedChair2", guest.Chair.tag);
			Assert.True(GuestTests.WaitFor(loaded, 20, () => guest.LastEvent == "Eat"));
			Assert.NotNull(GameObject.FindGameObjectWithTag("FreeChair"));
		}

		[Fact]
		public void ADirtyBedLoadsDirty()
		{
			Game game = Game.New();
			game.Run("key t");
			game.Place(Game.Rooms, "click 90 310", 6, 4);
			game.FurnishRoom1(6, 4);
			GameObject.Find("Bed 1").name = "Dirty 1"; // as a guest leaves it
			// One frame passes after the rename before saving.
			game.Run("wait 0.02", Save);
			Load(game);
			Assert.NotNull(GameObject.Find("Dirty 1"));
			// The loaded bed is both named and flagged as dirty.
			Assert.True(GameObject.Find("Dirty 1").GetComponent<ObjectInfo>().isDirty);
		}
	}
}
