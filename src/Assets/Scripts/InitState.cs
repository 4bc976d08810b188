/*
 * Sets up a fight round. The first Enter loads both puppets and the HUD images from the current
 * level info, and every Enter then resets health, positions, scores, facing and camera before
 * handing over to nextState. Initialize must run before the puppet fields are used, since they are
 * filled only there, and it also records the camera positions that later Enters restore.
 */
using System;
using System.Collections;
using UnityEngine;

public class InitState : KungFuFightState
{
    public Transform leftPuppetStartLocation;
    public Transform rightPuppetStartLocation;
    public BasicState nextState;
    public string gameMode = "Arcade";
    public int roundTime = 60;
    protected HUD gameHud;
    public Transform gameCameraTarget;
    public Transform gameCamera;
    protected HealthBar leftHealthBar;
    protected HealthBar rightHealthBar;
    protected Puppet mLeftPuppet;
    protected Puppet mRightPuppet;
    /// <summary>
    /// Set by the first Initialize so puppets are created once, not on every Enter.
    /// </summary>
    protected bool mInititilized;
    protected Vector3 mGameCameraInitialPosition;
    protected Vector3 mGameCameraTargetInitialPosition;

    public override void Enter()
    {
        Globals.GAMEMODE = gameMode;
        KungFuFightWorld world = (KungFuFightWorld)GetComponent(typeof(KungFuFightWorld));
        gameHud = (HUD)world.hud.GetComponent(typeof(HUD));
        Initialize();
        gameHud.SetLeftHealth(100);
        gameHud.SetRightHealth(100);
        gameHud.timeLeft = roundTime;
        mLeftPuppet.ChangeState(mLeftPuppet.idleState);
        mRightPuppet.ChangeState(mRightPuppet.idleState);
        mLeftPuppet.ResetHealth();
        mRightPuppet.ResetHealth();
        mLeftPuppet.transform.position = leftPuppetStartLocation.position;
        mRightPuppet.transform.position = rightPuppetStartLocation.position;
        mLeftPuppet.score = 0;
        mRightPuppet.score = 0;
        // Both puppets spawn with the same rotation, so facing is set here: -1 for the left, 1 for
        // the right.
        mLeftPuppet.ChangeDirection(-1);
        mRightPuppet.ChangeDirection(1);
        BasicWorld.INSTANCE.stateController.ChangeState(nextState);
        // Camera and target return to the positions captured by the first Initialize, so each
        // round starts with the same view.
        gameCameraTarget.transform.position = mGameCameraTargetInitialPosition;
        gameCamera.position = mGameCameraInitialPosition;
        Globals.ROUND_SCORE = 0;
    }

    protected void Initialize()
    {
        // The track change sits before the guard, so it happens on every Enter.
        Globals.CHANGETRACK(KungFuMusic.TRACK_GAMEMUSIC);
        if(mInititilized)
        {
            return;
        }
        mInititilized = true;
        // Player and Opponent entries each give an icon, a name texture and a prefab path, all
        // loaded through Resources.Load.
        Hashtable gameInfo = Globals.GETCURRENTLEVELINFO;
        Hashtable playerInfo = (Hashtable)gameInfo["Player"];
        Hashtable opponentInfo = (Hashtable)gameInfo["Opponent"];
        gameHud.SetLeftIcon((Texture2D)Resources.Load((string)playerInfo["2DIconName"]));
        gameHud.SetRightIcon((Texture2D)Resources.Load((string)opponentInfo["2DIconName"]));
        gameHud.SetLeftName((Texture2D)Resources.Load((string)playerInfo["NameTexture"]));
        gameHud.SetRightName((Texture2D)Resources.Load((string)opponentInfo["NameTexture"]));
        GameObject leftP = AddLeftPuppet((string)playerInfo["PrefabLocation"]);
        mLeftPuppet = (Puppet)leftP.GetComponent("Puppet");
        GameObject rightP = AddRightPuppet((string)opponentInfo["PrefabLocation"]);
        mRightPuppet = (Puppet)rightP.GetComponent("Puppet");
        ((KungFuFightWorld)BasicWorld.INSTANCE).leftPuppet = mLeftPuppet;
        ((KungFuFightWorld)BasicWorld.INSTANCE).rightPuppet = mRightPuppet;
        // Captured once, after the puppets are added, for Enter to restore.
        mGameCameraTargetInitialPosition = gameCameraTarget.transform.position;
        mGameCameraInitialPosition = gameCamera.position;
    }

    /// <summary>
    /// Virtual so subclasses can change how the puppets are created; both spawn at their start
    /// marker turned 90 degrees about Y.
    /// </summary>
    protected virtual GameObject AddLeftPuppet(string mPuppet)
    {
        return (GameObject)MonoBehaviour.Instantiate((GameObject)Resources.Load(mPuppet), leftPuppetStartLocation.position, Quaternion.Euler(new Vector3(0f, 90f, 0f)));
    }

    protected virtual GameObject AddRightPuppet(string mPuppet)
    {
        return (GameObject)MonoBehaviour.Instantiate((GameObject)Resources.Load(mPuppet), rightPuppetStartLocation.position, Quaternion.Euler(new Vector3(0f, 90f, 0f)));
    }
}
