/*
 * Lose screen. Escape quits, and a mouse press loads build index 4, while OnGUI shows two labels.
 */
using UnityEngine;

public class losescreen : MonoBehaviour
{
    public GUISkin customSkin;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey("escape"))
            Application.Quit();
        if (Input.GetMouseButton(0))
            Application.LoadLevel(4);
    }
    void LateUpdate()
    {

    }
    void OnGUI()
    {
        GUI.skin = customSkin;
        GUI.Label(new Rect(200, 150, 600, 400), "Kill Kong");
        GUI.Label(new Rect(200, 250, 300, 400), "Click for credits");
    }
}
