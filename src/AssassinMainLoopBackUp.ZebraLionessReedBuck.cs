/*
 * Runs single-instance wild animals (zebra, lioness, reedbuck) through an idle, walk, run, dying
 * and dead cycle, plus a wildebeest reset routine of the same shape. Each Update method measures
 * the distance from the animal's index 0 transform to AssassinKillTransform into the shared
 * AnimalDistance field and only hides shadows when that distance is too large or the animal is
 * switched off. Within range it toggles idle and walk at random, flees via MakeRun when
 * approached, moves splash effects on water, and fades the body out after death. Once the fade
 * reaches zero, Activate resets every flag and NewSpawn moves the body to a distant spawn point.
 * State lives in per-animal arrays used only at index 0, plus class-wide scratch fields (rndNo,
 * angles, x, y, rotation, RayHitSomething) that each method overwrites before reading.
 */
using UnityEngine;

public partial class AssassinMainLoopBackUp : MonoBehaviour {

	/// <summary>
	/// Resets the wildebeest at index 0 to a live, idle, fully opaque state with a random flee
	/// distance and a random heading; it does nothing when WildeBeastOn is false.
	/// </summary>
	public virtual void WildeBeastActivate () {
		if(WildeBeastOn){
			for(var a=0;a<1;a++){
				WildeBeastHitCount[a] = 0;
				WildeBeastWalk[a] = false;
				WildeBeastRun[a] = false;
				WildeBeastIdle[a] = false;
				WildeBeastAttack[a] = false;
				WildeBeastDying[a] = false;
				WildeBeastDead[a] = false;
				// A fade value of 1 keeps the Update fade-in and fade-out blocks inactive, so the
				// animal starts fully visible.
				WildeBeastFadeDead[a] = 1;
				WildeBeastRenderer[a].material = WildeBeastMaterial;
				WildeBeastShadowObj[a].active = false;
				// The integer overload returns 5 to 34, and this becomes the distance at which
				// approaching makes the animal flee.
				WildeBeastAttackDist[a]  = Random.Range(5,35);
				WildeBeastAnimation[a].Stop();
				WildeBeastObj[a].active = true;
				WildeBeastColObj[a].active = true;
				WildeBeastBodyObj[a].active = true;
				WildeBeastRenderer[a].enabled = true;
				// Only one shadow object is switched on: the real one when HighestVersion is set,
				// otherwise the simple one that was switched off a few lines above.
				if(HighestVersion) WildeBeastShadowRealObj[a].active = true;
					else WildeBeastShadowObj[a].active = true;
				if(WildeBeastShadowRealObj[a].active) WildeBeastShadowTrans[a].GetChild(0).gameObject.layer = 14;
				WildeBeastIdleCount[a] = 0;	
				WildeBeastAnimation[a].Play("WildeBeastIdle");
				WildeBeastIdle[a] = true;
				// The agent is enabled and given a destination, then stopped at once, so it holds
				// still while idle; the walk and run transitions later continue it with Resume.
				WildeBeastNavAgent.enabled = true;
				WildeBeastNewDest();
				WildeBeastNavAgent.Stop();
				// Nudges the position by up to one unit on x and z, each axis read back and
				// written separately, so animals reset at the same point do not stack exactly.
				Vector3 pos = WildeBeast[a].position;
				pos.x = pos.x + Random.Range(-1.0f,1.0f);
				WildeBeast[a].position = pos;
				pos = WildeBeast[a].position;
				pos.z = pos.z + Random.Range(-1.0f,1.0f);
				WildeBeast[a].position = pos;
				// Keeps the current pitch, adds a random 0 to 360 degree yaw and drops any roll;
				// for example, yaw 30 plus a roll of 200 gives yaw 230.
				angles = WildeBeast[a].eulerAngles;
				x = angles.y;
				y = angles.x;
				rndNo = Random.Range(0.0f,360.0f);
				x += rndNo;
				rotation = (Quaternion.Euler(y, x, 0));
				WildeBeast[a].rotation = rotation;
			}
		}
	}
	/// <summary>
	/// Per-call update for the zebra; the three later blocks handle the dying, dead and fade-in
	/// phases after the live-behaviour block.
	/// </summary>
	public virtual void ZebraUpdate () {
		AnimalDistance = Vector3.Distance(Zebra[0].position, AssassinKillTransform.position);
		// Out of range or disabled, only the shadow is hidden; flags, counters and fade values
		// stay as they are until the animal comes back in range.
		if(AnimalDistance >= AnimalActiveDistance || !ZebraOn) { 
			if(HighestVersion) ZebraShadowRealObj[0].SetActiveRecursively(false);
			else ZebraShadowObj[0].active = false;
		} else {
			ZeLoop = 0;
			float a;
			Vector3 splashPos;
			Color fadeColor;
			// Live behaviour runs only while the zebra is neither dying nor dead and its fade has
			// fully returned to 1.
			if(!ZebraDead[ZeLoop] && !ZebraDying[ZeLoop] && ZebraFadeDead[ZeLoop] >= 1){
				// Shadows are shown only within 62 units, a tighter bound than the one that
				// freezes the whole update.
				if(AnimalDistance < 62) {
					if(HighestVersion) ZebraShadowRealObj[ZeLoop].SetActiveRecursively(true);
					else ZebraShadowObj[ZeLoop].active = true;
					if(ZebraShadowRealObj[ZeLoop].active) ZebraShadowTrans[ZeLoop].GetChild(0).gameObject.layer = 14;
				}
				if(!ZebraRun[ZeLoop]){
					// The counter rises by one per call while not running, so the first random
					// toggle can happen on the 102nd call after a reset; after that each call has
					// a 1 in 800 chance (values 0 to 799, matching 75).
					if(ZebraIdleCount[ZeLoop] > 100){
						rndNo = Random.Range(0,800);
						if(rndNo == 75){
							// Idle switches to walking toward a new destination; any other
							// non-running state, including the walk set after running, falls back
							// to idle and stops the agent.
							if(ZebraIdle[ZeLoop]){
								ZebraAnimation[ZeLoop].CrossFade("ZebraWalk");
								ZebraIdle[ZeLoop] = false;
								ZebraRun[ZeLoop] = false;
								ZebraWalk[ZeLoop] = true;
								ZebraIdleCount[ZeLoop] = 0;
								ZebraNewDest();
								ZebraNavAgent.speed = ZebraWalkSpeed;
								ZebraNavAgent.Resume();
							} else {
								ZebraAnimation[ZeLoop].CrossFade("ZebraIdle");
								ZebraWalk[ZeLoop] = false;
								ZebraIdle[ZeLoop] = true;
								ZebraIdleCount[ZeLoop] = 0;
								ZebraNavAgent.Stop();
							}
						}
					} else {
						ZebraIdleCount[ZeLoop]++;
					}
				}
				// Flee test: inside the random flee distance, the zebra runs if the assassin moves
				// at 1.23 or more or is within 4 units. For example, with a flee distance of 20, a
				// distance of 12 and speed 1.0 nothing happens, but a distance of 3 triggers the
				// run at any speed.
				if(AnimalDistance < ZebraAttackDist[ZeLoop] && !ZebraRun[ZeLoop]){
					if(AssassinOverallSpeed >= 1.23f || AnimalDistance < 4){
						ZebraMakeRun();
					}
				}
				// Once far enough away, a running zebra drops back to walking speed; the agent
				// keeps moving, so it still heads for its current destination.
				if(AnimalDistance > AnimalSettleDistance && ZebraRun[ZeLoop]){
					ZebraAnimation[ZeLoop].CrossFade("ZebraWalk");
					ZebraRun[ZeLoop] = false;
					ZebraIdle[ZeLoop] = false;
					ZebraWalk[ZeLoop] = true;
					ZebraNavAgent.speed = ZebraWalkSpeed;
				}
				if(ZebraWalk[ZeLoop] || ZebraRun[ZeLoop]){
					// Scales the run clip to agent speed; a velocity of 9 gives playback speed 2.
					ZebraAnimation[ZeLoop]["ZebraRun"].speed = ZebraNavAgent.velocity.magnitude / 4.5f;
					// A new destination is drawn when within 3 units of the current one, so a
					// moving animal keeps wandering between spawn points without stopping.
					if(ZebraNavAgent.remainingDistance < 3) ZebraNewDest();
					// Casts straight down up to 10 units; the collider's tag decides whether water
					// splashes are shown.
					if (Physics.Raycast(Zebra[ZeLoop].position, -Vector3.up, out RayHitSomething, 10)) {
						if(RayHitSomething.collider.tag == "Water"){
							if(!ZebraIdle[ZeLoop]){
								if(!ZebraWaterSplashStanding.active) ZebraWaterSplashStanding.SetActiveRecursively(true);
								if(ZebraRun[ZeLoop]) {
									if(!ZebraWaterSplashMove.active) ZebraWaterSplashMove.SetActiveRecursively(true);
									// The downward hit point lies at the animal's height minus the
									// hit distance; lifting it by 0.01 keeps the splash just above
									// the surface. For example, y 5 and distance 1.2 give 3.81.
									a = Zebra[ZeLoop].position.y - RayHitSomething.distance + 0.01f;
									splashPos = ZebraSplashMoveTransform.position;
									splashPos.y = a;
									ZebraSplashMoveTransform.position = splashPos;
								}
								a = Zebra[ZeLoop].position.y - RayHitSomething.distance + 0.01f;
								splashPos = ZebraSplashStandTransform.position;
								splashPos.y = a;
								ZebraSplashStandTransform.position = splashPos;
							} else {
								// A walking zebra that has since turned idle keeps only the
								// standing splash; the moving splash is hidden.
								if(ZebraWaterSplashMove.active) ZebraWaterSplashMove.SetActiveRecursively(false);
								if(!ZebraWaterSplashStanding.active) ZebraWaterSplashStanding.SetActiveRecursively(true);
								a = Zebra[ZeLoop].position.y - RayHitSomething.distance + 0.01f;
								splashPos = ZebraSplashStandTransform.position;
								splashPos.y = a;
								ZebraSplashStandTransform.position = splashPos;
							}
						} else {
							// Off water both splashes are hidden; when the ray hits nothing, they
							// keep whatever state they had.
							if(ZebraWaterSplashMove.active) ZebraWaterSplashMove.SetActiveRecursively(false);
							if(ZebraWaterSplashStanding.active) ZebraWaterSplashStanding.SetActiveRecursively(false);
						}
					}
				}
			}
			// The dying phase ends only once the Animation component reports that no clip is
			// playing; the zebra then becomes dead with its shadows off.
			if(!ZebraDead[ZeLoop] && ZebraDying[ZeLoop]){
				if(!ZebraAnimation[ZeLoop].isPlaying){
					ZebraDead[ZeLoop] = true;
					ZebraDying[ZeLoop] = false;
					ZebraShadowObj[ZeLoop].active = false;
					ZebraShadowRealObj[ZeLoop].SetActiveRecursively(false);
					// Switching to the per-animal fade material and setting its alpha to 1 lets
					// the dead block below make the body transparent without touching the shared
					// opaque material.
					ZebraRenderer[ZeLoop].material = FadeZebraMaterial[ZeLoop]; 
					ZebraFadeDead[ZeLoop] = 1;
					a = ZebraFadeDead[ZeLoop];
					fadeColor = FadeZebraMaterial[ZeLoop].color;
					fadeColor.a = a;
					FadeZebraMaterial[ZeLoop].color = fadeColor;
				}
			}
			// Fades by 0.01 per call, so alpha reaches zero after about 100 calls; this only runs
			// while the renderer stays enabled.
			if(ZebraDead[ZeLoop] && ZebraRenderer[ZeLoop].enabled){
				if(ZebraFadeDead[ZeLoop] > 0) ZebraFadeDead[ZeLoop] = ZebraFadeDead[ZeLoop] - 0.01f;
				a = ZebraFadeDead[ZeLoop];
				fadeColor = FadeZebraMaterial[ZeLoop].color;
				fadeColor.a = a;
				FadeZebraMaterial[ZeLoop].color = fadeColor;
				// At zero alpha the zebra is reset first and then moved, so it reappears alive at
				// a spawn point at least 55 units from AssassinKillTransform.
				if(FadeZebraMaterial[ZeLoop].color.a <= 0){
					ZebraActivate();
					ZebraNewSpawn();
				}
			}
			// Fade-in for a live zebra whose fade is below 1, rising 0.05 per call, so going from
			// 0 to full takes 20 calls; live behaviour is held until it finishes.
			if(!ZebraDead[ZeLoop] && !ZebraDying[ZeLoop] && ZebraFadeDead[ZeLoop] < 1){
				if(ZebraFadeDead[ZeLoop] < 1) ZebraFadeDead[ZeLoop] = ZebraFadeDead[ZeLoop] + 0.05f;
				a = ZebraFadeDead[ZeLoop];
				fadeColor = FadeZebraMaterial[ZeLoop].color;
				fadeColor.a = a;
				FadeZebraMaterial[ZeLoop].color = fadeColor;
				// At full alpha the shared opaque material is restored in place of the fade
				// material.
				if(FadeZebraMaterial[ZeLoop].color.a >= 1){
					ZebraRenderer[ZeLoop].material = ZebraMaterial;
				}
			}
		}
	}
	/// <summary>
	/// Starts the zebra running with a fresh flee distance and a new destination at run speed.
	/// </summary>
	public virtual void ZebraMakeRun () {
		// The sound is started before the early return, so a call while already running can still
		// start it.
		if(!ZebraDieSound.isPlaying) ZebraDieSound.Play();
		if(ZebraRun[0]) return;
		ZebraAnimation[0].CrossFade("ZebraRun");
		ZebraAttackDist[0] = Random.Range(5,35);
		ZebraRun[0] = true;
		ZebraIdle[0] = false;
		ZebraWalk[0] = false;
		ZebraNewDest();
		ZebraNavAgent.speed = ZebraRunSpeed;
		ZebraNavAgent.Resume();
	}
	public virtual void ZebraNewDest () {
		// Draws random spawn points until one is at least 10 units from the zebra. The loop ends
		// only if one of the first SafariSpawnMax entries of SafariSpawnTransform lies that far
		// away.
		ZebraNavDestination = SafariSpawnTransform[Random.Range(0,SafariSpawnMax)].position;
		while(Vector3.Distance(ZebraNavDestination, Zebra[0].position) < 10) ZebraNavDestination = SafariSpawnTransform[Random.Range(0,SafariSpawnMax)].position;
		ZebraNavAgent.destination = ZebraNavDestination;
	}
	/// <summary>
	/// Places the zebra at a random spawn point at least 55 units from AssassinKillTransform,
	/// redrawing until one qualifies; this needs at least one such point among the first
	/// SafariSpawnMax entries.
	/// </summary>
	public virtual void ZebraNewSpawn () {
		Zebra[0].position = SafariSpawnTransform[Random.Range(0,SafariSpawnMax)].position;
		while(Vector3.Distance(AssassinKillTransform.position, Zebra[0].position) < 55) Zebra[0].position = SafariSpawnTransform[Random.Range(0,SafariSpawnMax)].position;
	}
	/// <summary>
	/// Same reset as the wildebeest version, for the zebra, guarded by ZebraOn and restoring
	/// ZebraMaterial.
	/// </summary>
	public virtual void ZebraActivate () {
		if(ZebraOn){
			for(var a=0;a<1;a++){
				ZebraHitCount[a] = 0;
				ZebraWalk[a] = false;
				ZebraRun[a] = false;
				ZebraIdle[a] = false;
				ZebraAttack[a] = false;
				ZebraDying[a] = false;
				ZebraDead[a] = false;
				ZebraFadeDead[a] = 1;
				ZebraRenderer[a].material = ZebraMaterial;
				ZebraShadowObj[a].active = false;
				ZebraAttackDist[a]  = Random.Range(5,35);
				ZebraAnimation[a].Stop();
				ZebraObj[a].active = true;
				ZebraColObj[a].active = true;
				ZebraBodyObj[a].active = true;
				ZebraRenderer[a].enabled = true;
				if(HighestVersion) ZebraShadowRealObj[a].active = true;
					else ZebraShadowObj[a].active = true;
				if(ZebraShadowRealObj[a].active) ZebraShadowTrans[a].GetChild(0).gameObject.layer = 14;
				ZebraIdleCount[a] = 0;	
				ZebraAnimation[a].Play("ZebraIdle");
				ZebraIdle[a] = true;
				// The destination is picked from the position before the random nudge below, and
				// before any later NewSpawn move.
				ZebraNavAgent.enabled = true;
				ZebraNewDest();
				ZebraNavAgent.Stop();
				Vector3 pos = Zebra[a].position;
				pos.x = pos.x + Random.Range(-1.0f,1.0f);
				Zebra[a].position = pos;
				pos = Zebra[a].position;
				pos.z = pos.z + Random.Range(-1.0f,1.0f);
				Zebra[a].position = pos;
				angles = Zebra[a].eulerAngles;
				x = angles.y;
				y = angles.x;
				rndNo = Random.Range(0.0f,360.0f);
				x += rndNo;
				rotation = (Quaternion.Euler(y, x, 0));
				Zebra[a].rotation = rotation;
			}
		}
	}
	/// <summary>
	/// Lioness version of the zebra update, using LionOn as its switch and the Lion-prefixed splash
	/// objects.
	/// </summary>
	public virtual void LionessUpdate () {
		AnimalDistance = Vector3.Distance(Lioness[0].position, AssassinKillTransform.position);
		if(AnimalDistance >= AnimalActiveDistance || !LionOn) { 
			if(HighestVersion) LionessShadowRealObj[0].SetActiveRecursively(false);
			else LionessShadowObj[0].active = false;
		} else {
			LiLoop = 0;
			float a;
			Vector3 splashPos;
			Color fadeColor;
			if(!LionessDead[LiLoop] && !LionessDying[LiLoop] && LionessFadeDead[LiLoop] >= 1){
				if(AnimalDistance < 62) {
					if(HighestVersion) LionessShadowRealObj[LiLoop].SetActiveRecursively(true);
					else LionessShadowObj[LiLoop].active = true;
					if(LionessShadowRealObj[LiLoop].active) LionessShadowTrans[LiLoop].GetChild(0).gameObject.layer = 14;
				}
				if(!LionessRun[LiLoop]){
					if(LionessIdleCount[LiLoop] > 100){
						rndNo = Random.Range(0,800);
						if(rndNo == 75){
							if(LionessIdle[LiLoop]){
								LionessAnimation[LiLoop].CrossFade("LionessWalk");
								LionessIdle[LiLoop] = false;
								LionessRun[LiLoop] = false;
								LionessWalk[LiLoop] = true;
								LionessIdleCount[LiLoop] = 0;
								LionessNewDest();
								LionessNavAgent.speed = LionessWalkSpeed;
								LionessNavAgent.Resume();
							} else {
								LionessAnimation[LiLoop].CrossFade("LionessIdle");
								LionessWalk[LiLoop] = false;
								LionessIdle[LiLoop] = true;
								LionessIdleCount[LiLoop] = 0;
								LionessNavAgent.Stop();
							}
						}
					} else {
						LionessIdleCount[LiLoop]++;
					}
				}
				// The same flee test as the zebra: inside the random flee distance, and either a
				// fast-moving assassin or one closer than 4 units.
				if(AnimalDistance < LionessAttackDist[LiLoop] && !LionessRun[LiLoop]){
					if(AssassinOverallSpeed >= 1.23f || AnimalDistance < 4){
						LionessMakeRun();
					}
				}
				if(AnimalDistance > AnimalSettleDistance && LionessRun[LiLoop]){
					LionessAnimation[LiLoop].CrossFade("LionessWalk");
					LionessRun[LiLoop] = false;
					LionessIdle[LiLoop] = false;
					LionessWalk[LiLoop] = true;
					LionessNavAgent.speed = LionessWalkSpeed;
				}
				if(LionessWalk[LiLoop] || LionessRun[LiLoop]){
					// Lioness run clip speed also divides agent velocity by 4.5.
					LionessAnimation[LiLoop]["LionessRun"].speed = LionessNavAgent.velocity.magnitude / 4.5f;
					if(LionessNavAgent.remainingDistance < 3) LionessNewDest();
					if (Physics.Raycast(Lioness[LiLoop].position, -Vector3.up, out RayHitSomething, 10)) {
						if(RayHitSomething.collider.tag == "Water"){
							if(!LionessIdle[LiLoop]){
								if(!LionWaterSplashStanding.active) LionWaterSplashStanding.SetActiveRecursively(true);
								if(LionessRun[LiLoop]) {
									if(!LionWaterSplashMove.active) LionWaterSplashMove.SetActiveRecursively(true);
									a = Lioness[LiLoop].position.y - RayHitSomething.distance + 0.01f;
									splashPos = LionSplashMoveTransform.position;
									splashPos.y = a;
									LionSplashMoveTransform.position = splashPos;
								}
								a = Lioness[LiLoop].position.y - RayHitSomething.distance + 0.01f;
								splashPos = LionSplashStandTransform.position;
								splashPos.y = a;
								LionSplashStandTransform.position = splashPos;
							} else {
								if(LionWaterSplashMove.active) LionWaterSplashMove.SetActiveRecursively(false);
								if(!LionWaterSplashStanding.active) LionWaterSplashStanding.SetActiveRecursively(true);
								a = Lioness[LiLoop].position.y - RayHitSomething.distance + 0.01f;
								splashPos = LionSplashStandTransform.position;
								splashPos.y = a;
								LionSplashStandTransform.position = splashPos;
							}
						} else {
							if(LionWaterSplashMove.active) LionWaterSplashMove.SetActiveRecursively(false);
							if(LionWaterSplashStanding.active) LionWaterSplashStanding.SetActiveRecursively(false);
						}
					}
				}
			}
			if(!LionessDead[LiLoop] && LionessDying[LiLoop]){
				if(!LionessAnimation[LiLoop].isPlaying){
					LionessDead[LiLoop] = true;
					LionessDying[LiLoop] = false;
					LionessShadowObj[LiLoop].active = false;
					LionessShadowRealObj[LiLoop].SetActiveRecursively(false);
					LionessRenderer[LiLoop].material = FadeLionessMaterial[LiLoop]; 
					LionessFadeDead[LiLoop] = 1;
					a = LionessFadeDead[LiLoop];
					fadeColor = FadeLionessMaterial[LiLoop].color;
					fadeColor.a = a;
					FadeLionessMaterial[LiLoop].color = fadeColor;
				}
			}
			if(LionessDead[LiLoop] && LionessRenderer[LiLoop].enabled){
				if(LionessFadeDead[LiLoop] > 0) LionessFadeDead[LiLoop] = LionessFadeDead[LiLoop] - 0.01f;
				a = LionessFadeDead[LiLoop];
				fadeColor = FadeLionessMaterial[LiLoop].color;
				fadeColor.a = a;
				FadeLionessMaterial[LiLoop].color = fadeColor;
				// At zero alpha the lioness is reset and then placed at least 55 units from
				// AssassinKillTransform.
				if(FadeLionessMaterial[LiLoop].color.a <= 0){
					LionessActivate();
					LionessNewSpawn();
				}
			}
			if(!LionessDead[LiLoop] && !LionessDying[LiLoop] && LionessFadeDead[LiLoop] < 1){
				if(LionessFadeDead[LiLoop] < 1) LionessFadeDead[LiLoop] = LionessFadeDead[LiLoop] + 0.05f;
				a = LionessFadeDead[LiLoop];
				fadeColor = FadeLionessMaterial[LiLoop].color;
				fadeColor.a = a;
				FadeLionessMaterial[LiLoop].color = fadeColor;
				if(FadeLionessMaterial[LiLoop].color.a >= 1){
					LionessRenderer[LiLoop].material = LionessMaterial;
				}
			}
		}
	}
	/// <summary>
	/// Plays the lion sound, then, unless already running, switches to the run clip, draws a fresh
	/// flee distance of 5 to 34 and sends the agent off at run speed.
	/// </summary>
	public virtual void LionessMakeRun () {
		if(!LionDieSound.isPlaying) LionDieSound.Play();
		if(LionessRun[0]) return;
		LionessAnimation[0].CrossFade("LionessRun");
		LionessAttackDist[0] = Random.Range(5,35);
		LionessRun[0] = true;
		LionessIdle[0] = false;
		LionessWalk[0] = false;
		LionessNewDest();
		LionessNavAgent.speed = LionessRunSpeed;
		LionessNavAgent.Resume();
	}
	/// <summary>
	/// Picks a spawn point at least 10 units from the lioness as her next agent destination.
	/// </summary>
	public virtual void LionessNewDest () {
		LionessNavDestination = SafariSpawnTransform[Random.Range(0,SafariSpawnMax)].position;
		while(Vector3.Distance(LionessNavDestination, Lioness[0].position) < 10) LionessNavDestination = SafariSpawnTransform[Random.Range(0,SafariSpawnMax)].position;
		LionessNavAgent.destination = LionessNavDestination;
	}
	/// <summary>
	/// Moves the lioness to a spawn point at least 55 units from AssassinKillTransform; the
	/// condition is checked after each draw.
	/// </summary>
	public virtual void LionessNewSpawn () {
		Lioness[0].position = SafariSpawnTransform[Random.Range(0,SafariSpawnMax)].position;
		while(Vector3.Distance(AssassinKillTransform.position, Lioness[0].position) < 55) 
			Lioness[0].position = SafariSpawnTransform[Random.Range(0,SafariSpawnMax)].position;
	}
	/// <summary>
	/// Resets the lioness when LionOn is set, restoring LionessMaterial, a full fade value and the
	/// idle clip.
	/// </summary>
	public virtual void LionessActivate () {
		if(LionOn){
			for(var a=0;a<1;a++){
				LionessHitCount[a] = 0;
				LionessWalk[a] = false;
				LionessRun[a] = false;
				LionessIdle[a] = false;
				LionessAttack[a] = false;
				LionessDying[a] = false;
				LionessDead[a] = false;
				LionessFadeDead[a] = 1;
				LionessRenderer[a].material = LionessMaterial;
				LionessShadowObj[a].active = false;
				LionessAttackDist[a]  = Random.Range(5,35);
				LionessAnimation[a].Stop();
				LionessObj[a].active = true;
				LionessColObj[a].active = true;
				LionessBodyObj[a].active = true;
				LionessRenderer[a].enabled = true;
				if(HighestVersion) LionessShadowRealObj[a].active = true;
					else LionessShadowObj[a].active = true;
				if(LionessShadowRealObj[a].active) LionessShadowTrans[a].GetChild(0).gameObject.layer = 14;
				LionessIdleCount[a] = 0;	
				LionessAnimation[a].Play("LionessIdle");
				LionessIdle[a] = true;
				LionessNavAgent.enabled = true;
				LionessNewDest();
				LionessNavAgent.Stop();
				Vector3 pos = Lioness[a].position;
				pos.x = pos.x + Random.Range(-1.0f,1.0f);
				Lioness[a].position = pos;
				pos = Lioness[a].position;
				pos.z = pos.z + Random.Range(-1.0f,1.0f);
				Lioness[a].position = pos;
				angles = Lioness[a].eulerAngles;
				x = angles.y;
				y = angles.x;
				rndNo = Random.Range(0.0f,360.0f);
				x += rndNo;
				rotation = (Quaternion.Euler(y, x, 0));
				Lioness[a].rotation = rotation;
			}
		}
	}
	/// <summary>
	/// Reedbuck version of the same update, guarded by ReedBuckOn.
	/// </summary>
	public virtual void ReedBuckUpdate () {
		AnimalDistance = Vector3.Distance(ReedBuck[0].position, AssassinKillTransform.position);
		if(AnimalDistance >= AnimalActiveDistance || !ReedBuckOn) { 
			if(HighestVersion) ReedBuckShadowRealObj[0].SetActiveRecursively(false);
			else ReedBuckShadowObj[0].active = false;
		} else {
			RbLoop = 0;
			float a;
			Vector3 splashPos;
			Color fadeColor;
			if(!ReedBuckDead[RbLoop] && !ReedBuckDying[RbLoop] && ReedBuckFadeDead[RbLoop] >= 1){
				if(AnimalDistance < 62) {
					if(HighestVersion) ReedBuckShadowRealObj[RbLoop].SetActiveRecursively(true);
					else ReedBuckShadowObj[RbLoop].active = true;
					if(ReedBuckShadowRealObj[RbLoop].active) ReedBuckShadowTrans[RbLoop].GetChild(0).gameObject.layer = 14;
				}
				if(!ReedBuckRun[RbLoop]){
					if(ReedBuckIdleCount[RbLoop] > 100){
						rndNo = Random.Range(0,800);
						if(rndNo == 75){
							if(ReedBuckIdle[RbLoop]){
								ReedBuckAnimation[RbLoop].CrossFade("ReedBuckWalk");
								ReedBuckIdle[RbLoop] = false;
								ReedBuckRun[RbLoop] = false;
								ReedBuckWalk[RbLoop] = true;
								ReedBuckIdleCount[RbLoop] = 0;
								ReedBuckNewDest();
								ReedBuckNavAgent.speed = ReedBuckWalkSpeed;
								ReedBuckNavAgent.Resume();
							} else {
								ReedBuckAnimation[RbLoop].CrossFade("ReedBuckIdle");
								ReedBuckWalk[RbLoop] = false;
								ReedBuckIdle[RbLoop] = true;
								ReedBuckIdleCount[RbLoop] = 0;
								ReedBuckNavAgent.Stop();
							}
						}
					} else {
						ReedBuckIdleCount[RbLoop]++;
					}
				}
				if(AnimalDistance < ReedBuckAttackDist[RbLoop] && !ReedBuckRun[RbLoop]){
					if(AssassinOverallSpeed >= 1.23f || AnimalDistance < 4){
						ReedBuckMakeRun();
					}
				}
				if(AnimalDistance > AnimalSettleDistance && ReedBuckRun[RbLoop]){
					ReedBuckAnimation[RbLoop].CrossFade("ReedBuckWalk");
					ReedBuckRun[RbLoop] = false;
					ReedBuckIdle[RbLoop] = false;
					ReedBuckWalk[RbLoop] = true;
					ReedBuckNavAgent.speed = ReedBuckWalkSpeed;
				}
				if(ReedBuckWalk[RbLoop] || ReedBuckRun[RbLoop]){
					// The reedbuck divides agent velocity by 3.5 rather than 4.5, so a velocity of
					// 7 gives playback speed 2.
					ReedBuckAnimation[RbLoop]["ReedBuckRun"].speed = ReedBuckNavAgent.velocity.magnitude / 3.5f;
					if(ReedBuckNavAgent.remainingDistance < 3) ReedBuckNewDest();
					if (Physics.Raycast(ReedBuck[RbLoop].position, -Vector3.up, out RayHitSomething, 10)) {
						if(RayHitSomething.collider.tag == "Water"){
							if(!ReedBuckIdle[RbLoop]){
								if(!ReedBuckWaterSplashStanding.active) ReedBuckWaterSplashStanding.SetActiveRecursively(true);
								if(ReedBuckRun[RbLoop]) {
									if(!ReedBuckWaterSplashMove.active) ReedBuckWaterSplashMove.SetActiveRecursively(true);
									a = ReedBuck[RbLoop].position.y - RayHitSomething.distance + 0.01f;
									splashPos = ReedBuckSplashMoveTransform.position;
									splashPos.y = a;
									ReedBuckSplashMoveTransform.position = splashPos;
								}
								a = ReedBuck[RbLoop].position.y - RayHitSomething.distance + 0.01f;
								splashPos = ReedBuckSplashStandTransform.position;
								splashPos.y = a;
								ReedBuckSplashStandTransform.position = splashPos;
							} else {
								if(ReedBuckWaterSplashMove.active) ReedBuckWaterSplashMove.SetActiveRecursively(false);
								if(!ReedBuckWaterSplashStanding.active) ReedBuckWaterSplashStanding.SetActiveRecursively(true);
								a = ReedBuck[RbLoop].position.y - RayHitSomething.distance + 0.01f;
								splashPos = ReedBuckSplashStandTransform.position;
								splashPos.y = a;
								ReedBuckSplashStandTransform.position = splashPos;
							}
						} else {
							if(ReedBuckWaterSplashMove.active) ReedBuckWaterSplashMove.SetActiveRecursively(false);
							if(ReedBuckWaterSplashStanding.active) ReedBuckWaterSplashStanding.SetActiveRecursively(false);
						}
					}
				}
			}
			if(!ReedBuckDead[RbLoop] && ReedBuckDying[RbLoop]){
				if(!ReedBuckAnimation[RbLoop].isPlaying){
					ReedBuckDead[RbLoop] = true;
					ReedBuckDying[RbLoop] = false;
					ReedBuckShadowObj[RbLoop].active = false;
					ReedBuckShadowRealObj[RbLoop].SetActiveRecursively(false);
					ReedBuckRenderer[RbLoop].material = FadeReedBuckMaterial[RbLoop]; 
					ReedBuckFadeDead[RbLoop] = 1;
					a = ReedBuckFadeDead[RbLoop];
					fadeColor = FadeReedBuckMaterial[RbLoop].color;
					fadeColor.a = a;
					FadeReedBuckMaterial[RbLoop].color = fadeColor;
				}
			}
			if(ReedBuckDead[RbLoop] && ReedBuckRenderer[RbLoop].enabled){
				if(ReedBuckFadeDead[RbLoop] > 0) ReedBuckFadeDead[RbLoop] = ReedBuckFadeDead[RbLoop] - 0.01f;
				a = ReedBuckFadeDead[RbLoop];
				fadeColor = FadeReedBuckMaterial[RbLoop].color;
				fadeColor.a = a;
				FadeReedBuckMaterial[RbLoop].color = fadeColor;
				// At zero alpha the reedbuck is reset and then placed at least 55 units from
				// AssassinKillTransform.
				if(FadeReedBuckMaterial[RbLoop].color.a <= 0){
					ReedBuckActivate();
					ReedBuckNewSpawn();
				}
			}
			if(!ReedBuckDead[RbLoop] && !ReedBuckDying[RbLoop] && ReedBuckFadeDead[RbLoop] < 1){
				if(ReedBuckFadeDead[RbLoop] < 1) ReedBuckFadeDead[RbLoop] = ReedBuckFadeDead[RbLoop] + 0.05f;
				a = ReedBuckFadeDead[RbLoop];
				fadeColor = FadeReedBuckMaterial[RbLoop].color;
				fadeColor.a = a;
				FadeReedBuckMaterial[RbLoop].color = fadeColor;
				if(FadeReedBuckMaterial[RbLoop].color.a >= 1){
					// Full alpha restores the shared opaque reedbuck material.
					ReedBuckRenderer[RbLoop].material = ReedBuckMaterial;
				}
			}
		}
	}
}
