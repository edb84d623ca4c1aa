/*
 * Moves up and to the right and wraps back toward the lower left once x reaches 40. It explodes
 * and destroys itself when bossscript.bossLives is zero, or on touching an object tagged bullet,
 * rocket, enemy, Player or metsat.
 */
using UnityEngine;

public class metbotleft : MonoBehaviour {

	public int metSpeed = 10;

	public Transform explosion;
	

	void Update () {

	// Both translations use the same step along local axes, so diagonal speed is about 1.41 times
	// metSpeed. For example, the default 10 gives about 14.1 units per second.
	float speed = metSpeed * Time.deltaTime; 
   		transform.Translate (Vector3.right * speed);
   		transform.Translate (Vector3.up * speed);

    if(transform.position.x >= 40)
        {
			Vector3 pos = transform.position;
			pos.x = Random.Range(-35,-45);
			transform.position = pos;
			pos = transform.position;
			pos.y = Random.Range(-35,-45);
			transform.position = pos;
	}

	// This is polled each frame, so every live instance removes itself on the first Update after
	// the counter reaches exactly 0.
	if(bossscript.bossLives == 0)
		{
		Transform explode;
		explode = (Transform)Instantiate (explosion, transform.position, transform.rotation);
		Destroy (this.gameObject);
		}

}

	/// <summary>
	/// Every listed tag has the same outcome; the tag only decides whether a contact counts.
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
