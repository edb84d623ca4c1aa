/*
 * Chases the object tagged Player by easing its rotation toward it and moving forward at moveSpeed
 * units per second. The target is looked up once in Start, so that object must exist then.
 */
using UnityEngine;

public class ghostman : MonoBehaviour {

	public Transform target;

	public int moveSpeed = 12;
	public int rotationSpeed = 12;

	public Transform myTransform;
	
	public Transform explosion;

void Awake () {
	myTransform = transform;
}

void Start () {
	target = GameObject.FindWithTag("Player").transform;	
}


void Update () {

	myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);

	myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
}
}
