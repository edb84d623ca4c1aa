/*
 * Draws the instructions text with three buttons: Start loads scene 1, credits loads scene 4, and
 * quit exits the application.
 */
using UnityEngine;

public class tutorial : MonoBehaviour {
	
	public GUISkin customSkin;

	void OnGUI() {
		GUI.skin = customSkin;
		string text = "Shoot the rocks to stay in control.\nArrow keys to move (or WASD)\nSpace key to shoot.\nR for rockets.\nEsc to quit.";
		GUI.Label(new Rect(10,164, 620, 230), text);
		if (GUI.Button (new Rect (4, 4, 155, 155), "Start")) {
			Application.LoadLevel(1);
		}
		if (GUI.Button (new Rect (322, 4, 155, 155), "credits")) {
			Application.LoadLevel(4);
		}
		if (GUI.Button (new Rect (481, 4, 155, 155), "quit")) {
			Application.Quit();
		}
	}
}
