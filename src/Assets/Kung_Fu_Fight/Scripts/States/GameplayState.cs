/*
 * Runs a two-puppet fight round step by step. Enter caches the HUD, the actions controller and
 * both puppets, then subscribes to their death events. Each Execute advances the round timer,
 * resolves contact between the puppets, moves the camera and refreshes the HUD every tenth step.
 * ComparePuppets picks a comparison method from the pair of state types; each method sphere-casts
 * one puppet's hit areas against the other and sends any contact to ProcessHit or ProcessBlock,
 * which apply score, damage, an effect and a short slow-motion pause. A puppet death or the timer
 * reaching zero switches the state controller to decisionState.
 */
using UnityEngine;
public class GameplayState : KungFuFightState
{
	public BasicState decisionState;
	protected HUD gameHud;
	public Camera gameCamera;
	public Transform gameCameraTarget;
	public GameObject connectedHitPrefab;
	public GameObject blockedHitPrefab;
	/// <summary>
	/// Added to the puppets' mean height to get the camera target height, and also used as the
	/// lowest height that target may take.
	/// </summary>
	protected float mCameraTargetYOffset;
	/// <summary>
	/// CalculateCamera writes these three fields and UpdateCamera reads them, so the two must run
	/// in that order each step.
	/// </summary>
	protected float mCameraTargetYMeanPosition;
	protected float mCameraXMeanPosition;
	protected float mCameraZPosition;
	protected float mCameraZStartingDistance;
	/// <summary>
	/// Lower bound on the camera's distance from the z = 0 plane; the camera sits at z =
	/// -mCameraZPosition, so a larger value keeps it farther back.
	/// </summary>
	public float cameraClosestZPosition = 10;
	protected float mCameraZRatio = 10;
	protected Puppet mLeftPuppet;
	protected Puppet mRightPuppet;
	/// <summary>
	/// Seeded from the HUD on Enter and reduced by one on every step number divisible by 60.
	/// </summary>
	protected int mTimeLeft;
	protected ActionsController actionsController;
	
	public int timeLeft{get{return mTimeLeft;}}
	public override void Enter(){
		
		KungFuFightWorld world = (KungFuFightWorld)GetComponent(typeof(KungFuFightWorld));
		gameHud = (HUD)world.hud.GetComponent(typeof(HUD));
		actionsController = (ActionsController)GetComponent(typeof(ActionsController));
		mLeftPuppet = ((KungFuFightWorld)BasicWorld.INSTANCE).leftPuppet;
		mRightPuppet = ((KungFuFightWorld)BasicWorld.INSTANCE).rightPuppet;
		// The handler name passed here must match the one removed in Exit and OnPuppetDeath, or
		// the listener stays attached after the state ends.
		mLeftPuppet.AddEventListener(this, "OnPuppetDeath", "evenDeath");
		mRightPuppet.AddEventListener(this, "OnPuppetDeath", "evenDeath");
		mTimeLeft = gameHud.timeLeft;
		mCameraZStartingDistance = -21.46792f;
		mCameraTargetYOffset = 8.012533f;
		// Fills the HUD right away instead of waiting for the first tenth-step refresh in Execute.
		UpdateHealthBars();
	}
	public override void Exit(){
		mLeftPuppet.RemoveEventListener(this, "OnPuppetDeath");
		mRightPuppet.RemoveEventListener(this, "OnPuppetDeath");
	}
	
	/// <summary>
	/// Slows the game, freezes both puppets and drops both death listeners before changing state,
	/// so a later death event from either puppet no longer reaches this method.
	/// </summary>
	protected virtual void OnPuppetDeath(){
		Time.timeScale =0.6f;
		mLeftPuppet.Freeze(true);
		mRightPuppet.Freeze(true);
		mLeftPuppet.RemoveEventListener(this, "OnPuppetDeath");
		mRightPuppet.RemoveEventListener(this, "OnPuppetDeath");
		BasicWorld.INSTANCE.stateController.ChangeState(decisionState);
	}
	
