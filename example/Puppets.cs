// Does Unity's part: composes the puppet, projectile and effect prefabs in code, as the editor's prefab files would.
using System;
using UnityEngine;

/// <summary>
/// Builds every puppet, projectile, effect and prop prefab in code inside one Host.Compose
/// callback. The static fields carry the effects and projectiles from the first builders to the
/// puppet builders that reference them. Each puppet is registered as a resource under its own
/// object name.
/// </summary>
public static class Puppets
{
	// The effects that the fight scenes set on their states too.
	public static GameObject hitSpark;
	public static GameObject blockedSpark;
	/// <summary>
	/// Used here as the hit particle of the pot, lantern and minigame barrel projectiles.
	/// </summary>
	public static GameObject explodingBarrel;
	/// <summary>
	/// Po's low kick and spin kick both use this prefab as their trailer.
	/// </summary>
	public static GameObject streamer;

	/// <summary>
	/// These are filled by Effects and Projectiles and only read later, when the puppets are wired.
	/// </summary>
	static GameObject dashPuff, slobber, slamDust, deflectSpark, splat;
	static GameObject potProp, lanternProp, hammerProp, bananaProp, hugeBananaProp, barrelProp, featherProp;
	static GameObject potProjectile, lanternProjectile, wolfSlamProjectile, bananaProjectile, hugeBananaProjectile,
		bananaGunProjectile, gorillaSlamProjectile, barrelProjectile, featherProjectile;
	/// <summary>
	/// One material, created once and shared by Po's belly bouncer and by the Gorilla and Lord Shen
	/// handstand kicks.
	/// </summary>
	static Material trail;

	// Where a thrown projectile starts, from the thrower (x is mirrored by the thrower's direction: -x is in front).
	static readonly Vector3 ThrowOffset = new Vector3(-3, 5, 0);
	/// <summary>
	/// The hammer swing and both ground slams use this offset. It starts further in front of the
	/// thrower and lower down than ThrowOffset (x -5, y 1 against x -3, y 5).
	/// </summary>
	static readonly Vector3 SlamOffset = new Vector3(-5, 1, 0);

	public static void Register()
	{
		// The order inside the callback matters. Projectiles reads the explodingBarrel,
		// deflectSpark, slamDust and splat set by Effects, and the puppet builders read the
		// projectile, prop, streamer and trail fields that both earlier calls fill. A field read
		// before it is set would wire null into the prefab.
		Host.Compose(() =>
		{
			Effects();
			Projectiles();
			Resource(Po());
			Resource(Wolf("WolfBasic", typeof(WolfBiteState), potProjectile, potProp));
			Resource(Wolf("WolfMiddle", typeof(WolfHammerSwingState), potProjectile, potProp));
			Resource(Wolf("WolfBoss", typeof(WolfLungeState), potProjectile, potProp));
			Resource(Wolf("WolfMinigame", typeof(WolfBiteState), lanternProjectile, lanternProp));
			// The three types fill, in order, the mega punch, the special and the super; the
			// projectile and prop go to whichever of those moves throws.
			Resource(Gorilla("Gorilla", typeof(GorrilaThirdPunch), typeof(GorillaThrowBananaState), typeof(GorrilaHandStandKickState), bananaProjectile, bananaProp));
			Resource(Gorilla("Gorilla2", typeof(GorrilaChargeState), typeof(GorillaThrowBigBananaState), typeof(GorrilaHandStandKickState), hugeBananaProjectile, hugeBananaProp));
			// No prop is given: the banana gun is the only throw in this set, and GorillaMove
			// gives the banana gun no in-hand prop.
			Resource(Gorilla("Gorilla3", typeof(GorrilaGroundSlamState), typeof(GorillaBananaGunState), typeof(GorrilaChargeState), bananaGunProjectile, null));
			Resource(Gorilla("GorillaMiniGame", typeof(GorrilaThirdPunch), typeof(GorillaThrowBananaState), typeof(GorrilaHandStandKickState), barrelProjectile, barrelProp));
			Resource(LordShen());
		});
	}

