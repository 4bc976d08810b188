using UnityEngine;

public class CrouchIdlePuppetState : PuppetState
{
	public int direction;
}
