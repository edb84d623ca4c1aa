/*
 * Draws a full-screen texture over the scene after a level loads, and destroys its own object ten
 * seconds after that load.
 */
using System;
using UnityEngine;

[Serializable]
public class FadeScript : MonoBehaviour
{
	public Texture2D theTexture;

	private float StartTime;

	public void OnLevelWasLoaded()
	{
		StartTime = Time.time;
	}

	public void Update()
	{
		if (Time.time - StartTime >= 10f)
		{
			Destroy(gameObject);
		}
	}

	public void OnGUI()
	{
		GUI.color = Color.white;
		Color color = GUI.color;
		// Lerp clamps its third argument, so alpha stays 0 until 3 s after load, then rises to 1
		// by 4 s.
		color.a = Mathf.Lerp(0f, 1f, Time.time - 3f - StartTime);
		GUI.color = color;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), theTexture);
	}
}
