/*
 * Base for states that StateController switches between: Enter and Exit dispatch ENTER and EXIT to
 * listeners, and Execute is an empty per-step hook.
 */
using UnityEngine;

public class BasicState : EventDispatcher
{
	//--------------------------------------
	// CONSTANTS
	//--------------------------------------
	public const string EXIT = "Exit";	
	public const string ENTER = "Enter";	
	
	//--------------------------------------
	// INITIALIZE
	//--------------------------------------
	
	void Start()
	{	
	}
	
	//--------------------------------------
	// PUBLIC FUNCTiONS	
	//--------------------------------------
	
	public virtual void Enter()
	{
		// distpath event
		DispatchEvent(ENTER);
	}

	/// <summary>
	/// Called with the world step while this state is current and its controller is not paused.
	/// </summary>
	public virtual void Execute(int aStep)
	{		
	}
	
	public virtual void Exit()
	{
		// distpath event
		DispatchEvent(EXIT);
	}
}