	/// <summary>
	/// Health and super values are cast to int, which drops the fraction: a health of 37.9 shows as
	/// 37.
	/// </summary>
	protected virtual void UpdateHealthBars(){
		gameHud.SetLeftHealth((int)mLeftPuppet.health);
		gameHud.SetRightHealth((int)mRightPuppet.health);
		gameHud.SetLeftCombo((int)mLeftPuppet.super);
		gameHud.SetRightCombo((int)mRightPuppet.super);
		
	}
	/// <summary>
	/// Example: left x = 4 and right x = -6 give a difference of 10, cameraX = 4 - 10/2 = -1 (the
	/// midpoint) and a distance of 10. With heights 0 and 2, the target height is 1 plus the
	/// offset.
	/// </summary>
	protected virtual void CalculateCamera(){
		float diferenceBetweenPuppets = 0;
		diferenceBetweenPuppets = (mLeftPuppet.position).x - mRightPuppet.position.x;
		float cameraX = mLeftPuppet.position.x - ((mLeftPuppet.position).x - mRightPuppet.position.x)/2;
		mCameraTargetYMeanPosition = ((mLeftPuppet.position).y + mRightPuppet.position.y)/2 + mCameraTargetYOffset;
		
		// The target height is clamped so it never goes below the offset; this only applies when
		// the puppets' mean height is negative.
		if(mCameraTargetYMeanPosition < mCameraTargetYOffset){
			mCameraTargetYMeanPosition = mCameraTargetYOffset;
		}
		
		mCameraXMeanPosition = cameraX;
		mCameraZPosition = Mathf.Abs(diferenceBetweenPuppets);
	}
	/// <summary>
	/// With puppets 4 apart and cameraClosestZPosition = 10, the distance is raised to 10. The
	/// target eases from the camera's own position toward the midpoint at z = 0 with a factor of
	/// deltaTime*2. The camera keeps its height and eases in x and z with a factor of deltaTime*5,
	/// so at deltaTime 0.02 it closes 10% of the gap per step.
	/// </summary>
	protected virtual void UpdateCamera(){
		if(mCameraZPosition < cameraClosestZPosition){
			mCameraZPosition = cameraClosestZPosition;
		}
		gameCameraTarget.transform.position = Vector3.Lerp(gameCamera.transform.position, new Vector3(mCameraXMeanPosition,mCameraTargetYMeanPosition, 0),Time.deltaTime*2);
		gameCamera.transform.position = Vector3.Lerp(gameCamera.transform.position, new Vector3(mCameraXMeanPosition, gameCamera.transform.position.y,- mCameraZPosition),Time.deltaTime*5);
	}
	/// <summary>
	/// The timer runs before contact resolution and the camera update. Health bars refresh on steps
	/// 0, 10, 20 and so on, in addition to the refreshes that hits trigger.
	/// </summary>
	public override void Execute(int aStep){
		UpdateTimer(aStep);
		ComparePuppets(mLeftPuppet, mRightPuppet);	
		
		CalculateCamera();
		UpdateCamera();
		if(aStep %10 == 0){
			UpdateHealthBars();
		}
		// Holding Backspace and Z together sets the right puppet's health to zero.
		if(Input.GetKey(KeyCode.Backspace) && Input.GetKey(KeyCode.Z)){
			mRightPuppet.health = 0;
		}
	}
	
