/*
 * Builds small scenes from a new game and checks each kind of staff at work (receptionist, cook,
 * cleaner, worker), plus storage places, what objects display and the lights. Several tests send
 * two staff to one workplace and fire the one left free, then check by tag (Free… or Ocuppied…)
 * that the workplace stays with the one at work, or comes free when that one is fired mid-task.
 * Start closes the tutorial, and Script fetches a component from the first object with a tag.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace HotelTycoon.Tests
{
	// The staff at work, and what the objects show of themselves.
	public class StaffTests
	{
		static Game Start()
		{
			Game game = Game.New();
			game.Run("key t");
			return game;
		}

		static T Script<T>(string tag) where T : Component { return GameObject.FindGameObjectWithTag(tag).GetComponent<T>(); }

		[Fact]
		public void AReceptionistTakesTheFreeDeskAndTheReceptionSounds()
		{
			Game game = Start();
			game.Place(Game.Workers, "click 190 310", 4, 4);
			// The reception's sound stays muted until a receptionist takes the desk.
			AudioSource sound = Script<Reception>("Object").GetComponent<AudioSource>();
			game.Run("wait 0.1");
			Assert.True(sound.mute);
			game.Hire(Game.HireReceptionist);
			game.Run("wait 8");
			// Taking the desk switches its tag from FreeReceptionistDesk to
			// OcuppiedReceptionistDesk.
			Assert.NotNull(GameObject.FindGameObjectWithTag("OcuppiedReceptionistDesk"));
			Assert.Null(GameObject.FindGameObjectWithTag("FreeReceptionistDesk"));
			Assert.Equal("Ocuppied receptionist", Script<AIrecepcionist>("Receptionist").ReceptionistMode);
			Assert.False(sound.mute);

			// Two receptionists walk to the one desk; the one that did not get it is fired, and the other keeps the desk.
			game = Start();
			game.Place(Game.Workers, "click 190 310", 4, 4);
			game.Hire(Game.HireReceptionist);
			// Half a second between hires sends the two receptionists off one after the other.
			game.Run("wait 0.5");
			game.Hire(Game.HireReceptionist);
			Assert.True(GuestTests.WaitFor(game, 10, () => GameObject.FindGameObjectWithTag("OcuppiedReceptionistDesk") != null));
			// The receptionist that did not get the desk is still "Free receptionist".
			AIrecepcionist second = GameObject.FindGameObjectsWithTag("Receptionist").Select(r => r.GetComponent<AIrecepcionist>()).Single(r => r.ReceptionistMode == "Free receptionist");
			game.Run("click " + Game.At(second.transform.position.x, second.transform.position.z), Game.Fire, "wait 10");
			Assert.Equal("Ocuppied receptionist", Script<AIrecepcionist>("Receptionist").ReceptionistMode);
			Assert.NotNull(GameObject.FindGameObjectWithTag("OcuppiedReceptionistDesk"));
			Assert.Null(GameObject.FindGameObjectWithTag("FreeReceptionistDesk"));
		}

		[Fact]
		public void ACookFetchesFoodCooksAndFillsTheBar()
		{
			Game game = Start();
			game.Place(Game.Restaurant, "click 390 310", 4, 4);
			game.Place(Game.Restaurant, "click 290 310", 6, 4);
			game.Place(Game.Restaurant, "click 190 430", 8, 4);
			game.Buy(Game.Food);
			game.Hire(Game.HireCook, Game.HireWorker);
			game.Run("wait 1");
			// After a second the fridge is there, under the name "EmptyFridge".
			Assert.NotNull(GameObject.Find("EmptyFridge"));
			Assert.Equal(20, Script<AIcooker>("Cooker").TimeToCook);
			// After a minute the bar shows between 1 and 5 dishes, one dish object per portion.
			game.Run("wait 60");
			RestaurantBar bar = GameObject.Find("RestaurantBar").GetComponent<RestaurantBar>();
			Assert.InRange(bar.remainingFood, 1, 5);
			Assert.True(bar.dishOne.activeSelf);
			Assert.False(bar.dishSix.activeSelf);
			game.Run("wait 150");
			// Full, at 6 portions, the bar is named "FullRB", and the fridge, filled from the
			// 50-food box, is down by 6 to 8.
			Assert.NotNull(GameObject.Find("FullRB"));
			Assert.Equal(6, bar.remainingFood);
			Assert.True(bar.dishSix.activeSelf);
			Assert.InRange(GameObject.Find("Fridge").GetComponent<Fridge>().remainingFood, 42, 44);

			// Two more cooks walk to the one table; the one that did not get it is fired, and the other keeps the table.
			game.Hire(Game.HireCook);
			game.Run("wait 0.5");
			game.Hire(Game.HireCook);
			// Ids above 1 leave the first cook out.
			AIcooker[] cooks = GameObject.FindGameObjectsWithTag("Cooker").Select(c => c.GetComponent<AIcooker>()).Where(c => c.CookerID > 1).ToArray();
			Assert.True(GuestTests.WaitFor(game, 10, () => cooks.Any(c => c.CookerMode == "Looking for food")));
			// The cook that is looking for food holds the table; the free one gets fired.
			AIcooker cook = cooks.Single(c => c.CookerMode == "Looking for food"), free = cooks.Single(c => c.CookerMode == "Free cooker");
			game.Run("click " + Game.At(free.transform.position.x, free.transform.position.z), Game.Fire, Game.CloseWindow, "wait 0.1");
			Assert.Null(GameObject.FindGameObjectWithTag("FreeCookerTable"));

			// The cook at the table, fired while it cooks, stops cooking and leaves the table free.
			Assert.True(GuestTests.WaitFor(game, 30, () => cook.CookerMode == "Going to cook" && Vector3.Distance(cook.transform.position, cook.CookerTable.position) > 1));
			game.Run("click " + Game.At(cook.transform.position.x, cook.transform.position.z));
			Assert.True(GuestTests.WaitFor(game, 30, () => cook.CookerMode == "Cooking"));
			// With a level-1 cooking time of 20, firing 17 seconds in stops the cook mid-dish.
			Assert.DoesNotContain("Exception", game.Run("wait 17", Game.Fire, "wait 6"));
			// Destroyed Unity objects compare equal to null.
			Assert.True(cook == null && free == null);
			Assert.NotNull(GameObject.FindGameObjectWithTag("FreeCookerTable"));
		}

		[Fact]
		public void ACleanerTakesAShelfAndCleansTheDirtyBed()
		{
			Game game = Start();
			game.Place(Game.Workers, "click 90 310", 2, -2);
			game.Place(Game.Rooms, "click 90 310", 6, -2);
			game.FurnishRoom1(6, -2);
			game.Buy(Game.CleanerThings);
			game.Hire(Game.HireCleaner, Game.HireWorker);
			GameObject.Find("Bed 1").name = "Dirty 1"; // as a guest leaves it
			// Within 20 seconds the cleaner takes a shelf, which is named "CleanerShelf 1", and
			// the bed is still dirty.
			game.Run("wait 20");
			Assert.NotNull(GameObject.Find("CleanerShelf 1"));
			Assert.NotNull(GameObject.Find("Dirty 1"));
			game.Run("wait 40");
			// Cleaning renames the bed back to "Bed 1" and frees the cleaner.
			Assert.NotNull(GameObject.Find("Bed 1"));
			Assert.NotNull(GameObject.Find("Free cleaner"));

			// A cleaner fired while it cleans stops cleaning and leaves; the bed stays dirty.
			AIcleaner cleaner = Script<AIcleaner>("Cleaner");
			GameObject.Find("Bed 1").name = "Dirty 1";
			Assert.True(GuestTests.WaitFor(game, 60, () => cleaner.CleanerMode == "Cleaning"));
			// 13 seconds into cleaning, the cleaner's window still reads "Cleaning" when it is
			// fired.
			Assert.Contains("Cleaning", game.Run("click " + Game.At(cleaner.transform.position.x, cleaner.transform.position.z), "wait 13", "screen"));
			Assert.DoesNotContain("Exception", game.Run(Game.Fire, "wait 6"));
			Assert.True(cleaner == null);
			// The bed stays "Dirty 1" after the cleaner is fired mid-clean.
			Assert.NotNull(GameObject.Find("Dirty 1"));
		}

		[Fact]
		public void WorkersRestockFromTheBoxesUntilTheyRunOut()
		{
			Game game = Start();
			game.Place(Game.CommonRoom, "click 90 310", 6, -2);
			game.Place(Game.Restaurant, "click 290 310", 6, 2);
			game.Buy(Game.Drinks, Game.Food);
			game.Hire(Game.HireWorker);
			game.Run("wait 150");
			// The vending machine has 20 drinks and the box has 10 − 4 left.
			Assert.Equal(20, GameObject.Find("VendingMachine").GetComponent<VendingMachine>().remainingDrinks);
			Assert.Equal(10 - 4, Script<Drinks>("Drinks").drinks);
			Assert.Equal(50, GameObject.Find("Fridge").GetComponent<Fridge>().remainingFood);
			// The food box is gone once the fridge is filled to 50.
			Assert.Null(GameObject.FindGameObjectWithTag("FoodBox"));
			Assert.NotNull(GameObject.Find("Free worker"));
			game.Buy(Game.Food);
			Assert.Equal(new Vector3(-6, 0, 4), GameObject.FindGameObjectWithTag("FoodBox").transform.position); // the second place, the empty box's

			// A mini fridge wants more than the box holds: the worker is let go when it is empty.
			game.Place(Game.Rooms, "click 190 310", 2, -2);
			Script<Drinks>("Drinks").drinks = 1;
			game.Run("wait 30");
			DrinkMachine minifridge = GameObject.FindGameObjectsWithTag("Object").Select(o => o.GetComponent<DrinkMachine>()).Single(d => d != null);
			// The minifridge ends up with 5, the empty box is removed, and the worker is left with
			// the objective "Nothing".
			Assert.Equal(5, minifridge.remainingDrinks);
			Assert.Null(GameObject.FindGameObjectWithTag("Drinks"));
			Assert.Equal("Nothing", Script<AIsimpleworker>("Worker").workerObjective);
		}

		[Fact]
		public void AStoragePlaceTakesAWholeBoxOfItsType()
		{
			Game game = Start();
			game.Place(Game.Workers, "click 290 310", 2, 2);
			// Clicking the placed storage place opens its window, which starts on the Food type.
			game.Run("hover " + Game.At(2, 2), "click " + Game.At(2, 2));
			StoragePlace storage = Script<StoragePlace>("Object");
			Assert.Contains("Storage type: Food", game.Screen());
			// Three clicks on the type button bring it back to Food, so it cycles through three
			// types.
			game.Run("click 640 372", "click 640 372", "click 640 372");
			Assert.Equal("Food", storage.StorageType);
			// One more step after Food gives Drinks.
			game.Run("click 640 372", "click 725 350");
			Assert.Equal("Drinks", storage.StorageType);
			game.Buy(Game.Drinks);
			game.Hire(Game.HireWorker);
			game.Run("wait 20");
			Assert.True(storage.hasThings);
			// The worker's box is renamed "OnStoragePlaceDrinks" and moved onto the place, with
			// all 10 drinks, and no box is left in the store.
			GameObject box = GameObject.Find("OnStoragePlaceDrinks");
			Assert.Equal(10, box.GetComponent<Drinks>().drinks);
			Assert.Equal(new Vector3(2, 0, 2), box.transform.position);
			Assert.Null(GameObject.Find("OnStoreDrinks"));
		}

		// Two storage places take the same worker in one frame; the one it did not go to lets it go.
		[Fact]
		public void AWorkerTakenByTwoStoragePlacesServesOne()
		{
			Game game = Start();
			game.Place(Game.Workers, "click 290 310", 2, 2);
			game.Place(Game.Workers, "click 290 310", 4, 2);
			game.Buy(Game.Food);
			// Opens the first storage place's window, then clicks 310 615 before hiring.
			game.Run("hover " + Game.At(2, 2), "click " + Game.At(2, 2), "click 310 615");
			Assert.DoesNotContain("Exception", game.Run(Game.HireWorker, "click 640 372", "wait 20")); // the first one turns to Drinks
			// The food box goes to the second place, at (4, 2).
			Assert.Equal(new Vector3(4, 0, 2), GameObject.Find("OnStoragePlaceFood").transform.position);
			Assert.NotNull(GameObject.Find("Free worker"));
		}

		[Fact]
		public void ObjectsShowWhatTheyHoldAndLightsFollowTheClock()
		{
			Game game = Start();
			game.Place(Game.Restaurant, "click 290 310", 2, 2);
			game.Place(Game.CommonRoom, "click 90 310", 4, 2);
			game.Place(Game.Decoration, "click 90 310", 6, 2);
			game.Place(Game.Decoration, "click 90 430", 8, 2);
			game.Place(Game.Rooms, "click 390 430", 2, -2);
			game.FurnishRoom1(2, -2);
			VendingMachine vending = GameObject.Find("EmptyVendingMachine").GetComponent<VendingMachine>();
			// The machine is placed empty, then set to 7.
			vending.remainingDrinks = 7;
			game.Run("hover " + Game.At(2, 2));
			Assert.Contains("Remaining food: 0/50", game.Screen());
			game.Run("hover " + Game.At(4, 2));
			Assert.Contains("Remaining drinks: 7/24", game.Screen());
			// Each remaining drink has its own model, and 7 of them show.
			Assert.Equal(7, vending.Drinks.Count(d => d.activeSelf));
			// The room object's TextMesh shows room number "1".
			Assert.Equal("1", GameObject.FindGameObjectsWithTag("Object").Select(o => o.GetComponent<TextMesh>()).Single(t => t != null).text);

			ObjectInfo light = GameObject.FindGameObjectsWithTag("Object").Select(o => o.GetComponent<ObjectInfo>()).Single(i => i.objectType == "Light");
			TimeSystem.hour = 12;
			game.Run("wait 0.02");
			// At noon the light is off, with intensity 0 and the LightOff material, and at 20:30
			// it is on.
			Assert.Equal(0, light.nightLight1.intensity);
			Assert.Equal("LightOff", light.LightPart1.GetComponent<Renderer>().material.name);
			TimeSystem.hour = 20.5f;
			game.Run("wait 0.02");
			Assert.Equal(1, light.nightLight1.intensity);
			Assert.Equal("LightOn", light.LightPart1.GetComponent<Renderer>().material.name);

			ChristmasLights christmas = GameObject.FindGameObjectsWithTag("Object").Select(o => o.GetComponent<ChristmasLights>()).Single(c => c != null);
			// The Christmas lights switch state within a second, and their two states are never
			// shown together.
			game.Run("wait 1.5");
			bool first = christmas.state1.activeSelf;
			game.Run("wait 1");
			Assert.NotEqual(first, christmas.state1.activeSelf);
			Assert.NotEqual(christmas.state1.activeSelf, christmas.state2.activeSelf);
		}
	}
}
