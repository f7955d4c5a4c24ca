/*
 * Runs the step-by-step behaviour of scarab swarms, an octopus attack and a roaming horse, and
 * holds the one-shot routines that switch the jeep rifle zoom, pause, map scroll and quest
 * numbers. Scarabs, Octopus and Horse keep their state in class fields between calls and advance
 * one step per call, so their movement and timing only progress when they are called repeatedly.
 * Each measures distance to AssassinKillTransform to decide when to spawn, chase, hurt or despawn.
 * The setup and exit routines change flags, physics, camera and UI in one go, and several of them
 * write the same fields (GameCamera.fieldOfView, ZoomOldLength, GunAimWasOn, JeepRigidBody) that
 * other routines read back later.
 */
using UnityEngine;


public partial class AssassinMainLoopBackUp : MonoBehaviour
{

	public virtual void Scarabs()
	{

		// A new swarm can only start while no swarm is active, so a single set of scarab slots is
		// reused for every attack.
		if(!ScarabsComingOut && ScarabsOn && !AssassinOnBike)
		{
			// Scans mound slots 1 to 60; slot 0 is not checked. Each mound in range rolls
			// Random.Range(0,100), which gives 0 to 99, so there is a 1 in 100 chance per mound
			// per call.
			for(iLoop = 1; iLoop < 61; iLoop++)
			{
				AnimalDistance = Vector3.Distance(ScarabMoundsTransform[iLoop].position,AssassinKillTransform.position);

				if(AnimalDistance < ScarabAttackDistance)
				{
					rndIntNo = Random.Range(0,100);
					if(rndIntNo == 25) 
					{
						ScarabsComingOut = true;
						ScarabsAttackNo = iLoop;
						// The integer Random.Range(3,12) gives 3 to 11 scarabs, which use slots 0
						// to ScarabsHowMany-1.
						ScarabsHowMany = rndIntNo = Random.Range(3,12);

						ScLoop = 0;
						while(ScLoop < ScarabsHowMany) 		
						{
							ScarabObj[ScLoop].SetActiveRecursively(true);

							ScarabAnimation[ScLoop].Play("ScarabUpright"); 
							ScarabPopingOut[ScLoop] = true;
							ScarabTransform[ScLoop].position = ScarabMoundsTransform[ScarabsAttackNo].position;


							// The scarab starts sunk 0.05 to 0.20 below the mound and then rises
							// 0.0025 per call up to the mound's height plus 0.07. For example, a
							// 0.10 sink needs 0.17/0.0025 = 68 calls.
							ScarabPopUpHeight[ScLoop] = Random.Range(0.05f,0.20f);
							float nPos = ScarabTransform[ScLoop].position.y - ScarabPopUpHeight[ScLoop];							
							Vector3 nVector = ScarabTransform[ScLoop].position;
							nVector.y = nPos;
							ScarabTransform[ScLoop].position = nVector;
							
							ScarabPopUpHeight[ScLoop] = ScarabPopUpHeight[ScLoop] + 0.05f;

		
							// Keeps the current pitch, adds a random 0 to 360 degree yaw and
							// zeroes roll, so each scarab starts on its own heading.
							angles = ScarabTransform[ScLoop].eulerAngles;						
							x=angles.y; 						
							y=angles.x; 						
							rndNo =  Random.Range(0f,360f);
							x = x+ rndNo; 
							rotation = Quaternion.Euler (y,x,0);
							ScarabTransform[ScLoop].rotation =rotation;
							
							// Each scarab gets its own random turn rate, turn cap and speed, so
							// the swarm spreads out instead of moving as one.
							ScarabFocusAmount[ScLoop] =  Random.Range(0.000005f,0.0001f);
							ScarabCurrentFocus[ScLoop] = 0;
							ScarabMaxFocusAmount[ScLoop] =  Random.Range(0.001f,0.05f);
							
							ScarabSpeed[ScLoop] =   Random.Range(0.02f,0.051f);
							ScarabDead[ScLoop] = false;
							ScarabDying[ScLoop] = false;
							
							HealthBarImage.enabled = true;
							HealthGaugeImage.enabled = true;
						
							ScLoop++;
						}
					}
				}	
			}
		}


		if(ScarabsComingOut)
		{
			// Both counters are rebuilt on every pass, so they only reflect the current state of
			// the slots.
			ScarabsDeadCountNo=0;
			ScarabsFarAwayNo = 0;
			ScLoop = 0;
			while(ScLoop < ScarabsHowMany)
			{
				if(ScarabDying[ScLoop] || ScarabDead[ ScLoop ])
				{
					// A dying scarab is treated as dead once its death animation stops playing. It
					// is then hidden and counted.
					if(ScarabDying[ScLoop] && !ScarabAnimation[ScLoop].isPlaying)
					{
						ScarabObj[ScLoop].SetActiveRecursively(false);		
						ScarabDead[ScLoop] = true;	
						ScarabDying[ScLoop] = false;	
					}	
				
					if(	ScarabDead[ScLoop] ) ScarabsDeadCountNo++;
					// When every slot is dead the attack ends and the health UI is hidden, which
					// lets a new swarm spawn.
					if(ScarabsDeadCountNo ==  ScarabsHowMany)	
					{	
						ScarabsComingOut = false;															
						HealthBarImage.enabled = false;
						HealthGaugeImage.enabled = false;
					}
				}	
				else
				{		
					if(ScarabPopingOut[ScLoop])
					{
						// Rise phase: the scarab does not chase or hurt anyone until it has risen
						// clear of the mound.
						if(ScarabTransform[ScLoop].position.y < ScarabMoundsTransform[ScarabsAttackNo].position.y + 0.07f)
						{	
							float nPos = ScarabTransform[ScLoop].position.y + 0.0025f;
							Vector3 nVector = ScarabTransform[ScLoop].position;
							nVector.y = nPos;
							ScarabTransform[ScLoop].position = nVector;
						}
						else ScarabPopingOut[ScLoop] = false;		
					}

					if(!ScarabPopingOut[ScLoop])
					{

						AnimalDistance = Vector3.Distance(ScarabTransform[ScLoop].position,AssassinKillTransform.position);
						// Damage is only dealt on foot: the assassin must be out of the jeep and
						// not on the bike. Each scarab within 0.15 removes one health point and
						// one pixel of gauge width per call, so several scarabs drain health
						// faster.
						if(AnimalDistance < 0.15f && AssassinOutofJeep && !AssassinOnBike)
						{
							if (HumanHitSound.isPlaying == false)HumanHitSound.Play();		
							HealthBarNo -= 1;
							Rect gaugeInset = HealthGaugeImage.pixelInset;
							gaugeInset.width -= 1;
							HealthGaugeImage.pixelInset = gaugeInset;
							// The AssassinDie check makes the ragdoll death and blood run once
							// even while health stays at or below zero.
							if(HealthBarNo <= 0 && !AssassinDie)
							{			
								OurRagdollInstantiator.Die();
								BloodSplashSetup();
								AssassinDie = true;
							}		
						}

						// A 1 in 125 chance per call re-rolls the scarab's turn rate, cap and
						// speed, which makes its chase erratic.
						rndIntNo = Random.Range(0,125);
						if(rndIntNo == 25) 
						{	
							ScarabFocusAmount[ScLoop] =  Random.Range(0.000005f,0.0001f);
							ScarabMaxFocusAmount[ScLoop] =  Random.Range(0.001f,0.05f);
							ScarabSpeed[ScLoop] =   Random.Range(0.02f,0.051f);
						}
						
						// Focus grows by the scarab's own step until it reaches 0.004, or until it
						// reaches ScarabMaxFocusAmount if that cap is higher.
						if(ScarabCurrentFocus[ScLoop] < 0.004f) ScarabCurrentFocus[ScLoop] = ScarabCurrentFocus[ScLoop] + ScarabFocusAmount[ScLoop];
						else if(ScarabCurrentFocus[ScLoop] < ScarabMaxFocusAmount[ScLoop]) ScarabCurrentFocus[ScLoop] = ScarabCurrentFocus[ScLoop] + ScarabFocusAmount[ScLoop];
													
						// The aim point moves only the focus fraction of the way toward the
						// assassin each call. At a focus of 0.004 it closes 0.4% of the gap, so
						// the scarab turns slowly. Only the yaw of the resulting LookAt is kept.
						ScarabFaceAssassin[ScLoop].position = Vector3.Lerp( ScarabFaceAssassin[ScLoop] .position , AssassinKillTransform.position ,ScarabCurrentFocus[ScLoop]);	
						ScarabLookAt[ScLoop].LookAt(ScarabFaceAssassin[ScLoop]);
						ScarabDirX[ScLoop] = ScarabLookAt[ScLoop].eulerAngles.y;
						ScarabTransform[ScLoop].rotation = Quaternion.Euler(0,ScarabLookAt[ScLoop].eulerAngles.y,0);
						
						// Casts down up to 20 units against the terrain layer. The scarab moves
						// down by the hit distance minus 0.078, so it rests 0.078 above the
						// ground. For example, a hit at 0.5 moves it down 0.422.
						if(Physics.Raycast (ScarabTransform[ScLoop].position, -Vector3.up, out RayHitSomething,20,TerrainLayerMask))
						{	
							distanceToGround = RayHitSomething.distance - 0.0780f;
			    			ScarabTransform[ScLoop].Translate (-Vector3.up * distanceToGround, Space.World);
		
							// Blends from the flat heading toward the heading tilted to the ground
							// normal, by Time.deltaTime*GrdSmooth per call, so the scarab follows
							// slopes smoothly.
							GrdTilt = Quaternion.FromToRotation(Vector3.up, RayHitSomething.normal);
							TmpTrans.rotation = ScarabTransform[ScLoop].rotation;						
							ScarabTransform[ScLoop].rotation = Quaternion.Euler(0,ScarabDirX[ScLoop],0);
							ScarabTransform[ScLoop].rotation = Quaternion.Slerp(TmpTrans.rotation,GrdTilt* ScarabTransform[ScLoop].rotation,Time.deltaTime*GrdSmooth);
						}
							
						// Moves forward along the scarab's own facing by ScarabSpeed on each call.
						ScarabTransform[ScLoop].position = ScarabTransform[ScLoop].position +  ScarabTransform[ScLoop].TransformDirection(Vector3.forward * ScarabSpeed[ScLoop]);		
						// Uses the distance measured before this call's move. The attack is
						// dropped only when every live scarab counted in this pass is beyond 60.
						if(AnimalDistance > 60)	
						{
							ScarabsFarAwayNo ++;
							if(ScarabsFarAwayNo == ScarabsHowMany )				
							{
								ScarabsComingOut = false;		
								HealthBarImage.enabled = false;
								HealthGaugeImage.enabled = false;
								ScarabAllObj.SetActiveRecursively(false);		
								ScarabDead[ScLoop] = true;	
								}	
						}	
					}		
				}
				ScLoop++;
			}
		}
	}




		