	static void Resource(GameObject puppet)
	{
		// Fights.Place loads "PuppetPrefabs/" plus the puppet's name, so each Body name must match
		// the string passed to Place, such as "Po" or "WolfBasic".
		Host.RegisterResource("PuppetPrefabs/" + puppet.name, puppet);
	}

	//--------------------------------------
	// EFFECTS AND PROPS
	//--------------------------------------

	static AudioClip[] Sounds(string path, int count)
	{
		// Clip names are numbered from 1: Sounds("sounds/punch", 3) asks for punch1, punch2 and
		// punch3. A count of zero gives an empty array.
		AudioClip[] clips = new AudioClip[count];
		for (int i = 0; i < count; i++)
			clips[i] = Ui.Sound(path + (i + 1));
		return clips;
	}

	// A particle effect; one that autodestructs is a one-shot burst that removes itself when its particles are gone.
	static GameObject Particles(string name, GameObject parent, bool autodestruct)
	{
		GameObject go = Ui.Obj(name, parent, Vector3.zero);
		// One flag sets both parts: a one-shot emission together with an animator that removes the
		// object, or a continuous emitter that stays.
		go.AddComponent<ParticleEmitter>().oneShot = autodestruct;
		go.AddComponent<ParticleAnimator>().autodestruct = autodestruct;
		return go;
	}

	static GameObject Prop(string name)
	{
		GameObject go = Ui.Obj(name, null, Vector3.zero);
		// Each prop's material is named after the prop itself, so "Prop_Pot" uses the material
		// "Prop_Pot".
		go.AddComponent<MeshRenderer>().material = new Material(name);
		// The field keeps whatever Host.Prefab returns, not the object built above.
		return Host.Prefab(go);
	}

	static void Effects()
	{
		hitSpark = Particles("Effect_HitSpark", null, true);
		hitSpark.AddComponent<AudioSource>();
		hitSpark.AddComponent<ConnectedHit>().punchChoices = Sounds("sounds/punch", 3);
		// The sound and ConnectedHit components are added before Host.Prefab is called, unlike the
		// plain effects below, which are registered straight from Particles.
		Host.Prefab(hitSpark);

		blockedSpark = Host.Prefab(Particles("Effect_BlockedSpark", null, true));
		dashPuff = Host.Prefab(Particles("Effect_DashPuff", null, true));
		slobber = Host.Prefab(Particles("Effect_Slobber", null, true));
		slamDust = Host.Prefab(Particles("Effect_SlamDust", null, true));
		deflectSpark = Host.Prefab(Particles("Effect_DeflectSpark", null, true));
		splat = Host.Prefab(Particles("Effect_Splat", null, true));

		// the streak behind a kicking foot: particles that stop on Streamer.Destroy, and a fading light
		streamer = Ui.Obj("Effect_Streamer", null, Vector3.zero);
		Streamer s = streamer.AddComponent<Streamer>();
		s.theLight = streamer.AddComponent<Light>();
		// A continuous emitter placed under the streamer, which keeps emitting until Streamer
		// stops it.
		Particles("Particles", streamer, false);
		Host.Prefab(streamer);

		// a burst barrel: its pieces fly off and fade out
		explodingBarrel = Ui.Obj("Effect_ExplodingBarrel", null, Vector3.zero);
		explodingBarrel.AddComponent<AudioSource>();
		ExplodingBarrel barrel = explodingBarrel.AddComponent<ExplodingBarrel>();
		barrel.punchChoices = Sounds("sounds/barrel_burst", 2);
		GameObject pieces = Ui.Obj("Pieces", explodingBarrel, Vector3.zero);
		for (int i = 0; i < 4; i++)
		{
			// i % 2 - 0.5 gives x -0.5, 0.5, -0.5, 0.5, and the integer i / 2 gives y 0, 0, 1, 1,
			// so the four pieces form a 2×2 grid around the barrel's origin.
			GameObject piece = Ui.Obj("Piece" + (i + 1), pieces, new Vector3(i % 2 - 0.5f, i / 2, 0));
			piece.AddComponent<Rigidbody>();
			piece.AddComponent<MeshRenderer>().material = new Material("Materials/BarrelPiece");
		}
		// ExplodingBarrel receives the parent transform rather than an array, so the pieces are
		// reached as its children.
		barrel.physicsObjects = pieces.transform;
		Host.Prefab(explodingBarrel);

		trail = new Material("Materials/Trail");

		potProp = Prop("Prop_Pot");
		lanternProp = Prop("Prop_Lantern");
		hammerProp = Prop("Prop_Hammer");
		bananaProp = Prop("Prop_Banana");
		hugeBananaProp = Prop("Prop_HugeBanana");
		barrelProp = Prop("Prop_Barrel");
		featherProp = Prop("Prop_Feather");
	}