	/// <summary>
	/// CheckDirection runs first so facing is current before any attack is judged. Each puppet in
	/// ATTACK can spawn a projectile whatever the other puppet is doing. The else-if chain stops at
	/// the first match. A jumping puppet paired with any state other than ATTACK or JUMPING goes to
	/// the "chilling" comparison. Pairs not listed, such as ATTACK against FALL or MOVE against
	/// IDLE, cause no contact check.
	/// </summary>
	protected virtual void ComparePuppets(Puppet puppetA, Puppet puppetB){
		CheckDirection(puppetA, puppetB);
		
		PuppetState stateA = puppetA.currentState;
		PuppetState stateB = puppetB.currentState;
		
		int stateTypeA = stateA.stateType;
		int stateTypeB = stateB.stateType;
		
		if(stateTypeA == PuppetState.ATTACK){
			CheckForProjectile(puppetA);
		}
		if(stateTypeB == PuppetState.ATTACK){
			CheckForProjectile(puppetB);
		}
		
		if(stateTypeA == PuppetState.ATTACK && stateTypeB == PuppetState.ATTACK){
			CompareTwoAttackingPuppets(puppetA, puppetB);
		}else if(stateTypeA == PuppetState.ATTACK && stateTypeB == PuppetState.MOVE){
			CompareAttackingPuppetToMovingPuppet(puppetA, puppetB);
		}else if(stateTypeA == PuppetState.MOVE && stateTypeB == PuppetState.ATTACK){
			CompareAttackingPuppetToMovingPuppet(puppetB, puppetA);	
		}else if(stateTypeA == PuppetState.ATTACK && stateTypeB == PuppetState.BLOCK){
			CompareAttackingPuppetToBlockingPuppet(puppetA, puppetB);	
		}else if(stateTypeA == PuppetState.BLOCK && stateTypeB == PuppetState.ATTACK){
			CompareAttackingPuppetToBlockingPuppet(puppetB, puppetA);	
		}else if(stateTypeA == PuppetState.ATTACK && stateTypeB == PuppetState.IDLE){
			CompareAttackingPuppetToIdlePuppet(puppetA, puppetB);	
		}else if(stateTypeA == PuppetState.IDLE && stateTypeB == PuppetState.ATTACK){
			CompareAttackingPuppetToIdlePuppet(puppetB, puppetA);	
		}else if(stateTypeA == PuppetState.ATTACK && stateTypeB == PuppetState.STUNNED){
			CompareAttackingPuppetToStunnedPuppet(puppetA, puppetB);	
		}else if(stateTypeA == PuppetState.STUNNED && stateTypeB == PuppetState.ATTACK){
			CompareAttackingPuppetToStunnedPuppet(puppetB, puppetA);	
			
		}else if(stateTypeA == PuppetState.JUMPING && stateTypeB == PuppetState.JUMPING){
			CompareJumpingPuppetToJumpingPuppet(puppetA, puppetB);	
		}else if(stateTypeA == PuppetState.JUMPING && stateTypeB == PuppetState.ATTACK){
			CompareJumpingPuppetToAttackingPuppet(puppetA, puppetB);	
		}else if(stateTypeB == PuppetState.JUMPING && stateTypeA == PuppetState.ATTACK){
			CompareJumpingPuppetToAttackingPuppet(puppetB, puppetA);	
		}else if(stateTypeA == PuppetState.JUMPING){
			CompareJumpingPuppetToChillingPuppet(puppetA, puppetB);		
		}else if(stateTypeB == PuppetState.JUMPING){
			CompareJumpingPuppetToChillingPuppet(puppetB, puppetA);
		}
	}
	/// <summary>
	/// The minimum gap is both controller radii plus 1.8: radii 1 and 1 give 3.8, so puppets 3
	/// apart, with neither jumping, each get 3*direction added to x velocity. That push uses the
	/// facing from the previous step, because facing is set afterwards. The puppet with the smaller
	/// x gets direction -1 and the other gets 1; on equal x, puppetA gets 1.
	/// </summary>
	protected virtual void CheckDirection(Puppet puppetA, Puppet puppetB){
		float minimumDistance = puppetA.characterController.radius + puppetB.characterController.radius + 1.8f;
		float distance = Mathf.Abs(puppetA.position.x - puppetB.position.x);
		if(distance < minimumDistance && puppetA.currentState.stateType != PuppetState.JUMPING && puppetB.currentState.stateType != PuppetState.JUMPING){
			puppetA.velocity.x += 3*puppetA.direction;
			puppetB.velocity.x += 3*puppetB.direction;
		}
		if(puppetA.position.x < puppetB.position.x){
			puppetA.ChangeDirection(-1);
			puppetB.ChangeDirection(1);
		}else{
			puppetA.ChangeDirection(1);
			puppetB.ChangeDirection(-1);
		}
	}
	/// <summary>
	/// Assumes an ATTACK puppet holds an AttackPuppetState, and that a projectile-type attack comes
	/// from an AttackProjectileState; if not, the casts throw.
	/// </summary>
	protected virtual void CheckForProjectile(Puppet aPuppet){
		AttackPuppetState attackState = (AttackPuppetState)aPuppet.currentState;
		if(attackState.currentAttackFrameData.attackType == Attack.ATTACKTYPE_PROJECTILE){
			CreateProjectile((AttackProjectileState)attackState, aPuppet);
		}
	}

