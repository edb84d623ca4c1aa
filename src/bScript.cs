/*
 * Flies a craft that turns toward the object tagged cursor and moves forward each LateUpdate.
 * Space brakes, the left mouse button fires, and Escape quits. The static bLife starts at 1 and
 * loses one point for each contact with a b2fly or a building. Once bLife is gone, every frame
 * spawns explosions, adds to pupScript.loseTime, asks the camera to fade out and drops the craft
 * downward.
 */
using System;
using UnityEngine;

[Serializable]
public class bScript : MonoBehaviour
{
	public static float moveSpeed = 15f;

	public Transform target;

	public static float rotationSpeed = 3f;

	public Transform myTransform;

	public static int bLife = 1;

	public int slowfire;

	public Rigidbody bullet;

	public Rigidbody two;

	public Rigidbody one;

	public Transform explosion;

	public Transform hitexplosion;

	public void Awake()
	{
		myTransform = transform;
	}

	public void Start()
	{
		// Start needs an object tagged cursor to be present. Otherwise .transform is read from
		// null and throws.
		target = GameObject.FindWithTag("cursor").transform;
		Screen.showCursor = true;
		moveSpeed = 6f;
		rotationSpeed = 3f;
		bLife = 1;
	}

	public void Update()
	{
		// Once bLife is below 1, this runs on every later frame, so loseTime grows by 3 per frame.
		if (bLife < 1)
		{
			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(explosion, transform.position, transform.rotation);
			pupScript.loseTime += 3;
			Camera.main.SendMessage("fadeOut");
			transform.Translate(Vector3.down * (20 * Time.deltaTime));
		}
		if (Input.GetKey("space"))
		{
			// Holding space nets -1 per frame once the +1 below is applied. From 15, nine frames
			// reach the floor of 6, and releasing space climbs back to 15 in nine frames.
			moveSpeed -= 2f;
		}
		if (moveSpeed < 15f)
		{
			moveSpeed += 1f;
		}
		if (moveSpeed <= 6f)
		{
			moveSpeed = 6f;
		}
		if (rotationSpeed < 3f)
		{
			rotationSpeed = 3f;
		}
		if (Input.GetMouseButton(0))
		{
			slowfire++;
		}
		// slowfire counts the frames with the left button held and is kept across releases. The
		// 11th frame fires a bullet with a force of 1000 along the facing direction, so the fire
		// rate follows the frame rate.
		if (slowfire > 10)
		{
			Rigidbody shot = Instantiate(bullet, transform.position, Quaternion.identity) as Rigidbody;
			shot.rigidbody.AddForce(transform.forward * 1000f);
			slowfire = 0;
		}
		if (Input.GetKey("escape"))
		{
			Application.Quit();
		}
	}

	public void LateUpdate()
	{
		// Slerp turns the craft a fraction rotationSpeed times deltaTime toward the target, for
		// example 3 × 0.02 = 0.06 of the way per frame.
		myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
		myTransform.position = myTransform.position + myTransform.forward * moveSpeed * Time.deltaTime;
	}

	public void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.gameObject.tag == "b2fly")
		{
			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(hitexplosion, transform.position, transform.rotation);
			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(hitexplosion, transform.position, transform.rotation);
			bLife--;
		}
		if (otherObject.gameObject.tag == "building")
		{
			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(hitexplosion, transform.position, transform.rotation);
			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(hitexplosion, transform.position, transform.rotation);
			bLife--;
		}
	}
}
