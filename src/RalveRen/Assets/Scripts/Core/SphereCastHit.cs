/*
 * Carries a sphere-cast result, meaning the hit flag, world position and collider, filled in
 * through Setup after creation.
 */
using UnityEngine;

public class SphereCastHit : ScriptableObject
{
    public bool hit;
    public Vector3 worldPosition;
    public Collider collider;

    public SphereCastHit()
    {
    }

    /// <summary>
    /// Values are set here rather than in a constructor because ScriptableObject instances are made
    /// through CreateInstance.
    /// </summary>
    public void Setup(bool aHit, Vector3 aWorldPosition, Collider aCollider)
    {
        hit = aHit;
        worldPosition = aWorldPosition;
        collider = aCollider;
    }
}
