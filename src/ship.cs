/*
 * On each arrow-key press, plays the matching clip on the Animation component, with StopAll so
 * that any other running clip stops.
 */
using UnityEngine;

public class ship : MonoBehaviour {

	void Update () {
		if (Input.GetKeyDown("up")) {

			animation.Play("forward");
			animation.Play("forward", PlayMode.StopAll);
		}

		if (Input.GetKeyDown("down")) {
			animation.Play("back");
			animation.Play("back", PlayMode.StopAll);
		}
		
		if (Input.GetKeyDown("left")) {
			animation.Play("left");
			animation.Play("left", PlayMode.StopAll);
		}
		
		if (Input.GetKeyDown("right")) {
			animation.Play("right");
			animation.Play("right", PlayMode.StopAll);
		}

	}
}
