/*
 * Drives per-frame behaviour for a herd of zebras and a single lioness: each is idle, walking,
 * running, dying or dead, tracked by parallel flag arrays, and wanders between random spawn points
 * on a NavMeshAgent. ZebraUpdate loops over the zebras, while LionessUpdate handles only index 0
 * with one shared agent, hoof sound and set of splash objects. The helper methods take no
 * parameters; the zebra helpers read the shared AnimalNo field, so callers set it first. Killing
 * an animal sets its dying flag; the update then marks it dead once the death animation stops,
 * fades its material to transparent, and calls the Activate method to respawn it out of the
 * player's reach.
 */
using UnityEngine;

public partial class SafariIslandMainLoop : MonoBehaviour {
	
	
	 /// <summary>
	 /// Runs once per call over zebra indices 0 to ZebraOnNo - 1, reusing the class fields ZeLoop,
	 /// AnimalDistance, rndNo and RayHitSomething as scratch, so their values after the call belong
	 /// to the last zebra handled.
	 /// </summary>
	 public  virtual void  ZebraUpdate (){
        ZeLoop = 0;
        while (ZeLoop < ZebraOnNo) {
            // Measured against AssassinKillTransform; every threshold below (activity range, 62
            // shadow radius, attack distance, settle distance) compares against this value.
            AnimalDistance = Vector3.Distance(Zebra[ZeLoop].position, AssassinKillTransform.position);
			
            if (AnimalDistance < AnimalActiveDistance && ZebraOn == true) {
                // Only living zebras whose fade-in has reached 1 react to the player; dying, dead
                // or still fading-in zebras skip all behaviour below.
                if (ZebraDead[ZeLoop] == false && ZebraDying[ZeLoop] == false && ZebraFadeDead[ZeLoop] >= 1) {
                    if (AnimalDistance < 62) {
                        // Shadows are switched on within 62 units; the else at the end of the
                        // outer branch switches them off once the zebra leaves the active range or
                        // ZebraOn is false.
                        if (HighestVersion == true) ZebraShadowRealObj[ZeLoop].SetActiveRecursively(true); else ZebraShadowObj[ZeLoop].active= true;
                        if (ZebraShadowRealObj[ZeLoop].active == true) ZebraShadowTrans[ZeLoop].GetChild(0).gameObject.layer = 14;
                    }
					
                    // The trailing else binds to the IdleCount test, so a non-running zebra counts
                    // up to 101 frames and then rolls the dice every frame until the roll hits;
                    // running zebras neither count nor roll.
                    if (ZebraRun[ZeLoop] == false) if (ZebraIdleCount[ZeLoop] > 100) {
                            // Integer Random.Range excludes the upper bound, giving 0 to 799, so
                            // each roll has a 1 in 800 chance of hitting 75.
                            rndNo = Random.Range(0, 800);
                            // The else binds to the ZebraIdle test: on a hit, an idle zebra starts
                            // walking and any other non-running zebra goes idle, toggling between
                            // the two states.
                            if (rndNo == 75) if (ZebraIdle[ZeLoop] == true) {
                                        ZebraAnimation[ZeLoop].CrossFade("ZebraWalk");
                                        ZebraIdle[ZeLoop] = false;
                                        ZebraRun[ZeLoop] = false;
                                        ZebraWalk[ZeLoop] = true;
                                        ZebraIdleCount[ZeLoop] = 0;
                                        // ZebraNewDest picks its target through AnimalNo, so it is
                                        // set to this zebra before the call.
                                        AnimalNo = ZeLoop;
						
                                        ZebraNewDest();
                                        ZebraNavAgent[ZeLoop].speed = ZebraWalkSpeed;
                                        ZebraNavAgent[ZeLoop].Resume();
                                    } else {
                                        ZebraAnimation[ZeLoop].CrossFade("ZebraIdle");
                                        ZebraWalk[ZeLoop] = false;
                                        ZebraIdle[ZeLoop] = true;
                                        ZebraIdleCount[ZeLoop] = 0;
                                        ZebraNavAgent[ZeLoop].Stop(false);
                                    }
                        } else ZebraIdleCount[ZeLoop] += 1;
						
                    // ZebraAttackDist is re-rolled between 8 and 35 each time the zebra bolts, so
                    // the distance that triggers the next flight varies per zebra.
                    if (AnimalDistance < ZebraAttackDist[ZeLoop] && ZebraRun[ZeLoop] == false) {
						
                        // The zebra only bolts if the player moves at AssassinOverallSpeed 1.23 or
                        // more, or comes within 4 units regardless of speed.
                        if (AssassinOverallSpeed >= 1.23f || AnimalDistance < 4) {
                            AnimalNo = ZeLoop;
                            ZebraMakeRun();
                        }
                    }
					
                    // Once the player is beyond AnimalSettleDistance, a running zebra drops back
                    // to walking, and its hoof loop is stopped here because ZebraMakeRun started
                    // it.
                    if (AnimalDistance > AnimalSettleDistance && ZebraRun[ZeLoop] == true) {
                        ZebraAnimation[ZeLoop].CrossFade("ZebraWalk");
                        ZebraRun[ZeLoop] = false;
                        ZebraIdle[ZeLoop] = false;
                        ZebraWalk[ZeLoop] = true;
                        ZebraHoofSound[ZeLoop].Stop();
                        ZebraNavAgent[ZeLoop].speed = ZebraWalkSpeed;
                    }
					
                    if (ZebraWalk[ZeLoop] == true || ZebraRun[ZeLoop] == true) {
                        // The run clip's playback speed follows the agent's actual speed: at a
                        // velocity of 3 the clip plays at 0.5.
                        ZebraAnimation[ZeLoop]["ZebraRun"].speed = ZebraNavAgent[ZeLoop].velocity.magnitude / 6;
                        // Picking a new target before the agent arrives keeps moving zebras
                        // wandering instead of stopping at a spawn point.
                        if (ZebraNavAgent[ZeLoop].remainingDistance < 12) {
                            AnimalNo = ZeLoop;
                            ZebraNewDest();
                        }
						
                        // The first else binds to the ZebraIdle test and the last to the Water tag
                        // test; if the 10-unit downward ray hits nothing, neither splash object is
                        // changed.
                        if (Physics.Raycast(Zebra[ZeLoop].position, -Vector3.up, out RayHitSomething, 10)) if (RayHitSomething.collider.tag == "Water") if (ZebraIdle[ZeLoop] == false) {
                                        if (ZebraWaterSplashStanding[ZeLoop].active == false) ZebraWaterSplashStanding[ZeLoop].SetActiveRecursively(true);
                                        if (ZebraRun[ZeLoop] == true) {
                                            if (ZebraWaterSplashMove[ZeLoop].active == false) ZebraWaterSplashMove[ZeLoop].SetActiveRecursively(true);
										
                                            // Ray origin height minus hit distance is the water
                                            // surface height, plus 0.01 to sit just above it: a
                                            // zebra at y 5.0 with a hit distance of 1.2 puts the
                                            // splash at 3.81.
                                            float moveY= Zebra[ZeLoop].position.y - RayHitSomething.distance + 0.01f;
                                            Vector3 movePos = ZebraSplashMoveTransform[ZeLoop].position;
                                            movePos.y = moveY;
                                            ZebraSplashMoveTransform[ZeLoop].position = movePos;
                                        }
										
                                        float standY= Zebra[ZeLoop].position.y - RayHitSomething.distance + 0.01f;
                                        Vector3 standPos = ZebraSplashStandTransform[ZeLoop].position;
                                        standPos.y = standY;
                                        ZebraSplashStandTransform[ZeLoop].position = standPos;
                                    } else {
										
                                        // An idle zebra standing in water keeps only the standing
                                        // splash, which still follows the surface height.
                                        if (ZebraWaterSplashMove[ZeLoop].active == true) ZebraWaterSplashMove[ZeLoop].SetActiveRecursively(false);
                                        if (ZebraWaterSplashStanding[ZeLoop].active == false) ZebraWaterSplashStanding[ZeLoop].SetActiveRecursively(true);
										
                                        float standY= Zebra[ZeLoop].position.y - RayHitSomething.distance + 0.01f;
                                        Vector3 standPos = ZebraSplashStandTransform[ZeLoop].position;
                                        standPos.y = standY;
                                        ZebraSplashStandTransform[ZeLoop].position = standPos;
                                    }
                                else {
                                    // Over ground that is not tagged Water both splash effects are
                                    // turned off.
                                    if (ZebraWaterSplashMove[ZeLoop].active == true) ZebraWaterSplashMove[ZeLoop].SetActiveRecursively(false);
                                    if (ZebraWaterSplashStanding[ZeLoop].active == true) ZebraWaterSplashStanding[ZeLoop].SetActiveRecursively(false);
                                }
                    }
                }
            } else if (HighestVersion == true) ZebraShadowRealObj[ZeLoop].SetActiveRecursively(false); else ZebraShadowObj[ZeLoop].active = false;
					
            // The death and fade steps below run for every zebra whenever ZebraOn is set,
            // independent of distance, so a corpse keeps fading even far from the player.
            if (ZebraOn == true) {
                // Dying becomes dead only after the death animation set by ZebraDie has stopped
                // playing.
                if (ZebraDead[ZeLoop] == false && ZebraDying[ZeLoop] == true && ZebraAnimation[ZeLoop].isPlaying == false) {
                    ZebraDead[ZeLoop] = true;
                    ZebraDying[ZeLoop] = false;
                    ZebraShadowObj[ZeLoop].active= false;
                    ZebraShadowRealObj[ZeLoop].SetActiveRecursively(false);
                    // The renderer switches to the per-zebra fade material, whose alpha is reset
                    // to 1 so the fade starts fully opaque.
                    ZebraRenderer[ZeLoop].material = FadeZebraMaterial[ZeLoop];
                    ZebraFadeDead[ZeLoop] = 1;
                    float fadeAlpha= ZebraFadeDead[ZeLoop];
                    Color fadeColor= FadeZebraMaterial[ZeLoop].color;
                    fadeColor.a = fadeAlpha;
                    FadeZebraMaterial[ZeLoop].color = fadeColor;
                }
				
                // Alpha drops by 0.01 per call, so a corpse takes about 100 calls to vanish; the
                // renderer must be enabled for the fade to advance.
                if (ZebraDead[ZeLoop] == true && ZebraRenderer[ZeLoop].enabled == true) {
                    if (ZebraFadeDead[ZeLoop] > 0) ZebraFadeDead[ZeLoop] -= 0.01f;
                    float fadeAlpha= ZebraFadeDead[ZeLoop];
                    Color fadeColor= FadeZebraMaterial[ZeLoop].color;
                    fadeColor.a = fadeAlpha;
                    FadeZebraMaterial[ZeLoop].color = fadeColor;
					
                    // At zero alpha the zebra is respawned, and ZebraActivate needs AnimalNo to
                    // point at it.
                    if (FadeZebraMaterial[ZeLoop].color.a <= 0) {
                        AnimalNo = ZeLoop;
						
                        ZebraActivate();
                    }
                }
				
                // Fade-in adds 0.05 per call, about 20 calls from 0 to 1; until it reaches 1 the
                // alive test above keeps the zebra inactive.
                if (ZebraDead[ZeLoop] == false && ZebraDying[ZeLoop] == false && ZebraFadeDead[ZeLoop] < 1) {
                    if (ZebraFadeDead[ZeLoop] < 1) ZebraFadeDead[ZeLoop] += 0.05f;
                    float fadeAlpha= ZebraFadeDead[ZeLoop];
                    Color fadeColor= FadeZebraMaterial[ZeLoop].color;
                    fadeColor.a = fadeAlpha;
                    FadeZebraMaterial[ZeLoop].color = fadeColor;
                    // At full alpha the shared opaque ZebraMaterial replaces the fade material.
                    if (FadeZebraMaterial[ZeLoop].color.a >= 1) ZebraRenderer[ZeLoop].material = ZebraMaterial;
                }
            }
			
            ZeLoop += 1;
        }
    }
	
