/*
 * Shows the end-of-round results panel. It animates the life and time bonuses into the round
 * score, then the round score into the running total, and only then offers buttons for what comes
 * next. Enter builds the panel and fills its texts, and StartFlow starts a chain of counting
 * actions in which each step names the next. The last step calls Decide, which picks a branch that
 * binds button handlers by method name. A click records a decision string, animates the panel out
 * and fades to black, and DecideOnStuff then acts on that string.
 */
using UnityEngine;
using System.Collections;

public class ResultsMessageState : KungFuFightState
{
	//FOR USE WITH WORLDS THAT ALSO INCLUDE STORYMODE AND ARCADE MODE
	
	protected const string DECISION_LEADERBOARD = "ResultsScene";
	protected const string DECISION_LOOP = "Loop";
	protected const string DECISION_PLAYAGAIN = "PlayAgain";
	protected const string DECISION_CUTSCENE = "Cutscene";
	protected const string DECISION_VS = "VSScene";
	protected const string DECISION_CHARACTERSELECT = "ChooseYourOpponentScene";
	protected const string DECISION_NEXTSCENE = "NextScene";
	
	public GameObject resultsMessagePrefab;
	/// <summary>
	/// State that the world's state controller switches to when the decision is Loop, which keeps
	/// the current scene instead of loading one.
	/// </summary>
	public BasicState loopState;	
	public AudioClip countEffect;
	
	protected UIObject blackScreen;

	protected GameObject resultsMessageGameObject;
	protected UIObject resultsMessage;
	
	protected UIButton mContinueButton;
	protected UIButton mPlayAgainButton;
	protected GUIText mTextCurrentScoreNumber;
	protected GUIText mTextLifeLeftNumber;
	protected GUIText mTextRoundScoreNumber;
	protected GUIText mTextTimeLeftNumber;
	protected GUIText mTextTotalScoreNumber;
	protected GUIText mTextHeader;
	
	protected int mRoundScore;
	protected int mTimeLeftPoints;
	protected int mLifeLeftPoints;
	protected int mCurrentScore;
	protected int mTotalScore;
	
	protected Puppet winningPuppet;
	
	/// <summary>
	/// Set by a button handler and read by DecideOnStuff once the black screen finishes; until a
	/// button is clicked it stays null and matches no case.
	/// </summary>
	protected string mDecision;
	
	protected DecisionState mDecisionState;
	protected Puppet mLeftPuppet;
	protected Puppet mRightPuppet;
	
	protected string mForceLoadLevel;
	
	protected ActionsController mActionsController;	
	
	/// <summary>
	/// When true, winning all rounds advances Globals.CURRENTLEVEL by one, but never past
	/// Globals.TOTALLEVELS.
	/// </summary>
	public bool increaseLevel = true;
	
	protected virtual void ShowResultsMessage()
	{
	}
	
	/// <summary>
	/// Runs once the score count finishes. The conditions are complementary pairs over the winner
	/// and the two win counts, so for an unchanged state exactly one branch runs; e.g. roundsToWin
	/// 2 with the left puppet winning and leftRoundWins 1 gives ArcadePlayerWonOneRound.
	/// </summary>
	protected virtual void Decide()
	{
		if(mDecisionState.winningPuppet == mLeftPuppet && mDecisionState.leftRoundWins >= mDecisionState.roundsToWin)
		{
			ArcadeNewFlowWinAllRounds();
		}
	
		if(mDecisionState.winningPuppet == mLeftPuppet && mDecisionState.leftRoundWins < mDecisionState.roundsToWin)
		{
			ArcadePlayerWonOneRound();
		}
	
		if(mDecisionState.winningPuppet != mLeftPuppet && mDecisionState.rightRoundWins >= mDecisionState.roundsToWin)
		{
			ArcadeNewFlowLoseAllRounds();
		}
	
		if(mDecisionState.winningPuppet != mLeftPuppet && mDecisionState.rightRoundWins < mDecisionState.roundsToWin)
		{
			ArcadePlayerLostOneRound();
		}
	}

