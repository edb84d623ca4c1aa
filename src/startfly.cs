/*
 * Drifts backward along its local z at metSpeed units per second. On reaching z -4 it jumps to z 4
 * and gets a new y, so it loops.
 */
using System;

using UnityEngine;

public class startfly : MonoBehaviour
{
    public int metSpeed = 1;
    void Update()
    {
        float move = metSpeed * Time.deltaTime;
        transform.Translate(Vector3.back * move);
        if (transform.position.z <= -4)
        {
            Vector3 pos = transform.position;
            pos.z = 4;
            transform.position = pos;
            pos = transform.position;
            pos.y = UnityEngine.Random.Range(2, 0);
            transform.position = pos;
        }
    }
}
