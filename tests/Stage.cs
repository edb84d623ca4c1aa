using System.Linq;
using UnityEngine;

/// <summary>Looks up and places objects in the scene that a test has built.</summary>
public static class Stage
{
	public static int Count(string name) => Host.Objects.Count(o => o.name == name);

	public static T Find<T>(string name) where T : Component => Host.Objects.First(o => o.name == name).GetComponent<T>();

	/// <summary>An object with a collider box of size 1 and that tag.</summary>
	public static GameObject Put(string tag, float x, float y) => Put(tag, new Vector3(x, y, 0));

	public static GameObject Put(string tag, Vector3 at)
	{
		GameObject thing = new GameObject(tag) { tag = tag };
		thing.transform.position = at;
		thing.AddComponent<Collider>();
		return thing;
	}
}
