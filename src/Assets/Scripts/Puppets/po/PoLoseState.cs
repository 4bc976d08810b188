/*
 * Lose state inheriting all behaviour unchanged from LosePuppetState.
 */
using UnityEngine;

public class PoLoseState : LosePuppetState {
}
