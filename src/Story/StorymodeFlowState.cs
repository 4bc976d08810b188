/*
 * Runs a story-mode scene as a queue of StoryModeState steps, played through a StateController
 * added to this GameObject. Each step is handed the puppets, camera and actions controller, and
 * then either waits for a stateFinished event or lets the next step start at once. Builder methods
 * append steps at runtime, and ShowMessage drives the popup sequence that a message step waits on.
 * When the queue is empty, the black screen fades and the level's stage scene loads.
 */
using UnityEngine;
using System.Collections;

public class StorymodeFlowState : KungFuFightState
{
	public Puppet leftPuppet;
	public Puppet rightPuppet;
	public Camera gameCamera;
	public UIObject popup;
	public StoryModeState[] storyModeStates;
	protected int mCurrentStoryModeStateIndex;
	protected int mCurrentStoryModeStateStep;
	protected StoryModeState mCurrentStoryModeState;
	protected StateController mSubstateController;
	protected ActionsController mActionsController;
	protected GUIText messageText;
	protected UIButton nextButton;
	protected string message;
	
	protected UIObject blackScreen;
	
	
	public StorymodeFlowState()
	{

	}
	
	void Awake()
	{		
		// The substate controller is created here, so Awake must run before Enter; the
		// ActionsController must already exist on this object.
		mSubstateController = (StateController)gameObject.AddComponent(typeof(StateController));
		mActionsController = (ActionsController)gameObject.GetComponent(typeof(ActionsController));
	}
	
	/// <summary>
	/// Each builder adds its step as a component on this GameObject and appends it to the end of
	/// the queue, so steps play in the order they are built.
	/// </summary>
	protected void AddWaitState(bool aWaitForComplete, int aCommandLength)
	{
		WaitSMState wsms = (WaitSMState)gameObject.AddComponent(typeof(WaitSMState));
		wsms.waitForComplete = aWaitForComplete;
		wsms.commandLength = aCommandLength;
		AddStoryModeStateToStoreModeStates(wsms);
	}
	
	protected void AddCommandPuppetState(bool aWaitForComplete, int aCommandLength,string aLeftPuppetCommand, string aRightPuppetCommand)
	{
		CommandPuppetSMState cpsms = (CommandPuppetSMState)gameObject.AddComponent(typeof(CommandPuppetSMState));
		cpsms.waitForComplete = aWaitForComplete;
		cpsms.leftPuppetCommand = aLeftPuppetCommand;
		cpsms.rightPuppetCommand = aRightPuppetCommand;
		cpsms.commandLength = aCommandLength;
		AddStoryModeStateToStoreModeStates(cpsms);
	}
	
	/// <summary>
	/// Message steps always wait, because they finish only when the popup closes and OnAnimatedOut
	/// calls StateComplete.
	/// </summary>
	protected void AddShowMessageState(string aMessage)
	{
		ShowMessageSMState smsms = (ShowMessageSMState)gameObject.AddComponent(typeof(ShowMessageSMState));
		smsms.waitForComplete = true;
		smsms.message = aMessage;
		AddStoryModeStateToStoreModeStates(smsms);
	}
	
	protected void AddAnimateCameraState(bool aWaitForComplete, int aCommandLength, string aCameraAnimation)
	{
		AnimateCameraState acsms = (AnimateCameraState)gameObject.AddComponent(typeof(AnimateCameraState));
		acsms.waitForComplete = aWaitForComplete;
		acsms.commandLength = aCommandLength;
		acsms.cameraAnimationName = aCameraAnimation;
		AddStoryModeStateToStoreModeStates(acsms);
	}
	
	/// <summary>
	/// Grows the array by copying it into one a slot longer, e.g. three steps become four with sms
	/// at index 3; storyModeStates must not be null.
	/// </summary>
	protected void AddStoryModeStateToStoreModeStates(StoryModeState sms)
	{
		StoryModeState[] tempStoryModeStates = new StoryModeState[storyModeStates.Length+1];
		
		for(int i=0;i<storyModeStates.Length;i++)
		{
			tempStoryModeStates[i] = storyModeStates[i];
		}
		
		tempStoryModeStates[storyModeStates.Length] = sms;
		
		storyModeStates = tempStoryModeStates;
	}
		
	void NextState()
	{
		// The finishing step's listeners are cleared so that it no longer calls
		// OnSubstateFinished.
		if(mCurrentStoryModeState)
		{
			mCurrentStoryModeState.ResetListeners();
		}
		
		if(mCurrentStoryModeStateIndex < storyModeStates.Length)
		{
			// on to the next step first: a step that does not wait starts the one after it at once
			mCurrentStoryModeState = storyModeStates[mCurrentStoryModeStateIndex];
			mCurrentStoryModeStateIndex++;
			ChangeState(mCurrentStoryModeState);
			
			Debug.Log("NextState" + mCurrentStoryModeState);
		}
		else
		{			
			// With no steps left, the black screen animates out as a fade, and OnBlackScreenOut
			// then loads the stage.
			blackScreen.gameObject.active = true;
			blackScreen.AnimateOut();
			blackScreen.AddEventListener(this, "OnBlackScreenOut", "onTransitionOutFinished");
			Debug.Log("States Complete Homie!");
		}
	}
	
