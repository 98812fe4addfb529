/*
 * A fire that particle hits put out: Extinguish stops the particles on its object.
 */
using UnityEngine;

public class ExtinguishableFire : MonoBehaviour
{
    public void Extinguish()
    {
        ParticleSystem flames = GetComponent<ParticleSystem>();
        if (flames.isPlaying)
        {
            flames.Stop();
            Debug.Log(name + " is out");
        }
    }
}
