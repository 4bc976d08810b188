/*
 * Gorilla stun state, with no additions to StunPuppetState.
 */
using UnityEngine;

public class GorrilaStunState : StunPuppetState
{
}
