/*
 * Block state inheriting everything unchanged from BlockLowPuppetState.
 */
using UnityEngine;

public class PoBlockLowState : BlockLowPuppetState {
}
