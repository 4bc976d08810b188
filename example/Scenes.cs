// Does Unity's part: composes the boot and menu scenes in code and registers every scene and Resources asset.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the opponent and stage tables and a builder for each scene; the builders create a root
/// object named after the scene, then its buttons, screens and texts, then the scene script, whose
/// fields are pointed at those parts. The scene names registered here are the ones the builders
/// pass on as nextScene, lastScene and storyScene, so renaming one means changing both places.
/// </summary>
public static class Scenes
{
	// The opponents in Globals' order: name in Globals, display name, stage (Globals.STAGE_NAME_*).
	static readonly string[,] Opponents = {
		{ Globals.CHARACTER_NAME_WOLF1, "Wolf 1", Globals.STAGE_NAME_1 },
		{ Globals.CHARACTER_NAME_WOLF2, "Wolf 2", Globals.STAGE_NAME_3 },
		{ Globals.CHARACTER_NAME_WOLF3, "Wolf Boss", Globals.STAGE_NAME_2 },
		{ Globals.CHARACTER_NAME_GORRILA1, "Gorilla 1", Globals.STAGE_NAME_1 },
		{ Globals.CHARACTER_NAME_GORRILA2, "Gorilla 2", Globals.STAGE_NAME_3 },
		{ Globals.CHARACTER_NAME_GORRILA3, "Gorilla Boss", Globals.STAGE_NAME_2 },
		{ Globals.CHARACTER_NAME_SECRET, "Lord Shen", Globals.STAGE_NAME_4 },
	};

	/// <summary>
	/// Stage order sets the order of the level buttons, and ChooseYourLevel hands levels[0] to
	/// levels[3] to its screen by index, so this array needs at least four entries.
	/// </summary>
	static readonly string[] Stages = { Globals.STAGE_NAME_1, Globals.STAGE_NAME_2, Globals.STAGE_NAME_3, Globals.STAGE_NAME_4 };

	/// <summary>
	/// Registers every scene builder first, then the character textures, then the puppets and
	/// fights.
	/// </summary>
	public static void RegisterAll()
	{
		// These six scenes have builders of their own, for example "ChooseYourLevelScene", which
		// ChooseYourOpponent names as its nextScene.
		Host.RegisterScene("Init", Init);
		Host.RegisterScene("ChooseYourModeScene", ChooseYourMode);
		Host.RegisterScene("ChooseYourOpponentScene", ChooseYourOpponent);
		Host.RegisterScene("ChooseYourLevelScene", ChooseYourLevel);
		Host.RegisterScene("Cutscene", Cutscene);
		Host.RegisterScene("VSScene", VS);

		// The screens that are a screen and one button to the next scene (DESIGN.md's scene flow).
		OneButton<TrailerScene>("TrailerScene", "skipButton", "Skip", "IntroScene");
		OneButton<IntroScene>("IntroScene", "playButton", "Play", "StoryScene");
		OneButton<InstructionsScene>("InstructionsScene", "playButton", "Play", "ChooseYourOpponentScene");
		// Both previews use MinigamePreview and differ only by scene name, which picks the art
		// folder, and by the minigame scene they lead to.
		OneButton<MinigamePreview>("MinigamePreview_Wolf", "playButton", "Play", "MinigameScene");
		OneButton<MinigamePreview>("MinigamePreview_Gorrila", "playButton", "Play", "MinigameSceneGor");
		// Both use ResultsScene; the minigame result returns to opponent select, the other to mode
		// select.
		OneButton<ResultsScene>("MinigameCompleted", "playButton", "Play", "ChooseYourOpponentScene");
		OneButton<ResultsScene>("ResultsScene", "playButton", "Play", "ChooseYourModeScene");

		RegisterCharacterArt();
		Puppets.Register();
		Fights.Register();
	}

	// Every texture path that Globals' characters name (icons, names, slide images) as a placeholder resource.
	static void RegisterCharacterArt()
	{
		// Starts with four fixed characters and then adds one table per Opponents row, so seven
		// opponents give eleven tables and up to thirty-three texture paths.
		List<Hashtable> characters = new List<Hashtable> { Globals.CHARACTER_PO, Globals.CHARACTER_TUTORIAL,
			Globals.CHARACTER_MINIGAME1, Globals.CHARACTER_MINIGAME2 };
		// Each opponent's table is looked up by its Globals name in column 0.
		for (int i = 0; i < Opponents.GetLength(0); i++)
			characters.Add(Globals.CHARACTERFROMSTRING(Opponents[i, 0]));
		foreach (Hashtable character in characters)
			foreach (string key in new string[] { "2DIconName", "NameTexture", "SlidingTexture" })
				Host.RegisterResource((string)character[key], Ui.Art((string)character[key]));
	}

	/// <summary>
	/// Reads the same SlidingTexture key that RegisterCharacterArt registered, so Ui.Art(Slide(x))
	/// returns the registered texture.
	/// </summary>
	static string Slide(string character)
	{
		return (string)Globals.CHARACTERFROMSTRING(character)["SlidingTexture"];
	}

