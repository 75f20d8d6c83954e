// The host's commands (../shared/ENGINE.md): input for the frames, and the screen and the objects as text.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace HotelTycoon.Example
{
	public class Host
	{
		/// <summary>
		/// Command output and, through the Engine.Log assignment below, the engine's own messages
		/// go to this one writer, so they interleave.
		/// </summary>
		readonly TextWriter output;

		public Host(TextWriter output)
		{
			this.output = output;
			Engine.Log = output.WriteLine;
			// Both builders are registered before the first LoadScene names one. The Frame after
			// it runs the menu once, before the first command is read.
			SceneManager.Register(Scenes.Menu, Scenes.BuildMenu);
			SceneManager.Register(Scenes.Principal, Scenes.BuildPrincipal);
			SceneManager.LoadScene(Scenes.Menu);
			Engine.Frame();
		}

		// Runs one command; false once the game has ended.
		public bool Run(string line)
		{
			// Runs of spaces collapse: "click  640 360" gives click, 640 and 360. A blank line
			// leaves no words and is skipped, returning true so reading goes on.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) return true;
			string[] args = words.Skip(1).ToArray();
			switch (words[0])
			{
				// click holds the button through exactly one frame and then releases it without
				// stepping, so the release is first seen by the next frame that runs.
				case "click": MoveMouse(args); Engine.PressMouse(); Engine.Frame(); Engine.ReleaseMouse(); break;
				// down leaves the button held across later commands until up.
				case "down": MoveMouse(args); Engine.PressMouse(); Engine.Frame(); break;
				case "up": Engine.ReleaseMouse(); Engine.Frame(); break;
				case "hover": MoveMouse(args); Engine.Frame(); break;
				case "key":
					// Every name is resolved before any key is pressed, so an unknown name throws
					// from KeyFromName with no key left held. The keys then share one frame.
					KeyCode[] keys = args.Select(Input.KeyFromName).ToArray();
					foreach (KeyCode k in keys) Engine.PressKey(k);
					Engine.Frame();
					foreach (KeyCode k in keys) Engine.ReleaseKey(k);
					break;
				// hold and release step no frame. The change shows in the next frame that a later
				// command runs.
				case "hold": foreach (string k in args) Engine.PressKey(Input.KeyFromName(k)); break;
				case "release": foreach (string k in args) Engine.ReleaseKey(Input.KeyFromName(k)); break;
				case "scroll": Engine.Scroll(Number(args[0])); Engine.Frame(); break;
				case "wait":
					// Seconds become frames by dividing by the fixed 0.02 s step and rounding.
					// wait 1 gives 50 frames; wait 0.01 gives 0.5, which rounds to even 0, so no
					// frame runs. A Quit stops the loop early.
					for (int frames = (int)Math.Round(Number(args[0]) / Time.deltaTime); frames > 0 && !Engine.QuitRequested; frames--) Engine.Frame();
					break;
				case "screen": foreach (GuiCall call in Engine.Drawn) output.WriteLine(call); break;
				// With no prefix, the empty string matches every name, so all scene objects print.
				case "objects": PrintObjects(args.Length > 0 ? args[0] : ""); break;
				case "quit": return false;
				default: output.WriteLine("unknown command: " + line); break;
			}
			if (Engine.ScenePending && !Engine.QuitRequested) Engine.Frame(); // the loaded scene shows at once
			return !Engine.QuitRequested;
		}

		/// <summary>
		/// Invariant culture keeps the dot as the decimal mark whatever the locale; text that is
		/// not a number throws FormatException.
		/// </summary>
		static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

		static void MoveMouse(string[] args) { Engine.MoveMouse(Number(args[0]), Number(args[1])); }

		/// <summary>
		/// Up to two decimals with trailing zeros dropped: 3 gives "3", 2.50 gives "2.5" and 1.234
		/// gives "1.23".
		/// </summary>
		static string Text(float v) { return v.ToString("0.##", CultureInfo.InvariantCulture); }

		// name | tag | x,y,z | screen X,Y (GUI pixels, as click takes them)
		void PrintObjects(string prefix)
		{
			// Ordinal, case-sensitive prefix match on the name.
			foreach (GameObject o in Engine.SceneObjects.Where(o => o.name.StartsWith(prefix, StringComparison.Ordinal)))
			{
				Vector3 p = o.transform.position, s = Engine.WorldToGui(p);
				output.WriteLine(o.name + " | " + o.tag + " | " + Text(p.x) + "," + Text(p.y) + "," + Text(p.z) + " | screen " + Text(Mathf.Round(s.x)) + "," + Text(Mathf.Round(s.y)));
			}
		}
	}
}
