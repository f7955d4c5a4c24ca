/*
 * Drives the player character's motion states, the jeep rifle's bullet-camera shot, the handgun's
 * ammo bookkeeping and the setup of all animal parameters. Pause and unpause only flip run and
 * pause flags, while disable and enable swap the main character object for a substitute object and
 * show or hide the HUD to match. A rifle shot starts in RifleFireSetup, which places the bullet at
 * the camera and hands the view to the bullet camera. RifleFire then steps that bullet forward
 * until it hits, travels past 95 units or zooms in fully, and each of those ends turns the game
 * camera back on.
 */
using UnityEngine;

public partial class AssassinMainLoopBackUp : MonoBehaviour
{
	public void AssassinMotionPause()
	{
		AssassinCanRun = false;
		OurWeaponStateController.BePaused = true;
		OurNormalCharacterMotor.BePaused = true;
		OurLegAnimator.BePaused = true;
	}

	public void AssassinMotionUnPause()
	{
		// Running comes back only when the character is neither on the bike nor in the jeep;
		// otherwise AssassinCanRun stays false after the pause.
		if (!AssassinOnBike && AssassinOutofJeep)
		{
			AssassinCanRun = true;
		}
		OurWeaponStateController.BePaused = false;
		OurNormalCharacterMotor.BePaused = false;
		OurLegAnimator.BePaused = false;
	}

	public void AssassinMotionDisable()
	{
		AssassinCanRun = false;
		AssassinObj.SetActiveRecursively(false);
		// Activating the substitute recursively switches on all of its children, so the spear,
		// shadows and muzzle flash must be turned off after this call, not before it.
		AssassinSubObj.SetActiveRecursively(true);
		if (!SpearOn)
		{
			AssassinSubSpearObj.active = false;
		}
		AssassinSubRealShadowObj.SetActiveRecursively(false);
		AssassinSubBikeShadowObj.SetActiveRecursively(false);
		AssassinSubMuzzleFlash.active = false;
		OurWeaponStateController.BePaused = true;
		GunSightImage.enabled = false;
	}

	public void AssassinMotionEnable()
	{
		// As in the disable path, the recursive activation re-enables the spear and bike shadow,
		// so they are hidden again right after it.
		AssassinObj.SetActiveRecursively(true);
		if (!SpearOn)
		{
			SpearObj.active = false;
		}
		AssasssinBikeRealShadow.SetActiveRecursively(false);
		OurWeaponStateController.UnHolsterGun();
		OurWeaponStateController.BePaused = false;
		GunSightImage.enabled = true;
		GunBulletsImage.enabled = true;
		if (ScarabsComingOut)
		{
			HealthBarImage.enabled = false;
			HealthGaugeImage.enabled = false;
		}
		XPBarImage.enabled = true;
		XPGaugeImage.enabled = true;
		XPTextImage.enabled = true;
		// Small screens (iPhone builds or 480 pixels wide) use the small clip and joystick images;
		// others use the 128 variants, and those show the joystick only on iPad builds.
		if (IphoneVersion || OurScreenWidth == 480)
		{
			GunClipImage.enabled = true;
			GunClipNoText.enabled = true;
			JoystickOuterImage.enabled = true;
			JoystickImage.enabled = true;
		}
		else
		{
			GunClip128Image.enabled = true;
			GunClipNo128Text.enabled = true;
			if (IpadVersion)
			{
				JoystickOuter128Image.enabled = true;
				Joystick128Image.enabled = true;
			}
		}
		AssassinCanRun = true;
	}

