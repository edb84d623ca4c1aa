/*
 * Steers its object toward the object tagged "Player" and wraps it back when it passes x 400. It
 * counts hits in planetLives. When that runs out, it explodes, moves far away, restores 20 lives
 * and adds to playerscript's static score, life and pickup counters. It also explodes and moves
 * away whenever bossscript.bossLives equals zero.
 */
using UnityEngine;

public class followenemy : MonoBehaviour {

	public Transform target;

	public int moveSpeed = 10;
	public int rotationSpeed = 3;

	public Transform myTransform;

	public Transform explosion;
	
	public int planetLives = 20;
	
	public System.Type rocketpickup = typeof(Rigidbody);

/// <summary>
/// Awake caches the transform before Start and Update use it.
/// </summary>
void Awake () {
	myTransform = transform;
}

void Start () {
	// The scene must hold a Player-tagged object when this starts, because FindWithTag yields null
	// otherwise and every Update reads target.
	target = GameObject.FindWithTag("Player").transform;	
}


void Update () {

	// Slerp by rotationSpeed * deltaTime turns a fraction of the remaining angle each frame, for
	// example 3 * 0.02 = 0.06 of it at 50 fps, so the turn eases out as it lines up.
	myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);

	// Moving along its own forward axis while the rotation catches up makes the path curve toward
	// the target.
	myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;

    if(transform.position.x >= 400)
        {
        	Vector3 pos = transform.position;
        	pos.x = Random.Range (-400,-450);
        	transform.position = pos;
        	pos = transform.position;
        	pos.y = Random.Range (400,450);
        	transform.position = pos;
	}

	// The test is <= 0 because rockets subtract 10. For example, 20 lives survive one rocket and
	// hit 0 on a second, or after 20 bullets.
	if (planetLives <=0)
	{
        Vector3 pos = transform.position;
        pos.x = Random.Range (-400,-4500);
        transform.position = pos;
        pos = transform.position;
        pos.y = Random.Range (400,4050);
        transform.position = pos;
		
		Transform explode;
		explode = (Transform)Instantiate (explosion, transform.position, transform.rotation);
	
		planetLives = 20;
		
		playerscript.playerScore += 1000;
		playerscript.lifecount += 50;
		playerscript.pickuptime += 10;
			
	}
	
	// This is polled every frame, so while bossLives stays 0 the object explodes and relocates on
	// every Update.
	if(bossscript.bossLives == 0)
		{
		Transform explode1;
		explode1 = (Transform)Instantiate (explosion, transform.position, transform.rotation);
        Vector3 pos = transform.position;
        pos.x = Random.Range (-400,-4500);
        transform.position = pos;
        pos = transform.position;
        pos.y = Random.Range (400,4050);
        transform.position = pos;
		}

}		
	
	/// <summary>
	/// Damage per tag: bullet 1, rocket 10, Player contact 1. Bullet and rocket hits also add 1 to
	/// playerscript's pickuptime and lifecount.
	/// </summary>
	void OnTriggerEnter (Collider otherObject) {
	
	if (otherObject.gameObject.tag == "bullet") 
	{
		Transform explode;
		explode = (Transform)Instantiate (explosion, transform.position, transform.rotation);
		planetLives --;
		playerscript.pickuptime += 1;
		playerscript.lifecount += 1;
	}	

	if (otherObject.gameObject.tag == "rocket") 
	{
		Transform explode2;
		explode2 = (Transform)Instantiate (explosion, transform.position, transform.rotation);
		planetLives -= 10;
		playerscript.pickuptime += 1;
		playerscript.lifecount += 1;
	}	
	
	if (otherObject.gameObject.tag == "Player") 
	{
		Transform explode1;
		explode1 = (Transform)Instantiate (explosion, transform.position, transform.rotation);
		planetLives --;
	}	

}
}
