/*
 * Idle state inheriting all behaviour unchanged from IdlePuppetState.
 */
using UnityEngine;

public class PoIdleState : IdlePuppetState {
}