	//--------------------------------------
	// PROJECTILES
	//--------------------------------------

	// The projectile script, a Rigidbody (the scripts' forces over one fixed step: 2400 -> 40 units/s at mass 1)
	// and a trigger sphere.
	static T Projectile<T>(string name, float radius, bool gravity) where T : Projectile
	{
		GameObject go = Ui.Obj(name, null, Vector3.zero);
		T projectile = go.AddComponent<T>();
		// Only the two slam projectiles and the feather are built without gravity, so they keep a
		// straight line; everything else arcs down.
		go.AddComponent<Rigidbody>().useGravity = gravity;
		SphereCollider sphere = go.AddComponent<SphereCollider>();
		sphere.isTrigger = true;
		sphere.radius = radius;
		// As with props, each projectile's material is named after the projectile.
		go.AddComponent<MeshRenderer>().material = new Material(name);
		Host.Prefab(go);
		return projectile;
	}

	// The solid sphere that the lantern and the barrel roll on the floor with (their trigger ignores "Floor").
	static Collider Solid(Projectile projectile, float radius)
	{
		// A second, non-trigger sphere of the trigger's radius, added after Projectile has already
		// registered the prefab.
		SphereCollider sphere = projectile.gameObject.AddComponent<SphereCollider>();
		sphere.radius = radius;
		return sphere;
	}

	static void Projectiles()
	{
		// The Wolves' pot uses the Wolf_BarrelProjectile class and bursts into the
		// exploding-barrel effect.
		Wolf_BarrelProjectile pot = Projectile<Wolf_BarrelProjectile>("Wolf_BarrelProjectile", 1, true);
		pot.hitParticle = explodingBarrel;
		potProjectile = pot.gameObject;

		Wolf_LanternMinigameProjectile lantern = Projectile<Wolf_LanternMinigameProjectile>("Wolf_LanternMinigameProjectile", 1, true);
		lantern.hitParticle = explodingBarrel;
		lantern.deflectParticle = deflectSpark;
		// myColliders holds both spheres, the trigger found through .collider and the solid one
		// made just now.
		lantern.myColliders = new Collider[] { lantern.collider, Solid(lantern, 1) };
		lanternProjectile = lantern.gameObject;

		Wolf_SlamProjectile wolfSlam = Projectile<Wolf_SlamProjectile>("Wolf_SlamProjectile", 3, false);
		wolfSlam.hitParticle = slamDust;
		wolfSlamProjectile = wolfSlam.gameObject;

		Gorilla_BananaProjectile banana = Projectile<Gorilla_BananaProjectile>("Gorilla_BananaProjectile", 1, true);
		banana.hitParticle = splat;
		bananaProjectile = banana.gameObject;

		Gorilla_HugeBananaProjectile hugeBanana = Projectile<Gorilla_HugeBananaProjectile>("Gorilla_HugeBananaProjectile", 2, true);
		hugeBanana.hitParticle = splat;
		hugeBananaProjectile = hugeBanana.gameObject;

		Gorilla_BananaGunProjectile bananaGun = Projectile<Gorilla_BananaGunProjectile>("Gorilla_BananaGunProjectile", 0.7f, true);
		bananaGun.hitParticle = splat;
		bananaGunProjectile = bananaGun.gameObject;

		// The Gorilla slam gets no hit particle; the ground-slam states supply slamDust through
		// their own particlePrefab.
		gorillaSlamProjectile = Projectile<Gorilla_SlamProjectile>("Gorilla_SlamProjectile", 3, false).gameObject;

		Gorilla_BarrelMinigameProjectile barrel = Projectile<Gorilla_BarrelMinigameProjectile>("Gorilla_BarrelMinigameProjectile", 1.5f, true);
		barrel.hitParticle = explodingBarrel;
		barrel.deflectParticle = deflectSpark;
		barrel.myColliders = new Collider[] { barrel.collider, Solid(barrel, 1.5f) };
		barrelProjectile = barrel.gameObject;

		LordShen_FeatherProjectile feather = Projectile<LordShen_FeatherProjectile>("LordShen_FeatherProjectile", 0.7f, false);
		feather.hitParticle = splat;
		featherProjectile = feather.gameObject;
	}

