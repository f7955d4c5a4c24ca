/*
 * Drives three single-instance safari animals (elephant, rhino and wildebeest), each with a
 * parallel set of methods: a per-call update, a flee trigger, a destination picker, a respawn
 * placer and a reset. Each update acts only while its animal is switched on and within
 * AnimalActiveDistance of AssassinKillTransform. While active, it moves the animal between idle,
 * walk and run on a NavMeshAgent and keeps water splashes at the surface. Once a dying animation
 * ends, it fades the animal out and brings it back at a distant spawn point. State lives in
 * per-animal arrays, of which only index 0 is used, plus fields the three updates share and
 * overwrite, such as AnimalDistance, rndNo and RayHitSomething.
 */
using UnityEngine;

public partial class AssassinMainLoopBackUp : MonoBehaviour {
	/// <summary>
	/// Advances one step per call: the fade amounts and the idle counter change per call, not per
	/// elapsed second, so their pace depends on how often this is called.
	/// </summary>
	public virtual void ElephantUpdate() {
		Vector3 splashPos;
		Color fadeColor;
		// Stored in a shared field, so the rhino and wildebeest updates overwrite it with their
		// own distances.
		AnimalDistance=Vector3.Distance(Elephant[0].position, AssassinKillTransform.position);
		// Outside the active range, or while switched off, only the shadow is turned off (else
		// branch); state, fades and the agent are left as they are.
		if(AnimalDistance<AnimalActiveDistance && ElephantOn) {
			ElLoop=0;
			// Behaviour runs only for a live animal at full fade; while fading in (value below 1)
			// it ignores the player entirely.
			if(!ElephantDead[ElLoop] && !ElephantDying[ElLoop] && ElephantFadeDead[ElLoop]>=1) {
				// Within 62 units the shadow matching HighestVersion is switched on, and layer 14
				// is set on the real shadow's first child whenever that shadow is active.
				if(AnimalDistance<62) {
					if(HighestVersion) ElephantShadowRealObj[ElLoop].SetActiveRecursively(true);
					else ElephantShadowObj[ElLoop].active=true;
					if(ElephantShadowRealObj[ElLoop].active) ElephantShadowTrans[ElLoop].GetChild(0).gameObject.layer=14;
				}
				// Idle/walk toggling is skipped while fleeing. The counter must pass 100 calls
				// first; after that each call has a 1-in-800 chance (the int upper bound is
				// exclusive, so 0..799) to flip between idle and walk, and the counter resets to
				// 0.
				if(!ElephantRun[ElLoop]) {
					if(ElephantIdleCount[ElLoop]>100) {
						rndNo=Random.Range(0,800);
						if(rndNo==75) {
							if(ElephantIdle[ElLoop]) {
								// Going from idle to walk picks a fresh destination and walk
								// speed, then resumes the agent that was stopped while idle.
								ElephantAnimation[ElLoop].CrossFade("ElephantWalk");
								ElephantIdle[ElLoop]=false; ElephantRun[ElLoop]=false; ElephantWalk[ElLoop]=true;
								ElephantIdleCount[ElLoop]=0;
								ElephantNewDest();
								ElephantNavAgent.speed=ElephantWalkSpeed;
								ElephantNavAgent.Resume();
							}else {
								// Any non-idle state that is not running ends up here, so walking
								// returns to idle and the agent is stopped in place.
								ElephantAnimation[ElLoop].CrossFade("ElephantIdle");
								ElephantWalk[ElLoop]=false; ElephantIdle[ElLoop]=true;
								ElephantIdleCount[ElLoop]=0;
								ElephantNavAgent.Stop();
							}
						}
					}else ElephantIdleCount[ElLoop]=ElephantIdleCount[ElLoop]+1;
				}
				// Inside the trigger distance (an integer from 5 to 34, re-rolled on each flee),
				// the animal bolts if the player's speed is at least 1.23 or the player is closer
				// than 4 units. Example: distance 20, trigger 25, speed 1.0 means it stays; speed
				// 1.5 means it runs.
				if(AnimalDistance<ElephantAttackDist[ElLoop] && !ElephantRun[ElLoop]) {
					if(AssassinOverallSpeed>=1.23f || AnimalDistance<4) ElephantMakeRun();
				}
				// Beyond AnimalSettleDistance the run drops to walking speed; the agent keeps its
				// current destination and is not stopped.
				if(AnimalDistance>AnimalSettleDistance && ElephantRun[ElLoop]) {
					ElephantAnimation[ElLoop].CrossFade("ElephantWalk");
					ElephantRun[ElLoop]=false; ElephantIdle[ElLoop]=false; ElephantWalk[ElLoop]=true;
					ElephantNavAgent.speed=ElephantWalkSpeed;
				}
				if(ElephantWalk[ElLoop] || ElephantRun[ElLoop]) {
					// Only the run clip's playback speed tracks the agent's velocity; for example,
					// 5.5 units/s gives 5.5/2.75 = 2x.
					ElephantAnimation[ElLoop]["ElephantRun"].speed=ElephantNavAgent.velocity.magnitude/2.75f;
					// Within 3 units of the target a new one is picked, so a walking or running
					// animal keeps moving from point to point.
					if(ElephantNavAgent.remainingDistance<3) ElephantNewDest();
					// Casts 10 units straight down; if nothing is hit in that range the splash
					// objects keep their previous state, because the else below belongs to the
					// Water tag test.
					if(Physics.Raycast(Elephant[ElLoop].position, -Vector3.up, out RayHitSomething, 10))
						if(RayHitSomething.collider.tag=="Water") {
							if(!ElephantIdle[ElLoop]) {
								if(!ElephantWaterSplashStanding.active) ElephantWaterSplashStanding.SetActiveRecursively(true);
								if(ElephantRun[ElLoop]) {
									if(!ElephantWaterSplashMove.active) ElephantWaterSplashMove.SetActiveRecursively(true);
									splashPos=ElephantSplashMoveTransform.position;
									// Sets the splash height to the hit surface: the animal's
									// height minus the hit distance, plus 0.01 to sit just above
									// it. For example, y 5 with a hit 2 units below gives 3.01.
									splashPos.y=Elephant[ElLoop].position.y-RayHitSomething.distance+0.01f;
									ElephantSplashMoveTransform.position=splashPos;
								}
								// The standing splash is placed at the surface both when walking
								// and when running; the moving splash is added only for a run.
								splashPos=ElephantSplashStandTransform.position;
								splashPos.y=Elephant[ElLoop].position.y-RayHitSomething.distance+0.01f;
								ElephantSplashStandTransform.position=splashPos;
							}else {
								if(ElephantWaterSplashMove.active) ElephantWaterSplashMove.SetActiveRecursively(false);
								if(!ElephantWaterSplashStanding.active) ElephantWaterSplashStanding.SetActiveRecursively(true);
								splashPos=ElephantSplashStandTransform.position;
								splashPos.y=Elephant[ElLoop].position.y-RayHitSomething.distance+0.01f;
								ElephantSplashStandTransform.position=splashPos;
							}
						}else {
							// Off water, both splash effects are hidden.
							if(ElephantWaterSplashMove.active) ElephantWaterSplashMove.SetActiveRecursively(false);
							if(ElephantWaterSplashStanding.active) ElephantWaterSplashStanding.SetActiveRecursively(false);
						}
				}
			}
			// Dying ends when the death animation stops playing: the animal is marked dead, both
			// shadows are hidden and the renderer switches to the fade material at full alpha.
			if(!ElephantDead[ElLoop] && ElephantDying[ElLoop]) {
				if(!ElephantAnimation[ElLoop].isPlaying) {
					ElephantDead[ElLoop]=true; ElephantDying[ElLoop]=false;
					ElephantShadowObj[ElLoop].active=false;
					ElephantShadowRealObj[ElLoop].SetActiveRecursively(false);
					ElephantRenderer[ElLoop].material=FadeElephantMaterial[ElLoop];
					ElephantFadeDead[ElLoop]=1;
					fadeColor=FadeElephantMaterial[ElLoop].color;
					fadeColor.a=ElephantFadeDead[ElLoop];
					FadeElephantMaterial[ElLoop].color=fadeColor;
				}
			}
			// A dead animal loses 0.01 alpha per call, so about 100 calls from full alpha. At 0 or
			// below it is reset and moved to a distant spawn point. Nothing happens while the
			// renderer is disabled.
			if(ElephantDead[ElLoop]) {
				if(ElephantRenderer[ElLoop].enabled) {
					if(ElephantFadeDead[ElLoop]>0) ElephantFadeDead[ElLoop]=ElephantFadeDead[ElLoop]-0.01f;
					fadeColor=FadeElephantMaterial[ElLoop].color;
					fadeColor.a=ElephantFadeDead[ElLoop];
					FadeElephantMaterial[ElLoop].color=fadeColor;
					if(FadeElephantMaterial[ElLoop].color.a<=0) {
						// Activate runs before NewSpawn, so the final position is the spawn point
						// chosen by NewSpawn, not the nudged one from Activate.
						ElephantActivate();
						ElephantNewSpawn();
					}
				}
			}
			// Fade-in adds 0.05 per call; from 0 it takes 20 calls. Once alpha reaches 1, the
			// opaque material replaces the fade material.
			if(!ElephantDead[ElLoop] && !ElephantDying[ElLoop] && ElephantFadeDead[ElLoop]<1) {
				if(ElephantFadeDead[ElLoop]<1) ElephantFadeDead[ElLoop]=ElephantFadeDead[ElLoop]+0.05f;
				fadeColor=FadeElephantMaterial[ElLoop].color;
				fadeColor.a=ElephantFadeDead[ElLoop];
				FadeElephantMaterial[ElLoop].color=fadeColor;
				if(FadeElephantMaterial[ElLoop].color.a>=1) ElephantRenderer[ElLoop].material=ElephantMaterial;
			}
		}else {
			if(HighestVersion) ElephantShadowRealObj[0].SetActiveRecursively(false); else ElephantShadowObj[0].active=false;
		}
	}
	
