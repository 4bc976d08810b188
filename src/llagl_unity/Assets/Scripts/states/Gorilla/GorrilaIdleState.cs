/*
 * Gorilla idle state, with no additions to IdlePuppetState.
 */
using UnityEngine;

public class GorrilaIdleState : IdlePuppetState
{	
	
	
}
