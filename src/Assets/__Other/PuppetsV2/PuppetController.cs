/*
 * Keeps the puppet this controller drives and its opponent, and forwards a command to the puppet
 * only when it differs from the last one sent. SetPuppet must run before SendCommand.
 */
using UnityEngine;

public class PuppetController : EventDispatcher
{
	protected string LAST_COMMAND = "LastCommand";

	protected Puppet mPuppet;
	protected Puppet mOpponent;
	protected int LAST_COMMANDLENGTH;
	protected PuppetState mOpponentCurrentState;
	protected int mOpponentCurrentStateType;

	private void Start()
	{
		PuppetCommands.ResetCombos();
	}
	
	public void SetPuppet(Puppet aPuppet)
	{
		mPuppet = aPuppet;
	}
	
	public virtual void SetOpponent(Puppet aOpponent)
	{
		mOpponent = aOpponent;
	}
	
	public virtual void Execute(int aStep) { }
	
	/// <summary>
	/// A repeated command is not resent. LAST_COMMANDLENGTH counts consecutive repeats and drops
	/// back to 0 when a different command is forwarded.
	/// </summary>
	protected void SendCommand(string aCommand)
	{
		if (LAST_COMMAND != aCommand)
		{
			LAST_COMMANDLENGTH = 0;
			LAST_COMMAND = aCommand;

			mPuppet.Command(aCommand);
		}
    	else
		{
			LAST_COMMANDLENGTH = LAST_COMMANDLENGTH + 1;
		}
	}

}
