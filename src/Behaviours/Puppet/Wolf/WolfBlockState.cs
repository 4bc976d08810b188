using UnityEngine;

public class WolfBlockState : BlockPuppetState
{
	void Start ()
	{
		mBlockType = 1;
	}
}