	/// <summary>
	/// The sound plays even if already running; the early return then keeps an ongoing run from
	/// re-rolling its trigger distance and destination. Otherwise it switches to run, picks a new
	/// trigger distance from 5 to 34, and heads for a new destination at run speed.
	/// </summary>
	public virtual void ElephantMakeRun() {
		if(!ElephantDieSound.isPlaying) ElephantDieSound.Play();
		if(ElephantRun[0]) return;
		ElephantAnimation[0].CrossFade("ElephantRun");
		ElephantAttackDist[0]=Random.Range(5,35);
		ElephantRun[0]=true; ElephantIdle[0]=false; ElephantWalk[0]=false;
		ElephantNewDest();
		ElephantNavAgent.speed=ElephantRunSpeed;
		ElephantNavAgent.Resume();
	}
	
	/// <summary>
	/// Draws random points from the first SafariSpawnMax spawn transforms until one is at least 10
	/// units from the animal. The loop exits only once such a point is drawn, so at least one must
	/// exist.
	/// </summary>
	public virtual void ElephantNewDest() {
		ElephantNavDestination=SafariSpawnTransform[Random.Range(0,SafariSpawnMax)].position;
		while(Vector3.Distance(ElephantNavDestination, Elephant[0].position)<10)
			ElephantNavDestination=SafariSpawnTransform[Random.Range(0,SafariSpawnMax)].position;
		ElephantNavAgent.destination=ElephantNavDestination;
	}

