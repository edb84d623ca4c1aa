/*
 * Runs the boss: each frame it wobbles the boss's y scale and x position with a sine. Once the
 * shared life count reaches zero, it lifts the boss away, spawns explosions and adds to
 * winsky.wintime every frame. Bullet and rocket triggers take lives away and throw debris prefabs
 * out from the boss.
 */
using System;

using UnityEngine;

public class bossscript : MonoBehaviour
{
    public Transform explosion;
    public Rigidbody mettopleft;
    public Rigidbody metbotleft;
    public Rigidbody metbotright;
    public Rigidbody mettopright;
    public Rigidbody metleft;
    public Rigidbody metright;
    public Rigidbody metsat;

    public int enemySpeed = 10;
    public Rigidbody rocket;
    /// <summary>
    /// Static, so it keeps its value across scene loads, and nothing here sets it back to 200.
    /// </summary>
    public static int bossLives = 200;
    void Update()
    {

        float delta = 0.1f;

        // we want a continuous pulse, so feed it into its own .y co-ordinate (could also use .z)
        int multi = 3;
        Vector3 scale = transform.localScale;
        // The sine is added each frame without Time.deltaTime, so the wobble grows with frame
        // rate; one cycle at 3 radians per second lasts about 2.1 seconds.
        scale.y = transform.localScale.y + delta * Mathf.Sin(Time.time * multi);
        transform.localScale = scale;

        Vector3 localPos = transform.localPosition;
        localPos.x = transform.localPosition.x + delta * Mathf.Sin(Time.time * multi);
        transform.localPosition = localPos;

        // Runs on every frame while lives are exactly zero, so the boss keeps rising and spawning
        // explosions.
        if (bossLives == 0)
        {
            winsky.wintime++;
            float move = enemySpeed * Time.deltaTime;
            transform.Translate(Vector3.up * move);
            Instantiate(explosion, transform.position, transform.rotation);
        }
        // A rocket can overshoot: 10 lives minus 20 gives -10, which lands here, clamps to 0, and
        // the zero branch starts on the next frame. A bullet taking the last life lands on 0 and
        // skips this branch.
        if (bossLives < 0)
        {
            playerscript.invincibility = 100;
            playerscript.playerScore = 100000;
            bossLives = 0;

        }
    }
    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.gameObject.tag == "bullet")
        {
            bossLives = bossLives - 1;
            Instantiate(mettopleft, transform.position, transform.rotation);
            Instantiate(metbotright, transform.position, transform.rotation);
            Instantiate(mettopright, transform.position, transform.rotation);
            Instantiate(metbotleft, transform.position, transform.rotation);
            Instantiate(metleft, transform.position, transform.rotation);
            Instantiate(metright, transform.position, transform.rotation);
        }
        if (otherObject.gameObject.tag == "rocket")
        {
            bossLives = bossLives - 20;
            Instantiate(mettopleft, transform.position, transform.rotation);
            // The integer Range excludes its max, so metsat appears at x -40 to 39, y -35 to 44
            // and z 480 to 579, away from the boss.
            Instantiate(metsat, new Vector3(UnityEngine.Random.Range(-40, 40), UnityEngine.Random.Range(-35, 45), UnityEngine.Random.Range(480, 580)), Quaternion.identity);
            Instantiate(metbotright, transform.position, transform.rotation);
            Instantiate(mettopright, transform.position, transform.rotation);
            Instantiate(metbotleft, transform.position, transform.rotation);
            Instantiate(metleft, transform.position, transform.rotation);
            Instantiate(metright, transform.position, transform.rotation);
        }
    }
}
