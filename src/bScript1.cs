/*
 * Steers this object toward the object tagged shipD, moving forward at 100 units per second.
 * Update also pushes it 1000 units per second along its local down axis, and Escape quits.
 */
using System;
using UnityEngine;

[Serializable]
public class bScript1 : MonoBehaviour
{
	public static float moveSpeed = 15f;

	public Transform target;

	public static float rotationSpeed = 3f;

	public Transform myTransform;

	public void Awake()
	{
		myTransform = transform;
	}

	public void Start()
	{
		target = GameObject.FindWithTag("shipD").transform;
		moveSpeed = 100f;
		rotationSpeed = 100f;
	}

	public void Update()
	{
		transform.Translate(Vector3.down * (1000 * Time.deltaTime));
		if (Input.GetKey("escape"))
		{
			Application.Quit();
		}
	}

	public void LateUpdate()
	{
		// Slerp clamps its factor, so with rotationSpeed 100 any frame longer than 0.01 s snaps
		// the object straight at the target.
		myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
		myTransform.position = myTransform.position + myTransform.forward * moveSpeed * Time.deltaTime;
	}
}
