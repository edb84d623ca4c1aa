/*
 * Fades a full-screen texture from 0.99 alpha toward clear at scene start. A fadeOut message
 * reverses the fade, and reaching exactly 1 loads level 1.
 */
using System;
using UnityEngine;

[Serializable]
public class camScript5 : MonoBehaviour
{
	public Texture2D fadeOutTexture;

	public float fadeSpeed = 0.3f;

	public int drawDepth = -1000;

	private float alpha = 0.99f;

	private int fadeDir = -1;

	public static float timer = 0.01f;

	public void Start()
	{
		alpha = 0.99f;
		fadeIn();
		timer = 0f;
	}

	public void Update()
	{
		if (alpha == 1f)
		{
			Application.LoadLevel(1);
		}
	}

	public void OnGUI()
	{
		// At 0.3 per second, fading from clear back to opaque takes about 3.3 s. OnGUI can apply
		// this step several times a frame.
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
