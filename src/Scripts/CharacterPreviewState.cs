/*
 * Plays a scripted pre-fight sequence once. Each Animatable in preGameCameras runs in turn, then
 * the left and right puppet shots play, and finally control passes to nextState with the game
 * camera switched back on. Each step is started by an event callback ("animationComplete" or
 * "stateCompleted") or by a TimerAction, so the next step begins only when the previous one
 * reports completion. Only one Animatable is kept alive at a time, held in mLastAnimatable.
 */
using UnityEngine;

public class CharacterPreviewState : KungFuFightState
{
    public Transform gameCenter;
    public KungFuCamera  gameCamera;
    public BasicState nextState;
    public Animatable[] preGameCameras;
    public Animatable leftPuppetAnimatable;
    public Animatable rightPuppetAnimatable;
    public Vector3 leftPuppetOffset = new Vector3(-10, 1, -10);

    protected int mCurrentAnimatable;
    protected Animatable mLastAnimatable;
    protected Puppet mLeftPuppet;
    protected Puppet mRightPuppet;
    /// <summary>
    /// Set on the first entry, so any later Enter skips the whole preview and moves straight to
    /// nextState.
    /// </summary>
    protected bool animated;

    public override void Enter()
    {
        if(animated)
        {
            KungFuFightWorld.INSTANCE.stateController.ChangeState(nextState);
            return;
        }

        animated = true;

        mLeftPuppet = ((KungFuFightWorld)KungFuFightWorld.INSTANCE).leftPuppet;
        mRightPuppet = ((KungFuFightWorld)KungFuFightWorld.INSTANCE).rightPuppet;

        mCurrentAnimatable = 0;

        // The game camera stays off while the preview Animatables play, and OnFiniedPuppetCams
        // turns it back on.
        gameCamera.gameObject.active = false;
        ShowNextCamera();
    }

    void ShowNextCamera()
    {
        if(mCurrentAnimatable < preGameCameras.Length)
        {
            AnimateAnimatable(preGameCameras[mCurrentAnimatable], "OnPreGameAnimated");
            // The index is incremented after the animation starts. With three cameras, the third
            // completion callback finds index 3 and falls through to the puppet shots.
            mCurrentAnimatable++;
        }
        else
        {
            ShowPlayerCams();
        }
        
    }

    void OnPreGameAnimated(EventObject eo)
    {
        ShowNextCamera();
    }

    void AnimateAnimatable(Animatable aAnimateable, string aCallback)
    {
        // Callbacks are looked up by method name, so renaming any On... handler here means
        // changing these strings too.
        aAnimateable.AddEventListener(this, aCallback, "animationComplete");

        aAnimateable.Animate();
        // The previous Animatable is destroyed only after the new one has started, so one view is
        // always showing.
        if(mLastAnimatable)
            GameObject.Destroy(mLastAnimatable.gameObject);

        mLastAnimatable = aAnimateable;
    }

    void ShowPlayerCams()
    {
        ShowLeftPuppet();
    }

    void ShowLeftPuppet()
    {
        AnimateAnimatable(leftPuppetAnimatable, "OnLeftPuppetAnimated");
    }

    void OnLeftPuppetAnimated(EventObject eo)
    {
        // The listener is attached before the commands are issued. OnLeftPuppetComplete removes
        // it, so the puppet's next stateCompleted does not trigger this sequence again.
        mLeftPuppet.AddEventListener(this, "OnLeftPuppetComplete", "stateCompleted");
        mLeftPuppet.Command("OpenAnimation");
        mLeftPuppet.Command("Blank");
    }

    void OnLeftPuppetComplete(EventObject eo)
    {
        mLeftPuppet.RemoveEventListener(this, "OnLeftPuppetComplete");

        var timerAction = (TimerAction)ScriptableObject.CreateInstance("TimerAction");
        // ShowRightPuppet is called by name once the TimerAction set up with 30 fires.
        timerAction.Setup(30, this, "ShowRightPuppet");
        KungFuFightWorld.INSTANCE.actionsController.AddAction(timerAction, false);
    }

    void ShowRightPuppet()
    {
        AnimateAnimatable(rightPuppetAnimatable, "OnRightPuppetAnimated");
    }

    void OnRightPuppetAnimated(EventObject eo)
    {
        mRightPuppet.AddEventListener(this, "OnRightPuppetComplete", "stateCompleted");
        mRightPuppet.Command("OpenAnimation");
        mRightPuppet.Command("Blank");
    }

    void OnRightPuppetComplete(EventObject eo)
    {
        mRightPuppet.RemoveEventListener(this, "OnRightPuppetComplete");

        var timerAction = (TimerAction)ScriptableObject.CreateInstance("TimerAction");
        timerAction.Setup(30, this, "OnFiniedPuppetCams");
        KungFuFightWorld.INSTANCE.actionsController.AddAction(timerAction, false);
    }

    void OnFiniedPuppetCams()
    {
        mLastAnimatable.gameObject.active = false;
        gameCamera.gameObject.active = true;

        KungFuFightWorld.INSTANCE.stateController.ChangeState(nextState);
    }


    public override void Exit()
    {
        // Destroys whichever Animatable is still alive when the state is left.
        if(mLastAnimatable)
            GameObject.Destroy(mLastAnimatable.gameObject);
    }
}