	/// <summary>
	/// The offset's x is mirrored by the thrower's direction before it is added to the thrower's
	/// position: offset (2,1,0) with direction -1 spawns at position + (-2,1,0). The three
	/// listeners send the projectile's outcome back to the handlers below, which subclasses
	/// override to score.
	/// </summary>
	protected virtual void CreateProjectile(AttackProjectileState aProjectileState, Puppet aThrowingPuppet){
		Vector3 projectileOffset = aProjectileState.projectileOffset;
		projectileOffset.x *= aThrowingPuppet.direction;
		projectileOffset = aThrowingPuppet.transform.position + projectileOffset;
		GameObject projectileObject = (GameObject)Object.Instantiate(
		                                 aProjectileState.projectilePrefab, 
		                                 projectileOffset,
		                                 aProjectileState.projectilePrefab.transform.rotation);
		Projectile projectile = (Projectile)projectileObject.GetComponent("Projectile");
		projectile.Throw(aThrowingPuppet);
		projectile.AddEventListener(this, "ProjectileHitOpponent", "HitOpponent");
		projectile.AddEventListener(this, "ProjectileBlockedByOpponent", "BlockOpponent");
		projectile.AddEventListener(this, "ProjectileHitWall", "HitOther");
		
	}
	
	/// <summary>
	/// Clearing the projectile's listeners stops it from reporting any further events here; a hit
	/// also refreshes the HUD because the target's health may have changed.
	/// </summary>
	protected virtual void ProjectileHitOpponent(EventObject eo){
		eo.target.ResetListeners();
		UpdateHealthBars();
	}
	protected virtual void ProjectileBlockedByOpponent(EventObject eo){
		eo.target.ResetListeners();
	}
	
	protected virtual void ProjectileHitWall(EventObject eo){
		eo.target.ResetListeners();
	}
	