	public override void Enter ()
	{
		Globals.CHANGETRACK(KungFuMusic.TRACK_GAMEMUSIC);
		
		// ActionsController, FadeInState and DecisionState are all read from this same GameObject,
		// so Enter needs all three present.
		mActionsController = (ActionsController)GetComponent(typeof(ActionsController));		
		
		FadeInState fadeInState = (FadeInState)GetComponent(typeof(FadeInState));
		blackScreen = fadeInState.blackScreen;
		

		// A fresh panel is instantiated on every entry and destroyed in OnAnimateResultsMessageOut
		// once it has animated out.
		resultsMessageGameObject = (GameObject)Instantiate(resultsMessagePrefab);
		resultsMessage = (UIObject)resultsMessageGameObject.GetComponent(typeof(UIObject));
		resultsMessage.AnimateIn();		
				
		mLeftPuppet = ((KungFuFightWorld)KungFuFightWorld.INSTANCE).leftPuppet;
		mRightPuppet = ((KungFuFightWorld)KungFuFightWorld.INSTANCE).rightPuppet;
		
		mDecisionState = (DecisionState)GetComponent(typeof(DecisionState));
		
		// The child names here and below must match the prefab hierarchy exactly; Find returns
		// null for a missing child and the chained call then throws.
		mContinueButton = (UIButton)resultsMessage.transform.Find("Button_Continue").GetComponent(typeof(UIButton));
		mPlayAgainButton = (UIButton)resultsMessage.transform.Find("Button_PlayAgain").GetComponent(typeof(UIButton));
		
		mRoundScore = mDecisionState.leftPuppet.score;
		// Bonus points are 100 per unit: timeLeft 45 gives 4500. For health the cast truncates
		// before the multiply, so health 3.6 gives 300 and any health below 1 gives 0.
		mTimeLeftPoints = mDecisionState.timeLeft * 100;
		mLifeLeftPoints = (int)mDecisionState.leftPuppet.health * 100;
		// Both start at the global score carried in from earlier rounds; mTotalScore is the base
		// the final count-up starts from.
		mCurrentScore = Globals.PLAYER_SCORE;
		mTotalScore = Globals.PLAYER_SCORE;
		
		mTextCurrentScoreNumber = resultsMessage.transform.Find("Text_CurrentScoreNumber").guiText;
		mTextLifeLeftNumber = resultsMessage.transform.Find("Text_LifeLeftNumber").guiText;
		mTextTimeLeftNumber = resultsMessage.transform.Find("Text_TimeLeftNumber").guiText;
		mTextHeader = resultsMessage.transform.Find("Text_Header").guiText;
		mTextTotalScoreNumber = resultsMessage.transform.Find("Text_TotalScoreNumber").guiText;
		mTextRoundScoreNumber = resultsMessage.transform.Find("Text_RoundScoreNumber").guiText;

		mTextCurrentScoreNumber.text = mCurrentScore.ToString();
		mTextLifeLeftNumber.text = mLifeLeftPoints.ToString();
		mTextTimeLeftNumber.text = mTimeLeftPoints.ToString();
		mTextTotalScoreNumber.text = mTotalScore.ToString();
		mTextRoundScoreNumber.text = mRoundScore.ToString();
		
		mTextHeader.text = "Results Round - " + mDecisionState.round;
		
		// Both buttons stay hidden until Decide picks a branch, so the player cannot leave during
		// the count.
		mContinueButton.gameObject.active = false;
		mPlayAgainButton.gameObject.active = false;
		
		StartFlow();
	}
	
	void StartFlow()
	{
		AddLifeLeftToRoundScore();
	}
	
	/// <summary>
	/// First step of the count chain. The life bonus text counts down to zero while the round score
	/// text counts up by the same amount; the count-up gets this object and the next step's name,
	/// which is how AddTimeLeftToRoundScore is reached. With round 1000 and life 300, the round
	/// text goes from 1000 to 1300.
	/// </summary>
	void AddLifeLeftToRoundScore()
	{
		CountDownNumberAction cdna = (CountDownNumberAction)ScriptableObject.CreateInstance(typeof(CountDownNumberAction));
		cdna.Setup(mTextLifeLeftNumber, mLifeLeftPoints, 0, 100);
		mActionsController.AddAction(cdna, false);
		
		CountUpNumberAction cuna = (CountUpNumberAction)ScriptableObject.CreateInstance(typeof(CountUpNumberAction));
		cuna.Setup(mTextRoundScoreNumber, mRoundScore, mRoundScore + mLifeLeftPoints, 100, gameObject.audio, countEffect, this, "AddTimeLeftToRoundScore");
		mActionsController.AddAction(cuna, false);
	}
	
