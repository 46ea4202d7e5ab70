// Stand-in for the Unity engine (not rebuilt): the value types and small statics the game calls.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Min(float a, float b) { return Math.Min(a, b); }
	}

	public static class Random
	{
		static readonly System.Random _random = new System.Random();

		// As in Unity, the int overload excludes its upper bound.
		public static int Range(int min, int max) { return max <= min ? min : _random.Next(min, max); }
	}

	public static class Time
	{
		// The player loop runs every frame with 1/60 s of game time.
		public static float deltaTime = 1.0f / 60.0f;
		public static float time;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	// Kept in a file of the working folder, so the values last between runs, as on a device.
	public static class PlayerPrefs
	{
		public const string FILE = "PlayerPrefs.txt";

		static Dictionary<string, int> Read()
		{
			Dictionary<string, int> values = new Dictionary<string, int>();
			if (File.Exists(FILE))
			{
				foreach (string line in File.ReadAllLines(FILE))
				{
					int space = line.LastIndexOf(' ');
					if (space > 0)
						values[line.Substring(0, space)] = int.Parse(line.Substring(space + 1));
				}
			}
			return values;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return Read().TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> values = Read();
			values[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values)
				lines.Add(pair.Key + " " + pair.Value);
			File.WriteAllLines(FILE, lines);
		}
	}
}