	 /// <summary>
	 /// Starts a zebra's flight from the player for index AnimalNo; the caller sets AnimalNo first.
	 /// </summary>
	 public  virtual void  ZebraMakeRun (){
        // Both sounds are started before the early return, so an already running zebra still
        // restarts them if they have finished.
        if (!ZebraDieSound[AnimalNo].isPlaying) ZebraDieSound[AnimalNo].Play();
        if (!ZebraHoofSound[AnimalNo].isPlaying) ZebraHoofSound[AnimalNo].Play();
		
        if (ZebraRun[AnimalNo] == true) return;
		
        // Blends into the run clip over 2 seconds rather than switching at once.
        ZebraAnimation[AnimalNo].CrossFade("ZebraRun", 2);
        ZebraAttackDist[AnimalNo] = Random.Range(8f, 35f);
	
        ZebraRun[AnimalNo] = true;
        ZebraIdle[AnimalNo] = false;
        ZebraWalk[AnimalNo] = false;
		
        // The new destination is chosen before the speed change, so the agent runs toward a fresh
        // point rather than its old walking target.
        ZebraNewDest();
		
        ZebraNavAgent[AnimalNo].speed = ZebraRunSpeed;
        ZebraNavAgent[AnimalNo].Resume();
    }
	
	 /// <summary>
	 /// Picks a random spawn point as the NavMeshAgent destination for zebra AnimalNo, retrying
	 /// until the point is at least 10 units from the zebra; the loop only ends when such a point
	 /// exists.
	 /// </summary>
	 public  virtual void  ZebraNewDest (){
        // Integer Random.Range excludes SafariSpawnMax, so indices 0 to SafariSpawnMax - 1 are
        // drawn.
        ZebraNavDestination[AnimalNo] = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;
        while (Vector3.Distance(ZebraNavDestination[AnimalNo], Zebra[AnimalNo].position) < 10) ZebraNavDestination[AnimalNo] = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;
        // ZebraNavDestination keeps the chosen point per zebra alongside the agent's destination.
        ZebraNavAgent[AnimalNo].destination = ZebraNavDestination[AnimalNo];
    }
	
