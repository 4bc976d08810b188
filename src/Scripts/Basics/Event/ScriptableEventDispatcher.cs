/*
 * Gives ScriptableObject subclasses such as BasicAction the same listener registry as
 * EventDispatcher; handlers are still reached through their owner's BroadcastMessage.
 */
using UnityEngine;
using System.Collections;

/**
 * Used for ScriptableObjects only.  Read "Introduction to Scriptable Objects".
 * 
 */ 

public class ScriptableEventDispatcher : ScriptableObject
{		
	public ArrayList mListenerList = new ArrayList();
	
	public virtual void AddEventListener(MonoBehaviour aOwner, string aFunctionToInvoke, string aEventType) {
		EventObject eventObject = ScriptableObject.CreateInstance("EventObject") as EventObject;
		eventObject.Setup(aOwner, aFunctionToInvoke, aEventType, this);
		
		mListenerList.Add(eventObject);
	}
	
	public virtual void RemoveEventListener(MonoBehaviour aMonoBehaviour, string aEventType) {
		
		int len = mListenerList.Count;
		int i;
		
		EventObject curEventObject;
		
		// Walking backward lets RemoveAt drop every entry matching both owner and event type
		// without skipping one; unlike EventDispatcher, the second argument is an event type, not
		// a handler name.
		for (i=len-1; i>=0; i--) {
			
			curEventObject = mListenerList[i] as EventObject;
			
			if(aMonoBehaviour==curEventObject.monoBehaviour && aEventType==curEventObject.eventType) {
				mListenerList.RemoveAt(i);
			}
		}		
	}
	
	public void ResetListeners() {
		mListenerList = new ArrayList();
	}
	
	
	
	public virtual void DispatchEvent(string aEventName) {
		
		int len = mListenerList.Count;
		int i;
		EventObject curEventObject;
		ArrayList lListeners = (ArrayList)mListenerList.Clone();   // a handler may add or remove listeners
		
		// len is taken before the loop, so listeners added by a handler are not called in this
		// pass, and the Contains test skips those removed by an earlier handler.
		for (i=0; i<len; i++)
		{
			curEventObject = lListeners[i] as EventObject;
			
			if(curEventObject.eventType==aEventName && mListenerList.Contains(curEventObject)) {
					curEventObject.monoBehaviour.BroadcastMessage(curEventObject.eventFunction, curEventObject);
			}
			
		}		
	}	
}
