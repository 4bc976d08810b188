/*
 * Uses InitState's round setup unchanged and adds no members of its own.
 */
using UnityEngine;

public class InitState_Minigame : InitState
{
    
}