	/// <summary>
	/// Same redraw loop, but the point must be 55 or more units from AssassinKillTransform. It
	/// moves the transform directly, not through the agent.
	/// </summary>
	public virtual void ElephantNewSpawn() {
		Elephant[0].position=SafariSpawnTransform[Random.Range(0,SafariSpawnMax)].position;
		while(Vector3.Distance(AssassinKillTransform.position, Elephant[0].position)<55)
			Elephant[0].position=SafariSpawnTransform[Random.Range(0,SafariSpawnMax)].position;
	}

	/// <summary>
	/// Resets to a live, idle animal: clears the hit count and state flags, restores the opaque
	/// material and full fade, enables objects and renderer, and picks a new trigger distance. The
	/// loop covers index 0 only, and nothing happens while ElephantOn is false.
	/// </summary>
	public virtual void ElephantActivate() {
		if(ElephantOn) {
			for(int i=0; i<1; i++) {
				ElephantHitCount[i]=0;
				ElephantWalk[i]=false; ElephantRun[i]=false; ElephantIdle[i]=false;
				ElephantAttack[i]=false; ElephantDying[i]=false; ElephantDead[i]=false;
				ElephantFadeDead[i]=1;
				ElephantRenderer[i].material=ElephantMaterial;
				ElephantShadowObj[i].active=false; ElephantAttackDist[i]=Random.Range(5,35);
				ElephantAnimation[i].Stop();
				ElephantObj[i].active=true; ElephantColObj[i].active=true;
				ElephantBodyObj[i].active=true; ElephantRenderer[i].enabled=true;
				if(HighestVersion) 	ElephantShadowRealObj[i].active=true;
				else 				ElephantShadowObj[i].active=true;
				if(ElephantShadowRealObj[i].active) ElephantShadowTrans[i].GetChild(0).gameObject.layer=14;
				ElephantIdleCount[i]=0;
				ElephantAnimation[i].Play("ElephantIdle");
				ElephantIdle[i]=true;
				// The agent is enabled and given a destination, then stopped, so the animal stands
				// idle until the idle timer starts it walking.
				ElephantNavAgent.enabled=true;
				ElephantNewDest();
				ElephantNavAgent.Stop();
				// Nudges the position by up to one unit on x and on z.
				Vector3 pos=Elephant[i].position;
				pos.x=pos.x+Random.Range(-1f,1f);
				Elephant[i].position=pos;
				pos=Elephant[i].position;
				pos.z=pos.z+Random.Range(-1f,1f);
				Elephant[i].position=pos;
				// Keeps the current pitch, adds a random 0 to 360 degrees of yaw and zeroes roll.
				// The fields x and y hold yaw and pitch, the reverse of their axis names. Example:
				// yaw 90 plus 300 gives 390, the same heading as 30.
				angles=Elephant[i].eulerAngles;
				x=angles.y; y=angles.x;
				rndNo=Random.Range(0f,360f);
				x+=rndNo;
				rotation=Quaternion.Euler(y,x,0);
				Elephant[i].rotation=rotation;
			}
		}
	}

