/*
 * Plays an in and an out animation for a UI panel and reacts to four transition hooks: the start
 * hooks pause every button and play the matching clip, the in-finished hook unpauses them, and
 * each hook dispatches its event. Buttons stay paused after an out-transition until an
 * in-transition finishes.
 */
using UnityEngine;

public class UIObject : EventDispatcher
{
	//--------------------------------------
	// CONSTANTS
	//--------------------------------------
	
	public const string ONTRANSITIONINSTARTED = "onTransitionInStarted";
	public const string ONTRANSITIONINFINISHED = "onTransitionInFinished";		
	public const string ONTRANSITIONOUTSTARTED = "onTransitionOutStarted";	
	public const string ONTRANSITIONOUTFINISHED = "onTransitionOutFinished";	
	
	//--------------------------------------
	// VARIABLES
	//--------------------------------------
	
	public AudioClip onTransitionInAudio;
	public AudioClip onTransitionOutAudio;	
	public UIButton[] buttons;
	public string animationInName;
	public string animationOutName;
	public float animationInSpeed = 1.0f;
	public float animationOutSpeed = 1.0f;
	public bool autoAnimateIn = true;
	
	//--------------------------------------
	// INITIALIZE
	//--------------------------------------
	
	void Awake()
	{
		// With autoAnimateIn off, the panel is animated in only by a later AnimateIn call.
		if(autoAnimateIn)
		{
			AnimateIn();
		}
		else
		{
			OnHide();
		}
		
		// AnimateIn above has already run; the AudioSource is only needed by the hooks that play
		// clips.
		if(onTransitionInAudio || onTransitionOutAudio) {
			if(!audio) {
				gameObject.AddComponent(typeof(AudioSource));
			}
		}		
		
		// Both names must match clips on the Animation, since the indexer returns null for an
		// unknown name and setting speed then throws.
		animation[animationInName].speed = animationInSpeed;
		animation[animationOutName].speed = animationOutSpeed;
	}
	
	//--------------------------------------
	// PUBLIC FUNCTIONS
	//--------------------------------------
	
	public void OnTransitionInStarted()
	{
		for (int i=0; i<buttons.Length;i++)
		{
			buttons[i].Pause();
		}
		
		if(onTransitionInAudio)
		{
			audio.clip = onTransitionInAudio;
			audio.Play();
		}
		
		DispatchEvent(ONTRANSITIONINSTARTED);
	}
	
	public void OnTransitionInFinished()
	{
		for (int i=0; i<buttons.Length;i++)
		{
			buttons[i].UnPause();
		}
		
		animation.Stop();
		
		DispatchEvent(ONTRANSITIONINFINISHED);
	}
	
	public void OnTransitionOutStarted()
	{
		for (int i=0; i<buttons.Length;i++)
		{
			buttons[i].Pause();
		}
		
		if(onTransitionOutAudio)
		{
			audio.clip = onTransitionOutAudio;
			audio.Play();
		}
		
		DispatchEvent(ONTRANSITIONOUTSTARTED);
	}
	
	public void OnTransitionOutFinished()
	{
		OnHide();
		
		DispatchEvent(ONTRANSITIONOUTFINISHED);
		
		animation.Stop();
	}
	
	public void AnimateIn()
	{
		OnShow();
		
		animation.Play(animationInName);
	}
	
	public void AnimateOut()
	{
		animation.Play(animationOutName);
	}
	
	public void OnHide()
	{
	}
	
	public void OnShow()
	{
	}
}
