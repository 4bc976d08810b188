using UnityEngine;

/// <summary>
/// Frame data for an attack frame. OnEnable sets the frame type to FRAME_ATTACKING, so every
/// instance reports itself as attacking.
/// </summary>
public class AttackFrameData : FrameData
{
	public const int ATTACKTYPE_HIGH = 1;
	public const int ATTACKTYPE_LOW = 2;

	//Know how much damage we do (think street fighter style)
	//LP = 1
	//MP = 5
	//HP = 10
	public const int DAMAGE_LIGHT = 1;
	public const int DAMAGE_MEDIUM = 5;
	public const int DAMAGE_HIGH = 10;

	//How far to knockback upon attacking
	public const int KNOCKBACK_SHORT = 8;
	public const int KNOCKBACK_MEDIUM = 20;
	public const int KNOCKBACK_LONG = 75;

	//How long to freeze others in place
	public const int PRIORITY_LOW = 1;
	public const int PRIORITY_MEDIUM = 5;
	public const int PRIORITY_HIGH = 10;

	//How long the opponent freezes when hit
	public const int STUN_LOW = 15;
	public const int STUN_MEDIUM = 20;
	public const int STUN_HIGH = 25;

	public const int ATTACKHEIGHT_LOW = 0;
	public const int ATTACKHEIGHT_HIGH = 1;

	public float stun;
	public Vector3 knockback;
	public int height;
	public int priority;
	public bool knockdown;

	/// <summary>
	/// Sets all five attack values in one call. The argument order puts priority before height,
	/// while the fields list height first.
	/// </summary>
	private void Setup(float aStun, Vector3 aKnockback, int aPriority, int aHeight, bool aKnockdown)
	{
		stun = aStun;
		knockback = aKnockback;
		height = aHeight;
		priority = aPriority;
		knockdown = aKnockdown;
	}

	/// <summary>
	/// Runs each time the object is enabled and replaces any stored mFrameType with
	/// FRAME_ATTACKING.
	/// </summary>
	private void OnEnable()
	{
		mFrameType = FrameData.FRAME_ATTACKING;
	}
}
