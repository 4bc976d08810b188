/*
 * Holds game-wide state in static fields, which outlive scene loads without any object: scores,
 * mute flag, current level, game mode and arcade picks. Mode, character and stage names are string
 * constants that the switch statements match to choose configuration tables. Every table property
 * builds a new collection on each read, so a caller may change the one it gets without affecting
 * later reads. GETCURRENTLEVELINFO combines GAMEMODE with the arcade names through
 * CHARACTERFROMSTRING and STAGEFROMSTRING, and the music calls forward to whichever KungFuMusic
 * registered itself in MUSIC.
 */
using UnityEngine;
using System.Collections;

/**
 * Globals are used to survive between levels for global state. This has a lot of static variables
 * for that purpose. Since the characters / stages / levels *do* need to be aware of eachother, you do NOT
 * want to put the config data on any kind of a per-level object in the game. ONLY global stuff like that
 * something is muted, that the player's score is xx, etc.
 */
public class Globals : MonoBehaviour {
	public static string NEXTLEVEL = "";
	/// <summary>
	/// Written by LOADSCENE just before it loads that scene, so it holds the most recently
	/// requested scene name.
	/// </summary>
	public static string NEXTSCENE = "";
	public static int TOTALLEVELS = 7;
	/// <summary>
	/// InitLevel replaces this with the saved PlayerPrefs value CURRENTLEVEL only when that value
	/// is above 1; otherwise the default of 7 stays.
	/// </summary>
	public static int CURRENTLEVEL = 7;
	public static int PLAYER_SCORE = 0;
	public static int ROUND_SCORE = 0;
	/// <summary>
	/// Set by KungFuMusic.Start; until that object starts it is null and the music wrappers below
	/// do nothing.
	/// </summary>
	public static KungFuMusic MUSIC;
	public static bool ISMUTED = false;
	/// <summary>
	/// Defaults to the unlocked constant; InitLevel.ParseWWW overwrites it with the raw text of its
	/// loaded config.
	/// </summary>
	public static string ARCADEMODE_STATE = "unlocked";
	
	//Here, define a ton of constants for funster styles; Arcade, Minigame, etc.
	public const string ARCADEMODE_STATE_LOCKED = "locked";
	public const string ARCADEMODE_STATE_UNLOCKED = "unlocked";
	public const string ARCADEMODE_STATE_HIDDEN = "hidden";
	
	
	/// <summary>
	/// GETCURRENTLEVELINFO switches on these exact strings.
	/// </summary>
	public const string GAMEMODE_STORY = "Story";
	public const string GAMEMODE_ARCADE = "Arcade";
	public const string GAMEMODE_MINIGAME1 = "Minigame1";
	public const string GAMEMODE_MINIGAME2 = "Minigame2";
	public const string GAMEMODE_TUTORIAL = "Tutorial";
	
	/// <summary>
	/// Starts in Story mode, which GETCURRENTLEVELINFO has no case for, so that property returns
	/// null until GAMEMODE is set to another mode.
	/// </summary>
	public static string GAMEMODE = GAMEMODE_STORY;
	
	/// <summary>
	/// These strings are the only inputs CHARACTERFROMSTRING recognises; any other name falls back
	/// to Po.
	/// </summary>
	public const string CHARACTER_NAME_PO = "Po";
	public const string CHARACTER_NAME_WOLF1 = "Wolf1";
	public const string CHARACTER_NAME_WOLF2 = "Wolf2";
	public const string CHARACTER_NAME_WOLF3 = "Wolf3";
	public const string CHARACTER_NAME_GORRILA1 = "Gorilla1";
	public const string CHARACTER_NAME_GORRILA2 = "Gorilla2";
	public const string CHARACTER_NAME_GORRILA3 = "Gorilla3";
	public const string CHARACTER_NAME_SECRET = "Secret";
	
	public const string STAGE_NAME_1 = "Stage1";
	public const string STAGE_NAME_2 = "Stage2";
	public const string STAGE_NAME_3 = "Stage3";
	public const string STAGE_NAME_4 = "Stage4";
	
	/// <summary>
	/// Null until assigned; STAGEFROMSTRING treats null like any unknown name and returns STAGE_1.
	/// </summary>
	public static string ARCADE_STAGENAME;
	public static string ARCADE_OPPONENTNAME = CHARACTER_NAME_SECRET;
	public static string ARCADE_PLAYERNAME;
	
