/*
 * Base data for one animation frame, tagged with a frame type code in mFrameType, which subclasses
 * set and frameType exposes read-only.
 */
using UnityEngine;

public class FrameData : ScriptableEventDispatcher
{
	//Frame Types
	public const int FRAME_ATTACKSTARTUP = 1;
	public const int FRAME_ATTACKING = 2;
	public const int FRAME_ATTACKRECOVERY = 3;
	public const int FRAME_BLOCKING = 9;
	public const int FRAME_BLOCKRECOVERY = 10;
	public const int FRAME_BLOCKSTARTUP = 6;
	public const int FRAME_BLOCKBLOCK = 7;
	public const int FRAME_IDLEIDLE = 8;

	public int mFrameType;

	public int frameType { get { return mFrameType; } }
}
