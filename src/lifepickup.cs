/*
 * Homes in on the Player-tagged object by turning toward it and flying forward along its own axis.
 * It spawns a copy of the explosion prefab on every frame in Update, and one more on trigger
 * contact with the Player.
 */
using UnityEngine;

public class lifepickup : MonoBehaviour {

	public Transform target;

	public int moveSpeed = 10;
	public int rotationSpeed = 10;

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
		
	Transform explode1;
		explode1 = (Transform)Instantiate (explosion, transform.position, transform.rotation);

}

void OnTriggerEnter (Collider otherObject) {
	if (otherObject.gameObject.tag == "Player") 
	{
		Transform explode;
		explode = (Transform)Instantiate (explosion, transform.position, transform.rotation);
    } 
    }	
}
