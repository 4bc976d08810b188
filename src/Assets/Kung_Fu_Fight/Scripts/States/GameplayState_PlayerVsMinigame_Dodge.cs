/*
 * Reuses the destroy minigame flow with dodging rules: the left puppet gains 1000 when a
 * projectile reaches the wall, and loses 1000 when it blocks one or 250 when struck. Throws are
 * spaced mTimeLeft*5+80 apart, so with 30 left the delay is 230.
 */
using UnityEngine;

public class GameplayState_PlayerVsMinigame_Dodge : GameplayState_PlayerVsMinigame_Destroy
{
	protected override void OnFlowStarted(EventObject eo){
		tutorialMessage.ResetListeners();
		TypeText("Help Po dodge the Gorilla's attacks!\nJump and duck to avoid hitting the barrels!");
		ListenForButton("StartTossin");
	}
	
	protected override void TossBarrell(){
		if(mTimeLeft > 1){
			TimerAction barellTimer = (TimerAction)ScriptableObject.CreateInstance("TimerAction");
			barellTimer.Setup((int)Mathf.Ceil(mTimeLeft*5+80), this, "TossBarrell");
			actionsController.AddAction(barellTimer, false);
			mRightPuppet.Command("QuarterCircleHalfLeftPunch");
			mRightPuppet.Command("Blank");
		}
	}
	
	/// <summary>
	/// Does the base GameplayState work (clearing listeners, refreshing health bars) directly, so
	/// the parent's score change for this event is not applied.
	/// </summary>
	protected override void ProjectileHitOpponent(EventObject eo){
		mLeftPuppet.score -= 250;
		UpdateScoreText();
		eo.target.ResetListeners();
		UpdateHealthBars();
	}
	
	protected override void ProjectileBlockedByOpponent(EventObject eo){
		mLeftPuppet.score -= 1000;
		UpdateScoreText();
		eo.target.ResetListeners();
	}
	
	protected override void ProjectileHitWall(EventObject eo){
		mLeftPuppet.score += 1000;
		UpdateScoreText();
		base.ProjectileHitWall(eo);
	}
}
