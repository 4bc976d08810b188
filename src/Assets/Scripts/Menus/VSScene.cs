/*
 * Shows the versus screen with the current level's opponent texture. After the screen animates in,
 * a TimerAction set up with 60 calls OnTimerFinished, which animates the screen out; the finished
 * transition loads the level's stage scene. Update advances mCurrentStep each frame and passes it
 * to actionsController, which runs the timer.
 */
using UnityEngine;
using System.Collections;

public class VSScene : MonoBehaviour
{
    public ActionsController actionsController;
    public UIObject screen;
    public GUITexture opponentGuiTexture;
    public GUITexture playerGuiTexture;
    public int mCurrentStep;

    private void Awake()
    {
        // Requires GETCURRENTLEVELINFO to contain an "Opponent" Hashtable with a "SlidingTexture"
        // string naming a Resources asset.
        Hashtable opponent = (Hashtable)Globals.GETCURRENTLEVELINFO["Opponent"];
        string sprite = (string)opponent["SlidingTexture"];
        Texture texture = (Texture2D)Resources.Load(sprite);
        opponentGuiTexture.texture = texture;

        screen.AddEventListener(this, "OnAnimateIn", "onTransitionInFinished");
        screen.AddEventListener(this, "OnAnimateOut", "onTransitionOutFinished" );
    }

    private void OnAnimateIn(EventObject eo)
    {
        TimerAction timerAction = ScriptableObject.CreateInstance("TimerAction") as TimerAction;
        // The timer starts only after the in-transition finishes, so the wait does not overlap the
        // entrance animation.
        timerAction.Setup(60, this, "OnTimerFinished");
        actionsController.AddAction(timerAction);
    }

    private void OnTimerFinished()
    {
        Debug.Log("OnTimerFinished!");
        screen.AnimateOut();
    }
    
    private void OnAnimateOut(EventObject eo)
    {
        // The level info's "Stage" table supplies the scene name, so the fight stage follows from
        // the current level rather than from a field.
        Hashtable levelInfo = Globals.GETCURRENTLEVELINFO;
        Hashtable stage = levelInfo["Stage"] as Hashtable;
        Globals.LOADSCENE(stage["StageName"] as string);
    }

    private void Update()
    {
        mCurrentStep++;
        actionsController.Execute(mCurrentStep);
    }
}
