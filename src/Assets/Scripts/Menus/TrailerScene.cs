/*
 * Stops music while the trailer screen is up. The skip button restarts music, animates the screen
 * out, and the finished transition loads nextScene.
 */
using UnityEngine;
 
public class TrailerScene : MonoBehaviour
{
    public UIObject screen;
    public UIButton skipButton;
    public string nextScene;
    
    private void Awake()
    {
        screen.AddEventListener(this, "OnAnimateOut", "onTransitionOutFinished" );
        skipButton.AddEventListener(this, "OnSkipClicked", "onMouseDown" );
        Globals.STOPMUSIC();
    }

    private void OnAnimateOut(EventObject eo)
    {
        Globals.LOADSCENE( nextScene );
    }
			
    private void OnSkipClicked( EventObject eo )
    {
		// Music resumes here, before the exit animation, because Awake stopped it for the trailer.
		Globals.PLAYMUSIC();
		screen.AnimateOut();
	}
}
