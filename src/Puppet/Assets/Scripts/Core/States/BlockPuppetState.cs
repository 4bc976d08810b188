/*
 * A block state whose type is high unless a subclass constructor sets another, such as low.
 */
using UnityEngine;

public class BlockPuppetState : PuppetState
{
	public const int BLOCK_HIGH = 1;
	public const int BLOCK_LOW = 2;
	
	protected int mBlockType = BLOCK_HIGH;
	
	public int blockType
	{
		get { return mBlockType; }
	}
	
	public override int stateType
	{
		get { return BLOCK; }
	}
}