	/// <summary>
	/// Set true by InitLevel when the saved level is above 1.
	/// </summary>
	public static bool TUTORIAL_PLAYED = false;
	
	//Accessors and other convienence property accessors
	public static void RESET() {
		// Only the two scores are cleared; level, mode, mute state and arcade picks keep their
		// values.
		PLAYER_SCORE = 0;
		ROUND_SCORE = 0;
	}
	public static void CHANGETRACK(int newTrack) {
		// A Unity object tests false when null or destroyed, so this skips the call when no music
		// object is registered.
		if (MUSIC) {
			MUSIC.ChangeTrack(newTrack);
		}
	}
	public static void PLAYMUSIC() {
		if (MUSIC) {
			MUSIC.Play();
		}
	}
	public static void STOPMUSIC() {
		if (MUSIC) {
			MUSIC.Stop();
		}
	}
	public static void TOGGLEMUTE() {
		// Flips the flag and sets AudioListener.volume, which scales all game audio: muting sets
		// 0, and unmuting restores 1 rather than any earlier volume.
		if (ISMUTED) {
			ISMUTED = false;
			AudioListener.volume = 1;
		} else {
			ISMUTED = true;
			AudioListener.volume = 0;
		}
		Debug.Log("Da Mute Been Switched: " + ISMUTED);
	}
	
	//This returns the configuration hastable for the current level based on what the global "GAMEMODE" is set to.
	public static Hashtable GETCURRENTLEVELINFO {
		get {
			// Only Arcade, Minigame1, Minigame2 and Tutorial have cases; Story or any other value
			// falls through to null.
			switch (GAMEMODE) {
				case GAMEMODE_ARCADE:
					// The arcade table is assembled on each read: Player is always Po, Opponent
					// and Stage come from the stored arcade names, and StoryText appends the
					// stage's StageDisplay to a fixed line. For example, ARCADE_STAGENAME Stage4
					// gives StoryText "Get Ready For Battle in" plus a newline and Lord Shen's
					// Castle.
					Hashtable ret = new Hashtable();
					ret.Add("Player", CHARACTER_PO);
					ret.Add("Opponent", CHARACTERFROMSTRING(ARCADE_OPPONENTNAME));
					ret.Add("Stage", STAGEFROMSTRING(ARCADE_STAGENAME));
					ret.Add("StoryText", "Get Ready For Battle in\n" + (string) STAGEFROMSTRING(ARCADE_STAGENAME)["StageDisplay"]);
					return ret;
				case GAMEMODE_MINIGAME1:
					return LEVEL_MINIGAME1;
				case GAMEMODE_MINIGAME2:
					return LEVEL_MINIGAME2;
				case GAMEMODE_TUTORIAL:
					return LEVEL_TUTORIAL;
			}
			return null;
		}
	}
	
	//Convenience method for the string to level hashtable. Switch on string bitches.
	public static Hashtable CHARACTERFROMSTRING(string aCharacterName) {
		// A C# string switch compares exact, case-sensitive values, and a null name matches no
		// case.
		switch (aCharacterName) {
			case CHARACTER_NAME_PO:
				return CHARACTER_PO;
			case CHARACTER_NAME_WOLF1:
				return CHARACTER_WOLF1;
			case CHARACTER_NAME_WOLF2:
				return CHARACTER_WOLF2;
			case CHARACTER_NAME_WOLF3:
				return CHARACTER_WOLF3;
			case CHARACTER_NAME_GORRILA1:
				return CHARACTER_GORRILA1;
			case CHARACTER_NAME_GORRILA2:
				return CHARACTER_GORRILA2;
			case CHARACTER_NAME_GORRILA3:
				return CHARACTER_GORRILA3;
			case CHARACTER_NAME_SECRET:
				return CHARACTER_SECRET;
		}
		// Unmatched names, including null or different casing, return Po's table.
		return CHARACTER_PO;
	}
	//Convenience method for the string to level hashtable. Switch on string bitches.
	public static Hashtable STAGEFROMSTRING(string aStageName) {
		// Each known stage name selects one stage table, RANDOM picks among three, and unknown or
		// null names give STAGE_1.
		switch (aStageName) {
			case STAGE_NAME_1:
				return STAGE_2;
			case STAGE_NAME_2:
				return STAGE_3;
			case STAGE_NAME_3:
				return STAGE_1;
			case STAGE_NAME_4:
				return STAGE_4;
			case "RANDOM":
				return RANDOM_STAGE;
		}
		return STAGE_1;
	}
	
	
	//This is your level, each stage has its own set
	protected static ArrayList LEVELSET_LORDSHEN {
		// Builds a new list on each read holding only the STAGE_4 table.
		get {
			ArrayList retval = new ArrayList();
			retval.Add(STAGE_4);
			return retval;
		}
	}
	
