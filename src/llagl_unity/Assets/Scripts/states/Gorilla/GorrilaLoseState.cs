/*
 * Gorilla lose state, with no additions to LosePuppetState.
 */
using UnityEngine;

public class GorrilaLoseState : LosePuppetState
{
	
	
	
	
	
}
