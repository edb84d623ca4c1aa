/*
 * Opening screen. It shows control hints and a title prompt in two skins. Escape quits and a mouse
 * press loads build index 1.
 */
using UnityEngine;

public class openingscreen : MonoBehaviour
{
    public GUISkin customSkin;
    public GUISkin scustomSkin;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey("escape"))
            Application.Quit();
        if (Input.GetMouseButton(0))
            Application.LoadLevel(1);
    }
    void LateUpdate()
    {

    }
    void OnGUI()
    {
        GUI.skin = scustomSkin;
        {
            GUI.Label(new Rect(200, 20, 600, 400), "mouse to control the plane");
            GUI.Label(new Rect(200, 60, 600, 400), "mouse button to shoot");
            GUI.Label(new Rect(200, 100, 600, 400), "space bar to slow down");
        }
        GUI.skin = customSkin;
        {
            GUI.Label(new Rect(250, 200, 600, 400), "Kill Kong");
            GUI.Label(new Rect(250, 300, 600, 400), "Click to Start");
        }

    }
}
