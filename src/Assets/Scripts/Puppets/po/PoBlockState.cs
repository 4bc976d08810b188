/*
 * Sets mBlockType to BLOCK_HIGH after base.Enter, so this value replaces whatever the base entry
 * set.
 */
using UnityEngine;

public class PoBlockState : BlockPuppetState {
	public override void Enter () {
		base.Enter ();
		mBlockType = BLOCK_HIGH;
	}
}