	public virtual void Octopus()
	{
		if(!OctopusOut && OctopusOn)
		{
			// Spawn points 1 to 66 each roll a 1 in 60 chance while in range. The chosen index is
			// kept in OctopusOutNo for the distance check that despawns the octopus.
			for(iLoop = 1; iLoop < 67; iLoop++ )
			{
				AnimalDistance = Vector3.Distance (OctopusSpawnTransfom[iLoop].position, AssassinKillTransform.position);	
				if(AnimalDistance < OctopusAttackDistance)
				{
					rndNo = Random.Range(0,60);
					if(rndNo == 25) 
					{
						OctopusOut = true;	
						OctopusOutNo = iLoop;		
						OctopusTrans.position = OctopusSpawnTransfom[iLoop].position;
						OctopusTrans.rotation = OctopusSpawnTransfom[iLoop].rotation;
						OctopusObj.SetActiveRecursively(true);
					}
				}
			}
		}	
		else if(OctopusOut) 
		{
			// Distance is measured from the spawn point, not from the octopus itself.
			AnimalDistance = Vector3.Distance (OctopusSpawnTransfom[OctopusOutNo].position, AssassinKillTransform.position);	

			if(OctopusAnimation["OctopusAttack"].normalizedTime == 0.3f)
			{
				OctopusWooshSound.Play();
			}
				
			// Casts down from collide point 6 on every layer. When a Water or Ocean tag is hit,
			// the splash is shown and placed at the hit height plus 0.01, since the point's y
			// minus the hit distance equals the surface y.
			if (Physics.Raycast (OctopusCollideTransfom[6].position, -Vector3.up, out RayHitSomething, 10))
			{
				if(RayHitSomething.collider.tag == "Water" || RayHitSomething.collider.tag == "Ocean")
				{
					if(!OctopusWaterSplashMove.active)
					{
						OctopusWaterSplashMove.SetActiveRecursively(true);
					}
						
					float GroundHeightHit = OctopusCollideTransfom[6].position.y-RayHitSomething.distance+0.01f;
					Vector3 GroundHeight = OctopusSplashMoveTransform.position;
					GroundHeight.y = GroundHeightHit;
					OctopusSplashMoveTransform.position= GroundHeight;
				}
				else if(OctopusWaterSplashMove.active) 
				{
					OctopusWaterSplashMove.SetActiveRecursively(false);
				}
			}
		
			OctopusShadowTrans.GetChild(0).gameObject.layer = 14;




			// Collide points 1 to 7 each have their own radius in OctopusCollideDistance. The
			// first hit kills the assassin with the death that matches how they are travelling.
			for(iLoop = 1; iLoop < 8; iLoop++ )
			{
				if(!AssassinDie)
				{
					AnimalDistance = Vector3.Distance (OctopusCollideTransfom[iLoop].position, AssassinKillTransform.position);	
					if(AnimalDistance < OctopusCollideDistance[iLoop])
					{
						if(AssassinOnBike) AssassinSubAnimation.CrossFade("AssassinBikeDie");
						else if(!AssassinOutofJeep) AssassinSubAnimation.CrossFade("AssassinJeepDie");
						else OurRagdollInstantiator.Die();
						
						BloodSplashSetup();
						AssassinDie = true;
						// Returning here skips the despawn check for this call.
						return;
					}
				}
			}

			// The octopus leaves only when the spawn point is over 40 away and the attack
			// animation is past 95%. A new trigger distance of 20 to 44 is then rolled for the
			// next spawn.
			if(AnimalDistance > 40 && OctopusAnimation["OctopusAttack"].normalizedTime > 0.95f)
			{
				OctopusObj.SetActiveRecursively(false);	
				OctopusWaterSplashMove.SetActiveRecursively(false);		
				OctopusOut = false;
				OctopusAttackDistance = Random.Range(20,45);	
			}
		}
	
	}
	
	
	//////////////////////Joy//////////////////////////
	/////////Need to reset position after zoomin,pause -- needed to put separate function within 2 update functions
	public virtual void JoyReset()
	{
		if(IpadVersion)
		{
			Joystick128Image.pixelInset = defaultRect;
			// Recomputes the stick value from the reset inset, scaled by the touch offset. The
			// screen axes are swapped into y and x.
			position.y = (Joystick128Image.pixelInset.x + guiTouchOffset.x - guiCenter.x)  / guiTouchOffset.x;
			position.x = (Joystick128Image.pixelInset.y + guiTouchOffset.y - guiCenter.y)  / guiTouchOffset.y;
			// x - (x + x) equals -x, so this line flips the sign of the vertical axis.
			position.x -= position.x + position.x;
		}
		else
		{
			JoystickImage.pixelInset = defaultRect;
			position.y = (JoystickImage.pixelInset.x + guiTouchOffset.x - guiCenter.x)  / guiTouchOffset.x;
			position.x = (JoystickImage.pixelInset.y + guiTouchOffset.y - guiCenter.y)  / guiTouchOffset.y;
			position.x -= position.x + position.x;
		}
	}


