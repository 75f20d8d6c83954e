using Xunit;

namespace HotelTycoon.Tests
{
	public class ClockTests
	{
		[Fact]
		public void AWholeDayPassesAndTheDailyWagesArePaid()
		{
			Game game = Game.New();
			vars.workersMoneyPerHour = 10;
			vars.receptionistsMoneyPerHour = 25;
			vars.cookersMoneyPerHour = 20;
			vars.cleanersMoneyPerHour = 15;
			// 240 seconds make one day, at whose end the wages 10 + 25 + 20 + 15 = 70 are paid.
			game.Run("wait 240");
			Assert.Equal(1, vars.day);
			Assert.Equal(10000 - 70, vars.money);
			Assert.Contains("Day 1, 00:00", game.Screen());
		}
	}
}
