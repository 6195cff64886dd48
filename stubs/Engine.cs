// Stand-in for the Unity engine's own side, which the example host drives: the loaded scene and
// what DontDestroyOnLoad kept, scene loading, the frame (Awake, Start, Update) and the messages that
// Unity sends to scripts by name, public or not (OnTriggerEnter, OnGUI, ...).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// Builds the objects of the scene with the given build index.
		public static Action<int> scenes;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> kept = new List<GameObject>();
		public static int loadedLevel;
		internal static int pendingLevel = -1;
		public static bool quit;
		// The length of a frame, in seconds.
		public const float frameTime = 1f / 16f;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		// A new run: no scene, time and sound as at launch, nobody signed in.
		public static void Reset()
		{
			objects.Clear();
			kept.Clear();
			pendingLevel = -1;
			quit = false;
			Time.timeScale = 1f;
			AudioListener.pause = false;
			AudioListener.volume = 1;
			Input.keysUp.Clear();
			Input.touchCount = 0;
			Social.localUser = new LocalUser();
			GooglePlayGames.PlayGamesPlatform.activated = false;
		}

		// Only what DontDestroyOnLoad kept stays; Awake runs for every active script of the new
		// scene before any Start.
		public static void LoadLevel(int index)
		{
			pendingLevel = -1;
			objects.RemoveAll(go => !kept.Contains(go));
			loadedLevel = index;
			scenes(index);
			foreach (MonoBehaviour script in Scripts())
			{
				Awake(script);
			}
		}

		// Ends a tap or a frame: a scene asked for during it is loaded now, and its first frame runs
		// before any input can reach it.
		public static void EndTap()
		{
			if (pendingLevel >= 0)
			{
				LoadLevel(pendingLevel);
				Frame();
			}
		}

		public static void Frame()
		{
			Time.deltaTime = frameTime * Time.timeScale;
			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour script in scripts)
			{
				Awake(script);
			}
			foreach (MonoBehaviour script in scripts)
			{
				if (!script.started && script.gameObject.activeInHierarchy)
				{
					script.started = true;
					Send(script, "Start");
				}
			}
			foreach (MonoBehaviour script in scripts)
			{
				if (script.started && script.gameObject.activeInHierarchy)
				{
					Send(script, "Update");
				}
			}
			Input.keysUp.Clear();
			EndTap();
		}

		// The enabled scripts of the active objects, in the order the objects were made.
		public static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
			{
				if (go.activeInHierarchy)
				{
					scripts.AddRange(Array.FindAll(go.GetComponents<MonoBehaviour>(), s => s.enabled));
				}
			}
			return scripts;
		}

		// The object of that name, an active one first.
		public static GameObject Find(string name)
		{
			return objects.Find(go => go.name == name && go.activeInHierarchy) ?? objects.Find(go => go.name == name);
		}

		// An error in a script is written out and play goes on, as in Unity.
		public static void Send(MonoBehaviour script, string message, object value = null)
		{
			Type type = script.GetType();
			MethodInfo method;
			if (!methods.TryGetValue((type, message), out method))
			{
				method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[(type, message)] = method;
			}
			try
			{
				method?.Invoke(script, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
		}

		static void Awake(MonoBehaviour script)
		{
			if (!script.awoken)
			{
				script.awoken = true;
				Send(script, "Awake");
			}
		}
	}
}
