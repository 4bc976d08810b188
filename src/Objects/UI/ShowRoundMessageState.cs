/*
 * Shows the round announcement with a random voice clip, holds it for announceTime steps, then
 * hands over to nextState while the banner animates out and is destroyed. A round counter kept
 * across entries picks the banner texture.
 */
using UnityEngine;

public class ShowRoundMessageState : KungFuFightState {
	
	public AudioClip[] roundMessageSounds;
	public GameObject showRoundMessagePrefab;
	public KungFuFightState nextState;
	protected GameObject showRoundMessageGameObject;
	protected UIObject showRoundMessage;
	protected int mCurrentAnnounceTime;
	public int announceTime = 60;
	protected int mRound;
	
	public Texture2D round2Texture;
	public Texture2D round3Texture;
	
	/// <summary>
	/// mRound resets only here, so it counts entries over this component's lifetime. Round 1 keeps
	/// the prefab's texture, rounds 2 and 3 swap in their own, and later rounds fall back to the
	/// prefab's texture.
	/// </summary>
	void Awake()
	{
		mRound = 0;
	}
	
	public override void Enter()
	{			
		showRoundMessageGameObject = (GameObject)Instantiate(showRoundMessagePrefab, showRoundMessagePrefab.transform.position, showRoundMessagePrefab.transform.rotation);
		showRoundMessage = (UIObject)showRoundMessageGameObject.GetComponent(typeof(UIObject));
		
		mRound++;
		if(mRound == 2)
		{
			showRoundMessage.guiTexture.texture = round2Texture;
		}
		
		if(mRound == 3)
		{
			showRoundMessage.guiTexture.texture = round3Texture;
		}
		
		
		mCurrentAnnounceTime = 0;
		
		showRoundMessage.AnimateIn();
		
		// Random.Range with ints excludes the upper bound, so any index it returns is valid; the
		// array needs at least one clip.
		audio.clip = roundMessageSounds[Random.Range(0, roundMessageSounds.Length)];
		audio.Play();
		
	}
	
	void ShowingComplete()
	{
		showRoundMessage.AnimateOut();
		showRoundMessage.AddEventListener(this, "OnAnimatedOut", "onTransitionOutFinished");
		
		KungFuFightWorld.INSTANCE.stateController.ChangeState(nextState);
	}
	
	void OnAnimatedOut(EventObject eo)
	{
		Destroy(showRoundMessageGameObject);
	}
	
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
