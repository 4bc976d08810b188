/*
 * Crouch state inheriting all behaviour unchanged from CrouchIdlePuppetState.
 */
using UnityEngine;

public class PoCrouchIdleState : CrouchIdlePuppetState {
}
