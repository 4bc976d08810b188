// Does Unity's part: composes the fight scenes (the four stages, the tutorial, the two minigames, the story) in code.
using UnityEngine;

public static class Fights
{
	// A stage: its scene name, then its scenery ("Rotator:NAME" spins, "AnimateTexture:NAME" scrolls its texture).
	static readonly string[][] Stages = {
		new string[] { "VillageScene", "Rotator:Windmill", "AnimateTexture:River" },
		new string[] { "ValleyOfPeace", "AnimateTexture:Waterfall", "Rotator:PrayerWheel" },
		new string[] { "MountainVillage", "AnimateTexture:Clouds", "Rotator:Waterwheel" },
		new string[] { "LordShensCastle", "AnimateTexture:Fire", "Rotator:Lantern" },
	};

	// The prefabs that the states instantiate.
	static GameObject blackScreen, roundMessage, fightMessage, leftWinMessage, rightWinMessage, resultsMessage,
		quitMessage, helpMessage;

	public static void Register()
	{
		Host.Compose(Messages);
		foreach (string[] stage in Stages)
		{
			string[] s = stage;
			Host.RegisterScene(s[0], () => Fight(Globals.GAMEMODE_ARCADE, s));
		}
		Host.RegisterScene("TutorialScene", () => Fight(Globals.GAMEMODE_TUTORIAL, Stages[0]));
		Host.RegisterScene("MinigameScene", () => Fight(Globals.GAMEMODE_MINIGAME1, Stages[0]));
		Host.RegisterScene("MinigameSceneGor", () => Fight(Globals.GAMEMODE_MINIGAME2, Stages[0]));
		Host.RegisterScene("StoryScene", Story);
	}

	//--------------------------------------
	// PREFABS
	//--------------------------------------

	// A message screen (animated "in" and "out"); the states that instantiate it animate it in themselves.
	static T Message<T>(string name, string texture, params UIButton[] buttons) where T : UIObject
	{
		T message = Ui.Screen<T>(name, null, texture, buttons);
		message.autoAnimateIn = false;
		foreach (UIButton b in buttons)
			b.transform.parent = message.transform;
		return message;
	}

	static GUIText Text(string name, GameObject parent, string text)
	{
		GUIText t = Ui.Text(name, parent, text);
		t.gameObject.AddComponent<FontColor>().fontColor = Color.black;
		return t;
	}

	static void Messages()
	{
		blackScreen = Message<UIObject>("BlackScreen", "Screens/GameScreen/BlackScreen").gameObject;
		roundMessage = Message<UIObject>("Message_Round", "Screens/GameScreen/Round1").gameObject;
		fightMessage = Message<UIObject>("Message_Fight", "Screens/GameScreen/Fight").gameObject;
		leftWinMessage = Message<UIObject>("Message_YouWin", "Screens/GameScreen/YouWin").gameObject;
		rightWinMessage = Message<UIObject>("Message_YouLose", "Screens/GameScreen/YouLose").gameObject;

		ResultsMessage results = Message<ResultsMessage>("Message_Results", "Screens/GameScreen/Results",
			Ui.Button("Button_Continue", null, "Screens/GameScreen/Continue"),
			Ui.Button("Button_PlayAgain", null, "Screens/GameScreen/PlayAgain"));
		GameObject r = results.gameObject;
		results.winnerName = Text("Text_Header", r, "Results");
		foreach (string number in new string[] { "CurrentScore", "LifeLeft", "TimeLeft", "RoundScore", "TotalScore" })
			Text("Text_" + number + "Number", r, "0");
		resultsMessage = r;

		// shown while the scene is paused (timeScale 0), so they don't animate: their buttons work at once
		quitMessage = Message<UIObject>("Message_Quit", "Screens/GameScreen/QuitMessage",
			Ui.Button("B_Yes", null, "Screens/GameScreen/Yes"), Ui.Button("B_No", null, "Screens/GameScreen/No")).gameObject;
		helpMessage = Message<UIObject>("Message_Help", "Screens/GameScreen/HelpMessage",
			Ui.Button("B_Close", null, "Screens/GameScreen/Close")).gameObject;

		foreach (GameObject prefab in new GameObject[] { blackScreen, roundMessage, fightMessage, leftWinMessage,
			rightWinMessage, resultsMessage, quitMessage, helpMessage })
			Host.Prefab(prefab);
	}

