/*
 * Holds serializable data for one showcased effect: its text, its prefab, and the position and
 * rotation to place it at.
 */
using UnityEngine;

[System.Serializable]
public class ParticleExamples 
{   
    public string title;
    [TextArea] public string description;
    public bool isWeaponEffect;
    public GameObject particleSystemGO;
    public Vector3 particlePosition;
    public Vector3 particleRotation;
}
