/*
 * Each step moves the character controller along x by direction times speed times the fixed time
 * step.
 */
using UnityEngine;

public class LateralMovePuppetState : PuppetState
{
	public int direction;
	public float speed = 12;
	
	public override int stateType
	{
		get { return MOVE; }
	}
	
	public override void Execute(int aStep)
	{
		base.Execute(aStep);
		puppet.characterController.Move(new Vector3(direction * speed * Time.fixedDeltaTime, 0, 0));
	}
}
