/*
 * Each step sends theMove only when Random.Range rolls 99, one chance in 100, and otherwise sends
 * blank.
 */
using UnityEngine;

public class SingleMovePuppetController : AIPuppetController {

	public string theMove;

	public override void Execute(int aStep)
	{
		if (Random.Range(0, 100) > 98)
		{
			SendCommand(theMove);
		}
		else
		{
			SendCommand(PuppetCommands.COMMAND_BLANK);
		}
	}


}
