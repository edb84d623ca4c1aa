/*
 * Credits screen. Escape quits, and holding the left mouse button loads build index 1. OnGUI draws
 * the credit lines in one skin and the prompt in another.
 */
using UnityEngine;

public class creditscreen : MonoBehaviour
{
    public GUISkin customSkin;
    public GUISkin scustomSkin;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey("escape"))
            Application.Quit();
        // GetMouseButton is true on every frame the button is held, so the load is asked for again
        // until the scene changes.
        if (Input.GetMouseButton(0))
            Application.LoadLevel(1);
    }
    void LateUpdate()
    {

    }
    void OnGUI()
    {

        {
            // The skin is set before each group of labels, because GUI.skin applies to every call
            // that comes after it.
            GUI.skin = customSkin;
            GUI.Label(new Rect(200, 20, 600, 400), "Created for LudumDare 2012");
            GUI.Label(new Rect(200, 60, 600, 400), "Alex Morgan GameDesigner");
            GUI.Label(new Rect(200, 100, 600, 400), "Sam J Taylor ArtDirector");
            GUI.Label(new Rect(200, 140, 600, 400), "Blender, Unity, Audacity, GIMP");
            GUI.Label(new Rect(200, 180, 600, 400), "\"DanseMacarbe\" incompetech.com");
            GUI.Label(new Rect(200, 220, 600, 400), "PlaneFX freesfx.co.uk");

        }

        GUI.skin = scustomSkin;
        GUI.Label(new Rect(200, 300, 600, 400), "Click to Play");

    }
}
