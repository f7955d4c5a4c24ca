/*
 * Sets up and runs the dinosaur actors that share index 0 of parallel per-animal arrays. The four
 * Activate methods do the same work for their animal. Each clears the state flags and turns the
 * objects back on, picks a shadow object by HighestVersion, and starts the walk or flap clip. It
 * then places the animal at a random entry of DinoSpawnTransform, moved up to 10 units on x and z,
 * with a random heading. SpinoLoop is a per-call state machine for the spinosaurus: alive
 * behaviour, dying, fading out and respawning, then fading back in, chosen by SpinoDead,
 * SpinoDying and SpinoFadeDead. Scratch fields such as rndIntNo, angles, x, y, rotation,
 * RayHitSomething and distanceToGround are shared with other methods and overwritten on each use.
 */
using UnityEngine;

public partial class AssassinMainLoopBackUp : MonoBehaviour 
{
    /// <summary>
    /// Resets and respawns the pterodactyl when PterdactylOn is set. It never raycasts to the
    /// ground: it flies at a fixed height instead.
    /// </summary>
    public virtual void PterdactylActivate()
    {
        if (PterdactylOn)
        {
            // The loop bound is 1, so only index 0 of each Pterdactyl array is touched.
            for (var PterdactylLoop = 0; PterdactylLoop < 1; PterdactylLoop++)
            {
                PterdactylFlap[PterdactylLoop] = false;
                PterdactylGlide[PterdactylLoop] = false;
                PterdactylAttack[PterdactylLoop] = false;
                PterdactylSwoop[PterdactylLoop] = false;
                PterdactylFlyLeft[PterdactylLoop] = false;
                PterdactylFlyRight[PterdactylLoop] = false;
                PterdactylTurnAm[PterdactylLoop] = 0;
                PterdactylFlUp[PterdactylLoop] = false;
                PterdactylFlyDown[PterdactylLoop] = false;
                PterdactylHeightAm[PterdactylLoop] = 0;
                PterdactylDying[PterdactylLoop] = false;
                PterdactylDead[PterdactylLoop] = false;
                // A fade value of 1.0 puts the fade tracker at fully opaque, matching the normal
                // material assigned just below.
                PterdactylFadeDead[PterdactylLoop] = 1.0f;

                PterdactylRenderer[PterdactylLoop].material = PterdactylMaterial;
                PterdactylObj[PterdactylLoop].active = true;
                PterdactylColObj[PterdactylLoop].active = true;
                PterdactylBodyObj[PterdactylLoop].active = true;
                PterdactylRenderer[PterdactylLoop].enabled = true;
                PterdactylShadowObj[PterdactylLoop].active = false;

                // The plain shadow is switched off first, so exactly one of the two shadow objects
                // is enabled after this branch.
                if (HighestVersion) PterdactylShadowRealObj[PterdactylLoop].active = true;
                else PterdactylShadowObj[PterdactylLoop].active = true;
                // The layer change is applied only when the real-shadow object ended up active,
                // which here follows HighestVersion.
                if (PterdactylShadowRealObj[PterdactylLoop].active) PterdactylShadowTrans[PterdactylLoop].GetChild(0).gameObject.layer = 14;                
               
                PterdactylSpeed[PterdactylLoop] = PterdactylFlySpeed;
                PterdactylAnimation[PterdactylLoop].Play("PteradactylFlap");
                PterdactylFlap[PterdactylLoop] = true;


                // The int overload of Random.Range excludes its upper bound, so the index runs
                // from 0 to DinoSpawnMax - 1. For example, with DinoSpawnMax 4 it picks one of 0
                // to 3.
                rndIntNo = Random.Range(0, DinoSpawnMax);
                Pterdactyl[PterdactylLoop].position = DinoSpawnTransform[rndIntNo].position;

                var spawnPos = Pterdactyl[PterdactylLoop].position;
                // Adds independent offsets in [-10, 10] on x and z, so animals using the same
                // spawn point do not stack exactly.
                spawnPos.x = spawnPos.x + Random.Range(-10.0f, 10.0f);
                spawnPos.z = spawnPos.z + Random.Range(-10.0f, 10.0f);
                Pterdactyl[PterdactylLoop].position = spawnPos;

                // Height is forced to 24 world units whatever the spawn point's y was, since no
                // terrain check follows for the flyer.
                var starty = 24;
                spawnPos = Pterdactyl[PterdactylLoop].position;
                spawnPos.y = starty;
                Pterdactyl[PterdactylLoop].position = spawnPos;

                // The heading becomes the current yaw plus a random 0 to 360 degrees. The pitch
                // read into y is not used here, and the rotation is built with pitch 0, so the
                // flyer stays level.
                angles = Pterdactyl[PterdactylLoop].eulerAngles;
                x = angles.y;
                y = angles.x;
                rndNo = Random.Range(0.0f, 360.0f);
                x = x + rndNo;
                rotation = Quaternion.Euler(0, x, 0);
                Pterdactyl[PterdactylLoop].rotation = rotation;
            }
        }
    }

