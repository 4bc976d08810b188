/*
 * Shows an integer on a GUIText and raises it by a fixed amount each time the controller calls
 * Execute. Enter shows the start value; once the value reaches or passes the end it is clamped,
 * the optional callback is invoked by name and the action queues its removal. While counting, the
 * optional AudioSource is restarted with the clip whenever it has stopped.
 */
using UnityEngine;

public class CountUpNumberAction : BasicAction {
	
	protected GUIText mGuiText;
	
	protected int mAdditionAmount;
	
	protected int mNumberToStartFrom;
	protected int mNumberToEndAt;
	
	protected int mCurrentNumber;
	
	protected MonoBehaviour mCallbackMb;
	protected string mCallbackFunction;
	
	protected AudioClip mAudioClip;
	protected AudioSource mAudioSource;
	
	public GUIText typingGuiText {
		get {		
			return mGuiText;
		}
	}
	
	/// <summary>
	/// A Setup overload must run before AddAction, since Enter writes mCurrentNumber to mGuiText.
	/// </summary>
	public virtual void Setup(GUIText aGuiText, int aNumberToStartFrom, int aNumberToEndAt, int aAdditionAmount)
	{
		mGuiText = aGuiText;
		mNumberToStartFrom = aNumberToStartFrom;
		mNumberToEndAt = aNumberToEndAt;
		mAdditionAmount = aAdditionAmount;
		mCurrentNumber = aNumberToStartFrom;
	}	
	
	public virtual void Setup(GUIText aGuiText, int aNumberToStartFrom, int aNumberToEndAt, int aAdditionAmount, MonoBehaviour aCallbackMb, string aCallbackFunction)
	{
		mGuiText = aGuiText;
		mNumberToStartFrom = aNumberToStartFrom;
		mNumberToEndAt = aNumberToEndAt;
		mAdditionAmount = aAdditionAmount;
		mCallbackMb = aCallbackMb;
		mCallbackFunction = aCallbackFunction;
		mCurrentNumber = aNumberToStartFrom;
	}

	public virtual void Setup(GUIText aGuiText, int aNumberToStartFrom, int aNumberToEndAt, int aAdditionAmount, AudioSource aAudioSource, AudioClip aAudioClip, MonoBehaviour aCallbackMb, string aCallbackFunction)
	{
		mGuiText = aGuiText;
		mNumberToStartFrom = aNumberToStartFrom;
		mNumberToEndAt = aNumberToEndAt;
		mAdditionAmount = aAdditionAmount;
		mCallbackMb = aCallbackMb;
		mCallbackFunction = aCallbackFunction;
		mCurrentNumber = aNumberToStartFrom;
		
		mAudioSource = aAudioSource;
		mAudioClip = aAudioClip;
	}	
	
	public override void Enter () {
		base.Enter();
		
		mGuiText.text = mCurrentNumber + "";
	}		
	
	public override void Execute(int aStep) {
		
		// Example: start 0, end 10, amount 3 shows 3, 6, 9, then 12 is clamped to 10 on the fourth
		// step. If the start is already at or past the end, the first step clamps and finishes.
		mCurrentNumber += mAdditionAmount;
		
		if(mCurrentNumber>=mNumberToEndAt) {
			mCurrentNumber = mNumberToEndAt;
			
			mGuiText.text = mCurrentNumber + "";
			
			// Unity objects test false when unassigned or destroyed, so the callback is optional.
			if(mCallbackMb) {
				mCallbackMb.Invoke(mCallbackFunction, 0);
			}
			
			controller.RemoveAction(this);
		}
		else
		{
			if(mAudioSource && !mAudioSource.isPlaying)
			{
				mAudioSource.clip = mAudioClip;
				mAudioSource.Play();
			}
			
			mGuiText.text = mCurrentNumber + "";
		}	
	}	
	
	public override bool RemoveActionCopies(BasicAction ba)
	{
		// Only a new TypeInTextAction on the same GUIText counts as a copy; the text then jumps to
		// the end number before this action is destroyed.
		if(ba is TypeInTextAction)
		{
			if(((TypeInTextAction)ba).typingGuiText==mGuiText)
			{
				mGuiText.text = mNumberToEndAt + "";
				return true;
			}
			else
			{
				return false;			
			}
		}
		else
		{
			return false;		
		}
	}
	
}
