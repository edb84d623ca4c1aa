/*
 * Flies right at 100 units per second. Past x 40 it wraps to x -40 at a random integer y from -16
 * to 15.
 */
using System;

using UnityEngine;

public class oneScript : MonoBehaviour
{
    public Transform explosion;
    public int metSpeed = 100;
    public Transform wexplosion;
    void Update()
    {
        float move = metSpeed * Time.deltaTime;
        // Translate works on local axes, so the path follows this object's rotation.
        transform.Translate(Vector3.right * move);
        if (transform.position.x >= 40)
        {
            {
                {
                    Vector3 pos = transform.position;
                    pos.x = -40;
                    transform.position = pos;
                }
                {
                    int y = UnityEngine.Random.Range(-16, 16);
                    Vector3 pos = transform.position;
                    pos.y = y;
                    transform.position = pos;
                }
            }
        }
    }
    void OnTriggerEnter(Collider otherObject)
    {
        // A butterfly contact only spawns an explosion; this object goes on moving.
        if (otherObject.gameObject.tag == "butterfly")
        {
            Instantiate(explosion, transform.position, transform.rotation);
        }
    }
}
