/*
 * Sets mBlockType to BLOCK_HIGH in Start; everything else comes from BlockPuppetState.
 */
using UnityEngine;

public class WolfBlockState : BlockPuppetState
{
	void Start ()
	{
		mBlockType = BLOCK_HIGH;
	}
}
