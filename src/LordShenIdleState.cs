/*
 * Lord Shen's idle, inheriting IdlePuppetState unchanged.
 */
using UnityEngine;

public class LordShenIdleState : IdlePuppetState {
}
