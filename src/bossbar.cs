/*
 * Sets this bar's x scale from the boss's lives, so 200 lives give 70.
 */
using UnityEngine;

public class bossbar : MonoBehaviour
{
    void Update()
    {
        float move = bossscript.bossLives * 0.35f;
        Vector3 scale = transform.localScale;
        scale.x = move;
        transform.localScale = scale;
    }
}
