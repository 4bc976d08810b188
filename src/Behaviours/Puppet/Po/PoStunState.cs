/*
 * Adds nothing to StunPuppetState; the base class supplies all behaviour.
 */
using UnityEngine;

public class PoStunState : StunPuppetState
{

}
