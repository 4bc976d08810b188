/*
 * Shows the intro screen; pressing play animates it out, and the finished transition then loads
 * nextScene.
 */
using UnityEngine;

public class IntroScene : MonoBehaviour
{
    public UIObject screen;
    public UIButton playButton;
    public string nextScene;
    
    private void Awake()
    {
        screen.AddEventListener(this, "OnAnimateOut", "onTransitionOutFinished" );
        playButton.AddEventListener(this, "OnPlayClicked", "onMouseDown" );
    }

    private void OnAnimateOut(EventObject eo)
    {
        // Loading is deferred to the end of the transition rather than happening at click time.
        Globals.LOADSCENE( nextScene );
    }
			
    private void OnPlayClicked( EventObject eo )
    {
		screen.AnimateOut();
	}
}
