// Stand-in for the Unity 4 engine, not Unity's code: time, input, screen, application, GUI,
// physics queries and the log, as the scripts call them. Host sets the input and runs the frames.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime => 1f / 60f;
	}

	public static class Input
	{
		internal static readonly HashSet<string> held = new HashSet<string>(), heldBefore = new HashSet<string>();
		internal static bool button, buttonBefore;

		/// <summary>Pixels, origin bottom left.</summary>
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKey(string name) => held.Contains(name);

		/// <summary>True in the first frame that the key is held.</summary>
		public static bool GetKeyDown(string name) => held.Contains(name) && !heldBefore.Contains(name);

		public static bool GetMouseButton(int button) => button == 0 && Input.button;

		/// <summary>"Horizontal" from the arrow keys and a/d, "Vertical" from them and w/s: -1, 0 or 1.</summary>
		public static float GetAxis(string axisName)
		{
			bool horizontal = axisName == "Horizontal";
			float plus = GetKey(horizontal ? "right" : "up") || GetKey(horizontal ? "d" : "w") ? 1f : 0f;
			float minus = GetKey(horizontal ? "left" : "down") || GetKey(horizontal ? "a" : "s") ? 1f : 0f;
			return plus - minus;
		}
	}

	public static class Screen
	{
		public static int width => 640;
		public static int height => 480;
		public static bool showCursor { get; set; } = true;
	}

	public static class Application
	{
		/// <summary>The load happens at the end of the frame.</summary>
		public static void LoadLevel(int index) => Host.pendingLevel = index;

		public static void Quit()
		{
			if (!Host.quit)
				Host.Print("Application.Quit");
			Host.quit = true;
		}
	}

	/// <summary>Records what is drawn each frame; a Button answers a click inside its rect.</summary>
	public static class GUI
	{
		public static GUISkin skin;
		public static Color color = Color.white;
		public static int depth;

		public static void Label(Rect position, string text) => Host.Draw("label", position, text);

		public static bool Button(Rect position, string text)
		{
			Host.Draw("button", position, text);
			return Input.button && !Input.buttonBefore
				&& position.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		}

		public static void DrawTexture(Rect position, Texture image) => Host.Draw("texture", position, image?.name);
	}

	public static class Physics
	{
		/// <summary>The nearest collider box that the ray enters within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			foreach (GameObject o in Host.objects)
			{
				Collider box = o.GetComponent<Collider>();
				if (box == null || o.destroyed)
					continue;
				float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
				float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
				float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] min = { box.Min.x, box.Min.y, box.Min.z }, max = { box.Max.x, box.Max.y, box.Max.z };
				for (int i = 0; i < 3; i++)
				{
					if (direction[i] == 0f)
					{
						if (origin[i] < min[i] || origin[i] > max[i])
							exit = float.NegativeInfinity;
						continue;
					}
					float a = (min[i] - origin[i]) / direction[i], b = (max[i] - origin[i]) / direction[i];
					enter = Math.Max(enter, Math.Min(a, b));
					exit = Math.Min(exit, Math.Max(a, b));
				}
				if (enter <= exit && enter > 0f && enter <= nearest)
				{
					nearest = enter;
					hitInfo.collider = box;
					hitInfo.point = ray.origin + ray.direction * enter;
				}
			}
			return hitInfo.collider != null;
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Host.Print(message == null ? "Null" : message.ToString());

		public static void DrawLine(Vector3 start, Vector3 end) { }
	}
}
