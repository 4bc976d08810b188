/*
 * Declares no members, so it behaves exactly like KungFuFightWorld, which it extends.
 */
using UnityEngine;

public class KungFuFightGameplayWorld : KungFuFightWorld
{
}