	/// <summary>
	/// Second step: the time bonus drains into the round score text, which continues from where the
	/// first step stopped; with time 4500 it goes from 1300 to 5800.
	/// </summary>
	void AddTimeLeftToRoundScore()
	{
		CountDownNumberAction cdna = (CountDownNumberAction)ScriptableObject.CreateInstance(typeof(CountDownNumberAction));
		cdna.Setup(mTextTimeLeftNumber, mTimeLeftPoints, 0, 100);
		mActionsController.AddAction(cdna, false);
		
		CountUpNumberAction cuna = (CountUpNumberAction)ScriptableObject.CreateInstance(typeof(CountUpNumberAction));
		cuna.Setup(mTextRoundScoreNumber, mRoundScore + mLifeLeftPoints, mRoundScore + mTimeLeftPoints + mLifeLeftPoints, 100, gameObject.audio, countEffect, this, "AddRoundScoreToTotalScore");
		mActionsController.AddAction(cuna, false);
	}
	
	/// <summary>
	/// Last step: the whole round score drains to zero while the total counts up by it, and then
	/// OnFlowFinished runs. The global score is written before the animation ends, so with a total
	/// of 2000 and 5800 earned it already holds 7800 during the count.
	/// </summary>
	void AddRoundScoreToTotalScore()
	{
		CountDownNumberAction cdna = (CountDownNumberAction)ScriptableObject.CreateInstance(typeof(CountDownNumberAction));
		cdna.Setup(mTextRoundScoreNumber, mRoundScore + mTimeLeftPoints + mLifeLeftPoints, 0, 100);
		mActionsController.AddAction(cdna, false);
		
		CountUpNumberAction cuna = (CountUpNumberAction)ScriptableObject.CreateInstance(typeof(CountUpNumberAction));
		cuna.Setup(mTextTotalScoreNumber, mTotalScore, mTotalScore + mRoundScore + mTimeLeftPoints + mLifeLeftPoints, 100, gameObject.audio, countEffect, this, "OnFlowFinished");
		Globals.PLAYER_SCORE = mTotalScore + mRoundScore + mTimeLeftPoints + mLifeLeftPoints;
		mActionsController.AddAction(cuna, false);
	}
	
	void OnFlowFinished()
	{
		Decide();
	}
	
	
	/// <summary>
	/// Win-all branch: only Continue is shown, and it leads through DECISION_NEXTSCENE to the
	/// opponent's ending scene.
	/// </summary>
	protected virtual void ArcadeNewFlowWinAllRounds()
	{		
		if(increaseLevel && Globals.CURRENTLEVEL < Globals.TOTALLEVELS)
		{
			Globals.CURRENTLEVEL++;
		}
			
		SetContinueButtonToNextScene();
		
		mContinueButton.gameObject.active = true;
		mPlayAgainButton.gameObject.active = false;
	}
	
	/// <summary>
	/// Lose-all branch: Continue also leads to the ending scene, while Play Again loads the VS
	/// scene.
	/// </summary>
	protected virtual void ArcadeNewFlowLoseAllRounds()
	{
		SetContinueButtonToNextScene();
		SetPlayAgainButtonToVsScene();
		
		mContinueButton.gameObject.active = true;
		mPlayAgainButton.gameObject.active = true;
	}

	protected virtual void ArcadePlayerWonAllRounds()
	{
		Debug.Log("ArcadePlayerWonAllRounds");
		
		SetContinueButtonToLoadCharacterSelect();
		SetPlayAgainButtonToVsScene();
		
		mContinueButton.gameObject.active = true;
		mPlayAgainButton.gameObject.active = true;
	}
	
