using System.Linq;
using UnityEngine;
using Xunit;

namespace HotelTycoon.Tests
{
	// Walls, floors, furniture, delete and move, played from a new game with the mouse on the plot.
	public class BuildingTests
	{
		/// <summary>
		/// GUI pixel points of the build panel's buttons, as a new game lays them out.
		/// </summary>
		const string BuildMode = "click 100 605", Furniture = "click 220 225";
		const string Walls = "click 200 300", Floors = "click 200 395", FirstItem = "click 90 310";
		const string DeleteStructure = "click 505 520", DeleteObjects = "click 505 570", MoveTool = "click 505 620";


		static GameObject[] Tagged(string tag) { return GameObject.FindGameObjectsWithTag(tag); }

		static ObjectInfo Info(GameObject o) { return o.GetComponent<ObjectInfo>(); }

		[Fact]
		public void WallsAreBuiltInRowsTurnedAndPaidFor()
		{
			Game game = Game.New();
			game.Run(BuildMode, Walls, FirstItem, "hover " + Game.At(3, 1), "click " + Game.At(3, 1));
			GameObject wall = Assert.Single(Tagged("Wall"));
			Assert.Equal(new Vector3(3, 0, 1), wall.transform.position);
			// A wall costs 20.
			Assert.Equal(10000 - 20, vars.money);

			// A second click on a tile that already has a wall builds nothing and charges nothing.
			game.Run("click " + Game.At(3, 1));
			Assert.Single(Tagged("Wall"));

			// Dragging from (3, 3) to (5, 3) builds the whole row: three walls, four in all.
			game.Run("down " + Game.At(3, 3), "hover " + Game.At(4, 3), "hover " + Game.At(5, 3), "up");
			Assert.Equal(4, Tagged("Wall").Length);

			// "key r" turns the next wall by 90 degrees.
			game.Run("key r", "hover " + Game.At(7, 1), "click " + Game.At(7, 1));
			Assert.Equal(90, Tagged("Wall").Single(w => w.transform.position.x == 7).transform.rotation.eulerAngles.y);

			// 19 is less than a wall's 20, so this wall is not built and the count stays at 1 + 3
			// + 1 = 5.
			vars.money = 19;
			game.Run("hover " + Game.At(9, 1), "click " + Game.At(9, 1));
			Assert.Equal(5, Tagged("Wall").Length);

			game.Run("key escape");
			Assert.Equal("None", vars.mode);
			// Leaving build mode also takes away the wall shown under the pointer.
			Assert.Null(GameObject.Find("WallNotPlaced(Clone)"));
		}

		[Fact]
		public void AFloorTileTakesTheNewTextureOnce()
		{
			Game game = Game.New();
			// The tile is clicked twice, but the same texture is laid only once and paid for only
			// once (20).
			game.Run(BuildMode, Floors, FirstItem, "hover " + Game.At(3, 1), "click " + Game.At(3, 1), "click " + Game.At(3, 1));
			GameObject tile = Tagged("Floor").Single(t => t.transform.position == new Vector3(3, 0, 1));
			Assert.Equal("Wood", tile.GetComponent<Floor>().Texture);
			Assert.Equal("Wood", tile.GetComponent<Renderer>().material.mainTexture.name);
			Assert.Equal(10000 - 20, vars.money);
		}

		[Fact]
		public void FurnitureIsPlacedPaidForAndTurned()
		{
			Game game = Game.New();
			// FURNITURE -> ADMINISTRATION -> WORKERS -> reception
			game.Run(BuildMode, Furniture, "click 200 300", "click 200 300", "click 190 310", "hover " + Game.At(4, 4), "click " + Game.At(4, 4), "click " + Game.At(4, 4));
			GameObject reception = Assert.Single(Tagged("Object"));
			Assert.Equal("Reception", Info(reception).objectType);
			Assert.Equal(new Vector3(4, 0, 4), reception.transform.position);
			Assert.Equal(10000 - 200, vars.money);

			// DECORATION AND OTHERS -> plant, turned once; a decoration raises prestige
			game.Run(Furniture, "click 200 665", "click 290 310", "key r", "hover " + Game.At(6, 4), "click " + Game.At(6, 4));
			GameObject plant = Tagged("Object").Single(o => Info(o).objectType == "Plant");
			Assert.Equal(90, plant.transform.rotation.eulerAngles.y);
			// One decoration takes prestige from 1 to 1.006.
			Assert.Equal(1.006f, vars.Prestige, 4);

			// 30 is not enough for a plant: nothing is placed, nothing is paid, and no placement
			// sound plays.
			vars.money = 30;
			game.Run("hover " + Game.At(8, 4), "click " + Game.At(8, 4));
			Assert.Equal(2, Tagged("Object").Length);
			Assert.Equal(30, vars.money);
			Assert.False(Camera.main.GetComponent<AudioSource>().isPlaying); // no placement sound for what is not built
		}

