/*
 * Slides this object right at metSpeed units per second, wrapping x from 600 back to -600. Any
 * trigger contact starts the main camera's fade-out.
 */
using System;
using UnityEngine;

[Serializable]
public class onHitChange : MonoBehaviour
{
	public int metSpeed = 50;

	public void Update()
	{
		transform.Translate(Vector3.right * (metSpeed * Time.deltaTime));
		if (transform.position.x >= 600f)
		{
			Vector3 position = transform.position;
			position.x = -600f;
			transform.position = position;
		}
	}

	public void OnTriggerEnter(Collider otherObject)
	{
		Camera.main.SendMessage("fadeOut");
	}
}
