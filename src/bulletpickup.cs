/*
 * Homes in on the object tagged Player by turning and moving forward each frame, spawning an
 * explosion as it goes. It bursts and destroys itself on contact with the player.
 */
using UnityEngine;

public class bulletpickup : MonoBehaviour
{
    public Transform target;
    public int moveSpeed = 12;
    public int rotationSpeed = 12;
    public Transform explosion;

    public Transform myTransform;
    void Awake()
    {
        myTransform = transform;
    }
    void Start()
    {
        // FindWithTag returns null when no object has the tag, so a Player must exist before this
        // Start runs.
        target = GameObject.FindWithTag("Player").transform;
    }
    void Update()
    {
        // The Slerp factor is 12 times deltaTime, about 0.2 at 60 frames per second, so the turn
        // is smoothed and not instant.
        myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);

        myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
        Instantiate(explosion, transform.position, transform.rotation);
    }
    void OnTriggerEnter(Collider otherObject)
    {
        if (otherObject.gameObject.tag == "Player")
        {
            Instantiate(explosion, transform.position, transform.rotation);
            GameObject.Destroy(gameObject);
        }
    }
}
