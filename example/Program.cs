/*
 * Reads two environment settings, launches scene 0, then turns each input line into engine actions
 * until the input ends, a line reads "quit" or Application.Quit sets Engine.quit. Run splits a
 * line into words and dispatches on the first. A missing word, a bad number or a failed conversion
 * is reported as an unknown command, and an unknown object name as "nothing of that name here",
 * because Find throws NullReferenceException. Every command ends with Engine.EndTap, so a scene
 * that a command asks for is loaded and gets its first frame before the next line is read. All
 * shared state lives in the statics of Engine, Input and PlayerPrefs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// The example host: it does Unity's part for the game's scripts. It loads the scenes of Scenes,
/// runs the frames through the stand-in engine and takes one command a line on standard input
/// (README lists them). The settings PLAYERPREFS and PLAYGAMES_USER are read at the start.
/// </summary>
public static class Game {

	static void Main () {
		// PlayerPrefs reads its file only on its first access, so the path must be set before
		// Start runs any script that reads or writes prefs.
		PlayerPrefs.file = Environment.GetEnvironmentVariable ("PLAYERPREFS");
		GooglePlayGames.PlayGamesPlatform.user = Environment.GetEnvironmentVariable ("PLAYGAMES_USER");
		Start ();
		string line;
		// The "quit" check comes before Run, so that word never reaches the dispatcher;
		// Engine.quit is only seen after the command that set it has finished.
		while (!Engine.quit && (line = Console.ReadLine ()) != null && line.Trim () != "quit") {
			Run (line);
		}
	}

	// Launches the game: scene 0 is loaded and its first frame runs.
	public static void Start () {
		// Reset empties the object and kept lists and clears input, time scale and sign-in, so
		// nothing from an earlier run survives into scene 0.
		Engine.Reset ();
		Engine.scenes = Scenes.Build;
		Engine.LoadLevel (0);
		// LoadLevel has already run Awake; this frame runs Start and the first Update, so the
		// first command never reaches a script that has not started.
		Engine.Frame ();
	}

	public static void Run (string line) {
		// RemoveEmptyEntries lets repeated spaces pass, and a blank line gives no words, which
		// selects the empty case.
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (word.Length > 0 ? word[0] : "") {
			case "":
				break;
			case "call":
				// A missing object or method word throws IndexOutOfRangeException, caught below;
				// the optional fourth word is the single argument.
				Call (Find (word[1]), word[2], word.Length > 3 ? word[3] : null);
				break;
			case "key":
				// Only escape is recognised, and other key names do nothing. The key is held for
				// exactly one frame, because Frame clears keysUp after Update.
				if (word[1] == "escape") {
					Input.keysUp.Add (KeyCode.Escape);
					Engine.Frame ();
				}
				break;
			case "wait":
				// Seconds become frames at 16 a second and are rounded: "wait 1" runs 16 frames,
				// and "wait 0.02" gives 0.32, which rounds to 0 frames.
				for (int i = (int)Math.Round (Number (word[1]) / Engine.frameTime); i > 0; i--) {
					Engine.Frame ();
				}
				break;
			case "enter":
			case "leave":
				// Triggers reach only an active object; the collider passed is the other object's
				// first Collider, or null if it has none.
				if (Find (word[1]).activeInHierarchy) {
					Find (word[1]).SendMessage (word[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", Find (word[2]).GetComponent<Collider> ());
				}
				break;
			case "speed":
				// In a scene without the car, FindObjectOfType returns null and this reports
				// "nothing of that name here"; only the z speed is set.
				UnityEngine.Object.FindObjectOfType<RCCCarControllerV2> ().GetComponent<Rigidbody> ().velocity = new Vector3 (0f, 0f, Number (word[1]));
				break;
			case "press":
				// With touchCount at 1, Input.GetTouch(0) reports the pointer until release sets
				// it back to 0. Scripts that do not implement the handler are skipped.
				Input.touchCount = 1;
				foreach (MonoBehaviour script in Find (word[1]).GetComponents<MonoBehaviour> ()) {
					(script as IPointerDownHandler)?.OnPointerDown (new PointerEventData ());
				}
				break;
			case "release":
				Input.touchCount = 0;
				foreach (MonoBehaviour script in Find (word[1]).GetComponents<MonoBehaviour> ()) {
					(script as IPointerUpHandler)?.OnPointerUp (new PointerEventData ());
				}
				break;
			case "pointer":
				Input.mousePosition = new Vector3 (Number (word[1]), Number (word[2]), 0f);
				break;
			case "drag":
				Find (word[1]).SendMessage ("OnMouseDrag");
				break;
			case "show":
				Show ();
				break;
			case "prefs":
				foreach (var pair in PlayerPrefs.all) {
					Debug.Log (pair.Key + " = " + pair.Value);
				}
				break;
			default:
				Console.WriteLine ("unknown command: " + line);
				break;
			}
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is InvalidCastException) {
			// The three exceptions come from a missing word, a non-number passed to Number, and
			// Convert.ChangeType in Call (for example a null argument).
			Console.WriteLine ("unknown command: " + line);
		} catch (NullReferenceException) {
			// This covers both Find's own throw and a null from FindObjectOfType.
			Console.WriteLine ("nothing of that name here: " + line);
		}
		// This also runs after an error, so a scene asked for before the failure still loads.
		Engine.EndTap ();
	}

	static float Number (string word) {
		// The invariant culture makes "0.5" parse the same way under every machine locale.
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	static GameObject Find (string name) {
		// Engine.Find prefers an active object of that name and falls back to an inactive one, so
		// buttons on hidden panels can still be called.
		GameObject go = Engine.Find (name);
		if (go == null) {
			throw new NullReferenceException ();
		}
		return go;
	}

	// A tap on a button wired to a method of the object itself (SetActive) or of one of its scripts.
	static void Call (GameObject target, string method, string arg) {
		// The GameObject itself is tried first, so SetActive is found on it. Its components follow
		// in the order they were added, with Transform first. Only the first receiver that has a
		// public instance method of that name is called.
		List<object> receivers = new List<object> { target };
		receivers.AddRange (target.GetComponents<Component> ());
		foreach (object receiver in receivers) {
			MethodInfo found = receiver.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.Instance);
			if (found == null) {
				continue;
			}
			ParameterInfo[] parameters = found.GetParameters ();
			// Only the first parameter is filled. "call X SetActive false" converts "false" to
			// bool; if the argument is omitted for a method that takes one, the conversion throws
			// InvalidCastException.
			object[] args = parameters.Length == 0 ? null : new object[] { Convert.ChangeType (arg, parameters[0].ParameterType, CultureInfo.InvariantCulture) };
			try {
				found.Invoke (receiver, args);
			} catch (TargetInvocationException e) {
				// An error inside the called method is logged, and the command still counts as
				// handled.
				Debug.Log (e.InnerException);
			}
			return;
		}
		Console.WriteLine ("no " + method + " on " + target.name);
	}

	// Every active object, indented under its parent, with its position and what it shows; then the
	// scripts' OnGUI draws.
	static void Show () {
		Console.WriteLine ("scene " + Application.loadedLevel + ", time scale " + Time.timeScale + (AudioListener.pause ? ", audio paused" : ""));
		// A null parent selects the root objects, and the recursion then descends one level per
		// call.
		Show (null, "");
		foreach (MonoBehaviour script in Engine.Scripts ()) {
			// OnGUI goes to the enabled scripts of active objects in creation order, so GUI.Box
			// lines print after the tree.
			Engine.Send (script, "OnGUI");
		}
	}

	static void Show (Transform parent, string indent) {
		foreach (GameObject go in Engine.objects) {
			// An inactive object is skipped together with its whole subtree, because the recursion
			// only enters objects that were printed.
			if (go.transform.parent != parent || !go.activeSelf) {
				continue;
			}
			StringBuilder line = new StringBuilder (indent + go.name + " " + go.transform.position);
			foreach (Component c in go.GetComponents<Component> ()) {
				if (c is Text && ((Text)c).enabled) {
					line.Append (" text \"" + ((Text)c).text + "\"");
				} else if (c is Image) {
					line.Append (" sprite " + ((Image)c).sprite);
				} else if (c is AudioSource) {
					line.Append (((AudioSource)c).isPlaying ? " sound playing" : " sound stopped");
				} else if (c is DOTweenAnimation && ((DOTweenAnimation)c).played != "") {
					line.Append (" tween " + ((DOTweenAnimation)c).played);
				} else if (c is MonoBehaviour) {
					// DeclaredOnly lists only the fields that the script's own class declares, so
					// inherited ones such as enabled are left out.
					foreach (FieldInfo field in c.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
						if (field.FieldType == typeof (Material) && field.GetValue (c) != null) {
							line.Append (" " + field.Name + " " + ((Material)field.GetValue (c)).color);
						} else if (field.FieldType == typeof (bool)) {
							line.Append (" " + field.Name + " " + field.GetValue (c));
						}
					}
				}
			}
			Console.WriteLine (line);
			Show (go.transform, indent + "  ");
		}
	}
}
