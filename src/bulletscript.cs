/*
 * Destroys a projectile once x or y passes ±200, keeps z between -3 and 3, and explodes the
 * projectile when it touches an object tagged b2fly.
 */
using System;
using UnityEngine;

[Serializable]
public class bulletscript : MonoBehaviour
{
	public Transform explosion;

	public void Update()
	{
		// Destroy takes effect at the end of the frame, so the checks that follow still run this
		// frame.
		if (transform.position.y >= 200f)
		{
			Destroy(gameObject);
		}
		if (transform.position.y <= -200f)
		{
			Destroy(gameObject);
		}
		if (transform.position.x >= 200f)
		{
			Destroy(gameObject);
		}
		if (transform.position.x <= -200f)
		{
			Destroy(gameObject);
		}
		// An out-of-range z is snapped to 1 rather than clamped, so z = 3.5 becomes 1.
		if (transform.position.z < -3f)
		{
			Vector3 position = transform.position;
			position.z = 1f;
			transform.position = position;
		}
		if (transform.position.z > 3f)
		{
			Vector3 position2 = transform.position;
			position2.z = 1f;
			transform.position = position2;
		}
	}

	public void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.gameObject.tag == "b2fly")
		{
			Instantiate(explosion, transform.position, transform.rotation);
			Destroy(gameObject);
		}
	}
}
