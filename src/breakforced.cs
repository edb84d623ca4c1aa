/*
 * When a joint on this object breaks, spawns three explosions at its pose, tells the main camera
 * to fade out, and logs the break force.
 */
using System;
using UnityEngine;

[Serializable]
public class breakforced : MonoBehaviour
{
	public Transform explosion;

	public void Start()
	{
	}

	public void Update()
	{
	}

	public void OnJointBreak(float breakForce)
	{
		Instantiate(explosion, transform.position, transform.rotation);
		Instantiate(explosion, transform.position, transform.rotation);
		Instantiate(explosion, transform.position, transform.rotation);
		Camera.main.SendMessage("fadeOut");
		Debug.Log("A joint has just been broken!, force: " + breakForce);
	}
}
