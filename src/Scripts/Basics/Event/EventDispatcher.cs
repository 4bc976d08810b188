/*
 * Lets a MonoBehaviour announce named events: AddEventListener records an EventObject for an
 * owner, handler name and event type, and DispatchEvent calls BroadcastMessage on each matching
 * owner with that EventObject as the argument. No duplicate check is made, so the same listener
 * added twice is called twice.
 */
using UnityEngine;
using System.Collections;

public class EventDispatcher : MonoBehaviour
{		
	public ArrayList mListenerList = new ArrayList();
	
	public virtual void AddEventListener(MonoBehaviour aOwner, string aFunctionToInvoke, string aEventType)
	{
		EventObject eventObject = ScriptableObject.CreateInstance("EventObject") as EventObject;
		eventObject.Setup(aOwner, aFunctionToInvoke, aEventType, this);
		
		mListenerList.Add(eventObject);
	}
	
	public virtual void RemoveEventListener(MonoBehaviour aMonoBehaviour, string aFunctionToInvoke)
	{		
		int i;
		EventObject curEventObject;
		for (i=0; i<mListenerList.Count; i++)
		{
			curEventObject = (EventObject)mListenerList[i];
			// Matches on owner and handler name only, whatever the event type, and removes just
			// the first match.
			if(aMonoBehaviour==curEventObject.monoBehaviour && aFunctionToInvoke==curEventObject.eventFunction) {
				mListenerList.RemoveAt(i);
				return;
			}
		}		
	}
	
	public void ResetListeners() {
		mListenerList = new ArrayList();
	}	
	
	public virtual void DispatchEvent(string aEventName)
	{
		int i;
		EventObject curEventObject;
		ArrayList lListeners = (ArrayList)mListenerList.Clone();   // a handler may add or remove listeners
		for (i=0; i<lListeners.Count; i++)
		{
			// Skips listeners removed by an earlier handler in this pass; listeners added during
			// the pass wait for the next dispatch.
			if(!mListenerList.Contains(lListeners[i]))
				continue;
			
			curEventObject = lListeners[i] as EventObject;
			if(curEventObject.eventType==aEventName){
				curEventObject.monoBehaviour.BroadcastMessage(curEventObject.eventFunction, curEventObject);
			}
		}		
	}	
}