	public void AnimalsSetUp()
	{
		ReedBuckOn = true;
		AnimalActiveDistance = 65f;
		HorseWalkSpeed = 0.034f;
		HorseRunSpeed = 0.15f;
		NearMissDistance = 15f;
		DinoSpawnMax = 23;
		SafariSpawnMax = 16;
		IceAgeSpawnMax = 21;
		DinosaurMaxDistance = 65f;
		SafariMaxDistance = 65f;
		IceAgeMaxDistance = 65f;
		AnimalScareDistance = 20f;
		AnimalSettleDistance = 45f;
		MammothWalkSpeed = 0.031f;
		MammothRunSpeed = 0.15f;
		MegalocerosWalkSpeed = 0.031f;
		MegalocerosRunSpeed = 0.17f;
		SabertoothWalkSpeed = 0.032f;
		SabertoothRunSpeed = 0.19f;
		WoolyRhinoWalkSpeed = 0.04f;
		WoolyRhinoRunSpeed = 0.16f;
		// Safari animals use walk and run values around 1 to 6.5, while dinosaur and ice age
		// animals use values around 0.03 to 0.3, so a new species must follow the scale of its
		// group.
		ElephantWalkSpeed = 1.1f;
		ElephantRunSpeed = 4.25f;
		RhinoWalkSpeed = 1.1f;
		RhinoRunSpeed = 5.2f;
		GiraffeWalkSpeed = 1.35f;
		GiraffeRunSpeed = 6.5f;
		LionessWalkSpeed = 1.1f;
		LionessRunSpeed = 6.5f;
		ReedBuckWalkSpeed = 1.1f;
		ReedBuckRunSpeed = 6.5f;
		ZebraWalkSpeed = 1.1f;
		ZebraRunSpeed = 6.5f;
		WildeBeastWalkSpeed = 1.1f;
		WildeBeastRunSpeed = 6.5f;
		TRexWalkSpeed = 0.052f;
		TRexRunSpeed = 0.24f;
		SpinoWalkSpeed = 0.075f;
		SpinoRunSpeed = 0.28f;
		RaptorWalkSpeed = 0.04f;
		RaptorRunSpeed = 0.21f;
		DilophosaurusWalkSpeed = 0.04f;
		DilophosaurusRunSpeed = 0.22f;
		TriceratopsWalkSpeed = 0.06f;
		TriceratopsRunSpeed = 0.24f;
		PterdactylFlySpeed = 0.3f;
		PterdactylSwoopSpeed = 0.25f;
		PterdactylGlideSpeed = 0.125f;
		ParasaurolohusWalkSpeed = 0.08f;
		ParasaurolohusRunSpeed = 0.275f;
		MammothActivate();
		MegalocerosActivate();
		SabertoothActivate();
		WoolyRhinoActivate();
		ElephantActivate();
		LionessActivate();
		RhinoActivate();
		GiraffeActivate();
		ReedBuckActivate();
		ZebraActivate();
		WildeBeastActivate();
		PterdactylActivate();
		TriceratopsActivate();
		TRexActivate();
		SpinoActivate();
		RaptorActivate();
		DilophosaurusActivate();
		ParasaurolohusActivate();
		// The integer overload excludes the upper bound, so the octopus attack distance is a whole
		// number from 20 to 39; the scarab range below uses the float overload and can reach 6.
		OctopusAttackDistance = UnityEngine.Random.Range(20, 40);
		OctopusObj.SetActiveRecursively(false);
		OctopusOut = false;
		ScarabAllObj.SetActiveRecursively(false);
		ScarabsComingOut = false;
		ScarabAttackDistance = UnityEngine.Random.Range(0.5f, 6f);
		AnimalSpeed = 1f;
		PauseAnimalAnimations();
	}

	public void RifleBulletSetup()
	{
		// Index 0 is never touched; slots 1 to 3 stand for the loaded rounds, so with
		// JeepRifleBulletsNo at 2, slots 1 and 2 show and slot 3 stays hidden.
		RifleBullet[1].enabled = false;
		RifleBullet[2].enabled = false;
		RifleBullet[3].enabled = false;
		if (JeepRifleBulletsNo >= 1)
		{
			RifleBullet[1].enabled = true;
		}
		if (JeepRifleBulletsNo >= 2)
		{
			RifleBullet[2].enabled = true;
		}
		if (JeepRifleBulletsNo >= 3)
		{
			RifleBullet[3].enabled = true;
		}
	}