	/// <summary>
	/// Same state machine as the elephant update, working on the rhino arrays and agent; the run
	/// clip's speed divisor is 4 instead of 2.75.
	/// </summary>
	public virtual void RhinoUpdate() {
		Vector3 splashPos;
		Color fadeColor;
		AnimalDistance=Vector3.Distance(Rhino[0].position, AssassinKillTransform.position);
		if(AnimalDistance<AnimalActiveDistance && RhinoOn) {
			RhLoop=0;
			if(!RhinoDead[RhLoop] && !RhinoDying[RhLoop] && RhinoFadeDead[RhLoop]>=1) {
				if(AnimalDistance<62) {
					if(HighestVersion) RhinoShadowRealObj[RhLoop].SetActiveRecursively(true);
					else RhinoShadowObj[RhLoop].active=true;
					if(RhinoShadowRealObj[RhLoop].active) RhinoShadowTrans[RhLoop].GetChild(0).gameObject.layer=14;
				}
				if(!RhinoRun[RhLoop]) {
					// Same timing: after 100 counted calls, a 1-in-800 chance per call to switch
					// between idle and walk.
					if(RhinoIdleCount[RhLoop]>100) {
						rndNo=Random.Range(0,800);
						if(rndNo==75) {
							if(RhinoIdle[RhLoop]) {
								RhinoAnimation[RhLoop].CrossFade("RhinoWalk");
								RhinoIdle[RhLoop]=false; RhinoRun[RhLoop]=false; RhinoWalk[RhLoop]=true;
								RhinoIdleCount[RhLoop]=0;
								RhinoNewDest();
								RhinoNavAgent.speed=RhinoWalkSpeed;
								RhinoNavAgent.Resume();
							}else {
								RhinoAnimation[RhLoop].CrossFade("RhinoIdle");
								RhinoWalk[RhLoop]=false; RhinoIdle[RhLoop]=true;
								RhinoIdleCount[RhLoop]=0;
								RhinoNavAgent.Stop();
							}
						}
					}else RhinoIdleCount[RhLoop]=RhinoIdleCount[RhLoop]+1;
				}
				// Same flee rule, using the rhino's own trigger distance: player speed at least
				// 1.23, or closer than 4 units.
				if(AnimalDistance<RhinoAttackDist[RhLoop] && !RhinoRun[RhLoop]) {
					if(AssassinOverallSpeed>=1.23f || AnimalDistance<4) RhinoMakeRun();
				}
				if(AnimalDistance>AnimalSettleDistance && RhinoRun[RhLoop]) {
					RhinoAnimation[RhLoop].CrossFade("RhinoWalk");
					RhinoRun[RhLoop]=false; RhinoIdle[RhLoop]=false; RhinoWalk[RhLoop]=true;
					RhinoNavAgent.speed=RhinoWalkSpeed;
				}
				if(RhinoWalk[RhLoop] || RhinoRun[RhLoop]) {
					// For example, an agent moving at 6 units/s plays the run clip at 1.5x.
					RhinoAnimation[RhLoop]["RhinoRun"].speed=RhinoNavAgent.velocity.magnitude/4;
					if(RhinoNavAgent.remainingDistance<3) RhinoNewDest();
					if(Physics.Raycast(Rhino[RhLoop].position, -Vector3.up, out RayHitSomething, 10))
						if(RayHitSomething.collider.tag=="Water") {
							if(!RhinoIdle[RhLoop]) {
								if(!RhinoWaterSplashStanding.active) RhinoWaterSplashStanding.SetActiveRecursively(true);
								if(RhinoRun[RhLoop]) {
									if(!RhinoWaterSplashMove.active) RhinoWaterSplashMove.SetActiveRecursively(true);								
									splashPos=RhinoSplashMoveTransform.position;
									splashPos.y=Rhino[RhLoop].position.y-RayHitSomething.distance+0.01f;
									RhinoSplashMoveTransform.position=splashPos;
								}
								splashPos=RhinoSplashStandTransform.position;
								splashPos.y=Rhino[RhLoop].position.y-RayHitSomething.distance+0.01f;
								RhinoSplashStandTransform.position=splashPos;
							}else {
								if(RhinoWaterSplashMove.active) RhinoWaterSplashMove.SetActiveRecursively(false);
								if(!RhinoWaterSplashStanding.active) RhinoWaterSplashStanding.SetActiveRecursively(true);
								splashPos=RhinoSplashStandTransform.position;
								splashPos.y=Rhino[RhLoop].position.y-RayHitSomething.distance+0.01f;
								RhinoSplashStandTransform.position=splashPos;
							}
						}else {
							if(RhinoWaterSplashMove.active) RhinoWaterSplashMove.SetActiveRecursively(false);
							if(RhinoWaterSplashStanding.active) RhinoWaterSplashStanding.SetActiveRecursively(false);
						}
				}
			}
			// Dying turns into dead once the rhino's death animation has stopped.
			if(!RhinoDead[RhLoop] && RhinoDying[RhLoop]) {
				if(!RhinoAnimation[RhLoop].isPlaying) {
					RhinoDead[RhLoop]=true; RhinoDying[RhLoop]=false;
					RhinoShadowObj[RhLoop].active=false;
					RhinoShadowRealObj[RhLoop].SetActiveRecursively(false);
					RhinoRenderer[RhLoop].material=FadeRhinoMaterial[RhLoop];
					RhinoFadeDead[RhLoop]=1;
					fadeColor=FadeRhinoMaterial[RhLoop].color;
					fadeColor.a=RhinoFadeDead[RhLoop];
					FadeRhinoMaterial[RhLoop].color=fadeColor;
				}
			}
			if(RhinoDead[RhLoop]) {
				if(RhinoRenderer[RhLoop].enabled) {
					// About 100 calls to fade out from full alpha, then a reset and a respawn at
					// least 55 units from AssassinKillTransform.
					if(RhinoFadeDead[RhLoop]>0) RhinoFadeDead[RhLoop]=RhinoFadeDead[RhLoop]-0.01f;
					fadeColor=FadeRhinoMaterial[RhLoop].color;
					fadeColor.a=RhinoFadeDead[RhLoop];
					FadeRhinoMaterial[RhLoop].color=fadeColor;
					if(FadeRhinoMaterial[RhLoop].color.a<=0) {
						RhinoActivate();
						RhinoNewSpawn();
					}
				}
			}
			// Fade-in at 0.05 per call; behaviour stays paused until it reaches 1.
			if(!RhinoDead[RhLoop] && !RhinoDying[RhLoop] && RhinoFadeDead[RhLoop]<1) {
				if(RhinoFadeDead[RhLoop]<1) RhinoFadeDead[RhLoop]=RhinoFadeDead[RhLoop]+0.05f;
				fadeColor=FadeRhinoMaterial[RhLoop].color;
				fadeColor.a=RhinoFadeDead[RhLoop];
				FadeRhinoMaterial[RhLoop].color=fadeColor;
				if(FadeRhinoMaterial[RhLoop].color.a>=1) RhinoRenderer[RhLoop].material=RhinoMaterial;
			}
		}else {
			if(HighestVersion) RhinoShadowRealObj[0].SetActiveRecursively(false); else RhinoShadowObj[0].active=false;
		}
	}
	