	// Boot: InitLevel, and the music that KungFuMusic keeps across scene loads.
	static void Init()
	{
		// Both objects are created without a parent, as roots.
		Ui.Obj("InitLevel", null, Vector3.zero).AddComponent<InitLevel>();
		GameObject music = Ui.Obj("KungFuMusic", null, Vector3.zero);
		music.AddComponent<AudioSource>().loop = true;
		// Three tracks, in the order game, story, fight.
		music.AddComponent<KungFuMusic>().tracks = new AudioClip[] {
			Ui.Sound("music/game"), Ui.Sound("music/story"), Ui.Sound("music/fight") };
	}

	static void ChooseYourMode()
	{
		GameObject root = Ui.Obj("ChooseYourModeScene", null, Vector3.zero);
		UIButton arcade = Ui.Button("Arcade", root, "Screens/ChooseYourMode/Arcade");
		UIButton story = Ui.Button("Story", root, "Screens/ChooseYourMode/Story");
		// The arcade button is left out of the screen's buttons: the screen would un-pause it after its
		// transition in, and the locked state keeps it paused.
		UIObject screen = Ui.Screen<UIObject>("Screen_ChooseYourMode", root, "Screens/ChooseYourMode/Background", story);
		// The message starts empty; the scene script gets it as enterCodeMessage.
		GUIText message = Ui.Text("Text_EnterCode", root, "");
		ChooseYourModeScene scene = root.AddComponent<ChooseYourModeScene>();
		scene.screen = screen;
		scene.arcadeButton = arcade;
		scene.storyButton = story;
		scene.enterCodeMessage = message;
		// Select-opponent and arcade both lead to opponent select; story goes to TrailerScene,
		// which chains through IntroScene to StoryScene via the one-button builders.
		scene.selectOpponentScene = "ChooseYourOpponentScene";
		scene.arcadeScene = "ChooseYourOpponentScene";
		scene.storyScene = "TrailerScene";
	}

	static void ChooseYourOpponent()
	{
		GameObject root = Ui.Obj("ChooseYourOpponentScene", null, Vector3.zero);
		ActionsController actions = root.AddComponent<ActionsController>();
		// One button per Opponents row, in the table's order.
		ChooseYourOpponentButton[] characters = new ChooseYourOpponentButton[Opponents.GetLength(0)];
		for (int i = 0; i < characters.Length; i++)
		{
			string name = Opponents[i, 0];
			// Normal art is the folder plus the opponent's Globals name, and the locked art adds
			// "_locked" to it.
			ChooseYourOpponentButton b = Ui.Button<ChooseYourOpponentButton>(name, root, "Screens/ChooseYourOpponent/" + name);
			b.lockedTexture = Ui.Art("Screens/ChooseYourOpponent/" + name + "_locked");
			b.opponentHashName = name;
			b.opponentName = Opponents[i, 1];
			// The preview image is the slide texture that RegisterCharacterArt registered for this
			// opponent.
			b.opponentGuiTexture = Ui.Art(Slide(name));
			b.stageName = Opponents[i, 2];
			characters[i] = b;
		}
		UIButton play = Ui.Button("Play", root, "Screens/ChooseYourOpponent/Play");
		UIButton back = Ui.Button("Back", root, "Screens/ChooseYourOpponent/Back");
		// The opponent buttons are not the screen's: it would un-pause the locked ones after its transition in.
		UIObject screen = Ui.Screen<UIObject>("Screen_ChooseYourOpponent", root, "Screens/ChooseYourOpponent/Background", play, back);
		GameObject preview = Ui.Obj("CharacterSelect", root, new Vector3(1.384377f, 0.535f, 0.3457f));
		preview.AddComponent<GUITexture>();
		ChooseYourOpponentScene scene = root.AddComponent<ChooseYourOpponentScene>();
		scene.actionsController = actions;
		scene.screen = screen;
		scene.playButton = play;
		scene.backButton = back;
		scene.opponentText = Ui.Text("Text_OpponentName", root, "");
		scene.characterButtons = characters;
		scene.characterSelectObject = preview.AddComponent<CharacterSelect>();
		// Forward goes to level select, back to mode select.
		scene.nextScene = "ChooseYourLevelScene";
		scene.lastScene = "ChooseYourModeScene";
	}

