/*
 * Marks an attack as a non-attacking projectile type, and its static property returns a freshly
 * created instance on every read.
 */
using UnityEngine;

public class AttackProjectile : Attack
{
    public AttackProjectile() : base()
    {
    }

    public override void Setup()
    {
        mAttacking = false;
        mAttackType = ATTACKTYPE_PROJECTILE;
    }

    static public AttackProjectile ATTACKPROJECTILE
    {
        get
        {
            // Each access creates a new object, so callers should keep the result rather than
            // reading the property again.
            return ScriptableObject.CreateInstance("AttackProjectile") as AttackProjectile;
        }
    }
}