	/// <summary>
	/// For a single round, won or lost, Continue switches back to loopState instead of loading a
	/// scene.
	/// </summary>
	protected virtual void ArcadePlayerWonOneRound()
	{
		Debug.Log("ArcadePlayerWonOneRound");
		
		SetContinueButtonToLoop();
		
		mContinueButton.gameObject.active = true;
		mPlayAgainButton.gameObject.active = false;
	}
	
	protected virtual void ArcadePlayerLostAllRounds()
	{
		Debug.Log("ArcadePlayerLostAllRounds");
		
		SetLeaderboardButtonToLeaderboard();
		SetPlayAgainButtonToVsScene();
		
		mContinueButton.gameObject.active = false;
		mPlayAgainButton.gameObject.active = true;
	}
	
	protected virtual void ArcadePlayerLostOneRound()
	{
		Debug.Log("ArcadePlayerLostOneRound");
		
		SetContinueButtonToLoop();
		
		mContinueButton.gameObject.active = true;
		mPlayAgainButton.gameObject.active = false;
	}
	
	
	/// <summary>
	/// Winning all rounds in story mode resolves to DECISION_CUTSCENE, which loads the current
	/// level's story-mode stage.
	/// </summary>
	protected virtual void StoryPlayerWonAllRounds()
	{
		Debug.Log("StoryPlayerWonAllRounds");
		
		SetContinueButtonToLoadNextLevel();
		
		mContinueButton.gameObject.active = true;
		mPlayAgainButton.gameObject.active = false;
	}
	
	protected virtual void StoryPlayerWonOneRound()
	{
		Debug.Log("StoryPlayerWonOneRound");
		
		SetContinueButtonToLoop();
		
		mContinueButton.gameObject.active = true;
		mPlayAgainButton.gameObject.active = false;
	}
	
	/// <summary>
	/// Play Again here also resolves to DECISION_CUTSCENE, so it reloads the current level's
	/// story-mode stage; Continue stays hidden.
	/// </summary>
	protected virtual void StoryPlayerLostAllRounds()
	{
		Debug.Log("StoryPlayerLostAllRounds");
		
		SetLeaderboardButtonToLeaderboard();
		SetPlayAgainButtonToCutscene();
		
		mContinueButton.gameObject.active = false;
		mPlayAgainButton.gameObject.active = true;
	}
	
	protected virtual void StoryPlayerLostOneRound()
	{
		Debug.Log("StoryPlayerLostOneRound");
		
		SetContinueButtonToLoop();
		
		mContinueButton.gameObject.active = true;
		mPlayAgainButton.gameObject.active = false;
	}

	/// <summary>
	/// Handlers are bound by method name string, so renaming a handler silently unhooks its button;
	/// Exit clears these bindings.
	/// </summary>
	protected virtual void SetContinueButtonToLoop()
	{
		mContinueButton.AddEventListener(this, "OnContinueLoop", "onMouseDown");
	}

	protected virtual void SetContinueButtonToLoadNextLevel()
	{
		mContinueButton.AddEventListener(this, "OnContinueLoad", "onMouseDown");
	}
	
	protected virtual void SetContinueButtonToLoadCharacterSelect()
	{
		mContinueButton.AddEventListener(this, "OnContinueCharacterSelect", "onMouseDown");
	}
	
	protected virtual void SetLeaderboardButtonToLeaderboard()
	{
	}
	
	protected virtual void SetPlayAgainButtonToCutscene()
	{
		mPlayAgainButton.AddEventListener(this, "OnPlayAgainCutScene", "onMouseDown");
	}
	
	protected virtual void SetPlayAgainButtonToVsScene()
	{
		mPlayAgainButton.AddEventListener(this, "OnPlayAgainVsScene", "onMouseDown");
	}
	
	protected virtual void SetContinueButtonToNextScene()
	{
		mContinueButton.AddEventListener(this, "OnContinueWinAll", "onMouseDown");
	}
	
	protected virtual void OnContinueWinAll(EventObject eo)
	{
		mDecision = DECISION_NEXTSCENE;
		AnimateResultsMessageOut();
	}
	
