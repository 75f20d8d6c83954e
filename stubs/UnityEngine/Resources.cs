// Stand-in for the Unity engine (not Unity itself): PlayerPrefs kept in a file, Resources read from the files
// that the build copies beside the program, and scene loading through the builders the host registers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static string loadedFrom;
		static Dictionary<string, JsonElement> values;
		internal static bool dirty;

		// The file that keeps the preferences between runs; a setting, so that tests use their own.
		public static string FilePath = Environment.GetEnvironmentVariable("HOTEL_TYCOON_PREFS")
			?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "HotelTycoon", "PlayerPrefs.json");

		static Dictionary<string, JsonElement> Values
		{
			get
			{
				if (values == null || loadedFrom != FilePath)
				{
					loadedFrom = FilePath;
					values = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)) : new Dictionary<string, JsonElement>();
				}
				return values;
			}
		}

		static void Set(string key, object value) { Values[key] = JsonSerializer.SerializeToElement(new object[] { value.GetType().Name, value }); dirty = true; }

		static JsonElement? Get(string key, string type)
		{
			if (Values.TryGetValue(key, out JsonElement e) && e[0].GetString() == type) return e[1];
			return null;
		}

		public static void SetInt(string key, int value) { Set(key, value); }

		public static void SetFloat(string key, float value) { Set(key, value); }

		public static void SetString(string key, string value) { Set(key, value ?? ""); }

		public static int GetInt(string key) { return Get(key, "Int32")?.GetInt32() ?? 0; }

		public static float GetFloat(string key) { return Get(key, "Single")?.GetSingle() ?? 0; }

		public static string GetString(string key) { return Get(key, "String")?.GetString() ?? ""; }

		internal static void Flush()
		{
			if (!dirty) return;
			dirty = false;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, Texture> loaded = new Dictionary<string, Texture>();

		// The file under src/Assets/Resources/ with that path, whatever its extension, as a texture.
		public static Object Load(string path)
		{
			if (loaded.TryGetValue(path, out Texture texture)) return texture;
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			if (!Directory.Exists(folder) || !Directory.EnumerateFiles(folder).Any(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path))) return null;
			return loaded[path] = new Texture { name = Path.GetFileName(path) };
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static string pending;

		// The host's part: the code that builds a scene's objects, under the scene's name.
		public static void Register(string name, Action build) { builders[name] = build; }

		// At the next frame the loaded scene's objects go and this one is built.
		public static void LoadScene(string name)
		{
			if (!builders.ContainsKey(name)) throw new ArgumentException("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
			pending = name;
		}
	}
}
