/*
 * Creates a black screen once in Awake. On the fifth Execute after each Enter, it starts the
 * screen's transition and switches to nextState in the same step without waiting for the
 * animation.
 */
using UnityEngine;
 
 public class FadeInState : KungFuFightState
 {
     public GameObject blackScreenPrefab;
    protected GameObject blackScreenGameObject;
    protected UIObject mBlackScreen;
    public BasicState nextState;
    protected int hackCounter;
     public UIObject blackScreen {get{return mBlackScreen;}}

     void Awake()
     {
         blackScreenGameObject = (GameObject) Instantiate(blackScreenPrefab);
        mBlackScreen = (UIObject)blackScreenGameObject.GetComponent(typeof(UIObject));
    }
 
     public override void Enter()
     {
        // use this instead of mBlackScreen.AnimateIn();
        // since it isn't instantiated on Enter 
        // and has a trouble animating at the very first frame of a Timer
        hackCounter = 0;
     }
 
     void Skip() {
        blackScreenGameObject.active = false;
        KungFuFightWorld.INSTANCE.stateController.ChangeState(nextState);
     }
 
     void OnAnimatedIn(EventObject eo)
     {
        // When the transition finishes, the screen is hidden and this one-shot listener is
        // removed, so a later HideBlack can register it again.
        blackScreenGameObject.active = false;
        mBlackScreen.RemoveEventListener(this, "OnAnimatedIn");
     }

     void SkipState() {
         KungFuFightWorld.INSTANCE.stateController.ChangeState(nextState);
     }

    void HideBlack()
    {
        mBlackScreen.AddEventListener(this, "OnAnimatedIn", "onTransitionInFinished");
        mBlackScreen.AnimateIn();
    }

    public override void Execute(int aStep)
    {
        hackCounter++;
        // The equality test makes HideBlack and the state change run once per Enter, even if
        // Execute keeps being called.
        if(hackCounter == 5)
        {
            HideBlack();
            SkipState();
        }
    }
 
     public override void Exit()
     {
     }
 }
