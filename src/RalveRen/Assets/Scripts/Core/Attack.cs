/*
 * Defines an attack's data and the super-meter and push effects of hits and blocks. Integer
 * constants name the attack types 1 to 7 and the priority and stun levels, and float constants
 * give light, medium and high damage. OnEnable runs Setup, so each subclass fills its fields as
 * soon as ScriptableObject.CreateInstance enables it. The base Setup assigns nothing, so fields
 * stay at zero, false or the zero vector unless a subclass sets them. Puppet code is expected to
 * call ProcessHit or ProcessBlock and read the getters.
 */
using UnityEngine;

public class Attack : ScriptableEventDispatcher
{
    public const int ATTACKTYPE_HIGH = 1;
    public const int ATTACKTYPE_LOW = 2;
    public const int ATTACKTYPE_AIR = 3;
    public const int ATTACKTYPE_STARTUP = 4;
    public const int ATTACKTYPE_RECOVER = 5;
    public const int ATTACKTYPE_PROJECTILE = 6;
    public const int ATTACKTYPE_SUPER = 7;
    
    public const float DAMAGE_LIGHT = 2.0f;
    public const float DAMAGE_MEDIUM = 4.0f;
    public const float DAMAGE_HIGH = 7.0f;
    
    public const int PRIORITY_LOW = 1;
    public const int PRIORITY_MEDIUM = 5;
    public const int PRIORITY_HIGH = 10;
    
    public const int STUN_LOW = 15;
    public const int STUN_MEDIUM = 20;
    public const int STUN_HIGH = 25;
    
    protected int mStunLength;
    protected bool mAttacking;
    protected int mAttackType;
    protected Vector3 mKnockback;
    protected float mDamage;
    protected int mPriority;
    protected bool mBlockable;
    protected bool mKnockdown;
    protected bool mAntiAir;
    protected bool mAntiProjectile;
    /// <summary>
    /// This is the only field with a public setter, so callers can mark an attack as blocked after
    /// it was created.
    /// </summary>
    protected bool mHasBeenBlocked;
    protected int mComboChain;
    
    public Attack()
    {
    }
    
    private void OnEnable()
    {
        // Because OnEnable runs when CreateInstance makes the object, overridden Setup methods
        // have filled their fields before the instance is returned.
        Setup();    
    }
    
    public virtual void Setup()
    {
    }
    
    public virtual void ProcessHit(Puppet attackingPuppet, Puppet recievingPuppet)
    {
        // Both sides gain meter in proportion to damage. With DAMAGE_MEDIUM, 4, the attacker gains
        // 20 and the receiver gains 8.
        attackingPuppet.super += (mDamage * 5);
        recievingPuppet.super += (mDamage * 2);
    }

    public virtual void ProcessBlock(Puppet attackingPuppet, Puppet recievingPuppet)
    {
        attackingPuppet.super += 1;
        recievingPuppet.super += 0.5f;

        // Each puppet is pushed along its own direction, the receiver more strongly: 2 for the
        // attacker against 5 for the receiver.
        attackingPuppet.velocity.x += (2 * attackingPuppet.direction);
        recievingPuppet.velocity.x += (5 * recievingPuppet.direction);
    }

    // GETTERS
    public virtual int stunLength
    {
        get { return mStunLength; }
    }

    public bool attacking
    {
        get { return mAttacking; }
    }

    public virtual int attackType
    {
        get { return mAttackType; }
    }

    public virtual Vector3 knockback
    {
        get { return mKnockback; }
    }

    public virtual float damage
    {
        get { return mDamage; }
    }

    public virtual int priority
    {
        get { return mPriority; }
    }

    public virtual bool blockable
    {
        get { return mBlockable; }
    }

    public virtual bool knockdown
    {
        get { return mKnockdown; }
    }

    public bool antiAir
    {
        get { return mAntiAir; }
    }
    
    public bool antiProjectile
    {
        get { return mAntiProjectile; }
    }

    public bool hasBeenBlocked
    {
        get { return mHasBeenBlocked; }
        set { mHasBeenBlocked = value; }
    }

    public int comboChain
    {
        get { return mComboChain; }
    }
}
