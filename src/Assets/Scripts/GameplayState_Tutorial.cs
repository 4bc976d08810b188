/*
 * Runs a scripted training session for the left puppet, pausing the fight between lessons. Each
 * lesson is a chain of methods called by name: a tell step types a message, a TimerAction then
 * calls the matching try step, and the try step hides the message, unpauses and listens for the
 * puppet's stateCompleted event. The check step compares the puppet's state, and the last
 * attacking frame recorded in Execute, against the move being taught. A pass animates the message
 * back in and waits for its transition to start the next lesson, while a miss goes through
 * WrongAnswer back to the same lesson. mPaused decides whether Execute drives the keyboard and AI
 * controllers.
 */
using System;
using System.Collections;
using UnityEngine;

public class GameplayState_Tutorial : GameplayState
{
    /// <summary>
    /// Clip pools for passed and failed lessons; PlayRightAudio and PlayWrongAudio each pick one at
    /// random.
    /// </summary>
    public AudioClip[] goodJobAudio;
    public AudioClip[] badJobAudio;
    public UIObject tutorialMessage;
    public GUIText tutorialText;
    public UIButton nextButton;
    public UIButton skipButton;

    protected PuppetController keyboardController;
    protected AIPuppetController aiController;
    /// <summary>
    /// Last attack frame data seen with its attacking flag set, updated by Execute; the check steps
    /// compare its type with the move being taught.
    /// </summary>
    protected Attack mLastAttack;
    /// <summary>
    /// When true, Execute skips both puppet controllers so the puppets stand still while a message
    /// is shown; ListenForScreen sets it and each try step clears it.
    /// </summary>
    protected bool mPaused;

    protected override void CalculateCamera()
    {
        // Camera height is the puppets' mean Y plus the offset, never below the offset itself:
        // puppets at Y 0 and 2 with offset 1 give 2, while both at -2 give -1, which is raised to
        // 1.
        mCameraTargetYMeanPosition = (mLeftPuppet.position.y + mRightPuppet.position.y)/2 + mCameraTargetYOffset;
        if(mCameraTargetYMeanPosition < mCameraTargetYOffset)
        {
            mCameraTargetYMeanPosition = mCameraTargetYOffset;
        }
        // Horizontal framing follows only the left puppet, 8 units to its right, not a midpoint of
        // both puppets.
        mCameraXMeanPosition = mLeftPuppet.transform.position.x + 8;
    }

    public override void Enter()
    {
        base.Enter();
        Hashtable levelInfo = (Hashtable)Globals.GETCURRENTLEVELINFO["Opponent"];
        // Controllers are added only on the first Enter and reused on later ones.
        if(!keyboardController) 
        {
            keyboardController = (PuppetController)gameObject.AddComponent("KeyboardPuppetController");
        }
        if(!aiController)
        {
            // The AI component type is named by the current level's Opponent entry under
            // "AIController".
            aiController = (AIPuppetController)gameObject.AddComponent((string)levelInfo["AIController"]);
        }
        skipButton.AddEventListener(this, "OnSkipTutorial", "onMouseDown");
        actionsController = (ActionsController)GetComponent("ActionsController");
        aiController.SetPuppet(mRightPuppet);
        aiController.SetOpponent(mLeftPuppet);
        keyboardController.SetPuppet(mLeftPuppet);
        keyboardController.SetOpponent(mRightPuppet);
        StartFlow();
        mRightPuppet.health = 5.0f;
        // Each controller is executed once here directly, which bypasses the mPaused check in this
        // class's Execute.
        aiController.Execute(0);
        keyboardController.Execute(0);
    }
    
    protected void StartFlow()
    {
        Debug.Log("StartFlow");
        // Pausing first keeps the puppets still while the opening message animates in;
        // OnFlowStarted runs once that transition finishes.
        mPaused = true;
        HideButton();
        tutorialMessage.AnimateIn();
        ListenForScreen("OnFlowStarted");
    }

    protected void OnSkipTutorial(EventObject eo)
    {
        // Skipping goes straight to decisionState, and clearing the message listeners keeps a
        // later transition of the message from resuming the lesson chain.
        BasicWorld.INSTANCE.stateController.ChangeState(decisionState);
        tutorialMessage.ResetListeners();
        HideButton();
    }