	 /// <summary>
	 /// Moves zebra AnimalNo to a random spawn point at least 65 units from AssassinKillTransform,
	 /// beyond the 62-unit shadow radius used by ZebraUpdate; the retry loop needs at least one
	 /// such point to exist.
	 /// </summary>
	 public  virtual void  ZebraNewSpawn (){
        Zebra[AnimalNo].position = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;
	
        while (Vector3.Distance	(AssassinKillTransform.position, Zebra[AnimalNo].position) < 65) Zebra[AnimalNo].position = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;
    }
	
	 /// <summary>
	 /// Resets zebra AnimalNo to a fresh walking state and respawns it; does nothing while ZebraOn
	 /// is false.
	 /// </summary>
	 public  virtual void  ZebraActivate (){
        if (ZebraOn == true) {
            ZebraHitCount[AnimalNo] = 0;
            ZebraWalk[AnimalNo] = false;
            ZebraRun[AnimalNo] = false;
            ZebraIdle[AnimalNo] = false;
            ZebraAttack[AnimalNo] = false;
            ZebraDying[AnimalNo] = false;
            ZebraDead[AnimalNo] = false;
            // Fade value 1 together with the opaque material lets the alive test in ZebraUpdate
            // pass at once, with no fade-in.
            ZebraFadeDead[AnimalNo] = 1;
            ZebraRenderer[AnimalNo].material = ZebraMaterial;
            ZebraShadowObj[AnimalNo].active= false;
            ZebraAttackDist[AnimalNo] = Random.Range(8f, 35f);
            // Stopping the animation first lets Play below start the walk clip cleanly.
            ZebraAnimation[AnimalNo].Stop();
			
            ZebraObj[AnimalNo].active = true;
            ZebraColObj[AnimalNo].active = true;
            ZebraBodyObj[AnimalNo].active = true;
            ZebraRenderer[AnimalNo].enabled = true;
			
            // Only one of the two shadow objects is switched on, chosen by HighestVersion.
            if (HighestVersion == true) ZebraShadowRealObj[AnimalNo].active = true; else ZebraShadowObj[AnimalNo].active = true;
            if (ZebraShadowRealObj[AnimalNo].active == true) ZebraShadowTrans[AnimalNo].GetChild(0).gameObject.layer = 14;
            ZebraIdleCount[AnimalNo] = 0;
			
            ZebraAnimation[AnimalNo].Play("ZebraWalk");
            ZebraWalk[AnimalNo] = true;
            // ZebraNewSpawn reads AnimalNo and repositions the zebra before the jitter below is
            // applied.
            ZebraNewSpawn();
			
            // Each axis gets up to 1 unit of random offset; Transform.position returns a Vector3
            // value, so each change is written back through a copy.
            Vector3 spawnPos = Zebra[AnimalNo].position;
            spawnPos.x += Random.Range(-1f, 1f);
            Zebra[AnimalNo].position = spawnPos;
            spawnPos = Zebra[AnimalNo].position;
            spawnPos.z += Random.Range(-1f, 1f);
            Zebra[AnimalNo].position = spawnPos;
            // The agent is enabled and resumed before ZebraNewDest, which measures from the new
            // spawn position.
            ZebraNavAgent[AnimalNo].enabled = true;
            ZebraNavAgent[AnimalNo].Resume();
            ZebraNewDest();
            ZebraNavAgent[AnimalNo].speed = ZebraWalkSpeed;
			
            // x holds the yaw and y the pitch, matching the argument order of Quaternion.Euler
            // below; roll is cleared. A yaw of 30 plus a roll of 100 gives 130.
            angles = Zebra[AnimalNo].eulerAngles;
            x = angles.y;
            y = angles.x;
            rndNo = Random.Range(0f, 360f);
            x += rndNo;
            rotation = Quaternion.Euler(y, x, 0);
            Zebra[AnimalNo].rotation = rotation;
        }
    }
	
