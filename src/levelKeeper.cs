using UnityEngine;

public class levelKeeper : MonoBehaviour
{
    // Use this for initialization
    void Awake()
    {

    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {


    }
    /// <summary>
    /// The width follows theScore, so a score of 10 gives an x scale of 1.5 and a score of 0 gives
    /// a flat bar.
    /// </summary>
    void LateUpdate()
    {
        float move = pupScript.theScore * 0.15f;
        Vector3 scale = transform.localScale;
        scale.x = move;
        transform.localScale = scale;
    }
}
