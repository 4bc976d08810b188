/*
 * Recovery-phase attack: Setup marks it non-attacking with ATTACKTYPE_RECOVER, and ATTACKRECOVER
 * creates a new instance on each read.
 */
using UnityEngine;

public class AttackRecover : Attack
{
    public AttackRecover() : base()
    {
    }
    
    public override void Setup()
    {
        mAttacking = false;
        mAttackType = ATTACKTYPE_RECOVER;
    }
    
    static public AttackRecover ATTACKRECOVER
    {
        get {
            // CreateInstance triggers OnEnable and then Setup, so the returned instance already
            // carries the recover type.
            return ScriptableObject.CreateInstance("AttackRecover") as AttackRecover;
        }
    }
}