	/// <summary>
	/// Both casts are made up front. When both are attacking, the grounded attack wins only if it
	/// is antiAir and connects; otherwise the jump attack lands if its cast connects. A grounded
	/// attack without antiAir never hits a jumper. WillHit is not consulted here, so neither puppet
	/// can block.
	/// </summary>
	protected virtual void CompareJumpingPuppetToAttackingPuppet(Puppet aJumpingPuppet, Puppet aAttackingPuppet){
		JumpMovePuppetState jumpingPuppetState = (JumpMovePuppetState)aJumpingPuppet.currentState;
		AttackPuppetState attackingPuppetState = (AttackPuppetState)aAttackingPuppet.currentState;
		SphereCastHit hitFromJumpToAttackingFists = sphereCastPuppetFistsOnPuppet(aJumpingPuppet, aAttackingPuppet);
		SphereCastHit hitFromAttackToJumpFists = sphereCastPuppetFistsOnPuppet(aAttackingPuppet, aJumpingPuppet);
		Attack jumpCurrentAttack = jumpingPuppetState.currentAttack;
		Attack attackCurrentAttack = attackingPuppetState.currentAttackFrameData;
		
		
		if(jumpingPuppetState.isAttacking && attackCurrentAttack.attacking){
			if(attackCurrentAttack.antiAir && hitFromAttackToJumpFists.hit){
				ProcessHit(aAttackingPuppet, aJumpingPuppet, attackCurrentAttack, hitFromAttackToJumpFists);
			}else if(hitFromJumpToAttackingFists.hit){
				ProcessHit(aJumpingPuppet, aAttackingPuppet, jumpCurrentAttack, hitFromJumpToAttackingFists);
			}
			
		}else if(jumpingPuppetState.isAttacking && !attackCurrentAttack.attacking){
			if(hitFromJumpToAttackingFists.hit){
				ProcessHit(aJumpingPuppet, aAttackingPuppet, jumpCurrentAttack, hitFromJumpToAttackingFists);
			}
			
		}else if(!jumpingPuppetState.isAttacking && attackCurrentAttack.attacking){
			
			if(attackCurrentAttack.antiAir && hitFromAttackToJumpFists.hit){
				ProcessHit(aAttackingPuppet, aJumpingPuppet, attackCurrentAttack, hitFromAttackToJumpFists);
			}
		}
		
	}
	
	protected virtual void CompareJumpingPuppetToJumpingPuppet(Puppet aJumpingPuppet, Puppet bJumpingPuppet){
		JumpMovePuppetState jumpingPuppetAState = (JumpMovePuppetState)aJumpingPuppet.currentState;
		JumpMovePuppetState jumpingPuppetBState = (JumpMovePuppetState)bJumpingPuppet.currentState;
		Attack jumpACurrentAttack = jumpingPuppetAState.currentAttack;
		Attack jumpBCurrentAttack = jumpingPuppetBState.currentAttack;
		SphereCastHit hitFromJumpAToJumpBFists = sphereCastPuppetFistsOnPuppet(aJumpingPuppet, bJumpingPuppet);
		SphereCastHit hitFromJumpBToJumpAFists = sphereCastPuppetFistsOnPuppet(bJumpingPuppet, aJumpingPuppet);
		
		// If both jump attacks connect in the same step, both hits are processed, A's first, so
		// each puppet takes damage.
		if(jumpingPuppetAState.isAttacking && jumpingPuppetBState.isAttacking){
			if(hitFromJumpAToJumpBFists.hit && hitFromJumpBToJumpAFists.hit){
				ProcessHit(aJumpingPuppet, bJumpingPuppet, jumpACurrentAttack, hitFromJumpAToJumpBFists);
				ProcessHit(bJumpingPuppet, aJumpingPuppet, jumpBCurrentAttack, hitFromJumpBToJumpAFists);
			}else if(hitFromJumpAToJumpBFists.hit){
				ProcessHit(aJumpingPuppet, bJumpingPuppet, jumpACurrentAttack, hitFromJumpAToJumpBFists);
			}else if(hitFromJumpBToJumpAFists.hit){
				ProcessHit(bJumpingPuppet, aJumpingPuppet, jumpBCurrentAttack, hitFromJumpBToJumpAFists);
			}
		}else if(jumpingPuppetAState.isAttacking){
			if(hitFromJumpAToJumpBFists.hit){
				ProcessHit(aJumpingPuppet, bJumpingPuppet, jumpACurrentAttack, hitFromJumpAToJumpBFists);
			}
		}else if(jumpingPuppetBState.isAttacking){
			if(hitFromJumpBToJumpAFists.hit){
				ProcessHit(bJumpingPuppet, aJumpingPuppet, jumpBCurrentAttack, hitFromJumpBToJumpAFists);
			}
		}	
		
	}
	
