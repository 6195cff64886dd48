// Stand-in for the Unity engine (UnityEngine): its object model (Object, Component, GameObject,
// Transform) and the built-in components that the game's scripts use. It renders nothing; the
// engine's own side (scenes, frames, messages) is in Engine.cs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] found = FindObjectsOfType(type);
			return found.Length > 0 ? found[0] : null;
		}

		// Only active objects are searched. The array is of the asked type, so the caller may cast
		// it to that type's array.
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in Engine.objects)
			{
				if (go.activeInHierarchy)
				{
					found.AddRange(Array.FindAll(go.GetComponents<Component>(), c => type.IsInstanceOfType(c)));
				}
			}
			Object[] array = (Object[])Array.CreateInstance(type, found.Count);
			found.CopyTo(array);
			return array;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			Component component = target as Component;
			Engine.kept.Add(component != null ? component.gameObject : (GameObject)target);
		}

		public override string ToString()
		{
			return name;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class GameObject : Object
	{
		readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform;

		// A new object belongs to the scene being loaded, as in Unity.
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			T[] found = GetComponents<T>();
			return found.Length > 0 ? found[0] : null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.FindAll(c => c is T).ConvertAll(c => (T)c).ToArray();
		}

		// Calls the method of that name on every script of this object, whether public or not.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
			{
				Engine.Send(script, methodName, value);
			}
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.Find(go => go.tag == tag && go.activeInHierarchy);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Transform parent;

		// Turns the position about the axis through point by angle degrees, the way Unity turns it
		// (clockwise seen from the axis' tip).
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			double a = angle * Math.PI / 180, cos = Math.Cos(a), sin = Math.Sin(a), length = axis.magnitude;
			double kx = axis.x / length, ky = axis.y / length, kz = axis.z / length;
			double vx = position.x - point.x, vy = position.y - point.y, vz = position.z - point.z;
			double along = (kx * vx + ky * vy + kz * vz) * (1 - cos);
			position = new Vector3(
				(float)(point.x + vx * cos + (ky * vz - kz * vy) * sin + kx * along),
				(float)(point.y + vy * cos + (kz * vx - kx * vz) * sin + ky * along),
				(float)(point.z + vz * cos + (kx * vy - ky * vx) * sin + kz * along));
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public class Collider : Component
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public static class AudioListener
	{
		public static bool pause;
		public static float volume = 1;
	}

	// A plain camera looking along z: 100 pixels a unit about the middle of the screen, and a
	// screen point's z is its distance in front of the camera.
	public class Camera : Behaviour
	{
		const float pixelsPerUnit = 100f;

		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go != null ? go.GetComponent<Camera>() : null;
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 point)
		{
			Vector3 eye = transform.position;
			return new Vector3(eye.x + (point.x - Screen.width / 2f) / pixelsPerUnit, eye.y + (point.y - Screen.height / 2f) / pixelsPerUnit, eye.z + point.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 point)
		{
			Vector3 eye = transform.position;
			return new Vector3((point.x - eye.x) * pixelsPerUnit + Screen.width / 2f, (point.y - eye.y) * pixelsPerUnit + Screen.height / 2f, point.z - eye.z);
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Sprite : Object
	{
	}
}
