/*
 * Lord Shen's crouch idle, inheriting CrouchIdlePuppetState unchanged.
 */
using UnityEngine;

public class LordShenCrouchIdleState : CrouchIdlePuppetState {
}
