/*
 * Plays the story screen before a fight. The opponent's sliding texture comes from
 * Globals.GETCURRENTLEVELINFO. Once the screen has animated in, the level's StoryText is typed
 * into storyText by an action, and only when typing completes does the play button animate in.
 * Pressing play clears the text and animates everything out, and the finished transition loads the
 * scene named by the level's Stage entry. Update supplies the step counter that drives the type-in
 * action.
 */
using UnityEngine;
using System.Collections;

public class Cutscene : MonoBehaviour
{
    public ActionsController actionsController;
    public UIObject playButtonUIObject;
    public UIButton playButtonUIButton;
    public GUIText storyText;
    public UIObject screen;
    public int displayTime;
    public GUITexture opponentGuiTexture;
    public GUITexture playerGuiTexture;
    protected int mState;
    protected int mTimer;
    protected int mCurrentStep;

    private void Awake()
    {
        // GETCURRENTLEVELINFO must hold an "Opponent" Hashtable with a "SlidingTexture" resource
        // path; a missing key or wrong type fails in these casts.
        string sprite = (string)((Hashtable)Globals.GETCURRENTLEVELINFO["Opponent"])["SlidingTexture"];
        Texture texture = (Texture2D)Resources.Load(sprite);
        opponentGuiTexture.texture = texture;

        screen.AddEventListener( this, "OnAnimateIn", "onTransitionInFinished" );
        screen.AddEventListener(this, "OnAnimateOut", "onTransitionOutFinished" );
        playButtonUIButton.AddEventListener(this, "OnPlayClicked", "onMouseDown");

        mState = 0;
    }

    private void OnAnimateIn(EventObject eo)
    {
        TypeInTextAction typeInText = ScriptableObject.CreateInstance("TypeInTextAction") as TypeInTextAction;
        // OnTypeInComplete is named as the callback, so the play button appears only after the
        // whole text has been typed.
        typeInText.Setup(storyText, (string)Globals.GETCURRENTLEVELINFO["StoryText"], 1, 1, this, "OnTypeInComplete");
        actionsController.AddAction(typeInText);

        mState = 1;
    }

    private void OnTypeInComplete()
    {
        playButtonUIObject.AnimateIn();
    }

    private void OnAnimateOut(EventObject eo)
    {
        Hashtable levelInfo = Globals.GETCURRENTLEVELINFO;
        Hashtable stage = levelInfo["Stage"] as Hashtable;
        Globals.LOADSCENE( stage["StageName"] as string );
    }
			
    private void OnPlayClicked( EventObject eo )
	{
		// Emptying the text hides the story before the exit animation runs.
		storyText.text = string.Empty;
		
        playButtonUIObject.AnimateOut();
        screen.AnimateOut();
    }

    private void Update()
    {
        // The step count rises once per frame and is what advances the queued type-in action.
        mCurrentStep++;
        actionsController.Execute(mCurrentStep);

        switch (mState)
        {
            case 0:
                break;

            case 1:
                break;

            case 2:
                break;
        }
    }
}