    protected void OnFlowStarted(EventObject eo)
    {
        tutorialMessage.ResetListeners();
        TypeText("To defeat Lord Shen,\nyou must rise to the challenge,\nDragon Warrior.\nYour training starts now.");
        // The number is the time value handed to the TimerAction before the next step is called;
        // most messages use 150, a few use 110 or 250.
        ListenForButton("OnTellAboutWalk", 150);
    }

    protected void OnTellAboutWalk()
    {
        HideButton();
        TypeText("You must be light on your feet!\nUse the arrow keys to walk");
        ListenForButton("OnPressedTryWalk", 150);
    }
    
    protected void OnPressedTryWalk()
    {
        mPaused = false;
        tutorialMessage.AnimateOut();
        // The result is judged the next time the puppet completes a state.
        ListenForPuppetAction("OnPuppetWalked");
    }

    protected void OnPuppetWalked(EventObject eo)
    {
        // Walking passes on a move state; a fall state is ignored and the listener stays attached,
        // so the next completed state is checked; any other state is a miss.
        if(mLeftPuppet.currentState.stateType == Puppet.STATETYPE_MOVE)
        {
            tutorialMessage.AnimateIn();
            ListenForScreen("OnTellAboutJump");
            PlayRightAudio();
            HideButton();
            ResetText();
            ResetPuppetAction();
        }
        else if(mLeftPuppet.currentState.stateType != Puppet.STATETYPE_FALL)
        {
            WrongAnswer("OnTellAboutWalk");
        }
    }

    protected void OnTellAboutJump(EventObject eo)
    {
        mLeftPuppet.Command("Blank");
        TypeText("Press the Up arrow to jump!");
        ListenForButton("OnPressedTryJump", 150);
    }

    protected void OnPressedTryJump()
    {
        ListenForPuppetAction("OnPuppetJumped");
        mPaused = false;
        tutorialMessage.AnimateOut();
    }

    protected void OnPuppetJumped(EventObject eo)
    {
        if(mLeftPuppet.currentState.stateType == Puppet.STATETYPE_JUMP)
        {
            tutorialMessage.AnimateIn();
            ListenForScreen("OnTellAboutPunch");
            PlayRightAudio();
            HideButton();
            ResetText();
        }
        else if(mLeftPuppet.currentState.stateType != Puppet.STATETYPE_FALL)
        {
            WrongAnswer("OnTellAboutJump");
        }
    }

    protected void OnTellAboutPunch(EventObject eo)
    {
        mLeftPuppet.Command("Blank");
        TypeText("Unleash your fists of fury.\nPress the A button to punch");
        ListenForButton("OnPressedTryPunch", 150);
    }
    
    protected void OnPressedTryPunch()
    {
        mPaused = false;
        ListenForPuppetAction("OnPuppetPunched");
        tutorialMessage.AnimateOut();
    }

    protected void OnPuppetPunched(EventObject eo)
    {
        if(mLeftPuppet.currentState.stateType == Puppet.STATETYPE_ATTACK)
        {
            // Being in an attack state is not enough: the recorded attack must be a Po_HighPunch1,
            // and any other attack sends the player back to the punch lesson.
            if(mLastAttack.GetType() == typeof(Po_HighPunch1))
            {
                mLeftPuppet.Command("Blank");
                tutorialMessage.AnimateIn();
                ListenForScreen("OnTellAboutLowPunch");
                PlayRightAudio();
                ResetText();
                HideButton();
            }
            else
            {
                WrongAnswer("OnTellAboutPunch");
            }
        }
        else if(mLeftPuppet.currentState.stateType != Puppet.STATETYPE_FALL)
        {
            WrongAnswer("OnTellAboutPunch");
        }
    }

    protected void OnTellAboutLowPunch(EventObject eo)
    {
        TypeText("Enemies come in many different sizes.\nTry to swing low. Press Down + A");
        ListenForButton("OnPressedTryLowPunch", 150);
    }
    
