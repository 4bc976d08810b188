/*
 * Lord Shen's opening state, inheriting OpenPuppetState unchanged.
 */
using UnityEngine;

public class LordShenOpenState : OpenPuppetState {
}
