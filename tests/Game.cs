// Drives the game through the host's commands, in-process, each test from a fresh start as a new process has it.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using HotelTycoon.Example;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace HotelTycoon.Tests
{
	public sealed class Game
	{
		// The game's statics as a new process starts with them.
		static readonly Dictionary<FieldInfo, object> initial = typeof(vars).Assembly.GetTypes()
			.Where(t => !t.ContainsGenericParameters)
			.SelectMany(t => { RuntimeHelpers.RunClassConstructor(t.TypeHandle); return t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic); })
			.Where(f => !f.IsLiteral && !f.IsInitOnly)
			.ToDictionary(f => f, f => f.GetValue(null));

		readonly StringWriter output = new StringWriter();
		public readonly Host Host;
		public bool Running = true;
		public readonly string Started; // what the start printed

		public Game(string prefs = null)
		{
			// A field that holds an object gets the same object back, so changes made inside that
			// object carry over to the next game. The statics are restored before the host is
			// built, so the host starts from them as a new process would.
			foreach (KeyValuePair<FieldInfo, object> field in initial) field.Key.SetValue(null, field.Value);
			Engine.Reset();
			// Each game gets a fresh prefs file unless one is passed in. Passing a path from an
			// earlier game lets this one read what that game saved.
			PlayerPrefs.FilePath = prefs ?? NewPrefs();
			Host = new Host(output);
			Started = output.ToString();
		}

		public static string NewPrefs() { return Path.Combine(Path.GetTempPath(), "hoteltycoon-" + Path.GetRandomFileName() + ".json"); }

		// Runs the commands and gives back what they printed.
		public string Run(params string[] commands)
		{
			int start = output.GetStringBuilder().Length;
			// Once a command returns false, the commands after it are skipped and Running stays
			// false.
			foreach (string command in commands) Running = Running && Host.Run(command);
			// Only the text printed since this call began is returned.
			return output.GetStringBuilder().ToString(start, output.GetStringBuilder().Length - start);
		}

		public string Screen() { return Run("screen"); }

		public string Objects(string prefix) { return Run("objects " + prefix); }

		// GUI pixels over the world point (x, z) with the camera where a new game puts it.
		public static string At(float x, float z) { return (640 + 40 * x) + " " + (360 - 40 * z); }

		// The build panel's tabs and sections, from BUILD MODE.
		public static readonly string[] Workers = { "click 220 225", "click 200 300", "click 200 300" }, CommonRoom = { "click 220 225", "click 200 300", "click 200 395" },
			Rooms = { "click 220 225", "click 200 395" }, Restaurant = { "click 220 225", "click 200 485" }, Decoration = { "click 220 225", "click 200 665" },
			Walls = { "click 100 225", "click 200 300" }, Floors = { "click 100 225", "click 200 395" };

		// Picks the item of a build section and places it at (x, z), from and back to the default mode.
		public void Place(string[] section, string item, float x, float z)
		{
			Run("click 100 605");
			Run(section);
			// The closing "key escape" leaves build mode, so the next Place starts from the
			// default mode again.
			Run(item, "hover " + At(x, z), "click " + At(x, z), "key escape");
		}

		public const string HireWorker = "click 390 560", HireReceptionist = "click 390 600", HireCook = "click 390 640", HireCleaner = "click 390 680";
		public const string Food = "click 1167 202", CleanerThings = "click 1167 232", Drinks = "click 1167 262";
		// The staff window's buttons.
		public const string Fire = "click 640 397", Promote = "click 640 432", CloseWindow = "click 725 275";

		// Manage hotel -> Supplies, then the supplies given.
		public void Buy(params string[] supplies)
		{
			Run("key m", "click 1167 232");
			Run(supplies);
			Run("key escape");
		}

		// The staff panel of the bottom bar, then its hire buttons.
		public void Hire(params string[] staff)
		{
			Run("click 310 615");
			Run(staff);
			// The second click on the staff button closes the panel.
			Run("click 310 615");
		}

		// Rooms -> Add room -> 1 -> Furniture, then the objects at the points (x, z, x, z ...) go into room 1.
		public void FurnishRoom1(params float[] xz)
		{
			Run("key m", "click 1167 262", "click 1167 317", "click 1107 195", "click 1167 202");
			// xz must hold whole (x, z) pairs; an odd length runs past the end of the array on the
			// last index.
			for (int i = 0; i < xz.Length; i += 2) Run("hover " + At(xz[i], xz[i + 1]), "click " + At(xz[i], xz[i + 1]));
			Run("key escape");
		}

		// A new game from the menu.
		public static Game New()
		{
			Game game = new Game();
			game.Run("click 640 390");
			return game;
		}
	}
}
