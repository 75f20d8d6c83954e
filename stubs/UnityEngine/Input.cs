// Stand-in for the Unity engine (not Unity itself): keyboard and mouse, as the host sets them for each frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A small subset of Unity's KeyCode, with different numeric values: Unity's A is 97.
	/// </summary>
	public enum KeyCode
	{
		None, A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Escape, UpArrow, DownArrow, LeftArrow, RightArrow, LeftShift, RightShift, LeftControl, RightControl
	}

	public static class Input
	{
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), heldBefore = new HashSet<KeyCode>();
		internal static bool mouseHeld, mouseHeldBefore;
		internal static float scroll;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKey(KeyCode key) { return held.Contains(key); }

		public static bool GetKey(string name) { return GetKey(KeyFromName(name)); }

		public static bool GetKeyDown(KeyCode key) { return held.Contains(key) && !heldBefore.Contains(key); }

		public static bool GetKeyDown(string name) { return GetKeyDown(KeyFromName(name)); }

		/// <summary>
		/// Only button 0 is ever held here; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }

		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseHeld && !mouseHeldBefore; }

		public static float GetAxis(string axisName) { return axisName == "Mouse ScrollWheel" ? scroll : 0; }

		// The engine's key names ("a", "escape", "left ctrl", "up" ...) and the KeyCode names, in any case.
		public static KeyCode KeyFromName(string name)
		{
			switch (name.ToLowerInvariant())
			{
				case "up": return KeyCode.UpArrow;
				case "down": return KeyCode.DownArrow;
				case "left": return KeyCode.LeftArrow;
				case "right": return KeyCode.RightArrow;
				case "left ctrl": return KeyCode.LeftControl;
				case "right ctrl": return KeyCode.RightControl;
				case "left shift": return KeyCode.LeftShift;
				case "right shift": return KeyCode.RightShift;
			}
			if (Enum.TryParse(name, true, out KeyCode key)) return key;
			throw new ArgumentException("Input Key named: " + name + " is unknown");
		}
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class Time
	{
		internal static double now;

		// The frame step: 0.02 s of game time per frame.
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Application
	{
		public static void OpenURL(string url) { Engine.Log("open " + url); }

		public static void Quit() { Engine.QuitRequested = true; }
	}
}
