/*
 * Runs one step of behaviour for four ice-age creatures, handling only element 0 of each
 * creature's arrays, in this order: mammoth, megaloceros, sabertooth, wooly rhino. Each block
 * first measures AnimalDistance from the creature to AssassinKillTransform. It does nothing more
 * than hide the creature's shadow unless that distance is below AnimalActiveDistance and the
 * creature's On flag is set. An active creature steps forward, reacts to water under it, drifts
 * between idle and walking at random, runs at and kills the assassin by distance bands, and is
 * held on the terrain; once its dying animation ends it fades out, is reset and respawned at a
 * distant spawn point, then fades back in. The blocks share AnimalDistance, HitAhead,
 * DinosaurFaceAssassin, RayHitSomething, rndIntNo, x, y, GrdTilt and TmpTrans, so each block
 * overwrites what the previous one left.
 */
using UnityEngine;

public partial class AssassinMainLoopBackUp : MonoBehaviour {
		
	/// <summary>
	/// Movement, turning and fade steps are fixed amounts per call (0.01 alpha, 0.02 degrees, speed
	/// units) rather than scaled by Time.deltaTime, so their real-time rate depends on how often
	/// this method runs; only the ground-tilt blend uses Time.deltaTime.
	/// </summary>
	public virtual void IceAgeBehaviourUpdate() {
		
		// Measured from element 0 because MamLoop is fixed to 0 below, so the distance and every
		// indexed access refer to the same mammoth.
		AnimalDistance = Vector3.Distance(Mammoth[0].position, AssassinKillTransform.position);
		
		
		
		// Mmmmmmmmmmmmmmmmmmmaaaaaaaaaaaaannnuuuuuuuulllllllllll
		if(!(AnimalDistance >= AnimalActiveDistance) && MammothOn) 
		{
			// Every MamLoop-indexed array in this block is read at this one index, so only the
			// first mammoth is simulated.
			MamLoop=0;
		
			//Creature | Active
			if(!MammothDead[MamLoop] && !MammothDying[MamLoop] && !(MammothFadeDead[MamLoop] < 1)) 
			{
				
				// The enclosing branch runs only when the mammoth is neither dead nor dying and
				// MammothFadeDead is at least 1, meaning fully faded in; during fade-in (value
				// below 1) it is skipped and the block at the end moves the mammoth instead.
				// Within 60 units the shadow is switched on each call; between 60 units and
				// AnimalActiveDistance it keeps whatever state it had.
				if(!(AnimalDistance >= 60)) 
				{
					// With HighestVersion the real shadow object and all its children are enabled;
					// otherwise only the simple shadow object's own active flag is set.
					if(HighestVersion) {MammothShadowRealObj[MamLoop].SetActiveRecursively(true);} else {MammothShadowObj[MamLoop].active = true;}
		    		// Whenever the real shadow object ends up active, its first child is put on
		    		// layer 14 on every call inside the 60-unit range.
		    		if(MammothShadowRealObj[MamLoop].active) { MammothShadowTrans[MamLoop].GetChild(0).gameObject.layer = 14;  }
		    	}
		    	
		    	// HitAhead is shared with the other three blocks, so it is cleared here before the
		    	// ocean test decides it for this mammoth; later it halves walking speed and turns
		    	// the heading by 0.5 degrees per call.
		    	HitAhead = false;
		    	
		    	//Actions
		    	if(MammothWalk[MamLoop] || MammothRun[MamLoop]) 
		    	{
		    		// Shake applies only while the mammoth walks or runs within 35 units and the
		    		// assassin's overall speed is under 0.2. The first qualifying call only starts
		    		// the shake and zeroes its counter; later calls set an intensity that falls
		    		// with distance, e.g. 20 units gives 0.025 - 0.002 = 0.023 and 34 units gives
		    		// 0.0216.
		    		if(!(AnimalDistance >= 35) && !(AssassinOverallSpeed >= 0.2f)) 
		    		{
			    		if(!CameraShake) 
			    		{ 
			    			CameraShake = true;
			    			CameraShakeCount = 0; 
							} 
							else 
							{ 
								CameraShakeIntensity = 0.025f - (AnimalDistance * 0.0001f);
							}
						}
						else
						{
							// Moving out of range or the assassin reaching speed 0.2 stops the
							// shake, so the next qualifying call starts it again with the counter
							// at zero.
							CameraShake = false;
						}
						
						// One step along the mammoth's local forward axis per call; MammothSpeed
						// is a distance per call, so 0.1 moves it 0.1 units each time this runs.
						Mammoth[MamLoop].position = Mammoth[MamLoop].position + (Mammoth[MamLoop].TransformDirection(Vector3.forward) * MammothSpeed[MamLoop]);
						
						// Set true on every call the mammoth walks or runs, then cleared if it
						// stands over ocean, which stops the chase step from steering it toward
						// the assassin.
						DinosaurFaceAssassin = true;
						
						//Track ocean layer | Not wrong order for this, don't change
						if (Physics.Raycast(Mammoth[MamLoop].position, -Vector3.up, out RayHitSomething, 10))
						{ 	   	
							//Is it ocean? | After land check for wrong order
							if(RayHitSomething.collider.tag == "Ocean") {
								// Ocean below counts as an obstacle: HitAhead makes a walking
								// mammoth slow to half walk speed and turns its heading away by
								// 0.5 degrees per call.
								HitAhead = true;
								DinosaurFaceAssassin = false; 
							}
							// Both Water and Ocean tags count as wet ground for the splash
							// effects, so ocean both blocks and splashes. The downward ray has no
							// layer mask and a 10-unit reach; if it hits nothing, neither splash
							// object is touched and both keep their previous state.
							if(RayHitSomething.collider.tag == "Water" || RayHitSomething.collider.tag == "Ocean") 
								{ 	
									
									// A moving mammoth shows the standing splash plus, only while
									// running, the moving splash; an idle one hides the moving
									// splash and keeps the standing one.
									if(!MammothIdle[MamLoop]) 
									{
										if(!MammothWaterSplashStanding.active) MammothWaterSplashStanding.SetActiveRecursively(true);

										if(MammothRun[MamLoop]) 
										{
											if(!MammothWaterSplashMove.active) MammothWaterSplashMove.SetActiveRecursively(true);
											
							   				// Splash height is the hit point's height plus 0.01,
							   				// since position.y minus hit distance gives the
							   				// surface y. For a mammoth at y 12.0 with a hit
							   				// distance of 2.4 the splash goes to 9.61; x and z
							   				// stay where the splash object already was.
							   				var MammothSplashMoveTransformPos = RayHitSomething.distance;
											MammothSplashMoveTransformPos = Mammoth[MamLoop].position.y - MammothSplashMoveTransformPos;
											MammothSplashMoveTransformPos = MammothSplashMoveTransformPos + 0.01f; 
											MammothSplashMoveTransform.position = new Vector3(MammothSplashMoveTransform.position.x, MammothSplashMoveTransformPos, MammothSplashMoveTransform.position.z);
										}
										
										// The standing splash follows the same surface-plus-0.01
										// rule as the moving one and is placed for walking and
										// running alike.
										var MammothSplashStandTransformPos = RayHitSomething.distance;
										MammothSplashStandTransformPos = Mammoth[MamLoop].position.y - MammothSplashStandTransformPos;
										MammothSplashStandTransformPos = MammothSplashStandTransformPos + 0.01f; //Icebit above
										MammothSplashStandTransform.position = new Vector3(MammothSplashStandTransform.position.x, MammothSplashStandTransformPos, MammothSplashStandTransform.position.z);
									} 
									else
									{
										if(MammothWaterSplashMove.active) MammothWaterSplashMove.SetActiveRecursively(false);
										
										if(!MammothWaterSplashStanding.active) MammothWaterSplashStanding.SetActiveRecursively(true);
										
										// Idle case repeats the standing splash height calculation
										// so the effect keeps tracking the water surface while the
										// mammoth stands still in it.
										var MammothSplashStandTransformOnceMore = RayHitSomething.distance;
										MammothSplashStandTransformOnceMore = Mammoth[MamLoop].position.y - MammothSplashStandTransformOnceMore;
										MammothSplashStandTransformOnceMore = MammothSplashStandTransformOnceMore + 0.01f; //Icebit above
										MammothSplashStandTransform.position = new Vector3(MammothSplashStandTransform.position.x, MammothSplashStandTransformOnceMore, MammothSplashStandTransform.position.z);	
									}
								}
							else
							{
								// Dry ground within 10 units switches off both splash effects.
								if(MammothWaterSplashMove.active) MammothWaterSplashMove.SetActiveRecursively(false);
								if(MammothWaterSplashStanding.active) MammothWaterSplashStanding.SetActiveRecursively(false);
							}
						}
						
						// Only reached while walking or running. A hurt mammoth loses 0.005 speed
						// per call until it is not above 0, so a speed of 0.1 stalls after 20
						// calls; once the MammothShot clip time passes 1.1 seconds it breaks into
						// a run at MammothRunSpeed and the hurt flag clears.
						if(MammothHurt[MamLoop]) 
						{
							if(!(MammothSpeed[MamLoop] <= 0)) { MammothSpeed[MamLoop] = MammothSpeed[MamLoop] - 0.005f; } else { MammothSpeed[MamLoop] = 0; }
							if(!(MammothAnimation[MamLoop]["MammothShot"].time <= 1.1f)) 
							{
								MammothSpeed[MamLoop] = MammothRunSpeed; 
								MammothAnimation[MamLoop].CrossFade("MammothRun");
								MammothHurt[MamLoop] = false;
							}
						}
						
						// Applied after the hurt step, so a walking mammoth over ocean ends the
						// call at half walk speed, e.g. a walk speed of 0.08 becomes 0.04.
						if(HitAhead && MammothWalk[MamLoop]) { MammothSpeed[MamLoop] = MammothWalkSpeed / 2; }
						
		    	}
		    	
		    	//AI
		    	
					if(!MammothRun[MamLoop]) 
					{
						// Outside running, transitions wait until the idle counter exceeds 100
						// calls; from then each call has a 1 in 800 chance, since Random.Range(0,
						// 800) returns 0 to 799 and only 75 triggers, so a switch takes about 800
						// further calls on average. The counter stops growing past 101 and is
						// reset only when a switch happens.
						if(MammothIdleCount[MamLoop] > 100) 
						{
							rndIntNo = Random.Range(0, 800);
							if(rndIntNo == 75) 
							{
								// Idle switches to walking; any other non-running state, walking
								// or no movement flag at all, switches to idle.
								if(MammothIdle[MamLoop]) 
								{
									MammothAnimation[MamLoop].CrossFade("MammothWalk");  
									MammothIdle[MamLoop] = false;
									MammothRun[MamLoop] = false;
									MammothWalk[MamLoop] = true;
									MammothSpeed[MamLoop] = MammothWalkSpeed;
									MammothIdleCount[MamLoop] = 0;
								} 
								else 
								{
									// Going idle ends camera shake because the mammoth stops
									// moving.
									CameraShake = false;
									MammothAnimation[MamLoop].CrossFade("MammothIdle");  
									MammothWalk[MamLoop] = false;
									MammothWalkLook[MamLoop] = false;
									MammothIdle[MamLoop] = true;
									MammothSpeed[MamLoop] = 0;
									MammothIdleCount[MamLoop] = 0;
									// Integer Random.Range excludes the upper bound, so this picks
									// 0, 1 or 2: 1 adds 0.02 degrees to MammothDirX per idle call,
									// 2 subtracts 0.02, and 0 keeps the heading.
									MammothChooseLeft[MamLoop] = Random.Range(0, 3);
								}
							}  
						}
						else {MammothIdleCount[MamLoop] = MammothIdleCount[MamLoop] + 1;}
					}
					
		    	// Running starts once the assassin is closer than this mammoth's attack distance,
		    	// drawn at respawn as an integer from 10 to 34; it is skipped while already
		    	// running and after AssassinDie is set.
		    	if(!(AnimalDistance >= MammothAttackDist[MamLoop]) && !MammothRun[MamLoop] && !AssassinDie) {MammothMakeRun();}
		    	
		    	// A running mammoth gives up once the assassin is farther than
		    	// AnimalSettleDistance, returning to walk speed and clearing attack and hurt. With
		    	// the settle distance above the attack distance this forms a band: for attack 20
		    	// and settle 40 it starts running inside 20 and keeps running until beyond 40.
		    	if(!(AnimalDistance <= AnimalSettleDistance) && MammothRun[MamLoop])
		    	{
		    		MammothAnimation[MamLoop].CrossFade("MammothWalk");  
					MammothRun[MamLoop] = false;
					MammothAttack[MamLoop] = false;
					MammothIdle[MamLoop] = false;
					MammothWalk[MamLoop] = true;	
					MammothHurt[MamLoop] = false;
					MammothSpeed[MamLoop] = MammothWalkSpeed;						
		    	}
		    	
		    	// A kill needs attack mode and the assassin within 5.75 units. The mammoth plays
		    	// its shot clip, stops and goes idle, blood is set up, and the assassin's death
		    	// depends on how they travel: the bike clip on the bike, the jeep clip while still
		    	// in the jeep, otherwise the assassin object is hidden and the mammoth's own kill
		    	// object is shown.
		    	if(!(AnimalDistance >= 5.75f) && MammothAttack[MamLoop] && !AssassinDie)
		    	{
		    		MammothAnimation[MamLoop].CrossFade("MammothShot");  
		    		MammothWalk[MamLoop] = false;
					MammothRun[MamLoop] = false;
					MammothIdle[MamLoop] = true;
					MammothAttack[MamLoop] = false;
					MammothHurt[MamLoop] = false;
					MammothSpeed[MamLoop] = 0;
					BloodSplashSetup();
					
					//If assassin's jeep or bike
					if(AssassinOnBike) { AssassinSubAnimation.CrossFade("AssassinBikeDie"); }
					else if (!AssassinOutofJeep)
					{ AssassinSubAnimation.CrossFade("AssassinJeepDie");	}
					else
					{
						//Append death here	
						AssassinObj.SetActiveRecursively(false);
						MammothAssassinKillObj.SetActiveRecursively(true);
					}
		    	}
		    	
		    	// An idle mammoth turns slowly in its chosen direction, then the heading is
		    	// wrapped: below 0 gains 360 and above 360 loses 360, so -0.02 becomes 359.98 and
		    	// 360.01 becomes 0.01.
		    	if(MammothIdle[MamLoop]) 
		    	{
		    		if(MammothChooseLeft[MamLoop] == 1) {MammothDirX[MamLoop] = MammothDirX[MamLoop] + 0.02f;}
					if(MammothChooseLeft[MamLoop] == 2) {MammothDirX[MamLoop] = MammothDirX[MamLoop] - 0.02f;}
					if(!(MammothDirX[MamLoop] >= 0)) {MammothDirX[MamLoop] = MammothDirX[MamLoop] + 360;}
					if(!(MammothDirX[MamLoop] <= 360)) {MammothDirX[MamLoop] = MammothDirX[MamLoop] - 360;}
		    	}
		    	
		    	// Over ocean the heading turns 0.5 degrees per call whatever the movement state,
		    	// so turning fully around takes 360 calls; the same wrap keeps it between 0 and
		    	// 360.
		    	if(HitAhead) 
				{ 
					MammothDirX[MamLoop] = MammothDirX[MamLoop] + 0.5f; 
					if(!(MammothDirX[MamLoop] >= 0)) {MammothDirX[MamLoop] = MammothDirX[MamLoop] + 360;}
					if(!(MammothDirX[MamLoop] <= 360)) {MammothDirX[MamLoop] = MammothDirX[MamLoop] - 360;}
				}

		    	//Preday
				if(MammothRun[MamLoop]) 
				{ 
					// AttackFocus is the lerp factor for the aim point: at 8 units or more it
					// moves an eighth of the remaining way to the assassin each call, and inside 8
					// units only 0.025 of it, e.g. a 4-unit gap closes by 0.1 per call, so turning
					// near the assassin is slower.
					if(!(AnimalDistance >= 8)) {MammothAttackFocus = 0.025f;} else {MammothAttackFocus = 0.125f;}
					
					// Steering happens only in attack mode and only when the ocean check left
					// DinosaurFaceAssassin set.
					if(MammothAttack[MamLoop] && DinosaurFaceAssassin) 
					{ 
						// The mammoth faces a trailing aim point rather than the assassin
						// directly, so its heading follows smoothly. The look-at helper's yaw is
						// copied into MammothDirX because the ground step rebuilds rotation from
						// MammothDirX and would otherwise turn the mammoth back.
						MammothFaceJeep[MamLoop].position = Vector3.Lerp(MammothFaceJeep[MamLoop].position, AssassinKillTransform.position, MammothAttackFocus);
						MammothLookAt[MamLoop].LookAt(MammothFaceJeep[MamLoop]); 
						MammothDirX[MamLoop] = MammothLookAt[MamLoop].eulerAngles.y; 				
						Mammoth[MamLoop].rotation = Quaternion.Euler(0, MammothLookAt[MamLoop].eulerAngles.y, 0); 
					}
				}
				
				//Things stay on ground - always at end
				if (Physics.Raycast(Mammoth[MamLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
				{ 	 
					// The ray hits only TerrainLayerMask layers within 20 units; with no hit,
					// height and tilt stay unchanged this call. Moving down by hit distance minus
					// 2.4 leaves the mammoth 2.4 units above the ground: a hit at 3.0 moves it
					// down 0.6, a hit at 1.9 moves it up 0.5. Translate with one argument works in
					// local space, so on a slope the move follows the mammoth's own down axis.
					distanceToGround = RayHitSomething.distance - 2.4f; //Offset
			   		Mammoth[MamLoop].Translate(-Vector3.up * distanceToGround);
			   		
			   		// GrdTilt is the rotation that carries world up onto the ground normal under
			   		// the mammoth.
			   		GrdTilt = Quaternion.FromToRotation(Vector3.up, RayHitSomething.normal);
					// The current rotation is saved in the shared TmpTrans before being
					// overwritten, because the blend below must start from the previous call's
					// orientation.
					TmpTrans.rotation = Mammoth[MamLoop].rotation;
			   		// Heading only, rebuilt from MammothDirX; this is why every turn above writes
			   		// MammothDirX rather than just rotating the transform.
			   		Mammoth[MamLoop].rotation = Quaternion.Euler(0, MammothDirX[MamLoop], 0); //Dinosaur Normal rotation without ground smooth yet

					// Blends from the saved rotation toward the heading tilted onto the ground by
					// Time.deltaTime times GrdSmooth, e.g. a 0.02 s frame with GrdSmooth 5 moves
					// 0.1 of the way each call.
					Mammoth[MamLoop].rotation = Quaternion.Slerp(TmpTrans.rotation, GrdTilt * Mammoth[MamLoop].rotation, Time.deltaTime * GrdSmooth);	//Ground smooth - Testing | Last then back abit you see
				}
				
			}
		    	
	    	//Dying
			if(!MammothDead[MamLoop] && MammothDying[MamLoop] && !MammothAnimation[MamLoop].isPlaying)
			{
				// Reached once the dying flag is set and the animation has stopped playing: the
				// mammoth is marked dead, both shadows are hidden, and the renderer switches to
				// the fade material at alpha 1 so the fade-out starts fully opaque.
				MammothDead[MamLoop] = true; 
				MammothDying[MamLoop] = false;
				MammothShadowObj[MamLoop].active = false;
				MammothShadowRealObj[MamLoop].SetActiveRecursively(false);
				MammothRenderer[MamLoop].material = FadeMammothMaterial[MamLoop];
				MammothFadeDead[MamLoop] = 1; 
				var DMammothFade = MammothFadeDead[MamLoop];
				// Material.color returns a struct, so the colour is copied to a local, its alpha
				// changed and written back; setting .a directly on the property would not compile.
				var DFadeMammothMat = FadeMammothMaterial[MamLoop].color;
				DFadeMammothMat.a = DMammothFade;
				FadeMammothMaterial[MamLoop].color = DFadeMammothMat;   
			}
			// Each call while dead and still rendered lowers alpha by 0.01, so the fade from 1
			// lasts about 100 calls.
			if(MammothDead[MamLoop] && MammothRenderer[MamLoop].enabled) 
			{
		   		if(!(MammothFadeDead[MamLoop] <= 0)) {MammothFadeDead[MamLoop] = MammothFadeDead[MamLoop] - 0.01f;}
				var MammothFade = MammothFadeDead[MamLoop];
				var FadeMammothMat = FadeMammothMaterial[MamLoop].color;
				FadeMammothMat.a = MammothFade;
				FadeMammothMaterial[MamLoop].color = FadeMammothMat;   
		
		
		   		// Respawn begins once alpha is 0 or below: the hit count and every state flag are
		   		// reset, the renderer, shadow and collider are enabled again, and the mammoth
		   		// starts walking at walk speed with no idle turn. MammothFadeDead stays near 0, so
		   		// the fade-in block below takes over on later calls.
		   		if(!(FadeMammothMaterial[MamLoop].color.a > 0)) 
		   		{
		   			MammothHitCount[MamLoop] = 0;
		   			MammothRenderer[MamLoop].enabled = true;
		   			if(HighestVersion) {MammothShadowRealObj[MamLoop].active = true;} else {MammothShadowObj[MamLoop].active = true;}	
		   			MammothColObj[MamLoop].active = true;
		   			MammothWalk[MamLoop] = false;
					MammothRun[MamLoop] = false;
					MammothIdle[MamLoop] = false;
					MammothWalkLook[MamLoop] = false;
					MammothRunLeap[MamLoop] = false;
					MammothAttack[MamLoop] = false;
					MammothHurt[MamLoop] = false;
					MammothDying[MamLoop] = false; 
					MammothDead[MamLoop] = false; 
					
					MammothSpeed[MamLoop] = MammothWalkSpeed;
					MammothChooseLeft[MamLoop] = 0; 
					MammothAnimation[MamLoop].Play("MammothWalk");
					MammothWalk[MamLoop] = true;
					
					//Spawn
					MammothAttackDist[MamLoop] = Random.Range(10,35);
					// Integer Random.Range(10,35) gives an attack distance from 10 to 34. The
					// spawn index runs from 0 to IceAgeSpawnMax - 1, so IceAgeSpawnMax must not
					// exceed the length of IceAgeSpawnTransform.
					rndIntNo = Random.Range(0,IceAgeSpawnMax);
					Mammoth[MamLoop].position = IceAgeSpawnTransform[rndIntNo].position;
					
					// Redraws spawn points until one lies at least 50 units from the assassin; the
					// loop ends only if some spawn point meets that distance.
					while(Vector3.Distance(Mammoth[MamLoop].position, AssassinKillTransform.position) < 50)
					{
						rndIntNo = Random.Range(0,IceAgeSpawnMax);
						Mammoth[MamLoop].position = IceAgeSpawnTransform[rndIntNo].position;
					}
					
					// The spawn position is then offset by up to 6 units on x and on z
					// independently, placing the mammoth inside a 12 by 12 square around the
					// chosen point.
					var MammothPosX = Mammoth[MamLoop].position.x + Random.Range(-6f,6f);
					Mammoth[MamLoop].position = new Vector3(MammothPosX, Mammoth[MamLoop].position.y, Mammoth[MamLoop].position.z);
					
					var MammothPosZ = Mammoth[MamLoop].position.z + Random.Range(-6f,6f);
					Mammoth[MamLoop].position = new Vector3(Mammoth[MamLoop].position.x, Mammoth[MamLoop].position.y, MammothPosZ);
					
					 			// The shared x takes the current yaw and y the current pitch; the
					 			// new heading adds a random 0 to 360 degrees to the yaw, so
					 			// MammothDirX can reach up to 720 and is wrapped only by the idle
					 			// or ocean turning steps.
					 			var ChMammothcurAngle = Mammoth[MamLoop].eulerAngles;
								x = ChMammothcurAngle.y;
								y = ChMammothcurAngle.x;
								x += Random.Range(0f, 360f);
								MammothDirX[MamLoop] = x;	
						var ChMammothdefAngles = Quaternion.Euler(y, x, 0);  
						Mammoth[MamLoop].rotation = ChMammothdefAngles;  
				}
			}
			
						//Not fading or dead - default
			if(!MammothDead[MamLoop] && !MammothDying[MamLoop] && !(MammothFadeDead[MamLoop] >= 1)) 
			{
				//Dinosaur non-dead move
				Mammoth[MamLoop].position = Mammoth[MamLoop].position + (Mammoth[MamLoop].TransformDirection(Vector3.forward) * MammothSpeed[MamLoop]);
				
				//Things stay on ground
				if (Physics.Raycast(Mammoth[MamLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
				{ 
					// While fading in the mammoth still moves along its forward axis by its speed
					// and is held 2.4 units above terrain, but without the tilt blend used in the
					// active branch.
					distanceToGround = RayHitSomething.distance - 2.4f; //Offset
			   		Mammoth[MamLoop].Translate(-Vector3.up * distanceToGround);
			   	}
				
		   		// Alpha rises by 0.05 per call, so from 0 it reaches 1 in about 20 calls; once the
		   		// material alpha is at least 1 the normal MammothMaterial is restored, and on the
		   		// next call the active branch takes over because MammothFadeDead is no longer
		   		// below 1.
		   		if(!(MammothFadeDead[MamLoop] >= 1)) {MammothFadeDead[MamLoop] = MammothFadeDead[MamLoop] + 0.050f;}  
				var MammothFadeOMat = MammothFadeDead[MamLoop];
				var FadeMammothOMat = FadeMammothMaterial[MamLoop].color;
				FadeMammothOMat.a = MammothFadeOMat;
				FadeMammothMaterial[MamLoop].color = FadeMammothOMat; 
				
				if(!(FadeMammothMaterial[MamLoop].color.a < 1)) {MammothRenderer[MamLoop].material = MammothMaterial;}
			}
			
			
		} //Mammoth inactive if else
		else{if(HighestVersion) { MammothShadowRealObj[0].SetActiveRecursively(false); } else MammothShadowObj[0].active = false;}
		

		
		
		// AnimalDistance is shared with the mammoth block and is overwritten here for the first
		// megaloceros, so nothing below uses the mammoth's value.
		AnimalDistance = Vector3.Distance(Megaloceros[0].position, AssassinKillTransform.position); 
		
		
		// Meeeeeeeeeeeeggggggggggggaaaaaaaaaaaalllllllllllllllloooooooooooooooooocccccccccccccccceeeeeeeeeeeeeeerrrrrrrrrrrrrrrrrrrrrrrrroooooooooooooooooosssssssssssssssssss
		if(!(AnimalDistance >= AnimalActiveDistance) && MegalocerosOn) 
		{
			// Only the first megaloceros is driven; every MegLoop-indexed access in this block
			// reads element 0.
			MegLoop=0;
		
			//Creature | Active
			if(!MegalocerosDead[MegLoop] && !MegalocerosDying[MegLoop] && !(MegalocerosFadeDead[MegLoop] < 1)) 
			{
				
				// Same shadow rule as the mammoth: within 60 units the shadow is turned on each
				// call, and between 60 units and the active distance it stays as it was.
				if(!(AnimalDistance >= 60)) 
				{
					if(HighestVersion) {MegalocerosShadowRealObj[MegLoop].SetActiveRecursively(true);} else {MegalocerosShadowObj[MegLoop].active = true;}
		    		if(MegalocerosShadowRealObj[MegLoop].active) { MegalocerosShadowTrans[MegLoop].GetChild(0).gameObject.layer = 14;  }
		    	}
		    	
		    	// Cleared for this megaloceros; unlike the mammoth, walking or running here causes
		    	// no camera shake.
		    	HitAhead = false;
		    	
		    	//Actions
		    	if(MegalocerosWalk[MegLoop] || MegalocerosRun[MegLoop]) 
		    	{
						
						// One forward step of MegalocerosSpeed per call while walking or running.
						Megaloceros[MegLoop].position = Megaloceros[MegLoop].position + (Megaloceros[MegLoop].TransformDirection(Vector3.forward) * MegalocerosSpeed[MegLoop]);
						
						DinosaurFaceAssassin = true;
						
						//Track ocean layer | Not wrong order for this, don't change
						if (Physics.Raycast(Megaloceros[MegLoop].position, -Vector3.up, out RayHitSomething, 10))
						{ 	   	
							//Is it ocean? | After land check for wrong order
							if(RayHitSomething.collider.tag == "Ocean") {
								// Ocean below marks an obstacle, slowing a walking megaloceros to
								// half walk speed and stopping it from steering toward the
								// assassin.
								HitAhead = true;
								DinosaurFaceAssassin = false; 
							}
							// Water and Ocean both count as wet ground; a miss of the unmasked
							// 10-unit ray leaves both splash objects as they were.
							if(RayHitSomething.collider.tag == "Water" || RayHitSomething.collider.tag == "Ocean") 
								{ 	
									
									if(!MegalocerosIdle[MegLoop]) 
									{
										if(!MegalocerosWaterSplashStanding.active) MegalocerosWaterSplashStanding.SetActiveRecursively(true);

										// The moving splash appears only while running; walking
										// shows just the standing splash.
										if(MegalocerosRun[MegLoop]) 
										{
											if(!MegalocerosWaterSplashMove.active) MegalocerosWaterSplashMove.SetActiveRecursively(true);
											
							   				// Surface height plus 0.01, e.g. y 8.0 with a hit
							   				// distance of 1.3 gives 6.71; only the splash object's
							   				// y changes.
							   				var MegalocerosSplashMoveTransformPos = RayHitSomething.distance;
											MegalocerosSplashMoveTransformPos = Megaloceros[MegLoop].position.y - MegalocerosSplashMoveTransformPos;
											MegalocerosSplashMoveTransformPos = MegalocerosSplashMoveTransformPos + 0.01f; 
											MegalocerosSplashMoveTransform.position = new Vector3(MegalocerosSplashMoveTransform.position.x, MegalocerosSplashMoveTransformPos, MegalocerosSplashMoveTransform.position.z);
										}
										
										// The standing splash is set on the same surface-plus-0.01
										// height for both walking and running.
										var MegalocerosSplashStandTransformPos = RayHitSomething.distance;
										MegalocerosSplashStandTransformPos = Megaloceros[MegLoop].position.y - MegalocerosSplashStandTransformPos;
										MegalocerosSplashStandTransformPos = MegalocerosSplashStandTransformPos + 0.01f; //Icebit above
										MegalocerosSplashStandTransform.position = new Vector3(MegalocerosSplashStandTransform.position.x, MegalocerosSplashStandTransformPos, MegalocerosSplashStandTransform.position.z);
									} 
									else
									{
										if(MegalocerosWaterSplashMove.active) MegalocerosWaterSplashMove.SetActiveRecursively(false);
										
										if(!MegalocerosWaterSplashStanding.active) MegalocerosWaterSplashStanding.SetActiveRecursively(true);
										
										// An idle megaloceros keeps only the standing splash,
										// still repositioned to the surface each call.
										var MegalocerosSplashStandTransformOnceMore = RayHitSomething.distance;
										MegalocerosSplashStandTransformOnceMore = Megaloceros[MegLoop].position.y - MegalocerosSplashStandTransformOnceMore;
										MegalocerosSplashStandTransformOnceMore = MegalocerosSplashStandTransformOnceMore + 0.01f; //Icebit above
										MegalocerosSplashStandTransform.position = new Vector3(MegalocerosSplashStandTransform.position.x, MegalocerosSplashStandTransformOnceMore, MegalocerosSplashStandTransform.position.z);	
									}
								}
							else
							{
								// Dry ground within 10 units turns both splash effects off.
								if(MegalocerosWaterSplashMove.active) MegalocerosWaterSplashMove.SetActiveRecursively(false);
								if(MegalocerosWaterSplashStanding.active) MegalocerosWaterSplashStanding.SetActiveRecursively(false);
							}
						}
						
						if(MegalocerosHurt[MegLoop]) 
						{
							// While hurt, speed drains by 0.005 per call until it is not above 0;
							// after the MegalocerosShot clip passes 1.1 seconds the megaloceros
							// runs at MegalocerosRunSpeed and the hurt flag clears.
							if(!(MegalocerosSpeed[MegLoop] <= 0)) { MegalocerosSpeed[MegLoop] = MegalocerosSpeed[MegLoop] - 0.005f; } else { MegalocerosSpeed[MegLoop] = 0; }
							if(!(MegalocerosAnimation[MegLoop]["MegalocerosShot"].time <= 1.1f)) 
							{
								MegalocerosSpeed[MegLoop] = MegalocerosRunSpeed; 
								MegalocerosAnimation[MegLoop].CrossFade("MegalocerosRun");
								MegalocerosHurt[MegLoop] = false;
							}
						}
						
						// Runs after the hurt step, so a walking megaloceros over ocean ends at
						// half walk speed, e.g. 0.06 becomes 0.03.
						if(HitAhead && MegalocerosWalk[MegLoop]) { MegalocerosSpeed[MegLoop] = MegalocerosWalkSpeed / 2; }
						
		    	}
		    	
		    	//AI
		    	
					if(!MegalocerosRun[MegLoop]) 
					{
						// The idle counter must pass 100 calls, then each call has a 1 in 800
						// chance to toggle between idle and walking; the counter is not increased
						// past 101.
						if(MegalocerosIdleCount[MegLoop] > 100) 
						{
							rndIntNo = Random.Range(0, 800);
							if(rndIntNo == 75) 
							{
								if(MegalocerosIdle[MegLoop]) 
								{
									MegalocerosAnimation[MegLoop].CrossFade("MegalocerosWalk");  
									MegalocerosIdle[MegLoop] = false;
									MegalocerosRun[MegLoop] = false; 
									MegalocerosWalk[MegLoop] = true;
									MegalocerosSpeed[MegLoop] = MegalocerosWalkSpeed;
									MegalocerosIdleCount[MegLoop] = 0;
								} 
								else 
								{
									// Going idle picks a turn direction of 0, 1 or 2 for the slow
									// idle rotation below.
									MegalocerosAnimation[MegLoop].CrossFade("MegalocerosIdle");  
									MegalocerosWalk[MegLoop] = false;
									MegalocerosWalkLook[MegLoop] = false;
									MegalocerosIdle[MegLoop] = true;
									MegalocerosSpeed[MegLoop] = 0;
									MegalocerosIdleCount[MegLoop] = 0;
									MegalocerosChooseLeft[MegLoop] = Random.Range(0, 3);
								}
							}  
						}
						else {MegalocerosIdleCount[MegLoop] = MegalocerosIdleCount[MegLoop] + 1;}
					}
					
		    	// Running starts once the assassin is inside this megaloceros's attack distance,
		    	// an integer from 10 to 34 picked at respawn.
		    	if(!(AnimalDistance >= MegalocerosAttackDist[MegLoop]) && !MegalocerosRun[MegLoop]) {MegalocerosMakeRun();}
		    	
		    	// Beyond AnimalSettleDistance a running megaloceros drops back to walking at walk
		    	// speed with attack and hurt cleared; MegalocerosCharge is left as it is.
		    	if(!(AnimalDistance <= AnimalSettleDistance) && MegalocerosRun[MegLoop])
		    	{
		    		MegalocerosAnimation[MegLoop].CrossFade("MegalocerosWalk");  
					MegalocerosRun[MegLoop] = false;
					MegalocerosAttack[MegLoop] = false;
					MegalocerosIdle[MegLoop] = false;
					MegalocerosWalk[MegLoop] = true;	
					MegalocerosHurt[MegLoop] = false;
					MegalocerosSpeed[MegLoop] = MegalocerosWalkSpeed;						
		    	}
		    	
		    	// Within 10 units the charge clip is cross-faded in once; MegalocerosCharge then
		    	// blocks repeats until a kill or respawn clears it.
		    	if(!(AnimalDistance >= 10) && !MegalocerosCharge[MegLoop] && !AssassinDie) 
		    	{
		    		MegalocerosCharge[MegLoop] = true;
		    		MegalocerosAnimation[MegLoop].CrossFade("MegalocerosAttack");
		    	}
		    	
		    	// A kill needs attack mode and the assassin within 2.5 units; the megaloceros
		    	// stops, goes idle and clears its charge flag, and the assassin's death follows
		    	// the same bike, jeep or on-foot choice as the mammoth, showing the megaloceros
		    	// kill object on foot.
		    	if(!(AnimalDistance >= 2.5f) && MegalocerosAttack[MegLoop] && !AssassinDie)
		    	{
		    		
		    		MegalocerosWalk[MegLoop] = false;
					MegalocerosRun[MegLoop] = false;
					MegalocerosIdle[MegLoop] = true;
					MegalocerosAttack[MegLoop] = false;
					MegalocerosHurt[MegLoop] = false;
					MegalocerosCharge[MegLoop] = false;
					MegalocerosSpeed[MegLoop] = 0;
					BloodSplashSetup();
					
					//If assassin's jeep or bike
					if(AssassinOnBike) { AssassinSubAnimation.CrossFade("AssassinBikeDie"); }
					else if (!AssassinOutofJeep)
					{ AssassinSubAnimation.CrossFade("AssassinJeepDie");	}
					else
					{
						//Append death here	
						AssassinObj.SetActiveRecursively(false);
						MegalocerosAssassinKillObj.SetActiveRecursively(true);
					}
					
					
		    	}
		    	
		    	// Idle turning by 0.02 degrees per call in the chosen direction, wrapped back into
		    	// 0 to 360.
		    	if(MegalocerosIdle[MegLoop]) 
		    	{
		    		if(MegalocerosChooseLeft[MegLoop] == 1) {MegalocerosDirX[MegLoop] = MegalocerosDirX[MegLoop] + 0.02f;}
					if(MegalocerosChooseLeft[MegLoop] == 2) {MegalocerosDirX[MegLoop] = MegalocerosDirX[MegLoop] - 0.02f;}
					if(!(MegalocerosDirX[MegLoop] >= 0)) {MegalocerosDirX[MegLoop] = MegalocerosDirX[MegLoop] + 360;}
					if(!(MegalocerosDirX[MegLoop] <= 360)) {MegalocerosDirX[MegLoop] = MegalocerosDirX[MegLoop] - 360;}
		    	}
		    	
		    	// Over ocean the heading turns 0.5 degrees per call, about 360 calls for a full
		    	// about-turn.
		    	if(HitAhead) 
				{ 
					MegalocerosDirX[MegLoop] = MegalocerosDirX[MegLoop] + 0.5f; 
					if(!(MegalocerosDirX[MegLoop] >= 0)) {MegalocerosDirX[MegLoop] = MegalocerosDirX[MegLoop] + 360;}
					if(!(MegalocerosDirX[MegLoop] <= 360)) {MegalocerosDirX[MegLoop] = MegalocerosDirX[MegLoop] - 360;}
				}

		    	//Preday
				if(MegalocerosRun[MegLoop]) 
				{ 
					// Lerp factor for the aim point: 0.125 at 8 units or more, 0.025 closer in, so
					// a 2-unit gap closes by only 0.05 per call.
					if(!(AnimalDistance >= 8)) {MegalocerosAttackFocus = 0.025f;} else {MegalocerosAttackFocus = 0.125f;}
					
					if(MegalocerosAttack[MegLoop] && DinosaurFaceAssassin) 
					{ 
						// The aim point trails toward the assassin and the look-at yaw is copied
						// into MegalocerosDirX so the ground step keeps this heading.
						MegalocerosFaceJeep[MegLoop].position = Vector3.Lerp(MegalocerosFaceJeep[MegLoop].position, AssassinKillTransform.position, MegalocerosAttackFocus);
						MegalocerosLookAt[MegLoop].LookAt(MegalocerosFaceJeep[MegLoop]); 
						MegalocerosDirX[MegLoop] = MegalocerosLookAt[MegLoop].eulerAngles.y; 				
						Megaloceros[MegLoop].rotation = Quaternion.Euler(0, MegalocerosLookAt[MegLoop].eulerAngles.y, 0); 
					}
				}
				
				//Things stay on ground - always at end
				if (Physics.Raycast(Megaloceros[MegLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
				{ 	 
					// Holds the megaloceros 1.3 units above terrain, lower than the mammoth's 2.4:
					// a hit at 2.0 moves it down 0.7. No terrain within 20 units leaves height and
					// tilt unchanged.
					distanceToGround = RayHitSomething.distance - 1.3f; //Offset
			   		Megaloceros[MegLoop].Translate(-Vector3.up * distanceToGround);
			   		
			   		GrdTilt = Quaternion.FromToRotation(Vector3.up, RayHitSomething.normal);
					// The previous rotation is saved before the heading-only rotation replaces it,
					// so the tilt blend starts from last call's orientation.
					TmpTrans.rotation = Megaloceros[MegLoop].rotation;
			   		Megaloceros[MegLoop].rotation = Quaternion.Euler(0, MegalocerosDirX[MegLoop], 0); //Dinosaur Normal rotation without ground smooth yet

					Megaloceros[MegLoop].rotation = Quaternion.Slerp(TmpTrans.rotation, GrdTilt * Megaloceros[MegLoop].rotation, Time.deltaTime * GrdSmooth);	//Ground smooth - Testing | Last then back abit you see
				}
				
			}
		    	
	    	//Dying
			if(!MegalocerosDead[MegLoop] && MegalocerosDying[MegLoop] && !MegalocerosAnimation[MegLoop].isPlaying)
			{
				// Once the dying animation has finished the megaloceros is marked dead, shadows
				// are hidden and the fade material is set to alpha 1.
				MegalocerosDead[MegLoop] = true; 
				MegalocerosDying[MegLoop] = false;
				MegalocerosShadowObj[MegLoop].active = false;
				MegalocerosShadowRealObj[MegLoop].SetActiveRecursively(false);
				MegalocerosRenderer[MegLoop].material = FadeMegalocerosMaterial[MegLoop];
				MegalocerosFadeDead[MegLoop] = 1; 
				var DMegalocerosFade = MegalocerosFadeDead[MegLoop];
				var DFadeMegalocerosMat = FadeMegalocerosMaterial[MegLoop].color;
				DFadeMegalocerosMat.a = DMegalocerosFade;
				FadeMegalocerosMaterial[MegLoop].color = DFadeMegalocerosMat;   
			}
			if(MegalocerosDead[MegLoop] && MegalocerosRenderer[MegLoop].enabled) 
			{
		   		// Alpha drops by 0.01 per call while dead and rendered, about 100 calls from
		   		// opaque to clear.
		   		if(!(MegalocerosFadeDead[MegLoop] <= 0)) {MegalocerosFadeDead[MegLoop] = MegalocerosFadeDead[MegLoop] - 0.01f;}
				var MegalocerosFade = MegalocerosFadeDead[MegLoop];
				var FadeMegalocerosMat = FadeMegalocerosMaterial[MegLoop].color;
				FadeMegalocerosMat.a = MegalocerosFade;
				FadeMegalocerosMaterial[MegLoop].color = FadeMegalocerosMat;   
		
		
		   		// At alpha 0 or below every state flag, including MegalocerosCharge, is reset, the
		   		// renderer, shadow and collider are enabled, and the megaloceros restarts walking
		   		// at walk speed.
		   		if(!(FadeMegalocerosMaterial[MegLoop].color.a > 0)) 
		   		{
		   			MegalocerosHitCount[MegLoop] = 0;
		   			MegalocerosRenderer[MegLoop].enabled = true;
		   			if(HighestVersion) {MegalocerosShadowRealObj[MegLoop].active = true;} else {MegalocerosShadowObj[MegLoop].active = true;}	
		   			MegalocerosColObj[MegLoop].active = true;
		   			MegalocerosWalk[MegLoop] = false;
					MegalocerosRun[MegLoop] = false;
					MegalocerosIdle[MegLoop] = false;
					MegalocerosWalkLook[MegLoop] = false;
					MegalocerosRunLeap[MegLoop] = false;
					MegalocerosAttack[MegLoop] = false;
					MegalocerosHurt[MegLoop] = false;
					MegalocerosCharge[MegLoop] = false;
					MegalocerosDying[MegLoop] = false; 
					MegalocerosDead[MegLoop] = false; 
					
					MegalocerosSpeed[MegLoop] = MegalocerosWalkSpeed;
					MegalocerosChooseLeft[MegLoop] = 0; 
					MegalocerosAnimation[MegLoop].Play("MegalocerosWalk");
					MegalocerosWalk[MegLoop] = true;
					
					//Spawn
					MegalocerosAttackDist[MegLoop] = Random.Range(10,35);
					// New attack distance from 10 to 34, then a spawn point from index 0 to
					// IceAgeSpawnMax - 1.
					rndIntNo = Random.Range(0,IceAgeSpawnMax);
					Megaloceros[MegLoop].position = IceAgeSpawnTransform[rndIntNo].position;
					
					// Keeps redrawing until the spawn point is at least 50 units from the
					// assassin; this needs at least one such point to end.
					while(Vector3.Distance(Megaloceros[MegLoop].position, AssassinKillTransform.position) < 50)
					{
						rndIntNo = Random.Range(0,IceAgeSpawnMax);
						Megaloceros[MegLoop].position = IceAgeSpawnTransform[rndIntNo].position;
					}
					
					// Random offset of up to 6 units on x and z around the chosen spawn point.
					var MegalocerosPosX = Megaloceros[MegLoop].position.x + Random.Range(-6f,6f);
					Megaloceros[MegLoop].position = new Vector3(MegalocerosPosX, Megaloceros[MegLoop].position.y, Megaloceros[MegLoop].position.z);
					
					var MegalocerosPosZ = Megaloceros[MegLoop].position.z + Random.Range(-6f,6f);
					Megaloceros[MegLoop].position = new Vector3(Megaloceros[MegLoop].position.x, Megaloceros[MegLoop].position.y, MegalocerosPosZ);
					
					 			// New heading is the current yaw plus a random 0 to 360 degrees,
					 			// with the current pitch kept; the result is stored in
					 			// MegalocerosDirX for the ground step.
					 			var ChMegalocerosCurAngle = Megaloceros[MegLoop].eulerAngles;
								x = ChMegalocerosCurAngle.y;
								y = ChMegalocerosCurAngle.x;
								x += Random.Range(0f, 360f);
								MegalocerosDirX[MegLoop] = x;	
						var ChMegalocerosDefAngles = Quaternion.Euler(y, x, 0);  
						Megaloceros[MegLoop].rotation = ChMegalocerosDefAngles;  
				}
			}
			
						//Not fading or dead - default
			if(!MegalocerosDead[MegLoop] && !MegalocerosDying[MegLoop] && !(MegalocerosFadeDead[MegLoop] >= 1)) 
			{
				//Dinosaur non-dead move
				Megaloceros[MegLoop].position = Megaloceros[MegLoop].position + (Megaloceros[MegLoop].TransformDirection(-Vector3.forward) * MegalocerosSpeed[MegLoop]);
				
				//Things stay on ground
				if (Physics.Raycast(Megaloceros[MegLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
				{ 
					// While fading in the megaloceros is held 1.3 units above terrain without the
					// tilt blend.
					distanceToGround = RayHitSomething.distance - 1.3f; //Offset
			   		Megaloceros[MegLoop].Translate(-Vector3.up * distanceToGround);
			   	}
				
		   		// Alpha climbs 0.05 per call, about 20 calls to opaque, after which the normal
		   		// MegalocerosMaterial returns and the active branch resumes on the next call.
		   		if(!(MegalocerosFadeDead[MegLoop] >= 1)) {MegalocerosFadeDead[MegLoop] = MegalocerosFadeDead[MegLoop] + 0.050f;}  
				var MegalocerosFadeOMat = MegalocerosFadeDead[MegLoop];
				var FadeMegalocerosOMat = FadeMegalocerosMaterial[MegLoop].color;
				FadeMegalocerosOMat.a = MegalocerosFadeOMat;
				FadeMegalocerosMaterial[MegLoop].color = FadeMegalocerosOMat; 
				
				if(!(FadeMegalocerosMaterial[MegLoop].color.a < 1)) {MegalocerosRenderer[MegLoop].material = MegalocerosMaterial;}
			}
			
			
		} //Megaloceros inactive if else
		else{if(HighestVersion) { MegalocerosShadowRealObj[0].SetActiveRecursively(false); } else MegalocerosShadowObj[0].active = false;}
				
		
		
		
		
		// AnimalDistance is overwritten again, now for the first sabertooth.
		AnimalDistance = Vector3.Distance(Sabertooth[0].position, AssassinKillTransform.position); 
		
		
		// Sssssssssssssaaaaaaaaaaaaabbbbbbbbbbbbeeeeeeeeeeeeeeeerrrrrrrrrrrrrtttttttttttttooooooooooooooooooooooooootttttttttttttttttttttttttttttttttttttooooooooooooooooooooo 
		if(!(AnimalDistance >= AnimalActiveDistance) && SabertoothOn) 
		{
			// Only element 0 of the sabertooth arrays is driven.
			SabLoop=0;
		
			//Creature | Active
			if(!SabertoothDead[SabLoop] && !SabertoothDying[SabLoop] && !(SabertoothFadeDead[SabLoop] < 1)) 
			{
				
				// Within 60 units the shadow is switched on; farther out it keeps its previous
				// state until the creature leaves AnimalActiveDistance.
				if(!(AnimalDistance >= 60)) 
				{
					if(HighestVersion) {SabertoothShadowRealObj[SabLoop].SetActiveRecursively(true);} else {SabertoothShadowObj[SabLoop].active = true;}
		    		if(SabertoothShadowRealObj[SabLoop].active) { SabertoothShadowTrans[SabLoop].GetChild(0).gameObject.layer = 14;  }
		    	}
		    	
		    	// Cleared so this sabertooth's ocean test sets it afresh.
		    	HitAhead = false;
		    	
		    	//Actions
		    	if(SabertoothWalk[SabLoop] || SabertoothRun[SabLoop]) 
		    	{
		    		// The sabertooth accelerates instead of jumping to speed: 0.001 per call until
		    		// it reaches walk or run speed, so going from 0 to a walk speed of 0.05 takes
		    		// 50 calls. The last step can pass the limit by less than 0.001.
		    		if(SabertoothWalk[SabLoop] && !(SabertoothSpeed[SabLoop] >= SabertoothWalkSpeed)) {SabertoothSpeed[SabLoop] = SabertoothSpeed[SabLoop] + 0.001f;}
		    		if(SabertoothRun[SabLoop] && !(SabertoothSpeed[SabLoop] >= SabertoothRunSpeed)) {SabertoothSpeed[SabLoop] = SabertoothSpeed[SabLoop] + 0.001f;}
		    		
						// Forward step at the current, possibly still rising, speed.
						Sabertooth[SabLoop].position = Sabertooth[SabLoop].position + (Sabertooth[SabLoop].TransformDirection(Vector3.forward) * SabertoothSpeed[SabLoop]);
						
						DinosaurFaceAssassin = true;
						
						//Track ocean layer | Not wrong order for this, don't change
						if (Physics.Raycast(Sabertooth[SabLoop].position, -Vector3.up, out RayHitSomething, 10))
						{ 	   	
							//Is it ocean? | After land check for wrong order
							if(RayHitSomething.collider.tag == "Ocean") {
								// Ocean below blocks the sabertooth and stops it facing the
								// assassin.
								HitAhead = true;
								DinosaurFaceAssassin = false; 
							}
							if(RayHitSomething.collider.tag == "Water" || RayHitSomething.collider.tag == "Ocean") 
								{ 	
									
									if(!SabertoothIdle[SabLoop]) 
									{
										// Standing splash shows whenever the sabertooth moves
										// through water; the moving splash is added only while
										// running.
										if(!SabertoothWaterSplashStanding.active) SabertoothWaterSplashStanding.SetActiveRecursively(true);

										if(SabertoothRun[SabLoop]) 
										{
											if(!SabertoothWaterSplashMove.active) SabertoothWaterSplashMove.SetActiveRecursively(true);
											
							   				// Surface height plus 0.01, e.g. y 5.0 and hit
							   				// distance 0.82 place the splash at 4.19.
							   				var SabertoothSplashMoveTransformPos = RayHitSomething.distance;
											SabertoothSplashMoveTransformPos = Sabertooth[SabLoop].position.y - SabertoothSplashMoveTransformPos;
											SabertoothSplashMoveTransformPos = SabertoothSplashMoveTransformPos + 0.01f; 
											SabertoothSplashMoveTransform.position = new Vector3(SabertoothSplashMoveTransform.position.x, SabertoothSplashMoveTransformPos, SabertoothSplashMoveTransform.position.z);
										}
										
										// The standing splash is placed at the same
										// surface-plus-0.01 height.
										var SabertoothSplashStandTransformPos = RayHitSomething.distance;
										SabertoothSplashStandTransformPos = Sabertooth[SabLoop].position.y - SabertoothSplashStandTransformPos;
										SabertoothSplashStandTransformPos = SabertoothSplashStandTransformPos + 0.01f; //Icebit above
										SabertoothSplashStandTransform.position = new Vector3(SabertoothSplashStandTransform.position.x, SabertoothSplashStandTransformPos, SabertoothSplashStandTransform.position.z);
									} 
									else
									{
										if(SabertoothWaterSplashMove.active) SabertoothWaterSplashMove.SetActiveRecursively(false);
										
										if(!SabertoothWaterSplashStanding.active) SabertoothWaterSplashStanding.SetActiveRecursively(true);
										
										// An idle sabertooth in water keeps only the standing
										// splash at the surface.
										var SabertoothSplashStandTransformOnceMore = RayHitSomething.distance;
										SabertoothSplashStandTransformOnceMore = Sabertooth[SabLoop].position.y - SabertoothSplashStandTransformOnceMore;
										SabertoothSplashStandTransformOnceMore = SabertoothSplashStandTransformOnceMore + 0.01f; //Icebit above
										SabertoothSplashStandTransform.position = new Vector3(SabertoothSplashStandTransform.position.x, SabertoothSplashStandTransformOnceMore, SabertoothSplashStandTransform.position.z);	
									}
								}
							else
							{
								// Both splashes turn off over dry ground within 10 units.
								if(SabertoothWaterSplashMove.active) SabertoothWaterSplashMove.SetActiveRecursively(false);
								if(SabertoothWaterSplashStanding.active) SabertoothWaterSplashStanding.SetActiveRecursively(false);
							}
						}
						
						// There is no hurt handling for the sabertooth here. Over ocean while
						// walking, each call the acceleration step adds 0.001 and this line sets
						// speed back to half walk speed, so it holds there; off the ocean it
						// climbs back by 0.001 per call.
						if(HitAhead && SabertoothWalk[SabLoop]) { SabertoothSpeed[SabLoop] = SabertoothWalkSpeed / 2; }
						
		    	}
		    	
		    	//AI
		    	
					if(!SabertoothRun[SabLoop]) 
					{
						// After more than 100 calls, each call has a 1 in 800 chance to toggle
						// between idle and walking.
						if(SabertoothIdleCount[SabLoop] > 100) 
						{
							rndIntNo = Random.Range(0, 800);
							if(rndIntNo == 75) 
							{
								if(SabertoothIdle[SabLoop]) 
								{
									SabertoothAnimation[SabLoop].CrossFade("SabertoothWalk");  
									SabertoothIdle[SabLoop] = false;
									SabertoothRun[SabLoop] = false;
									SabertoothWalk[SabLoop] = true;
									SabertoothSpeed[SabLoop] = SabertoothWalkSpeed;
									SabertoothIdleCount[SabLoop] = 0;
								} 
								else 
								{
									// Going idle sets speed to 0, so a later switch to walking
									// restarts at full walk speed directly rather than
									// accelerating.
									SabertoothAnimation[SabLoop].CrossFade("SabertoothIdle");  
									SabertoothWalk[SabLoop] = false;
									SabertoothWalkLook[SabLoop] = false;
									SabertoothIdle[SabLoop] = true;
									SabertoothSpeed[SabLoop] = 0;
									SabertoothIdleCount[SabLoop] = 0;
									SabertoothChooseLeft[SabLoop] = Random.Range(0, 3);
								}
							}  
						}
						else {SabertoothIdleCount[SabLoop] = SabertoothIdleCount[SabLoop] + 1;}
					}
					
		    	// Running starts inside this sabertooth's attack distance, an integer from 10 to
		    	// 34, while not already running.
		    	if(!(AnimalDistance >= SabertoothAttackDist[SabLoop]) && !SabertoothRun[SabLoop]) {SabertoothMakeRun();}
		    	
		    	// Beyond AnimalSettleDistance a running sabertooth returns to walking at walk
		    	// speed, which also cancels any pounce in progress.
		    	if(!(AnimalDistance <= AnimalSettleDistance) && SabertoothRun[SabLoop])
		    	{
		    		SabertoothAttack[SabLoop] = false;
		    		SabertoothAnimation[SabLoop].CrossFade("SabertoothWalk");  
					SabertoothRun[SabLoop] = false;
					SabertoothAttack[SabLoop] = false;
					SabertoothIdle[SabLoop] = false;
					SabertoothWalk[SabLoop] = true;	
					SabertoothHurt[SabLoop] = false;
					SabertoothSpeed[SabLoop] = SabertoothWalkSpeed;						
		    	}
		    	
		    	// A kill needs attack mode, which the pounce below sets, and the assassin within
		    	// 1.5 units, the closest range of the four creatures; the sabertooth stops and
		    	// goes idle, and on foot its own kill object replaces the assassin object.
		    	if(!(AnimalDistance >= 1.5f) && SabertoothAttack[SabLoop] && !AssassinDie)
		    	{
		    		SabertoothWalk[SabLoop] = false;
					SabertoothRun[SabLoop] = false;
					SabertoothIdle[SabLoop] = true;
					SabertoothAttack[SabLoop] = false;
					SabertoothHurt[SabLoop] = false;
					SabertoothSpeed[SabLoop] = 0;
					BloodSlashSetup();
					
					//If assassin's jeep or bike
					if(AssassinOnBike) { AssassinSubAnimation.CrossFade("AssassinBikeDie"); }
					else if (!AssassinOutofJeep)
					{ AssassinSubAnimation.CrossFade("AssassinJeepDie");	}
					else
					{
						//Append death here	
						AssassinObj.SetActiveRecursively(false);
						SabertoothAssassinKillObj.SetActiveRecursively(true);
					}
		    	}
		    	
		    	// Idle turning of 0.02 degrees per call in the chosen direction, wrapped into 0 to
		    	// 360.
		    	if(SabertoothIdle[SabLoop]) 
		    	{
		    		if(SabertoothChooseLeft[SabLoop] == 1) {SabertoothDirX[SabLoop] = SabertoothDirX[SabLoop] + 0.02f;}
					if(SabertoothChooseLeft[SabLoop] == 2) {SabertoothDirX[SabLoop] = SabertoothDirX[SabLoop] - 0.02f;}
					if(!(SabertoothDirX[SabLoop] >= 0)) {SabertoothDirX[SabLoop] = SabertoothDirX[SabLoop] + 360;}
					if(!(SabertoothDirX[SabLoop] <= 360)) {SabertoothDirX[SabLoop] = SabertoothDirX[SabLoop] - 360;}
		    	}
		    	
		    	// Over ocean the heading turns 0.5 degrees per call.
		    	if(HitAhead) 
				{ 
					SabertoothDirX[SabLoop] = SabertoothDirX[SabLoop] + 0.5f; 
					if(!(SabertoothDirX[SabLoop] >= 0)) {SabertoothDirX[SabLoop] = SabertoothDirX[SabLoop] + 360;}
					if(!(SabertoothDirX[SabLoop] <= 360)) {SabertoothDirX[SabLoop] = SabertoothDirX[SabLoop] - 360;}
				}

		    	//Preday
				if(SabertoothRun[SabLoop]) 
				{ 
					// Close-range focus is 0.04 rather than the others' 0.025, so the sabertooth
					// turns faster near the assassin: a 4-unit gap closes by 0.16 per call.
					if(!(AnimalDistance >= 8)) {SabertoothAttackFocus = 0.04f;} else {SabertoothAttackFocus = 0.125f;}
					
					//Pouncing Law
					if((!(AnimalDistance >= 4)) && !SabertoothAttack[SabLoop]) 
					{ 
						// Pounce: inside 4 units while running and not already pouncing, attack
						// mode is set, the pounce clip plays and speed becomes run speed divided
						// by 1.25, e.g. 0.5 becomes 0.4; the acceleration step then adds 0.001 per
						// call back toward run speed.
						SabertoothAttack[SabLoop] = true;
				    	SabertoothAnimation[SabLoop].CrossFade("SabertoothPounce"); 
				    	SabertoothSpeed[SabLoop] = SabertoothRunSpeed / 1.25f;
			    	}
			    	
			    	// The pounce ends when no animation is playing on this sabertooth; attack mode
			    	// clears and the run clip resumes. A looping pounce clip would keep isPlaying
			    	// true and hold attack mode on.
			    	if(SabertoothAttack[SabLoop] && !SabertoothAnimation[SabLoop].isPlaying) 
			    	{ 
				    	SabertoothAttack[SabLoop] = false;
				    	SabertoothAnimation[SabLoop].CrossFade("SabertoothRun"); 
				   	}
					
					// Opposite to the other creatures, the sabertooth tracks the assassin only
					// while not pouncing, so a pounce travels straight along the heading it had
					// when it started.
					if(!SabertoothAttack[SabLoop] && DinosaurFaceAssassin) 
					{ 
						SabertoothFaceJeep[SabLoop].position = Vector3.Lerp(SabertoothFaceJeep[SabLoop].position, AssassinKillTransform.position, SabertoothAttackFocus);
						SabertoothLookAt[SabLoop].LookAt(SabertoothFaceJeep[SabLoop]); 
						SabertoothDirX[SabLoop] = SabertoothLookAt[SabLoop].eulerAngles.y; 				
						Sabertooth[SabLoop].rotation = Quaternion.Euler(0, SabertoothLookAt[SabLoop].eulerAngles.y, 0); 
					}
				}
				
				//Things stay on ground - always at end
				if (Physics.Raycast(Sabertooth[SabLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
				{ 	 
					// Holds the sabertooth 0.82 units above terrain, e.g. a hit at 1.0 moves it
					// down 0.18.
					distanceToGround = RayHitSomething.distance - 0.82f; //Offset
			   		Sabertooth[SabLoop].Translate(-Vector3.up * distanceToGround);
			   		
			   		GrdTilt = Quaternion.FromToRotation(Vector3.up, RayHitSomething.normal);
					// Saves the rotation before the heading-only rotation overwrites it, so the
					// tilt blend starts from last call's orientation.
					TmpTrans.rotation = Sabertooth[SabLoop].rotation;
			   		Sabertooth[SabLoop].rotation = Quaternion.Euler(0, SabertoothDirX[SabLoop], 0); //Dinosaur Normal rotation without ground smooth yet

					// Blends by Time.deltaTime times GrdSmooth toward the heading tilted onto the
					// ground normal.
					Sabertooth[SabLoop].rotation = Quaternion.Slerp(TmpTrans.rotation, GrdTilt * Sabertooth[SabLoop].rotation, Time.deltaTime * GrdSmooth);	//Ground smooth - Testing | Last then back abit you see
				}
				
			}
		    	
	    	//Dying
			if(!SabertoothDead[SabLoop] && SabertoothDying[SabLoop] && !SabertoothAnimation[SabLoop].isPlaying)
			{
				// After the dying animation stops, the sabertooth is marked dead, shadows hidden,
				// and its fade material set to alpha 1.
				SabertoothDead[SabLoop] = true; 
				SabertoothDying[SabLoop] = false;
				SabertoothShadowObj[SabLoop].active = false;
				SabertoothShadowRealObj[SabLoop].SetActiveRecursively(false);
				SabertoothRenderer[SabLoop].material = FadeSabertoothMaterial[SabLoop];
				SabertoothFadeDead[SabLoop] = 1; 
				var DSabertoothFade = SabertoothFadeDead[SabLoop];
				var DFadeSabertoothMat = FadeSabertoothMaterial[SabLoop].color;
				DFadeSabertoothMat.a = DSabertoothFade;
				FadeSabertoothMaterial[SabLoop].color = DFadeSabertoothMat;   
			}
			if(SabertoothDead[SabLoop] && SabertoothRenderer[SabLoop].enabled) 
			{
		   		// Alpha falls 0.01 per call, about 100 calls to fully transparent.
		   		if(!(SabertoothFadeDead[SabLoop] <= 0)) {SabertoothFadeDead[SabLoop] = SabertoothFadeDead[SabLoop] - 0.01f;}
				var SabertoothFade = SabertoothFadeDead[SabLoop];
				var FadeSabertoothMat = FadeSabertoothMaterial[SabLoop].color;
				FadeSabertoothMat.a = SabertoothFade;
				FadeSabertoothMaterial[SabLoop].color = FadeSabertoothMat;   
		
		
		   		// At alpha 0 or below the sabertooth is reset to walking at walk speed with flags
		   		// cleared and renderer, shadow and collider enabled; the fade-in block then takes
		   		// over.
		   		if(!(FadeSabertoothMaterial[SabLoop].color.a > 0)) 
		   		{
		   			SabertoothHitCount[SabLoop] = 0;
		   			SabertoothRenderer[SabLoop].enabled = true;
		   			if(HighestVersion) {SabertoothShadowRealObj[SabLoop].active = true;} else {SabertoothShadowObj[SabLoop].active = true;}	
		   			SabertoothColObj[SabLoop].active = true;
		   			SabertoothWalk[SabLoop] = false;
					SabertoothRun[SabLoop] = false;
					SabertoothIdle[SabLoop] = false;
					SabertoothWalkLook[SabLoop] = false;
					SabertoothRunLeap[SabLoop] = false;
					SabertoothAttack[SabLoop] = false;
					SabertoothHurt[SabLoop] = false;
					SabertoothDying[SabLoop] = false; 
					SabertoothDead[SabLoop] = false; 
					SabertoothSpeed[SabLoop] = SabertoothWalkSpeed;
					
					SabertoothChooseLeft[SabLoop] = 0; 
					SabertoothAnimation[SabLoop].Play("SabertoothWalk");
					SabertoothWalk[SabLoop] = true;
					
					//Spawn
					SabertoothAttackDist[SabLoop] = Random.Range(10,35);
					// New attack distance from 10 to 34 and a spawn index from 0 to IceAgeSpawnMax
					// - 1.
					rndIntNo = Random.Range(0,IceAgeSpawnMax);
					Sabertooth[SabLoop].position = IceAgeSpawnTransform[rndIntNo].position;
					
					// Redraws until the spawn point is at least 50 units from the assassin.
					while(Vector3.Distance(Sabertooth[SabLoop].position, AssassinKillTransform.position) < 50)
					{
						rndIntNo = Random.Range(0,IceAgeSpawnMax);
						Sabertooth[SabLoop].position = IceAgeSpawnTransform[rndIntNo].position;
					}
					
					// Offsets the spawn by up to 6 units on x and z.
					var SabertoothPosX = Sabertooth[SabLoop].position.x + Random.Range(-6f,6f);
					Sabertooth[SabLoop].position = new Vector3(SabertoothPosX, Sabertooth[SabLoop].position.y, Sabertooth[SabLoop].position.z);
					
					var SabertoothPosZ = Sabertooth[SabLoop].position.z + Random.Range(-6f,6f);
					Sabertooth[SabLoop].position = new Vector3(Sabertooth[SabLoop].position.x, Sabertooth[SabLoop].position.y, SabertoothPosZ);
					
					 			// Heading is current yaw plus a random 0 to 360 degrees, pitch
					 			// unchanged, kept in SabertoothDirX.
					 			var ChSabertoothCurAngle = Sabertooth[SabLoop].eulerAngles;
								x = ChSabertoothCurAngle.y;
								y = ChSabertoothCurAngle.x;
								x += Random.Range(0f, 360f);
								SabertoothDirX[SabLoop] = x;	
						var ChSabertoothDefAngles = Quaternion.Euler(y, x, 0);  
						Sabertooth[SabLoop].rotation = ChSabertoothDefAngles;  
				}
			}
			
						//Not fading or dead - default
			if(!SabertoothDead[SabLoop] && !SabertoothDying[SabLoop] && !(SabertoothFadeDead[SabLoop] >= 1)) 
			{
				//Dinosaur non-dead move
				Sabertooth[SabLoop].position = Sabertooth[SabLoop].position + (Sabertooth[SabLoop].TransformDirection(Vector3.forward) * SabertoothSpeed[SabLoop]);
				
				//Things stay on ground
				if (Physics.Raycast(Sabertooth[SabLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
				{ 
					// During fade-in the sabertooth moves forward and is held 0.82 units above
					// terrain, without the tilt blend.
					distanceToGround = RayHitSomething.distance - 0.82f; //Offset
			   		Sabertooth[SabLoop].Translate(-Vector3.up * distanceToGround);
			   	}
				
		   		// Alpha rises 0.05 per call; at 1 the normal SabertoothMaterial is restored and
		   		// the active branch resumes next call.
		   		if(!(SabertoothFadeDead[SabLoop] >= 1)) {SabertoothFadeDead[SabLoop] = SabertoothFadeDead[SabLoop] + 0.050f;}  
				var SabertoothFadeOMat = SabertoothFadeDead[SabLoop];
				var FadeSabertoothOMat = FadeSabertoothMaterial[SabLoop].color;
				FadeSabertoothOMat.a = SabertoothFadeOMat;
				FadeSabertoothMaterial[SabLoop].color = FadeSabertoothOMat; 
				
				if(!(FadeSabertoothMaterial[SabLoop].color.a < 1)) {SabertoothRenderer[SabLoop].material = SabertoothMaterial;}
			}
			
			
		} //Sabertooth inactive if else
		else{if(HighestVersion) { SabertoothShadowRealObj[0].SetActiveRecursively(false); } else SabertoothShadowObj[0].active = false;}
				
		
		

		// AnimalDistance is overwritten a final time for the first wooly rhino.
		AnimalDistance = Vector3.Distance(WoolyRhino[0].position, AssassinKillTransform.position); 
		
		
		// Wwwwwwwwwwwoooooooooooooooooooooooollllllllllllllllllllyyyyyyyyyyyyyyyyyyyy-RrrrrrrrrrrrrrrrrrrrrrrrhhhhhhhhhhhhhhhhhhhhhiiiiiiiiiiiiiiiINNNNNNNNNNNNNNNoooooooooooooooooooooooooooooooooo 
		if(!(AnimalDistance >= AnimalActiveDistance) && WoolyRhinoOn) 
		{
			// Only element 0 of the wooly rhino arrays is driven.
			WooLoop=0;
		
			//Creature | Active
			if(!WoolyRhinoDead[WooLoop] && !WoolyRhinoDying[WooLoop] && !(WoolyRhinoFadeDead[WooLoop] < 1)) 
			{
				
				// Within 60 units the shadow is switched on; farther out it keeps its previous
				// state.
				if(!(AnimalDistance >= 60)) 
				{
					if(HighestVersion) {WoolyRhinoShadowRealObj[WooLoop].SetActiveRecursively(true);} else {WoolyRhinoShadowObj[WooLoop].active = true;}
		    		if(WoolyRhinoShadowRealObj[WooLoop].active) { WoolyRhinoShadowTrans[WooLoop].GetChild(0).gameObject.layer = 14;  }
		    	}
		    	
		    	// The rhino has no camera shake or acceleration; in this method its speed changes
		    	// only in the hurt, ocean, idle, settle and kill steps.
		    	HitAhead = false;
		    	
		    	//Actions
		    	if(WoolyRhinoWalk[WooLoop] || WoolyRhinoRun[WooLoop]) 
		    	{
						
						// Forward step of WoolyRhinoSpeed per call while walking or running.
						WoolyRhino[WooLoop].position = WoolyRhino[WooLoop].position + (WoolyRhino[WooLoop].TransformDirection(Vector3.forward) * WoolyRhinoSpeed[WooLoop]);
						
						DinosaurFaceAssassin = true;
						
						//Track ocean layer | Not wrong order for this, don't change
						if (Physics.Raycast(WoolyRhino[WooLoop].position, -Vector3.up, out RayHitSomething, 10))
						{ 	   	
							//Is it ocean? | After land check for wrong order
							if(RayHitSomething.collider.tag == "Ocean") {
								// Ocean below blocks the rhino and stops it facing the assassin.
								HitAhead = true;
								DinosaurFaceAssassin = false; 
							}
							if(RayHitSomething.collider.tag == "Water" || RayHitSomething.collider.tag == "Ocean") 
								{ 	
									
									if(!WoolyRhinoIdle[WooLoop]) 
									{
										// A moving rhino in water shows the standing splash, and
										// the moving splash too while running.
										if(!WoolyRhinoWaterSplashStanding.active) WoolyRhinoWaterSplashStanding.SetActiveRecursively(true);

										if(WoolyRhinoRun[WooLoop]) 
										{
											if(!WoolyRhinoWaterSplashMove.active) WoolyRhinoWaterSplashMove.SetActiveRecursively(true);
											
							   				// Surface height plus 0.01, e.g. y 6.0 and hit
							   				// distance 1.5 give 4.51.
							   				var WoolyRhinoSplashMoveTransformPos = RayHitSomething.distance;
											WoolyRhinoSplashMoveTransformPos = WoolyRhino[WooLoop].position.y - WoolyRhinoSplashMoveTransformPos;
											WoolyRhinoSplashMoveTransformPos = WoolyRhinoSplashMoveTransformPos + 0.01f; 
											WoolyRhinoSplashMoveTransform.position = new Vector3(WoolyRhinoSplashMoveTransform.position.x, WoolyRhinoSplashMoveTransformPos, WoolyRhinoSplashMoveTransform.position.z);
										}
										
										// The standing splash is placed at the same
										// surface-plus-0.01 height.
										var WoolyRhinoSplashStandTransformPos = RayHitSomething.distance;
										WoolyRhinoSplashStandTransformPos = WoolyRhino[WooLoop].position.y - WoolyRhinoSplashStandTransformPos;
										WoolyRhinoSplashStandTransformPos = WoolyRhinoSplashStandTransformPos + 0.01f; //Icebit above
										WoolyRhinoSplashStandTransform.position = new Vector3(WoolyRhinoSplashStandTransform.position.x, WoolyRhinoSplashStandTransformPos, WoolyRhinoSplashStandTransform.position.z);
									} 
									else
									{
										if(WoolyRhinoWaterSplashMove.active) WoolyRhinoWaterSplashMove.SetActiveRecursively(false);
										
										if(!WoolyRhinoWaterSplashStanding.active) WoolyRhinoWaterSplashStanding.SetActiveRecursively(true);
										
										// An idle rhino in water keeps only the standing splash at
										// the surface.
										var WoolyRhinoSplashStandTransformOnceMore = RayHitSomething.distance;
										WoolyRhinoSplashStandTransformOnceMore = WoolyRhino[WooLoop].position.y - WoolyRhinoSplashStandTransformOnceMore;
										WoolyRhinoSplashStandTransformOnceMore = WoolyRhinoSplashStandTransformOnceMore + 0.01f; //Icebit above
										WoolyRhinoSplashStandTransform.position = new Vector3(WoolyRhinoSplashStandTransform.position.x, WoolyRhinoSplashStandTransformOnceMore, WoolyRhinoSplashStandTransform.position.z);	
									}
								}
							else
							{
								// Dry ground within 10 units turns both splashes off.
								if(WoolyRhinoWaterSplashMove.active) WoolyRhinoWaterSplashMove.SetActiveRecursively(false);
								if(WoolyRhinoWaterSplashStanding.active) WoolyRhinoWaterSplashStanding.SetActiveRecursively(false);
							}
						}
						
						if(WoolyRhinoHurt[WooLoop]) 
						{
							// Hurt drains speed by 0.005 per call; the WoolyRhinoShot clip must
							// pass 1.2 seconds, 0.1 longer than the mammoth's, before the rhino
							// breaks into a run at WoolyRhinoRunSpeed.
							if(!(WoolyRhinoSpeed[WooLoop] <= 0)) { WoolyRhinoSpeed[WooLoop] = WoolyRhinoSpeed[WooLoop] - 0.005f; } else { WoolyRhinoSpeed[WooLoop] = 0; }
							if(!(WoolyRhinoAnimation[WooLoop]["WoolyRhinoShot"].time <= 1.2f)) 
							{
								WoolyRhinoSpeed[WooLoop] = WoolyRhinoRunSpeed; 
								WoolyRhinoAnimation[WooLoop].CrossFade("WoolyRhinoRun");
								WoolyRhinoHurt[WooLoop] = false;
							}
						}
						
						// Runs after the hurt step, so a walking rhino over ocean ends at half
						// walk speed.
						if(HitAhead && WoolyRhinoWalk[WooLoop]) { WoolyRhinoSpeed[WooLoop] = WoolyRhinoWalkSpeed / 2; }
						
		    	}
		    	
		    	//AI
		    	
					if(!WoolyRhinoRun[WooLoop]) 
					{
						// After more than 100 calls, each call has a 1 in 800 chance to toggle
						// between idle and walking.
						if(WoolyRhinoIdleCount[WooLoop] > 100) 
						{
							rndIntNo = Random.Range(0, 800);
							if(rndIntNo == 75) 
							{
								if(WoolyRhinoIdle[WooLoop]) 
								{
									WoolyRhinoAnimation[WooLoop].CrossFade("WoolyRhinoWalk");  
									WoolyRhinoIdle[WooLoop] = false;
									WoolyRhinoRun[WooLoop] = false;
									WoolyRhinoWalk[WooLoop] = true;
									WoolyRhinoSpeed[WooLoop] = WoolyRhinoWalkSpeed;
									WoolyRhinoIdleCount[WooLoop] = 0;
								} 
								else 
								{
									WoolyRhinoAnimation[WooLoop].CrossFade("WoolyRhinoIdle");  
									WoolyRhinoWalk[WooLoop] = false;
									WoolyRhinoWalkLook[WooLoop] = false;
									WoolyRhinoIdle[WooLoop] = true;
									WoolyRhinoSpeed[WooLoop] = 0;
									WoolyRhinoIdleCount[WooLoop] = 0;
									WoolyRhinoChooseLeft[WooLoop] = Random.Range(0, 3);
								}
							}  
						}
						else {WoolyRhinoIdleCount[WooLoop] = WoolyRhinoIdleCount[WooLoop] + 1;}
					}
					
		    	// Running starts inside the rhino's attack distance, 10 to 34, unless it already
		    	// runs or AssassinDie is set.
		    	if(!(AnimalDistance >= WoolyRhinoAttackDist[WooLoop]) && !WoolyRhinoRun[WooLoop] && !AssassinDie) {WoolyRhinoMakeRun();}
		    	
		    	// Beyond AnimalSettleDistance the rhino stops running and walks at walk speed with
		    	// attack and hurt cleared.
		    	if(!(AnimalDistance <= AnimalSettleDistance) && WoolyRhinoRun[WooLoop])
		    	{
		    		WoolyRhinoAnimation[WooLoop].CrossFade("WoolyRhinoWalk");  
					WoolyRhinoRun[WooLoop] = false;
					WoolyRhinoAttack[WooLoop] = false;
					WoolyRhinoIdle[WooLoop] = false;
					WoolyRhinoWalk[WooLoop] = true;	
					WoolyRhinoHurt[WooLoop] = false;
					WoolyRhinoSpeed[WooLoop] = WoolyRhinoWalkSpeed;						
		    	}

		    	// A kill needs attack mode and the assassin within 4.3 units; the rhino
		    	// cross-fades to its idle clip and stops, and on foot its own kill object replaces
		    	// the assassin object.
		    	if(!(AnimalDistance >= 4.3f) && WoolyRhinoAttack[WooLoop] && !AssassinDie)
		    	{
		    		WoolyRhinoAnimation[WooLoop].CrossFade("WoolyRhinoIdle");  
		    		WoolyRhinoWalk[WooLoop] = false;
					WoolyRhinoRun[WooLoop] = false;
					WoolyRhinoIdle[WooLoop] = true;
					WoolyRhinoAttack[WooLoop] = false;
					WoolyRhinoHurt[WooLoop] = false;
					WoolyRhinoSpeed[WooLoop] = 0;
					BloodSplashSetup();
					
					//If assassin's jeep or bike
					if(AssassinOnBike) { AssassinSubAnimation.CrossFade("AssassinBikeDie"); }
					else if (!AssassinOutofJeep)
					{ AssassinSubAnimation.CrossFade("AssassinJeepDie");	}
					else
					{
						//Append death here	
						AssassinObj.SetActiveRecursively(false);
						WoolyRhinoAssassinKillObj.SetActiveRecursively(true);
					}
		    	}
		    	
		    	// Idle turning of 0.02 degrees per call, wrapped into 0 to 360.
		    	if(WoolyRhinoIdle[WooLoop]) 
		    	{
		    		if(WoolyRhinoChooseLeft[WooLoop] == 1) {WoolyRhinoDirX[WooLoop] = WoolyRhinoDirX[WooLoop] + 0.02f;}
					if(WoolyRhinoChooseLeft[WooLoop] == 2) {WoolyRhinoDirX[WooLoop] = WoolyRhinoDirX[WooLoop] - 0.02f;}
					if(!(WoolyRhinoDirX[WooLoop] >= 0)) {WoolyRhinoDirX[WooLoop] = WoolyRhinoDirX[WooLoop] + 360;}
					if(!(WoolyRhinoDirX[WooLoop] <= 360)) {WoolyRhinoDirX[WooLoop] = WoolyRhinoDirX[WooLoop] - 360;}
		    	}
		    	
		    	// Over ocean the heading turns 0.5 degrees per call.
		    	if(HitAhead) 
				{ 
					WoolyRhinoDirX[WooLoop] = WoolyRhinoDirX[WooLoop] + 0.5f; 
					if(!(WoolyRhinoDirX[WooLoop] >= 0)) {WoolyRhinoDirX[WooLoop] = WoolyRhinoDirX[WooLoop] + 360;}
					if(!(WoolyRhinoDirX[WooLoop] <= 360)) {WoolyRhinoDirX[WooLoop] = WoolyRhinoDirX[WooLoop] - 360;}
				}

		    	//Preday
				if(WoolyRhinoRun[WooLoop]) 
				{ 
					// Lerp factor for the aim point: 0.125 at 8 units or more, 0.025 inside.
					if(!(AnimalDistance >= 8)) {WoolyRhinoAttackFocus = 0.025f;} else {WoolyRhinoAttackFocus = 0.125f;}
					
					if(WoolyRhinoAttack[WooLoop] && DinosaurFaceAssassin) 
					{ 
						// The aim point trails toward the assassin and the look-at yaw is stored
						// in WoolyRhinoDirX so the ground step keeps it.
						WoolyRhinoFaceJeep[WooLoop].position = Vector3.Lerp(WoolyRhinoFaceJeep[WooLoop].position, AssassinKillTransform.position, WoolyRhinoAttackFocus);
						WoolyRhinoLookAt[WooLoop].LookAt(WoolyRhinoFaceJeep[WooLoop]); 
						WoolyRhinoDirX[WooLoop] = WoolyRhinoLookAt[WooLoop].eulerAngles.y; 				
						WoolyRhino[WooLoop].rotation = Quaternion.Euler(0, WoolyRhinoLookAt[WooLoop].eulerAngles.y, 0); 
					}
				}
				
				//Things stay on ground - always at end
				if (Physics.Raycast(WoolyRhino[WooLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
				{ 	 
					// Holds the rhino 1.5 units above terrain, e.g. a hit at 2.5 moves it down
					// 1.0.
					distanceToGround = RayHitSomething.distance - 1.5f; //Offset
			   		WoolyRhino[WooLoop].Translate(-Vector3.up * distanceToGround);
			   		
			   		GrdTilt = Quaternion.FromToRotation(Vector3.up, RayHitSomething.normal);
					// Saves the rotation before it is replaced, so the tilt blend starts from last
					// call's orientation.
					TmpTrans.rotation = WoolyRhino[WooLoop].rotation;
			   		WoolyRhino[WooLoop].rotation = Quaternion.Euler(0, WoolyRhinoDirX[WooLoop], 0); //Dinosaur Normal rotation without ground smooth yet

					WoolyRhino[WooLoop].rotation = Quaternion.Slerp(TmpTrans.rotation, GrdTilt * WoolyRhino[WooLoop].rotation, Time.deltaTime * GrdSmooth);	//Ground smooth - Testing | Last then back abit you see
				}
				
			}
		    	
	    	//Dying
			if(!WoolyRhinoDead[WooLoop] && WoolyRhinoDying[WooLoop] && !WoolyRhinoAnimation[WooLoop].isPlaying)
			{
				// After the dying animation stops, the rhino is marked dead, shadows hidden and
				// the fade material set to alpha 1.
				WoolyRhinoDead[WooLoop] = true; 
				WoolyRhinoDying[WooLoop] = false;
				WoolyRhinoShadowObj[WooLoop].active = false;
				WoolyRhinoShadowRealObj[WooLoop].SetActiveRecursively(false);
				WoolyRhinoRenderer[WooLoop].material = FadeWoolyRhinoMaterial[WooLoop];
				WoolyRhinoFadeDead[WooLoop] = 1; 
				var DWoolyRhinoFade = WoolyRhinoFadeDead[WooLoop];
				var DFadeWoolyRhinoMat = FadeWoolyRhinoMaterial[WooLoop].color;
				DFadeWoolyRhinoMat.a = DWoolyRhinoFade;
				FadeWoolyRhinoMaterial[WooLoop].color = DFadeWoolyRhinoMat;   
			}
			if(WoolyRhinoDead[WooLoop] && WoolyRhinoRenderer[WooLoop].enabled) 
			{
		   		// Alpha falls 0.01 per call, about 100 calls to fully transparent.
		   		if(!(WoolyRhinoFadeDead[WooLoop] <= 0)) {WoolyRhinoFadeDead[WooLoop] = WoolyRhinoFadeDead[WooLoop] - 0.01f;}
				var WoolyRhinoFade = WoolyRhinoFadeDead[WooLoop];
				var FadeWoolyRhinoMat = FadeWoolyRhinoMaterial[WooLoop].color;
				FadeWoolyRhinoMat.a = WoolyRhinoFade;
				FadeWoolyRhinoMaterial[WooLoop].color = FadeWoolyRhinoMat;   
		
		
		   		// At alpha 0 or below the rhino is reset to walking at walk speed, flags cleared,
		   		// renderer, shadow and collider enabled.
		   		if(!(FadeWoolyRhinoMaterial[WooLoop].color.a > 0)) 
		   		{
		   			WoolyRhinoHitCount[WooLoop] = 0;
		   			WoolyRhinoRenderer[WooLoop].enabled = true;
		   			if(HighestVersion) {WoolyRhinoShadowRealObj[WooLoop].active = true;} else {WoolyRhinoShadowObj[WooLoop].active = true;}	
		   			WoolyRhinoColObj[WooLoop].active = true;
		   			WoolyRhinoWalk[WooLoop] = false;
					WoolyRhinoRun[WooLoop] = false;
					WoolyRhinoIdle[WooLoop] = false;
					WoolyRhinoWalkLook[WooLoop] = false;
					WoolyRhinoRunLeap[WooLoop] = false;
					WoolyRhinoAttack[WooLoop] = false;
					WoolyRhinoHurt[WooLoop] = false;
					WoolyRhinoDying[WooLoop] = false; 
					WoolyRhinoDead[WooLoop] = false; 
					WoolyRhinoSpeed[WooLoop] = WoolyRhinoWalkSpeed;
					WoolyRhinoChooseLeft[WooLoop] = 0; 
					WoolyRhinoAnimation[WooLoop].Play("WoolyRhinoWalk");
					WoolyRhinoWalk[WooLoop] = true;
					
					//Spawn
					WoolyRhinoAttackDist[WooLoop] = Random.Range(10,35);
					// A spawn index from 0 to IceAgeSpawnMax - 1 is drawn after the new attack
					// distance.
					rndIntNo = Random.Range(0,IceAgeSpawnMax);
					WoolyRhino[WooLoop].position = IceAgeSpawnTransform[rndIntNo].position;
					
					// Redraws until the spawn point is at least 50 units from the assassin.
					while(Vector3.Distance(WoolyRhino[WooLoop].position, AssassinKillTransform.position) < 50)
					{
						rndIntNo = Random.Range(0,IceAgeSpawnMax);
						WoolyRhino[WooLoop].position = IceAgeSpawnTransform[rndIntNo].position;
					}
					
					// Offsets the spawn by up to 6 units on x and z.
					var WoolyRhinoPosX = WoolyRhino[WooLoop].position.x + Random.Range(-6f,6f);
					WoolyRhino[WooLoop].position = new Vector3(WoolyRhinoPosX, WoolyRhino[WooLoop].position.y, WoolyRhino[WooLoop].position.z);
					
					var WoolyRhinoPosZ = WoolyRhino[WooLoop].position.z + Random.Range(-6f,6f);
					WoolyRhino[WooLoop].position = new Vector3(WoolyRhino[WooLoop].position.x, WoolyRhino[WooLoop].position.y, WoolyRhinoPosZ);
					
					 			// Heading is current yaw plus a random 0 to 360 degrees, pitch
					 			// unchanged, stored in WoolyRhinoDirX.
					 			var ChWoolyRhinoCurAngle = WoolyRhino[WooLoop].eulerAngles;
								x = ChWoolyRhinoCurAngle.y;
								y = ChWoolyRhinoCurAngle.x;
								x += Random.Range(0f, 360f);
								WoolyRhinoDirX[WooLoop] = x;	
						var ChWoolyRhinoDefAngles = Quaternion.Euler(y, x, 0);  
						WoolyRhino[WooLoop].rotation = ChWoolyRhinoDefAngles;  
				}
			}
			
						//Not fading or dead - default
			if(!WoolyRhinoDead[WooLoop] && !WoolyRhinoDying[WooLoop] && !(WoolyRhinoFadeDead[WooLoop] >= 1)) 
			{
				//Dinosaur non-dead move
				WoolyRhino[WooLoop].position = WoolyRhino[WooLoop].position + (WoolyRhino[WooLoop].TransformDirection(-Vector3.forward) * WoolyRhinoSpeed[WooLoop]);
				
				//Things stay on ground
				if (Physics.Raycast(WoolyRhino[WooLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
				{ 
					// While fading in the rhino is held 1.5 units above terrain without the tilt
					// blend.
					distanceToGround = RayHitSomething.distance - 1.5f; //Offset
			   		WoolyRhino[WooLoop].Translate(-Vector3.up * distanceToGround);
			   	}
				
		   		// Alpha rises 0.05 per call, about 20 calls; at 1 the normal WoolyRhinoMaterial
		   		// returns and the active branch resumes next call.
		   		if(!(WoolyRhinoFadeDead[WooLoop] >= 1)) {WoolyRhinoFadeDead[WooLoop] = WoolyRhinoFadeDead[WooLoop] + 0.050f;}  
				var WoolyRhinoFadeOMat = WoolyRhinoFadeDead[WooLoop];
				var FadeWoolyRhinoOMat = FadeWoolyRhinoMaterial[WooLoop].color;
				FadeWoolyRhinoOMat.a = WoolyRhinoFadeOMat;
				FadeWoolyRhinoMaterial[WooLoop].color = FadeWoolyRhinoOMat; 
				
				if(!(FadeWoolyRhinoMaterial[WooLoop].color.a < 1)) {WoolyRhinoRenderer[WooLoop].material = WoolyRhinoMaterial;}
			}
			
			
		} //WoolyRhino inactive if else
		else{if(HighestVersion) { WoolyRhinoShadowRealObj[0].SetActiveRecursively(false); } else WoolyRhinoShadowObj[0].active = false;}
								
		
		
	} //This Uptate End
} //This All End
