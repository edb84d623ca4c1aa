/*
 * Moves one step right and one step down each frame along local axes. It wraps to x -40 after
 * reaching x 40 and spawns an explosion on butterfly contact.
 */
using System;

using UnityEngine;

/// <summary>
/// Moves diagonally right and down; after x = 40 it wraps to x = -40 at a random y from 9 to 89.
/// </summary>
public class twoScript : MonoBehaviour
{
    public Transform explosion;
    public Transform wexplosion;
    public int metSpeed = 7;
    void Update()
    {
        float move = metSpeed * Time.deltaTime;
        transform.Translate(Vector3.right * move);
        // Both steps use the same distance, so at 7 units per second on each axis the object
        // covers about 9.9 units per second on the diagonal.
        transform.Translate(Vector3.down * move);
        if (transform.position.x >= 40)
        {
            {
                {
                    Vector3 pos = transform.position;
                    pos.x = -40;
                    transform.position = pos;
                }
                // Integer arguments pick the int overload, and its result is stored as a float.
                float y = UnityEngine.Random.Range(9, 90);
                Vector3 newPos = transform.position;
                newPos.y = y;
                transform.position = newPos;
            }
        }
    }
    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.gameObject.tag == "butterfly")
        {
            Instantiate(explosion, transform.position, transform.rotation);
        }
    }
}
