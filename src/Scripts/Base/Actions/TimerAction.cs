/*
 * Counts its own Execute calls and, on the call where the count reaches the total, invokes the
 * optional callback by name and queues its removal.
 */
using UnityEngine;

public class TimerAction : BasicAction {
	
	protected int mCurrentTime;
	protected int mTotalTime;
	
	protected MonoBehaviour mCallbackMb;
	protected string mCallbackFunction;
	
	public void Setup(int aTime) {
		mCurrentTime = 0;
		mTotalTime = aTime;
	}

	public void Setup(int aTime, MonoBehaviour aCallbackMb, string aCallbackFunction) {
		mCurrentTime = 0;
		mTotalTime = aTime;
		
		mCallbackMb = aCallbackMb;
		mCallbackFunction = aCallbackFunction;
	}
	
	public override void Execute(int aStep) {
		// The count ignores aStep: a total of 50 fires on the 50th call, and a total of 0 or 1
		// fires on the first.
		mCurrentTime++;

		if(mCurrentTime>=mTotalTime) {
			if(mCallbackMb) {
				mCallbackMb.Invoke(mCallbackFunction, 0);
			}
			
			controller.RemoveAction(this);
		}
		
		base.Execute(aStep);
	}	
}
