// Replacement for the game's update server (http://updates.example/), not the real one: it answers a HEAD or
// GET for a path with 200 when a file of that path is published in its folder, and 404 when not. It listens on
// 127.0.0.1 only; the game reaches it as its HTTP proxy (http_proxy), so the path comes in an absolute URL.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace HotelTycoon.Updates
{
	public static class UpdateServer
	{
		// Usage: [port, 8808 by default] [folder, "published" by default]
		static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8808;
			string folder = args.Length > 1 ? args[1] : "published";
			Directory.CreateDirectory(folder);
			Start(folder, port);
			Console.WriteLine("update server on http://127.0.0.1:" + port + "/, publishing " + Path.GetFullPath(folder));
			Thread.Sleep(Timeout.Infinite);
		}

		public static TcpListener Start(string folder, int port)
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			_ = Serve(listener, Path.GetFullPath(folder));
			return listener;
		}

		static async Task Serve(TcpListener listener, string folder)
		{
			while (true)
			{
				TcpClient client;
				try { client = await listener.AcceptTcpClientAsync(); }
				catch (Exception) { return; } // stopped
				_ = Task.Run(() => Answer(client, folder));
			}
		}

		static void Answer(TcpClient client, string folder)
		{
			using (client)
			{
				NetworkStream stream = client.GetStream();
				StreamReader reader = new StreamReader(stream, Encoding.ASCII);
				string[] request = (reader.ReadLine() ?? "").Split(' ');
				while (!string.IsNullOrEmpty(reader.ReadLine())) { } // headers
				string target = request.Length > 1 ? request[1] : "/";
				string path = Uri.TryCreate(target, UriKind.Absolute, out Uri url) ? url.AbsolutePath : target.Split('?')[0];
				string file = Path.GetFullPath(Path.Combine(folder, Uri.UnescapeDataString(path).TrimStart('/')));
				bool published = (request[0] == "HEAD" || request[0] == "GET") && file.StartsWith(folder + Path.DirectorySeparatorChar) && File.Exists(file);
				byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 " + (published ? "200 OK" : "404 Not Found") + "\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
				stream.Write(answer, 0, answer.Length);
			}
		}
	}
}
