// The host's start: reads commands, one a line, from standard input until `quit`, the game's Quit or the end of input.
using System;

namespace HotelTycoon.Example
{
	static class Program
	{
		static void Main()
		{
			Host host = new Host(Console.Out);
			string line;
			while ((line = Console.ReadLine()) != null && host.Run(line)) { }
		}
	}
}
