/*
 * Credits screen drawn with Unity's immediate-mode GUI. Each OnGUI pass applies the custom skin,
 * prints the credit text below a row of buttons, and loads a scene or quits when a button is
 * clicked.
 */
using UnityEngine;

public class credits : MonoBehaviour
{
	public GUISkin customSkin;
	
	void OnGUI () 
	{
		GUI.skin = customSkin;
		string mockText = "studio.example\nAlex Doe - Design, Script, Artwork.\nTools used - Unity, Blender, Audacity, and GIMP\nFont from www.fonts.example\n“Sissy Man Blues”, by Kokomo Arnold";
GUI.Label(new Rect(10, 164, 600, 800), mockText);
		
        // A button returns true only on the GUI pass where the click lands, so a click loads its
        // scene once: build index 1 for Start and 0 for how to.
        if (GUI.Button (new Rect (4,4,155,155), "Start"))
        		Application.LoadLevel (1);
        
        if (GUI.Button (new Rect (163,4,155,155), "how to"))
        		Application.LoadLevel (0);

        if (GUI.Button (new Rect (481,4,155,155), "quit"))
        		Application.Quit ();
	}
}