	//--------------------------------------
	// THE PARTS EVERY FIGHT SCENE HAS
	//--------------------------------------

	// The world object with its controllers and sound, the mute, close and help buttons, the floor and the walls.
	static T World<T>(string name) where T : KungFuFightWorld
	{
		GameObject go = Ui.Obj(name, null, Vector3.zero);
		T world = go.AddComponent<T>();
		world.stateController = go.AddComponent<StateController>();
		world.actionsController = go.AddComponent<ActionsController>();
		go.AddComponent<AudioSource>();
		world.muteButton = Ui.Button("Button_Mute", null, "Screens/GameScreen/Mute");
		world.closeButton = Ui.Button("Button_Close", null, "Screens/GameScreen/Close");
		world.helpButton = Ui.Button("Button_Help", null, "Screens/GameScreen/Help");
		world.quitMessagePrefab = quitMessage;
		world.helpMessagePrefab = helpMessage;
		world.titleWorldName = "ChooseYourModeScene";

		Box("Floor", new Vector3(0, -0.5f, 0), new Vector3(100, 1, 20));
		Box("Wall_Left", new Vector3(-41, 0, 0), new Vector3(2, 100, 20));
		Box("Wall_Right", new Vector3(41, 0, 0), new Vector3(2, 100, 20));
		return world;
	}

	static BoxCollider Box(string name, Vector3 position, Vector3 size)
	{
		BoxCollider box = Ui.Obj(name, null, position).AddComponent<BoxCollider>();
		box.size = size;
		return box;
	}

	// The game camera and the target it looks at (and follows, offset by followOffset).
	static Camera GameCamera(Vector3 position, Vector3 followOffset, out Transform target)
	{
		target = Ui.Obj("Camera_Target", null, new Vector3(0, 8, 0)).transform;
		GameObject go = Ui.Obj("Camera_GameCamera", null, position);
		Camera camera = go.AddComponent<Camera>();
		go.AddComponent<KungFuCamera>();
		LookAtObject look = go.AddComponent<LookAtObject>();
		look.target = target;
		look.dampening = 5;
		FollowThirdPerson follow = go.AddComponent<FollowThirdPerson>();
		// a fight's states place the camera and aim the target from it (no offset): following the target would pull it on
		if (followOffset != Vector3.zero)
			follow.target = target;
		follow.offset = followOffset;
		go.AddComponent<FramesPerSecondDisplay>().gameCamera = camera;
		return camera;
	}

	static GUITexture Tex(string name, GameObject parent, string texture, Rect inset)
	{
		GUITexture t = Ui.Obj(name, parent, Vector3.zero).AddComponent<GUITexture>();
		t.texture = Ui.Art(texture);
		t.pixelInset = inset;
		return t;
	}

	static HealthBar Bar(string name, GameObject parent, string texture, Rect inset, bool inverted, bool super)
	{
		HealthBar bar = Tex(name, parent, texture, inset).gameObject.AddComponent<HealthBar>();
		bar.healthGuiTexture = bar.guiTexture;
		bar.inverted = inverted;
		if (super)
		{
			bar.intialValue = 0;
			bar.blinkWhenOver = 99;
		}
		return bar;
	}

