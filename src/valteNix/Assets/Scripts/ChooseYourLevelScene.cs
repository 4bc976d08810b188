/*
 * Lets the player choose a fight stage. Every level button, along with the play, random and back
 * buttons, is wired in Awake. Choosing a level moves the selection highlight and writes that
 * level's name to Globals.ARCADE_STAGENAME. Random picks a level button's name and leaves. Back
 * redirects nextScene to lastScene. Every exit goes through the screen's out-transition, whose
 * finished handler loads nextScene.
 */
using UnityEngine;

public class ChooseYourLevelScene : MonoBehaviour
{
    public UIObject screen;
    public UIButton playButton;
    public UIButton randomButton;
    public UIButton backButton;
    public ChooseYourLevelButton[] levelButtons;
    public string nextScene;
    public string lastScene;
    protected UIButton mLastSelectedButton;
    protected string mFightLevel;

    private void Awake()
    {
        screen.AddEventListener(this, "OnAnimateOut", "onTransitionOutFinished" );
        playButton.AddEventListener(this, "OnPlayClicked", "onMouseDown" );
        randomButton.AddEventListener(this, "OnRandomClicked", "onMouseDown" );
        backButton.AddEventListener(this, "OnBackClicked", "onMouseDown" );

        for (int i = 0; i < levelButtons.Length; i++)
        {
            levelButtons[i].AddEventListener(this, "OnChooseLevel", "onMouseDown");
        }
    }

    private void OnBackClicked(EventObject eo)
    {
        nextScene = lastScene;

        screen.AnimateOut();
    }

    private void OnChooseLevel(EventObject eo)
    {
        // The previous button, if any, is deselected first, so only one level stays highlighted.
        if (mLastSelectedButton)
            mLastSelectedButton.DeSelect();

        mLastSelectedButton = eo.target as UIButton;
        mLastSelectedButton.Select();
        Debug.Log(mLastSelectedButton);
        // The stage is recorded at selection time, so play simply keeps whatever stage was chosen
        // last.
        Globals.ARCADE_STAGENAME = ((ChooseYourLevelButton)eo.target.GetComponent("ChooseYourLevelButton")).levelName;
    }
			
    private void OnAnimateOut( EventObject eo )
	{
		Globals.LOADSCENE( nextScene );
	}
	
    /// <summary>
    /// No stage is checked here; with no level chosen, ARCADE_STAGENAME keeps whatever value it
    /// already had.
    /// </summary>
    private void OnPlayClicked( EventObject eo )
    {
		screen.AnimateOut();
	}
	
    private void OnRandomClicked( EventObject eo )
    {
		// The integer Random.Range excludes its maximum, so indices 0 to Length - 1 can each be
		// picked.
		Globals.ARCADE_STAGENAME = levelButtons[Random.Range( 0, levelButtons.Length )].levelName;
		screen.AnimateOut() ;
	}
}
