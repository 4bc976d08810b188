/*
 * Settles the end of a round. On entry it picks a winner by comparing puppet health, adds to that
 * side's round count, updates the HUD and spawns the winner's message. Execute then runs a
 * two-phase step counter: a short slow-motion phase restores normal time and sends the Win and
 * Lose commands. A message phase follows, tracking the winner with the camera and, after a fixed
 * number of steps, animating the message out and handing over to the left or right win state.
 * Round counts are reset only in Awake, so they add up across rounds.
 */
using UnityEngine;

public class DecisionState : KungFuFightState
{
    public const int STATE_SLOWMO = 0;
    public const int STATE_SHOWMESSAGES = 1;

    /// <summary>
    /// This is measured in Execute steps. The message starts animating out when mCurrentCount
    /// reaches this value plus 20, which is step 110 with the default.
    /// </summary>
    public int messageDisplayTime = 90;
    
    public int roundsToWin = 2;

    protected RoundLight[] leftRoundLights;
    protected RoundLight[] rightRoundLights;

    public GameObject leftPuppetWinMessagePrefab;
    public GameObject rightPuppetWinMessagePrefab;

    protected GameObject leftPuppetWinMessageGameObject;
    protected GameObject rightPuppetWinMessageGameObject;

    protected UIObject leftPuppetWinMessage;
    protected UIObject rightPuppetWinMessage;

    protected HUD gameHud;

    public Camera gameCamera;
    public Transform gameCameraTarget;

    public BasicState leftPuppetWinState;
    public BasicState rightPuppetWinState;
    
    

    protected Puppet mLeftPuppet;
    protected Puppet mRightPuppet;

    protected int mLeftRoundWins;
    protected int mRightRoundWins;

    protected UIObject mCurrentMessage;
    protected int mCurrentCount;
    protected Puppet mWinningPuppet;
    protected Puppet mLosingPuppet;
    /// <summary>
    /// Holds the current phase, one of the STATE_ constants; Enter always restarts at STATE_SLOWMO.
    /// </summary>
    protected int mState = STATE_SLOWMO;
    /// <summary>
    /// A snapshot of GameplayState.timeLeft taken on Enter.
    /// </summary>
    protected int mTimeLeft;
    protected int mRounds;
    public Puppet leftPuppet 
    {
        get{return mLeftPuppet;}
    }

    public Puppet rightPuppet 
    {
        get{return mRightPuppet;}
    }

    public int leftRoundWins
    {
        get{return mLeftRoundWins;}
    }

    public int rightRoundWins
    {
        get{return mRightRoundWins;}
    }

    public Puppet winningPuppet
    {
        get{return mWinningPuppet;}
    }
    public Puppet losingPuppet
    {
        get{return mLosingPuppet;}
    }

    public int timeLeft
    {
        get {return mTimeLeft;}
    }
    public int round
    {
        get {return mRounds;}
    }

    void Awake()
    {
        mLeftRoundWins = 0;
        mRightRoundWins = 0;
        mRounds = 0;
        
        // KungFuFightWorld and GameplayState are both read with GetComponent, so they are expected
        // on the same GameObject as this state.
        KungFuFightWorld world = (KungFuFightWorld)GetComponent(typeof(KungFuFightWorld));

        
        gameHud = (HUD)world.hud.GetComponent(typeof(HUD));
    }

    public override void Enter()
    {
        mLeftPuppet = ((KungFuFightWorld)KungFuFightWorld.INSTANCE).leftPuppet;
        mRightPuppet = ((KungFuFightWorld)KungFuFightWorld.INSTANCE).rightPuppet;
        mCurrentCount  = 0;
        mState = STATE_SLOWMO;

        // Counts decisions made, so the first round reads 1.
        mRounds++;
        mTimeLeft = ((GameplayState)GetComponent(typeof(GameplayState))).timeLeft;


        // Higher health wins. Equal health reaches the last branch and is given to the left
        // puppet, which also adds to its round wins.
        if(mLeftPuppet.health > mRightPuppet.health ) {
            LeftPuppetWins();
        } else if (mRightPuppet.health > mLeftPuppet.health) {
            RightPuppetWins();
        } else if (mRightPuppet.health == mLeftPuppet.health) {
            // else it's a tie
            LeftPuppetWins();
        }
        
        

        // The HUD is refreshed after the count changes so it shows this round's result.
        gameHud.SetLeftWins(mLeftRoundWins);
        gameHud.SetRightWins(mRightRoundWins);
    }

    void LeftPuppetWins()
    {
        mWinningPuppet = mLeftPuppet;
        mLosingPuppet = mRightPuppet;

        mLeftRoundWins ++;

        
        // A new message object is instantiated each round, and OnNextState destroys it again.
        leftPuppetWinMessageGameObject = (GameObject) Instantiate(leftPuppetWinMessagePrefab);
        leftPuppetWinMessage = (UIObject)leftPuppetWinMessageGameObject.GetComponent(typeof(UIObject));
        mCurrentMessage = leftPuppetWinMessage;

    }