	//A random set here.
	public static Hashtable RANDOM_STAGE {
		get {
			ArrayList random = new ArrayList();
			random.Add(STAGE_1);
			random.Add(STAGE_2);
			random.Add(STAGE_3);
			// Random.Range with integer bounds excludes the upper bound, so the index is 0, 1 or
			// 2; STAGE_4 is never picked, and each read may return a different stage.
			return (Hashtable) random[Random.Range(0, random.Count)];
		}
	}
	public static Hashtable STAGE_1 {
		// Every stage table holds the same two keys, StageName and StageDisplay; StageDisplay is
		// what the arcade StoryText shows.
		get {
			Hashtable retval = new Hashtable();
			retval.Add("StageName", "VillageScene");
			retval.Add("StageDisplay", "The Forgotten Valley");
			return retval;
		}
	}
	public static Hashtable STAGE_3 {
		get {
			Hashtable retval = new Hashtable();
			retval.Add("StageName", "MountainVillage");
			retval.Add("StageDisplay", "Mountain Village");
			return retval;
		}
	}
	//This is the boss one.
	public static Hashtable STAGE_4 {
		get {
			Hashtable retval = new Hashtable();
			retval.Add("StageName", "LordShensCastle");
			retval.Add("StageDisplay", "Lord Shen's Castle");
			return retval;
		}
	}
	public static Hashtable STAGE_2 {
		get {
			Hashtable retval = new Hashtable();
			retval.Add("StageName", "ValleyOfPeace");
			retval.Add("StageDisplay", "Valley Of Peace");
			return retval;
		}
	}
	//This is your tutorial level.
	public static Hashtable STAGE_TUTORIAL {
		get {
			Hashtable retval = new Hashtable();
			retval.Add("StageName", "TutorialScene");
			retval.Add("StageDisplay", "The Forgotten Valley");
			return retval;
		}
	}
	//This is your minigame level.
	public static Hashtable STAGE_MINIGAME1 {
		get {
			Hashtable retval = new Hashtable();
			retval.Add("StageName", "MinigameScene");
			retval.Add("StageDisplay", "The Forgotten Valley");
			return retval;
		}
	}
	//This is the minigame gorrila one
	public static Hashtable STAGE_MINIGAME2 {
		get {
			Hashtable retval = new Hashtable();
			retval.Add("StageName", "MinigameSceneGor");
			retval.Add("StageDisplay", "The Forgotten Valley");
			return retval;
		}
	}
	
	//LEVEL SETS
	//These are levels, compfriggin descriptive.
	//This is your tutorial level. I THINK its the same as the minigame stage, so we just set the character to a dude that doesnt attack.
	public static Hashtable LEVEL_TUTORIAL {
		// Level tables pair a stage table with Player and Opponent character tables under the keys
		// Stage, Player and Opponent, the same keys the arcade table uses.
		get {
			Hashtable tutorialRet = new Hashtable();
			tutorialRet.Add("Stage", STAGE_TUTORIAL);
			tutorialRet.Add("Player", CHARACTER_PO);
			tutorialRet.Add("Opponent", CHARACTER_TUTORIAL);
			return tutorialRet;
		}
	}
	//This is your minigame level. I THINK its the same as the minigame stage, so we just set the character to a dude that doesnt attack.
	public static Hashtable LEVEL_MINIGAME1 {
		get {
			Hashtable tutorialRet = new Hashtable();
			tutorialRet.Add("Stage", STAGE_MINIGAME1);
			tutorialRet.Add("Player", CHARACTER_PO);
			tutorialRet.Add("Opponent", CHARACTER_MINIGAME1);
			return tutorialRet;
		}
	}
	//This is the minigame gorrila one
	public static Hashtable LEVEL_MINIGAME2 {
		get {
			Hashtable tutorialRet = new Hashtable();
			tutorialRet.Add("Stage", STAGE_MINIGAME2);
			tutorialRet.Add("Player", CHARACTER_PO);
			tutorialRet.Add("Opponent", CHARACTER_MINIGAME2);
			return tutorialRet;
		}
	}
	
