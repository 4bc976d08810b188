/*
 * Startup-phase attack: Setup marks it non-attacking with ATTACKTYPE_STARTUP, and ATTACKSTARTUP
 * creates a new instance on each read.
 */
using UnityEngine;

public class AttackStartup : Attack
{
    public AttackStartup() : base()
    {
    }
    
    public override void Setup()
    {
        mAttacking = false;
        mAttackType = ATTACKTYPE_STARTUP;
    }
    
    static public AttackStartup ATTACKSTARTUP
    {
        get {
            // A new object is made per access, with its type set through OnEnable and Setup.
            return ScriptableObject.CreateInstance("AttackStartup") as AttackStartup;
        }
    }
}
