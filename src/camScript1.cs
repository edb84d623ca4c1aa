/*
 * Fades a full-screen texture from 0.99 alpha toward clear when the scene starts. After a fadeOut
 * message drives alpha back to exactly 1, loads a level from 1 to 4 that was picked at random in
 * Start.
 */
using System;
using UnityEngine;

[Serializable]
public class camScript1 : MonoBehaviour
{
	public Texture2D fadeOutTexture;

	public float fadeSpeed = 0.1f;

	public int switchy;

	public int drawDepth = -1000;

	private float alpha = 0.99f;

	private int fadeDir = -1;

	public static float timer = 0.01f;

	public void Start()
	{
		alpha = 0.99f;
		fadeIn();
		// This replaces the inspector value of 0.1, so the fade runs at 0.3 per second.
		fadeSpeed = 0.3f;
		// Integer Random.Range excludes its maximum, so switchy is 1 to 4, and each branch in
		// Update handles one value.
		switchy = UnityEngine.Random.Range(1, 5);
		Debug.Log(switchy);
		timer = 0f;
	}

	public void Update()
	{
		if (alpha == 1f)
		{
			if (switchy == 1)
			{
				Application.LoadLevel(1);
			}
			if (switchy == 2)
			{
				Application.LoadLevel(2);
			}
			if (switchy == 3)
			{
				Application.LoadLevel(3);
			}
			if (switchy == 4)
			{
				Application.LoadLevel(4);
			}
		}
	}

	public void OnGUI()
	{
		// Clamp01 pins alpha at exactly 1, which makes the equality check in Update reachable.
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