	public void RifleFireSetup()
	{
		ZoomSound.Stop();
		ZoomSfx = false;
		// Fires only once the cooldown has passed: with the last shot at 10.0 and a 0.5 cooldown,
		// a call at 10.4 does nothing and one at 10.6 fires.
		if (!(Time.time <= MinTimeBetweenPlays + TimeSinceLastPlay))
		{
			if (!MacVersion && !PCVersion)
			{
				RifleFireSound.volume = 0.5f;
			}
			TimeSinceLastPlay = Time.time;
			RifleFireSound.Play();
			JeepRifleBulletsNo--;
			// Firing the last round reloads straight to 3 and lengthens the cooldown to 0.75 so
			// the reload sound can play before the next shot.
			if (JeepRifleBulletsNo < 1)
			{
				RifleReloadSound.Play();
				MinTimeBetweenPlays = 0.75f;
				JeepRifleBulletsNo = 3;
			}
			else
			{
				MinTimeBetweenPlays = 0.5f;
			}
			RifleBulletSetup();
			// If an earlier bullet is still in flight, one ray covers the range it had left (95
			// minus its travelled distance) so that shot is resolved before the bullet is reused.
			if (RifleBulletFire && Physics.Raycast(RifleBulletTransform.position, RifleBulletTransform.TransformDirection(Vector3.forward), out RayHitSomething, 95f - BulletDistance, GunFireLayerMask))
			{
				HitSomething();
			}
			FireAimTargetTrans = FireSubAimTargetTrans;
			RifleBulletFire = true;
			RifleBulletObj.SetActiveRecursively(true);
			// The game camera stays off for the whole bullet flight; each end path in RifleFire
			// turns it back on.
			GameCamera.enabled = false;
			RifleBulletTransform.position = CameraTransform.position;
			RifleBulletTransform.rotation = CameraTransform.rotation;
			BulletSpeed = 3.5f;
			BulletDistance = 0f;
			BulletHeight = 0f;
			BulletHitSomething = false;
			BulletHitWait = 0;
			// Non-desktop builds shorten the bullet camera's far plane and give layers 28 to 30
			// their own cull distances.
			if (!MacVersion && !PCVersion)
			{
				RifleBulletCamera.farClipPlane = 75f;
				BulletCamFieldView = 90f;
				distances[28] = CloseMaxDistance;
				distances[29] = MiddleMaxDistance;
				distances[30] = FarMaxDistance;
				RifleBulletCamera.layerCullDistances = distances;
			}
			else
			{
				BulletCamFieldView = 90f;
			}
			RifleBulletCamera.fieldOfView = BulletCamFieldView;
			BulletCamViewAm = 0f;
			RifleBullet60Obj.active = false;
		}
	}

	public void ZoomRifleUpdate()
	{
		if (IphoneVersion || AndroidVersion)
		{
			Rect leftInset = ZoomMarkerLeftImage.pixelInset;
			// A larger ZoomLength narrows both markers and moves the right one outward; on mobile,
			// ZoomLength 20 gives widths of 28 and a right x of 350.
			leftInset.width = 48f - ZoomLength;
			ZoomMarkerLeftImage.pixelInset = leftInset;
			Rect rightInset = ZoomMarkerRightImage.pixelInset;
			rightInset.width = 48f - ZoomLength;
			ZoomMarkerRightImage.pixelInset = rightInset;
			Rect rightOffsetInset = ZoomMarkerRightImage.pixelInset;
			rightOffsetInset.x = 330f + ZoomLength;
			ZoomMarkerRightImage.pixelInset = rightOffsetInset;
		}
		else
		{
			Rect leftInset = ZoomMarkerLeftImage.pixelInset;
			leftInset.width = 128f - ZoomLength;
			ZoomMarkerLeftImage.pixelInset = leftInset;
			Rect rightInset = ZoomMarkerRightImage.pixelInset;
			rightInset.width = 128f - ZoomLength;
			ZoomMarkerRightImage.pixelInset = rightInset;
			Rect rightOffsetInset = ZoomMarkerRightImage.pixelInset;
			rightOffsetInset.x = 679f + ZoomLength;
			ZoomMarkerRightImage.pixelInset = rightOffsetInset;
		}
		GameCamera.fieldOfView = ZoomLength;
	}

