/*
 * Gorilla low block state, which sets its block type to BLOCK_LOW on Start.
 */
using UnityEngine;

public class GorrilaBlockLowState : BlockLowPuppetState
{
	private void Start()
	{
		mBlockType = BLOCK_LOW;
	}
}
