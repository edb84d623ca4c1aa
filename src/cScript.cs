/*
 * Steers the object toward the world point under the mouse cursor and keeps it inside a box. A
 * shared static speed is raised elsewhere and has a floor of 100.
 */
using UnityEngine;

public class cScript : MonoBehaviour
{
    public RaycastHit hit;
    public Transform target;
    public static float speed = 100;
    public Rigidbody two;
    public Rigidbody one;
    public Transform explosion;
    public Transform bexplosion;
    public Transform hitexplosion;
    public static int cLife = 1;

    void onAwake()
    {
    }

    // Use this for initialization
    void Start()
    {
        speed = 100;
        // cLife is static, so each Start adds 10 to the value it already holds.
        cLife += 10;
    }

    // Update is called once per frame
    void Update()
    {

    }
    void LateUpdate()
    {
        Transform bplane = GameObject.FindWithTag("plplane").transform;

        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        // Going past z ±3 puts the object back at z 1. Going past x or y ±80 pulls it in to ±30 on
        // the same side.
        if (transform.position.z < -3)
        {
            Vector3 pos = transform.position;
            pos.z = 1;
            transform.position = pos;
        }
        if (transform.position.z > 3)
        {
            Vector3 pos = transform.position;
            pos.z = 1;
            transform.position = pos;
        }

        if (transform.position.x < -80)
        {
            Vector3 pos = transform.position;
            pos.x = -30;
            transform.position = pos;
        }
        if (transform.position.x > 80)
        {
            Vector3 pos = transform.position;
            pos.x = 30;
            transform.position = pos;
        }

        if (transform.position.y < -80)
        {
            Vector3 pos = transform.position;
            pos.y = -30;
            transform.position = pos;
        }
        if (transform.position.y > 80)
        {
            Vector3 pos = transform.position;
            pos.y = 30;
            transform.position = pos;
        }



        // The object only turns and moves while the mouse ray hits a collider.
        if (Physics.Raycast(ray, out hit, Mathf.Infinity))
        {
            Debug.DrawLine(hit.point, Camera.main.transform.position);

            if (hit.transform.tag == "plplane")
            {
            }
            Vector3 target = hit.point;

            Quaternion rotation = Quaternion.LookRotation(target - transform.position);
            // Slerp clamps its factor to 1, and 100 times 0.016 gives 1.6, so at the floor speed
            // this turn is complete within a frame. LookAt then sets the facing outright.
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, speed * Time.deltaTime);

            transform.LookAt(hit.point);
            // At speed 100 and 60 frames per second, this moves the object about 1.7 units per
            // frame.
            transform.position += transform.forward * speed * Time.deltaTime;
        }

        if (speed <= 100)
        {

            speed = 100;

        }
    }
}
