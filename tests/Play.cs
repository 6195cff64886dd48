using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays the game as the example host does. The engine and the game's statics are global, so each
/// test begins a new game: in-memory PlayerPrefs holding only what the test saves, the game's
/// statics at their defaults, nobody signed in, and scene 0 loaded.
/// </summary>
public abstract class Play {

	// Saved keys before the launch, as name, value pairs.
	protected static string Begin (params object[] saved) {
		Fresh (saved);
		return Run (Game.Start);
	}

	protected static void Fresh (params object[] saved) {
		foreach (Type type in typeof (HomeButton).Assembly.GetTypes ()) {
			foreach (FieldInfo field in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (!field.IsLiteral && !field.IsInitOnly) {
					field.SetValue (null, field.FieldType.IsValueType ? Activator.CreateInstance (field.FieldType) : null);
				}
			}
		}
		PlayerPrefs.file = null;
		PlayerPrefs.DeleteAll ();
		GooglePlayGames.PlayGamesPlatform.user = null;
		for (int i = 0; i < saved.Length; i += 2) {
			if (saved[i + 1] is int) {
				PlayerPrefs.SetInt ((string)saved[i], (int)saved[i + 1]);
			} else if (saved[i + 1] is float) {
				PlayerPrefs.SetFloat ((string)saved[i], (float)saved[i + 1]);
			} else {
				PlayerPrefs.SetString ((string)saved[i], (string)saved[i + 1]);
			}
		}
	}

	// Runs the example's commands and returns what they wrote out.
	protected static string Run (params string[] commands) {
		return Run (() => Array.ForEach (commands, Game.Run));
	}

	static string Run (Action play) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			play ();
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	protected static readonly string[] park = { "enter Left Front", "enter Right Front", "enter Up Rear", "enter Down Rear", "wait 0.1" };

	protected static GameObject Obj (string name) {
		return Engine.Find (name);
	}

	protected static T Get<T> (string name) where T : Component {
		return Obj (name).GetComponent<T> ();
	}

	protected static string Text (string name) {
		return Get<Text> (name).text;
	}

	protected static bool Shown (string name) {
		return Obj (name).activeSelf;
	}
}
