/*
 * Shows the fight announcement for announceTime steps, then rings the bell, switches to fight
 * music and moves the state controller to nextState. The message animates out alongside the new
 * state and is destroyed when that animation finishes.
 */
using UnityEngine;

public class ShowFightMessageState : KungFuFightState {
	public AudioClip bellSound;
	public GameObject fightMessagePrefab;
	protected GameObject fightMessageGameObject;
	protected UIObject fightMessage;
	public KungFuFightState nextState;
	protected int mCurrentAnnounceTime;
	public int announceTime = 60;
	
	void Awake()
	{
		
	}
	
	public override void Enter()
	{
		mCurrentAnnounceTime = 0;
		
		fightMessageGameObject = (GameObject)Instantiate(fightMessagePrefab);
		fightMessage = (UIObject)fightMessageGameObject.GetComponent(typeof(UIObject));
		fightMessage.AnimateIn();
	}
	
	void ShowingComplete()
	{
		audio.clip = bellSound;
		audio.Play();
		
		Globals.CHANGETRACK(KungFuMusic.TRACK_FIGHTMUSC);
		
		fightMessage.AnimateOut();
		fightMessage.AddEventListener(this, "OnFightAnimatedOut", "onTransitionOutFinished");
		
		KungFuFightWorld.INSTANCE.stateController.ChangeState(nextState);
	}
	
	void OnFightAnimatedOut(EventObject eo)
	{
		Destroy(fightMessageGameObject);
	}
	
	/// <summary>
	/// The counter starts at zero in Enter, so with the default of 60 the message completes on the
	/// 60th Execute.
	/// </summary>
	public override void Execute (int aStep)
	{
		mCurrentAnnounceTime++;
		if(mCurrentAnnounceTime >= announceTime)
			ShowingComplete();
	}
	
	
	public override void Exit ()
	{
		
	}
}
