// Stand-in for the Unity engine, which is not on these machines and is not rebuilt: only the members that
// the scripts in src/ call, with a small player loop (Engine), a GUI record and a PlayerPrefs file, so that
// the scripts run under the start in host/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj)
		{
			Engine.destroyed.Add(obj);
		}

		// The clone gets copies of the original's components, so its scripts keep the prefab's field values;
		// the result is the clone, or the clone's copy of the component passed in.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is GameObject ? (GameObject)original : ((Component)original).gameObject;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			Object result = clone;
			foreach (Component component in source.components)
			{
				if (!(component is Transform))
				{
					Component copy = (Component)component.MemberwiseClone();
					copy.gameObject = clone;
					clone.components.Add(copy);
					if (component == original)
					{
						result = copy;
					}
				}
			}
			Engine.objects.Add(clone);
			return result;
		}
	}

	// Unlike Unity's, a new GameObject is in no scene until it is added to Engine.objects, so prefabs are
	// made with it too.
	public class GameObject : Object
	{
		public string tag = "Untagged";

		public Transform transform;

		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public GameObject gameObject
		{
			get { return this; }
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
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject FindWithTag(string tag)
		{
			return Engine.objects.FirstOrDefault(o => o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Renderer renderer
		{
			get { return gameObject.GetComponent<Renderer>(); }
		}

		public Rigidbody rigidbody
		{
			get { return gameObject.GetComponent<Rigidbody>(); }
		}

		public Camera camera
		{
			get { return gameObject.GetComponent<Camera>(); }
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation;

		// In world axes: no script turns an object that it moves.
		public void Translate(Vector3 translation)
		{
			position = position + translation;
		}
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class Material : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		// Unity's default force mode over one fixed step of 0.02 s, mass 1. Bodies here turn only about y,
		// which leaves up as up, so the force is taken in world axes.
		public void AddRelativeForce(Vector3 force)
		{
			velocity = velocity + force * 0.02f;
		}
	}

	// Orthographic: the view is 2 * orthographicSize world units high and Screen.height pixels high.
	public class Camera : Component
	{
		public float orthographicSize = 5f;

		public static Camera main
		{
			get { return Engine.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float unit = 2f * orthographicSize / Screen.height;
			Vector3 eye = transform.position;
			return new Vector3(eye.x + (position.x - Screen.width / 2f) * unit, eye.y + (position.y - Screen.height / 2f) * unit, eye.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			float unit = 2f * orthographicSize / Screen.height;
			Vector3 eye = transform.position;
			return new Vector3((position.x - eye.x) / unit + Screen.width / 2f, (position.y - eye.y) / unit + Screen.height / 2f, position.z - eye.z);
		}
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add((this, methodName, Time.time + time, repeatRate));
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right
		{
			get { return new Vector3(1f, 0f, 0f); }
		}

		public static Vector3 up
		{
			get { return new Vector3(0f, 1f, 0f); }
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Quaternion
	{
		public float y;
	}

	// GUI here records what is drawn, not where.
	public struct Rect
	{
		public Rect(float x, float y, float width, float height)
		{
		}
	}

	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red
		{
			get { return new Color(1f, 0f, 0f, 1f); }
		}
	}

	// Each OnGUI pass records what it draws; the start sets the click and the typed text for the next pass.
	public static class GUI
	{
		public static Color color;

		public static GUISkin skin;

		public static List<string> drawn = new List<string>();

		public static string click;

		public static Dictionary<int, string> typed = new Dictionary<int, string>();

		internal static int fields;

		public static void Label(Rect position, string text)
		{
			drawn.Add("label " + text);
		}

		public static void Box(Rect position, string text)
		{
			drawn.Add("box " + text);
		}

		public static bool Button(Rect position, string text)
		{
			drawn.Add("button " + text);
			return text == click;
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			string typedText;
			if (typed.TryGetValue(fields, out typedText))
			{
				text = typedText.Length > maxLength ? typedText.Substring(0, maxLength) : typedText;
			}
			drawn.Add("field " + fields++ + " " + text);
			return text;
		}
	}

	// Values live in a text file, a line a key, so that profiles and high scores outlive the program.
	public static class PlayerPrefs
	{
		public static string path = "PlayerPrefs.txt";

		private static string loaded;

		private static Dictionary<string, object> values;

		private static Dictionary<string, object> Values()
		{
			if (loaded != path)
			{
				loaded = path;
				values = new Dictionary<string, object>();
				foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
				{
					string[] field = line.Split('\t');
					values[field[1]] = field[0] == "int" ? (object)int.Parse(field[2]) : field[2];
				}
			}
			return values;
		}

		private static void Set(string key, object value)
		{
			Values()[key] = value;
			File.WriteAllLines(path, values.Select(p => (p.Value is int ? "int\t" : "string\t") + p.Key + "\t" + p.Value));
		}

		public static int GetInt(string key)
		{
			object value;
			return Values().TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static string GetString(string key)
		{
			object value;
			return Values().TryGetValue(key, out value) && value is string ? (string)value : string.Empty;
		}

		public static bool HasKey(string key)
		{
			return Values().ContainsKey(key);
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value);
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}
	}

	public static class Application
	{
		public static int loadedLevel;

		public static void LoadLevel(int index)
		{
			Engine.level = index;
		}

		public static void Quit()
		{
			Engine.quit = true;
		}
	}

	public static class Input
	{
		public static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static float GetAxis(string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}
	}

	public static class Time
	{
		public static float deltaTime = 0.02f;

		public static float time;
	}

	public static class Screen
	{
		public static int width = 480;

		public static int height = 640;
	}

	public static class Mathf
	{
		public static int RoundToInt(float f)
		{
			return (int)Math.Round(f);
		}

		public static float Floor(float f)
		{
			return (float)Math.Floor(f);
		}
	}

	public static class Random
	{
		private static System.Random generator = new System.Random();

		public static int seed
		{
			set { generator = new System.Random(value); }
		}

		// The top is left out.
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (float)generator.NextDouble() * (max - min);
		}
	}

	// The player loop: the live objects, the scene table that the start hands in, and one frame at a time.
	public static class Engine
	{
		public static Action[] scenes;

		public static List<GameObject> objects = new List<GameObject>();

		public static bool quit;

		internal static int level = -1;

		internal static List<Object> destroyed = new List<Object>();

		internal static List<(MonoBehaviour behaviour, string method, float next, float rate)> invokes = new List<(MonoBehaviour, string, float, float)>();

		private static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		public static void Load(int scene)
		{
			objects.Clear();
			invokes.Clear();
			started.Clear();
			level = -1;
			Application.loadedLevel = scene;
			scenes[scene]();
		}

		// Messages are called by name, as Unity does.
		private static void Send(MonoBehaviour behaviour, string message, params object[] args)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message);
			if (method != null)
			{
				method.Invoke(behaviour, args);
			}
		}

		// Objects made during a frame take part from the next one; Destroy and LoadLevel take effect at its end.
		public static void Frame()
		{
			List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (started.Add(behaviour))
				{
					Send(behaviour, "Start");
				}
			}
			foreach (GameObject o in objects)
			{
				Rigidbody body = o.GetComponent<Rigidbody>();
				if (body != null)
				{
					o.transform.position = o.transform.position + body.velocity * Time.deltaTime;
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				Send(behaviour, "Update");
			}
			for (int i = 0; i < invokes.Count; i++)
			{
				if (invokes[i].next <= Time.time)
				{
					invokes[i] = (invokes[i].behaviour, invokes[i].method, invokes[i].next + invokes[i].rate, invokes[i].rate);
					Send(invokes[i].behaviour, invokes[i].method);
				}
			}
			GUI.drawn.Clear();
			GUI.fields = 0;
			foreach (MonoBehaviour behaviour in behaviours)
			{
				Send(behaviour, "OnGUI");
			}
			GUI.click = null;
			GUI.typed.Clear();
			objects.RemoveAll(o => destroyed.Contains(o));
			destroyed.Clear();
			if (level >= 0)
			{
				Load(level);
			}
		}

		// A contact between two live objects: OnCollisionEnter on each side's scripts with the other object.
		public static void Contact(GameObject one, GameObject other)
		{
			foreach (GameObject[] pair in new[] { new[] { one, other }, new[] { other, one } })
			{
				foreach (MonoBehaviour behaviour in pair[0].components.OfType<MonoBehaviour>().ToList())
				{
					Send(behaviour, "OnCollisionEnter", new Collision { gameObject = pair[1] });
				}
			}
		}
	}
}