    protected void OnPressedTryLowPunch()
    {
        mPaused = false;
        ListenForPuppetAction("OnPuppetLowPunched");
        tutorialMessage.AnimateOut();
    }
    
    protected void OnPuppetLowPunched(EventObject eo)
    {
        // Here any non-attack state, falls included, neither passes nor fails; the listener stays
        // attached and waits for the next completed state.
        if(mLeftPuppet.currentState.stateType == Puppet.STATETYPE_ATTACK)
        {
            if(mLastAttack.GetType() == typeof(Po_LowPunch))
            {
                mLeftPuppet.Command("Blank");
                tutorialMessage.AnimateIn();
                ListenForScreen("OnTellAboutKick");
                PlayRightAudio();
                ResetText();
                HideButton();
            }
            else
            {
                WrongAnswer("OnTellAboutLowPunch");
            }
        }
    }

    protected void OnTellAboutKick(EventObject eo)
    {
        mLeftPuppet.Command("Blank");
        TypeText("Your feet must hunger for justice\nas much as your belly does.\nPress the S button to kick");
        ListenForButton("OnPressedTryKick", 150);
    }

    protected void OnPressedTryKick()
    {
        ListenForPuppetAction("OnPuppetKicked");
        tutorialMessage.AnimateOut();
        mPaused = false;
    }

    protected void OnPuppetKicked(EventObject eo)
    {
        if(mLeftPuppet.currentState.stateType == Puppet.STATETYPE_ATTACK)
        {
            if(mLastAttack.GetType() == typeof(Po_HighKick))
            {
                mLeftPuppet.Command("Blank");
                tutorialMessage.AnimateIn();
                ListenForScreen("OnTellAboutLowKick");
                PlayRightAudio();
                ResetText();
                HideButton();
            }
            else
            {
                WrongAnswer("OnTellAboutKick");
            }
        }
    }

    protected void OnTellAboutLowKick(EventObject eo)
    {
        mLeftPuppet.Command("Blank");
        TypeText("Now drop and kick low!");
        ListenForButton("OnPressedTryLowKick", 110);
    }
    
    protected void OnPressedTryLowKick()
    {
        ListenForPuppetAction("OnPuppetLowKicked");
        tutorialMessage.AnimateOut();
        mPaused = false;
    }
    
    protected void OnPuppetLowKicked(EventObject eo)
    {
        if(mLeftPuppet.currentState.stateType == Puppet.STATETYPE_ATTACK)
        {
            if(mLastAttack.GetType() == typeof(Po_LowKick))
            {
                mLeftPuppet.Command("Blank");
                tutorialMessage.AnimateIn();
                ListenForScreen("OnTellAboutBlock");
                PlayRightAudio();
                ResetText();
                HideButton();
            }
            else
            {
                WrongAnswer("OnTellAboutLowKick");
            }
        }
    }

    protected void OnTellAboutBlock(EventObject eo)
    {
        TypeText("Defense can be your best offense.\nPress the D key to block");
        ListenForButton("OnPressedTryBlock", 150);
        mLeftPuppet.Command("Blank");
    }

    protected void OnPressedTryBlock()
    {
        ListenForPuppetAction("OnPuppetBlocked");
        tutorialMessage.AnimateOut();
        mPaused = false;
    }

    protected void OnPuppetBlocked(EventObject eo)
    {
        // Blocking passes on the defend state type alone; no attack type is checked.
        if(mLeftPuppet.currentState.stateType == Puppet.STATETYPE_DEFEND)
        {
            mLeftPuppet.Command("Blank");
            tutorialMessage.AnimateIn();
            ListenForScreen("OnTellAboutHardPart");
            PlayRightAudio();
            ResetText();
            HideButton();
        }
        else if(mLeftPuppet.currentState.stateType != Puppet.STATETYPE_FALL)
        {
            WrongAnswer("OnTellAboutBlock");
        }
    }

    protected void OnTellAboutHardPart(EventObject eo)
    {
        mLeftPuppet.Command("Blank");
        TypeText("Well done.\nYou have mastered the basics.\nNow comes the hard part.");
        ListenForButton("OnPressedHardPart", 150);
    }

