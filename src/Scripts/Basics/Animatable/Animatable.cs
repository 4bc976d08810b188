/*
 * Hides its GameObject, and the optional camera's, on Awake; Animate shows them again and plays
 * the Animation, and AnimationComplete dispatches EVENT_ANIMATIONCOMPLETE to listeners.
 */
using UnityEngine;

public class Animatable  : EventDispatcher {
	
	public const string EVENT_ANIMATIONCOMPLETE = "animationComplete";
	
	public	Camera aCamera;	
	public	Animation aAnimation;
	
	public bool hasCamera {
		get {
			// Unity objects test false when unassigned or destroyed.
			if(aCamera){
				return true;
			}
			else
			{
				return false;
			}
		}
	}
	
	public Camera theCamera {
		get {
			return aCamera;
		}
	}
	
	void Awake () {
		gameObject.active = false;
		
		if(hasCamera)
			aCamera.gameObject.active = false;
	}
	
	public void Animate()
	{
		gameObject.active = true;
		
		if(hasCamera)
			aCamera.gameObject.active = true;
		
		aAnimation.Play();		
	}
	
	public void AnimationComplete()
	{
		DispatchEvent(EVENT_ANIMATIONCOMPLETE);
	}
}
