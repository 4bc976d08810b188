/*
 * Changes hit handling so that only the receiver gains meter.
 */
using UnityEngine;

public class AttackSuper : Attack
{
    public AttackSuper()
    {
    }

    public override void ProcessHit(Puppet attackingPuppet, Puppet recievingPuppet)
    {
        // Base is not called, so the attacker gains nothing; damage 7 gives the receiver 14.
        recievingPuppet.super += (mDamage * 2);
    }
}