	/// <summary>
	/// Given the dispatch in ComparePuppets, the other puppet is neither attacking nor jumping. A
	/// falling target is skipped. Otherwise WillHit decides whether contact counts as a hit or a
	/// block.
	/// </summary>
	protected virtual void CompareJumpingPuppetToChillingPuppet(Puppet aJumpingPuppet, Puppet chillingPuppet){
		JumpMovePuppetState jumpingPuppetAState = (JumpMovePuppetState)aJumpingPuppet.currentState;			
		SphereCastHit hit = sphereCastPuppetFistsOnPuppet(aJumpingPuppet, chillingPuppet);
		
		if(jumpingPuppetAState.isAttacking && hit.hit && chillingPuppet.currentState.stateType != PuppetState.FALL){
			Attack currentAttack = jumpingPuppetAState.currentAttack;
			if(chillingPuppet.WillHit(currentAttack)){
				ProcessHit(aJumpingPuppet, chillingPuppet, currentAttack, hit);
			}else{
				ProcessBlock(aJumpingPuppet, chillingPuppet, currentAttack, hit);				
			}
			UpdateHealthBars();
		}		
	}

	/// <summary>
	/// Two active attacks that both connect trade hits. If only one attack is in its active frames,
	/// only that one can land. Neither side can block.
	/// </summary>
	protected virtual void CompareTwoAttackingPuppets(Puppet puppetAttackingA, Puppet puppetAttackingB){

		AttackPuppetState stateA = (AttackPuppetState)puppetAttackingA.currentState;			
		AttackPuppetState stateB = (AttackPuppetState)puppetAttackingB.currentState;
		
		Attack currentAttackA = stateA.currentAttackFrameData;
		Attack currentAttackB = stateB.currentAttackFrameData;
		
		SphereCastHit hitFromAtoBFists = sphereCastPuppetFistsOnPuppet(puppetAttackingA, puppetAttackingB);
		SphereCastHit hitFromBtoAFists = sphereCastPuppetFistsOnPuppet(puppetAttackingB, puppetAttackingA);
		
		if(currentAttackA.attacking && currentAttackB.attacking){
			if(hitFromAtoBFists.hit && hitFromBtoAFists.hit){
				ProcessHit(puppetAttackingA, puppetAttackingB, currentAttackA, hitFromAtoBFists);
				ProcessHit(puppetAttackingB, puppetAttackingA, currentAttackB, hitFromBtoAFists);
			}else if(hitFromAtoBFists.hit && !hitFromBtoAFists.hit){
				ProcessHit(puppetAttackingA, puppetAttackingB, currentAttackA, hitFromAtoBFists);
			}else if(!hitFromAtoBFists.hit && hitFromBtoAFists.hit){
				ProcessHit(puppetAttackingB, puppetAttackingA, currentAttackB, hitFromBtoAFists);
			}
			
			
		}else if(currentAttackA.attacking){
			if(hitFromAtoBFists.hit){ 
				ProcessHit(puppetAttackingA, puppetAttackingB, currentAttackA, hitFromAtoBFists);
			}
		}else if(currentAttackB.attacking){
			if(hitFromBtoAFists.hit){
				ProcessHit(puppetAttackingB, puppetAttackingA, currentAttackB, hitFromBtoAFists);
			}
		}
		
	}
	
	/// <summary>
	/// On contact a moving puppet is hit only when WillHit agrees; otherwise nothing happens, with
	/// no block effect or block score.
	/// </summary>
	protected virtual void CompareAttackingPuppetToMovingPuppet(Puppet puppetAttacking, Puppet puppetMoving){

		AttackPuppetState attackState = (AttackPuppetState)puppetAttacking.currentState;
		SphereCastHit hit = sphereCastPuppetFistsOnPuppet(puppetAttacking, puppetMoving);
		Attack currentAttack = attackState.currentAttackFrameData;
		if(currentAttack.attacking && hit.hit && puppetMoving.WillHit(currentAttack)){
			ProcessHit(puppetAttacking, puppetMoving, currentAttack, hit);
		}
	}
	
