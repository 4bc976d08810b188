using UnityEngine;

public class PoBlockState : BlockPuppetState {
	public override void Enter () {
		base.Enter ();
		mBlockType = 1;
	}
}