	//--------------------------------------
	// PUPPETS
	//--------------------------------------

	// The root of a puppet: its Puppet class, CharacterController, Animation (a clip per state), AudioSource,
	// and the fists and feet (local +z is the side it faces) as its hit areas.
	static T Body<T>(string name) where T : Puppet
	{
		GameObject go = Ui.Obj(name, null, Vector3.zero);
		T puppet = go.AddComponent<T>();
		CharacterController controller = go.AddComponent<CharacterController>();
		// Height 7 centred at y 3.5 makes the capsule run from y 0 to 7, so its bottom sits at the
		// root's origin, where Fights places puppets on the floor.
		controller.radius = 1.5f;
		controller.height = 7;
		controller.center = new Vector3(0, 3.5f, 0);
		go.AddComponent<Animation>().playAutomatically = true;
		go.AddComponent<AudioSource>();
		// Part finds these four by name. They sit at z 2.5, in front of the body at fist height
		// (4.5) and foot height (1.5), and their order in the array is FistL, FistR, FootL, FootR.
		puppet.hitAreas = new GameObject[] {
			Ui.Obj("FistL", go, new Vector3(-0.5f, 4.5f, 2.5f)),
			Ui.Obj("FistR", go, new Vector3(0.5f, 4.5f, 2.5f)),
			Ui.Obj("FootL", go, new Vector3(-0.5f, 1.5f, 2.5f)),
			Ui.Obj("FootR", go, new Vector3(0.5f, 1.5f, 2.5f)) };
		return puppet;
	}

	static GameObject Part(Puppet puppet, string name)
	{
		// Only direct children are searched, by exact name. A missing name leaves Find returning
		// null, and the .gameObject access then throws.
		return puppet.transform.Find(name).gameObject;
	}

	// A state component with its clip: stateAnimationLength frames, clip length frames / 60 s.
	static PuppetState State(Puppet puppet, Type type, string clip, int frames, bool loop)
	{
		// The type must derive from PuppetState, or the cast throws after the component has
		// already been added.
		PuppetState state = (PuppetState)puppet.gameObject.AddComponent(type);
		state.animationName = clip;
		state.stateAnimationLength = frames;
		// The clip takes the same name as animationName and lasts frames / 60 seconds: 60 frames
		// give 1 s and 45 give 0.75 s.
		puppet.animation.AddClip(new AnimationClip(clip, frames / 60f, loop));
		return state;
	}

