/*
 * Adds nothing to IdlePuppetState, which supplies all of its behaviour.
 */
using UnityEngine;

public class WolfIdleState : IdlePuppetState
{
}
