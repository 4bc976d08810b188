/*
 * Keeps a list of BasicAction objects and drives them: AddAction gives each one this controller
 * and calls Enter, Execute runs every action with the world step and then destroys those that
 * asked to go, and Update calls ExecuteOffTime on each action every frame. Actions never leave the
 * list directly; they queue themselves with RemoveAction, and DestroyAction later calls Exit and
 * drops them.
 */
using UnityEngine;
using System.Collections;

public class ActionsController : EventDispatcher
{	
	//--------------------------------------
	// VARIABLES
	//--------------------------------------
	
	private ArrayList mActions;	
	private ArrayList mActionsToRemove;
	
	//--------------------------------------
	// INITIALIZE
	//--------------------------------------
	
	 public ActionsController(){}
	
	void Awake()
	{		
		// Both lists are created here, so AddAction and Execute must not run before this
		// component's Awake.
		mActions = new ArrayList();
		mActionsToRemove = new ArrayList();
	}
	
	//--------------------------------------
	// PUBLIC FUNCTIONS
	//--------------------------------------
	
	public BasicAction AddAction(BasicAction aAction, bool aRemoveCopies = false)
	{
		// check for copies
		if(aRemoveCopies==true)
		{
			int len = mActions.Count-1;
			int i;
			// Walking backward keeps the remaining indices valid when DestroyAction removes the
			// current entry.
			for (i=len; i>=0; i--)
			{
				BasicAction ba = (BasicAction)mActions[i];
				// Each existing action decides whether the new one replaces it; a true answer
				// destroys it at once, not at the next step.
				if(ba.RemoveActionCopies(aAction))
				{
					DestroyAction(ba);
				}
			}
		}
		
		// Set before Enter so an action can already reach its controller there.
		aAction.controller = this;
		
		mActions.Add(aAction);
		
		aAction.Enter();
		
		return aAction;
	}
	
	private void DestroyAction(BasicAction aAction)
	{
		aAction.Exit();
		
		int index = mActions.IndexOf(aAction);
		
		if(index>-1)
		{
			mActions.RemoveAt(index);
		}
	}
	
	public void RemoveAction(BasicAction aAction)
	{
		mActionsToRemove.Add(aAction);
	}
		
	void Update()
	{	
		// The removal list is replaced with an empty one here, once per frame, rather than in
		// Execute.
		mActionsToRemove = new ArrayList();

		int len = mActions.Count-1;
		
			if(len == -1)
			return;
			
		int i;
		for (i=len; i>=0; i--)
		{				
			BasicAction ba = (BasicAction)mActions[i];
			ba.ExecuteOffTime();
		}
	}
	
	public void Execute(int aStep)
	{
		int len = mActions.Count-1;
		
		if(len == -1)
			return;
			
		int i;	
		// Backward order means an action added by an Execute call during this loop lands past the
		// start index and first runs on the next step.
		for (i=len; i>=0; i--)
		{				
			BasicAction ba = (BasicAction)mActions[i];
			ba.Execute(aStep);
		}
		
		int index;
		// Removals queued during the loop above are applied only after every action has run, so no
		// entry shifts mid-loop.
		for (index=0; index<mActionsToRemove.Count; index++)
		{	
			BasicAction ba1 = (BasicAction)mActionsToRemove[index];
			DestroyAction(ba1);
		}
	}
}
