/*
 * A block state that sets its type to low instead of high.
 */
using UnityEngine;

public class BlockLowPuppetState : BlockPuppetState
{
	public BlockLowPuppetState()
	{
		mBlockType = BLOCK_LOW;
	}
}
