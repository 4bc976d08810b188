/*
 * Reveals a string on a GUIText a few characters at a time, advancing only on world steps that are
 * multiples of the delay. When the revealed length reaches the whole string it shows the full
 * text, invokes the optional callback and queues its removal.
 */
using UnityEngine;

public class TypeInTextAction : BasicAction {
	
	protected GUIText mGuiText;
	
	protected int mCurrentPosition;
	
	protected int mNumLettersPerUpdate;
	protected int mDelayPerUpdate;
	
	protected string mCurrentString;
	protected string mFinalString;
	
	protected MonoBehaviour mCallbackMb;
	protected string mCallbackFunction;
	
	public GUIText typingGuiText {
		get {		
			return mGuiText;
		}
	}
	
	public void Setup(GUIText aGuiText, string aTextToType, int aNumbersPerUpdate, int aDelayPerUpdate)
	{
		mFinalString = aTextToType;
		mCurrentPosition = 0;
		mGuiText = aGuiText;
		mNumLettersPerUpdate = aNumbersPerUpdate;
		mDelayPerUpdate = aDelayPerUpdate;
	}	
	
	public void Setup(GUIText aGuiText, string aTextToType, int aNumbersPerUpdate, int aDelayPerUpdate, MonoBehaviour aCallbackMb, string aCallbackFunction)
	{
		mFinalString = aTextToType;
		mCurrentPosition = 0;
		mGuiText = aGuiText;
		mNumLettersPerUpdate = aNumbersPerUpdate;
		mDelayPerUpdate = aDelayPerUpdate;
		mCallbackMb = aCallbackMb;
		mCallbackFunction = aCallbackFunction;
	}	
	
	public override void Execute(int aStep) {
		// The test uses the global step, not steps since this action began, and mDelayPerUpdate
		// must be nonzero or the modulo throws. Example: delay 3, 2 letters, "Hello" shows "He" at
		// one multiple of 3, "Hell" at the next, then the full text.
		if(aStep%mDelayPerUpdate==0)
		{
			mCurrentPosition+=mNumLettersPerUpdate;
		
			if(mCurrentPosition<mFinalString.Length)
			{
				mCurrentString = mFinalString.Substring(0, mCurrentPosition);

				mGuiText.text = mCurrentString;
			}
			else
			{
				mGuiText.text = mFinalString;

				if(mCallbackMb) {
					mCallbackMb.Invoke(mCallbackFunction, 0);
				}
				
				controller.RemoveAction(this);
			}
		}
		
		base.Execute(aStep);
	}	
	
	public override bool RemoveActionCopies(BasicAction ba)
	{
		// Another TypeInTextAction on the same GUIText replaces this one, leaving whatever partial
		// text it had shown; each call logs which case applied.
		if(ba is TypeInTextAction)
		{
			if(((TypeInTextAction)ba).typingGuiText==mGuiText)
			{
				Debug.Log("Same Text Field");			
				return true;
			}
			else
			{
				Debug.Log("Different Text Field");			
				return false;			
			}
		}
		else
		{
			Debug.Log("Not Text Field");		
			return false;		
		}
	}
	
	
}