	static T State<T>(Puppet puppet, string clip, int frames, bool loop) where T : PuppetState
	{
		// The generic form lets callers set subclass fields without a cast of their own.
		return (T)State(puppet, typeof(T), clip, frames, loop);
	}

	// The states every character has: idle first (the default clip), moves, blocks, open, win, lose, stun, fall.
	static void Common<TIdle, TMove, TCrouch, TJump, TDash, TBlock, TBlockLow, TOpen, TWin, TLose, TStun, TFall>(Puppet p)
		where TIdle : PuppetState where TMove : LateralMovePuppetState where TCrouch : CrouchIdlePuppetState
		where TJump : JumpMovePuppetState where TDash : DashLateralMovePuppetState where TBlock : BlockPuppetState
		where TBlockLow : BlockLowPuppetState where TOpen : OpenPuppetState where TWin : WinPuppetState
		where TLose : LosePuppetState where TStun : StunPuppetState where TFall : FallPuppetState
	{
		// Idle, walk, crouch, both blocks, win and lose loop; jump, dash, open, stun and fall play
		// once.
		p.idleState = State<TIdle>(p, "Idle", 60, true);
		p.movePuppetState = State<TMove>(p, "Walk", 30, true);
		p.croucheIdlePuppetState = State<TCrouch>(p, "Crouch", 30, true);
		p.jumpPuppetState = State<TJump>(p, "Jump", 45, false);
		p.dashPuppetState = State<TDash>(p, "Dash", 15, false);
		p.blockPuppetState = State<TBlock>(p, "Block", 30, true);
		p.blockLowPuppetState = State<TBlockLow>(p, "BlockLow", 30, true);
		p.openAnimationState = State<TOpen>(p, "Open", 40, false);
		p.winPuppetState = State<TWin>(p, "Win", 60, true);
		p.losePuppetState = State<TLose>(p, "Lose", 60, true);
		p.stunPuppetState = State<TStun>(p, "Stun", 25, false);
		p.fallPuppetState = State<TFall>(p, "Fall", 50, false);
	}

	static GameObject Po()
	{
		PoPuppet p = Body<PoPuppet>("Po");
		Common<PoIdleState, PoLateralMoveState, PoCrouchIdleState, PoJumpState, PoDashLateralMoveState, PoBlockState,
			PoBlockLowState, OpenPuppetState, PoWinState, PoLoseState, PoStunState, PoFallState>(p);
		((PoFallState)p.fallPuppetState).fallPuppetSounds = Sounds("sounds/po_fall", 2);

		// The punch chain is Punch → SecondPunch → ThirdPunch, each linked from the one before, at
		// 20, 22 and 24 frames.
		PoPunchState punch = State<PoPunchState>(p, "Punch", 20, false);
		PoSecondPunchState second = State<PoSecondPunchState>(p, "SecondPunch", 22, false);
		punch.doublePunchState = second;
		second.thirdPunchState = State<PoThirdPunchState>(p, "ThirdPunch", 24, false);
		p.standingPunchState = punch;
		p.crouchingPunchState = State<PoLowPunchState>(p, "LowPunch", 16, false);
		p.standingKickState = State<PoKickState>(p, "Kick", 24, false);

		PoLowKickState lowKick = State<PoLowKickState>(p, "LowKick", 22, false);
		// Both Po kicks that trail use the same FootR child as their foot.
		lowKick.foot = Part(p, "FootR");
		lowKick.trailer = streamer;
		lowKick.dashParticlePrefab = dashPuff;
		p.crouchingKickState = lowKick;

		PoSpinKickState spinKick = State<PoSpinKickState>(p, "SpinKick", 30, false);
		spinKick.foot = Part(p, "FootR");
		spinKick.trailer = streamer;
		p.spinningKickState = spinKick;

		PoButtBusterState belly = State<PoButtBusterState>(p, "BellyBouncer", 50, false);
		belly.limb = Part(p, "FootL");
		belly.trailMaterial = trail;
		p.bellyBouncerState = belly;
		return p.gameObject;
	}

