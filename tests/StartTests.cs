/*
 * Walks one game from start menu into a new game by text commands, checking screen text, the
 * camera and the clock, then quits.
 */
using Xunit;

namespace HotelTycoon.Tests
{
	public class StartTests
	{
		[Fact]
		public void MenuThenNewGameShowsTheHotelAndTheClockRuns()
		{
			Game game = new Game();
			string menu = game.Screen();
			foreach (string text in new[] { "New game", "Load game", "Quit", "Alpha 4 | 08.01.2017" }) Assert.Contains(text, menu);
			// Clicking here starts the new game.
			game.Run("click 640 390");
			string hotel = game.Screen();
			foreach (string text in new[] { "Day 0, 00:00", "10000€", "BUILD MODE", "Starting your adventure as a hotel manager" }) Assert.Contains(text, hotel);
			Assert.StartsWith("Main Camera | MainCamera", game.Objects("Main"));
			// 61 seconds must take the clock to 06:00.
			game.Run("wait 61");
			Assert.Contains("Day 0, 06:00", game.Screen());
			game.Run("quit");
			Assert.False(game.Running);
		}
	}
}
