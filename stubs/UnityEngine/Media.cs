// Stand-in for the Unity engine (not Unity itself): sound, light and the look of things, kept as plain state
// that nothing renders or plays.
namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;

		public Material(string name) { this.name = name; }

		public Material(Material source) { name = source.name; mainTexture = source.mainTexture; }
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class AudioClip : Object
	{
		public float length { get; internal set; }

		// The host's placeholder for a missing sound.
		public static AudioClip Create(string name, float length) { return new AudioClip { name = name, length = length }; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool mute;

		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}
}
