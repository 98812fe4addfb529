/*
 * On start, moves the object to x and y zero while keeping its z.
 */
using UnityEngine;

namespace ZombieDriveGame
{
    public class ZDGForceToCenter : MonoBehaviour
    {
        void Start()
        {
            this.transform.position = new Vector3(0, 0, this.transform.position.z);
        }
    }
}