	/// <summary>
	/// The sound plays on every call; the run setup happens only when not already running.
	/// </summary>
	public virtual void RhinoMakeRun() {
		if(!RhinoDieSound.isPlaying) RhinoDieSound.Play();
		if(RhinoRun[0]) return;
		RhinoAnimation[0].CrossFade("RhinoRun");
		RhinoAttackDist[0]=Random.Range(5,35);
		RhinoRun[0]=true; RhinoIdle[0]=false; RhinoWalk[0]=false;
		RhinoNewDest();
		RhinoNavAgent.speed=RhinoRunSpeed;
		RhinoNavAgent.Resume();
	}
	
	/// <summary>
	/// Needs a spawn point at least 10 units from the rhino, or the loop keeps drawing.
	/// </summary>
	public virtual void RhinoNewDest() {
		RhinoNavDestination=SafariSpawnTransform[Random.Range(0,SafariSpawnMax)].position;
		while(Vector3.Distance(RhinoNavDestination, Rhino[0].position)<10)
			RhinoNavDestination=SafariSpawnTransform[Random.Range(0,SafariSpawnMax)].position;
		RhinoNavAgent.destination=RhinoNavDestination;
	}

	/// <summary>
	/// Redraws until the point is 55 or more units from AssassinKillTransform.
	/// </summary>
	public virtual void RhinoNewSpawn() {
		Rhino[0].position=SafariSpawnTransform[Random.Range(0,SafariSpawnMax)].position;
		while(Vector3.Distance(AssassinKillTransform.position, Rhino[0].position)<55)
			Rhino[0].position=SafariSpawnTransform[Random.Range(0,SafariSpawnMax)].position;
	}

