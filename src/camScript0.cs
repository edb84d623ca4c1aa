/*
 * Draws a full-screen fade texture that starts clear. Holding the left mouse button, or a fadeOut
 * message, drives it toward opaque, and full opacity loads level 5.
 */
using System;
using UnityEngine;

[Serializable]
public class camScript0 : MonoBehaviour
{
	public Texture2D fadeOutTexture;

	public float fadeSpeed = 0.3f;

	public int drawDepth = -1000;

	private float alpha;

	private int fadeDir = -1;

	public static float timer = 0.01f;

	public void Start()
	{
		alpha = 0f;
		timer = 0f;
	}

	public void Update()
	{
		if (Input.GetMouseButton(0))
		{
			fadeOut();
		}
		// Alpha can equal 1 exactly because Clamp01 pins it there. At a speed of 0.3 the fade
		// takes about 3.3 s from 0.
		if (alpha == 1f)
		{
			Application.LoadLevel(5);
		}
	}

	public void OnGUI()
	{
		// OnGUI runs once per GUI event, so this step can be applied several times a frame.
		alpha = alpha + fadeDir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		Color color = GUI.color;
		color.a = alpha;
		GUI.color = color;
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), fadeOutTexture);
	}

	public void fadeIn()
	{
		fadeDir = -1;
	}

	public void fadeOut()
	{
		fadeDir = 1;
	}
}
