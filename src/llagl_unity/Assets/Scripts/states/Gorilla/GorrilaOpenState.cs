/*
 * Gorilla intro state, with no additions to OpenPuppetState.
 */
using UnityEngine;

public class GorrilaOpenState : OpenPuppetState
{
}
