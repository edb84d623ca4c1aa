/*
 * Screen with a hint line and four buttons, drawn each OnGUI pass under the custom skin. Start
 * loads scene 1, how to loads scene 0, credits loads scene 4 and quit exits the application.
 */
using UnityEngine;

public class lose : MonoBehaviour
{
	public GUISkin customSkin;
	
	void OnGUI () 
	{
		GUI.skin = customSkin;
		string mockText = "Try to shoot the the rocks as soon as you can!";
GUI.Label(new Rect(10, 164, 620, 800), mockText);
		
        if (GUI.Button (new Rect (4,4,155,155), "Start"))
        		Application.LoadLevel (1);
        
        if (GUI.Button (new Rect (163,4,155,155), "how to"))
        		Application.LoadLevel (0);

        if (GUI.Button (new Rect (322,4,155,155), "credits"))
        		Application.LoadLevel (4);

        if (GUI.Button (new Rect (481,4,155,155), "quit"))
        		Application.Quit ();

	}
}