    /// <summary>
    /// Called by a timer rather than a transition, so two messages appear back to back before the
    /// combo attempt.
    /// </summary>
    protected void OnPressedHardPart()
    {
        mLeftPuppet.Command("Blank");
        TypeText("Combo attacks will leave your\nopponent stupified! Try one now\nhold Down, then hold Right, then press A");
        ListenForButton("OnPressedTryCombo", 250);
    }
    
    protected void OnPressedTryCombo()
    {
        tutorialMessage.AnimateOut();
        mPaused = false;
        // Clearing the last attack stops a move from an earlier lesson from being judged as the
        // combo attempt.
        mLastAttack = null;
        ListenForPuppetAction("OnPuppetComboed");
    }

    protected void OnPuppetComboed(EventObject eo)
    {
        if(mLeftPuppet.currentState.stateType == Puppet.STATETYPE_ATTACK)
        {
            // A completed attack state with no attacking frame recorded since the reset is neither
            // a pass nor a miss.
            if(mLastAttack)
            {
                if(mLastAttack.GetType() == typeof(Po_SpinKick))
                {
                    mLeftPuppet.Command("Blank");
                    tutorialMessage.AnimateIn();
                    ListenForScreen("OnTellAboutSuper");
                    PlayRightAudio();
                    ResetText();
                    HideButton();
                }
                else
                {
                    // Misses return to OnPressedHardPart, retyping the combo instructions rather
                    // than the "hard part" intro.
                    WrongAnswer("OnPressedHardPart");
                }
            }
        }
    }

    protected void OnTellAboutSuper(EventObject eo)
    {
        TypeText("Well done!\nNow it is time to unleash your\nstrongest move.  When your power meter\nis full, press the Space bar\nto unleash a belly-ful move!");
        ListenForButton("OnPressedTrySuper", 250);
    }

    protected void OnPressedTrySuper()
    {
        tutorialMessage.AnimateOut();
        // Filling the super meter to Puppet.MAX_SUPER lets the player use the super move right
        // away.
        mLeftPuppet.super = Puppet.MAX_SUPER;
        mPaused = false;
        ListenForPuppetAction("OnPuppetSupered");
    }

    protected void OnPuppetSupered(EventObject eo)
    {
        if(mLeftPuppet.currentState.stateType == Puppet.STATETYPE_ATTACK)
        {
            // Any attack other than Po_SuperHit is a miss; the retry passes through
            // OnPressedTrySuper again, which refills the meter.
            if(mLastAttack.GetType() == typeof(Po_SuperHit))
            {
                mLeftPuppet.Command("Blank");
                tutorialMessage.AnimateIn();
                ListenForScreen("OnTellFinishedTutorial");
                PlayRightAudio();
                ResetText();
                HideButton();
            }
            else
            {
                mLeftPuppet.Command("Blank");
                WrongAnswer("OnTellAboutSuper");
            }
        }
    }
    
    protected void OnTellFinishedTutorial(EventObject eo)
    {
        TypeText("You have done well, Dragon Warrior.\nNow it is time to use your\nskills on a worthy opponent.");
        ListenForButton("OnTellFinishedTutorial2",150);
    }

    protected void OnTellFinishedTutorial2()
    {
        TypeText("\nStop the Wolf soldier from entering the\nValley of Peace!\nUse what you learned here....");
        mLeftPuppet.Command("Win");
        ListenForButton("OnFinishedTutorial", 150);
    }
    
    protected void OnFinishedTutorial()
    {
        tutorialMessage.AnimateOut();
        // Leaving the state waits for the message's out transition; lastMessageAnimatedOut then
        // clears the listeners and changes to decisionState.
        tutorialMessage.AddEventListener(this, "lastMessageAnimatedOut", "onTransitionOutFinished");
    }

    protected void lastMessageAnimatedOut(EventObject eo)
    {
        tutorialMessage.ResetListeners();
        BasicWorld.INSTANCE.stateController.ChangeState(decisionState);
    }

    /* UTILITY FUNCTIONS */

