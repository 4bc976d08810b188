/*
 * Drives the game loop: Awake stores this as INSTANCE and enters firstState, and each FixedUpdate,
 * unless paused, increments steps and passes it to the state controller, then the actions
 * controller.
 */
using UnityEngine;

public class BasicWorld : MonoBehaviour
{
	public static BasicWorld INSTANCE;
	
	public StateController stateController;
	public ActionsController actionsController;
	
	public BasicState firstState;
	
	public int steps;
	
	public bool mPaused;
	
	//--------------------------------------
	// INITIALIZE
	//--------------------------------------
	protected virtual void Awake () {
		
		INSTANCE = this;
		
		stateController.ChangeState(firstState);
	}

	//--------------------------------------
	// UPDATE THE GAME WORLD
	//--------------------------------------
	protected virtual void FixedUpdate () {
		
		if(!mPaused) {
			// steps starts from its serialized value, 0 by default, so the first step passed on is
			// 1.
			steps++;
			
			if(stateController) {
				stateController.Execute(steps);
			}

			if(actionsController) {
				actionsController.Execute(steps);
			}
		}		
	}
}
