/*
 * Lord Shen's losing state, inheriting LosePuppetState unchanged.
 */
using UnityEngine;

public class LordShenLoseState : LosePuppetState {
}