	/// <summary>
	/// Uses the same rule as the moving case: contact plus WillHit gives a hit, and anything else
	/// is ignored.
	/// </summary>
	protected virtual void CompareAttackingPuppetToStunnedPuppet(Puppet puppetAttacking, Puppet puppetMoving){

		AttackPuppetState attackState = (AttackPuppetState)puppetAttacking.currentState;
		SphereCastHit hit = sphereCastPuppetFistsOnPuppet(puppetAttacking, puppetMoving);
		Attack currentAttack = attackState.currentAttackFrameData;
		if(currentAttack.attacking && hit.hit && puppetMoving.WillHit(currentAttack)){
			ProcessHit(puppetAttacking, puppetMoving, currentAttack, hit);
		}
	}
	
	protected virtual void CompareAttackingPuppetToFallingPuppet(Puppet puppetAttacking, Puppet puppetFalling){
				
		AttackPuppetState attackState = (AttackPuppetState)puppetAttacking.currentState;
		SphereCastHit hit = sphereCastPuppetFistsOnPuppet(puppetAttacking, puppetFalling);
		Attack currentAttack = attackState.currentAttackFrameData;
		if(currentAttack.attacking && hit.hit && puppetFalling.WillHit(currentAttack)){
			ProcessHit(puppetAttacking, puppetFalling, currentAttack, hit);
		}
	}
	
	/// <summary>
	/// LOW attacks always hit a blocker. AIR and HIGH attacks are blocked only by BLOCK_HIGH and
	/// hit any other block type. Every other attack type is blocked.
	/// </summary>
	protected virtual void CompareAttackingPuppetToBlockingPuppet(Puppet puppetAttacking, Puppet puppetBlocking){	
		
		AttackPuppetState attackState = (AttackPuppetState)puppetAttacking.currentState;
		BlockPuppetState blockState = (BlockPuppetState)puppetBlocking.currentState;
		SphereCastHit hit = sphereCastPuppetFistsOnPuppet(puppetAttacking, puppetBlocking);
		
		Attack currentAttack = attackState.currentAttackFrameData;
		if(currentAttack.attacking && hit.hit){
			if(currentAttack.attackType == Attack.ATTACKTYPE_LOW){
				ProcessHit(puppetAttacking, puppetBlocking, currentAttack, hit);
			}else if(currentAttack.attackType == Attack.ATTACKTYPE_AIR){
				if(blockState.blockType == BlockPuppetState.BLOCK_HIGH){
					ProcessBlock(puppetAttacking, puppetBlocking, currentAttack, hit);
				}else{
					ProcessHit(puppetAttacking, puppetBlocking, currentAttack, hit);
				}
			}else if(currentAttack.attackType == Attack.ATTACKTYPE_HIGH){
				if(blockState.blockType == BlockPuppetState.BLOCK_HIGH){
					ProcessBlock(puppetAttacking, puppetBlocking, currentAttack, hit);
				}else{
					ProcessHit(puppetAttacking, puppetBlocking, currentAttack, hit);
				}
			}else{
				ProcessBlock(puppetAttacking, puppetBlocking, currentAttack, hit);
			}
		}
	}
	
