/*
 * Menu that draws four square buttons side by side each OnGUI pass. Start, how to and credits load
 * scenes 1, 0 and 4, and quit closes the application.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour
{
	public GUISkin customSkin;
	
	void OnGUI () 
	{
		GUI.skin = customSkin;

		
        if (GUI.Button (new Rect (4,4,150,150), "Start"))
        		Application.LoadLevel (1);
        
        if (GUI.Button (new Rect (158,4,154,154), "how to"))
        		Application.LoadLevel (0);

        if (GUI.Button (new Rect (312,4,154,154), "credits"))
        		Application.LoadLevel (4);    		

        if (GUI.Button (new Rect (466,4,154,154), "quit"))
        		Application.Quit ();

	}
}