    protected void WrongAnswer(string ResetFunction)
    {
        // Detaching the puppet listeners first stops further completed states from being judged
        // while the message is back on screen; ListenForScreen then reruns the failed lesson's
        // step once the message finishes animating in.
        ResetPuppetAction();
        tutorialMessage.AnimateIn();
        ListenForScreen(ResetFunction);
        PlayRightAudio();
        HideButton();
        ResetText();
        PlayWrongAudio();
        mLeftPuppet.Command("Blank");
    }

    protected void PlayRightAudio()
    {
        Debug.Log("YO");
        // Random.Range with int bounds excludes the upper bound, so the index runs from 0 to
        // Length - 1.
        audio.clip = goodJobAudio[UnityEngine.Random.Range(0, goodJobAudio.Length)];
        audio.Play();
    }

    protected void PlayWrongAudio()
    {
        audio.clip = badJobAudio[UnityEngine.Random.Range(0, badJobAudio.Length)];
        audio.Play();
    }

    /// <summary>
    /// The named method is called back on this object when typing finishes; the single-argument
    /// overload below always names ShowButton.
    /// </summary>
    protected void TypeText(string aString, string aFunction)
    {
        TypeInTextAction action = (TypeInTextAction)ScriptableObject.CreateInstance("TypeInTextAction");
        action.Setup(tutorialText, aString, 1, 1, this, aFunction);
        actionsController.AddAction(action, true);
    }

    protected void TypeText(string aString)
    {
        TypeInTextAction action = (TypeInTextAction)ScriptableObject.CreateInstance("TypeInTextAction");
        action.Setup(tutorialText, aString, 1, 1, this, "ShowButton");
        actionsController.AddAction(action, true);
    }


    /// <summary>
    /// Clearing the puppet listeners as well means no check step stays attached while the message
    /// is retyped.
    /// </summary>
    protected void ResetText()
    {
        ResetPuppetAction();
        tutorialText.text = string.Empty;
    }

    /// <summary>
    /// Only one puppet handler is attached at a time: existing listeners are removed before
    /// aFunction is registered for stateCompleted.
    /// </summary>
    protected void ListenForPuppetAction(string aFunction)
    {
        mLeftPuppet.Command("Blank");
        mLeftPuppet.ResetListeners();
        mLeftPuppet.AddEventListener(this, aFunction, "stateCompleted");
    }

    protected void ResetPuppetAction()
    {
        mLeftPuppet.ResetListeners();
    }

    protected void ListenForButton(string aFunction, int time)
    {
        // The TimerAction is given the time value and the name of the method to call back on this
        // object; no input is read here.
        TimerAction action = (TimerAction)ScriptableObject.CreateInstance(typeof(TimerAction));
        action.Setup(time, this, aFunction);
        actionsController.AddAction(action, false);
    }

    protected void ListenForScreen(string aFunction)
    {
        // Pausing here means every transition wait also freezes the controllers until a try step
        // unpauses them.
        mPaused = true;
        // Earlier handlers are cleared so that only aFunction runs when the message finishes
        // animating in.
        tutorialMessage.ResetListeners();
        tutorialMessage.AddEventListener(this, aFunction, "onTransitionInFinished");
    }

    protected void ShowButton()
    {
    }

    protected void HideButton()
    {
        nextButton.guiTexture.enabled = false;
    }

    /// <summary>
    /// Empty override: calls to UpdateTimer in this state do nothing.
    /// </summary>
    protected override void UpdateTimer(int aStep)
    {
    }
    
    /* OVERRIDES */
    
    public override void Execute(int aStep)
    {
        // The current attack frame is kept only while its attacking flag is set, so mLastAttack
        // holds the latest hitting frame even after the puppet leaves the attack state.
        if(mLeftPuppet.currentState.stateType == Puppet.STATETYPE_ATTACK)
        {
            AttackPuppetState aState = (AttackPuppetState)mLeftPuppet.currentState;
            
            if(aState.currentAttackFrameData.attacking)
            {
                mLastAttack = aState.currentAttackFrameData;
            }
        }
        // Controllers run only while unpaused; base Execute runs every step regardless.
        if(!mPaused)
        {
            aiController.Execute(aStep);
            keyboardController.Execute(aStep);
        }
        base.Execute(aStep);
    }
}
