/*
 * An attack state that adds a projectile prefab and its offset, and no behaviour.
 */
using UnityEngine;

public class AttackProjectileState : AttackPuppetState
{
	public GameObject projectilePrefab;
	public Vector3 projectileOffset;
}