	// The Wolves differ in the half-circle move (bite, hammer, lunge) and what the quarter circle throws.
	static GameObject Wolf(string name, Type halfCircle, GameObject projectile, GameObject prop)
	{
		WolfPuppet p = Body<WolfPuppet>(name);
		// This sits near the top of the 7-high controller, in front, and gives the bite a place to
		// attach its slobber.
		GameObject head = Ui.Obj("Head", p.gameObject, new Vector3(0, 6, 2));
		Common<WolfIdleState, WolfLateralMoveState, WolfCrouchIdleState, WolfJumpState, WolfDashLateralMoveState,
			WolfBlockState, WolfBlockLowState, OpenPuppetState, WolfWinState, WolfLoseState, WolfStunState, FallPuppetState>(p);

		WolfPunchState punch = State<WolfPunchState>(p, "Punch", 22, false);
		WolfSecondPunch second = State<WolfSecondPunch>(p, "SecondPunch", 20, false);
		punch.doublePunchState = second;
		second.thirdPunchState = State<WolfThirdPunch>(p, "ThirdPunch", 26, false);
		p.standingPunchState = punch;

		WolfLowPunchState lowPunch = State<WolfLowPunchState>(p, "LowPunch", 20, false);
		// The crouching punch chains into the same second punch component as the standing punch,
		// and so on into its third punch.
		lowPunch.doublePunchState = second;
		p.crouchingPunchState = lowPunch;

		// the boss kicks with its tail
		p.standingKickState = name == "WolfBoss" ? (PuppetState)State<WolfTailSpinState>(p, "TailSpin", 35, false)
			: State<WolfKickState>(p, "Kick", 26, false);
		WolfLowKickState lowKick = State<WolfLowKickState>(p, "LowKick", 24, false);
		lowKick.dashParticlePrefab = dashPuff;
		p.crouchingKickState = lowKick;

		WolfThrowPotState toss = State<WolfThrowPotState>(p, "ThrowPot", 45, false);
		// Three Wolves throw the pot; WolfMinigame throws the lantern, and its held prop changes
		// to match.
		toss.projectilePrefab = projectile;
		toss.projectileOffset = ThrowOffset;
		toss.inHandPrefab = prop;
		toss.inHandParent = Part(p, "FistR").transform;
		p.specialState = toss;
		p.superState = State<WolfClawState>(p, "Claw", 70, false);

		// The Type is compared exactly. Bite and hammer are matched by name, and any other type,
		// WolfLungeState among them, builds the lunge.
		if (halfCircle == typeof(WolfBiteState))
		{
			WolfBiteState bite = State<WolfBiteState>(p, "Bite", 40, false);
			bite.slobberAttachment = head.transform;
			bite.slobberParticle = slobber;
			p.thirdPunchState = bite;
		}
		else if (halfCircle == typeof(WolfHammerSwingState))
		{
			WolfHammerSwingState hammer = State<WolfHammerSwingState>(p, "HammerSwing", 65, false);
			// The hammer launches the shared Wolf slam projectile from SlamOffset, not the
			// projectile given for the quarter-circle throw.
			hammer.projectilePrefab = wolfSlamProjectile;
			hammer.projectileOffset = SlamOffset;
			hammer.inHandPrefab = hammerProp;
			hammer.inHandParent = Part(p, "FistR").transform;
			p.thirdPunchState = hammer;
		}
		else
		{
			p.thirdPunchState = State<WolfLungeState>(p, "Lunge", 75, false);
		}
		return p.gameObject;
	}

