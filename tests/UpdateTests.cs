using System.IO;
using System.Net;
using System.Net.Sockets;
using HotelTycoon.Updates;
using Xunit;

namespace HotelTycoon.Tests
{
	// Issue 4: the menu's update check, against the replacement for the update server.
	public class UpdateTests
	{
		[Fact]
		public void ThePublishedUpdateShowsAButtonThatOpensIt()
		{
			string folder = Directory.CreateTempSubdirectory("updates").FullName;
			TcpListener server = UpdateServer.Start(folder, 0);
			IWebProxy before = WebRequest.DefaultWebProxy;
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
			try
			{
				File.WriteAllText(Path.Combine(folder, "latest"), "");
				Game game = new Game();
				Assert.Contains("button 10,680,20,20\n", game.Screen());
				Assert.Equal("open http://updates.example/latest\n", game.Run("click 20 690"));

				File.Delete(Path.Combine(folder, "latest"));
				game = new Game();
				Assert.DoesNotContain("button 10,680,20,20\n", game.Screen());
				game.Run("click 640 390");
				Assert.Contains("BUILD MODE", game.Screen());
			}
			finally
			{
				WebRequest.DefaultWebProxy = before;
				server.Stop();
			}
		}
	}
}
