/*
 * Homes in on the object tagged Player. Each frame it turns partway toward the target, moves along
 * its forward axis and leaves an explosion instance as a trail. On touching the player it spawns
 * one more explosion and destroys itself.
 */
using UnityEngine;

public class rocketpickup : MonoBehaviour {
	
	public Transform target;
	public int moveSpeed = 12;
	public int rotationSpeed = 12;
	public Transform explosion;
	public Transform myTransform;
	
	void Awake() {
		myTransform = this.transform; 
	}
	
	void Start() {
		GameObject go = GameObject.FindWithTag("Player"); //finds the player
		target = go.transform;
		
		
	}
	
	void Update() {	
		// Slerp's t is rotationSpeed × deltaTime, so at 60 fps it turns 12 × 1/60 = 0.2 of the
		// remaining angle each frame.
		myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
		myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
		
		Transform clone;
		clone = Instantiate(explosion, transform.position, transform.rotation) as Transform; 
	}
	
	void OnTriggerEnter(Collider otherObject) {
		if (otherObject.gameObject.tag == "Player") {
			Transform clone;
			clone = Instantiate(explosion, transform.position, transform.rotation) as Transform;
			Destroy (gameObject);
		}
	}
}
