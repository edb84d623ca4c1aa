// Stand-in for the Unity 4 engine, not Unity's code: the components and assets that the scripts
// call. Nothing is rendered or played; clips and particles only keep what is playing.
using System;

namespace UnityEngine
{
	/// <summary>A box: the position plus and minus half the localScale.</summary>
	public class Collider : Component
	{
		internal Vector3 Min => transform.position - Half;
		internal Vector3 Max => transform.position + Half;
		Vector3 Half => new Vector3(Math.Abs(transform.localScale.x), Math.Abs(transform.localScale.y), Math.Abs(transform.localScale.z)) * 0.5f;
	}

	/// <summary>Mass 1 and no gravity: the host moves it by its velocity each frame.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
	}

	public enum PlayMode { StopSameLayer, StopAll }

	public class Animation : Component
	{
		internal string clip;

		public bool isPlaying => clip != null;

		public void Play(string animation) => clip = animation;
		public void Play(string animation, PlayMode mode) => clip = animation;
		public void CrossFade(string animation) => clip = animation;
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class AudioSource : Component
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}

	public class AudioClip : Object { }

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class GUISkin : Object { }

	/// <summary>A perspective camera with a field of view of 60 degrees.</summary>
	public class Camera : Component
	{
		/// <summary>The camera of the object tagged "MainCamera".</summary>
		public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

		/// <summary>A ray from the camera through that pixel, origin bottom left.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float h = (float)Math.Tan(Math.PI / 6);
			float x = (position.x / Screen.width * 2f - 1f) * h * Screen.width / Screen.height;
			float y = (position.y / Screen.height * 2f - 1f) * h;
			return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1f));
		}
	}
}
