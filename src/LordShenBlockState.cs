/*
 * Marks this block state as a high block when Unity starts it.
 */
using UnityEngine;

public class LordShenBlockState : BlockPuppetState
{
    void Start()
    {
        mBlockType = BLOCK_HIGH;
    }
}