	//called from the event listener/response
	protected virtual void OnContinueLoop(EventObject eo)
	{
		mDecision = DECISION_LOOP;
		AnimateResultsMessageOut();
	}
	
	protected virtual void OnContinueLoad(EventObject eo)
	{
		mDecision = DECISION_CUTSCENE;
		AnimateResultsMessageOut();
	}
	
	protected virtual void OnContinueCharacterSelect(EventObject eo)
	{
		mDecision = DECISION_CHARACTERSELECT;
		AnimateResultsMessageOut();
	}

	protected virtual void OnLeaderboardLeaderboard(EventObject eo)
	{
		AnimateResultsMessageOut();
		mDecision = DECISION_LEADERBOARD;
	}
	
	protected virtual void OnPlayAgainCutScene(EventObject eo)
	{
		AnimateResultsMessageOut();
		mDecision = DECISION_CUTSCENE;
	}
	
	protected virtual void OnPlayAgainVsScene(EventObject eo)
	{
		AnimateResultsMessageOut();
		mDecision = DECISION_VS;
	}
	
	/// <summary>
	/// The listener is added before AnimateOut starts, so the finished event cannot fire before
	/// anything is listening.
	/// </summary>
	protected virtual void AnimateResultsMessageOut()
	{
		resultsMessage.AddEventListener(this, "OnAnimateResultsMessageOut", "onTransitionOutFinished");
		resultsMessage.AnimateOut();
	}
	
	/// <summary>
	/// The panel is destroyed only after its exit animation finishes, and then the black screen
	/// takes over.
	/// </summary>
	protected virtual void OnAnimateResultsMessageOut(EventObject eo)
	{
		Destroy(resultsMessageGameObject);
		
		FadeBlackIn();
	}
	
	public override void Execute (int aStep)
	{
	}
	
	/// <summary>
	/// The black screen's AnimateOut serves as the fade to black, and DecideOnStuff runs when it
	/// finishes. Without a black screen nothing further happens and the decision is never acted on.
	/// </summary>
	protected virtual void FadeBlackIn()
	{
		if(blackScreen)
		{
			blackScreen.AddEventListener(this, "DecideOnStuff", "onTransitionOutFinished");
			blackScreen.gameObject.active = true;
			blackScreen.AnimateOut();
		}
	}
	
	/// <summary>
	/// Only Loop stays in this scene, by switching the world's state controller to loopState; every
	/// other decision loads a scene. Cutscene and next scene look their scene names up in Globals'
	/// current level info, the latter under the Opponent table's EndingScene key.
	/// </summary>
	protected virtual void DecideOnStuff(EventObject eo)
	{
		switch(mDecision)
		{
		case DECISION_LEADERBOARD:
			Application.LoadLevel(DECISION_LEADERBOARD);
		break;
		case DECISION_PLAYAGAIN:
			Application.LoadLevel(DECISION_CUTSCENE);
		break;
		case DECISION_CUTSCENE:
			Hashtable currentLevelInfo = Globals.GETCURRENTLEVELINFO;
			Application.LoadLevel((string)currentLevelInfo["StoryModeStageName"]);
		break;
		case DECISION_CHARACTERSELECT:
			Application.LoadLevel(DECISION_CHARACTERSELECT);
		break;
		case DECISION_LOOP:
			BasicWorld.INSTANCE.stateController.ChangeState(loopState);
		break;
		case DECISION_VS:
			Application.LoadLevel(DECISION_VS);
		break;
		case DECISION_NEXTSCENE:			
			Hashtable currentLevel = Globals.GETCURRENTLEVELINFO;
			Hashtable opponent = (Hashtable)currentLevel["Opponent"];
			Debug.Log(opponent["EndingScene"] + " WHAT WHAT WHAT");
			Application.LoadLevel((string)opponent["EndingScene"]);
		break;
		}	
	}
	
	/// <summary>
	/// Clearing the listeners on leaving stops the next entry, which binds new handlers, from also
	/// firing these ones.
	/// </summary>
	public override void Exit ()
	{
		mContinueButton.ResetListeners();
		mPlayAgainButton.ResetListeners();
		blackScreen.ResetListeners();
		resultsMessage.ResetListeners();
	}
}