	/// <summary>
	/// An idle puppet takes every connecting active attack as a hit; WillHit is not consulted.
	/// </summary>
	protected virtual void CompareAttackingPuppetToIdlePuppet(Puppet puppetAttacking, Puppet puppetIdling){
		AttackPuppetState attackState = (AttackPuppetState)puppetAttacking.currentState;
		SphereCastHit hit = sphereCastPuppetFistsOnPuppet(puppetAttacking, puppetIdling);
		
		Attack currentAttack = attackState.currentAttackFrameData;
		if(currentAttack.attacking && hit.hit){
			ProcessHit(puppetAttacking, puppetIdling, currentAttack, hit);
		}
	}
	/// <summary>
	/// The hitter scores damage*30 rounded: damage 2.5 gives 75. The time scale drops to 0.08, and
	/// because Invoke uses scaled time, the 0.022-second delay lasts about 0.275 real seconds
	/// before RestoreTime runs.
	/// </summary>
	protected virtual void ProcessHit(Puppet puppetHitting, Puppet puppetBeingHit, Attack attack, SphereCastHit sch){
		puppetHitting.score += (int)Mathf.Round(attack.damage*30);
		puppetBeingHit.IncommingHit(attack);
		attack.ProcessHit(puppetHitting, puppetBeingHit);
		Object.Instantiate(connectedHitPrefab, sch.worldPosition, Quaternion.identity);
		UpdateHealthBars();
		Time.timeScale = 0.08f;
		Invoke("RestoreTime", 0.022f);
	}
	/// <summary>
	/// The blocker scores damage*10 on every call (damage 2.5 gives 25). The freeze, the effect and
	/// the hasBeenBlocked flag happen only on the first block of a given Attack object, but
	/// attack.ProcessBlock runs every time.
	/// </summary>
	protected virtual void ProcessBlock(Puppet puppetHitting, Puppet puppetBlocking, Attack attack, SphereCastHit sch){
		puppetBlocking.score += (int)Mathf.Round(attack.damage*10);
		if(!attack.hasBeenBlocked){
			Time.timeScale = 0.08f;
			Invoke("RestoreTime", 0.022f);
			Object.Instantiate(blockedHitPrefab, sch.worldPosition, Quaternion.identity);
			attack.hasBeenBlocked = true;
		}
		attack.ProcessBlock(puppetHitting, puppetBlocking);
		
	}
	
	/// <summary>
	/// The normal time scale is restored only while both puppets have health above zero; otherwise
	/// whatever scale a hit or death set stays in place.
	/// </summary>
	protected void RestoreTime(){
		if(mLeftPuppet.health > 0 && mRightPuppet.health > 0){
			Time.timeScale = 1f;
		}
	}
	
	/// <summary>
	/// For each of puppetA's hit areas in order, a sphere of radius 2.7 is tested around the point
	/// one unit along that area's local up axis. It returns a hit for the first collider whose root
	/// transform is puppetB's root. With no match, the result holds false, Vector3.zero and null. A
	/// new SphereCastHit instance is created on every call.
	/// </summary>
	protected SphereCastHit sphereCastPuppetFistsOnPuppet(Puppet puppetA, Puppet puppetB){
		Transform puppetBRoot = puppetB.transform.root;

		SphereCastHit sch = (SphereCastHit)ScriptableObject.CreateInstance("SphereCastHit");

		for(int i = 0; i < puppetA.hitAreas.Length; i++){
			GameObject puppetFist = puppetA.hitAreas[i];
			Vector3 firstFistPosition = puppetFist.transform.TransformPoint(Vector3.up);

			Collider[] hitColliders = Physics.OverlapSphere(firstFistPosition, 2.7f);
						
			for(int j = 0; j < hitColliders.Length; j++){
				if(hitColliders[j].transform.root == puppetBRoot){
					sch.Setup(true, firstFistPosition, hitColliders[j]);						
					return sch; 
				}
			}
		}
		sch.Setup(false, Vector3.zero, null);
		return sch; 
	}
	
	protected Puppet puppetFromCollider(Collider aCollider){
		Puppet puppet = (Puppet)aCollider.gameObject.transform.root.GetComponent("Puppet");
		if(puppet != null){
			return puppet;
		}
		return null;
	}
	
	/// <summary>
	/// With mTimeLeft at 3, steps 0, 60 and 120 bring it to 0, and that third decrement changes to
	/// decisionState. The HUD receives the new value on each decrement.
	/// </summary>
	protected virtual void UpdateTimer(int aStep){
		if(aStep % 60 == 0){
			mTimeLeft--;
			gameHud.timeLeft = mTimeLeft;
			
			if(mTimeLeft == 0){
				BasicWorld.INSTANCE.stateController.ChangeState(decisionState);
			}
		}
	}
}
