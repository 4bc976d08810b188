/*
 * Runs a projectile minigame: the AI-driven right puppet keeps throwing projectiles at the
 * keyboard-driven left puppet, and the left puppet's score tracks blocks and hits. Enter sets up
 * the controllers like the computer match, gives the left puppet full health and the right puppet
 * 5, then StartFlow pauses play behind a tutorial panel. Once the panel has animated in,
 * OnFlowStarted types the instructions, and the next button calls StartTossin, which unpauses play
 * and starts a TossBarrell chain that reschedules itself. While mPaused is set, Execute runs none
 * of the controllers, actions or base fight logic.
 */
using UnityEngine;
using System.Collections;

public class GameplayState_PlayerVsMinigame_Destroy : GameplayState
{
	protected PuppetController keyboardController;
	protected AIPuppetController aiController;
	
	public AudioClip[] goodJobAudio;
	public AudioClip[] badJobAudio;
	
	public UIObject tutorialMessage;
	public GUIText tutorialText;
	public UIButton nextButton;
	public GUIText scoreText;
	protected Attack mLastAttack;
	
	protected bool mPaused;
	
	public override void Enter(){
		base.Enter();
		
		Hashtable selectedOpponent = (Hashtable)Globals.GETCURRENTLEVELINFO["Opponent"];
		
		if(!keyboardController){
			keyboardController = (PuppetController)gameObject.AddComponent("KeyboardPuppetController");
		}
		if(!aiController){
			aiController = (AIPuppetController)gameObject.AddComponent((string)selectedOpponent["AIController"]);	
		}
		
		aiController.SetPuppet(mRightPuppet);
		aiController.SetOpponent(mLeftPuppet);
		
		keyboardController.SetPuppet(mLeftPuppet);
		keyboardController.SetOpponent(mRightPuppet);
		
		StartFlow();
		
		mLeftPuppet.health = Puppet.MAX_HEALTH;
		mRightPuppet.health = 5;
		mLeftPuppet.Command("Blank");
		mRightPuppet.Command("Blank");
		aiController.Execute(0);
		keyboardController.Execute(0);
		
	}
	
	// FLOW
	protected void StartFlow(){		
		Debug.Log("StartFlow");
		mPaused = true;
		HideButton();
		tutorialMessage.AnimateIn();
		ListenForScreen("OnFlowStarted");
	}
	/// <summary>
	/// Clearing the panel's listeners keeps this from running again if the panel animates in again.
	/// </summary>
	protected virtual void OnFlowStarted(EventObject eo){
		tutorialMessage.ResetListeners();
		TypeText("Lanterns are being tossed\nat Po from all directions.\nDestroy them before they hit Po!");
		ListenForButton("StartTossin");
	}	
	protected void StartTossin(EventObject eo){
		tutorialMessage.AnimateOut();
		mPaused = false;
		TossBarrell();
	}
	
	
	/// <summary>
	/// A projectile striking the player costs 250 and a blocked one earns 1000, both before the
	/// base handler clears the projectile's listeners.
	/// </summary>
	protected override void ProjectileHitOpponent(EventObject eo){
		mLeftPuppet.score -= 250;
		UpdateScoreText();
		base.ProjectileHitOpponent(eo);
	}
	
	protected override void ProjectileBlockedByOpponent(EventObject eo){
		mLeftPuppet.score += 1000;
		UpdateScoreText();
		base.ProjectileBlockedByOpponent(eo);
	}
	
	protected override void ProjectileHitWall(EventObject eo){
		UpdateScoreText();
		base.ProjectileHitWall(eo);
	}
	/// <summary>
	/// The score is floored at zero before display: 100 minus 250 shows 0.
	/// </summary>
	protected void UpdateScoreText(){
		if(mLeftPuppet.score < 0)mLeftPuppet.score = 0;
		scoreText.text = mLeftPuppet.score+"";
	}
	
	
	//Actions	
	protected virtual void TossBarrell(){
		// Each toss schedules the next after mTimeLeft*8+20: with 30 left that is 260. The chain
		// stops once the timer is at 1 or below.
		if(mTimeLeft > 1){
			TimerAction barellTimer = (TimerAction)ScriptableObject.CreateInstance("TimerAction");
			barellTimer.Setup((int)Mathf.Ceil(mTimeLeft*8+20), this, "TossBarrell");
			actionsController.AddAction(barellTimer, false);
			mRightPuppet.Command("QuarterCircleHalfLeftPunch");
			mRightPuppet.Command("Blank");
		}
	}
	
	//Audio
	
	protected void PlayRightAudio(){
		// Returns early on an empty array; Random.Range with int arguments excludes the upper
		// bound, so the index stays in range.
		if(goodJobAudio.Length == 0) return;
		audio.clip = goodJobAudio[Random.Range(0, goodJobAudio.Length)];
		audio.Play();
	}
	
	protected void PlayWrongAudio(){
		if(badJobAudio.Length == 0) return;
		audio.clip = badJobAudio[Random.Range(0, badJobAudio.Length)];
		audio.Play();
	}
	
	// TEXT / UI CONTROLLING
	protected void TypeText(string aString, string aFunction){
		TypeInTextAction typeIt = (TypeInTextAction)ScriptableObject.CreateInstance("TypeInTextAction");
		typeIt.Setup(tutorialText, aString, 1, 1, this, aFunction);
		actionsController.AddAction(typeIt, true);
	}
	/// <summary>
	/// When typing finishes, the action calls ShowButton; StartFlow hides the button until then.
	/// </summary>
	protected void TypeText(string aString){
		TypeInTextAction typeIt = (TypeInTextAction)ScriptableObject.CreateInstance("TypeInTextAction");
		typeIt.Setup(tutorialText, aString, 1, 1, this, "ShowButton");
		actionsController.AddAction(typeIt, true);
	}
	protected void ResetText(){
		tutorialText.text = string.Empty;
	}
	protected void ListenForButton(string aFunction){
		nextButton.ResetListeners();
		nextButton.AddEventListener(this, aFunction, "onMouseDown");
	}
	/// <summary>
	/// Sets pause as well as the listener, so play stays frozen until a button handler clears
	/// mPaused.
	/// </summary>
	protected void ListenForScreen(string aFunction){
		mPaused = true;
		tutorialMessage.ResetListeners();
		tutorialMessage.AddEventListener(this, aFunction, "onTransitionInFinished");
	}
	
	protected void ShowButton(){
		nextButton.gameObject.guiTexture.enabled = true;
	}
	protected void HideButton(){
		nextButton.gameObject.guiTexture.enabled = false;
	}
	
	public override void Execute(int aStep)
	{	
		
		// The left puppet's active attack is recorded even while paused.
		if(mLeftPuppet.currentState.stateType == PuppetState.ATTACK){
			AttackPuppetState attackState = (AttackPuppetState)mLeftPuppet.currentState;
			if(attackState.currentAttackFrameData.attacking){
				mLastAttack = attackState.currentAttackFrameData;
			}
		}
		// The base GameplayState.Execute does not run actionsController, so this class drives the
		// toss timers and typing actions here.
		if(!mPaused){
			aiController.Execute(aStep);
			keyboardController.Execute(aStep);
			actionsController.Execute(aStep);
			base.Execute(aStep);
		}
	}
}
