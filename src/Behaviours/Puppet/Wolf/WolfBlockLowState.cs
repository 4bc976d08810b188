/*
 * Sets mBlockType to BLOCK_LOW in Start; everything else comes from BlockLowPuppetState.
 */
using UnityEngine;

public class WolfBlockLowState: BlockLowPuppetState
{
	private void Start ()
	{
		mBlockType = BLOCK_LOW;
	}
}