	static void ChooseYourLevel()
	{
		GameObject root = Ui.Obj("ChooseYourLevelScene", null, Vector3.zero);
		// One button per stage; each button's levelName is the stage name it was built from.
		ChooseYourLevelButton[] levels = new ChooseYourLevelButton[Stages.Length];
		for (int i = 0; i < levels.Length; i++)
		{
			levels[i] = Ui.Button<ChooseYourLevelButton>(Stages[i], root, "Screens/ChooseYourLevel/" + Stages[i]);
			levels[i].levelName = Stages[i];
		}
		UIButton random = Ui.Button("Random", root, "Screens/ChooseYourLevel/Random");
		UIButton play = Ui.Button("Play", root, "Screens/ChooseYourLevel/Play");
		UIButton back = Ui.Button("Back", root, "Screens/ChooseYourLevel/Back");
		// Unlike the opponent buttons, all four level buttons and Random, Play and Back go to the
		// screen, which un-pauses them after its transition in.
		UIButton[] all = new UIButton[] { levels[0], levels[1], levels[2], levels[3], random, play, back };
		ChooseYourLevelScene scene = root.AddComponent<ChooseYourLevelScene>();
		scene.screen = Ui.Screen<UIObject>("Screen_ChooseYourLevel", root, "Screens/ChooseYourLevel/Background", all);
		scene.levelButtons = levels;
		scene.randomButton = random;
		scene.playButton = play;
		scene.backButton = back;
		// A chosen level leads into the Cutscene, and back returns to opponent select.
		scene.nextScene = "Cutscene";
		scene.lastScene = "ChooseYourOpponentScene";
	}

	// A GUITexture of a character's slide image (the opponent's is set by the scene script).
	static GUITexture Portrait(string name, GameObject parent, string texture)
	{
		GUITexture t = Ui.Obj(name, parent, Vector3.zero).AddComponent<GUITexture>();
		// A null texture is skipped because Ui.Art would pass null to its Dictionary and throw.
		if (texture != null)
			t.texture = Ui.Art(texture);
		return t;
	}

	static void Cutscene()
	{
		GameObject root = Ui.Obj("Cutscene", null, Vector3.zero);
		ActionsController actions = root.AddComponent<ActionsController>();
		UIButton play = Ui.Button("Play", root, "Screens/Cutscene/Play");
		UIObject playScreen = Ui.Screen<UIObject>("PlayButton", root, "Screens/Cutscene/PlayButton", play);
		// The play screen does not play its "in" clip by itself; the Cutscene script holds it as
		// playButtonUIObject.
		playScreen.autoAnimateIn = false;
		play.Pause();   // off screen until the story text is typed: its transition in un-pauses it
		Cutscene scene = root.AddComponent<Cutscene>();
		scene.actionsController = actions;
		// The background screen is given no buttons.
		scene.screen = Ui.Screen<UIObject>("Screen_Cutscene", root, "Screens/Cutscene/Background");
		scene.playButtonUIObject = playScreen;
		scene.playButtonUIButton = play;
		scene.storyText = Ui.Text("Text_Story", root, "");
		scene.opponentGuiTexture = Portrait("Opponent", root, null);
		// The player portrait is always Po's slide image, and the opponent's is left empty.
		scene.playerGuiTexture = Portrait("Player", root, Slide(Globals.CHARACTER_NAME_PO));
	}

	static void VS()
	{
		GameObject root = Ui.Obj("VSScene", null, Vector3.zero);
		ActionsController actions = root.AddComponent<ActionsController>();
		VSScene scene = root.AddComponent<VSScene>();
		scene.actionsController = actions;
		// The VS background screen has no buttons; the player portrait is Po's and the opponent's
		// is left empty.
		scene.screen = Ui.Screen<UIObject>("Screen_VS", root, "Screens/VSScene/Background");
		scene.opponentGuiTexture = Portrait("Opponent", root, null);
		scene.playerGuiTexture = Portrait("Player", root, Slide(Globals.CHARACTER_NAME_PO));
	}

	// One builder for the screen + one button -> next scene kind; T's fields are set by name, as a scene file does.
	static void OneButton<T>(string sceneName, string buttonField, string buttonName, string nextScene) where T : MonoBehaviour
	{
		// The scene is built only when its lambda runs, using the captured parameters. For
		// example, ("IntroScene", "playButton", "Play", "StoryScene") makes the button "Play" with
		// art "Screens/IntroScene/Play" and the screen "Screen_IntroScene" with
		// "Screens/IntroScene/Background". It then sets IntroScene's screen, playButton and
		// nextScene fields.
		Host.RegisterScene(sceneName, () =>
		{
			GameObject root = Ui.Obj(sceneName, null, Vector3.zero);
			UIButton button = Ui.Button(buttonName, root, "Screens/" + sceneName + "/" + buttonName);
			UIObject screen = Ui.Screen<UIObject>("Screen_" + sceneName, root, "Screens/" + sceneName + "/Background", button);
			T scene = root.AddComponent<T>();
			// GetField(string) finds only public fields, so T must declare public fields with
			// these names. If a field is missing, GetField returns null and SetValue throws.
			typeof(T).GetField("screen").SetValue(scene, screen);
			typeof(T).GetField(buttonField).SetValue(scene, button);
			typeof(T).GetField("nextScene").SetValue(scene, nextScene);
		});
	}
}
