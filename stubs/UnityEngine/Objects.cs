// Stand-in for the Unity 4 engine, not Unity's code: objects, components and transforms, with the
// members that the scripts call. The scene and the frames are run by Host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		internal virtual bool Alive => true;

		/// <summary>False for null or for a destroyed object.</summary>
		public static implicit operator bool(Object obj) => obj != null && obj.Alive;

		/// <summary>A copy of the original's object, placed at the given position and rotation.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
			Host.Copy(original, position, rotation);

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj) => Host.Destroy(obj);

		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed, kept;
		internal readonly bool inScene;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			Add(typeof(Transform), false);
			if (inScene)
				Host.objects.Add(this);
		}

		internal override bool Alive => !destroyed;

		public Transform transform => (Transform)components[0];

		/// <summary>The first live object with that tag, or null.</summary>
		public static GameObject FindWithTag(string tag) => Host.objects.Find(o => o.tag == tag && !o.destroyed);

		public T AddComponent<T>() where T : Component => (T)Add(typeof(T), inScene);

		internal Component Add(Type type, bool awake)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.type) == null)
					Add(required.type, awake);
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (awake)
				Host.Send(component, "Awake", null);
			return component;
		}

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public void SendMessage(string methodName) => SendMessage(methodName, null);

		/// <summary>Calls the method on every script of this object; prints Unity's error when none has it.</summary>
		public void SendMessage(string methodName, object value)
		{
			if (!Host.Send(this, methodName, value))
				Host.Print("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		internal override bool Alive => gameObject.Alive;

		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public Animation animation => gameObject.GetComponent<Animation>();
		public Renderer renderer => gameObject.GetComponent<Renderer>();
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message) => Debug.Log(message);
	}

	/// <summary>No parents: local and world position are the same.</summary>
	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Vector3 localPosition
		{
			get => position;
			set => position = value;
		}

		public Vector3 forward => rotation * Vector3.forward;

		/// <summary>Moves along this transform's own axes.</summary>
		public void Translate(Vector3 translation) => position += rotation * translation;

		public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);
	}

	/// <summary>Adding a script also adds the component that it names.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type requiredComponent) => type = requiredComponent;
	}
}
