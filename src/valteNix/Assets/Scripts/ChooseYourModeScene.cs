/*
 * Drives the mode menu. Awake hooks up the optional leaderboard button and the story button, and
 * configures the arcade button from Globals.ARCADEMODE_STATE before calling Globals.RESET. Arcade
 * and story both set GAMEMODE, animate the screen out, and register a mode-specific handler for
 * the finished transition that loads the matching scene. The leaderboard button loads its scene at
 * once, with no transition.
 */
using UnityEngine;

public class ChooseYourModeScene : MonoBehaviour
{
    public UIObject screen;
    public UIButton arcadeButton;
    public UIButton storyButton;
    public UIButton leaderButton;
    public string selectOpponentScene;
    public string arcadeScene;
    public string storyScene;
    public string leaderboardScene;
    public string stringToEdit = "SKATOOSH";
    public Texture textBlockTexture;
    public GUIText enterCodeMessage;
    public GUISkin guiSkin;
    public AudioClip unlockSound;
    
    private void OnGui()
    {
    }

    private void Awake()
    {
        // The leaderboard button may be absent, so it is wired only when assigned.
        if (leaderButton)
        leaderButton.AddEventListener(this, "OnLeaderboardClicked", "onMouseDown");
        storyButton.AddEventListener(this, "OnStoryClicked", "onMouseDown");
        // This runs before Globals.RESET, so it reads ARCADEMODE_STATE as it stood when the scene
        // loaded.
        UpdateArcadeModeButton();


        Globals.RESET();
    }

    private void UpdateArcadeModeButton()
    {
        switch (Globals.ARCADEMODE_STATE)
        {
            // Hidden deactivates the whole button and clears the message.
            case "hidden":
                enterCodeMessage.text = string.Empty;
                arcadeButton.gameObject.active = false;
                break;

            // Locked pauses and selects the button but adds no click listener, so clicking does
            // nothing.
            case "locked":
                Debug.Log("ARCADEMODE_STATE_LOCKED");
                enterCodeMessage.text = "Enter the secret code to unlock ARCADE MODE!";
                arcadeButton.Pause();
                arcadeButton.Select();
                break;

            // Only this branch deselects as well; the default branch otherwise behaves the same
            // and also enables the button.
            case "unlocked":
                arcadeButton.UnPause();
                arcadeButton.DeSelect();
                arcadeButton.Reset();
                enterCodeMessage.text = "Arcade Mode Unlocked!";
                arcadeButton.AddEventListener(this, "OnArcadePicked", "onMouseDown");
                break;

            default:
                arcadeButton.UnPause();
                arcadeButton.Reset();
                enterCodeMessage.text = "Arcade Mode Unlocked!";
                arcadeButton.AddEventListener(this, "OnArcadePicked", "onMouseDown");
                break;
        }
    }

    private void OnLeaderboardClicked(EventObject eo)
    {
        Globals.LOADSCENE(leaderboardScene);
    }

    private void OnAnimateOutArcade(EventObject eo)
    {
        Globals.LOADSCENE(arcadeScene);
    }

    private void OnAnimateOutStory(EventObject eo)
    {
        Globals.LOADSCENE(storyScene);
    }

    private void OnArcadePicked(EventObject eo)
    {
        Globals.GAMEMODE = "Tutorial";
        screen.AnimateOut();
        // The handler is registered after AnimateOut starts and relies on onTransitionOutFinished
        // arriving later. The same holds for the story path below.
        screen.AddEventListener(this, "OnAnimateOutArcade", "onTransitionOutFinished");
    }


    private void OnStoryClicked(EventObject eo)
    {
        Globals.GAMEMODE = "Tutorial";
        screen.AnimateOut();
        // Each path adds its own handler to screen, so the finished transition loads the scene of
        // whichever mode was picked.
        screen.AddEventListener(this, "OnAnimateOutStory", "onTransitionOutFinished");
    }
}
