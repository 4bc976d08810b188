/*
 * Holds one subscription: the owner whose GameObject receives the message, the handler name, the
 * event type and the dispatcher it was added to. Each Setup overload fills target or sTarget by
 * dispatcher kind and leaves the other unset.
 */
using UnityEngine;

public class EventObject : ScriptableObject {
	
	public MonoBehaviour monoBehaviour;
	public string eventFunction;
	public string eventType;
	
	public EventDispatcher target;
	public ScriptableEventDispatcher sTarget;
	
	public void Setup(MonoBehaviour aMonoBehaviour, string aEventFunction, string aEventType, EventDispatcher aTarget)
	{
		monoBehaviour = aMonoBehaviour;
		eventFunction = aEventFunction;
		eventType = aEventType;
		target = aTarget;
	}
	
	public void Setup(MonoBehaviour aMonoBehaviour, string aEventFunction, string aEventType, ScriptableEventDispatcher aTarget)
	{
		monoBehaviour = aMonoBehaviour;
		eventFunction = aEventFunction;
		eventType = aEventType;
		sTarget = aTarget;
	}
}