	public virtual void Horse()
	{
		if(HorseOn)
		{
			if(HorseIdle)
			{
				HorseAssassinDistance = Vector3.Distance (HorseTrans.position, AssassinKillTransform.position);	
				// Idle to walk happens only in a band between 12 and 25 units, so the horse does
				// not move when the assassin is very close or far away.
				if(HorseAssassinDistance > 12 && HorseAssassinDistance < 25)
				{
					HorseIdle = false;
					HorseWalk = true;
					HorseSpeed = HorseWalkSpeed;
					HorseAnimation.CrossFade ("HorseWalk");		
					// Focus starts at 0.0002 and grows by 0.0001 per call up to 1. It takes 38
					// calls to reach 0.004, so the horse turns toward the assassin gradually.
					HorseCurrentFocus = 0.0002f;
					HorseFocusAmount = 0;
					HorseWalkSound.Play();
				}
			}
						
			if(HorseWalk)
			{
				HorseAssassinDistance = Vector3.Distance (HorseTrans.position, AssassinKillTransform.position);
				HorseTrans.position = HorseTrans.position +  HorseTrans.TransformDirection (Vector3.forward * HorseSpeed);
			
				
				if(HorseCurrentFocus < 0.004f) HorseCurrentFocus+=0.0001f;
				else if(HorseCurrentFocus < 1) HorseCurrentFocus+=0.0001f;
			
				HorseFaceAssassin.position= Vector3.Lerp(HorseFaceAssassin.position, AssassinKillTransform.position,HorseCurrentFocus);	
				HorseLookAt.LookAt(HorseFaceAssassin);
				HorseDirX =	HorseLookAt.eulerAngles.y;
				HorseTrans.rotation = Quaternion.Euler(0,	HorseLookAt.eulerAngles.y,0);	


				if (Physics.Raycast (HorseTrans.position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask ))
				{	
					// The hit distance minus 1 keeps the horse's pivot 1 unit above the terrain.
					distanceToGround = RayHitSomething.distance - 1f;      
		    		HorseTrans.Translate (-Vector3.up * distanceToGround, Space.World);
					
					GrdTilt = Quaternion.FromToRotation(Vector3.up, RayHitSomething.normal);
					TmpTrans.rotation = HorseTrans.rotation;
					HorseTrans.rotation = Quaternion.Euler(0,HorseDirX,0);
					HorseTrans.rotation = Quaternion.Slerp(TmpTrans.rotation,GrdTilt * HorseTrans.rotation, Time.deltaTime * GrdSmooth);
				}
				
				
				
				// Walking stops when the horse comes within 8 or moves beyond 35. Both cases
				// return to idle with a whinny.
				if(HorseAssassinDistance < 8 || HorseAssassinDistance > 35)
				{					
					HorseIdle = true;
					HorseWalk = false;
					HorseSpeed = HorseWalkSpeed;
					HorseAnimation.CrossFade ("HorseIdle");							
					HorseWalkSound.Stop();
					HorseWhineSound.Play();
				}	
			}
			
			// Keeps the joystick centred while the mount cutscene runs.
			if(HorseMountCutSceneOn) JoyReset();	
		}
	}







