using UnityEngine;

public class power : MonoBehaviour
{
    public float maxEmission = 1f;
    public float maxEnergy = 1f;
    private ParticleSystem myParticles;

    void Start()
    {
        // Cached once here, so the object must carry a ParticleSystem.
        myParticles = (ParticleSystem)this.GetComponent(typeof(ParticleSystem));
    }

    void Update()
    {
        // Copies the shared multiplier each frame. If p and space are both held, Stop runs last
        // and wins.
        maxEnergy = pupScript.multiplier;
        if (Input.GetKey("p"))
            myParticles.Play();
        if (Input.GetKey("space"))
            myParticles.Stop();
    }
}
