// Stand-in for the Unity engine (not rebuilt): the assets the game loads with Resources.Load, and the
// audio source that plays them. There is no sound device: a clip played is printed.
using System;
using System.IO;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public string text;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Debug.Log("play " + clip.name + " volume " + volumeScale.ToString("0.00"));
		}
	}

	// Reads the Resources folder next to the game's assembly: .txt gives a TextAsset, .wav an AudioClip.
	public static class Resources
	{
		public static Object Load(string path)
		{
			string basePath = Path.Combine(Path.GetDirectoryName(typeof(Resources).Assembly.Location), "Resources", path);
			if (File.Exists(basePath + ".txt"))
				return new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(basePath + ".txt") };
			if (File.Exists(basePath + ".wav"))
				return new AudioClip { name = Path.GetFileName(path) };
			return null;
		}
	}
}
