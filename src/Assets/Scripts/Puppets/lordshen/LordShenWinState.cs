/*
 * Win state whose behaviour is inherited unchanged from WinPuppetState.
 */
using UnityEngine;

public class LordShenWinState : WinPuppetState {
}
