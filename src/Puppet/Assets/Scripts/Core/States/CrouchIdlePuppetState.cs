/*
 * Crouching halves the controller's height and center on Enter and doubles them on Exit, so the
 * calls must pair.
 */
using UnityEngine;

public class CrouchIdlePuppetState : PuppetState
{
	public int direction;

	public override void Enter()
	{
		base.Enter();
		puppet.characterController.height *= 0.5f;
		puppet.characterController.center *= 0.5f;
	}

	public override void Exit()
	{
		puppet.characterController.height *= 2;
		puppet.characterController.center *= 2;
		base.Exit();
	}
}
