/*
 * Travels up and to the left at metSpeed units per second on each local axis. Once x drops to -60,
 * it wraps to a whole-number x from 55 to 64 with a negative y. It explodes and destroys itself
 * when bossscript.bossLives is zero, or on contact with an object tagged bullet, rocket, enemy,
 * Player or metsat.
 */
using UnityEngine;

public class metbotright : MonoBehaviour {

	public int metSpeed = 10;

	public Transform explosion;

	void Update () {

	float speed = metSpeed * Time.deltaTime; 
   		transform.Translate (Vector3.left * speed);
   		transform.Translate (Vector3.up * speed);

    if(transform.position.x <= -60)
        {
			Vector3 pos = transform.position;
			pos.x = Random.Range(55,65);
			transform.position = pos;
			pos = transform.position;
			pos.y = Random.Range(-55,-65);
			transform.position = pos;
	}

	// Only an exact 0 triggers this. The explosion is spawned from the current transform before
	// the object is queued for destruction.
	if(bossscript.bossLives == 0)
		{
		Transform explode;
		explode = (Transform)Instantiate (explosion, transform.position, transform.rotation);
		Destroy (this.gameObject);
		}
}

	/// <summary>
	/// The checks run in sequence with no early return. Destroy takes effect at the end of the
	/// frame, so the rest of this method still runs after a match.
	/// </summary>
	void OnTriggerEnter (Collider otherObject) {

	if (otherObject.gameObject.tag == "bullet") 
	{
		Transform explode;
		explode = (Transform)Instantiate (explosion, transform.position, transform.rotation);
		Destroy (this.gameObject);
	}	

	if (otherObject.gameObject.tag == "rocket") 
	{
		Transform explode5;
		explode5 = (Transform)Instantiate (explosion, transform.position, transform.rotation);
		Destroy (this.gameObject);
	}	

	if (otherObject.gameObject.tag == "enemy") 
	{
		Transform explode2;
		explode2 = (Transform)Instantiate (explosion, transform.position, transform.rotation);
		Destroy (this.gameObject);
	}	

	if (otherObject.gameObject.tag == "Player") 
	{
		Transform explode1;
		explode1 = (Transform)Instantiate (explosion, transform.position, transform.rotation);
		Destroy (this.gameObject);
	}	

		if (otherObject.gameObject.tag == "metsat") 
	{
		Transform explode3;
		explode3 = (Transform)Instantiate (explosion, transform.position, transform.rotation);
		Destroy (this.gameObject);
	}	

}}
