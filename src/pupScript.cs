/*
 * Keeps score and level state in static fields that other scripts read and change. Start resets
 * them, because statics keep their values across scene loads. Each Update turns pickups into
 * speed-ups, counts down to the win scene (index 2) or lose scene (index 3), and sprays
 * hitexplosion bursts at random spots in -20 to 19.
 */
using System;

using UnityEngine;

public class pupScript : MonoBehaviour
{
    public int currentpints;
    public int winTime = 100;
    public static int playerScore;
    public static float multiplier;
    public static int playerPoints;
    public static int levelPoints;

    void Awake()
    {

    }
    void Start()
    {
        theScore = 0;
        levelPoints = 1;
        playerPoints = 1;
        totScore = 0;
        multiplier = 1;
        mmulti = 0;
        playerScore = 0;
        loseTime = 0;
    }
    public static int loseTime = 0;
    public static int theScore;
    public Transform hitexplosion;
    public static int totScore;
    public int winTimerer;
    void Update()
    {
        // One point adds 100, and that frame it drops to 99. Level 2 then loads on the 99th frame,
        // with four bursts on each frame before it. A new point during the countdown adds 100
        // again.
        if (theScore >= 1)
            winTimerer = winTimerer + 100;

        if (winTimerer >= 2)
        {
            winTimerer--;
            Instantiate(hitexplosion, new Vector3(UnityEngine.Random.Range(-20, 20), UnityEngine.Random.Range(-20, 20), 0), transform.rotation);
            Instantiate(hitexplosion, new Vector3(UnityEngine.Random.Range(-20, 20), UnityEngine.Random.Range(-20, 20), 0), transform.rotation);
            Instantiate(hitexplosion, new Vector3(UnityEngine.Random.Range(-20, 20), UnityEngine.Random.Range(-20, 20), 0), transform.rotation);
            Instantiate(hitexplosion, new Vector3(UnityEngine.Random.Range(-20, 20), UnityEngine.Random.Range(-20, 20), 0), transform.rotation);
            theScore = 0;
        }
        if (winTimerer == 1)
        {
            Application.LoadLevel(2);
            winTimerer = 0;
        }

        // Every 4 pickups speed up the cursor and the plane, extend winTime by 100 and add a
        // score point.
        if (totScore >= 4)
        {
            cScript.speed = cScript.speed + 1;
            cScript.cLife = (int)(cScript.cLife + 0.5f);
            bScript.moveSpeed++;
            winTime = winTime + 100;
            totScore = 0;
            theScore++;
        }
        if (winTime >= 1)
            winTime--;
        // From the starting 100, the decrement makes the bursts run while winTime is 99 down to
        // 95, which is five frames.
        if (winTime >= 95)
        {
            levelPoints = playerPoints;
            Instantiate(hitexplosion, new Vector3(UnityEngine.Random.Range(-20, 20), UnityEngine.Random.Range(-20, 20), 0), transform.rotation);
            Instantiate(hitexplosion, new Vector3(UnityEngine.Random.Range(-20, 20), UnityEngine.Random.Range(-20, 20), 0), transform.rotation);
            Instantiate(hitexplosion, new Vector3(UnityEngine.Random.Range(-20, 20), UnityEngine.Random.Range(-20, 20), 0), transform.rotation);
            Instantiate(hitexplosion, new Vector3(UnityEngine.Random.Range(-20, 20), UnityEngine.Random.Range(-20, 20), 0), transform.rotation);
        }

        // A loseTime of 200 or more sets the plane's life to 1 and starts a countdown from 2, so
        // level 3 loads about one frame later.
        if (loseTime >= 200)
        {
            bScript.bLife = 1;
            loseTime = 2;
        }
        // After the reset to 2, this same Update takes it to 1, and the check below loads level 3
        // right away.
        if (loseTime >= 2)
            loseTime--;
        if (loseTime == 1)
        {
            Application.LoadLevel(3);
            loseTime = 0;
        }
    }
    public GUISkin customSkin;

    void OnGUI()
    {
        GUI.skin = customSkin;
        // Concatenating with an empty string turns the static life value into label text.
        GUI.Label(new Rect(100, 100, 400, 400), "" + b2Script.bigDuckLife);
    }
    public int mmulti = 100;
}