    void RightPuppetWins()
    {
        mWinningPuppet = mRightPuppet;
        mLosingPuppet = mLeftPuppet;

        mRightRoundWins ++;

        rightPuppetWinMessageGameObject = (GameObject) Instantiate(rightPuppetWinMessagePrefab);
        rightPuppetWinMessage = (UIObject)rightPuppetWinMessageGameObject.GetComponent(typeof(UIObject));
        mCurrentMessage = rightPuppetWinMessage;

    }

    void DoubleKO()
    {
        mWinningPuppet = mLeftPuppet;
        mLosingPuppet = mRightPuppet;

  
        leftPuppetWinMessageGameObject = (GameObject) Instantiate(leftPuppetWinMessagePrefab);
        leftPuppetWinMessage = (UIObject)leftPuppetWinMessageGameObject.GetComponent(typeof(UIObject));
        mCurrentMessage = leftPuppetWinMessage;
    }


    protected virtual void UpdateCamera()
    {

        // Both lerps use Time.deltaTime * 10 as the fraction. At 60 frames per second that is
        // about 0.17, so each call closes roughly a sixth of the remaining gap and eases toward
        // the winner. The target aims at the winner offset by 6.8 and 4 at depth 0, and the camera
        // sits 10 right and 3 up at z -15.
        gameCameraTarget.position =  Vector3.Lerp(gameCamera.transform.position, new Vector3(
            mWinningPuppet.position.x+6.8f, 
            mWinningPuppet.position.y + 4,
            0),
            Time.deltaTime * 10);


        gameCamera.transform.position = Vector3.Lerp(gameCamera.transform.position, new Vector3(
            mWinningPuppet.position.x+10, 
            mWinningPuppet.position.y + 3,
            -15),
            Time.deltaTime * 10);

    }

    void OnNextState()
    {
        // Reached through the message's onTransitionOutFinished event. The message is destroyed
        // before the state change, and the winner reference picks which win state follows.
        GameObject.Destroy(mCurrentMessage.gameObject);

        if(mLeftPuppet == mWinningPuppet)
            KungFuFightWorld.INSTANCE.stateController.ChangeState(leftPuppetWinState);
        else
            KungFuFightWorld.INSTANCE.stateController.ChangeState(rightPuppetWinState);
    }

    public override void Execute (int aStep)
    {

        // Keeps the puppets apart, with a minimum gap of the two controller radii plus 2.5. With
        // radii of 1 each the limit is 4.5: from a distance of 3, the puppet with the smaller x is
        // pushed 1 unit toward negative x each step, reaching 4 and then 5.
        float puppetsSeparation = mLeftPuppet.characterController.radius + mRightPuppet.characterController.radius+ 2.5f;
        float dist = Mathf.Abs(mLeftPuppet.position.x - mRightPuppet.position.x);

        if(dist < puppetsSeparation)
        {
            if(mLeftPuppet.position.x > mRightPuppet.position.x)
            {
                mRightPuppet.transform.position = new Vector3(mRightPuppet.transform.position.x - 1, mRightPuppet.transform.position.y, mRightPuppet.transform.position.z);
            }
            else
            {
                mLeftPuppet.transform.position = new Vector3(mLeftPuppet.transform.position.x -1, mLeftPuppet.transform.position.y, mLeftPuppet.transform.position.z);
            }
        }
         
        // Counts steps since Enter across both phases, so the phase checks compare against
        // absolute step numbers.
        mCurrentCount++;
        switch(mState)
        {
            case STATE_SLOWMO:
                // On step 7, timeScale returns to 1 and both puppets are unfrozen before the Win
                // and Lose commands are sent.
                if(mCurrentCount == 7)
                {
                    Time.timeScale = 1;
                    mLeftPuppet.Freeze(false);
                    mRightPuppet.Freeze(false);

                    mWinningPuppet.ChangeDirection(-1);
                    mCurrentMessage.AnimateIn();
                    mState = STATE_SHOWMESSAGES;

                    mLosingPuppet.Command("Lose");
                    mWinningPuppet.Command("Win");
                }
            break;

            case STATE_SHOWMESSAGES:
                UpdateCamera();
                // The equality test fires once, and the listener is added right after AnimateOut
                // starts.
                if(mCurrentCount == messageDisplayTime + 20)
                {
                    mCurrentMessage.AnimateOut();
                    mCurrentMessage.AddEventListener(this, "OnNextState", "onTransitionOutFinished");
                }
            break;
        }

    }

    public override void Exit()
    {
        // Clears the message's listeners, including the onTransitionOutFinished one added in
        // Execute.
        mCurrentMessage.ResetListeners();
    }
}