	/// <summary>
	/// Same reset as the elephant's, for rhino index 0, gated by RhinoOn.
	/// </summary>
	public virtual void RhinoActivate() {
		if(RhinoOn) {
			for(int i=0; i<1; i++) {
				RhinoHitCount[i]=0;
				RhinoWalk[i]=false; RhinoRun[i]=false; RhinoIdle[i]=false;
				RhinoAttack[i]=false; RhinoDying[i]=false; RhinoDead[i]=false;
				RhinoFadeDead[i]=1;
				RhinoRenderer[i].material=RhinoMaterial;
				RhinoShadowObj[i].active=false; RhinoAttackDist[i]=Random.Range(5,35);
				RhinoAnimation[i].Stop();
				RhinoObj[i].active=true; RhinoColObj[i].active=true;
				RhinoBodyObj[i].active=true; RhinoRenderer[i].enabled=true;
				if(HighestVersion) 	RhinoShadowRealObj[i].active=true;
				else 				RhinoShadowObj[i].active=true;
				if(RhinoShadowRealObj[i].active) RhinoShadowTrans[i].GetChild(0).gameObject.layer=14;
				RhinoIdleCount[i]=0;
				RhinoAnimation[i].Play("RhinoIdle");
				RhinoIdle[i]=true;
				RhinoNavAgent.enabled=true;
				RhinoNewDest();
				// Stopped right after getting a destination, so the rhino waits idle until its
				// timer starts a walk.
				RhinoNavAgent.Stop();
				Vector3 pos=Rhino[i].position;
				pos.x=pos.x+Random.Range(-1f,1f);
				Rhino[i].position=pos;
				pos=Rhino[i].position;
				pos.z=pos.z+Random.Range(-1f,1f);
				Rhino[i].position=pos;
				angles=Rhino[i].eulerAngles;
				x=angles.y; y=angles.x;
				rndNo=Random.Range(0f,360f);
				x+=rndNo;
				rotation=Quaternion.Euler(y,x,0);
				Rhino[i].rotation=rotation;
			}
		}
	}

