/*
 * Adds nothing to LosePuppetState, which supplies all of its behaviour.
 */
using UnityEngine;

public class WolfLoseState : LosePuppetState
{
}
