/*
 * Stun state whose behaviour is inherited unchanged from StunPuppetState.
 */
using UnityEngine;

public class LordShenStunState : StunPuppetState {
}
