using UnityEngine;

/// <summary>
/// Same as pScript: it spawns life every frame and picks its explosion by contact tag.
/// </summary>
public class sevenScript : MonoBehaviour
{
    public Transform explosion;
    public Transform wexplosion;
    public Transform life;

    // Update is called once per frame
    void Update()
    {

    }
    void LateUpdate()
    {
        Transform clone = null;
        clone = (Transform)GameObject.Instantiate(life, (transform.position), transform.rotation);
    }
    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.gameObject.tag == "butterfly")
        {

            {
                Transform clone = null;
                clone = (Transform)GameObject.Instantiate(explosion, (transform.position), transform.rotation);
            }
        }
        if (otherObject.gameObject.tag == "cursor")
        {

            {
                Transform clone = null;
                clone = (Transform)GameObject.Instantiate(wexplosion, (transform.position), transform.rotation);
            }
        }
    }
}