	// The HUD: timer, health and super bars, names and icons (InitState sets them), the round lights.
	static HUD Hud()
	{
		GameObject go = Ui.Obj("HUD", null, Vector3.zero);
		HUD hud = go.AddComponent<HUD>();
		hud.timerText = Ui.Text("Text_Timer", go, "60");
		hud.leftHealthBar = Bar("HealthBar_Left", go, "Screens/GameScreen/HealthBar", new Rect(0, 200, 300, 20), true, false);
		hud.rightHealthBar = Bar("HealthBar_Right", go, "Screens/GameScreen/HealthBar", new Rect(30, 200, 300, 20), false, false);
		hud.leftSuperBar = Bar("SuperBar_Left", go, "Screens/GameScreen/SuperBar", new Rect(0, -220, 200, 12), true, true);
		hud.rightSuperBar = Bar("SuperBar_Right", go, "Screens/GameScreen/SuperBar", new Rect(130, -220, 200, 12), false, true);
		hud.mLeftIcon = Tex("Icon_Left", go, "Screens/GameScreen/CharacterIconsLeft/Blank", new Rect(-400, 180, 64, 64));
		hud.mRightIcon = Tex("Icon_Right", go, "Screens/GameScreen/CharacterIconsRight/Blank", new Rect(336, 180, 64, 64));
		hud.mLeftName = Tex("Name_Left", go, "Screens/GameScreen/CharacterNames/Blank", new Rect(-330, 225, 128, 24));
		hud.mRightName = Tex("Name_Right", go, "Screens/GameScreen/CharacterNames/Blank", new Rect(202, 225, 128, 24));
		for (int i = 1; i <= 2; i++)
		{
			Tex("Light_SlotDimL" + i, go, "Screens/GameScreen/RoundLightOff", new Rect(-40 - 20 * i, 175, 16, 16))
				.gameObject.AddComponent<RoundLight>().onTexture = Ui.Art("Screens/GameScreen/RoundLightOn");
			Tex("Light_SlotDimR" + i, go, "Screens/GameScreen/RoundLightOff", new Rect(24 + 20 * i, 175, 16, 16))
				.gameObject.AddComponent<RoundLight>().onTexture = Ui.Art("Screens/GameScreen/RoundLightOn");
		}
		return hud;
	}

	// A camera that plays one clip and reports its end (CharacterPreviewState's pre-game and puppet cameras).
	static Animatable PreviewCamera(string name, Vector3 position, float seconds)
	{
		GameObject go = Ui.Obj(name, null, position);
		Animatable animatable = go.AddComponent<Animatable>();
		animatable.aCamera = go.AddComponent<Camera>();
		animatable.aAnimation = go.AddComponent<Animation>();
		animatable.aAnimation.AddClip(Ui.Clip(name, seconds, false, seconds, "AnimationComplete"));
		return animatable;
	}

	static void Scenery(string[] stage)
	{
		for (int i = 1; i < stage.Length; i++)
		{
			string[] kind = stage[i].Split(':');
			GameObject go = Ui.Obj(kind[1], null, new Vector3(-30 + 20 * i, 15, 30));
			go.AddComponent<MeshRenderer>().material = new Material("Materials/" + kind[1]);
			if (kind[0] == "Rotator") go.AddComponent<Rotator>();
			else go.AddComponent<AnimateTexture>();
		}
	}

	// A message box in the scene (tutorial lessons, minigame instructions) with its text and Next button.
	static UIObject MessageBox(string name, string texture, out GUIText text, out UIButton next)
	{
		next = Ui.Button("Button_Next", null, "Screens/GameScreen/Next");
		UIObject box = Message<UIObject>(name, texture, next);
		text = Text("Text_Message", box.gameObject, "");
		return box;
	}

	//--------------------------------------
	// SCENES
	//--------------------------------------

