using UnityEngine;

public class WolfBlockLowState: BlockLowPuppetState
{
	private void Start ()
	{
		mBlockType = 2;
	}
}
