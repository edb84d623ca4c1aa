/*
 * Draws the closing message with four buttons: Start loads scene 1, how to loads scene 0, credits
 * loads scene 4, and quit exits the application.
 */
using UnityEngine;

public class win : MonoBehaviour {
	
	public GUISkin customSkin;

	void OnGUI() {
		GUI.skin = customSkin;
		string text = "You made it!!\nSorry there's not more for ya!\nThanks for playing\nPEACE OUT! -S" ;
		GUI.Label(new Rect(10,164, 620, 800), text);
		if (GUI.Button (new Rect (4, 4, 155, 155), "Start")) {
			Application.LoadLevel(1);
		}
		if (GUI.Button (new Rect (163, 4, 155, 155), "how to")) {
			Application.LoadLevel(0);
		}
		if (GUI.Button (new Rect (322, 4, 155, 155), "credits")) {
			Application.LoadLevel(4);
		}
		if (GUI.Button (new Rect (481, 4, 155, 155), "quit")) {
			Application.Quit();
		}

	}
}