	/// <summary>
	/// Wildebeest version of the same update; the run clip's speed is velocity over 4.5, and the
	/// reset it calls after fading out is WildeBeastActivate.
	/// </summary>
	public virtual void WildeBeastUpdate() {
		Vector3 splashPos;
		Color fadeColor;
		AnimalDistance=Vector3.Distance(WildeBeast[0].position, AssassinKillTransform.position);
		if(AnimalDistance<AnimalActiveDistance && WildeBeastOn) {
			WiLoop=0;
			if(!WildeBeastDead[WiLoop] && !WildeBeastDying[WiLoop] && WildeBeastFadeDead[WiLoop]>=1) {
				if(AnimalDistance<62) {
					if(HighestVersion) WildeBeastShadowRealObj[WiLoop].SetActiveRecursively(true);
					else WildeBeastShadowObj[WiLoop].active=true;
					if(WildeBeastShadowRealObj[WiLoop].active) WildeBeastShadowTrans[WiLoop].GetChild(0).gameObject.layer=14;
				}
				if(!WildeBeastRun[WiLoop]) {
					if(WildeBeastIdleCount[WiLoop]>100) {
						rndNo=Random.Range(0,800);
						if(rndNo==75) {
							if(WildeBeastIdle[WiLoop]) {
								WildeBeastAnimation[WiLoop].CrossFade("WildeBeastWalk");
								WildeBeastIdle[WiLoop]=false; WildeBeastRun[WiLoop]=false; WildeBeastWalk[WiLoop]=true;
								WildeBeastIdleCount[WiLoop]=0;
								WildeBeastNewDest();
								WildeBeastNavAgent.speed=WildeBeastWalkSpeed;
								WildeBeastNavAgent.Resume();
							}else {
								WildeBeastAnimation[WiLoop].CrossFade("WildeBeastIdle");
								WildeBeastWalk[WiLoop]=false; WildeBeastIdle[WiLoop]=true;
								WildeBeastIdleCount[WiLoop]=0;
								WildeBeastNavAgent.Stop();
							}
						}
					}else WildeBeastIdleCount[WiLoop]=WildeBeastIdleCount[WiLoop]+1;
				}
				if(AnimalDistance<WildeBeastAttackDist[WiLoop] && !WildeBeastRun[WiLoop]) {
					// Same flee rule, using the wildebeest's own trigger distance.
					if(AssassinOverallSpeed>=1.23f || AnimalDistance<4) WildeBeastMakeRun();
				}
				if(AnimalDistance>AnimalSettleDistance && WildeBeastRun[WiLoop]) {
					WildeBeastAnimation[WiLoop].CrossFade("WildeBeastWalk");
					WildeBeastRun[WiLoop]=false; WildeBeastIdle[WiLoop]=false; WildeBeastWalk[WiLoop]=true;
					WildeBeastNavAgent.speed=WildeBeastWalkSpeed;
				}
				if(WildeBeastWalk[WiLoop] || WildeBeastRun[WiLoop]) {
					// For example, 9 units/s plays the run clip at 2x.
					WildeBeastAnimation[WiLoop]["WildeBeastRun"].speed=WildeBeastNavAgent.velocity.magnitude/4.5f;
					if(WildeBeastNavAgent.remainingDistance<3) WildeBeastNewDest();
					if(Physics.Raycast(WildeBeast[WiLoop].position, -Vector3.up, out RayHitSomething, 10))
						if(RayHitSomething.collider.tag=="Water") {
							if(!WildeBeastIdle[WiLoop]) {
								if(!WildeBeastWaterSplashStanding.active) WildeBeastWaterSplashStanding.SetActiveRecursively(true);
								if(WildeBeastRun[WiLoop]) {
									if(!WildeBeastWaterSplashMove.active) WildeBeastWaterSplashMove.SetActiveRecursively(true);								
									splashPos=WildeBeastSplashMoveTransform.position;
									splashPos.y=WildeBeast[WiLoop].position.y-RayHitSomething.distance+0.01f;
									WildeBeastSplashMoveTransform.position=splashPos;
								}
								splashPos=WildeBeastSplashStandTransform.position;
								splashPos.y=WildeBeast[WiLoop].position.y-RayHitSomething.distance+0.01f;
								WildeBeastSplashStandTransform.position=splashPos;
							}else {
								if(WildeBeastWaterSplashMove.active) WildeBeastWaterSplashMove.SetActiveRecursively(false);
								if(!WildeBeastWaterSplashStanding.active) WildeBeastWaterSplashStanding.SetActiveRecursively(true);
								splashPos=WildeBeastSplashStandTransform.position;
								splashPos.y=WildeBeast[WiLoop].position.y-RayHitSomething.distance+0.01f;
								WildeBeastSplashStandTransform.position=splashPos;
							}
						}else {
							if(WildeBeastWaterSplashMove.active) WildeBeastWaterSplashMove.SetActiveRecursively(false);
							if(WildeBeastWaterSplashStanding.active) WildeBeastWaterSplashStanding.SetActiveRecursively(false);
						}
				}
			}
			// Dying turns into dead once the death animation has stopped playing.
			if(!WildeBeastDead[WiLoop] && WildeBeastDying[WiLoop]) {
				if(!WildeBeastAnimation[WiLoop].isPlaying) {
					WildeBeastDead[WiLoop]=true; WildeBeastDying[WiLoop]=false;
					WildeBeastShadowObj[WiLoop].active=false;
					WildeBeastShadowRealObj[WiLoop].SetActiveRecursively(false);
					WildeBeastRenderer[WiLoop].material=FadeWildeBeastMaterial[WiLoop];
					WildeBeastFadeDead[WiLoop]=1;
					fadeColor=FadeWildeBeastMaterial[WiLoop].color;
					fadeColor.a=WildeBeastFadeDead[WiLoop];
					FadeWildeBeastMaterial[WiLoop].color=fadeColor;
				}
			}
			if(WildeBeastDead[WiLoop]) {
				if(WildeBeastRenderer[WiLoop].enabled) {
					// Fades out by 0.01 per call, roughly 100 calls from full alpha.
					if(WildeBeastFadeDead[WiLoop]>0) WildeBeastFadeDead[WiLoop]=WildeBeastFadeDead[WiLoop]-0.01f;
					fadeColor=FadeWildeBeastMaterial[WiLoop].color;
					fadeColor.a=WildeBeastFadeDead[WiLoop];
					FadeWildeBeastMaterial[WiLoop].color=fadeColor;
					// Resets first, then places the animal at a spawn point at least 55 units
					// away.
					if(FadeWildeBeastMaterial[WiLoop].color.a<=0) {
						WildeBeastActivate();
						WildeBeastNewSpawn();
					}
				}
			}
			// Fade-in at 0.05 per call, then a swap back to the opaque material.
			if(!WildeBeastDead[WiLoop] && !WildeBeastDying[WiLoop] && WildeBeastFadeDead[WiLoop]<1) {
				if(WildeBeastFadeDead[WiLoop]<1) WildeBeastFadeDead[WiLoop]=WildeBeastFadeDead[WiLoop]+0.05f;
				fadeColor=FadeWildeBeastMaterial[WiLoop].color;
				fadeColor.a=WildeBeastFadeDead[WiLoop];
				FadeWildeBeastMaterial[WiLoop].color=fadeColor;
				if(FadeWildeBeastMaterial[WiLoop].color.a>=1) WildeBeastRenderer[WiLoop].material=WildeBeastMaterial;
			}
		}else {
			if(HighestVersion) WildeBeastShadowRealObj[0].SetActiveRecursively(false); else WildeBeastShadowObj[0].active=false;
		}
	}
	
