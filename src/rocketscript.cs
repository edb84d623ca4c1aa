/*
 * Moves a rocket along its local up axis each frame and spawns an explosion instance as a trail.
 * The rocket is removed once it is at world y 200 or higher, or once rocketLives runs out. Each
 * meteor contact adds 100 to playerscript.playerScore, spends one rocketLives, and raises
 * playerscript's pickuptime and lifecount, which drive pickup spawns there. Enemy hits give no
 * score, and a boss hit scores and destroys the rocket at once.
 */
using UnityEngine;

public class rocketscript : MonoBehaviour {

	public int rocketSpeed;
	public Transform explosion;
	/// <summary>
	/// Number of meteor or enemy hits the rocket survives. Example: a value of 3 passes through
	/// three meteors, and the rocket is removed in the Update after the third hit.
	/// </summary>
	public int rocketLives;

	void onStart () {

	}


	void Update () {
		Transform clone;
		clone = Instantiate(explosion, transform.position, transform.rotation) as Transform;
		float translation = rocketSpeed * Time.deltaTime;
		transform.Translate(Vector3.up * translation);
		
		// The limit is in world y, while the movement is along local up.
		if(transform.position.y >=200){
			Destroy(this.gameObject);
		}

		if (rocketLives <= 0){
			Destroy(gameObject);
		}

	}
	
	void OnTriggerEnter(Collider otherObject) {
		
		// An enemy hit spends a life and raises the pickup counters but adds no score.
		if (otherObject.gameObject.tag == "enemy") {
			Transform clone;
			clone = Instantiate(explosion, transform.position, transform.rotation) as Transform;
			rocketLives -= 1;
			playerscript.pickuptime = playerscript.pickuptime + 1;
			playerscript.lifecount = playerscript.lifecount + 1;
		}
		
		// Each meteor tag below repeats the same effect: +100 score, one rocketLives spent and
		// both counters raised.
		if (otherObject.gameObject.tag == "mettopright") {
			Transform clone;
			clone = Instantiate(explosion, transform.position, transform.rotation) as Transform;
			playerscript.playerScore += 100;
			rocketLives -= 1;
			playerscript.pickuptime = playerscript.pickuptime + 1;
			playerscript.lifecount = playerscript.lifecount + 1;
		}
		if (otherObject.gameObject.tag == "metbotleft") {
			Transform clone;
			clone = Instantiate(explosion, transform.position, transform.rotation) as Transform;
			playerscript.playerScore += 100;
			rocketLives -= 1;
			playerscript.pickuptime = playerscript.pickuptime + 1;
			playerscript.lifecount = playerscript.lifecount + 1;
		}
		if (otherObject.gameObject.tag == "metbotright") {
			Transform clone;
			clone = Instantiate(explosion, transform.position, transform.rotation) as Transform; 			
			playerscript.playerScore += 100;
			rocketLives -= 1;
			playerscript.pickuptime = playerscript.pickuptime + 1;
			playerscript.lifecount = playerscript.lifecount + 1;

		}
		if (otherObject.gameObject.tag == "metleft") {
			Transform clone;
			clone = Instantiate(explosion, transform.position, transform.rotation) as Transform; 			
			playerscript.playerScore += 100;
			rocketLives -= 1;
			playerscript.pickuptime = playerscript.pickuptime + 1;
			playerscript.lifecount = playerscript.lifecount + 1;

		}
		if (otherObject.gameObject.tag == "metright") {
			Transform clone;
			clone = Instantiate(explosion, transform.position, transform.rotation) as Transform; 			
			playerscript.playerScore += 100;
			rocketLives -= 1;
			playerscript.pickuptime = playerscript.pickuptime + 1;
			playerscript.lifecount = playerscript.lifecount + 1;
			
		}
		if (otherObject.gameObject.tag == "mettopleft") {
			Transform clone;
			clone = Instantiate(explosion, transform.position, transform.rotation) as Transform; 			
			playerscript.playerScore += 100;
			rocketLives -= 1;
			playerscript.pickuptime = playerscript.pickuptime + 1;
			playerscript.lifecount = playerscript.lifecount + 1;

		}
		if (otherObject.gameObject.tag == "metsat") {
			Transform clone;
			clone = Instantiate(explosion, transform.position, transform.rotation) as Transform; 			
			playerscript.playerScore += 100;
			rocketLives -= 1;
			playerscript.pickuptime = playerscript.pickuptime + 1;
			playerscript.lifecount = playerscript.lifecount + 1;
		}
		
		// Destroy takes effect at the end of the frame, so the counter updates after it still run.
		// A boss hit ends the rocket however many rocketLives remain.
		if (otherObject.gameObject.tag == "boss") {
			playerscript.playerScore += 100;
			Transform clone;
			clone = Instantiate(explosion, transform.position, transform.rotation) as Transform; 
			Destroy(gameObject);
			playerscript.pickuptime = playerscript.pickuptime + 1;
			playerscript.lifecount = playerscript.lifecount + 1;
		}

	}
}