    /// <summary>
    /// Resets and respawns the triceratops when TriceratopsOn is set, then drops it onto the
    /// terrain below.
    /// </summary>
    public virtual void TriceratopsActivate()
    {
        if (TriceratopsOn)
        {
            for (var TriceratopsLoop = 0; TriceratopsLoop < 1; TriceratopsLoop++)
            {
                TriceratopsHitCount[TriceratopsLoop] = 0;
                TriceratopsWalk[TriceratopsLoop] = false;
                TriceratopsRun[TriceratopsLoop] = false;
                TriceratopsIdle[TriceratopsLoop] = false;
                TriceratopsWalkLook[TriceratopsLoop] = false;
                TriceratopsRunRoar[TriceratopsLoop] = false;
                TriceratopsRoar[TriceratopsLoop] = false;
                TriceratopsAttack[TriceratopsLoop] = false;
                TriceratopsHurt[TriceratopsLoop] = false;
                TriceratopsDying[TriceratopsLoop] = false;
                TriceratopsDead[TriceratopsLoop] = false;
                TriceratopsFadeDead[TriceratopsLoop] = 1.0f;

                TriceratopsRenderer[TriceratopsLoop].material = TriceratopsMaterial;
                TriceratopsObj[TriceratopsLoop].active = true;
                TriceratopsColObj[TriceratopsLoop].active = true;
                TriceratopsBodyObj[TriceratopsLoop].active = true;
                TriceratopsRenderer[TriceratopsLoop].enabled = true;
                TriceratopsShadowObj[TriceratopsLoop].active = false;

                if (HighestVersion) TriceratopsShadowRealObj[TriceratopsLoop].active = true;
                else TriceratopsShadowObj[TriceratopsLoop].active = true;
                if (TriceratopsShadowRealObj[TriceratopsLoop].active) TriceratopsShadowTrans[TriceratopsLoop].GetChild(0).gameObject.layer = 14;

                // The int Random.Range gives an attack distance from 5 to 19 inclusive.
                TriceratopsAttackDist[TriceratopsLoop] = Random.Range(5, 20);
                TriceratopsFrameSpeed[TriceratopsLoop] = 1f;
                TriceratopsSpeed[TriceratopsLoop] = TriceratopsWalkSpeed;
                TriceratopsChooseLeft[TriceratopsLoop] = 0;
                TriceratopsAnimation[TriceratopsLoop].Play("TriceratopsWalk");
                TriceratopsWalk[TriceratopsLoop] = true;

                rndIntNo = Random.Range(0, DinoSpawnMax);
                Triceratops[TriceratopsLoop].position = DinoSpawnTransform[rndIntNo].position;
                var spawnPos = Triceratops[TriceratopsLoop].position;
                spawnPos.x = spawnPos.x + Random.Range(-10.0f, 10.0f);
                spawnPos.z = spawnPos.z + Random.Range(-10.0f, 10.0f);
                Triceratops[TriceratopsLoop].position = spawnPos;

                angles = Triceratops[TriceratopsLoop].eulerAngles;
                x = angles.y;
                y = angles.x;
                rndNo = Random.Range(0.0f, 360.0f);
                x = x + rndNo;
                // Unlike the pterodactyl, this keeps the previous pitch (angles.x) and only
                // randomizes yaw.
                rotation = Quaternion.Euler(y, x, 0);
                Triceratops[TriceratopsLoop].rotation = rotation;

                // The ray is cast straight down for up to 20 units against TerrainLayerMask only.
                // If nothing is hit, the animal keeps the raw spawn height.
                if (Physics.Raycast(Triceratops[TriceratopsLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
                {
                    // Moving down by the hit distance minus 2.1 leaves the pivot 2.1 units above
                    // the hit point. For example, a hit 5 units below moves it down 2.9. A hit
                    // closer than 2.1 gives a negative value and moves it up.
                    distanceToGround = RayHitSomething.distance - 2.1f;
                    Triceratops[TriceratopsLoop].Translate(-Vector3.up * distanceToGround, Space.World);
                    // GrdTilt is the rotation that turns world up onto the terrain normal. It is
                    // applied on top of a pure yaw taken from TriceratopsDirX.
                    GrdTilt = Quaternion.FromToRotation(Vector3.up, RayHitSomething.normal);
                    TmpTrans.rotation = Triceratops[TriceratopsLoop].rotation;
                    Triceratops[TriceratopsLoop].rotation = Quaternion.Euler(0, TriceratopsDirX[TriceratopsLoop], 0);
                    // The slerp runs from the randomized rotation toward the ground-tilted
                    // TriceratopsDirX heading by the fraction Time.deltaTime * GrdSmooth. So only
                    // one partial step of that blend happens here, and the random yaw can remain
                    // mostly in place.
                    Triceratops[TriceratopsLoop].rotation = Quaternion.Slerp(TmpTrans.rotation, GrdTilt * Triceratops[TriceratopsLoop].rotation, Time.deltaTime * GrdSmooth);
                }
            }
        }
    }

    /// <summary>
    /// Resets and respawns the T-rex when TRexOn is set, in the same order as the triceratops but
    /// with its own distances and sounds.
    /// </summary>
    public virtual void TRexActivate()
    {
        if (TRexOn)
        {

            for (var TRexLoop = 0; TRexLoop < 1; TRexLoop++)
            {
                TRexHitCount[TRexLoop] = 0;
                TRexWalk[TRexLoop] = false;
                TRexRun[TRexLoop] = false;
                TRexIdle[TRexLoop] = false;
                TRexWalkLook[TRexLoop] = false;
                TRexRunRoar[TRexLoop] = false;
                TRexRoar[TRexLoop] = false;
                TRexAttack[TRexLoop] = false;
                TRexHurt[TRexLoop] = false;
                TRexDying[TRexLoop] = false;
                TRexDead[TRexLoop] = false;
                TRexFadeDead[TRexLoop] = 1.0f;

                TRexRenderer[TRexLoop].material = TRexMaterial;
                TRexObj[TRexLoop].active = true;
                TRexColObj[TRexLoop].active = true;
                TRexBodyObj[TRexLoop].active = true;
                TRexRenderer[TRexLoop].enabled = true;
                TRexShadowObj[TRexLoop].active = false;
                
                if (HighestVersion) TRexShadowRealObj[TRexLoop].active = true;
                else TRexShadowObj[TRexLoop].active = true;
                if (TRexShadowRealObj[TRexLoop].active) TRexShadowTrans[TRexLoop].GetChild(0).gameObject.layer = 14;
                
                // Attack trigger distance is an int from 10 to 34 inclusive.
                TRexAttackDist[TRexLoop] = Random.Range(10, 35);
                TRexFrameSpeed[TRexLoop] = 1f;
                TRexSpeed[TRexLoop] = TRexWalkSpeed;
                TRexChooseLeft[TRexLoop] = 0;
                TRexAnimation[TRexLoop].Play("TRexWalk");
                TRexWalk[TRexLoop] = true;

                // The run sound is stopped before the walk sound starts, matching the TRexWalk
                // clip started above.
                TRexRunSound.Stop();
                TRexWalkSound.Play();


                rndIntNo = Random.Range(0, DinoSpawnMax);
                TRex[TRexLoop].position = DinoSpawnTransform[rndIntNo].position;
                var spawnPos = TRex[TRexLoop].position;
                spawnPos.x = spawnPos.x + Random.Range(-10.0f, 10.0f);
                spawnPos.z = spawnPos.z + Random.Range(-10.0f, 10.0f);
                TRex[TRexLoop].position = spawnPos;

                angles = TRex[TRexLoop].eulerAngles;
                x = angles.y;
                y = angles.x;
                rndNo = Random.Range(0.0f, 360.0f);
                x = x + rndNo;
                rotation = Quaternion.Euler(y, x, 0);
                TRex[TRexLoop].rotation = rotation;

                if (Physics.Raycast(TRex[TRexLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
                {
                    // The pivot ends 2.45 units above the terrain hit, because the hit distance
                    // minus 2.45 is subtracted from the height.
                    distanceToGround = RayHitSomething.distance - 2.45f;
                    TRex[TRexLoop].Translate(-Vector3.up * distanceToGround, Space.World);
                    GrdTilt = Quaternion.FromToRotation(Vector3.up, RayHitSomething.normal);
                    TmpTrans.rotation = TRex[TRexLoop].rotation;
                    TRex[TRexLoop].rotation = Quaternion.Euler(0, TRexDirX[TRexLoop], 0);
                    TRex[TRexLoop].rotation = Quaternion.Slerp(TmpTrans.rotation, GrdTilt * TRex[TRexLoop].rotation, Time.deltaTime * GrdSmooth);
                }
            }
        }
    }

    /// <summary>
    /// Per-call update of spinosaurus 0 while it is in range. SpinoOn must be set, and the elements
    /// at index 0 must already be filled.
    /// </summary>
    public virtual void SpinoLoop()
    {
        // The gate compares the AnimalDistance held before this call; the fresh distance to
        // AssassinKillTransform is only computed once inside. The else branch at the end hides the
        // shadow otherwise.
        if (AnimalDistance < AnimalActiveDistance && SpinoOn)
        {
            // SpiLoop is fixed at 0, so every array access below uses the single spinosaurus slot.
            AnimalDistance = Vector3.Distance(Spino[0].position, AssassinKillTransform.position);
            SpiLoop = 0;

            float moveSplashY;
            Vector3 moveSplashPos;
            float standSplashY;
            Vector3 standSplashPos;
            float idleSplashY;
            Vector3 idleSplashPos;
            float fadeAlpha;
            Color fadeColor;

            // The alive behaviour runs only when not dead, not dying and fully faded in. The
            // fade-in block near the end handles values below 1 instead, so the two never run in
            // the same call.
            if (!SpinoDead[SpiLoop] && !SpinoDying[SpiLoop] && SpinoFadeDead[SpiLoop] >= 1)
            {
                // Within 60 units the shadow chosen by HighestVersion is turned on each call.
                // Farther away this block leaves it as it was.
                if (AnimalDistance < 60)
                {
					if (HighestVersion) SpinoShadowRealObj[SpiLoop].SetActiveRecursively(true);
					else SpinoShadowObj[SpiLoop].active = true;
					if (SpinoShadowRealObj[SpiLoop].active) SpinoShadowTrans[SpiLoop].GetChild(0).gameObject.layer = 14;
                }

                // HitAhead starts each call false and is set only by the ocean check below.
                HitAhead = false;
                if (SpinoWalk[SpiLoop] || SpinoRun[SpiLoop] || SpinoWalkLook[SpiLoop])
                {
                    // Camera shake needs the animal within 40 units and AssassinOverallSpeed under
                    // 0.2. The first qualifying call only starts the shake and zeroes its counter;
                    // later calls set the intensity.
                    if (AnimalDistance < 40 && AssassinOverallSpeed < 0.2f)
                    {
                        if (!CameraShake)
                        {
                            CameraShake = true;
                            CameraShakeCount = 0;
                        }
                        else
                        {
                            // Intensity falls off with distance. For example, at 30 units it is
                            // 0.025 - 0.003 = 0.022, and at 40 units it is 0.021.
                            CameraShakeIntensity = 0.025f - (AnimalDistance * 0.0001f);
                        }
                    }
                    else
                    {
                        CameraShake = false;
                    }

					DinosaurFaceAssassin = true;
					
					// This downward ray has no layer mask and a 10-unit range, so it reports
					// whatever collider lies directly beneath, including water surfaces.
					if(Physics.Raycast(Spino[SpiLoop].position, -Vector3.up, out RayHitSomething, 10))
					{
						// An ocean hit marks HitAhead and cancels DinosaurFaceAssassin for this
						// call. The water branch below then also runs for the ocean tag.
						if(RayHitSomething.collider.tag == "Ocean")
						{
							HitAhead = true;
							DinosaurFaceAssassin = false;
						}

						if (RayHitSomething.collider.tag == "Water" || RayHitSomething.collider.tag == "Ocean")
						{							
							if (!SpinoIdle[SpiLoop])
							{
								if(!SpinoWaterSplashStanding.active) SpinoWaterSplashStanding.SetActiveRecursively(true);
								if(SpinoRun[SpiLoop])
								{
									if(!SpinoWaterSplashMove.active) SpinoWaterSplashMove.SetActiveRecursively(true);
									
									// Splash height is the animal's y minus the hit distance,
									// which is the hit point's y, plus 0.01. For example, y 5 over
									// a hit 3 below gives 2.01.
									moveSplashY = Spino[SpiLoop].position.y - RayHitSomething.distance + 0.01f;
									moveSplashPos = SpinoSplashMoveTransform.position;
									moveSplashPos.y = moveSplashY;
									SpinoSplashMoveTransform.position = moveSplashPos;
								}

								standSplashY = Spino[SpiLoop].position.y - RayHitSomething.distance + 0.01f;
								standSplashPos = SpinoSplashStandTransform.position;
								standSplashPos.y = standSplashY;
								SpinoSplashStandTransform.position = standSplashPos;
							}
							else
							{
								// While idle in water only the standing splash is shown, and the
								// moving splash is switched off.
								if(SpinoWaterSplashMove.active) SpinoWaterSplashMove.SetActiveRecursively(false);
					            if(!SpinoWaterSplashStanding.active) SpinoWaterSplashStanding.SetActiveRecursively(true);

								idleSplashY = Spino[SpiLoop].position.y - RayHitSomething.distance + 0.01f;
								idleSplashPos = SpinoSplashStandTransform.position;
								idleSplashPos.y = idleSplashY;
								SpinoSplashStandTransform.position = idleSplashPos;
							}
						}
						else
						{
							// Over non-water ground both splash effects are switched off, and only
							// if they are currently active.
							if(SpinoWaterSplashMove.active) SpinoWaterSplashMove.SetActiveRecursively(false);
					        if(SpinoWaterSplashStanding.active) SpinoWaterSplashStanding.SetActiveRecursively(false);
						}
					}
                }

                // Running covers the attack lunge, hurt slowdown, occasional run-roar and the ramp
                // of the run clip speed.
                if (SpinoRun[SpiLoop])
                {
                    if (SpinoAttack[SpiLoop])
                    {
                        // The kill check uses a 10-unit radius, wider than the 5-unit lunge
                        // trigger below, so a lunge begun at under 5 units can still kill on a
                        // later call after the player has moved a little away.
                        if (Vector3.Distance(Spino[SpiLoop].position, AssassinKillTransform.position) < 10 && !AssassinDie)
                        {
                            SpinoWalkSound.Stop();

                            SpinoAnimation[SpiLoop].CrossFade("SpinoIdle");

                            SpinoRunSound.Stop();
                            SpinoWalkSound.Stop();

                            SpinoWalk[SpiLoop] = false;
                            SpinoRun[SpiLoop] = false;
                            SpinoIdle[SpiLoop] = true;
                            SpinoWalkLook[SpiLoop] = false;
                            SpinoRunRoar[SpiLoop] = false;
                            SpinoRoar[SpiLoop] = false;
                            SpinoAttack[SpiLoop] = false;
                            SpinoHurt[SpiLoop] = false;
                            SpinoSpeed[SpiLoop] = 0;     

                            // On a kill the spinosaurus drops to idle with speed 0. Then
                            // BloodSlashSetup runs and the assassin's death is shown in one of
                            // three ways depending on bike, jeep or on foot.
                            BloodSlashSetup();

                            // On foot, meaning not on the bike and out of the jeep, the assassin
                            // object is hidden and SpinoAssassinKillObj is shown instead of
                            // playing a death clip.
                            if (AssassinOnBike)
                                AssassinSubAnimation.CrossFade("AssassinBikeDie");
                            else
                            {
                                if (!AssassinOutofJeep)
                                    AssassinSubAnimation.CrossFade("AssassinJeepDie");
                                else
                                {
                                    AssassinObj.SetActiveRecursively(false);
                                    SpinoAssassinKillObj.SetActiveRecursively(true);
                                }
                            }
                        }

                        // Once no clip is playing, the attack ends and running resumes.
                        if (!SpinoAnimation[SpiLoop].isPlaying)
                        {
                            SpinoAnimation[SpiLoop].CrossFade("SpinoRun");
                            SpinoAttack[SpiLoop] = false;
                        }
                    }
                    else
                    {
                        // The run clip speed climbs by 0.01 per call up to at least 1. From the
                        // 0.25 set after a hurt, that takes about 75 calls.
                        if (SpinoAnimation[SpiLoop]["SpinoRun"].speed < 1) SpinoAnimation[SpiLoop]["SpinoRun"].speed += 0.01f;

                        // Within 5 units of a living assassin the lunge starts: it faces
                        // CameraTransform, slows to 0.03 and sets SpinoAttack, which the kill
                        // check reads on the next call.
                        if (Vector3.Distance(Spino[SpiLoop].position, AssassinKillTransform.position) < 5 && !AssassinDie)
                        {
                            SpinoAnimation[SpiLoop].CrossFade("SpinoAttack");
                            Spino[SpiLoop].LookAt(CameraTransform);
                            SpinoSpeed[SpiLoop] = 0.03f;
                            SpinoAttack[SpiLoop] = true;

                            SpinoRunRoarSound.Play();
                        }
                        else
                            if (SpinoHurt[SpiLoop])
                            {
                                // When hurt, speed drops by 0.005 per call. A value such as 0.003
                                // steps to -0.002, and the next call clamps it to 0.
                                if (SpinoSpeed[SpiLoop] > 0) SpinoSpeed[SpiLoop] -= 0.005f;
                                else SpinoSpeed[SpiLoop] = 0;

                                // The hurt state ends once the SpinoRoar clip time passes 3
                                // seconds, restarting the run clip at a quarter speed for the ramp
                                // above.
                                if (SpinoAnimation[SpiLoop]["SpinoRoar"].time > 3)
                                {
                                    SpinoAnimation[SpiLoop]["SpinoRun"].speed = 0.25f;
                                    SpinoAnimation[SpiLoop].CrossFade("SpinoRun");
                                    SpinoHurt[SpiLoop] = false;
                                }
                            }
                            else
                                if (SpinoRunRoar[SpiLoop]) { if (!SpinoRunRoarSound.isPlaying) { SpinoAnimation[SpiLoop].CrossFade("SpinoRun"); SpinoRunRoar[SpiLoop] = false; } }
                                else
                                {
                                    // The int range 0 to 174 makes a run-roar about a 1 in 175
                                    // chance per call, and only while the roar sound is silent.
                                    rndIntNo = Random.Range(0, 175);
                                    if (rndIntNo == 100 && !SpinoRunRoarSound.isPlaying)
                                    {
                                        SpinoAnimation[SpiLoop].CrossFade("SpinoRunRoar");
                                        SpinoRunRoar[SpiLoop] = true;
                                        SpinoRunRoarSound.Play();
                                    }
                                }
                    }
                }

                // Not running covers the random idle and walk switching.
                if (!SpinoRun[SpiLoop])
                {
                    if (SpinoIdle[SpiLoop])
                    {
                        // Idle must last more than 100 calls before walking can resume. After
                        // that, each call has a 1 in 800 chance.
                        if (SpinoIdleCount[SpiLoop] > 100)
                        {
                            rndIntNo = Random.Range(0, 800);
                            if (rndIntNo == 75)
                            {
                                SpinoWalkSound.Play();
                                SpinoRunSound.Stop();

                                SpinoAnimation[SpiLoop].CrossFade("SpinoWalk");
                                SpinoIdle[SpiLoop] = false;
                                SpinoRun[SpiLoop] = false;
                                SpinoWalk[SpiLoop] = true;
                                SpinoSpeed[SpiLoop] = SpinoWalkSpeed;
                            }
                        }
                        else
                            SpinoIdleCount[SpiLoop] += 1;
                    }

                    if (SpinoWalk[SpiLoop] || SpinoWalkLook[SpiLoop])
                    {
                        // One draw per call drives two outcomes: 75 switches to idle and 76
                        // toggles between plain walk and look-walk. Every other value keeps the
                        // current gait.
                        rndIntNo = Random.Range(0, 800);
                        if (rndIntNo == 75)
                        {
                            SpinoWalkSound.Stop();
                            SpinoRunSound.Stop();

                            SpinoAnimation[SpiLoop].CrossFade("SpinoIdle");
                            SpinoWalk[SpiLoop] = false;
                            SpinoWalkLook[SpiLoop] = false;
                            SpinoIdle[SpiLoop] = true;
                            SpinoSpeed[SpiLoop] = 0;
                            SpinoIdleCount[SpiLoop] = 0;
                            // The int range 0 to 2 sets the idle turn: 0 stands still, 1 increases
                            // SpinoDirX and 2 decreases it, as applied further down.
                            SpinoChooseLeft[SpiLoop] = Random.Range(0, 3);

                            CameraShake = false;
                        }

                        if (rndIntNo == 76)
                            if (SpinoWalkLook[SpiLoop])
                            {
                                SpinoAnimation[SpiLoop].CrossFade("SpinoWalk");
                                SpinoWalkLook[SpiLoop] = false;
                                SpinoWalk[SpiLoop] = true;
                                SpinoIdleCount[SpiLoop] = 0;
                            }
                            else
                            {
                                SpinoAnimation[SpiLoop].CrossFade("SpinoLookWalk");
                                SpinoWalkLook[SpiLoop] = true;
                                SpinoWalk[SpiLoop] = false;
                                SpinoIdleCount[SpiLoop] = 0;
                            }
                    }
                }

                // SpinoAttackFocus is only set here, to 0.04, while running within 8 units; it is
                // never reset in this method.
                if (AnimalDistance < 8 && SpinoRun[SpiLoop])
                {
                    SpinoAttackFocus = 0.04f;
                }

                // Starting the chase is handed to SpinoMakeRun once the animal is nearer than its
                // randomized SpinoAttackDist and the assassin is alive.
                if (AnimalDistance < SpinoAttackDist[SpiLoop] && !SpinoRun[SpiLoop] && !AssassinDie)
                {
                    SpinoMakeRun();
                }

                // Beyond AnimalSettleDistance a running spinosaurus gives up and returns to
                // walking at SpinoWalkSpeed.
                if (AnimalDistance > AnimalSettleDistance && SpinoRun[SpiLoop])
                {
                    SpinoAnimation[SpiLoop].CrossFade("SpinoWalk");
                    SpinoRun[SpiLoop] = false;
                    SpinoIdle[SpiLoop] = false;
                    SpinoWalk[SpiLoop] = true;
                    SpinoSpeed[SpiLoop] = SpinoWalkSpeed;
                }

                // Idle turning changes the heading by 0.02 degrees per call, so a full circle
                // takes 18000 calls.
                if (SpinoIdle[SpiLoop])
                {
                    if (SpinoChooseLeft[SpiLoop] == 1) SpinoDirX[SpiLoop] += 0.02f;
                    if (SpinoChooseLeft[SpiLoop] == 2) SpinoDirX[SpiLoop] -= 0.02f;
                    // Wraps the heading back into 0 to 360. For example, -0.01 becomes 359.99.
                    if (SpinoDirX[SpiLoop] < 0) SpinoDirX[SpiLoop] += 360;
                    if (SpinoDirX[SpiLoop] > 360) SpinoDirX[SpiLoop] -= 360;
                }
            }

            // While the dying clip plays, the body is kept on the terrain. When the clip ends it
            // becomes dead and switches to the fade material at full alpha.
            if (!SpinoDead[SpiLoop] && SpinoDying[SpiLoop])
            {
                if (Physics.Raycast(Spino[SpiLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
                {
                    // The death pose sits 3.25 units above the terrain hit, unlike the 2.45 used
                    // while fading in.
                    distanceToGround = RayHitSomething.distance - 3.25f;
                    Spino[SpiLoop].Translate(-Vector3.up * distanceToGround, Space.World);
                }

                // Reaching this point relies on the dying clip having stopped, since isPlaying
                // false is the only way out of the dying state.
                if (!SpinoAnimation[SpiLoop].isPlaying)
                {
                    SpinoDead[SpiLoop] = true;
                    SpinoDying[SpiLoop] = false;
                    SpinoShadowObj[SpiLoop].active = false;
                    SpinoShadowRealObj[SpiLoop].SetActiveRecursively(false);
                    // The renderer moves to the per-animal fade material, whose alpha the fade-out
                    // below lowers.
                    SpinoRenderer[SpiLoop].material = FadeSpinoMaterial[SpiLoop];

                    SpinoFadeDead[SpiLoop] = 1;
                    fadeAlpha = SpinoFadeDead[SpiLoop];

                    fadeColor = FadeSpinoMaterial[SpiLoop].color;
                    fadeColor.a = fadeAlpha;
                    FadeSpinoMaterial[SpiLoop].color = fadeColor;
                }
            }

            // Fading out only runs while the renderer is enabled. Each call lowers alpha by 0.01,
            // so about 100 calls from 1 reach 0.
            if (SpinoDead[SpiLoop] && SpinoRenderer[SpiLoop].enabled)
            {
                // The decrement stops once the value is no longer above 0, though one last step
                // can leave it slightly below 0.
                if (SpinoFadeDead[SpiLoop] > 0) SpinoFadeDead[SpiLoop] -= 0.01f;

                fadeAlpha = SpinoFadeDead[SpiLoop];
                fadeColor = FadeSpinoMaterial[SpiLoop].color;
                fadeColor.a = fadeAlpha;
                FadeSpinoMaterial[SpiLoop].color = fadeColor;

                // At zero alpha all flags reset and the spinosaurus respawns walking.
                // SpinoFadeDead is left near 0, which hands control to the fade-in block on later
                // calls.
                if (FadeSpinoMaterial[SpiLoop].color.a <= 0)
                {
                    SpinoHitCount[SpiLoop] = 0;
                    SpinoWalk[SpiLoop] = false;
                    SpinoRun[SpiLoop] = false;
                    SpinoIdle[SpiLoop] = false;
                    SpinoWalkLook[SpiLoop] = false;
                    SpinoRunRoar[SpiLoop] = false;
                    SpinoRoar[SpiLoop] = false;
                    SpinoAttack[SpiLoop] = false;
                    SpinoHurt[SpiLoop] = false;
                    SpinoDying[SpiLoop] = false;
                    SpinoDead[SpiLoop] = false;
                    SpinoColObj[SpiLoop].active = true;
                                                           

					if (HighestVersion) SpinoShadowRealObj[SpiLoop].active = true;
					else	SpinoShadowObj[SpiLoop].active = true;

                    SpinoFrameSpeed[SpiLoop] = 1f;
                    SpinoSpeed[SpiLoop] = SpinoWalkSpeed;
                    SpinoChooseLeft[SpiLoop] = 0;
                    SpinoAnimation[SpiLoop].Play("SpinoWalk");
                    SpinoWalk[SpiLoop] = true;
                    // A new attack distance is drawn from 10 to 34 inclusive for the respawned
                    // animal.
                    SpinoAttackDist[SpiLoop] = Random.Range(10, 35);


                    rndIntNo = Random.Range(0, DinoSpawnMax);
                    Spino[SpiLoop].position = DinoSpawnTransform[rndIntNo].position;
                    // Spawn points are redrawn until one is at least 50 units from
                    // AssassinKillTransform. This needs at least one of the first DinoSpawnMax
                    // points to be that far away. No random x/z offset is added on this path.
                    while (Vector3.Distance(Spino[SpiLoop].position, AssassinKillTransform.position) < 50) { rndIntNo = Random.Range(0, DinoSpawnMax); Spino[SpiLoop].position = DinoSpawnTransform[rndIntNo].position; }
                    Spino[SpiLoop].position = DinoSpawnTransform[rndIntNo].position;

                    angles = Spino[SpiLoop].eulerAngles;
                    x = angles.y;
                    y = angles.x;
                    // The random new yaw is also stored in SpinoDirX, so idle turning continues
                    // from the spawned heading.
                    x = x + Random.Range(0.0f, 360.0f);
                    SpinoDirX[SpiLoop] = x;
                    rotation = Quaternion.Euler(y, x, 0);
                    Spino[SpiLoop].rotation = rotation;
                }
            }

            // Fade-in after a respawn: the animal moves forward, stays on the ground and gains
            // 0.05 alpha per call. From about 0 it is opaque after roughly 20 calls.
            if (!SpinoDead[SpiLoop] && !SpinoDying[SpiLoop] && SpinoFadeDead[SpiLoop] < 1)
            {
                // Forward movement is SpinoSpeed along the local forward axis per call, since no
                // frame-time scaling is applied.
                Spino[SpiLoop].position = Spino[SpiLoop].position + Spino[SpiLoop].TransformDirection(Vector3.forward * SpinoSpeed[SpiLoop]);
                if (Physics.Raycast(Spino[SpiLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
                {
                    distanceToGround = RayHitSomething.distance - 2.45f;
                    Spino[SpiLoop].Translate(-Vector3.up * distanceToGround, Space.World);
                }
                // Once the value reaches 1, the alive block takes over on the next call and this
                // block stops.
                if (SpinoFadeDead[SpiLoop] < 1) SpinoFadeDead[SpiLoop] += 0.05f;
                fadeAlpha = SpinoFadeDead[SpiLoop];

                fadeColor = FadeSpinoMaterial[SpiLoop].color;
                fadeColor.a = fadeAlpha;
                FadeSpinoMaterial[SpiLoop].color = fadeColor;

                // At full alpha the normal opaque SpinoMaterial is restored in place of the fade
                // material.
                if (FadeSpinoMaterial[SpiLoop].color.a >= 1) SpinoRenderer[SpiLoop].material = SpinoMaterial;
            }
        }
        else
        {
            // Out of range or switched off, the shadow chosen by HighestVersion is hidden.
            if (HighestVersion) SpinoShadowRealObj[0].SetActiveRecursively(false);
            else SpinoShadowObj[0].active = false;
        }
    }

    /// <summary>
    /// Resets and respawns the spinosaurus when SpinoOn is set, leaving it walking with the walk
    /// sound playing and settled on the terrain.
    /// </summary>
    public virtual void SpinoActivate()
    {
        if (SpinoOn)
        {

            for (var SpinoLoop = 0; SpinoLoop < 1; SpinoLoop++)
            {                
                SpinoHitCount[SpinoLoop] = 0;
                SpinoWalk[SpinoLoop] = false;
                SpinoRun[SpinoLoop] = false;
                SpinoIdle[SpinoLoop] = false;
                SpinoWalkLook[SpinoLoop] = false;
                SpinoRunRoar[SpinoLoop] = false;
                SpinoRoar[SpinoLoop] = false;
                SpinoAttack[SpinoLoop] = false;
                SpinoHurt[SpinoLoop] = false;
                SpinoDying[SpinoLoop] = false;
                SpinoDead[SpinoLoop] = false;
                SpinoFadeDead[SpinoLoop] = 1.0f;

                SpinoRenderer[SpinoLoop].material = SpinoMaterial;
                SpinoObj[SpinoLoop].active = true;
                SpinoColObj[SpinoLoop].active = true;
                SpinoBodyObj[SpinoLoop].active = true;
                SpinoRenderer[SpinoLoop].enabled = true;
                SpinoShadowObj[SpinoLoop].active = false;

                if (HighestVersion) SpinoShadowRealObj[SpinoLoop].active = true;
                else SpinoShadowObj[SpinoLoop].active = true;
                // Checks which shadow object ended up active, since HighestVersion chose only one
                // of the two just above.
                if (SpinoShadowRealObj[SpinoLoop].active) SpinoShadowTrans[SpinoLoop].GetChild(0).gameObject.layer = 14;
                

                // Attack trigger distance is an int from 10 to 34 inclusive, the same range used
                // on respawn.
                SpinoAttackDist[SpinoLoop] = Random.Range(10, 35);
                SpinoFrameSpeed[SpinoLoop] = 1f;
                SpinoSpeed[SpinoLoop] = SpinoWalkSpeed;
                SpinoChooseLeft[SpinoLoop] = 0;
                SpinoAnimation[SpinoLoop].Play("SpinoWalk");
                SpinoWalk[SpinoLoop] = true;


                SpinoRunSound.Stop();
                SpinoWalkSound.Play();

                rndIntNo = Random.Range(0, DinoSpawnMax);
                Spino[SpinoLoop].position = DinoSpawnTransform[rndIntNo].position;
                var spawnPos = Spino[SpinoLoop].position;
                spawnPos.x = spawnPos.x + Random.Range(-10.0f, 10.0f);
                spawnPos.z = spawnPos.z + Random.Range(-10.0f, 10.0f);
                Spino[SpinoLoop].position = spawnPos;

                angles = Spino[SpinoLoop].eulerAngles;
                x = angles.y;
                y = angles.x;
                rndNo = Random.Range(0.0f, 360.0f);
                x = x + rndNo;
                rotation = Quaternion.Euler(y, x, 0);
                Spino[SpinoLoop].rotation = rotation;

                // SpinoDirX is not set in this method, so the ground tilt blends toward whatever
                // heading it already holds.
                if (Physics.Raycast(Spino[SpinoLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
                {
                    // Activation places the pivot 3.25 units above the terrain hit, the same
                    // offset used while dying.
                    distanceToGround = RayHitSomething.distance - 3.25f;
                    Spino[SpinoLoop].Translate(-Vector3.up * distanceToGround, Space.World);
                    GrdTilt = Quaternion.FromToRotation(Vector3.up, RayHitSomething.normal);
                    TmpTrans.rotation = Spino[SpinoLoop].rotation;
                    Spino[SpinoLoop].rotation = Quaternion.Euler(0, SpinoDirX[SpinoLoop], 0);
                    Spino[SpinoLoop].rotation = Quaternion.Slerp(TmpTrans.rotation, GrdTilt * Spino[SpinoLoop].rotation, Time.deltaTime * GrdSmooth);
                }
            }
        }
    }

}