	// One builder for the stages, the tutorial and the minigames: FadeInState -> InitState -> CharacterPreviewState ->
	// ShowRoundMessageState -> ShowFightMessageState -> the gameplay state -> DecisionState -> the results state.
	// The tutorial places Po and hides the Wolf, so it goes from InitState_Tutorial straight to its lessons.
	static void Fight(string mode, string[] stage)
	{
		bool arcade = mode == Globals.GAMEMODE_ARCADE;
		bool tutorial = mode == Globals.GAMEMODE_TUTORIAL;

		KungFuFightGameplayWorld world = World<KungFuFightGameplayWorld>("KungFuFightGameplayWorld");
		GameObject go = world.gameObject;
		world.hud = Hud().gameObject;
		Transform target;
		Camera camera = GameCamera(new Vector3(0, 10, -21.5f), Vector3.zero, out target);
		Transform left = Ui.Obj("StartPoint_Left", null, new Vector3(-12, 0, 0)).transform;
		Transform right = Ui.Obj("StartPoint_Right", null, new Vector3(12, 0, 0)).transform;
		Scenery(stage);

		FadeInState fade = go.AddComponent<FadeInState>();
		fade.blackScreenPrefab = blackScreen;
		world.firstState = fade;

		InitState init = tutorial ? go.AddComponent<InitState_Tutorial>()
			: arcade ? go.AddComponent<InitState>() : go.AddComponent<InitState_Minigame>();
		init.gameMode = mode;
		init.roundTime = 60;
		init.leftPuppetStartLocation = left;
		init.rightPuppetStartLocation = right;
		init.gameCameraTarget = target;
		init.gameCamera = camera.transform;
		fade.nextState = init;

		GameplayState play = tutorial ? TutorialGameplay(go) : arcade ? go.AddComponent<GameplayState_PlayerVsComputer>()
			: MinigameGameplay(go, mode);
		play.gameCamera = camera;
		play.gameCameraTarget = target;
		play.connectedHitPrefab = Puppets.hitSpark;
		play.blockedHitPrefab = Puppets.blockedSpark;

		if (tutorial)
		{
			init.nextState = play;
		}
		else
		{
			CharacterPreviewState preview = go.AddComponent<CharacterPreviewState>();
			preview.gameCenter = Ui.Obj("GameCenter", null, Vector3.zero).transform;
			preview.gameCamera = (KungFuCamera)camera.GetComponent(typeof(KungFuCamera));
			preview.preGameCameras = new Animatable[] {
				PreviewCamera("Camera_PreGame1", new Vector3(-30, 20, -40), 2),
				PreviewCamera("Camera_PreGame2", new Vector3(30, 12, -30), 2) };
			preview.leftPuppetAnimatable = PreviewCamera("Camera_LeftPuppet", new Vector3(-22, 4, -10), 0.5f);
			preview.rightPuppetAnimatable = PreviewCamera("Camera_RightPuppet", new Vector3(22, 4, -10), 0.5f);
			init.nextState = preview;

			ShowRoundMessageState round = go.AddComponent<ShowRoundMessageState>();
			round.showRoundMessagePrefab = roundMessage;
			round.roundMessageSounds = new AudioClip[] { Ui.Sound("sounds/round_announce1"), Ui.Sound("sounds/round_announce2") };
			round.round2Texture = Ui.Art("Screens/GameScreen/Round2");
			round.round3Texture = Ui.Art("Screens/GameScreen/Round3");
			preview.nextState = round;

			ShowFightMessageState fight = go.AddComponent<ShowFightMessageState>();
			fight.fightMessagePrefab = fightMessage;
			fight.bellSound = Ui.Sound("sounds/bell");
			fight.nextState = play;
			round.nextState = fight;
		}

		DecisionState decision = go.AddComponent<DecisionState>();
		decision.leftPuppetWinMessagePrefab = leftWinMessage;
		decision.rightPuppetWinMessagePrefab = rightWinMessage;
		decision.gameCamera = camera;
		decision.gameCameraTarget = target;
		play.decisionState = decision;

		BasicState results;
		if (tutorial)
		{
			results = go.AddComponent<ResultsMessageState_Tutorial>();
		}
		else
		{
			ResultsMessageState r = go.AddComponent<ResultsMessageState>();
			r.resultsMessagePrefab = resultsMessage;
			// the next round starts with the fade that lifts the black screen this state has animated out
			r.loopState = fade;
			r.countEffect = Ui.Sound("sounds/count");
			// a minigame is one round and doesn't count as a level
			r.increaseLevel = arcade;
			if (!arcade)
				decision.roundsToWin = 1;
			results = r;
		}
		decision.leftPuppetWinState = results;
		decision.rightPuppetWinState = results;
	}

