// Stand-in for the Unity engine's static services (UnityEngine): PlayerPrefs, Time, Input, Screen,
// Application, Debug and GUI. What would reach a device or the screen (a log line, a URL, a GUI box,
// quitting) is written out as a line on standard output.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	// Keeps what is set; an absent key reads 0 or "". When file names a file, the keys are read from
	// it first and written back on every change, so they last between runs as on a device.
	public static class PlayerPrefs
	{
		public static string file;
		static SortedDictionary<string, object> prefs;

		public static SortedDictionary<string, object> all
		{
			get
			{
				if (prefs == null)
				{
					prefs = new SortedDictionary<string, object>(StringComparer.Ordinal);
					if (!string.IsNullOrEmpty(file) && File.Exists(file))
					{
						foreach (string line in File.ReadAllLines(file))
						{
							string[] part = line.Split('\t', 3);
							if (part[0] == "int")
							{
								prefs[part[1]] = int.Parse(part[2], CultureInfo.InvariantCulture);
							}
							else if (part[0] == "float")
							{
								prefs[part[1]] = float.Parse(part[2], CultureInfo.InvariantCulture);
							}
							else
							{
								prefs[part[1]] = part[2];
							}
						}
					}
				}
				return prefs;
			}
		}

		public static int GetInt(string key)
		{
			object value;
			return all.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static float GetFloat(string key)
		{
			object value;
			return all.TryGetValue(key, out value) && value is float ? (float)value : 0f;
		}

		public static string GetString(string key)
		{
			object value;
			return all.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value);
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, value);
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}

		public static void DeleteAll()
		{
			all.Clear();
			Save();
		}

		static void Set(string key, object value)
		{
			all[key] = value;
			Save();
		}

		static void Save()
		{
			if (string.IsNullOrEmpty(file))
			{
				return;
			}
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> pair in all)
			{
				string type = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
				lines.Add(type + "\t" + pair.Key + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
			}
			File.WriteAllLines(file, lines);
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		// The frame's time times timeScale, set by the engine at each frame.
		public static float deltaTime;
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public struct Touch
	{
		public Vector2 position;
	}

	// The example host sets the pointer and the keys released in a frame; touch 0 is the pointer,
	// held from a press to its release.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static int touchCount;
		public static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

		public static bool GetKeyUp(KeyCode key)
		{
			return keysUp.Contains(key);
		}

		public static Touch GetTouch(int index)
		{
			if (index >= touchCount)
			{
				throw new ArgumentException("Index out of bounds.");
			}
			return new Touch { position = new Vector2(mousePosition.x, mousePosition.y) };
		}
	}

	public static class Screen
	{
		public static int sleepTimeout;
		public static int width = 1280;
		public static int height = 720;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		public static int loadedLevel { get { return Engine.loadedLevel; } }

		// The scene is loaded when the frame or tap that asks for it ends.
		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			Engine.quit = true;
		}

		public static void OpenURL(string url)
		{
			Debug.Log("Application.OpenURL " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(Convert.ToString(message, CultureInfo.InvariantCulture));
		}
	}

	// Draws nothing: each box is written out at its place on the screen, cut to the groups around it.
	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		static readonly List<Rect> groups = new List<Rect>();

		public static void BeginGroup(Rect position)
		{
			groups.Add(OnScreen(position));
		}

		public static void EndGroup()
		{
			groups.RemoveAt(groups.Count - 1);
		}

		public static void Box(Rect position, Texture image)
		{
			Rect box = OnScreen(position);
			Debug.Log(string.Format(CultureInfo.InvariantCulture, "GUI.Box {0} at ({1}, {2}) size ({3}, {4})", image, box.x, box.y, box.width, box.height));
		}

		// A rect given inside the innermost group, on the screen and cut to that group.
		static Rect OnScreen(Rect r)
		{
			if (groups.Count == 0)
			{
				return r;
			}
			Rect group = groups[groups.Count - 1];
			float x = group.x + Math.Max(0, r.x), y = group.y + Math.Max(0, r.y);
			float right = Math.Min(group.x + group.width, group.x + r.x + r.width);
			float bottom = Math.Min(group.y + group.height, group.y + r.y + r.height);
			return new Rect(x, y, Math.Max(0, right - x), Math.Max(0, bottom - y));
		}
	}

	public class GUISkin
	{
		public GUIStyle label = new GUIStyle();
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Color textColor;
	}
}
