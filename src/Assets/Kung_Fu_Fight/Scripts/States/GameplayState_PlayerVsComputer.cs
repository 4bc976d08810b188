/*
 * Plays a round with the keyboard driving the left puppet and an AI controller, chosen by type
 * name from the current level's opponent info, driving the right. Enter adds each controller
 * component only when none is held yet, then binds both to their puppets and opponents. Execute
 * runs both controllers before the base fight logic.
 */
using UnityEngine;
using System.Collections;

public class GameplayState_PlayerVsComputer : GameplayState
{
	protected PuppetController keyboardController;
	protected AIPuppetController aiController;
	
	private void Awake(){
	}
	
	public override void Enter(){
		base.Enter();
		
		Hashtable selectedOpponent = (Hashtable)Globals.GETCURRENTLEVELINFO["Opponent"];
		
		if(!keyboardController){
			keyboardController = (PuppetController)gameObject.AddComponent("KeyboardPuppetController");
		}
		if(!aiController){
			aiController = (AIPuppetController)gameObject.AddComponent((string)selectedOpponent["AIController"]);	
		}
		actionsController = (ActionsController)GetComponent("ActionsController");	
		
		aiController.SetPuppet(mRightPuppet);
		aiController.SetOpponent(mLeftPuppet);
		
		keyboardController.SetPuppet(mLeftPuppet);
		keyboardController.SetOpponent(mRightPuppet);
		
	}
	public override void Execute(int aStep){
		aiController.Execute(aStep);
		keyboardController.Execute(aStep);	
		base.Execute(aStep);
	}
}