	public virtual void HorseMountSetup()
	{
		// Clearing the mount flag first stops the mount from being started again during the
		// cutscene.
		AssassinCanMountHorse = false;
		FadeCutSceneInSetup();
		HorseMountCutSceneOn = true;
		AssassinMotionDisable();
	}






	//////////////////////Exit Jeep - Zoom OUT ///////////////////////
	public virtual void JeepOutofZoomSetup()
	{
		// Undoes JeepIntoZoomSetup and restores the normal view: field of view 60, far clip 60,
		// fog end 55, per-layer cull distances for layers 28 to 30, and aiming speed.
		CameraJeepZoomOut = true;
		CameraJeepZoom = false;
		
		ZoomSound.Stop();
		ZoomSfx = false;
		JeepEngineSound.volume = 0.6f;
		
		HeartBeatSound.Stop();
		JeepEngineIdleSound.Stop();
		JeepOnObj.active = true;
		JeepRigidBody.isKinematic = false;
	
		JeepRealShadowObj.SetActiveRecursively(true);
		
		InJeepRifleCam = false;
		
 		ZoomLength = 60;		
		GameCamera.fieldOfView = ZoomLength;
		GameCamera.farClipPlane = 60;
		verticalAimingSpeed = 200;
		horizontalAimingSpeed = 200;
		RenderSettings.fogEndDistance = 55;
		distances[28] = CloseMaxDistance;
		distances[29] = MiddleMaxDistance;
		distances[30] = FarMaxDistance;
		GameCamera.layerCullDistances = distances;
		AnimalActiveDistance = 65;
		
		JeepRifleObj.active = true;
		AssassinSubObj.SetActiveRecursively(true);
		if(!SpearOn) AssassinSubSpearObj.active = false;
		AssassinSubRealShadowObj.SetActiveRecursively(false);
		AssassinSubBikeShadowObj.SetActiveRecursively(false);
		AssassinSubMuzzleFlash.active = false;
		ZoomScopeImage.enabled = false;
		GunSightImage.enabled = false;
		ZoomMarkerRightImage.enabled = false;
		ZoomMarkerLeftImage.enabled = false;
		RifleBulletButtonImage.enabled = false;
		ZoomIcon128Image.enabled = false;
		ZoomInOut128Image.enabled = false;
		ZoomInButtonImage.enabled = false;
		ZoomOutButtonImage.enabled = false;			
		RifleBullet[1].enabled= false;
		RifleBullet[2].enabled= false;
		RifleBullet[3].enabled= false;


		// Setting normalizedTime to 1 and speed to -1 before the CrossFade plays the rifle pick-up
		// backward from its end, which puts the rifle away.
		AssassinSubAnimation["AssassinPickRifle"].normalizedTime = 1;
		JeepRifle["RiflePickUp"].normalizedTime = 1;
		
		AssassinSubAnimation["AssassinPickRifle"].speed = -1;
		JeepRifle["RiflePickUp"].speed = -1;
		
			
		AssassinSubAnimation.CrossFade("AssassinPickRifle");
		JeepRifle.CrossFade("RiflePickUp");
		
		SmoothFollowJeepDistance = 0;
		SmoothFollowJeepHeight = 0;
		
		FireAimTargetTrans = FireAssAimTargetTrans;
		
		// The settle distance drops from 110 in zoom back to 45.
		AnimalSettleDistance = 45;
	}








