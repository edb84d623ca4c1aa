/*
 * Drives the player ship each frame: it reads input to move and to fire bullets and rockets from
 * limited ammo, keeps the ship inside the play area, spawns an exhaust trail and timed pickups,
 * and changes scene when lives run out or the invincibility countdown reaches 2. The static
 * counters lifecount, pickuptime, playerScore, bulletCount and rocketCount are shared with other
 * scripts: rocketscript raises the score and the pickup counters on rocket hits, and scorerec
 * reads the score. Update turns those counters into pickup spawns. OnTriggerEnter takes a life and
 * respawns a meteor when the ship is hit, and applies ammo, rocket and life pickups. OnGUI draws
 * score, lives and ammo.
 */
using UnityEngine;

public class playerscript : MonoBehaviour {

	public int playerSpeed;
	public int playerLives;

	/// <summary>
	/// Countdown in frames. Update lowers it by one each frame, and while it is above zero,
	/// OnTriggerEnter skips all collision damage.
	/// </summary>
	public static int invincibility;
	/// <summary>
	/// Raised by each hit on the ship and each rocket hit. When it reaches 100, Update spawns a
	/// rocket pickup and a life pickup and resets it.
	/// </summary>
	public static int lifecount;
	/// <summary>
	/// Raised by the same events as lifecount, except an "enemy" hit on the ship. Once it is above
	/// 20, Update spawns a bullet pickup.
	/// </summary>
	public static int pickuptime;
	public static int playerScore;

	public static int bulletCount;
	public static int rocketCount;

	public Rigidbody bullet;
	public Rigidbody rocket;

	public Rigidbody rocketpickup;
	public Rigidbody bulletpickup;
	public Rigidbody lifepickup;

	public Transform explosion;
	public Transform exhaust;
	public Transform pxplosion;

	public GUISkin customSkin;
	/// <summary>
	/// Number of frames space has been held while ammo remains. It is not reset when space is
	/// released, so a partial count carries into the next hold.
	/// </summary>
	public static int slowfire;

	void Update () {
		if(invincibility>=1){
			invincibility--;
		}
		// This is tested after the decrement, so it runs on the frame the countdown drops from 3
		// to 2.
		if(invincibility ==2){
			Application.LoadLevel(3);
			lifecount = 0;
			rocketCount = 0;
			bulletCount = 0;
			pickuptime = 0;
			playerScore =0;
			bossscript.bossLives = 200;
		}
		if(Input.GetKey("escape")){
			Application.Quit();
			}
		// Each held frame adds one, and the block below fires once the count passes 10. Holding
		// space therefore gives a shot every 11 counted frames, on top of the single shot
		// GetKeyDown gives on the press frame.
		if(Input.GetKey("space") && bulletCount >= 1){
			slowfire = slowfire +1;

		}

		if(slowfire > 10){
			Rigidbody clone;
			clone = Instantiate(bullet, transform.position, transform.rotation) as Rigidbody;
			bulletCount -= 1;
			slowfire = 0;
		}

		if(Input.GetKeyDown("space") && bulletCount>= 1){
			Rigidbody clone;
			clone = Instantiate(bullet, transform.position, transform.rotation) as Rigidbody;
			bulletCount -= 1;
		}
		
		if(Input.GetKeyDown("r") && rocketCount >=1){
			Rigidbody clone2;
			clone2 = Instantiate(rocket, transform.position, transform.rotation) as Rigidbody;
			rocketCount -= 1;
			
		}

		// Clamps x to [-35, 35] and y to [-15, 35]. This runs before this frame's movement, so an
		// overshoot is pulled back on the next frame.
		if(transform.position.x >= 35) {
			transform.position = new Vector3(35, transform.position.y, transform.position.z);
		}
		if(transform.position.x <= -35) {
			transform.position = new Vector3(-35, transform.position.y, transform.position.z);
		}
		if(transform.position.y >= 35) {
			transform.position = new Vector3(transform.position.x, 35, transform.position.z);
		}
		if(transform.position.y <= -15) {
			transform.position = new Vector3(transform.position.x, -15, transform.position.z);
		}

		// Example: on the 100th counted hit, both pickups spawn at fixed points beyond the clamp
		// bounds (x 40, and y -20), and the count restarts at 0.
		if(lifecount >= 100){
			Rigidbody clone3;
			clone3 = Instantiate(rocketpickup, new Vector3(40, 1, 0), Quaternion.identity) as Rigidbody;
			Rigidbody clone4;
			clone4 = Instantiate(lifepickup, new Vector3(0, -20, 0), Quaternion.identity) as Rigidbody;
			lifecount = 0;	
		}

		// The test is strictly greater than 20, so the spawn happens on the 21st counted hit.
		if (pickuptime > 20) {
			Rigidbody clone5;
			clone5 = Instantiate(bulletpickup, new Vector3(-40, 0, 0), Quaternion.identity) as Rigidbody;
			pickuptime = 0;
		}
		
		Transform clonee;
		// One exhaust instance is spawned at the ship on every frame, whatever the input.
		clonee = Instantiate(exhaust, transform.position, transform.rotation) as Transform; 
		
		// Speed × axis × frame time gives a frame-rate independent step, applied first along the
		// ship's local right and then along its local up.
		float translation = playerSpeed * Input.GetAxis("Horizontal") * Time.deltaTime;
		transform.Translate(Vector3.right * translation);
		
		translation = playerSpeed * Input.GetAxis("Vertical") * Time.deltaTime;
		transform.Translate(Vector3.up * translation);



		//if you run out of lives you go to the game over screen
		if (playerLives <= 0) {
			// Static fields survive a scene load, so they are zeroed here. The same resets follow
			// the load of scene 3 above.
			Application.LoadLevel(2);
			lifecount = 0;
			rocketCount = 0;
			bulletCount = 0;
			pickuptime = 0;
			playerScore =0;
			bossscript.bossLives = 200;
		}
	}