	// The Gorillas differ in the half circle (mega punch, charge, ground slam), the special throw and the super.
	static GameObject Gorilla(string name, Type mega, Type special, Type super, GameObject projectile, GameObject prop)
	{
		GorrilaPuppet p = Body<GorrilaPuppet>(name);
		Common<GorrilaIdleState, GorrilaLateralMoveState, GorrilaCrouchIdleState, GorrilaJumpState, GorrilaDashLateralMoveState,
			GorrilaBlockState, GorrilaBlockLowState, GorrilaOpenState, GorrilaWinState, GorrilaLoseState, GorrilaStunState, FallPuppetState>(p);

		GorrilaPunchState punch = State<GorrilaPunchState>(p, "Punch", 26, false);
		GorrilaSecondPunch second = State<GorrilaSecondPunch>(p, "SecondPunch", 28, false);
		// The third punch is always built and chained, whichever mega move is chosen.
		GorrilaThirdPunch third = State<GorrilaThirdPunch>(p, "ThirdPunch", 85, false);
		punch.doublePunchState = second;
		second.thirdPunchState = third;
		p.standingPunchState = punch;
		p.crouchingPunchState = State<GorrilaLowPunchState>(p, "LowPunch", 24, false);
		p.standingKickState = State<GorrilaKickState>(p, "Kick", 30, false);
		GorrilaLowKickState lowKick = State<GorrilaLowKickState>(p, "LowKick", 30, false);
		lowKick.dashParticlePrefab = dashPuff;
		p.crouchingKickState = lowKick;

		// When the mega move is the third punch, the existing component is reused rather than a
		// second one being added with a duplicate "ThirdPunch" clip.
		p.megaPunchState = mega == typeof(GorrilaThirdPunch) ? third : GorillaMove(p, mega, projectile, prop);
		p.specialState = GorillaMove(p, special, projectile, prop);
		// If a component of the super's type already exists on the puppet, it is reused. Otherwise
		// GorillaMove adds it, as happens for HandStandKick on Gorilla and Charge on Gorilla3.
		p.superState = p.GetComponent(super) != null ? (PuppetState)p.GetComponent(super) : GorillaMove(p, super, projectile, prop);
		return p.gameObject;
	}

	static PuppetState GorillaMove(GorrilaPuppet p, Type type, GameObject projectile, GameObject prop)
	{
		Transform hand = Part(p, "FistR").transform;
		// The moves are picked by exact Type. Any type that matches none of them falls through to
		// the charge at the end, which is how Gorilla2's mega and Gorilla3's super get
		// GorrilaChargeState.
		if (type == typeof(GorillaThrowBananaState))
		{
			GorillaThrowBananaState toss = State<GorillaThrowBananaState>(p, "ThrowBanana", 35, false);
			toss.projectilePrefab = projectile;
			toss.projectileOffset = ThrowOffset;
			toss.inHandPrefab = prop;
			toss.inHandParent = hand;
			return toss;
		}
		if (type == typeof(GorillaThrowBigBananaState))
		{
			GorillaThrowBigBananaState toss = State<GorillaThrowBigBananaState>(p, "ThrowBigBanana", 70, false);
			toss.projectilePrefab = projectile;
			toss.projectileOffset = ThrowOffset;
			toss.inHandPrefab = prop;
			toss.inHandParent = hand;
			return toss;
		}
		if (type == typeof(GorillaBananaGunState))
		{
			// The banana gun takes no in-hand prop, so a null prop, as Gorilla3 passes, is never
			// read.
			GorillaBananaGunState gun = State<GorillaBananaGunState>(p, "BananaGun", 35, false);
			gun.projectilePrefab = projectile;
			gun.projectileOffset = ThrowOffset;
			return gun;
		}
		if (type == typeof(GorrilaGroundSlamState))
		{
			GorrilaGroundSlamState slam = State<GorrilaGroundSlamState>(p, "GroundSlam", 80, false);
			// The ground slam always uses the shared Gorilla slam projectile and ignores the
			// projectile argument.
			slam.projectilePrefab = gorillaSlamProjectile;
			slam.projectileOffset = SlamOffset;
			slam.particlePrefab = slamDust;
			return slam;
		}
		if (type == typeof(GorrilaHandStandKickState))
		{
			GorrilaHandStandKickState kick = State<GorrilaHandStandKickState>(p, "HandStandKick", 65, false);
			// The handstand kick's limb, like Po's belly bouncer, is a foot child that the shared
			// trail material draws behind.
			kick.limb = Part(p, "FootR");
			kick.trailMaterial = trail;
			return kick;
		}
		return State<GorrilaChargeState>(p, "Charge", 60, false);
	}