	public void RifleFire()
	{
		if (RifleBulletFire)
		{
			// Each step first looks 5 units ahead, so a hit ends the flight before the bullet
			// moves into the target.
			if (Physics.Raycast(RifleBulletTransform.position, RifleBulletTransform.TransformDirection(Vector3.forward), out RayHitSomething, 5f, GunFireLayerMask))
			{
				HitSomething();
				RifleBulletFire = false;
				RifleBulletObj.SetActiveRecursively(false);
				GameCamera.enabled = true;
				return;
			}
			if (BulletHitSomething)
			{
				BulletHitWait++;
				// After a hit is flagged, the bullet camera holds for 241 calls before the game
				// camera returns.
				if (BulletHitWait > 240)
				{
					RifleBulletFire = false;
					RifleBulletObj.SetActiveRecursively(false);
					GameCamera.enabled = true;
				}
				return;
			}
			if (BulletCamFieldView <= 25f)
			{
				RifleBulletFire = false;
				RifleBulletObj.SetActiveRecursively(false);
				GameCamera.enabled = true;
			}
			else if (!(BulletDistance <= 9f))
			{
				BulletCamFieldView -= BulletCamViewAm;
				RifleBulletCamera.fieldOfView = BulletCamFieldView;
				BulletCamViewAm += 0.025f;
			}
			RifleBulletTransform.position = RifleBulletTransform.position + RifleBulletTransform.TransformDirection(Vector3.forward * BulletSpeed);
			float droppedHeight = RifleBulletTransform.position.y - BulletHeight;
			Vector3 bulletPosition = RifleBulletTransform.position;
			bulletPosition.y = droppedHeight;
			RifleBulletTransform.position = bulletPosition;
			// The drop compounds: BulletHeight grows each call and the whole amount is taken off
			// the height again, so the bullet falls faster the longer it flies.
			BulletHeight += 1.1E-06f;
			BulletDistance += BulletSpeed * 3.5f;
			// Speed falls by 0.0002 per call and stops at 0.1, which from the starting 3.5 takes
			// 17,000 calls.
			BulletSpeed -= 0.0002f;
			if (!(BulletSpeed >= 0.1f))
			{
				BulletSpeed = 0.1f;
			}
			// The range check uses the straight-line distance from AssassinKillTransform,
			// replacing the running total computed above.
			BulletDistance = Vector3.Distance(RifleBulletTransform.position, AssassinKillTransform.position);
			if (BulletDistance > 95f)
			{
				RifleBulletFire = false;
				RifleBulletObj.SetActiveRecursively(false);
				GameCamera.enabled = true;
			}
		}
	}

	public void OnFire()
	{
		BulletDetectDistance = 75f;
		GunBulletsNo = OurWeaponStateController.bullets;
		// An empty magazine uses up one clip when any remain; only when no clips are left is the
		// weapon controller put into its out-of-ammo state.
		if (GunBulletsNo == 0)
		{
			if (GunClipNo > 0)
			{
				GunClipNo--;
				if (IphoneVersion || OurScreenWidth == 480)
				{
					GunClipNoText.text = GunClipNo.ToString("f0");
				}
				if (IpadVersion || OurScreenWidth == 1024)
				{
					GunClipNo128Text.text = GunClipNo.ToString("f0");
				}
			}
			else
			{
				OurWeaponStateController.ChangeOutOfAmmoTrue();
				OutOfAmmo = true;
			}
		}
		// Both counts are written to PlayerPrefs on every shot, so they carry over into the next
		// session.
		PlayerPrefs.SetInt("GunClipNo", GunClipNo);
		PlayerPrefs.SetInt("GunBulletsNo", GunBulletsNo);
		// GunBulletsTexture is indexed directly by the bullet count, so it needs an entry for
		// every count the weapon controller can report, including 0.
		GunBulletsImage.texture = GunBulletsTexture[GunBulletsNo];
		FireAimTargetTrans.LookAt(aimTarget);
		if (Physics.Raycast(FireAimTargetTrans.position, FireAimTargetTrans.TransformDirection(Vector3.forward), out RayHitSomething, BulletDetectDistance, GunFireLayerMask))
		{
			HitSomething();
		}
	}
}
