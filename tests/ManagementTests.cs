/*
 * Tests the management window, supply buying, room buying and furnishing, hiring, and the window
 * of a single staff member, all through clicks at fixed screen points and checks on money, counts,
 * wages and screen text. The constants name the window's buttons, and point 1167 202 is both the
 * open/close button of the main window and the Furniture button of a room's window. Each test
 * starts from a new game, because vars and the scene are static.
 */
using UnityEngine;
using Xunit;

namespace HotelTycoon.Tests
{
	// The management window, supplies, rooms, hiring and the staff window.
	public class ManagementTests
	{
		/// <summary>
		/// Screen points of the management window's buttons; which button a point hits depends on
		/// which page is open.
		/// </summary>
		const string OpenClose = "click 1167 202", Supplies = "click 1167 232", Rooms = "click 1167 262";
		const string AddRoom = "click 1167 317", Furniture = "click 1167 202", Back = "click 1167 332", Room1 = "click 1107 195";

		[Fact]
		public void TheHotelOpensAndClosesFromTheManagementWindow()
		{
			Game game = Game.New();
			game.Run("key t", "key m");
			// The screen dump lists each box with its rectangle and title.
			Assert.Contains("box 1080,150,175,200 Manage hotel", game.Screen());
			game.Run(OpenClose, "wait 0.02");
			Assert.True(vars.hotelIsOpen);
			Assert.Contains("Close hotel", game.Screen());
			game.Run(OpenClose, "wait 0.02");
			Assert.False(vars.hotelIsOpen);
			Assert.Contains("Open hotel", game.Screen());
			// "key m" toggles the window, and escape also closes it.
			game.Run("key m");
			Assert.DoesNotContain("Manage hotel", game.Screen());
			game.Run("key m", "key escape");
			Assert.DoesNotContain("Manage hotel", game.Screen());
		}

		[Fact]
		public void SuppliesFillTheFourStorePlacesWhileTheMoneyLasts()
		{
			Game game = Game.New();
			game.Run("key t", "key m", Supplies, Game.Food, Game.CleanerThings, Game.Drinks, Game.Drinks);
			// A food box costs 250, cleaner things 300 and each drinks box 200, 950 in all.
			Assert.Equal(10000 - 250 - 300 - 200 - 200, vars.money);
			// The first box goes to the first store place, at (-7, 0, 4).
			Assert.Equal(new Vector3(-7, 0, 4), GameObject.FindGameObjectWithTag("FoodBox").transform.position);
			Assert.Single(GameObject.FindGameObjectsWithTag("CleanerThings"));
			Assert.Equal(2, GameObject.FindGameObjectsWithTag("Drinks").Length);
			// All four store places are taken, so a fifth box is refused and the money stays at
			// 10000 − 950.
			game.Run(Game.Food);
			Assert.Equal(10000 - 950, vars.money);

			game.Run("hover " + Game.At(-7, 4));
			string screen = game.Screen();
			Assert.Contains("Food box", screen);
			Assert.Contains("Remaining food: 50/50", screen);

			Game poor = Game.New();
			// 249 is one less than a food box costs, so the purchase is refused and the money is
			// untouched.
			vars.money = 249;
			poor.Run("key t", "key m", Supplies, Game.Food);
			Assert.Null(GameObject.FindGameObjectWithTag("FoodBox"));
			Assert.Equal(249, vars.money);
		}

		[Fact]
		public void RoomsAreBoughtAndFurnished()
		{
			Game game = Game.New();
			// ROOMS: bed, toilet, shower, towel
			game.Run("key t", "click 100 605", "click 220 225", "click 200 395");
			// Bed, toilet, shower and towel are placed in a row at z = 4, at x = 4, 6, 8 and 9.
			foreach ((string item, float x) in new[] { ("click 90 310", 4f), ("click 390 310", 6f), ("click 90 430", 8f), ("click 290 430", 9f) })
				game.Run(item, "hover " + Game.At(x, 4), "click " + Game.At(x, 4));
			double money = vars.money;
			// Adding a room costs 100.
			game.Run("key escape", "key m", Rooms, AddRoom, Room1, "wait 0.02");
			Assert.Equal(money - 100, vars.money);
			string room = game.Screen();
			foreach (string text in new[] { "Room's price: 30€/night.", "The room needs a bed.", "The room needs a toilet.", "The room needs a shower." }) Assert.Contains(text, room);

			game.Run(Furniture);
			// In furniture mode, clicking each piece adds it to room 1, which names it "Bed 1",
			// "Toilet 1", "Shower 1".
			foreach (float x in new[] { 4f, 6f, 8f, 9f }) game.Run("hover " + Game.At(x, 4), "click " + Game.At(x, 4));
			Assert.NotNull(GameObject.Find("Bed 1"));
			Assert.NotNull(GameObject.Find("Toilet 1"));
			Assert.NotNull(GameObject.Find("Shower 1"));
			string furniture = game.Run("wait 0.02", "screen");
			foreach (string text in new[] { "Has a bed.", "Has a shower.", "Has a toilet.", "Has a towel.", "Doesn't have a minifridge." }) Assert.Contains(text, furniture);
			game.Run(Back, "wait 0.02");
			room = game.Screen();
			// With its furniture in place, the price rises from 30 to 36.
			foreach (string text in new[] { "Room's price: 36€/night.", "The room is available.", "The room has a toilet.", "The room has a shower." }) Assert.Contains(text, room);

			game.Run(Back, "wait 0.02");
			// One room plus 25 more clicks still leaves 20 rooms, so additions stop at 20.
			for (int i = 0; i < 25; i++) game.Run(AddRoom);
			Assert.Equal(20, vars.totalRooms);
		}