		[Fact]
		public void DoorsGoInTheLineOfWallsNotOntoAWall()
		{
			Game game = Game.New();
			game.Run(BuildMode, Walls, FirstItem, "hover " + Game.At(3, 1), "click " + Game.At(3, 1));
			// The door is refused at (3, 1), where the wall stands, and goes in at (4, 1) for 40
			// more.
			game.Run("click 290 310", "hover " + Game.At(3, 1), "click " + Game.At(3, 1), "hover " + Game.At(4, 1), "click " + Game.At(4, 1));
			GameObject door = Assert.Single(Tagged("Object"));
			Assert.Equal(new Vector3(4, 0, 1), door.transform.position);
			Assert.Equal(10000 - 20 - 40, vars.money);
		}

		[Fact]
		public void NoWallGoesOntoADoorOrAWindow()
		{
			Game game = Game.New();
			game.Run(BuildMode, Walls, "click 190 310", "hover " + Game.At(4, 1), "click " + Game.At(4, 1), "click 290 310", "hover " + Game.At(6, 1), "click " + Game.At(6, 1));
			// The walls at (4, 1) and (6, 1) are refused because the door and the window stand
			// there, so only (8, 1) gets one.
			game.Run(FirstItem, "hover " + Game.At(4, 1), "click " + Game.At(4, 1), "hover " + Game.At(6, 1), "click " + Game.At(6, 1), "hover " + Game.At(8, 1), "click " + Game.At(8, 1));
			Assert.Equal(8, Assert.Single(Tagged("Wall")).transform.position.x);
		}

		[Fact]
		public void WallsAreDeletedOneByOneOrWithShiftHeld()
		{
			Game game = Game.New();
			game.Run(BuildMode, Walls, FirstItem, "hover " + Game.At(3, 2), "down " + Game.At(3, 2), "hover " + Game.At(4, 2), "hover " + Game.At(5, 2), "hover " + Game.At(6, 2), "up");
			game.Run(DeleteStructure, "hover " + Game.At(3.5f, 2), "click " + Game.At(3.5f, 2));
			Assert.Equal(3, Tagged("Wall").Length);
			AudioSource sound = GameObject.Find("Main Camera").GetComponent<AudioSource>();
			Assert.Equal("DestroyWallClip", sound.clip.name);
			Assert.True(sound.isPlaying);

			// With shift held, the drag deletes every wall it passes, leaving only the wall at x =
			// 6.
			game.Run("hold leftshift", "down " + Game.At(4.5f, 2), "hover " + Game.At(5.5f, 2), "up", "release leftshift");
			GameObject last = Assert.Single(Tagged("Wall"));
			Assert.Equal(6, last.transform.position.x);
		}

		[Fact]
		public void DeletingAnObjectRefundsItAndLowersPrestige()
		{
			Game game = Game.New();
			game.Run(BuildMode, Furniture, "click 200 665", "click 290 310", "hover " + Game.At(6, 4), "click " + Game.At(6, 4));
			double paid = vars.money;
			game.Run(DeleteObjects, "hover " + Game.At(6, 4), "click " + Game.At(6, 4));
			Assert.Empty(Tagged("Object"));
			// Deleting the plant gives back 17 and takes prestige back to 1.
			Assert.Equal(paid + 17, vars.money);
			Assert.Equal(1f, vars.Prestige, 4);
		}

		[Fact]
		public void AnObjectIsMovedTurnedOrPutBack()
		{
			Game game = Game.New();
			game.Run(BuildMode, Furniture, "click 200 665", "click 290 310", "hover " + Game.At(6, 4), "click " + Game.At(6, 4));
			GameObject plant = Assert.Single(Tagged("Object"));
			game.Run(MoveTool, "hover " + Game.At(6, 4), "click " + Game.At(6, 4), "hover " + Game.At(8, 2), "key r", "click " + Game.At(8, 2));
			Assert.Equal(new Vector3(8, 0, 2), plant.transform.position);
			Assert.Equal(90, plant.transform.rotation.eulerAngles.y);

			// Escape while an object is picked up puts it back at (8, 2), not where the pointer
			// is.
			game.Run("click " + Game.At(8, 2), "hover " + Game.At(2, 2), "key escape");
			Assert.Equal(new Vector3(8, 0, 2), plant.transform.position);
		}

		[Fact]
		public void ADoorIsMovedAndPutDown()
		{
			Game game = Game.New();
			game.Run(BuildMode, Walls, "click 290 310", "hover " + Game.At(4, 1), "click " + Game.At(4, 1));
			GameObject door = Assert.Single(Tagged("Object"));
			// Once the door is put down, hovering elsewhere moves it no further.
			game.Run(MoveTool, "hover " + Game.At(4.5f, 1), "click " + Game.At(4.5f, 1), "hover " + Game.At(6, -2), "click " + Game.At(6, -2), "hover " + Game.At(8, -3));
			Assert.Equal(new Vector3(6, 0, -2), door.transform.position);
			Assert.False(MoveObjects.hasAMovableObject);
		}
	}
}
