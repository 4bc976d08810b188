/*
 * Gorilla win state, with no additions to WinPuppetState.
 */
using UnityEngine;

public class GorrilaWinState : WinPuppetState
{
	
}