		[Fact]
		public void HiredStaffAppearAtTheEntranceAndSetToWork()
		{
			Game game = Game.New();
			game.Run("key t");
			game.Hire(Game.HireWorker, Game.HireReceptionist, Game.HireCook, Game.HireCleaner);
			// Point 310 615 opens the staff panel, and the second of wait lets the four walk in.
			game.Run("click 310 615", "wait 1");
			// Hiring costs 5, 20, 15 and 10.
			Assert.Equal(10000 - 5 - 20 - 15 - 10, vars.money);
			string panel = game.Screen();
			Assert.Contains("button 260,590,100,50 4", panel);
			// Each of the four staff rows shows a count of 1 and a wage of 10, 25, 20 or 15.
			foreach (string text in new[] { "410,545,80,20 1", "410,585,80,20 1", "410,625,80,20 1", "410,665,80,20 1", "460,545,80,20 10", "460,585,80,20 25", "460,625,80,20 20", "460,665,80,20 15" })
				Assert.Contains("label " + text + "\n", panel);
			Assert.NotNull(GameObject.Find("Free worker"));
			Assert.NotNull(GameObject.Find("Free cleaner"));
			Assert.Equal("Free receptionist", GameObject.FindGameObjectWithTag("Receptionist").GetComponent<AIrecepcionist>().ReceptionistMode);
			Assert.Equal("Free cooker", GameObject.FindGameObjectWithTag("Cooker").GetComponent<AIcooker>().CookerMode);

			// With less money than a hire costs, nobody is hired.
			vars.money = 4;
			game.Run(Game.HireWorker, Game.HireReceptionist, Game.HireCook, Game.HireCleaner, "wait 0.1");
			Assert.Equal(4, vars.money);
			// Still one of each, four in total.
			Assert.Equal(4, vars.totalSimpleworkers + vars.totalReceptionists + vars.totalCookers + vars.totalCleaners);
		}

		[Fact]
		public void TheStaffWindowPromotesAndFires()
		{
			Game game = Game.New();
			game.Run("key t");
			game.Hire(Game.HireCook);
			// New staff appear at the entrance at (-6, -7), where a click opens their window.
			game.Run("hover " + Game.At(-6, -7), "click " + Game.At(-6, -7));
			string window = game.Screen();
			foreach (string text in new[] { "Cook", "Free cooker", "20€ / day", "Level 1", "Fire", "Promote" }) Assert.Contains(text, window);
			// Four promotions stop at level 4, shown as "Max level".
			for (int i = 0; i < 4; i++) game.Run(Game.Promote);
			Assert.Equal(4, GameObject.FindGameObjectWithTag("Cooker").GetComponent<AIcooker>().level);
			game.Run("wait 0.02");
			// At level 4 cooking takes 10, against 20 for a new cook.
			Assert.Equal(10, GameObject.FindGameObjectWithTag("Cooker").GetComponent<AIcooker>().TimeToCook);
			// The cooks' wage rises from 20 to 35 over the promotions.
			Assert.Equal(35, vars.cookersMoneyPerHour);
			window = game.Run("wait 0.02", "screen");
			Assert.Contains("Max level", window);
			Assert.Contains("35€ / day", window);
			game.Run(Game.CloseWindow, "wait 0.02");
			Assert.DoesNotContain("Level 4", game.Screen());

			game.Run("click " + Game.At(-6, -7), Game.Fire, "wait 2");
			Assert.Null(GameObject.FindGameObjectWithTag("Cooker"));
			Assert.Equal(0, vars.totalCookers);
			Assert.Equal(0, vars.cookersMoneyPerHour);

			// Firing takes off the wage that hiring and promoting added, for each kind of staff.
			game.Hire(Game.HireCleaner);
			game.Run("hover " + Game.At(-6, -7), "click " + Game.At(-6, -7), Game.Promote, "wait 0.02");
			Assert.Contains("Level 2", game.Screen());
			// A level-2 cleaner costs its base 15 plus 4.
			Assert.Equal(15 + 4, vars.cleanersMoneyPerHour);
			game.Run(Game.Fire, "wait 2");
			game.Hire(Game.HireReceptionist);
			game.Run("click " + Game.At(-6, -7), Game.Fire, "wait 2");
			game.Hire(Game.HireWorker);
			// After 3 seconds the worker has walked to (-6, 3), where it is clicked.
			game.Run("wait 3", "click " + Game.At(-6, 3), Game.Fire, "wait 10");
			Assert.Empty(GameObject.FindGameObjectsWithTag("Worker"));
			// Once all four are fired, every wage total is back at 0, so firing undid the hiring
			// and the promotion.
			Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { vars.workersMoneyPerHour, vars.receptionistsMoneyPerHour, vars.cookersMoneyPerHour, vars.cleanersMoneyPerHour });
		}
	}
}
