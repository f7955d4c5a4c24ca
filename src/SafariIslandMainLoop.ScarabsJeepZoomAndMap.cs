/*
 * Runs a swarm of scarabs that can burst from mounds near the player while on foot, crawl toward
 * the player and drain health on contact, and switches the player and jeep between driving,
 * rifle-zoom, exit and scroll-map states by toggling GUI images, sounds, camera settings and jeep
 * physics. Scarabs advances the swarm one step per call, so it relies on being called repeatedly.
 * The methods share state through flags such as ScarabsComingOut, AssassinOutofJeep, JeepExit and
 * InJeepRifleCam. JeepIntoZoomSetup and JeepOutofZoomSetup play the same rifle pick-up clips
 * forward and in reverse, and MapExit chooses which GUI to bring back from those same flags.
 */
using UnityEngine;
using UnityScript.Lang;
using Extensions = UnityScript.Lang.Extensions;

public partial class SafariIslandMainLoop : MonoBehaviour
{
	/// <summary>
	/// Spawning and updating share the per-scarab arrays, which are indexed 0 to ScarabsHowMany-1
	/// and must hold at least 11 entries.
	/// </summary>
	public virtual void Scarabs()
	{
		float scarabY;
		Vector3 scarabPosition;

		// A new swarm can only start while none is active, scarabs are enabled and the player is
		// outside the jeep.
		if (!ScarabsComingOut && ScarabsOn && AssassinOutofJeep)
		{
			// Mounds 1 to 37 are checked; index 0 is never used as a spawn point.
			iLoop = 1;
			while (iLoop < 38)
			{
				AnimalDistance = Vector3.Distance(ScarabMoundsTransform[iLoop].position, AssassinKillTransform.position);
				if (!(AnimalDistance >= ScarabAttackDistance))
				{
					// Each mound within ScarabAttackDistance has a 1 in 200 chance per call of
					// releasing a swarm.
					rndIntNo = Random.Range(0, 200);
					if (rndIntNo == 25)
					{
						ScarabsComingOut = true;
						ScarabsAttackNo = iLoop;
						// The integer Random.Range excludes its maximum, so a swarm has 3 to 11
						// scarabs.
						ScarabsHowMany = rndIntNo = Random.Range(3, 12);
						HealthBarImage.enabled = true;
						HealthGaugeImage.enabled = true;
						ScLoop = 0;
						while (ScLoop < ScarabsHowMany)
						{
							ScarabObj[ScLoop].SetActiveRecursively(true);
							ScarabAnimation[ScLoop].Play("ScarabUpright");
							ScarabPopingOut[ScLoop] = true;
							ScarabTransform[ScLoop].position = ScarabMoundsTransform[ScarabsAttackNo].position;
							// Each scarab starts sunk 0.05 to 0.2 below the mound top so it can
							// rise out of it.
							ScarabPopUpHeight[ScLoop] = Random.Range(0.05f, 0.2f);
							scarabY = ScarabTransform[ScLoop].position.y - ScarabPopUpHeight[ScLoop];
							scarabPosition = ScarabTransform[ScLoop].position;
							scarabPosition.y = scarabY;
							ScarabTransform[ScLoop].position = scarabPosition;
							ScarabPopUpHeight[ScLoop] = ScarabPopUpHeight[ScLoop] + 0.05f;
							// Only the yaw gets a random 0 to 360 degree turn; the x and y
							// variables hold yaw and pitch respectively, and roll is reset to
							// zero.
							angles = ScarabTransform[ScLoop].eulerAngles;
							x = angles.y;
							y = angles.x;
							rndNo = Random.Range(0f, 360f);
							x += rndNo;
							rotation = Quaternion.Euler(y, x, 0);
							ScarabTransform[ScLoop].rotation = rotation;
							// Focus controls how fast the scarab's aim point drifts toward the
							// player, and speed is the forward step per call.
							ScarabFocusAmount[ScLoop] = Random.Range(0.000005f, 0.0001f);
							ScarabCurrentFocus[ScLoop] = 0;
							ScarabMaxFocusAmount[ScLoop] = Random.Range(0.001f, 0.05f);
							ScarabSpeed[ScLoop] = Random.Range(0.02f, 0.051f);
							ScarabDead[ScLoop] = false;
							ScarabDying[ScLoop] = false;
							ScLoop++;
						}
					}
				}
				iLoop++;
			}
		}
		if (ScarabsComingOut)
		{
			// Both counters are rebuilt from scratch every call, so they reflect only the current
			// pass.
			ScarabsDeadCountNo = 0;
			ScarabsFarAwayNo = 0;
			ScLoop = 0;
			while (ScLoop < ScarabsHowMany)
			{
				if (ScarabDying[ScLoop] || ScarabDead[ScLoop])
				{
					// A dying scarab becomes dead once its death animation stops playing; the kill
					// is added to award counter 5 and saved to PlayerPrefs.
					if (ScarabDying[ScLoop] && !ScarabAnimation[ScLoop].isPlaying)
					{
						GetAwardsData[5] = GetAwardsData[5] + 1;
						PlayerPrefs.SetInt("AwardsDataAmount5", GetAwardsData[5]);
						ScarabObj[ScLoop].SetActiveRecursively(false);
						ScarabDead[ScLoop] = true;
						ScarabDying[ScLoop] = false;
					}
					if (ScarabDead[ScLoop])
					{
						ScarabsDeadCountNo++;
					}
					// The swarm ends as soon as every scarab is counted dead, which also hides the
					// health bar.
					if (ScarabsDeadCountNo == ScarabsHowMany)
					{
						ScarabsComingOut = false;
						HealthBarImage.enabled = false;
						HealthGaugeImage.enabled = false;
					}
				}
				else
				{
					if (ScarabPopingOut[ScLoop])
					{
						// A rising scarab climbs 0.0025 per call until it is 0.07 above the mound
						// top; one sunk 0.1 below needs (0.1+0.07)/0.0025 = 68 calls.
						if (!(ScarabTransform[ScLoop].position.y >= ScarabMoundsTransform[ScarabsAttackNo].position.y + 0.07f))
						{
							scarabY = ScarabTransform[ScLoop].position.y + 0.0025f;
							scarabPosition = ScarabTransform[ScLoop].position;
							scarabPosition.y = scarabY;
							ScarabTransform[ScLoop].position = scarabPosition;
						}
						else
						{
							ScarabPopingOut[ScLoop] = false;
						}
					}
					if (!ScarabPopingOut[ScLoop])
					{
						AnimalDistance = Vector3.Distance(ScarabTransform[ScLoop].position, AssassinKillTransform.position);
						// Within 0.15 units of an on-foot, living player, each call costs one
						// health point and narrows the gauge by one pixel.
						if (!(AnimalDistance >= 0.15f))
						{
							if (AssassinOutofJeep)
							{
								if (!AssassinDie)
								{
									if (!HumanHitSound.isPlaying)
									{
										HumanHitSound.Play();
									}
									HealthBarNo--;
									Rect healthGaugeInset = HealthGaugeImage.pixelInset;
									healthGaugeInset.width = healthGaugeInset.width - 1;
									HealthGaugeImage.pixelInset = healthGaugeInset;
									// AssassinDie stops further damage, so the ragdoll and blood
									// splash are triggered only once.
									if (HealthBarNo <= 0)
									{
										OurRagdollInstantiator.Die();
										BloodSplashSetup();
										AssassinDie = true;
									}
								}
							}
						}
						// A 1 in 125 chance per call re-rolls focus and speed, so the scarab's
						// pursuit varies over time.
						rndIntNo = Random.Range(0, 125);
						if (rndIntNo == 25)
						{
							ScarabFocusAmount[ScLoop] = Random.Range(0.000005f, 0.0001f);
							ScarabMaxFocusAmount[ScLoop] = Random.Range(0.001f, 0.05f);
							ScarabSpeed[ScLoop] = Random.Range(0.02f, 0.051f);
						}
						// Focus always grows until it reaches 0.004, then keeps growing only while
						// below the scarab's maximum; with a maximum of 0.001 it stops just past
						// 0.004, with 0.05 it climbs toward 0.05.
						if (!(ScarabCurrentFocus[ScLoop] >= 0.004f))
						{
							ScarabCurrentFocus[ScLoop] = ScarabCurrentFocus[ScLoop] + ScarabFocusAmount[ScLoop];
						}
						else
						{
							if (!(ScarabCurrentFocus[ScLoop] >= ScarabMaxFocusAmount[ScLoop]))
							{
								ScarabCurrentFocus[ScLoop] = ScarabCurrentFocus[ScLoop] + ScarabFocusAmount[ScLoop];
							}
						}

						// The focus value is the Lerp fraction, so the aim point trails the player
						// and the scarab turns gradually instead of snapping.
						ScarabFaceAssassin[ScLoop].position = Vector3.Lerp(ScarabFaceAssassin[ScLoop].position, AssassinKillTransform.position, ScarabCurrentFocus[ScLoop]);
						ScarabLookAt[ScLoop].LookAt(ScarabFaceAssassin[ScLoop]);
						// The yaw is stored so the ground-tilt step below can rebuild a level
						// heading before tilting it.
						ScarabDirX[ScLoop] = ScarabLookAt[ScLoop].eulerAngles.y;
						ScarabTransform[ScLoop].rotation = Quaternion.Euler(0, ScarabLookAt[ScLoop].eulerAngles.y, 0);

						// Casting 20 units down on the terrain mask keeps the scarab 0.078 above
						// the ground and blends its heading toward the surface normal, with
						// TmpTrans holding the rotation from before the tilt.
						if (Physics.Raycast(ScarabTransform[ScLoop].position, -Vector3.up, out RayHitSomething, 20, (int)TerrainLayerMask))
						{
							distanceToGround = RayHitSomething.distance - 0.078f;
							ScarabTransform[ScLoop].Translate(-Vector3.up * distanceToGround, Space.World);
							GrdTilt = Quaternion.FromToRotation(Vector3.up, RayHitSomething.normal);
							TmpTrans.rotation = ScarabTransform[ScLoop].rotation;
							ScarabTransform[ScLoop].rotation = Quaternion.Euler(0, ScarabDirX[ScLoop], 0);
							ScarabTransform[ScLoop].rotation = Quaternion.Slerp(TmpTrans.rotation, GrdTilt * ScarabTransform[ScLoop].rotation, Time.deltaTime * GrdSmooth);
						}
						// The step is taken along the scarab's own forward axis, so it follows the
						// tilted heading just set.
						ScarabTransform[ScLoop].position = ScarabTransform[ScLoop].position + ScarabTransform[ScLoop].TransformDirection(Vector3.forward * ScarabSpeed[ScLoop]);
						// AnimalDistance is the value measured before this call's move; the swarm
						// is dismissed only when the far count equals the full swarm size, so a
						// dead or still-rising scarab in this pass keeps it active.
						if (!(AnimalDistance <= 55))
						{
							ScarabsFarAwayNo++;
							if (ScarabsFarAwayNo == ScarabsHowMany)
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

	/// <summary>
	/// Puts the on-screen stick back at its default rectangle and recomputes the normalized stick
	/// position from it, with screen x driving position.y.
	/// </summary>
	public virtual void JoyReset()
	{
		if (IpadVersion)
		{
			Joystick128Image.pixelInset = defaultRect;
			position.y = (Joystick128Image.pixelInset.x + guiTouchOffset.x - guiCenter.x) / guiTouchOffset.x;
			position.x = (Joystick128Image.pixelInset.y + guiTouchOffset.y - guiCenter.y) / guiTouchOffset.y;
			// x - x - x equals -x, so this inverts the vertical axis.
			position.x = position.x - position.x - position.x;
		}
		else
		{
			JoystickImage.pixelInset = defaultRect;
			position.y = (JoystickImage.pixelInset.x + guiTouchOffset.x - guiCenter.x) / guiTouchOffset.x;
			position.x = (JoystickImage.pixelInset.y + guiTouchOffset.y - guiCenter.y) / guiTouchOffset.y;
			position.x = position.x - position.x - position.x;
		}
	}

	/// <summary>
	/// Returns from rifle zoom to driving: the jeep is woken up with its handbrake released, the
	/// camera is reset to 60 degrees, and the rifle-scope GUI is hidden.
	/// </summary>
	public virtual void JeepOutofZoomSetup()
	{
		CameraJeepZoomOut = true;
		CameraJeepZoom = false;
		ZoomSound.Stop();
		ZoomSfx = false;
		JeepEngineSound.volume = 0.8f;
		HeartBeatSound.Stop();
		JeepEngineIdleSound.Stop();
		JeepOnObj.active = true;
		OurCarWheel1.CanJeepDrive = true;
		OurCarWheel2.CanJeepDrive = true;
		OurCarWheel3.CanJeepDrive = true;
		OurCarWheel4.CanJeepDrive = true;
		OurCar.handbrakeValue = 0;
		OurCar.SendInput(Cars[0]);
		JeepRigidBody.WakeUp();
		JeepRigidBody.isKinematic = false;
		JeepRealShadowObj.SetActiveRecursively(true);
		InJeepRifleCam = false;
		ZoomLength = 60;
		GameCamera.fieldOfView = ZoomLength;
		GameCamera.farClipPlane = 60;
		verticalAimingSpeed = 200;
		horizontalAimingSpeed = 200;
		RenderSettings.fogEndDistance = 55;
		// Layers 26 to 29 get per-layer cull distances; the array only takes effect when it is
		// assigned back to layerCullDistances.
		distances[26] = CloseDrawDistance;
		distances[27] = FarDrawDistance;
		distances[28] = FarDrawDistance;
		distances[29] = FarDrawDistance;
		GameCamera.layerCullDistances = distances;
		AnimalActiveDistance = 65;
		JeepRifleObj.SetActiveRecursively(true);
		AssassinSubObj.SetActiveRecursively(true);
		if (!SpearOn)
		{
			AssassinSubSpearObj.active = false;
		}
		AssassinSubRealShadowObj.SetActiveRecursively(false);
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
		RifleBullet[1].enabled = false;
		RifleBullet[2].enabled = false;
		RifleBullet[3].enabled = false;
		// Starting at the end with speed -1 plays the pick-up clips backwards, putting the rifle
		// away; JeepIntoZoomSetup plays the same clips with speed 1.
		AssassinSubAnimation["AssassinPickRifle"].normalizedTime = 1;
		JeepRifle["RiflePickUp"].normalizedTime = 1;
		AssassinSubAnimation["AssassinPickRifle"].speed = -1;
		JeepRifle["RiflePickUp"].speed = -1;
		AssassinSubAnimation.CrossFade("AssassinPickRifle");
		JeepRifle.CrossFade("RiflePickUp");
		SmoothFollowJeepDistance = 0;
		SmoothFollowJeepHeight = 0;
		FireAimTargetTrans = FireAssAimTargetTrans;
		AnimalSettleDistance = 45;
		XPBarImage.enabled = false;
		XPGaugeImage.enabled = false;
		XPTextImage.enabled = false;
		// Small screens, such as 480 pixels wide, use the small gas gauge; other screens use the
		// 128 variants.
		if (IphoneVersion || OurScreenWidth == 480)
		{
			GasLevelImage.enabled = true;
			GasLevelNoText.enabled = true;
			GasCansNoText.enabled = true;
		}
		else
		{
			GasLevel128Image.enabled = true;
			GasLevelNo128Text.enabled = true;
			GasCansNo128Text.enabled = true;
		}
	}

	/// <summary>
	/// Has no effect once JeepExit is set, so the player cannot zoom while leaving the jeep.
	/// </summary>
	public virtual void JeepIntoZoomSetup()
	{
		if (JeepExit)
		{
			return;
		}
		CameraJeepZoom = true;
		CameraJeepZoomOut = false;
		if (ScrollQuestShow)
		{
			SetUpQuestClose();
		}
		AssassinSubAnimation.CrossFade("AssassinPickRifle");
		JeepRifle.CrossFade("RiflePickUp");
		AssassinSubAnimation["AssassinPickRifle"].speed = 1;
		JeepRifle["RiflePickUp"].speed = 1;
		// The follow camera is pulled back and raised and aimed at the rifle focus transform for
		// the scope view.
		SmoothFollowJeepDistance = 7;
		SmoothFollowJeepHeight = 2;
		CameraZoomInDistance = 5;
		SmoothFollowJeepTarget = CameraRifleFocusTransform;
		AnimalSettleDistance = 110;
		GunClipImage.enabled = false;
		GunClip128Image.enabled = false;
		ZoomIcon128Image.enabled = false;
	}

	/// <summary>
	/// Setting JeepExit locks the jeep with the handbrake and blocks JeepIntoZoomSetup while the
	/// exit animations play.
	/// </summary>
	public virtual void JeepExitSetup()
	{
		JeepExit = true;
		OurCar.CanJeepDrive = false;
		OurCar.handbrakeValue = 1;
		AssassinSubAnimation.CrossFade("AssassinExitJeep");
		JeepDoorAnimation.Play("DoorExit");
		AssassinSubRealShadowObj.SetActiveRecursively(true);
	}

	/// <summary>
	/// Opens the scroll map, pausing the player and freezing the jeep's rigidbody until a later
	/// call makes it non-kinematic again.
	/// </summary>
	public virtual void MapSetup()
	{
		HintMapPress = false;
		RadarMaterial.SetColor("_TintColor", RadarNormalColour);
		if (PCVersion || MacVersion)
		{
			Screen.showCursor = true;
		}
		ScrollMapShow = true;
		ScrollMapOpen = true;
		Color mapColor = ScrollMapImage.color;
		mapColor.a = 0;
		ScrollMapImage.color = mapColor;
		ScrollMapObj.SetActiveRecursively(true);
		ScrollMapAnimation.CrossFade("ScrollOpen");
		// GunAimWasOn is only ever set to true here, recording that the sight was showing before
		// the map hid it.
		if (GunSightImage.enabled)
		{
			GunAimWasOn = true;
		}
		GunSightImage.enabled = false;
		AssassinMotionPause();
		// The current zoom is saved before the field of view is forced to 60.
		ZoomOldLength = ZoomLength;
		GameCamera.fieldOfView = 60;
		if (!IphoneVersion && !AndroidVersion)
		{
			// The zoom markers are resized to 64 pixels wide, with the right one placed at x 743,
			// on builds that are not iPhone or Android.
			Rect markerInset = ZoomMarkerLeftImage.pixelInset;
			markerInset.width = 64;
			ZoomMarkerLeftImage.pixelInset = markerInset;
			markerInset = ZoomMarkerRightImage.pixelInset;
			markerInset.width = 64;
			ZoomMarkerRightImage.pixelInset = markerInset;
			markerInset = ZoomMarkerRightImage.pixelInset;
			markerInset.x = 743;
			ZoomMarkerRightImage.pixelInset = markerInset;
		}
		if (!PCVersion && !MacVersion)
		{
			ZoomScopeImage.enabled = false;
			ZoomMarkerLeftImage.enabled = false;
			ZoomMarkerRightImage.enabled = false;
			RifleBulletButtonImage.enabled = false;
			ZoomIcon128Image.enabled = false;
			ZoomInOut128Image.enabled = false;
			ZoomInButtonImage.enabled = false;
			ZoomOutButtonImage.enabled = false;
			RifleBullet[1].enabled = false;
			RifleBullet[2].enabled = false;
			RifleBullet[3].enabled = false;
			RemoveGUI();
		}
		JeepRigidBody.isKinematic = true;
		JeepRigidBody.Sleep();
		JeepOnObj.active = false;
		ZoomSound.Stop();
		ZoomSfx = false;
		JeepEngineSound.volume = 0;
		// The quest scroll is closed only if it is shown and not already in the middle of an open
		// or close animation.
		if (ScrollQuestShow && ScrollQuestShow && !ScrollQuestOpen && !ScrollQuestClose)
		{
			ScrollQuestClose = true;
			ScrollQuestAnimation.CrossFade("ScrollQuestClose");
			ScrollQuestSound.Play();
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
		}
		ScrollMapSound.Play();
	}

	/// <summary>
	/// Starts the map close animation and restores the GUI for whichever mode is active: rifle
	/// scope, on foot, or driving.
	/// </summary>
	public virtual void MapExit()
	{
		ScrollMapClose = true;
		ScrollMapAnimation.CrossFade("ScrollClose");
		Color mapColor = ScrollMapImage.color;
		mapColor.a = 0.4f;
		ScrollMapImage.color = mapColor;
		MapAllObjects.SetActiveRecursively(false);
		ScrollMapCompassImage.enabled = false;
		MapHomeImage.enabled = false;
		MapQuestImage.enabled = false;
		MusicImage.enabled = false;
		MusicOffImage.enabled = false;
		MusicButtonImage.enabled = false;
		GunSightImage.enabled = false;
		ZoomLength = 60;
		GameCamera.fieldOfView = ZoomLength;
		// InJeepRifleCam is checked first, so the scope GUI takes priority over the on-foot and
		// driving layouts.
		if (InJeepRifleCam)
		{
			ScrollCloseInJeepRifleCam();
		}
		else if (AssassinOutofJeep)
		{
			JeeExitEnableGUI();
		}
		else
		{
			JeepEnterGUI();
		}
		if (PCVersion || MacVersion)
		{
			Screen.showCursor = false;
		}
		ScrollMapSound.Play();
	}

	/// <summary>
	/// Restores the scope, sight and XP display; touch zoom buttons, bullets and joystick come back
	/// only on non-desktop builds.
	/// </summary>
	public virtual void ScrollCloseInJeepRifleCam()
	{
		ZoomScopeImage.enabled = true;
		ZoomMarkerRightImage.enabled = true;
		ZoomMarkerLeftImage.enabled = true;
		GunSightImage.enabled = true;
		XPBarImage.enabled = true;
		XPGaugeImage.enabled = true;
		XPTextImage.enabled = true;
		if (!PCVersion && !MacVersion)
		{
			ZoomIcon128Image.enabled = true;
			ZoomInOut128Image.enabled = true;
			ZoomInButtonImage.enabled = true;
			ZoomOutButtonImage.enabled = true;
			RifleBullet[1].enabled = true;
			RifleBullet[2].enabled = true;
			RifleBullet[3].enabled = true;
			RifleBulletButtonImage.enabled = true;
			// An iPad with a screen other than 480 wide gets the 128 joystick; other builds that
			// fail the small-screen check get no joystick here.
			if (IphoneVersion || OurScreenWidth == 480)
			{
				JoystickOuterImage.enabled = true;
				JoystickImage.enabled = true;
			}
			else
			{
				if (IpadVersion)
				{
					JoystickOuter128Image.enabled = true;
					Joystick128Image.enabled = true;
				}
			}
		}
	}
}
