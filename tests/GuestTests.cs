/*
 * Drives whole games through Game's scripted input (Run, Place, Buy, Hire) and checks guests by
 * reading static state (vars, TimeSystem, CivilianSpawner) and scene objects found by name or tag.
 * Hotel builds a furnished, staffed and open hotel, FirstGuest sets the clock to 07:00 and waits
 * for the object named "Guest 1", and WaitFor steps the game in 0.02-second frames until a
 * condition holds. Most tests stack these three helpers, then set TimeSystem.hour, vars.day or a
 * guest's own fields to jump straight to a meal, the night or the leaving day.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace HotelTycoon.Tests
{
	// Guests arrive, check in, stay, pay and leave.
	public class GuestTests
	{
		// A reception at (0, -4), room 1 (bed, toilet, shower) at z = 4, a kitchen and restaurant, a vending machine;
		// food and drinks bought, a cook, a receptionist and a worker hired, the hotel open.
		internal static Game Hotel(bool receptionist = true, bool toilet = true)
		{
			Game game = Game.New();
			// A new game starts with the tutorial active, and "key t" toggles it off before any
			// building starts.
			game.Run("key t");
			game.Place(Game.Workers, "click 190 310", 0, -4);
			game.Place(Game.Rooms, "click 90 310", 6, 4);
			// Without the toilet, room 1 lacks one of its three pieces; the angry-guest test uses
			// this to make the guest unhappy.
			if (toilet) game.Place(Game.Rooms, "click 390 310", 8, 4);
			game.Place(Game.Rooms, "click 90 430", 9, 4);
			game.Place(Game.Restaurant, "click 190 430", 4, 0);
			game.Place(Game.Restaurant, "click 390 310", 2, 0);
			game.Place(Game.Restaurant, "click 290 310", 0, 0);
			game.Place(Game.Restaurant, "click 90 310", 6, -2);
			game.Place(Game.CommonRoom, "click 90 310", 8, -2);
			// Passes the x,z pairs of the bed, toilet and shower placed above, so the toilet's
			// pair is passed even when no toilet was placed.
			game.FurnishRoom1(6, 4, 8, 4, 9, 4);
			game.Buy(Game.Food, Game.Drinks);
			game.Hire(Game.HireCook, Game.HireWorker);
			// With receptionist false, nobody staffs the desk, and the leaving test checks that
			// the guest then cannot check in.
			if (receptionist) game.Hire(Game.HireReceptionist);
			// Point 1167 202 is the open/close button of the management window, so this opens the
			// hotel and closes the window again.
			game.Run("key m", "click 1167 202", "key escape");
			return game;
		}

		// The first guest to check in, from 07:00.
		internal static Guest FirstGuest(Game game)
		{
			// Guests only arrive by day, so the clock is put at 07:00 first.
			TimeSystem.hour = 7;
			// 140 seconds covers the largest spawn time, which the arrival test shows to lie
			// between 100 and 140.
			Assert.True(WaitFor(game, 140, () => GameObject.Find("Guest 1") != null));
			return GameObject.Find("Guest 1").GetComponent<Guest>();
		}

		static GameObject[] Guests() { return GameObject.FindGameObjectsWithTag("Guest"); }

		// Runs frames until the condition holds, for at most the given seconds of game time.
		internal static bool WaitFor(Game game, float seconds, System.Func<bool> condition)
		{
			// The frame count is seconds / 0.02, so 140 seconds gives 7000 frames; the loop stops
			// early once the condition holds, and the return checks it once more so a condition
			// met on the last frame still counts.
			for (int frames = (int)(seconds / 0.02f); frames > 0 && !condition(); frames--) game.Run("wait 0.02");
			return condition();
		}

		[Fact]
		public void GuestsArriveByDayWhileTheHotelIsOpen()
		{
			Game game = Game.New();
			TimeSystem.hour = 7;
			// The hotel of a new game is closed, so 150 seconds of daytime, longer than any spawn
			// time, bring nobody.
			game.Run("wait 150");
			Assert.Empty(Guests());

			game.Run("key t", "key m", "click 1167 202", "key escape");
			// After the hotel opens, 20:10 is already night, so 90 seconds still bring no guest.
			TimeSystem.hour = 20.1f;
			game.Run("wait 90");
			Assert.Empty(Guests());

			TimeSystem.hour = 7;
			Assert.True(WaitFor(game, 140, () => Guests().Length > 0));
			GameObject guest = Assert.Single(Guests());
			// A guest that has not checked in is still named plain "Guest"; the number comes with
			// check-in, as in "Guest 1".
			Assert.Equal("Guest", guest.name);
			Assert.Equal(new Vector3(-6, 0, -6), guest.transform.position);
			Assert.InRange(CivilianSpawner.spawnTime, 100, 140);
		}

		[Fact]
		public void AGuestChecksInAtTheReceptionAndGetsTheFreeRoom()
		{
			Game game = Hotel();
			Guest guest = FirstGuest(game);
			Assert.True(guest.enabled);
			Assert.False(guest.GetComponent<NewGuest>().enabled);
			Assert.Equal(1, guest.GuestRoom);
			Assert.Equal(1, vars.totalGuests);
			Assert.Contains("label 260,640,100,50 1\n", game.Screen());

			// Each new guest draws its meals, stay and leaving hour; every hour of each range comes up.
			Guest[] guests = Enumerable.Range(0, 40).Select(i => Object.Instantiate(guest.gameObject, guest.transform.position, guest.transform.rotation).GetComponent<Guest>()).ToArray();
			// One frame lets the 40 clones draw their values, and with three values per range, 40
			// draws miss a given value with a chance of (2/3)^40, about one in ten million.
			game.Run("wait 0.02");
			Assert.Equal(new[] { 7, 8, 9 }, guests.Select(g => g.breakfast).Distinct().OrderBy(h => h));
			Assert.Equal(new[] { 13, 14, 15 }, guests.Select(g => g.eat).Distinct().OrderBy(h => h));
			Assert.Equal(new[] { 20, 21, 22 }, guests.Select(g => g.dinner).Distinct().OrderBy(h => h));
			Assert.Equal(new[] { 1, 2, 3 }, guests.Select(g => g.totalDays).Distinct().OrderBy(d => d));
			Assert.Equal(new[] { 10, 11, 12 }, guests.Select(g => g.leavingHour).Distinct().OrderBy(h => h));
		}

		[Fact]
		public void WithNoReceptionistOrNoFreeBedTheGuestLeaves()
		{
			Game game = Hotel(receptionist: false);
			TimeSystem.hour = 7;
			Assert.True(WaitFor(game, 140, () => Guests().Length > 0));
			LeavingGuest leaving = Guests()[0].GetComponent<LeavingGuest>();
			// Without a receptionist the guest switches to its LeavingGuest component within 30
			// seconds and is gone 10 seconds later, and the count never rises.
			Assert.True(WaitFor(game, 30, () => leaving.enabled));
			Assert.True(WaitFor(game, 10, () => Guests().Length == 0));
			Assert.Equal(0, vars.totalGuests);

			Game full = Hotel();
			// Renaming the only bed to "Dirty 1" makes it read as not yet cleaned, so the hotel
			// has no free bed.
			GameObject.Find("Bed 1").name = "Dirty 1";
			TimeSystem.hour = 7;
			Assert.True(WaitFor(full, 140, () => Guests().Length > 0));
			// The guest may already be gone by the time this is checked, so either outcome passes.
			Assert.True(WaitFor(full, 30, () => Guests().Length == 0 || Guests()[0].GetComponent<LeavingGuest>().enabled));
			Assert.Null(GameObject.Find("Guest 1"));
		}

		[Fact]
		public void AGuestDrinksWashesEatsAndSleeps()
		{
			Game game = Hotel();
			Guest guest = FirstGuest(game);
			guest.breakfast = guest.eat = guest.dinner = 0; // no meal yet
			// Hovering over the guest brings up its window, whose text is checked next.
			game.Run("hover " + Game.At(guest.transform.position.x, guest.transform.position.z));
			string window = game.Screen();
			foreach (string text in new[] { "Guest room 1", "Going to the room", "Will give ", "The guest is very happy.", "Will stay " }) Assert.Contains(text, window);
			double moneyBefore = vars.money;
			Assert.True(WaitFor(game, 60, () => guest.LastEvent == "Drink"));
			// A drink from the vending machine brings in exactly 10.
			Assert.Equal(moneyBefore + 10, vars.money);
			Assert.True(WaitFor(game, 120, () => guest.LastEvent == "Going to the toilet"));
			Assert.True(GameObject.Find("Toilet 1").GetComponent<AudioSource>().isPlaying);
			Assert.True(WaitFor(game, 120, () => guest.GuestMode == "In the shower"));
			Assert.True(GameObject.Find("Shower 1").GetComponent<AudioSource>().isPlaying);

			// Setting breakfast to the current hour makes the meal due at once.
			guest.breakfast = (int)TimeSystem.hour;
			Assert.True(WaitFor(game, 60, () => guest.GuestMode == "Eating"));
			Assert.Equal("OcuppiedChair2", guest.Chair.tag);
			// Two frames pass before the dish appears on the chair.
			game.Run("wait 0.04");
			Assert.True(guest.Chair.Find("Dish").gameObject.activeSelf);
			Assert.True(WaitFor(game, 20, () => guest.LastEvent == "Eat"));

			// With breakfast cleared, dinner at 20 and the clock at 23, no meal is due any more
			// and the guest goes to bed.
			guest.breakfast = 0;
			guest.dinner = 20;
			TimeSystem.hour = 23;
			Assert.True(WaitFor(game, 30, () => guest.GuestMode == "Sleeping"));
			game.Run("wait 0.04");
			Assert.True(GameObject.Find("Bed 1").GetComponent<ObjectInfo>().SleptGuest.activeSelf);
		}

		[Fact]
		public void TheGuestWindowCountsItsRoomsMinifridge()
		{
			Game game = Hotel();
			// Places a minifridge at (7, 5), which the clicks below add to room 1 through the
			// Rooms, Room 1 and Furniture buttons.
			game.Place(Game.Rooms, "click 190 310", 7, 5);
			game.Run("key m", "click 1167 262", "click 1107 195", "click 1167 202", "hover " + Game.At(7, 5), "click " + Game.At(7, 5), "key escape");
			Assert.NotNull(GameObject.Find("EmptyDrinkMachine 1"));
			Guest guest = FirstGuest(game);
			game.Run("hover " + Game.At(guest.transform.position.x, guest.transform.position.z));
			// The window shows 20 + 10 + 30 per day, times the stay; a 2-day stay, for example,
			// shows "Will give 120$".
			Assert.Contains("Will give " + (20 + 10 + 30) * guest.totalDays + "$", game.Screen());
		}

		[Fact]
		public void OnItsLeavingDayTheGuestPaysAndLeaves()
		{
			Game game = Hotel();
			Guest guest = FirstGuest(game);
			// One second lets the guest settle before the money and prestige are read.
			game.Run("wait 1");
			double money = vars.money;
			float prestige = vars.Prestige;
			vars.day = guest.leavingDay;
			TimeSystem.hour = guest.leavingHour;
			// A single frame at the leaving day and hour is enough for the payment to be made.
			game.Run("wait 0.02");
			// Payment per day is 20 + 10 × prestige − MadCounter; with prestige 1, MadCounter 0
			// and 2 days, for example, that is (20 + 10) × 2 = 60.
			Assert.Equal(money + (20 + 10 * prestige - guest.MadCounter) * guest.totalDays, vars.money, 3);
			Assert.Equal(prestige + 0.01f, vars.Prestige, 4);
			// On leaving, the bed is renamed "Dirty 1" so that a cleaner will treat it.
			Assert.NotNull(GameObject.Find("Dirty 1"));
			Assert.Equal(0, vars.totalGuests);
			Assert.True(WaitFor(game, 30, () => Guests().Length == 0));
		}

		[Fact]
		public void AnAngryGuestLeavesEarlyWithoutPaying()
		{
			Game game = Hotel(toilet: false);
			Guest guest = FirstGuest(game);
			guest.breakfast = guest.eat = guest.dinner = 0;
			// Prestige is fixed at 1.5 so that the 0.005 loss is measured from a known value.
			float prestige = vars.Prestige = 1.5f;
			// With no toilet, the guest grows angry until it disables its Guest component, which
			// can take up to 300 seconds.
			Assert.True(WaitFor(game, 300, () => !guest.enabled));
			double money = vars.money;
			Assert.True(guest.MadCounter > 25);
			Assert.Equal(prestige - 0.005f, vars.Prestige, 4);
			Assert.True(guest.GetComponent<LeavingGuest>().enabled);
			Assert.NotNull(GameObject.Find("Dirty 1"));
			Assert.True(WaitFor(game, 30, () => Guests().Length == 0));
			// Money read after the early leaving stays the same while the guest walks out, so
			// nothing is paid.
			Assert.Equal(money, vars.money);
		}

		// The bed is deleted while the guest walks to it, or before its leaving day; the guest leaves all the same.
		[Fact]
		public void AGuestWhoseBedIsDeletedLeaves()
		{
			// Opens the build menu, picks the delete tool, clicks the bed's spot at (6, 4) and
			// closes the menu.
			string[] deleteTheBed = { "click 100 605", "click 505 570", "hover " + Game.At(6, 4), "click " + Game.At(6, 4), "key escape" };
			Game game = Hotel();
			Guest guest = FirstGuest(game);
			Assert.Equal("Going to the room", guest.GuestMode);
			// Run's outputs are joined so that an exception printed during the deletion or the
			// following second fails the test.
			Assert.DoesNotContain("Exception", game.Run(deleteTheBed) + game.Run("wait 1"));
			Assert.True(guest.GetComponent<LeavingGuest>().enabled);

			game = Hotel();
			guest = FirstGuest(game);
			Assert.True(WaitFor(game, 120, () => guest.GuestMode == "In the toilet"));
			// This time the bed goes while the guest is in the toilet, and the guest is then sent
			// to its leaving day and hour.
			game.Run(deleteTheBed);
			Assert.Null(GameObject.Find("Bed 1"));
			vars.day = guest.leavingDay;
			TimeSystem.hour = guest.leavingHour;
			Assert.DoesNotContain("Exception", game.Run("wait 1"));
			Assert.True(guest.GetComponent<LeavingGuest>().enabled);
			Assert.Equal(0, vars.totalGuests);
		}

		[Fact]
		public void ADoorOpensForAGuestAndClosesBehindIt()
		{
			Game game = Hotel();
			// The Walls item at 290 310 is a door, and the only object in the scene with a
			// DoorOpenClose component.
			game.Place(Game.Walls, "click 290 310", -2, -4);
			DoorOpenClose door = GameObject.FindGameObjectsWithTag("Object").Select(o => o.GetComponent<DoorOpenClose>()).Single(d => d != null);
			Assert.False(door.OpenDoor.activeSelf);
			TimeSystem.hour = 7;
			// The first guest walks in through the door at (-2, -4) and opens it.
			Assert.True(WaitFor(game, 140, () => door.OpenDoor.activeSelf));
			Assert.False(door.ClosedDoor.activeSelf);
			Assert.True(WaitFor(game, 5, () => !door.OpenDoor.activeSelf));
			Assert.True(door.ClosedDoor.activeSelf);

			// Two cooks pass one behind the other: the door stays open until the second has passed,
			// also after floors were built while a cook before them was in the door.
			game = Game.New();
			game.Run("key t");
			game.Place(Game.Restaurant, "click 390 310", 4, -6);
			game.Place(Game.Restaurant, "click 390 310", 6, -6);
			game.Place(Game.Walls, "click 290 310", 0, -6);
			door = GameObject.FindGameObjectsWithTag("Object").Select(o => o.GetComponent<DoorOpenClose>()).Single(d => d != null);
			game.Hire(Game.HireCook);
			Transform first = GameObject.FindGameObjectWithTag("Cooker").transform;
			// The first cook has just stepped past x = 0.2, into the doorway at x = 0, when floors
			// are built.
			Assert.True(WaitFor(game, 10, () => first.position.x > 0.2f));
			game.Run("click 100 605");
			game.Run(Game.Floors);
			game.Run("click 90 310", "wait 2", "key escape", "key escape");
			game.Hire(Game.HireCook);
			game.Run("wait 0.3");
			game.Hire(Game.HireCook);
			// Only the two later cooks are followed, and the first one is left out.
			Transform[] cooks = GameObject.FindGameObjectsWithTag("Cooker").Select(c => c.transform).Where(c => c != first).ToArray();
			Assert.True(WaitFor(game, 10, () => cooks.Max(c => c.position.x) > 1.5f)); // the first is through
			// While the leading cook is past x = 1.5, the other is still between 0 and 1, in the
			// doorway.
			Assert.InRange(cooks.Min(c => c.position.x), 0, 1); // the second is in the doorway
			Assert.True(door.OpenDoor.activeSelf);
			Assert.True(WaitFor(game, 5, () => !door.OpenDoor.activeSelf));
			Assert.True(cooks.Min(c => c.position.x) > 1);
		}
	}
}
