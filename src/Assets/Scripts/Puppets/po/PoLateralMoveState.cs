/*
 * Movement state inheriting all behaviour unchanged from LateralMovePuppetState.
 */
using UnityEngine;

public class PoLateralMoveState : LateralMovePuppetState {
}