		public virtual void JeepIntoZoomSetup()
	{			
		// Zooming is refused while JeepExitSetup has started leaving the jeep.
		if(JeepExit)return;	
			
		CameraJeepZoom = true;
		CameraJeepZoomOut = false;


		if(ScrollQuestShow) SetUpQuestClose();
		
		AssassinSubAnimation.CrossFade("AssassinPickRifle");
		JeepRifle.CrossFade("RiflePickUp");	
		// Speed 1 plays the pick-up forward, the opposite of JeepOutofZoomSetup.
		AssassinSubAnimation["AssassinPickRifle"].speed = 1;
		JeepRifle["RiflePickUp"].speed = 1;
		
		
		SmoothFollowJeepDistance = 7;
		SmoothFollowJeepHeight = 2;
		
		CameraZoomInDistance = 5;
		SmoothFollowJeepTarget = CameraRifleFocusTransform;	

		AnimalSettleDistance = 110;
		
		GunClipImage.enabled = false;
		GunClip128Image.enabled = false;
		ZoomIcon128Image.enabled = false;
	}


	

	public virtual void JeepExitSetup()
	{
		// Setting JeepExit blocks JeepIntoZoomSetup, and clearing CanJeepDrive stops driving while
		// the exit animations play.
		JeepExit = true;
		OurJCar.CanJeepDrive = false;
		AssassinSubAnimation.CrossFade("AssassinExitJeep");
		JeepDoorAnimation.CrossFade("DoorExit");
		AssassinSubRealShadowObj.SetActiveRecursively(true);
	}

