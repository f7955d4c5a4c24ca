/*
 * Puts the scene into its menu state, turns keyboard and mouse input into game actions each frame,
 * places the camera after each frame and collects nearby pickups. MenuInit hides the HUD, animals,
 * splash effects and sounds, switches off the game camera and sets MenuScreen, which makes
 * LateUpdate return early. KeysUpdate and LateUpdate share a set of mode flags (ScrollMapShow,
 * ScrollQuestShow, InJeepRifleCam, CameraJeepZoom, CameraJeepZoomOut and others). KeysUpdate tests
 * them to decide which controls apply. LateUpdate steps the zoom transitions frame by frame and
 * then positions the camera for driving, rifle-scope or on-foot play. PickUpCheck compares
 * distances to the player's position for quest places, gas cans and gun clips.
 */
using UnityEngine;
using System;

	public partial class SafariIslandMainLoop : MonoBehaviour 
	{
	public virtual void MenuInit()
		{
		// The handbrake value is set before SendInput so that the input passed with Cars[0]
		// carries it.
		OurCar.handbrakeValue = 1;
		OurCar.SendInput(Cars[0]);
				
		ShackAllObj.SetActiveRecursively(false);
		SupplyTentAllObj.SetActiveRecursively(false);
	
		QuestStoryXPText.enabled = false;
		QuestStoryQuestText.enabled = false;
		QuestStoryText.enabled = false;
		QuestStoryLevelText.enabled = false;
		QuestStoryXPSmText.enabled = false;
		QuestStoryLevelSmText.enabled = false;
		
		QuestWordText.enabled = false;
		QuestXCloseText.enabled = false;
		Quest1_1Text.enabled = false;
		
		QuestWordSmText.enabled = false;
		QuestXCloseSmText.enabled = false;
		Quest1_1SmText.enabled = false;
				
		JoyReset();
		
		ElephantHoofSound.Stop();
		GiraffeHoofSound.Stop();
		RhinoHoofSound.Stop();
		LionHoofSound.Stop();
		LionessHoofSound.Stop();
		RadarObj.SetActiveRecursively(false);
		RadarMapObj.active = false;
		JeepEngineSound.Stop();
		RifleBulletObj.SetActiveRecursively(false);
		
		ZoomSound.Stop();
		ZoomSfx = false;	
		JeepEngineSound.volume = 0;
		
		AssassinObj.SetActiveRecursively(false);
		JeepOnObj.active = false;
		// Driving is switched off on all four wheels before the rigidbody is put to sleep, so
		// physics stops moving the jeep behind the menu.
		OurCarWheel1.CanJeepDrive = false;
		OurCarWheel2.CanJeepDrive = false;
		OurCarWheel3.CanJeepDrive = false;
		OurCarWheel4.CanJeepDrive = false;
		JeepRigidBody.Sleep();
		
		AssassinSubObj.SetActiveRecursively(false);
		OurRagdollInstantiator.DestroyDie();

		ScarabAllObj.SetActiveRecursively(false);
		ScarabsComingOut = false;
		
		MapHomeImage.enabled = false;
		MapQuestImage.enabled = false;

		MusicImage.enabled = false;
		MusicOffImage.enabled = false;
		MusicButtonImage.enabled = false;
		
		GunClipNoText.enabled = false;
		GasLevelNoText.enabled = false;
		GasCansNoText.enabled = false;
		GunClipImage.enabled = false;
		GasLevelImage.enabled = false;
		JoystickOuterImage.enabled = false;
		JoystickImage.enabled = false;
		GunClipNo128Text.enabled = false;
		GasLevelNo128Text.enabled = false;
		GasCansNo128Text.enabled = false;
		GunClip128Image.enabled = false;
		GasLevel128Image.enabled = false;
		JoystickOuter128Image.enabled = false;
		Joystick128Image.enabled = false;
		GunBulletsImage.enabled = false;
		RifleBullet[1].enabled = false;
		RifleBullet[2].enabled = false;
		RifleBullet[3].enabled = false;
		GunSightImage.enabled = false;
		ZoomScopeImage.enabled = false;
		ZoomMarkerRightImage.enabled = false;
		ZoomMarkerLeftImage.enabled = false;
		ZoomIcon128Image.enabled = false;
		RifleBulletButtonImage.enabled = false;
		ZoomInOut128Image.enabled = false;
		ZoomInButtonImage.enabled = false;
		ZoomOutButtonImage.enabled = false;
		
		
		HealthBarImage.enabled = false;
		HealthGaugeImage.enabled = false;
		XPBarImage.enabled = false;
		XPGaugeImage.enabled = false;
		XPTextImage.enabled = false;
		
		ScrollMapImage.enabled = false;
		ScrollMapCompassImage.enabled = false;
       
       // This loop runs once, so only index 0 of each animal array is hidden; LionObj and
       // CrocodileObj are single objects. iLoop is a shared field that PickUpCheck also uses as
       // its loop counter.
       for(iLoop = 0; iLoop < 1; iLoop++)
			{
			ElephantObj[iLoop].SetActiveRecursively(false);
			RhinoObj[iLoop].SetActiveRecursively(false);
			LionessObj[iLoop].SetActiveRecursively(false);
			GiraffeObj[iLoop].SetActiveRecursively(false);
			LionObj.SetActiveRecursively(false);
			CrocodileObj.SetActiveRecursively(false);
			MonkeyObj[iLoop].SetActiveRecursively(false);
			MeerkatObj[iLoop].SetActiveRecursively(false);
			}
		
		// Five zebra and five wildebeest slots, each with a moving splash, a standing splash and a
		// hoof sound.
		for(iLoop = 0; iLoop < 5; iLoop++)
			{
			ZebraObj[iLoop].SetActiveRecursively(false);
			WildeBeastObj[iLoop].SetActiveRecursively(false);
			WildeBeastWaterSplashMove[iLoop].SetActiveRecursively(false);
			WildeBeastWaterSplashStanding[iLoop].SetActiveRecursively(false);
			ZebraWaterSplashMove[iLoop].SetActiveRecursively(false);
			ZebraWaterSplashStanding[iLoop].SetActiveRecursively(false);
			
			WildeBeastHoofSound[iLoop].Stop();
			ZebraHoofSound[iLoop].Stop();
			}
		// Seven reedbuck slots, each with its own splash objects and hoof sound.
		for(iLoop = 0; iLoop < 7; iLoop++)
			{
			ReedBuckObj[iLoop].SetActiveRecursively(false);
			ReedBuckWaterSplashMove[iLoop].SetActiveRecursively(false);
			ReedBuckWaterSplashStanding[iLoop].SetActiveRecursively(false);
			
			ReedBuckHoofSound[iLoop].Stop();
			}
		GiraffeWaterSplashMove.SetActiveRecursively(false);
		GiraffeWaterSplashStanding.SetActiveRecursively(false);
		RhinoWaterSplashMove.SetActiveRecursively(false);
		RhinoWaterSplashStanding.SetActiveRecursively(false);
		LionessWaterSplashMove.SetActiveRecursively(false);
		LionessWaterSplashStanding.SetActiveRecursively(false);
		ElephantWaterSplashMove.SetActiveRecursively(false);
		ElephantWaterSplashStanding.SetActiveRecursively(false);
		LionWaterSplashMove.SetActiveRecursively(false);
		LionWaterSplashStanding.SetActiveRecursively(false);
		JeepWaterSplashMove.SetActiveRecursively(false);
		JeepWaterSplashStanding.SetActiveRecursively(false);
		
		// With both cameras and the audio listener disabled, the game view renders nothing and is
		// not heard while the menu is up.
		OnScrnCamera.enabled = false;
		GameCamera.enabled = false;
		GameAudioListener.enabled = false;

		if(PCVersion || MacVersion)
			Screen.showCursor = true;
		MenuScreen = true;
		}
		
	/// <summary>
	/// The "r" reset runs in every state. After it, nothing else is handled while the player is
	/// dying or a fade-in is running. The remaining controls form one if/else chain, so each call
	/// takes exactly one of these paths: map buttons, closing the quest scroll, opening the map, or
	/// gameplay controls.
	/// </summary>
	public virtual void KeysUpdate()
	{
		if(Input.GetKeyDown("r"))
			{
			// Velocity is zeroed before the teleport so the jeep arrives at the start point
			// without the momentum it had.
			JeepRigidBody.velocity = Vector3.zero;
			JeepRigidBody.angularVelocity = Vector3.zero;
			JeepTrans.position = JeepStartTransform.position;
			JeepTrans.rotation = JeepStartTransform.rotation;
			// The jeep is lifted one unit above the start point, so a start y of 4.0 becomes 5.0.
			float raisedY = JeepTrans.position.y + 1.0f;
			Vector3 jeepPosition = JeepTrans.position;
			jeepPosition.y = raisedY;
			JeepTrans.position = jeepPosition;
			JeepWaterSplashMove.SetActiveRecursively(false);
			JeepWaterSplashStanding.SetActiveRecursively(false);
			}
	
		if(AssassinDie || FadingIn) return;
		
		if(ScrollMapShow == true)
			{
			// Map buttons respond only once the scroll has finished opening or closing.
			if(ScrollMapOpen == false && ScrollMapClose == false)
				{
				MousePo = Input.mousePosition;
				if(MusicButtonImage.HitTest(MousePo) && MusicButtonImage.enabled && Input.GetMouseButtonDown(0))
					{
					ScrollPauseHoverSound.Play();
					// Each click flips MusicOn. The saved PlayerPrefs value is 0 for on and 5 for
					// off, and the theme restarts at zero volume when music is turned back on.
					if(MusicOn == true)
						MusicOn = false;
					else
						MusicOn = true;
						
					if(MusicOn == true)
						MusicOffImage.enabled = false;
					else
						MusicOffImage.enabled = true;
						
					if(MusicOn == true)
						PlayerPrefs.SetInt("MusicOnData",0);
					else
						PlayerPrefs.SetInt("MusicOnData",5);
						
					if(MusicOn == true)
						{
						ThemeMusicSound.volume = 0;
						ThemeMusicSound.Play();
						}
					}
				else if(MapQuestImage.HitTest(MousePo) && MapQuestImage.enabled)
					{
					if(Input.GetMouseButtonDown(0))
						{
						if(PCVersion || MacVersion)
							Screen.showCursor = false;
						MapExit();
						// Before the quest scroll opens over the rifle scope, the current zoom is
						// kept in ZoomOldLength, the field of view goes back to 60 and the scope
						// overlays are hidden.
						if(InJeepRifleCam == true)
							{
							ZoomOldLength = ZoomLength;
							GameCamera.fieldOfView = 60;
							ZoomScopeImage.enabled = false;
							ZoomMarkerRightImage.enabled = false;
							ZoomMarkerLeftImage.enabled = false;
							RifleBullet[1].enabled = false;
							RifleBullet[2].enabled = false;
							RifleBullet[3].enabled = false;
							GunSightImage.enabled = false;
							}

						// If the quest scroll is already showing, it is closed with
						// ScrollQuestCloseReopen set instead of being opened a second time.
						if(ScrollQuestShow == false)
							SetUpQuestOpen();
						else
							{
							SetUpQuestClose();
							ScrollQuestCloseReopen = true;
							}
						}
					}
				else
					{
					// Hover flags are cleared whenever the pointer is not over their buttons.
					PauseQuestHovered = false;
					if(MapHomeImage.HitTest(MousePo) && MapHomeImage.enabled)
						{
						if(Input.GetMouseButtonDown(0))
							{
							if(PCVersion || MacVersion)
								Screen.showCursor = false;
							MapExit();
							FadeOutSetup();
							}
						}
					else
						{
						PauseQuitHovered = false;
						if(Input.GetKeyDown("space"))
							MapExit();
						}
					}
				}
			
			}
		else if(ScrollQuestShow == true && ScrollQuestOpen == false && ScrollQuestClose == false && ScrollIntoQuest == false && Input.GetKeyDown("space"))
			{
			SetUpQuestClose();
			}
		else if(ScrollMapOpen == false && ScrollMapClose == false && ScrollIntoQuest == false && ScrollQuestOpen == false && ScrollQuestClose == false && JeepExit == false && RifleBulletFire == false && Input.GetKeyDown("m"))
			{
			MapSetup();
			}
		else
			{
			// In the rifle scope, space leaves the zoom and fire shoots a rifle bullet. Both
			// return at once, so no other control is handled in the same frame.
			if(InJeepRifleCam == true && ScrollMapShow == false && ScrollQuestShow == false)
				{
				if(Input.GetKeyDown("space") && CameraJeepZoom == false && CameraJeepZoomOut == false && RifleBulletFire == false)
					{
					JeepOutofZoomSetup();
					return;
					}
				if(Input.GetAxis("Fire1")>0.5f || Input.GetMouseButtonDown(0))
					{
					RifleFireSetup();
					return;
					}

					// While no bullet is in flight, the zoom key pressed first wins. If W is
					// already held, holding S as well does not set ZoomOutHeldDown.
					if(RifleBulletFire == false)
							{
					if(Input.GetKey("w") || Input.GetKey(KeyCode.UpArrow))
						{
						if(ZoomOutHeldDown == false)
							ZoomInHeldDown = true;
						}
					else
						ZoomInHeldDown = false;
					if(Input.GetKey("s") || Input.GetKey(KeyCode.DownArrow))
						{
						if(ZoomInHeldDown == false)
							ZoomOutHeldDown = true;
						}
					else
						ZoomOutHeldDown = false;
							}
				// Key releases are checked outside the bullet guard, so a key let go while a
				// bullet is in flight still clears its flag.
				if(Input.GetKeyUp("w") || Input.GetKeyUp(KeyCode.UpArrow))
					ZoomInHeldDown = false;
				if(Input.GetKeyUp("s") || Input.GetKeyUp(KeyCode.DownArrow))
					ZoomOutHeldDown = false;
				}

			// While driving with no zoom transition, space starts the zoom into the rifle scope. A
			// click leaves the jeep only below speed 8, so a jeep moving at 10 keeps the player
			// inside.
			if(AssassinOutofJeep == false && JeepExit == false && InJeepRifleCam == false && JeepOnObj.active == true && CameraJeepZoom == false && CameraJeepZoomOut == false)
				{
				if(Input.GetKeyDown("space") && CameraJeepZoom == false && CameraJeepZoomOut == false && RifleBulletFire == false)
					{
					JeepIntoZoomSetup();
					return;
					}
				if(JeepRigidBody.velocity.magnitude < 8 && Input.GetMouseButtonDown(0))
					{
					JeepExitSetup();
					return;
					}
				}

			// The second if is the body of the first. GetMouseButton is true on every frame the
			// button is held, so Fire is called repeatedly until OutOfAmmo is set.
			if(JeepExit == false && AssassinCanRun == true && OurWeaponStateController.GameStartSkipFire == false)
			if(Input.GetAxis("Fire1") > 0.5f || Input.GetMouseButton(0))
				{
				if(OutOfAmmo == false)
					OurWeaponStateController.Fire();
				}
		
			// Escape is a second way to open the map, with guards like those on "m".
			if(Input.GetKeyDown(KeyCode.Escape))
			if(JeepExit == false && RifleBulletFire == false && ScrollQuestOpen == false && ScrollQuestClose == false && ScrollIntoQuest == false)
				MapSetup();
		
			}
		}
		
	/// <summary>
	/// Unity calls LateUpdate after all Update calls each frame. Camera and radar work is skipped
	/// while the menu or map is shown. The radar follows the player's position and takes only the
	/// yaw of RadarLookAtTransform.
	/// </summary>
	public virtual void LateUpdate()
		{
		if(MenuScreen || ScrollMapShow)
	    	return;

		RadarTransform.position = AssassinKillTransform.position;
		x = RadarLookAtTransform.eulerAngles.y;
		Quaternion rotation = Quaternion.Euler (0, x, 0);
		RadarTransform.rotation = rotation;
		RadarNorthTrans.LookAt(NorthTrans);

		
		// Driving view: the player model is pinned to the jeep seat transform, and the camera
		// follows the jeep with a height and distance that the zoom flags change.
		if(AssassinOutofJeep == false && JeepOnObj.active == true && InJeepRifleCam == false)
		{
		
		AssassinSubTransform.position = JeepAssassinTrans.position;
		AssassinSubTransform.rotation = JeepAssassinTrans.rotation;
		
		// Zooming out adds fixed steps each frame, not steps scaled by time. Going from height 0
		// and distance 0.2 takes about 20 frames for height and (7 - 0.2) / 0.2 = 34 frames for
		// distance, so about 34 frames in all.
		if(CameraJeepZoomOut == true)
			{
			if(SmoothFollowJeepHeight < 2)
				SmoothFollowJeepHeight += 0.1f;
			if(SmoothFollowJeepDistance < 7)
				SmoothFollowJeepDistance += 0.2f;
				
			// When both targets are reached, the gun clip HUD comes back. iPad or 1024-wide
			// screens use the 128 images and show the zoom icon only on iPad, at y 170. Other
			// screens use the small clip image with the icon at y 120.
			if(SmoothFollowJeepHeight >= 2 && SmoothFollowJeepDistance >= 7)
				{
				CameraJeepZoomOut = false;
				if(IpadVersion || OurScreenWidth == 1024)
					{
					GunClip128Image.enabled = true;
					if(IpadVersion)
					    {
						Rect zoomIconInset = ZoomIcon128Image.pixelInset;
						zoomIconInset.y = 170;
						ZoomIcon128Image.pixelInset = zoomIconInset;
						ZoomIcon128Image.enabled = true;
					    }
					}
				else
					{
					GunClipImage.enabled = true;
					Rect zoomIconInset = ZoomIcon128Image.pixelInset;
					zoomIconInset.y = 120;
					ZoomIcon128Image.pixelInset = zoomIconInset;
					ZoomIcon128Image.enabled = true;
					}
				}
			}
		
		// Zooming in lowers the height by 0.2 per frame. Height can pass below 0 for one frame
		// before being set to 0. Starting from 7, distance takes 28 steps of 0.2 down to 1.4, then
		// steps of 0.1 down to about 0.3, and then the switch into the scope happens.
		if(CameraJeepZoom == true)
			{
			if(SmoothFollowJeepHeight > 0)
				SmoothFollowJeepHeight -= 0.2f;
			else
				SmoothFollowJeepHeight = 0;
			if(SmoothFollowJeepDistance > 1.4f)
				SmoothFollowJeepDistance -= 0.2f;
			else if(SmoothFollowJeepDistance > 0.3f)
				SmoothFollowJeepDistance -= 0.1f;
			else
				{
				// Switching into the scope: hide the rifle and player models, show the scope
				// overlays, stop driving and make the jeep kinematic, start at zoom 60 facing the
				// focus transform, and shorten fog and far clip.
				SmoothFollowJeepDistance = 0.2f;
				JeepRifleObj.SetActiveRecursively(false);
				AssassinSubObj.SetActiveRecursively(false);
				ZoomScopeImage.enabled = true;
				ZoomMarkerRightImage.enabled = true;
				ZoomMarkerLeftImage.enabled = true;
				CameraJeepZoom = false;
				HeartBeatSound.Play();
				JeepEngineIdleSound.Play();
				GunSightImage.enabled = true;
				InJeepRifleCam = true;
				JeepOnObj.active = false;
				OurCarWheel1.CanJeepDrive = false;
				OurCarWheel2.CanJeepDrive = false;
				OurCarWheel3.CanJeepDrive = false;
				OurCarWheel4.CanJeepDrive = false;
				JeepRigidBody.isKinematic = true;
				JeepRealShadowObj.SetActiveRecursively(false);
				ZoomLength = 60;
				ZoomRifleUpdate();
				angleH = CameraRifleFocusTransform.eulerAngles.y;
				angleV = 0;
				RenderSettings.fogEndDistance = 85;
				GameCamera.farClipPlane = 90;
				// Layers 26 to 29 are culled at 90. The array is assigned back to
				// layerCullDistances because Unity applies cull distances only when the array is
				// assigned.
				distances[26] = 90;
				distances[27] = 90;
				distances[28] = 90;
				distances[29] = 90;
				GameCamera.layerCullDistances = distances;
				
				AnimalActiveDistance = 115;
				
				RifleBulletButtonImage.enabled = true;
				
				// Builds other than desktop also get on-screen zoom buttons. The zoom icon is at y
				// 330 on iPad and y 178 otherwise.
				if(!MacVersion && !PCVersion)
					{
					Rect zoomIconInset = ZoomIcon128Image.pixelInset;
					if(IpadVersion)
						zoomIconInset.y = 330;
					else
						zoomIconInset.y = 178;
					ZoomIcon128Image.pixelInset = zoomIconInset;
					ZoomIcon128Image.enabled = true;
					ZoomInOut128Image.enabled = true;
					ZoomInButtonImage.enabled = true;
					ZoomOutButtonImage.enabled = true;
					}
				
				RifleBulletSetup();
				GasLevelImage.enabled = false;
				GasLevelNoText.enabled = false;
				GasCansNoText.enabled = false;
				GasLevel128Image.enabled = false;
				GasLevelNo128Text.enabled = false;
				GasCansNo128Text.enabled = false;
				XPBarImage.enabled = true;
				XPGaugeImage.enabled = true;
				XPTextImage.enabled = true;
				
				FadeCutSceneInSetup();
				}
			}
		
		ZoomFilter = 1;
		// Smooth follow: yaw and height ease toward the target by damping times deltaTime each
		// frame. LerpAngle takes the short way round, so going from 350 to 10 degrees turns
		// through 0, a 20 degree turn.
		float wantedRotationAngle = SmoothFollowJeepTarget.eulerAngles.y;
		float wantedHeight = SmoothFollowJeepTarget.position.y + SmoothFollowJeepHeight;
		
		float currentRotationAngle = SmoothFollowCameraTransform.eulerAngles.y;
		float currentHeight = SmoothFollowCameraTransform.position.y;
		
		// Damp the rotation around the y-axis
		float oDeltaTime = Time.deltaTime;
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, SmoothFollowRotationDamping * oDeltaTime);

		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, SmoothFollowHeightDamping * oDeltaTime);

		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);

		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		pos = SmoothFollowJeepTarget.position - currentRotation * Vector3.forward * SmoothFollowJeepDistance;
		// Only the height is damped. x and z come straight from the target, set back by the
		// distance along the damped yaw.
		pos.y = currentHeight;
		
		SmoothFollowCameraTransform.position = pos;
		   
			 SmoothFollowCameraTransform.LookAt(SmoothFollowJeepTarget);
		}
		else if(InJeepRifleCam == true)
			{
			// In the scope, engine volume fades by 0.01 per frame and pitch drops by 0.1 per
			// frame, down to 1.
			if(JeepEngineSound.volume > 0)
				JeepEngineSound.volume = JeepEngineSound.volume - 0.01f;
			if(JeepEngineSound.pitch > 1)
				JeepEngineSound.pitch = JeepEngineSound.pitch - 0.1f;
			else
				JeepEngineSound.pitch = 1;
			
			// Aim speed slows as ZoomLength falls. ZoomLength 60 gives filter 1 and speed 180.
			// ZoomLength 20 gives (60 - 20) * 3 = 120 and speed 61. ZoomLength 0 gives 180, and
			// 181 - 180 = 1 is clamped up to 6.
			ZoomFilter = 60-ZoomLength;
			ZoomFilter *= 3;
			if(ZoomFilter < 1)
				ZoomFilter = 1;
			horizontalAimingSpeed = Mathf.Clamp((181 - ZoomFilter),6f,180f);
			verticalAimingSpeed = horizontalAimingSpeed;

			// The return ends LateUpdate for this frame when time is stopped or there is no
			// player, so the camera is left where it was.
			if(Time.deltaTime==0 || Time.timeScale==0 || player == null) 
				return;

			// Get the axis values.
			if(MacVersion || PCVersion)
			{
			    float oDeltaTime = Time.deltaTime;
                angleH += Mathf.Clamp(Input.GetAxis("Mouse X")+Input.GetAxis("Horizontal2"), -1, 1) * horizontalAimingSpeed * oDeltaTime;
                angleV += Mathf.Clamp(Input.GetAxis("Mouse Y")+Input.GetAxis("Vertical2"), -1, 1) * verticalAimingSpeed * oDeltaTime;
			}
			else if(RifleBulletFire == false)
				{
				// The halving lasts one frame only, because both speeds are worked out again at
				// the top of this branch each frame.
				horizontalAimingSpeed /= 2;
				verticalAimingSpeed /= 2;
				if(IpadVersion)
					{
				// The joystick knob offset is scaled to about -1 to 1. With guiTouchOffset.x 32
				// and guiCenter.x 100, an inset x of 68 gives 0 and an inset x of 100 gives 1.
				position.x = (Joystick128Image.pixelInset.x
							  + guiTouchOffset.x - guiCenter.x) / guiTouchOffset.x;
				position.y = (Joystick128Image.pixelInset.y
							  + guiTouchOffset.y - guiCenter.y) / guiTouchOffset.y;
					}
				else
					{
				position.x = (JoystickImage.pixelInset.x
							  + guiTouchOffset.x - guiCenter.x) / guiTouchOffset.x;
				position.y = (JoystickImage.pixelInset.y
							  + guiTouchOffset.y - guiCenter.y) / guiTouchOffset.y;
					}
			    float oDeltaTime = Time.deltaTime;
                angleH += Mathf.Clamp(position.x, -1, 1) * horizontalAimingSpeed * oDeltaTime;
                angleV += Mathf.Clamp(position.y, -1, 1) * verticalAimingSpeed * oDeltaTime;
				}
			angleV = Mathf.Clamp(angleV, minVerticalAngle, maxVerticalAngle);

			// Set aiming rotation.
			prevDist = (aimTarget.position - cam.position).magnitude;
				
			aimRotation = Quaternion.Euler(-angleV, angleH, 0); 
	
			// Adjust camera position.
			camYRotation = Quaternion.Euler(0, angleH, 0);
			// In the scope, the camera sits on the jeep target with no collision pull-back.
			// maxCamDist is still smoothed here and carries over into the on-foot branch.
			cam.position = SmoothFollowJeepTarget.position;
			cam.rotation = aimRotation;
			
			// Only height is smoothed, because x and z are snapped to the player straight after
			// the lerp.
			smoothPlayerPos = Vector3.Lerp(smoothPlayerPos, player.position, 
												smoothingTime*Time.deltaTime);
			smoothPlayerPos.x = player.position.x;
			smoothPlayerPos.z = player.position.z;

			// Determine the max dist from player that'd avoid collision with environment.
			FarCamPoint = smoothPlayerPos + camYRotation * pivotOffset + aimRotation * camOffset;
			CloseCamPoint = player.position + camYRotation * closeOffset;
			FarDist = Vector3.Distance(FarCamPoint, CloseCamPoint);
			maxCamDist = Mathf.Lerp(maxCamDist, FarDist, 5*Time.deltaTime);

			float CamHitDist;
			RaycastHit hit;
			
			// The aim target is placed 0.05 beyond whatever the view ray hits within 100. If the
			// ray hits nothing, it is placed at least 5 units out.
			if (Physics.Raycast (cam.position, cam.forward, out hit, 100f, CamBulletHitmask)) 
				{
				CamHitDist = hit.distance + 0.05f;
				}
			else
				{
				CamHitDist = Mathf.Max(5, prevDist);
				}
				
			aimTarget.position = cam.position + cam.forward * CamHitDist;
			}
		else
		{

			// Get the axis values.
			if(!IosVersion && !AndroidVersion)
				{
				if(Time.deltaTime==0 || Time.timeScale==0 || player == null) 
					return;

			    float oDeltaTime = Time.deltaTime;
                angleH += Mathf.Clamp(Input.GetAxis("Mouse X")+Input.GetAxis("Horizontal2"), -1, 1) * horizontalAimingSpeed * oDeltaTime;
                angleV += Mathf.Clamp(Input.GetAxis("Mouse Y")+Input.GetAxis("Vertical2"), -1, 1) * verticalAimingSpeed * oDeltaTime;
				}
				angleV = Mathf.Clamp(angleV, minVerticalAngle, maxVerticalAngle);

			// Set aiming rotation.
			prevDist = (aimTarget.position - cam.position).magnitude;
			aimRotation = Quaternion.Euler(-angleV, angleH, 0);
		
			// Adjust camera position.
			camYRotation = Quaternion.Euler(0, angleH, 0);
			cam.rotation = aimRotation;
			
			smoothPlayerPos = Vector3.Lerp(smoothPlayerPos, player.position, 
												smoothingTime*Time.deltaTime);
			smoothPlayerPos.x = player.position.x;
			smoothPlayerPos.z = player.position.z;

			// Determine the max dist from player that'd avoid collision with environment.
			FarCamPoint = smoothPlayerPos + camYRotation * pivotOffset + aimRotation * camOffset;
			CloseCamPoint = player.position + camYRotation * closeOffset;
			FarDist = Vector3.Distance(FarCamPoint, CloseCamPoint);
			maxCamDist = Mathf.Lerp(maxCamDist, FarDist, 5*Time.deltaTime);

			// Camera collision uses a ray from the close point toward the far point, extended by
			// taper 0.4 and using CamHitmask. A hit at 2.0 pulls maxCamDist to 1.6, and the lerp
			// above then eases it back out after the hit is gone.
			Vector3 direction = (FarCamPoint - CloseCamPoint)/FarDist;
			float taper = 0.4f;
			float CamHitDist;
			RaycastHit hit;
			if (Physics.Raycast (CloseCamPoint, direction, out hit, maxCamDist+taper, CamHitmask))
				{
				if(!InJeepRifleCam)
					maxCamDist = hit.distance - taper;
				}
			cam.position = CloseCamPoint + direction*maxCamDist;
			
			
			// Cast a ray to determine where the aimer should to be positioned.
			if (Physics.Raycast (cam.position, cam.forward, out hit, 100f, CamBulletHitmask)) 
				{
				CamHitDist = hit.distance + 0.05f;
				}
			else
				{
				CamHitDist = Mathf.Max(5, prevDist);
				}
			aimTarget.position = cam.position + cam.forward * CamHitDist;
			}
		}
		
	/// <summary>
	/// Gas levels are updated first. Pickups use the same 1.65 radius around the player's position
	/// as quest places.
	/// </summary>
	public virtual void PickUpCheck()
		{
		GasLevels();
		
		// Reaching any quest place finishes the quest: all five markers are hidden and the quest
		// scroll is shown. Setting QuestFindScrollsAmount to 0 also ends this loop after the
		// current pass.
		if(QuestComplete == true)
			{
			for(iLoop = 0; iLoop < QuestFindScrollsAmount; iLoop++)
				{
				if(Vector3.Distance(QuestPlaceTrans[iLoop].position, AssassinKillTransform.position) < 1.65f)
					{
					QuestPlaceObj[0].active = false;
					QuestPlaceObj[1].active = false;
					QuestPlaceObj[2].active = false;
					QuestPlaceObj[3].active = false;
					QuestPlaceObj[4].active = false;
					QuestFindScrollsAmount = 0;
					QuestComplete = false;
					QuestScriptureSetup();
					if(ScrollQuestShow == false)
						SetUpQuestOpen();
					else
						{
						SetUpQuestClose();
						ScrollQuestCloseReopen = true;
						}
					ScrollQuestShow = true;
					ScrollIntoQuest = true;
					ScrollQuestObj.SetActiveRecursively(true);
					Vector3 scrollQuestPos = ScrollQuestTransform.localPosition;
					// The quest scroll object is moved to local y -0.345 as it is shown.
					scrollQuestPos.y = -0.345f;
					ScrollQuestTransform.localPosition = scrollQuestPos;
					ScrollQuestCompleteSound.Play();
					}
				}
			}
		// Seven slots for gas cans and seven for gun clips. A slot is used up only when collected.
		// At a count of 9 the item stays active and can be collected once the count drops.
		for(iLoop = 0; iLoop < 7; iLoop++)
			{
			//GasCans
			if(PickUpGasCanActive[iLoop] == true)
				if(Vector3.Distance(GasCanTrans[iLoop].position, AssassinKillTransform.position) < 1.65f)
					{
					if(GasCansNo < 9)
						{
						PickUpGasCanActive[iLoop] = false;
						GasCansNo++;
						// The count is saved to PlayerPrefs on each pickup. iPhone or 480-wide
						// screens update the small text, and other screens update the 128 text.
						PlayerPrefs.SetInt("GasCansNo",GasCansNo);
						if(IphoneVersion || OurScreenWidth == 480)
							GasCansNoText.text = "x"+GasCansNo.ToString("f0");
						else
							GasCansNo128Text.text = "x"+GasCansNo.ToString("f0");
						// PickUpGasCanActiveNo maps the slot to an index in either the supply tent
						// array or the collapsed shack array, and PickUpGasCanIsTent chooses
						// which.
						if(PickUpGasCanIsTent[iLoop] == true)
							SupplyTentGasCanObj[PickUpGasCanActiveNo[iLoop]].active = false;
						else
							ShackCollapseGasCanObj[PickUpGasCanActiveNo[iLoop]].active = false;

						AudioSource.PlayClipAtPoint(GasCanClip, GasCanTrans[iLoop].position,1);
						// The slot index is recorded before GasCanSpawn is called.
						PickedUpGasCanNo = iLoop;
						GasCanSpawn();
						}
					}
			//GunClips
			if(PickUpGunClipActive[iLoop] == true)
				if(Vector3.Distance(GunClipTrans[iLoop].position, AssassinKillTransform.position) < 1.65f)
					if(GunClipNo < 9)
						{
						PickUpGunClipActive[iLoop] = false;
						GunClipNo++;
						PlayerPrefs.SetInt("GunClipNo",GunClipNo);
						// Picking up a clip clears the out-of-ammo state both in the weapon
						// controller and in the local OutOfAmmo flag, so the fire check in
						// KeysUpdate works again.
						OurWeaponStateController.ChangeOutOfAmmoFalse();
						
						OutOfAmmo = false;
						if(IphoneVersion || OurScreenWidth == 480)
							GunClipNoText.text = GunClipNo.ToString("f0");
						else
							GunClipNo128Text.text = GunClipNo.ToString("f0");
						if(PickUpGunClipIsTent[iLoop] == true)
							SupplyTentGunClipObj[PickUpGunClipActiveNo[iLoop]].active = false;
						else
							ShackCollapseGunClipObj[PickUpGunClipActiveNo[iLoop]].active = false;

						AudioSource.PlayClipAtPoint(GunClip, GunClipTrans[iLoop].position,1);
						// The slot index is recorded before GunClipSpawn is called.
						PickedUpGunClipNo = iLoop;
						GunClipSpawn();
						}
			}
	    }
}
