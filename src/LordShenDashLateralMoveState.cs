/*
 * Lord Shen's dash, inheriting DashLateralMovePuppetState unchanged.
 */
using UnityEngine;

public class LordShenDashLateralMoveState : DashLateralMovePuppetState {
}