	public virtual void PauseSetup()
	{
		ScrollPauseShow = true;
		
		// Making the bodies kinematic and calling Sleep freezes the bike and jeep where they are.
		// Setting the trail time to 0 clears existing tyre marks.
		BikeRideRigidBody.isKinematic = true;
		BikeRideRigidBody.Sleep();
		BikeTyreMarkRenderer.time = 0;
		BikeTyreMarkRenderer.enabled = false;

		AssassinMotionPause();

		// The zoom is saved before the field of view is forced to 60, so the zoom can be restored
		// after the pause.
		ZoomOldLength = ZoomLength;
		GameCamera.fieldOfView = 60;

		JeepRigidBody.isKinematic = true;
		JeepRigidBody.Sleep();
		JeepOnObj.active = false;
		
		ZoomSound.Stop();
		ZoomSfx = false;
		JeepEngineSound.volume = 0;

		// Records that the gun sight was showing, so it can be shown again after the pause.
		if(GunSightImage.enabled) GunAimWasOn = true;
		GunSightImage.enabled = false;


		ScrollPauseOpen = true;
		ScrollPauseAnimation.CrossFade("ScrollOpen");
		ScrollPauseObj.SetActiveRecursively(true);
		ScrollRenderer.material.mainTexture = ScrollPauseTex;
		ScrollQuestSound.Play();
	}
	