	// Lord Shen: the feather throw is his special, the spin his super. LordShenPuppet has no field for his other
	// moves (handstand kick, charge, ground slam, banana gun, big banana): they are on the prefab, wired, unused.
	static GameObject LordShen()
	{
		// Wired like the Gorillas, but with fixed moves instead of passed-in types.
		LordShenPuppet p = Body<LordShenPuppet>("LordShen");
		Transform hand = Part(p, "FistR").transform;
		Common<LordShenIdleState, LordShenLateralMoveState, LordShenCrouchIdleState, LordShenJumpState, LordShenDashLateralMoveState,
			LordShenBlockState, LordShenBlockLowState, LordShenOpenState, LordShenWinState, LordShenLoseState, LordShenStunState, FallPuppetState>(p);

		LordShenPunchState punch = State<LordShenPunchState>(p, "Punch", 24, false);
		LordShenSecondPunch second = State<LordShenSecondPunch>(p, "SecondPunch", 28, false);
		punch.doublePunchState = second;
		second.thirdPunchState = State<LordShenThirdPunch>(p, "ThirdPunch", 65, false);
		p.standingPunchState = punch;
		p.crouchingPunchState = State<LordShenLowPunchState>(p, "LowPunch", 24, false);
		p.standingKickState = State<LordShenKickState>(p, "Kick", 22, false);
		LordShenLowKickState lowKick = State<LordShenLowKickState>(p, "LowKick", 20, false);
		lowKick.dashParticlePrefab = dashPuff;
		p.crouchingKickState = lowKick;

		LordShenThrowFeatherState feather = State<LordShenThrowFeatherState>(p, "ThrowFeather", 45, false);
		feather.projectilePrefab = featherProjectile;
		// Starts 1.5 units higher than ThrowOffset (y 6.5 against 5), with the same x.
		feather.projectileOffset = new Vector3(-3, 6.5f, 0);
		feather.inHandPrefab = featherProp;
		feather.inHandParent = hand;
		p.specialState = feather;
		p.superState = State<LordShenSpinSuperState>(p, "SpinSuper", 50, false);

		LordShenHandStandKickState handstand = State<LordShenHandStandKickState>(p, "HandStandKick", 65, false);
		handstand.limb = Part(p, "FootR");
		handstand.trailMaterial = trail;
		// The charge is added with its clip, but the returned state is neither kept nor given any
		// fields.
		State<LordShenChargeState>(p, "Charge", 60, false);
		LordShenGroundSlamState slam = State<LordShenGroundSlamState>(p, "GroundSlam", 80, false);
		slam.projectilePrefab = gorillaSlamProjectile;
		slam.projectileOffset = SlamOffset;
		slam.particlePrefab = slamDust;
		LordShenBananaGunState gun = State<LordShenBananaGunState>(p, "BananaGun", 35, false);
		gun.projectilePrefab = bananaGunProjectile;
		gun.projectileOffset = ThrowOffset;
		// Throws the huge banana with its prop in the right fist, reusing the Gorilla2 projectile
		// and prop prefabs.
		LordShenThrowBigBananaState big = State<LordShenThrowBigBananaState>(p, "ThrowBigBanana", 70, false);
		big.projectilePrefab = hugeBananaProjectile;
		big.projectileOffset = ThrowOffset;
		big.inHandPrefab = hugeBananaProp;
		big.inHandParent = hand;
		return p.gameObject;
	}
}