	 /// <summary>
	 /// Kills zebra AnimalNo; the caller sets AnimalNo. ZebraUpdate later turns the dying flag into
	 /// dead, fades the body and respawns it.
	 /// </summary>
	 public  virtual void  ZebraDie (){
        // Award counter slot 8 is incremented and saved to PlayerPrefs under the matching key.
        GetAwardsData[8] = GetAwardsData[8] + 1;
        PlayerPrefs.SetInt("AwardsDataAmount8", GetAwardsData[8]);
        ZebraAnimation[AnimalNo].CrossFade("ZebraDie");
        ZebraDying[AnimalNo] = true;
        ZebraHoofSound[AnimalNo].Stop();
        if (!ZebraDieSound[AnimalNo].isPlaying) ZebraDieSound[AnimalNo].Play();
        // Disabling the collider object stops further hits on the dying zebra.
        ZebraColObj[AnimalNo].active = false;
        ZebraNavAgent[AnimalNo].Stop(true);
        // The quest counter is kept from going below 0 before QuestEndCheck runs.
        if (QuestZebraNo > 0) QuestZebraNo -= 1;
        QuestEndCheck();
        BulletHitSomething = true;
        // XpAddValue is assigned before XpAddon is called.
        XpAddValue = 1.5f;
        XpAddon();
    }
	
