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
            AttackStartup attackStartup = ScriptableObject.CreateInstance("AttackStartup") as AttackStartup;
            return attackStartup;
        }
    }
}
