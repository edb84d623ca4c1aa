/*
 * A falling pickup. It drops at metSpeed units per second. A butterfly or cursor contact adds one
 * to pupScript.totScore, and leaving that contact sends it back to the top at a random x.
 */
using System;

using UnityEngine;

public class fairySript : MonoBehaviour
{
    public int metSpeed = 10;
    public Type explosion = typeof(Transform);

    // Update is called once per frame
    void Update()
    {
        float move = metSpeed * Time.deltaTime;
        transform.Translate(Vector3.down * move);

        // A fairy that nothing touched comes back at y 10, as after a contact.
        if (transform.position.y <= -30)
        {
            Vector3 pos = transform.position;
            pos.y = 10;
            // The integer Range gives x from -20 to 19.
            pos.x = UnityEngine.Random.Range(-20, 20);
            transform.position = pos;
        }
    }

    void OnTriggerEnter(Collider otherObject)
    {
        // Each counted contact feeds the pupScript rule that acts once totScore reaches 4.
        if (otherObject.gameObject.tag == "butterfly")
            pupScript.totScore++;
        if (otherObject.gameObject.tag == "cursor")
            pupScript.totScore++;

    }

    void OnTriggerExit(Collider otherObject)
    {
        // The fairy respawns on exit, not on enter, so the score goes up once per touch.
        if (otherObject.gameObject.tag == "butterfly")
        {
            Vector3 pos = transform.position;
            pos.y = 10;
            transform.position = pos;
            pos = transform.position;
            pos.x = UnityEngine.Random.Range(-20, 20);
            transform.position = pos;
        }
        if (otherObject.gameObject.tag == "cursor")
        {
            Vector3 pos = transform.position;
            pos.y = 10;
            transform.position = pos;
            pos = transform.position;
            pos.x = UnityEngine.Random.Range(-20, 20);
            transform.position = pos;
        }
    }
}
