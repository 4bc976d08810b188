/*
 * Adds nothing to StunPuppetState, which supplies all of its behaviour.
 */
using UnityEngine;

public class WolfStunState : StunPuppetState
{
}