	public virtual void WildeBeastMakeRun() {
		// The sound plays first; the early return keeps an ongoing run from re-rolling its trigger
		// distance.
		if(!WildeBeestDieSound.isPlaying) WildeBeestDieSound.Play();
		if(WildeBeastRun[0]) return;
		WildeBeastAnimation[0].CrossFade("WildeBeastRun");
		WildeBeastAttackDist[0]=Random.Range(5,35);
		WildeBeastRun[0]=true; WildeBeastIdle[0]=false; WildeBeastWalk[0]=false;
		WildeBeastNewDest();
		WildeBeastNavAgent.speed=WildeBeastRunSpeed;
		WildeBeastNavAgent.Resume();
	}
	
	/// <summary>
	/// Needs a spawn point at least 10 units from the wildebeest for the loop to end.
	/// </summary>
	public virtual void WildeBeastNewDest() {
		WildeBeastNavDestination=SafariSpawnTransform[Random.Range(0,SafariSpawnMax)].position;
		while(Vector3.Distance(WildeBeastNavDestination, WildeBeast[0].position)<10)
			WildeBeastNavDestination=SafariSpawnTransform[Random.Range(0,SafariSpawnMax)].position;
		WildeBeastNavAgent.destination=WildeBeastNavDestination;
	}

	/// <summary>
	/// Redraws until the point is 55 or more units from AssassinKillTransform.
	/// </summary>
	public virtual void WildeBeastNewSpawn() {
		WildeBeast[0].position=SafariSpawnTransform[Random.Range(0,SafariSpawnMax)].position;
		while(Vector3.Distance(AssassinKillTransform.position, WildeBeast[0].position)<55)
			WildeBeast[0].position=SafariSpawnTransform[Random.Range(0,SafariSpawnMax)].position;
	}
}