	 /// <summary>
	 /// Handles only lioness 0, with one shared NavMeshAgent, hoof and die sounds and splash
	 /// objects instead of per-animal arrays.
	 /// </summary>
	 public  virtual void  LionessUpdate (){
        AnimalDistance = Vector3.Distance(Lioness[0].position, AssassinKillTransform.position);
		
        // Unlike the zebra loop, the death and fade steps sit inside this range test, so a dead
        // lioness only fades and respawns while the player is within AnimalActiveDistance.
        if (AnimalDistance < AnimalActiveDistance && LionessOn == true) {
            // LiLoop is fixed at 0, and LionessDie later indexes with it.
            LiLoop = 0;
            if (LionessDead[LiLoop] == false && LionessDying[LiLoop] == false && LionessFadeDead[LiLoop] >= 1) {
                if (AnimalDistance < 62) {
                    if (HighestVersion == true) LionessShadowRealObj[LiLoop].SetActiveRecursively(true); else LionessShadowObj[LiLoop].active = true;
                    if (LionessShadowRealObj[LiLoop].active == true) LionessShadowTrans[LiLoop].GetChild(0).gameObject.layer = 14;
                }
				
                // Same idle/walk toggle as the zebras: count to 101 non-running frames, then a 1
                // in 800 roll each frame.
                if (LionessRun[LiLoop] == false) if (LionessIdleCount[LiLoop] > 100) {
                        rndNo = Random.Range(0, 800);
                        if (rndNo == 75) if (LionessIdle[LiLoop] == true) {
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
                                    LionessNavAgent.Stop(false);
                                }
                    } else LionessIdleCount[LiLoop] += 1;
				
                if (AnimalDistance < LionessAttackDist[LiLoop] && LionessRun[LiLoop] == false) {
				
                    if (AssassinOverallSpeed >= 1.23f || AnimalDistance < 4) {
                        LionessMakeRun();
                    }
                }
				
                if (AnimalDistance > AnimalSettleDistance && LionessRun[LiLoop] == true) {
                    LionessAnimation[LiLoop].CrossFade("LionessWalk");
                    LionessRun[LiLoop] = false;
                    LionessIdle[LiLoop] = false;
                    LionessWalk[LiLoop] = true;
                    LionessHoofSound.Stop();
                    LionessNavAgent.speed = LionessWalkSpeed;
                }
				
                if (LionessWalk[LiLoop] == true || LionessRun[LiLoop] == true) {
                    // The lioness run clip divides by 5, so a velocity of 3 plays it at 0.6.
                    LionessAnimation[LiLoop]["LionessRun"].speed = LionessNavAgent.velocity.magnitude / 5;
                    if (LionessNavAgent.remainingDistance < 12) {
                        LionessNewDest();
                    }
						
                    // Else binding matches the zebra splash logic: the first else is for idle in
                    // water, the last for ground not tagged Water.
                    if (Physics.Raycast(Lioness[LiLoop].position, -Vector3.up, out RayHitSomething, 10)) if (RayHitSomething.collider.tag == "Water") if (LionessIdle[LiLoop] == false) {
                                    if (LionessWaterSplashStanding.active == false) LionessWaterSplashStanding.SetActiveRecursively(true);
                                    if (LionessRun[LiLoop] == true) {
                                        if (LionessWaterSplashMove.active == false) LionessWaterSplashMove.SetActiveRecursively(true);
										
                                        float moveY= Lioness[LiLoop].position.y - RayHitSomething.distance + 0.01f;
                                        Vector3 movePos = LionessSplashMoveTransform.position;
                                        movePos.y = moveY;
                                        LionessSplashMoveTransform.position = movePos;
                                    }
										
                                    float standY= Lioness[LiLoop].position.y - RayHitSomething.distance + 0.01f;
                                    Vector3 standPos = LionessSplashStandTransform.position;
                                    standPos.y = standY;
                                    LionessSplashStandTransform.position = standPos;
                                } else {
										
                                    if (LionessWaterSplashMove.active == true) LionessWaterSplashMove.SetActiveRecursively(false);
                                    if (LionessWaterSplashStanding.active == false) LionessWaterSplashStanding.SetActiveRecursively(true);
										
                                    float standY= Lioness[LiLoop].position.y - RayHitSomething.distance + 0.01f;
                                    Vector3 standPos = LionessSplashStandTransform.position;
                                    standPos.y = standY;
                                    LionessSplashStandTransform.position = standPos;
                                }
                            else {
                                if (LionessWaterSplashMove.active == true) LionessWaterSplashMove.SetActiveRecursively(false);
                                if (LionessWaterSplashStanding.active == true) LionessWaterSplashStanding.SetActiveRecursively(false);
                            }
                }
            }
					
            // Dying becomes dead once the roll-die animation from LionessDie has stopped playing.
            if (LionessDead[LiLoop] == false && LionessDying[LiLoop] == true && LionessAnimation[LiLoop].isPlaying == false) {
                LionessDead[LiLoop] = true;
                LionessDying[LiLoop] = false;
                LionessShadowObj[LiLoop].active = false;
                LionessShadowRealObj[LiLoop].SetActiveRecursively(false);
                LionessRenderer[LiLoop].material = FadeLionessMaterial[LiLoop];
                LionessFadeDead[LiLoop] = 1;
                float fadeAlpha= LionessFadeDead[LiLoop];
                Color fadeColor= FadeLionessMaterial[LiLoop].color;
                fadeColor.a = fadeAlpha;
                FadeLionessMaterial[LiLoop].color = fadeColor;
            }
				
            // Fades 0.01 per call, about 100 calls, then respawns through LionessActivate.
            if (LionessDead[LiLoop] == true && LionessRenderer[LiLoop].enabled == true) {
                if (LionessFadeDead[LiLoop] > 0) LionessFadeDead[LiLoop] -= 0.01f;
                float fadeAlpha= LionessFadeDead[LiLoop];
                Color fadeColor= FadeLionessMaterial[LiLoop].color;
                fadeColor.a = fadeAlpha;
                FadeLionessMaterial[LiLoop].color = fadeColor;
                if (FadeLionessMaterial[LiLoop].color.a <= 0) LionessActivate();
            }
				
            // Fades back in at 0.05 per call, then restores the opaque LionessMaterial.
            if (LionessDead[LiLoop] == false && LionessDying[LiLoop] == false && LionessFadeDead[LiLoop] < 1) {
                if (LionessFadeDead[LiLoop] < 1) LionessFadeDead[LiLoop] += 0.05f;
                float fadeAlpha= LionessFadeDead[LiLoop];
                Color fadeColor= FadeLionessMaterial[LiLoop].color;
                fadeColor.a = fadeAlpha;
                FadeLionessMaterial[LiLoop].color = fadeColor;
                if (FadeLionessMaterial[LiLoop].color.a >= 1) LionessRenderer[LiLoop].material = LionessMaterial;
            }
        } else if (HighestVersion == true) LionessShadowRealObj[0].SetActiveRecursively(false); else LionessShadowObj[0].active= false;
    }
	
