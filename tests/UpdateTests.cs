using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using HotelTycoon.Updates;
using Xunit;

namespace HotelTycoon.Tests
{
	// The menu's update check, against the replacement for the update server.
	public class UpdateTests
	{
		// The answer comes off the main thread: frames run until the menu shows it, for at most five seconds.
		static bool ShowsTheButton(Game game)
		{
			// The sleep gives the background request real time to answer between frames.
			for (Stopwatch clock = Stopwatch.StartNew(); clock.ElapsedMilliseconds < 5000; Thread.Sleep(20))
				if (game.Run("wait 0.02", "screen").Contains("button 10,680,20,20\n")) return true;
			return false;
		}

		static Game Through(TcpListener server)
		{
			// WebRequest's default proxy sends the game's requests to the local listener instead
			// of the network.
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
			return new Game();
		}

		[Fact]
		public void ThePublishedUpdateShowsAButtonThatOpensIt()
		{
			string folder = Directory.CreateTempSubdirectory("updates").FullName;
			// Port 0 lets the system choose a free port, which Through reads back.
			TcpListener server = UpdateServer.Start(folder, 0);
			IWebProxy before = WebRequest.DefaultWebProxy;
			try
			{
				// An empty file at latest is enough to count as a published update.
				File.WriteAllText(Path.Combine(folder, "latest"), "");
				Game game = Through(server);
				Assert.True(ShowsTheButton(game));
				Assert.Equal("open http://updates.example/latest\n", game.Run("click 20 690"));

				// An error status is no update, and no exception.
				File.Delete(Path.Combine(folder, "latest"));
				game = Through(server);
				Assert.False(ShowsTheButton(game));
				Assert.DoesNotContain("Exception", game.Started);
				game.Run("click 640 390");
				Assert.Contains("BUILD MODE", game.Screen());
			}
			finally
			{
				// DefaultWebProxy is process-wide, so it is put back for the other tests.
				WebRequest.DefaultWebProxy = before;
				server.Stop();
			}
		}

		// A server that never answers doesn't hold the menu up.
		[Fact]
		public void TheMenuOpensWhileTheUpdateAddressDoesNotAnswer()
		{
			// Accepts connections but never answers them.
			TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
			silent.Start();
			IWebProxy before = WebRequest.DefaultWebProxy;
			try
			{
				Stopwatch clock = Stopwatch.StartNew();
				Game game = Through(silent);
				// Building the game, menu included, must take under five seconds.
				Assert.InRange(clock.ElapsedMilliseconds, 0, 5000);
				Assert.Contains("New game", game.Screen());
			}
			finally
			{
				WebRequest.DefaultWebProxy = before;
				silent.Stop();
			}
		}
	}
}