	// GUI stuff

	void OnGUI() {
		// Score and high score sit in a 150-pixel column at the right edge. Lives, ammo and
		// rockets stack down the left edge in 50-pixel steps.
		GUI.skin = customSkin;
		GUI.Label(new Rect(Screen.width -150, 0, 150, 100), "Score: \n" + playerScore);
		GUI.Label(new Rect(Screen.width -150,50,150,100), "High Score:\n TBA");
		GUI.Label(new Rect(10,0,150,100), "Lives: " + playerLives);	
		GUI.Label(new Rect(10,50,150,100), "Ammo: " + bulletCount);	
		GUI.Label(new Rect(10,100,150,100), "Rockets: " + rocketCount);
	}
	//collisions
	
	void OnTriggerEnter(Collider otherObject) {
		// Damage applies only once the countdown has run out. The pickups further down are handled
		// whatever its value.
		if (invincibility <= 0) {

				// Every meteor tag gets the same treatment: move the meteor to a respawn spot,
				// spawn an explosion at the ship, raise both pickup counters and take one life.
				if (otherObject.gameObject.tag == "mettopright") {
						int metranright;
						// Integer Random.Range excludes its max, so x and y both land in 35..44,
						// beyond the ship's clamp bounds.
						metranright = Random.Range (35, 45);
						otherObject.gameObject.transform.position = new Vector3(metranright, otherObject.gameObject.transform.position.y, otherObject.gameObject.transform.position.z); 
						int metranup;
						metranup = Random.Range (35, 45);
						otherObject.gameObject.transform.position = new Vector3(otherObject.gameObject.transform.position.x, metranup, otherObject.gameObject.transform.position.z); 
						Transform clone;
							clone = Instantiate (explosion, transform.position, transform.rotation) as Transform; 
						pickuptime = pickuptime + 1;
						lifecount = lifecount + 1;	
						playerLives -= 1;	
				}
		
		if (otherObject.gameObject.tag == "metbotleft") {
			int metranleft;
			metranleft = Random.Range(-35, -45);
			otherObject.gameObject.transform.position = new Vector3(metranleft, otherObject.gameObject.transform.position.y, otherObject.gameObject.transform.position.z);
			int metranleftdown;
			metranleftdown = Random.Range(-35, -45);
			otherObject.gameObject.transform.position = new Vector3(otherObject.gameObject.transform.position.x, metranleftdown, otherObject.gameObject.transform.position.z);
			
			Transform clone;
			clone = Instantiate(explosion, transform.position, transform.rotation) as Transform; 		
			pickuptime = pickuptime + 1;
			lifecount = lifecount + 1;
			playerLives -= 1;
				}
				if (otherObject.gameObject.tag == "metbotright") {
			int metranright;
			metranright = Random.Range(35, 45);
			otherObject.gameObject.transform.position = new Vector3(metranright, otherObject.gameObject.transform.position.y, otherObject.gameObject.transform.position.z);
			
			int metranrightdown;
			metranrightdown = Random.Range(-35, -45);
			otherObject.gameObject.transform.position = new Vector3(otherObject.gameObject.transform.position.x, metranrightdown, otherObject.gameObject.transform.position.z);
			
			Transform clone;
			clone = Instantiate(explosion, transform.position, transform.rotation) as Transform; 
			pickuptime = pickuptime + 1;
			lifecount = lifecount + 1;
			playerLives -= 1;
				}
				if (otherObject.gameObject.tag == "metleft") {
			int metranleft;
			// A fixed x of -40 with y from -15 to 19 returns the meteor to a spot just past the
			// left bound.
			metranleft = -40;
			otherObject.gameObject.transform.position = new Vector3(metranleft, otherObject.gameObject.transform.position.y, otherObject.gameObject.transform.position.z);
			int metranleftheight;
			metranleftheight = Random.Range(-15, 20);
			otherObject.gameObject.transform.position = new Vector3(otherObject.gameObject.transform.position.x, metranleftheight, otherObject.gameObject.transform.position.z);
			
			Transform clone;
			clone = Instantiate(explosion, transform.position, transform.rotation) as Transform; 
			pickuptime = pickuptime + 1;
			lifecount = lifecount + 1;
			playerLives -= 1;	
				}
				if (otherObject.gameObject.tag == "metright") {
			int metranright;
			// This is the same as metleft, mirrored to x 40.
			metranright = 40;
			otherObject.gameObject.transform.position = new Vector3(metranright, otherObject.gameObject.transform.position.y, otherObject.gameObject.transform.position.z);
			int metranrightheight;
			metranrightheight = Random.Range(-15, 20);
			otherObject.gameObject.transform.position = new Vector3(otherObject.gameObject.transform.position.x, metranrightheight, otherObject.gameObject.transform.position.z);
			
			Transform clone;
			clone = Instantiate(explosion, transform.position, transform.rotation) as Transform; 
			pickuptime = pickuptime + 1;
			lifecount = lifecount + 1;
			playerLives -= 1;		
				}
				if (otherObject.gameObject.tag == "mettopleft") {
			int metranleftup;
			metranleftup = Random.Range(-35, -45);
			otherObject.gameObject.transform.position = new Vector3(metranleftup, otherObject.gameObject.transform.position.y, otherObject.gameObject.transform.position.z);
			
			int metranupper;
			metranupper = Random.Range(35, 45);
			otherObject.gameObject.transform.position = new Vector3(otherObject.gameObject.transform.position.x, metranupper, otherObject.gameObject.transform.position.z);
			
			Transform clone;
			clone = Instantiate(explosion, transform.position, transform.rotation) as Transform; 
			pickuptime = pickuptime + 1;
			lifecount = lifecount + 1;
			playerLives -= 1;	
				}
				if (otherObject.gameObject.tag == "metsat") {
			int metransat;
			metransat = -40;
			otherObject.gameObject.transform.position = new Vector3(metransat, otherObject.gameObject.transform.position.y, otherObject.gameObject.transform.position.z);
			int metranlow;
			metranlow = Random.Range(-15, 20);
			otherObject.gameObject.transform.position = new Vector3(otherObject.gameObject.transform.position.x, metranlow, otherObject.gameObject.transform.position.z);
			Transform clone;
			clone = Instantiate(explosion, transform.position, transform.rotation) as Transform; 
			pickuptime = pickuptime + 1;
			lifecount = lifecount + 1;
			playerLives -= 1;
				}
				// An enemy hit raises only lifecount and takes a life. It spawns no explosion,
				// moves nothing and leaves pickuptime unchanged.
				if (otherObject.gameObject.tag == "enemy") {
					lifecount = lifecount + 1;	
					playerLives -= 1;	
				}
	}
	////
	//pickups
	////
	
		if (otherObject.gameObject.tag == "bulletpickup") {
			
			//more ammo
			if(bulletCount <100){
				// Ammo is added only while below 100, so it can reach at most 149 (99 + 50). The
				// pickup is destroyed even when nothing is added.
				bulletCount += 50;
			}
			Transform clone;
			clone = Instantiate(pxplosion, transform.position, transform.rotation) as Transform; 			
			Destroy(otherObject.gameObject);
		}
		
		if (otherObject.gameObject.tag == "rocketpickup") {

			if(rocketCount < 6){
				// Rockets stop increasing at 6.
				rocketCount += 1;
			}
			Transform clone;
			clone = Instantiate(pxplosion, transform.position, transform.rotation) as Transform; 
			Destroy(otherObject.gameObject);
		}
		
		if (otherObject.gameObject.tag == "lifepickup") {

			// Lives stop increasing at 9. lifecount restarts only when a life is actually gained,
			// which delays the next rocket and life pickup spawn.
			if(playerLives < 9){
				playerLives +=1;
				lifecount = 0;
			}
			Transform clone;
			clone = Instantiate(pxplosion, transform.position, transform.rotation) as Transform; 
			Destroy(otherObject.gameObject);
		}
	}


}
