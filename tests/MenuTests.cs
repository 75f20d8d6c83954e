/*
 * Runs the game from its main menu or a new game and checks the menu buttons, tutorial paging,
 * options pages and volumes, the music per mode, the camera's limits and the sun's light over a
 * day. Game.Running tells whether the game has quit, and Run returns printed text, such as an
 * "open" line when a button would open a web page.
 */
using UnityEngine;
using Xunit;

namespace HotelTycoon.Tests
{
	// The main menu, tutorial, options, music, camera and the sun.
	public class MenuTests
	{
		const string Options = "click 205 605", Volume = "click 434 195", Controls = "click 434 235", Credits = "click 434 275", Version = "click 434 315", ExitGame = "click 434 560";

		[Fact]
		public void TheMenuLoadsNothingWithoutASaveAndQuits()
		{
			// Unlike Game.New, a bare Game starts at the main menu.
			Game game = new Game();
			// With no save, the Load game button leaves the menu where it is.
			game.Run("click 640 470");
			Assert.Contains("New game", game.Screen());
			Assert.Equal("open http://studio.example/\n", game.Run("click 1210 670"));
			// This is the quit button.
			game.Run("click 640 550");
			Assert.False(game.Running);
		}

		[Fact]
		public void TheTutorialStepsThroughNinePages()
		{
			Game game = Game.New();
			Assert.True(Tutorial.tutorialActive);
			game.Run("click 920 665");
			Assert.Equal(1, Tutorial.step);
			// Ten forward clicks stop at step 9, the last page, and the back button then goes to
			// 8.
			for (int i = 0; i < 10; i++) game.Run("click 1180 665");
			Assert.Equal(9, Tutorial.step);
			Assert.Contains("Congratulations!", game.Run("wait 0.02", "screen"));
			game.Run("click 920 665");
			Assert.Equal(8, Tutorial.step);
			game.Run("click 1225 235");
			Assert.False(Tutorial.tutorialActive);
			// After closing, "key t" reopens the tutorial at step 1, and pressing it again closes
			// it.
			game.Run("key t");
			Assert.True(Tutorial.tutorialActive);
			Assert.Equal(1, Tutorial.step);
			game.Run("key t");
			Assert.False(Tutorial.tutorialActive);
		}

		[Fact]
		public void OptionsSetTheVolumesShowTheirPagesAndLeaveTheGame()
		{
			Game game = Game.New();
			// These two slider points set the music volume to 0.3 and the sounds to 0.8.
			game.Run("key t", Options, "click 664 191", "click 842 271", "wait 0.02");
			Assert.Equal(0.3f, vars.musicVolume, 2);
			Assert.Equal(0.8f, vars.soundsVolume, 2);
			string volume = game.Screen();
			Assert.Contains("30%", volume);
			Assert.Contains("80%", volume);
			Assert.Contains("Rotate camera", game.Run(Controls, "wait 0.02", "screen"));
			Assert.Contains("PROGRAMMER", game.Run(Credits, "wait 0.02", "screen"));
			Assert.Equal("open https://video.example/skylark\n", game.Run("click 838 380"));
			Assert.Contains("ALPHA 4", game.Run(Version, "wait 0.02", "screen"));
			Assert.Equal("open https://changelog.example/alpha4\n", game.Run("click 608 220"));
			game.Run(Options, "wait 0.02");
			// The options page hides the exit button, and escape brings the pause menu back with
			// it.
			Assert.DoesNotContain("EXIT GAME", game.Screen());
			game.Run("key escape", "wait 0.02");
			Assert.Contains("EXIT GAME", game.Screen());
			game.Run(ExitGame, "wait 0.02");
			Assert.Contains("ARE YOU SURE?", game.Screen());
			// Confirms the exit.
			game.Run("click 734 235");
			Assert.False(game.Running);
		}

		[Fact]
		public void TheMusicFollowsTheModeAndTheVolumes()
		{
			Game game = Game.New();
			game.Run("key t", "wait 0.04");
			AudioSource music = GameObject.Find("Music").GetComponent<AudioSource>();
			Assert.Equal("BackgroundSong", music.clip.name);
			Assert.True(music.isPlaying);
			Assert.Equal(0.5f, music.volume);
			// Build mode switches the clip to BuildSong, and leaving it switches back.
			game.Run("click 100 605", "wait 0.04");
			Assert.Equal("BuildSong", music.clip.name);
			vars.musicVolume = 0.2f;
			vars.soundsVolume = 0.7f;
			// Volumes set straight in vars reach the music and the camera's AudioSource within two
			// frames.
			game.Run("key escape", "wait 0.04");
			Assert.Equal("BackgroundSong", music.clip.name);
			Assert.Equal(0.2f, music.volume);
			Assert.Equal(0.7f, GameObject.Find("Main Camera").GetComponent<AudioSource>().volume);
		}

		[Fact]
		public void TheCameraMovesTurnsAndZoomsWithinItsLimits()
		{
			Game game = Game.New();
			Transform camera = GameObject.Find("Main Camera").transform;
			// One second each of w and the right arrow brings the camera from its start to (5, 10,
			// 5).
			game.Run("key t", "hold w", "wait 1", "release w", "hold right", "wait 1", "release right");
			Assert.Equal(new Vector3(5, 10, 5), camera.position);
			game.Run("hold e", "wait 1", "release e");
			// One second of e turns it a quarter turn, to 90°.
			Assert.Equal(90, camera.rotation.eulerAngles.y, 0);
			// Zooming out stops between heights 30 and 30.4, and zooming in stops between 1.6 and
			// 2.
			for (int i = 0; i < 60; i++) game.Run("scroll -1");
			Assert.InRange(camera.position.y, 30, 30.4f);
			for (int i = 0; i < 100; i++) game.Run("scroll 1");
			Assert.InRange(camera.position.y, 1.6f, 2);

			// With the furniture window open and the pointer over it, scrolling leaves the height
			// alone.
			game.Run("key m", "click 1167 262", "click 1167 317", "click 1107 195", "click 1167 202", "hover 1167 250");
			float height = camera.position.y;
			game.Run("scroll -1");
			Assert.Equal(height, camera.position.y);
		}

		[Fact]
		public void TheSunRisesInTheMorningAndSetsAfterNoon()
		{
			Game game = Game.New();
			Light sun = GameObject.Find("Sun").GetComponent<Light>();
			// The light is 0 after 59 seconds, about 1.5 after 90, at its peak near 120 and lower
			// after 140.
			game.Run("wait 59");
			Assert.Equal(0, sun.intensity);
			game.Run("wait 31");
			Assert.Equal(1.5f, sun.intensity, 1);
			game.Run("wait 30");
			float noon = sun.intensity;
			game.Run("wait 20");
			Assert.True(sun.intensity < noon);
		}
	}
}
