/*
 * Gorilla high block state, which sets its block type to BLOCK_HIGH on Start.
 */
using UnityEngine;

public class GorrilaBlockState : BlockPuppetState
{
	private void Start()
	{
		mBlockType = BLOCK_HIGH;
	}
}
