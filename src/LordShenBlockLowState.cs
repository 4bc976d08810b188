/*
 * Marks this block state as a low block when Unity starts it.
 */
using UnityEngine;

public class LordShenBlockLowState : BlockLowPuppetState
{
    void Start()
    {
        mBlockType = BLOCK_LOW;
    }
}