	 /// <summary>
	 /// Lioness counterpart of ZebraMakeRun, fixed to index 0; sounds restart even when she is
	 /// already running.
	 /// </summary>
	 public  virtual void  LionessMakeRun (){
        if (!LionessDieSound.isPlaying) LionessDieSound.Play();
        if (!LionessHoofSound.isPlaying) LionessHoofSound.Play();
		
        if (LionessRun[0] == true) return;
		
        LionessAnimation[0].CrossFade("LionessRun", 2);
        LionessAttackDist[0] = Random.Range(8f, 35f);
	
        LionessRun[0] = true;
        LionessIdle[0] = false;
        LionessWalk[0] = false;
		
        LionessNewDest();
		
        LionessNavAgent.speed = LionessRunSpeed;
        LionessNavAgent.Resume();
    }
	
	 /// <summary>
	 /// Chooses a random spawn point at least 10 units from the lioness as the shared agent's
	 /// destination; the loop needs at least one such point to exist.
	 /// </summary>
	 public  virtual void  LionessNewDest (){
        LionessNavDestination = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;
        while (Vector3.Distance(LionessNavDestination, Lioness[0].position) < 10) LionessNavDestination = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;
        LionessNavAgent.destination = LionessNavDestination;
    }
	
	 /// <summary>
	 /// Places the lioness at a spawn point at least 65 units from AssassinKillTransform.
	 /// </summary>
	 public  virtual void  LionessNewSpawn (){
        Lioness[0].position = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;
        while (Vector3.Distance	(AssassinKillTransform.position, Lioness[0].position) < 65) Lioness[0].position = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;
    }
	
