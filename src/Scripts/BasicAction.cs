/*
 * Base for actions run by ActionsController, which sets controller and then calls Enter, Execute
 * each world step, ExecuteOffTime each frame and Exit on removal.
 */
using UnityEngine;

public class BasicAction : ScriptableEventDispatcher
{
	public const string ENTER = "Enter";
	public const string EXIT = "Exit";

	public ActionsController controller;

	public virtual void Enter()
	{
		DispatchEvent(ENTER);
	}

	public virtual void Execute(int aStep)
	{		
	}

	public virtual void ExecuteOffTime()
	{		
	}

	public virtual void Exit()
	{
		DispatchEvent(EXIT);
	}
	
	protected virtual void RemoveActionFromController()
	{
		controller.RemoveAction(this);
	}

	/// <summary>
	/// Returning true tells AddAction to destroy this action in favour of ba.
	/// </summary>
	public virtual bool RemoveActionCopies(BasicAction ba)
	{
		return false;
	}
}
