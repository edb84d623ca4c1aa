// Stand-in for the Unity 4 engine, not Unity's code: its own class for the host, which does the
// player's part. It builds a game's scenes by build index, holds the input, runs frames in
// Unity's order of messages, and keeps what the GUI drew, the live objects and the log.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>What the GUI drew in the last frame.</summary>
		public struct Drawn
		{
			public string kind, text;
			public Rect rect;
			public float alpha;
		}

		static Action[] scenes = new Action[0];
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<GameObject> doomed = new List<GameObject>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static int pendingLevel = -1;

		public static readonly List<Drawn> drawn = new List<Drawn>();
		public static readonly List<string> log = new List<string>();
		public static int level { get; private set; }
		public static bool quit { get; internal set; }

		/// <summary>The objects of the scene and those kept across loads, in the order they were made.</summary>
		public static IReadOnlyList<GameObject> Objects => objects;

		/// <summary>Starts a game: its build list of scene builders, and the index to open first.</summary>
		public static void Start(Action[] buildList, int index)
		{
			scenes = buildList;
			objects.Clear();
			doomed.Clear();
			touching.Clear();
			drawn.Clear();
			log.Clear();
			Input.held.Clear();
			Input.heldBefore.Clear();
			Input.button = Input.buttonBefore = false;
			Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
			Time.time = 0f;
			Random.Reset();
			quit = false;
			pendingLevel = -1;
			level = index;
			scenes[index]();
		}

		/// <summary>An object outside the scene, to be copied by Instantiate: it gets no messages and no contacts.</summary>
		public static GameObject Prefab(string name, string tag) => new GameObject(name, false) { tag = tag };

		public static void Hold(string key) => Input.held.Add(key);
		public static void Release(string key) => Input.held.Remove(key);
		public static void Mouse(float x, float y) => Input.mousePosition = new Vector3(x, y, 0);
		public static void Button(bool down) => Input.button = down;

		/// <summary>One frame with the button down at that GUI point (origin top left).</summary>
		public static void Click(float x, float y)
		{
			Mouse(x, Screen.height - y);
			Button(true);
			Input.buttonBefore = false;
			Frame();
			Button(false);
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count && !quit; i++)
				Frame();
		}

		public static void Frame()
		{
			List<GameObject> live = objects.FindAll(o => !o.destroyed);
			foreach (GameObject o in live)
				foreach (Component c in o.components.ToArray())
					if (c is MonoBehaviour script && !script.started)
					{
						script.started = true;
						Send(script, "Start", null);
					}
			SendAll(live, "FixedUpdate");
			foreach (GameObject o in live)
			{
				Rigidbody body = o.GetComponent<Rigidbody>();
				if (body != null)
					o.transform.position += body.velocity * Time.deltaTime;
			}
			Contacts(live);
			SendAll(live, "Update");
			SendAll(live, "LateUpdate");
			drawn.Clear();
			GUI.color = Color.white;
			SendAll(live, "OnGUI");
			foreach (GameObject o in doomed)
				o.destroyed = true;
			doomed.Clear();
			objects.RemoveAll(o => o.destroyed);
			touching.RemoveWhere(pair => !pair.Item1 || !pair.Item2);
			Input.heldBefore.Clear();
			Input.heldBefore.UnionWith(Input.held);
			Input.buttonBefore = Input.button;
			Time.time += Time.deltaTime;
			if (pendingLevel >= 0)
				Load(pendingLevel);
		}

		/// <summary>Every object not kept by DontDestroyOnLoad goes, the scene is built, OnLevelWasLoaded is sent.</summary>
		public static void Load(int index)
		{
			pendingLevel = -1;
			if (index < 0 || index >= scenes.Length)
			{
				Print("Level " + index + " is not in the build");
				return;
			}
			foreach (GameObject o in objects)
				o.destroyed |= !o.kept;
			objects.RemoveAll(o => o.destroyed);
			touching.RemoveWhere(pair => !pair.Item1 || !pair.Item2);
			drawn.Clear();
			level = index;
			Print("Loaded level " + index);
			scenes[index]();
			foreach (GameObject o in objects.ToArray())
				Send(o, "OnLevelWasLoaded", index);
		}

		static void SendAll(List<GameObject> live, string message)
		{
			foreach (GameObject o in live)
				Send(o, message, null);
		}

		/// <summary>OnTriggerEnter / OnTriggerExit when two boxes start / stop overlapping.</summary>
		static void Contacts(List<GameObject> live)
		{
			List<Collider> boxes = new List<Collider>();
			foreach (GameObject o in live)
			{
				Collider box = o.GetComponent<Collider>();
				if (box != null)
					boxes.Add(box);
			}
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					Collider a = boxes[i], b = boxes[j];
					bool overlap = a.Min.x < b.Max.x && b.Min.x < a.Max.x && a.Min.y < b.Max.y && b.Min.y < a.Max.y
						&& a.Min.z < b.Max.z && b.Min.z < a.Max.z;
					string message = overlap ? (touching.Add((a, b)) ? "OnTriggerEnter" : null)
						: (touching.Remove((a, b)) ? "OnTriggerExit" : null);
					if (message == null)
						continue;
					Send(a.gameObject, message, b);
					Send(b.gameObject, message, a);
				}
		}

		/// <summary>Sends the message to every script of the object; false when none of them has the method.</summary>
		internal static bool Send(GameObject o, string name, object value)
		{
			bool received = false;
			foreach (Component c in o.components.ToArray())
				received |= Send(c, name, value);
			return received;
		}

		/// <summary>Calls a script's method by name, public or not, with or without its one argument.</summary>
		internal static bool Send(Component component, string name, object value)
		{
			if (!(component is MonoBehaviour))
				return false;
			Type type = component.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo method))
				methods[(type, name)] = method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return false;
			try
			{
				method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Print(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + type.Name + "." + name + ")");
			}
			return true;
		}

		internal static Object Copy(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name) { tag = source.tag };
			foreach (Component c in source.components)
			{
				Component made = c is Transform ? copy.transform : copy.Add(c.GetType(), false);
				for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						field.SetValue(made, field.GetValue(c));
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Send(copy, "Awake", null);
			return original is GameObject ? copy : copy.GetComponent(original.GetType());
		}

		internal static void Destroy(Object obj)
		{
			if (obj is GameObject o)
				doomed.Add(o);
		}

		internal static void Draw(string kind, Rect rect, string text) =>
			drawn.Add(new Drawn { kind = kind, rect = rect, text = text, alpha = GUI.color.a });

		/// <summary>Log lines, loads, Quit and SendMessage errors, printed as they happen.</summary>
		internal static void Print(string line)
		{
			log.Add(line);
			Console.WriteLine(line);
		}
	}
}
