/*
 * Moves its object with the Horizontal and Vertical input axes at up to frontSpeed units per
 * second and grows it by one unit on every axis each time B is pressed. On trigger contact with
 * one of the tags it checks, it does not destroy the other object. It teleports that object to a
 * respawn spot picked by its tag and spawns the explosion prefab at its own position. Respawned
 * objects then travel in again from there.
 */
using UnityEngine;

public class frontscript : MonoBehaviour
{
	public Transform explosion;

	public int frontSpeed;

	void Update () {

	// GetAxis returns -1 to 1, so each axis moves at most frontSpeed units per second. Translate
	// works in local space, so movement follows the object's rotation, and the two calls combine
	// into diagonal motion.
	float moveHorizontal = frontSpeed * Input.GetAxis("Horizontal");
	    transform.Translate (Vector3.right * moveHorizontal * Time.deltaTime);

	float moveVertical = frontSpeed * Input.GetAxis("Vertical");
   		transform.Translate (Vector3.up * moveVertical * Time.deltaTime);	
   		
		// GetKeyDown fires only on the frame the key goes down, so holding B grows the object
		// once. Each press adds 1 to x, y and z, for example (1,1,1) becomes (2,2,2), and the
		// trigger collider scales with it.
		if(Input.GetKeyDown("b"))
        {  
   		// localScale is a Vector3 struct returned by value, so each component is changed on a
   		// local copy and written back.
   		Vector3 scale = transform.localScale;
   		scale.y = transform.localScale.y + 1;
   		transform.localScale = scale;
   		scale = transform.localScale;
   		scale.z = transform.localScale.z + 1;
   		transform.localScale = scale;
   		scale = transform.localScale;
   		scale.x = transform.localScale.x + 1;
   		transform.localScale = scale;

	}
 }

/// <summary>
/// The tag checks are separate ifs with no early return. The explosion always spawns at this
/// object's position, not at the hit object's.
/// </summary>
void OnTriggerEnter (Collider otherObject) {

	if(otherObject.gameObject.tag == "mettopright")
    {
        // Corner tags put both coordinates in the 35 to 45 band with signs set per tag: here x and
        // y are positive.
        Vector3 pos = otherObject.gameObject.transform.position;
        pos.x = Random.Range (35,45);
        otherObject.gameObject.transform.position = pos;
        pos = otherObject.gameObject.transform.position;
        pos.y = Random.Range (35,45);
        otherObject.gameObject.transform.position = pos;
	
		Transform explode;
		explode = (Transform)Instantiate (explosion, transform.position, transform.rotation);

    }   		 

	// For this tag both x and y come from the negative band.
	if(otherObject.gameObject.tag == "metbotleft")
	
    {
        Vector3 pos = otherObject.gameObject.transform.position;
        pos.x = Random.Range (-35,-45);
        otherObject.gameObject.transform.position = pos;
        pos = otherObject.gameObject.transform.position;
        pos.y = Random.Range (-35,-45);
        otherObject.gameObject.transform.position = pos;
	
		Transform explode1;
		explode1 = (Transform)Instantiate (explosion, transform.position, transform.rotation);
    } 

	// For this tag x is positive and y is negative.
	if(otherObject.gameObject.tag == "metbotright")
    {
        Vector3 pos = otherObject.gameObject.transform.position;
        pos.x = Random.Range (35,45);
        otherObject.gameObject.transform.position = pos;
        pos = otherObject.gameObject.transform.position;
        pos.y = Random.Range (-35,-45);
        otherObject.gameObject.transform.position = pos;
	
		Transform explode2;
		explode2 = (Transform)Instantiate (explosion, transform.position, transform.rotation);
	}

	// Side tags use a fixed x of -40 or 40 and a random whole-number y from -15 to 19.
	if(otherObject.gameObject.tag == "metleft")
    {
        Vector3 pos = otherObject.gameObject.transform.position;
        pos.x = -40;
        otherObject.gameObject.transform.position = pos;
        pos = otherObject.gameObject.transform.position;
        pos.y = Random.Range (-15,20);
        otherObject.gameObject.transform.position = pos;
	
		Transform explode3;
		explode3 = (Transform)Instantiate (explosion, transform.position, transform.rotation);

    }   		 
	if(otherObject.gameObject.tag == "metright")
	
    {
        Vector3 pos = otherObject.gameObject.transform.position;
        pos.x = 40;
        otherObject.gameObject.transform.position = pos;
        pos = otherObject.gameObject.transform.position;
        pos.y = Random.Range (-15,20);
        otherObject.gameObject.transform.position = pos;
	
		Transform explode4;
		explode4 = (Transform)Instantiate (explosion, transform.position, transform.rotation);

    } 

	// For this tag x is negative and y is positive.
	if(otherObject.gameObject.tag == "mettopleft")
    {
        Vector3 pos = otherObject.gameObject.transform.position;
        pos.x = Random.Range (-35,-45);
        otherObject.gameObject.transform.position = pos;
        pos = otherObject.gameObject.transform.position;
        pos.y = Random.Range (35,45);
        otherObject.gameObject.transform.position = pos;
	
		Transform explode5;
		explode5 = (Transform)Instantiate (explosion, transform.position, transform.rotation);
	}	
	
	
 	if(otherObject.gameObject.tag == "mettopleft")
    {
        Vector3 pos = otherObject.gameObject.transform.position;
        pos.x = Random.Range (-35,-45);
        otherObject.gameObject.transform.position = pos;
        pos = otherObject.gameObject.transform.position;
        pos.y = Random.Range (35,45);
        otherObject.gameObject.transform.position = pos;
	
		Transform explode7;
		explode7 = (Transform)Instantiate (explosion, transform.position, transform.rotation);
    }  
	
	if(otherObject.gameObject.tag == "mettopleft")
    {
        Vector3 pos = otherObject.gameObject.transform.position;
        pos.x = Random.Range (-35,-45);
        otherObject.gameObject.transform.position = pos;
        pos = otherObject.gameObject.transform.position;
        pos.y = Random.Range (35,45);
        otherObject.gameObject.transform.position = pos;
	
		Transform explode8;
		explode8 = (Transform)Instantiate (explosion, transform.position, transform.rotation);
	}	

}}
