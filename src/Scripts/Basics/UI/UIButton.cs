/*
 * Turns mouse events on a GUITexture into sounds, texture swaps and dispatched events. Start
 * remembers the starting texture as the normal one and adds an AudioSource when a clip is set and
 * none exists. While paused, the mouse handlers do nothing, but Select, DeSelect and Reset still
 * work.
 */
using UnityEngine;

public class UIButton : EventDispatcher
{
	//--------------------------------------
	// CONSTANTS
	//--------------------------------------
	
	public const string ONMOUSEDOWN = "onMouseDown";
	public const string ONMOUSEOVER = "onMouseOver";
	public const string ONMOUSEOUT = "onMouseOut";
	
	//--------------------------------------
	// VARIABLES
	//--------------------------------------
	
	public AudioClip onMouseOverAudio;
	public AudioClip onMouseDownAudio;
	public Texture onRolloverTexture;
	public Texture onDownTexture;
	public Texture onSelectedTexture;
	public Texture resetTexture;
		
	protected bool mPaused;
	protected bool mSelected;
	/// <summary>
	/// Starts as the texture shown at Start and is replaced by resetTexture in Reset.
	/// </summary>
	protected Texture onNormalTexture;	
	
	//--------------------------------------
	// INITIALIZE
	//--------------------------------------
	
	void Start()
	{			
		onNormalTexture = guiTexture.texture;
		
		if(!audio) {
			if(onMouseOverAudio || onMouseDownAudio) {
				gameObject.AddComponent(typeof(AudioSource));
			}
		}
	}
	
	//--------------------------------------
	// PROTECTED FUNCTIONS
	//--------------------------------------
	
	protected virtual void OnMouseDown()
	{
		if(mPaused) {
			return;
		}
		
		if(onMouseDownAudio)
		{
			audio.clip = onMouseDownAudio;
			audio.Play();
		}
		
		DispatchEvent(ONMOUSEDOWN);
		
		ChangeTexture(onDownTexture);
	}
	
	protected virtual void OnMouseEnter()
	{
		if(mPaused) {
			return;
		}
		
		if(onMouseOverAudio)
		{
			audio.clip = onMouseOverAudio;
			audio.Play();
		}
		
		DispatchEvent(ONMOUSEOVER);
		
		ChangeTexture(onRolloverTexture);
	}
	
	protected virtual void OnMouseExit()
	{		
		if(mPaused) {
			return;
		}
		
		DispatchEvent(ONMOUSEOUT);
		
		// Leaving restores the selected texture while selected, otherwise the normal one; no sound
		// plays on exit.
		if(mSelected)
		{
			ChangeTexture(onSelectedTexture);
		}
		else
		{
			ChangeTexture(onNormalTexture);
		}
	}
	
	protected virtual void ChangeTexture(Texture aNewTexture)
	{
		// A null texture leaves the current one in place, so unset rollover, down or selected
		// textures simply skip that change.
		if(aNewTexture) {
			guiTexture.texture = aNewTexture;
		}
	}
	
	//--------------------------------------
	// PUBLIC FUNCTIONS
	//--------------------------------------
	
	public virtual void Select()
	{
		mSelected = true;
		ChangeTexture(onSelectedTexture);
	}
	
	public virtual void DeSelect()
	{
		mSelected = false;
		ChangeTexture(onNormalTexture);
	}
	
	public virtual void Reset()
	{
		mPaused = false;	
		mSelected = false;	
		// If resetTexture is unset, the normal texture becomes null and later exits or DeSelect
		// calls no longer change the texture.
		onNormalTexture = resetTexture;
		ChangeTexture(onNormalTexture);		
	}	
		
	public virtual void Pause()
	{
		mPaused = true;
	}
	
	public virtual void UnPause()
	{
		mPaused = false;
	}
}
