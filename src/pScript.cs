/*
 * Spawns the life prefab at its own position on every LateUpdate. On trigger contact it spawns
 * explosion for a butterfly or wexplosion for a cursor.
 */
using UnityEngine;

public class pScript : MonoBehaviour
{
    public Transform explosion;
    public Transform life;

    // Update is called once per frame
    void Update()
    {

    }
    void LateUpdate()
    {
        Instantiate(life, transform.position, transform.rotation);
    }
    public Transform wexplosion;
    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.gameObject.tag == "butterfly")
        {
            Instantiate(explosion, transform.position, transform.rotation);
        }
        if (otherObject.gameObject.tag == "cursor")
        {
            Instantiate(wexplosion, transform.position, transform.rotation);
        }
    }
}
