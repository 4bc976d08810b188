/*
 * Counts the GUIText number down by the amount on each Execute, clamping at the end value, then
 * invokes the optional callback and queues its own removal; unlike counting up, it plays no audio.
 */
using UnityEngine;

public class CountDownNumberAction : CountUpNumberAction {
	
	public override void Execute(int aStep) {
		
		mCurrentNumber -= mAdditionAmount;
		
		if(mCurrentNumber<=mNumberToEndAt) {
			mCurrentNumber = mNumberToEndAt;
			
			mGuiText.text = mCurrentNumber + "";
			
			if(mCallbackMb) {
				mCallbackMb.Invoke(mCallbackFunction, 0);
			}
			
			controller.RemoveAction(this);
		}
		else
		{
			mGuiText.text = mCurrentNumber + "";
		}	
	}	
}
