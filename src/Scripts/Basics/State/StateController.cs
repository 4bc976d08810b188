/*
 * Holds the current BasicState and forwards each world step to it unless paused; ChangeState calls
 * Exit on the old state before Enter on the new one.
 */
using UnityEngine;

public class StateController : EventDispatcher
{
	public BasicState state;
	
	public GameObject go;

	protected bool mPaused;
	
	void Start() {
		mPaused = false;
	}

	void Awake()
	{	
		go = this.gameObject;
	}

	public void Pause()
	{
		mPaused = true;
	}

	public void UnPause()
	{
		mPaused = false;
	}

	public void Execute(int aStep)
	{
		if (state && !mPaused)
		{			
			state.Execute(aStep);
		}
	}
	
	public void ChangeState(string aState)
	{
		if(state)
		{
			state.Exit();
		}
		
		// Looks the state up by component type name on go; if none is found, state becomes null
		// and later steps do nothing.
		state = go.GetComponent(aState) as BasicState;
		
		if(state)
		{
			state.Enter();
		}
	}	
	
	public void ChangeState(BasicState aState)
	{
		if(state)
		{
			state.Exit();
		}
		
		state = aState;
		
		if(state)
		{
			state.Enter();
		}
	}	
}