	 public  virtual void  LionessActivate (){
        if (LionessOn == true) {
            // The loop runs once, for index 0, the only lioness.
            for (int i= 0; i < 1; i++) {
                LionessHitCount[i] = 0;
                LionessWalk[i] = false;
                LionessRun[i] = false;
                LionessIdle[i] = false;
                LionessAttack[i] = false;
                LionessDying[i] = false;
                LionessDead[i] = false;
                LionessFadeDead[i] = 1;
                LionessRenderer[i].material = LionessMaterial;
                LionessShadowObj[i].active= false;
                LionessAttackDist[i] = Random.Range(8f, 35f);
                LionessAnimation[i].Stop();
				
                LionessObj[i].active = true;
                LionessColObj[i].active = true;
                LionessBodyObj[i].active = true;
                LionessRenderer[i].enabled = true;
				
                if (HighestVersion == true) LionessShadowRealObj[i].active = true; else LionessShadowObj[i].active = true;
                if (LionessShadowRealObj[i].active == true) LionessShadowTrans[i].GetChild(0).gameObject.layer = 14;
                LionessIdleCount[i] = 0;
				
                LionessAnimation[i].Play("LionessWalk");
                LionessWalk[i] = true;
                // Spawn happens before the jitter and before LionessNewDest, which measures from
                // the new position.
                LionessNewSpawn();
				
                Vector3 spawnPos = Lioness[i].position;
                spawnPos.x += Random.Range(-1f, 1f);
                Lioness[i].position = spawnPos;
                spawnPos = Lioness[i].position;
                spawnPos.z += Random.Range(-1f, 1f);
                Lioness[i].position = spawnPos;
					
                LionessNavAgent.enabled= true;
                LionessNavAgent.Resume();
                LionessNewDest();
                LionessNavAgent.speed = LionessWalkSpeed;
				
                angles = Lioness[i].eulerAngles;
                x = angles.y;
                y = angles.x;
                rndNo = Random.Range(0f, 360f);
                x += rndNo;
                rotation = Quaternion.Euler(y, x, 0);
                Lioness[i].rotation = rotation;
            }
        }
    }
	
	 /// <summary>
	 /// Kills the lioness at index LiLoop; award counter slot 1 is incremented and saved, and
	 /// LionessUpdate completes the death and respawn.
	 /// </summary>
	 public  virtual void  LionessDie (){
        GetAwardsData[1] = GetAwardsData[1] + 1;
        PlayerPrefs.SetInt("AwardsDataAmount1", GetAwardsData[1]);
        // LionessUpdate marks her dead only after this clip stops playing.
        LionessAnimation[LiLoop].CrossFade("LionessRollDie");
        LionessDying[LiLoop] = true;
        LionessHoofSound.Stop();
        if (!LionessDieSound.isPlaying) LionessDieSound.Play();
        LionessColObj[LiLoop].active = false;
        LionessNavAgent.Stop(true);
        // The quest counter is kept from going below 0, and XpAddValue is assigned before XpAddon
        // is called.
        if (QuestLionessNo > 0) QuestLionessNo -= 1;
        QuestEndCheck();
        BulletHitSomething = true;
        XpAddValue = 1.5f;
        XpAddon();
    }
}