	//Characters sets of data.
	public static Hashtable CHARACTER_PO {
		// Every character table has the same six string-valued keys: PrefabLocation, AIController,
		// 2DIconName, NameTexture, EndingScene and SlidingTexture.
		get {
			Hashtable retval = new Hashtable();
			retval.Add("PrefabLocation", "PuppetPrefabs/Po");
			retval.Add("AIController", "WolfAIPuppetControllerMiddle");
			retval.Add("2DIconName", "Screens/GameScreen/CharacterIconsLeft/Po");
			retval.Add("NameTexture", "Screens/GameScreen/CharacterNames/Po");
			retval.Add("EndingScene", "ChooseYourOpponentScene");
			retval.Add("SlidingTexture", "Screens/Cutscenes/CharacterSlideImages/Po");
			return retval;
		}
	}
	public static Hashtable CHARACTER_TUTORIAL {
		// The tutorial opponent and both minigame opponents use SingleMovePuppetController as
		// their AIController.
		get {
			Hashtable retval = new Hashtable();
			retval.Add("PrefabLocation", "PuppetPrefabs/WolfBasic");
			retval.Add("AIController", "SingleMovePuppetController");
			retval.Add("2DIconName", "Screens/GameScreen/CharacterIconsRight/Wolf1");
			retval.Add("NameTexture", "Screens/GameScreen/CharacterNames/Wolf1");
			retval.Add("EndingScene", "ChooseYourOpponentScene");
			retval.Add("SlidingTexture", "Screens/Cutscenes/CharacterSlideImages/Wolf1");
			return retval;
		}
	}
	public static Hashtable CHARACTER_MINIGAME1 {
		get {
			Hashtable retval = new Hashtable();
			retval.Add("PrefabLocation", "PuppetPrefabs/WolfMinigame");
			retval.Add("AIController", "SingleMovePuppetController");
			retval.Add("2DIconName", "Screens/GameScreen/CharacterIconsRight/Wolf1");
			retval.Add("NameTexture", "Screens/GameScreen/CharacterNames/Wolf1");
			// Both minigame opponents set EndingScene to MinigameCompleted, while the tutorial
			// opponent and the first two wolves and gorillas set ChooseYourOpponentScene.
			retval.Add("EndingScene", "MinigameCompleted");
			retval.Add("SlidingTexture", "Screens/Cutscenes/CharacterSlideImages/Wolf1");
			return retval;
		}
	}
	public static Hashtable CHARACTER_MINIGAME2 {
		get {
			Hashtable retval = new Hashtable();
			retval.Add("PrefabLocation", "PuppetPrefabs/GorillaMiniGame");
			retval.Add("AIController", "SingleMovePuppetController");
			retval.Add("2DIconName", "Screens/GameScreen/CharacterIconsRight/Gorilla1");
			retval.Add("NameTexture", "Screens/GameScreen/CharacterNames/Gorilla1");
			retval.Add("EndingScene", "MinigameCompleted");
			retval.Add("SlidingTexture", "Screens/Cutscenes/CharacterSlideImages/Gorilla1");
			return retval;
		}
	}
	public static Hashtable CHARACTER_WOLF1 {
		get {
			Hashtable retval = new Hashtable();
			retval.Add("PrefabLocation", "PuppetPrefabs/WolfBasic");
			retval.Add("AIController", "WolfAIPuppetController");
			retval.Add("2DIconName", "Screens/GameScreen/CharacterIconsRight/Wolf1");
			retval.Add("NameTexture", "Screens/GameScreen/CharacterNames/Wolf1");
			retval.Add("EndingScene", "ChooseYourOpponentScene");
			retval.Add("SlidingTexture", "Screens/Cutscenes/CharacterSlideImages/Wolf1");
			return retval;
		}
	}
	public static Hashtable CHARACTER_WOLF2 {
		get {
			Hashtable retval = new Hashtable();
			retval.Add("PrefabLocation", "PuppetPrefabs/WolfMiddle");
			retval.Add("AIController", "WolfAIPuppetControllerMiddle");
			retval.Add("2DIconName", "Screens/GameScreen/CharacterIconsRight/Wolf2");
			retval.Add("NameTexture", "Screens/GameScreen/CharacterNames/Wolf2");
			retval.Add("EndingScene", "ChooseYourOpponentScene");
			retval.Add("SlidingTexture", "Screens/Cutscenes/CharacterSlideImages/Wolf2");
			return retval;
		}
	}
	public static Hashtable CHARACTER_WOLF3 {
		get {
			Hashtable retval = new Hashtable();
			// Wolf3 and Gorilla3 set EndingScene to MinigamePreview_Wolf and
			// MinigamePreview_Gorrila rather than ChooseYourOpponentScene.
			retval.Add("PrefabLocation", "PuppetPrefabs/WolfBoss");
			retval.Add("AIController", "WolfAIPuppetControllerBoss");
			retval.Add("2DIconName", "Screens/GameScreen/CharacterIconsRight/Wolf3");
			retval.Add("NameTexture", "Screens/GameScreen/CharacterNames/WolfBoss");
			retval.Add("EndingScene", "MinigamePreview_Wolf");
			retval.Add("SlidingTexture", "Screens/Cutscenes/CharacterSlideImages/Wolf3");
			return retval;
		}
	}
	public static Hashtable CHARACTER_GORRILA1 {
		get {
			Hashtable retval = new Hashtable();
			retval.Add("PrefabLocation", "PuppetPrefabs/Gorilla");
			retval.Add("AIController", "GorrilaAIPuppetController");
			retval.Add("2DIconName", "Screens/GameScreen/CharacterIconsRight/Gorilla1");
			retval.Add("NameTexture", "Screens/GameScreen/CharacterNames/Gorilla1");
			retval.Add("EndingScene", "ChooseYourOpponentScene");
			retval.Add("SlidingTexture", "Screens/Cutscenes/CharacterSlideImages/Gorilla1");
			return retval;
		}
	}
	public static Hashtable CHARACTER_GORRILA2 {
		get {
			Hashtable retval = new Hashtable();
			retval.Add("PrefabLocation", "PuppetPrefabs/Gorilla2");
			retval.Add("AIController", "GorrilaAIPuppetControllerMiddle");
			retval.Add("2DIconName", "Screens/GameScreen/CharacterIconsRight/Gorilla2");
			retval.Add("NameTexture", "Screens/GameScreen/CharacterNames/Gorilla2");
			retval.Add("EndingScene", "ChooseYourOpponentScene");
			retval.Add("SlidingTexture", "Screens/Cutscenes/CharacterSlideImages/Gorilla2");
			return retval;
		}
	}
	public static Hashtable CHARACTER_GORRILA3 {
		get {
			Hashtable retval = new Hashtable();
			retval.Add("PrefabLocation", "PuppetPrefabs/Gorilla3");
			retval.Add("AIController", "GorrilaAIPuppetControllerBoss");
			retval.Add("2DIconName", "Screens/GameScreen/CharacterIconsRight/Gorilla3");
			retval.Add("NameTexture", "Screens/GameScreen/CharacterNames/GorillaBoss");
			retval.Add("EndingScene", "MinigamePreview_Gorrila");
			retval.Add("SlidingTexture", "Screens/Cutscenes/CharacterSlideImages/Gorilla3");
			return retval;
		}
	}
	
	public static Hashtable CHARACTER_SECRET {
		// The default arcade opponent, whose EndingScene is ResultsScene.
		get {
			Hashtable retval = new Hashtable();
			retval.Add("PrefabLocation", "PuppetPrefabs/LordShen");
			retval.Add("AIController", "LordShenAIPuppetController");
			retval.Add("2DIconName", "Screens/GameScreen/CharacterIconsRight/LordShen");
			retval.Add("NameTexture", "Screens/GameScreen/CharacterNames/LordShen");
			retval.Add("EndingScene", "ResultsScene");
			retval.Add("SlidingTexture", "Screens/Cutscenes/CharacterSlideImages/LordShen");
			return retval;
		}
	}
	
	public static void LOADSCENE(string aNextScene) {
		// NEXTSCENE is stored before the load, so it still holds the name once the new scene
		// starts.
		NEXTSCENE = aNextScene;
		Application.LoadLevel(NEXTSCENE);
	}
}
