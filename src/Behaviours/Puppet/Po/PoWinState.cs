/*
 * Adds nothing to WinPuppetState; the base class supplies all behaviour.
 */
using UnityEngine;

public class PoWinState : WinPuppetState
{
}