	public virtual void MapSetup()
	{	
		HintMapPress = false;
		RadarMaterial.SetColor ("_TintColor", RadarNormalColour );
		
		
		ScrollMapShow = true;
		ScrollMapOpen = true;
		
		
		// The map image starts fully transparent while the scroll opens. MapExit sets it back to
		// 0.4 alpha.
		float mapAlpha = 0;
		Color mapColour = ScrollMapImage.color;
		mapColour.a = mapAlpha;
		ScrollMapImage.color = mapColour;
		
		ScrollMapObj.SetActiveRecursively(true);		
		ScrollMapAnimation.CrossFade("ScrollOpen");
		
		if(GunSightImage.enabled) GunAimWasOn = true;
		GunSightImage.enabled = false;

		BikeRideRigidBody.isKinematic = true;
		BikeRideRigidBody.Sleep();
		BikeTyreMarkRenderer.time = 0;
		BikeTyreMarkRenderer.enabled = false;

		AssassinMotionPause();

		ZoomOldLength = ZoomLength;
		GameCamera.fieldOfView = 60;
	
		// Phone builds use 32-pixel zoom markers, and other builds use 64-pixel markers with a
		// different right-hand x position.
		if( IphoneVersion  || AndroidVersion)
		{
			Rect leftInset = ZoomMarkerLeftImage.pixelInset;
			leftInset.width = 32;
			ZoomMarkerLeftImage.pixelInset = leftInset;
			
			Rect rightInset = ZoomMarkerRightImage.pixelInset;
			rightInset.width = 32;
			ZoomMarkerRightImage.pixelInset = rightInset;
			
			rightInset = ZoomMarkerRightImage.pixelInset;
			rightInset.x = 394;
			ZoomMarkerRightImage.pixelInset = rightInset;
		}
		else
		{
			Rect leftInset = ZoomMarkerLeftImage.pixelInset;
			leftInset.width = 64;
			ZoomMarkerLeftImage.pixelInset = leftInset;
			
			Rect rightInset = ZoomMarkerRightImage.pixelInset;
			rightInset.width = 64;
			ZoomMarkerRightImage.pixelInset = rightInset;
			
			rightInset = ZoomMarkerRightImage.pixelInset;
			rightInset.x = 743;
			ZoomMarkerRightImage.pixelInset = rightInset;
		}
		
		JeepRigidBody.isKinematic = true;
		JeepRigidBody.Sleep();
		JeepOnObj.active = false;
		
		ZoomSound.Stop();
		ZoomSfx = false;
		JeepEngineSound.volume = 0;
		ScrollQuestSound.Play();
	}

	
	public virtual void MapExit()
	{
		ScrollMapClose = true;
		ScrollMapAnimation.CrossFade("ScrollClose");		

		float mapAlpha = 0.4f;
		Color mapColour = ScrollMapImage.color;
		mapColour.a = mapAlpha;
		ScrollMapImage.color = mapColour;
		
		// Hides every map icon, so the next map opening starts with all icons off.
		MapDilophosaurusImage.enabled = false;
		MapPterdactylImage.enabled = false;
		MapTriceratopsImage.enabled = false;
		MapParasaurolohusImage.enabled = false;
			
		MapTRexImage.enabled = false;
		MapRaptorImage.enabled = false;
		
		MapMammothImage.enabled = false;
		MapMegalocerosImage.enabled = false;
		MapSabertoothImage.enabled = false;
		MapWoolyRhinoImage.enabled = false;
		MapElephantImage.enabled = false;
		
		MapLionImage.enabled = false;
		MapGiraffeImage.enabled = false;
		MapZebraImage.enabled = false;
		MapWildeBeastImage.enabled = false;
		MapReedBuckImage.enabled = false;
		MapRhinoImage.enabled = false;

		MapAssassinImage.enabled = false;
		MapBikeImage.enabled = false;
		MapHorseImage.enabled = false;
		MapJeepImage.enabled = false;

		ScrollMapCompassImage.enabled = false;
		ScrollQuestSound.Play();
	}





	public virtual void QuestLevelNoSetup( int NewLevelNo )
	{
		LevelNo = NewLevelNo; 	
	}




	public virtual void QuestNoSetup( int NewQuestNo )
	{
		QuestNo = NewQuestNo;
		// QuestNo is set before QuestScriptureSetup is called so that the setup reads the new
		// number.
		QuestScriptureSetup();		
	}	




	public virtual void QuestStoryScripture()
	{	
		// Only XP level 1 sets the story text; other levels leave it unchanged.
		if(XPLevelNo==1) 		QuestStoryText.text = Quest_1_TextStr;
	}
}
