/*
 * Runs a target that is worn down by objects tagged bullet and that hurts on contact with objects
 * tagged butterfly. Its health is the static bigDuckLife, shared by every instance and reset to
 * 100 in Start. When health reaches 0, the target sinks faster, spawns explosions, adds one to
 * pupScript.theScore and refills its health. Contact with a butterfly takes one from
 * cScript.cLife, the value that LifeKeeper draws as a bar.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class b2Script : MonoBehaviour
{
	public static int bigDuckLife = 100;

	public static int metSpeed;

	public Transform explosion;

	public Transform hitexplosion;

	public Transform other;

	public AudioClip hitSound;

	public AudioClip hitbangSound;

	public void Awake()
	{
	}

	public void Start()
	{
		bigDuckLife = 100;
		metSpeed = 0;
	}

	public void Update()
	{
		if (!animation.isPlaying)
		{
			animation.Play("shkhead");
		}
		// metSpeed starts at 0, so the object stays still until its first defeat. The move is
		// along its local down axis.
		transform.Translate(Vector3.down * (metSpeed * Time.deltaTime));
		if (other)
		{
			float distance = Vector3.Distance(other.position, transform.position);
			print("Distance to other: " + distance);
			// While within 25 units, a new hit sound is spawned on every frame that this holds.
			if (distance <= 25)
			{
				animation.CrossFade("hit");
				AudioSource.PlayClipAtPoint(hitSound, new Vector3(0f, 0f, 0f));
			}
		}
		// Only an exact 0 triggers this. Adding 100 puts health back at 100, and each defeat adds
		// 10 to the sinking speed, so 3 defeats give 30 units per second.
		if (bigDuckLife == 0)
		{
			metSpeed += 10;
			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(explosion, transform.position, transform.rotation);
			pupScript.theScore++;
			bigDuckLife += 100;
		}
	}

	public void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.gameObject.tag == "butterfly")
		{
			animation.CrossFade("hit");
			AudioSource.PlayClipAtPoint(hitbangSound, new Vector3(5f, 1f, 2f));
			AudioSource.PlayClipAtPoint(hitSound, new Vector3(5f, 1f, 2f));
			// Each butterfly contact costs the shared cLife one point.
			cScript.cLife--;
			Instantiate(hitexplosion, transform.position, transform.rotation);
			Instantiate(hitexplosion, transform.position, transform.rotation);
			Instantiate(hitexplosion, transform.position, transform.rotation);
			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(explosion, transform.position, transform.rotation);
		}
		if (otherObject.gameObject.tag == "bullet")
		{
			animation.CrossFade("block");
			Instantiate(explosion, transform.position, transform.rotation);
			Instantiate(hitexplosion, transform.position, transform.rotation);
			Destroy(otherObject.gameObject);
			// Each bullet removes one health point, so 100 bullets trigger the defeat branch in
			// Update.
			bigDuckLife--;
		}
	}
}
