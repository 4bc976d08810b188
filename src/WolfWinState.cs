/*
 * Wolf's win state, inheriting all behaviour from WinPuppetState.
 */
using UnityEngine;

public class WolfWinState : WinPuppetState
{
}