	void OnBlackScreenOut(EventObject eo)
	{
		blackScreen.ResetListeners();
		
		// The scene name comes from the Stage table's StageName entry in Globals' current level
		// info.
		Hashtable currentLevelInfo = Globals.GETCURRENTLEVELINFO;
		Hashtable stageInfo = (Hashtable)currentLevelInfo["Stage"];
		Globals.LOADSCENE((string)stageInfo["StageName"]);
	}
	
	StoryModeState ChangeState(StoryModeState sms)
	{
		// Steps are counted per substate, starting at 1 on the first Execute after this reset.
		mCurrentStoryModeStateStep = 0;
		
		// References are set before the controller receives the step, so the step has them from
		// its first call.
		sms.leftPuppet = leftPuppet;
		sms.rightPuppet = rightPuppet;
		sms.gameCamera = gameCamera;
		sms.actionsController = mActionsController;
		sms.flowState = this;
		
		// Only waiting steps listen, and the listener is attached before ChangeState, so a step
		// that finishes during its entry is still heard.
		if(sms.waitForComplete)
			sms.AddEventListener(this, "OnSubstateFinished", "stateFinished");
		
		mSubstateController.ChangeState(sms);
		
		
		// A non-waiting step advances at once by recursing into NextState; a run of such steps
		// ends at the next waiting step or at the end of the queue.
		if(!sms.waitForComplete)
			NextState();
		
		return sms;
	}
	
	void OnSubstateFinished(EventObject eo)
	{
		NextState();
	}
	
	public override void Enter ()
	{
		Globals.CHANGETRACK(KungFuMusic.TRACK_STORYMODE);
		
		FadeInState fadeInState = (FadeInState)GetComponent(typeof(FadeInState));
		blackScreen = fadeInState.blackScreen;
		
		leftPuppet.ChangeDirection(-1);
		rightPuppet.ChangeDirection(1);		
		
		Transform nb = popup.transform.Find("Button_Next");
		messageText = popup.transform.Find("Text_TextBlock").guiText;
		nextButton = (UIButton)nb.GetComponent(typeof(UIButton));
		
		// blackScreen and the popup references must be set before this, because an empty queue
		// starts the fade-out immediately.
		NextState();
		
		base.Enter();
	}
	
	public override void Execute (int aStep)
	{		
		// The per-substate counter, not aStep, is passed down, so each step sees its own count.
		mCurrentStoryModeStateStep++;
		mSubstateController.Execute(mCurrentStoryModeStateStep);
		base.Execute (aStep);
	}
	
	public override void Exit ()
	{
		base.Exit ();
	}

	/// <summary>
	/// Called by a message step. The popup animates in, the text types in, the Next button shows,
	/// and a click animates the popup out and completes the current step.
	/// </summary>
	public virtual void ShowMessage(string aMessage)
	{
		Debug.Log("ShowMessage");
		message = aMessage;
		popup.AnimateIn();
		ListenForScreen("OnPopupAnimatedIn");
	}
	
	protected virtual void OnPopupAnimatedIn(EventObject eo)
	{
		popup.ResetListeners();
		TypeText(message, "OnTypedIn");
	}
	
	protected virtual void OnTypedIn()
	{
		// ListenForButton clears earlier bindings first, so only OnClickedNext answers the click.
		ListenForButton("OnClickedNext");
		ShowButton();
	}
	
	protected virtual void OnClickedNext(EventObject eo)
	{
		// The button is hidden at once so it cannot be clicked again while the popup animates out.
		popup.AnimateOut();
		HideButton();
		
		popup.AddEventListener(this, "OnAnimatedOut", "onTransitionOutFinished");
	}
	
	protected virtual void OnAnimatedOut(EventObject eo)
	{
		// Both listener sets are cleared before StateComplete hands control back to the current
		// step.
		popup.ResetListeners();
		nextButton.ResetListeners();
		
		mCurrentStoryModeState.StateComplete();
	}
	
	protected void TypeText(string aString, string aFunction)
	{
		Debug.Log("TypeInTextAction");
		TypeInTextAction ac = (TypeInTextAction)ScriptableObject.CreateInstance("TypeInTextAction");
        ac.Setup(messageText, aString, 1, 3, this, aFunction);
        mActionsController.AddAction(ac, true);
	}
	
	protected void ResetText()
	{
		messageText.text = string.Empty;
	}
	
	protected void ListenForButton(string aFunction)
	{
		nextButton.ResetListeners();
		nextButton.AddEventListener(this, aFunction, "onMouseDown");
	}
	
	protected void ListenForScreen(string aFunction)
	{
		popup.ResetListeners();
		popup.AddEventListener(this, aFunction, "onTransitionInFinished");
	}
	
	protected void ShowButton()
	{
		// Only the button's GUITexture is toggled; the GameObject itself stays active.
		nextButton.gameObject.guiTexture.enabled = true;
	}
	
	protected void HideButton()
	{
		nextButton.gameObject.guiTexture.enabled = false;
	}
}
