/*
 * Lord Shen's walk, inheriting LateralMovePuppetState unchanged.
 */
using UnityEngine;

public class LordShenLateralMoveState : LateralMovePuppetState {
}
