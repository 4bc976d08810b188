using UnityEngine;

public class GorrilaBlockState : BlockPuppetState
{
	private void Start()
	{
		mBlockType = 1;
	}
}
