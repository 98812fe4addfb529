/*
 * Destroys its own GameObject lifeTime seconds after it starts, which is five by default.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DecalDestroyer : MonoBehaviour {

    public float lifeTime = 5f;

    IEnumerator Start()
    {
        yield return new WaitForSeconds(lifeTime);
        Destroy(gameObject);
    }
}
