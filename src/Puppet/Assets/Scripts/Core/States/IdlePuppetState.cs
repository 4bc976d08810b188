/*
 * The idle state, which keeps PuppetState's behaviour unchanged.
 */
using UnityEngine;

public class IdlePuppetState : PuppetState
{
}