	static AudioClip[] Voices(string path)
	{
		return new AudioClip[] { Ui.Sound(path + "1"), Ui.Sound(path + "2") };
	}

	// The lessons: a message box with its text and Next button, and a Skip button.
	static GameplayState TutorialGameplay(GameObject go)
	{
		GameplayState_Tutorial play = go.AddComponent<GameplayState_Tutorial>();
		play.tutorialMessage = MessageBox("Message_Tutorial", "Screens/Tutorial/MessageBox", out play.tutorialText, out play.nextButton);
		play.skipButton = Ui.Button("Button_Skip", null, "Screens/Tutorial/Skip");
		play.goodJobAudio = Voices("sounds/shifu_goodjob");
		play.badJobAudio = Voices("sounds/shifu_tryagain");
		return play;
	}

	// The instructions box with its Next button, the score text, and blockers that keep Po on his side
	// (the thrown lanterns and barrels ignore them).
	static GameplayState MinigameGameplay(GameObject go, string mode)
	{
		GameplayState_PlayerVsMinigame_Destroy play = mode == Globals.GAMEMODE_MINIGAME1
			? go.AddComponent<GameplayState_PlayerVsMinigame_Destroy>() : go.AddComponent<GameplayState_PlayerVsMinigame_Dodge>();
		play.tutorialMessage = MessageBox("Message_Minigame", "Screens/Minigame/MessageBox", out play.tutorialText, out play.nextButton);
		play.scoreText = Ui.Text("Text_Score", null, "0");
		play.goodJobAudio = Voices("sounds/shifu_goodjob");
		play.badJobAudio = Voices("sounds/shifu_tryagain");
		Box("PoBlocker", new Vector3(0, 0, 0), new Vector3(2, 100, 20)).gameObject.tag = "PoBlocker";
		return play;
	}

	// The story: Po and a Wolf placed in the scene, FadeInState -> CutSceneLevel1 with the camera clips and the popup.
	static void Story()
	{
		KungFuFightWorld world = World<KungFuFightWorld>("KungFuFightWorld");
		GameObject go = world.gameObject;
		Transform target;
		Camera camera = GameCamera(new Vector3(0, 10, -21.5f), new Vector3(0, -2, 21.5f), out target);
		Animation clips = camera.gameObject.AddComponent<Animation>();
		clips.AddClip(new AnimationClip("CutsceneStandardCameraZoomOpponent", 6, false));
		clips.AddClip(new AnimationClip("CutsceneStandardCameraZoomPlayer", 6, false));
		clips.AddClip(new AnimationClip("DemoAnimation1", 4, false));
		Scenery(Stages[1]);

		world.leftPuppet = Place("Po", new Vector3(-12, 0, 0));
		world.rightPuppet = Place("WolfBasic", new Vector3(12, 0, 0));

		FadeInState fade = go.AddComponent<FadeInState>();
		fade.blackScreenPrefab = blackScreen;
		world.firstState = fade;

		CutSceneLevel1 cut = go.AddComponent<CutSceneLevel1>();
		cut.leftPuppet = world.leftPuppet;
		cut.rightPuppet = world.rightPuppet;
		cut.gameCamera = camera;
		cut.storyModeStates = new StoryModeState[0];
		UIButton next = Ui.Button("Button_Next", null, "Screens/Story/Next");
		next.guiTexture.enabled = false;   // ShowButton shows it when the message is typed in
		cut.popup = Message<UIObject>("Popup", "Screens/Story/Popup", next);
		Text("Text_TextBlock", cut.popup.gameObject, "");
		fade.nextState = cut;
	}

	// A puppet placed in the scene from its prefab.
	static Puppet Place(string prefab, Vector3 position)
	{
		GameObject go = (GameObject)Object.Instantiate(Resources.Load("PuppetPrefabs/" + prefab), position, Quaternion.Euler(0, 90, 0));
		go.name = prefab;
		return (Puppet)go.GetComponent("Puppet");
	}
}
