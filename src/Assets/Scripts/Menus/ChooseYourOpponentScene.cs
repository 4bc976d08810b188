/*
 * Runs the arcade opponent picker: Awake wires the screen, play and back buttons and every
 * character button, and locks buttons beyond the current level. When the screen finishes animating
 * in, the last unlocked opponent is chosen automatically. Each choice updates the preview texture
 * and name, slides the preview object, moves selection from the old button to the new one, and
 * writes the opponent and stage into Globals. Update feeds a per-frame counter to
 * actionsController, which drives the slide actions. Leaving the screen loads nextScene, which the
 * back button first overwrites with lastScene.
 */
using UnityEngine;

public class ChooseYourOpponentScene : MonoBehaviour
{
    public ActionsController actionsController;
    public UIObject screen;
    public UIButton playButton;
    public UIButton backButton;
    public GUIText opponentText;
    public ChooseYourOpponentButton[] characterButtons;
    public string nextScene;
    public string lastScene;
    public CharacterSelect characterSelectObject;
    
    protected string mFightLevel;
    protected int mCounter;
    protected UIButton mLastSelectedButton;
 
    private void Awake()
    {
        // The counter starts at zero; Update increments it before each Execute, so actions see
        // steps 1, 2, 3 and so on.
        mCounter = 0;

        PlayerPrefs.SetInt("CURRENTLEVEL", Globals.CURRENTLEVEL);
        Globals.GAMEMODE = "Arcade";

        screen.AddEventListener(this, "OnAnimateOut", "onTransitionOutFinished" );
        screen.AddEventListener(this, "OnAnimateIn", "onTransitionInFinished" );
        playButton.AddEventListener(this, "OnPlayClicked", "onMouseDown" );
        backButton.AddEventListener(this, "OnBackClicked", "onMouseDown" );

        for (int i = 0; i < characterButtons.Length; i++)
        {
            characterButtons[i].AddEventListener(this, "OnChooseCharacter", "onMouseDown");
            // Indices at or past CURRENTLEVEL are locked. With CURRENTLEVEL 3, buttons 0 to 2 stay
            // open and 3 onward are locked.
            if (i >= Globals.CURRENTLEVEL)
                characterButtons[i].Lock();
        }
        
    }

    /// <summary>
    /// Builds an event whose target is button CURRENTLEVEL - 1, the highest unlocked one, and
    /// routes it through the normal choose handler. This requires CURRENTLEVEL to be between 1 and
    /// characterButtons.Length.
    /// </summary>
    private void OnAnimateIn(EventObject mrEvent)
    {
        EventObject eo = ScriptableObject.CreateInstance(typeof(EventObject)) as EventObject;
        eo.Setup(this, "null", "null", characterButtons[Globals.CURRENTLEVEL - 1]);

        OnChooseCharacter(eo);
    }

    private void OnBackClicked(EventObject eo)
    {
        // Redirecting nextScene here makes the shared OnAnimateOut load the previous scene instead
        // of the forward one.
        nextScene = lastScene;
        
        screen.AnimateOut();
    }

    private void OnChooseCharacter(EventObject eo)
    {
        // Both real clicks and the synthesized event from OnAnimateIn arrive here, and in each
        // case eo.target carries the ChooseYourOpponentButton.
        ChooseYourOpponentButton button = ((ChooseYourOpponentButton)eo.target.GetComponent("ChooseYourOpponentButton"));
        characterSelectObject.SetGuiTexture(button.opponentGuiTexture);
        opponentText.text = button.opponentName;

        Move3dTransformAction anAction = ScriptableObject.CreateInstance("Move3dTransformAction") as Move3dTransformAction;
        // Slides the preview object along x from 1.084377 to 0.8334526, with y and z held fixed,
        // using 0.2 as the action's last argument.
        anAction.Setup(characterSelectObject.transform, new Vector3(1.084377f, 0.535f, 0.3457f), new Vector3(0.8334526f, 0.535f, 0.3457f), 0.2f);
        actionsController.AddAction(anAction);

        // The previous button is deselected and unpaused before the new one is selected and
        // paused, so only the current choice stays highlighted and paused.
        if (mLastSelectedButton)
        {
            mLastSelectedButton.DeSelect();
            mLastSelectedButton.UnPause();
        }

        mLastSelectedButton = button;
        mLastSelectedButton.Select();
        mLastSelectedButton.Pause();

        // Setup Globals
        Globals.ARCADE_PLAYERNAME = "Po";
        Globals.ARCADE_OPPONENTNAME = button.opponentHashName;
        Globals.ARCADE_STAGENAME = button.stageName;

    }
			
    private void OnAnimateOut( EventObject eo )
	{
		Globals.LOADSCENE( nextScene );
	}
	
    private void OnPlayClicked( EventObject eo )
	{
        Move3dTransformAction anAction = ScriptableObject.CreateInstance("Move3dTransformAction") as Move3dTransformAction;
        // Slides the preview off along x, from 0.8185247 to 1.384377, while the screen animates
        // out.
        anAction.Setup(characterSelectObject.transform, new Vector3(0.8185247f, 0.535f, 0.3457f), new Vector3(1.384377f, 0.535f, 0.3457f), 0.2f);
        actionsController.AddAction(anAction);

        screen.AnimateOut();
    }
	
    private void OnRandomClicked( EventObject eo )
	{
        screen.AnimateOut();
    }

    private void Update()
    {
        mCounter++;
        actionsController.Execute(mCounter);
    }
}
