/*
 * On each particle collision, collects the system's collision events for the hit object and
 * extinguishes every struck collider that has an ExtinguishableFire.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

public class ParticleCollision : MonoBehaviour
{
    /// <summary>
    /// The list is reused across calls, so GetCollisionEvents refills it instead of allocating a
    /// new one each time.
    /// </summary>
    List<ParticleCollisionEvent> m_CollisionEvents = new List<ParticleCollisionEvent>();
    // Cached ParticleSystem
    ParticleSystem m_ParticleSystem;

    void Start ()
    {
        m_ParticleSystem = GetComponent<ParticleSystem>();
    }

    void OnParticleCollision (GameObject other)
    {
        // count is the number of events filled in, and only the first count entries are valid.
        var count = m_ParticleSystem.GetCollisionEvents(other, m_CollisionEvents);

        for (int i = 0; i < count; i++)
        {
            var fire = m_CollisionEvents[i].colliderComponent.GetComponent<ExtinguishableFire>();
            if (fire != null)
            {
                fire.Extinguish();
            }
        }
    }
}
