/*
 * Routes touch input in three handlers that share TouchPos and FingerId. Each handler checks the
 * map scroll first, then the pause scroll, and only then the gameplay controls. IphoneTouched and
 * IphoneTouchSwipe only highlight pause entries and play a hover sound once per entry.
 * IphoneTouchEnd acts on the entry under the finger, so a pause choice takes effect on release.
 * The joystick is bound to a finger in IphoneTouchSwipe through JoyFingerId and released in
 * IphoneTouchEnd through JoyReset.
 */
using Boo.Lang.Runtime;
using UnityEngine;

public partial class AssassinMainLoopBackUp : MonoBehaviour
{
	public virtual void IphoneTouched()
	{
		// While any of these flags is set, touches are ignored entirely, including the pause
		// double tap.
		if (AssassinDie || FadingIn || BikeMountCutSceneOn)
		{
			return;
		}
		if (ScrollMapShow)
		{
			// Any tap closes the map, but only after its open and close animations have both
			// finished.
			if (!ScrollMapOpen && !ScrollMapClose)
			{
				MapExit();
			}
		}
		else if (ScrollPauseShow)
		{
			if (!ScrollPauseOpen && !ScrollPauseClose && !ScrollIntoQuest)
			{
				if (MusicButtonImage.HitTest(TouchPos) && MusicButtonImage.enabled)
				{
					ScrollPauseHoverSound.Play();
					// The three checks below all read the newly toggled MusicOn, so their order
					// matters.
					if (MusicOn)
					{
						MusicOn = false;
					}
					else
					{
						MusicOn = true;
					}
					if (MusicOn)
					{
						MusicOffImage.enabled = false;
					}
					else
					{
						MusicOffImage.enabled = true;
					}
					// The stored value is inverted: 0 means music on and 5 means off, so readers
					// of "MusicOnData" must use the same mapping.
					if (MusicOn)
					{
						PlayerPrefs.SetInt("MusicOnData", 0);
					}
					else
					{
						PlayerPrefs.SetInt("MusicOnData", 5);
					}
					// The theme restarts from volume 0; nothing in this method raises the volume
					// again.
					if (MusicOn)
					{
						ThemeMusicSound.volume = 0f;
						ThemeMusicSound.Play();
					}
				}
				else
				{
					// All three labels are reset first and at most one is recoloured below, so
					// only one entry is ever highlighted.
					PauseResumeTex.material.color = FontTouchColour;
					PauseQuestTex.material.color = FontTouchColour;
					PauseQuitTex.material.color = FontTouchColour;
					if (PauseResumeImage.HitTest(TouchPos) && PauseResumeImage.enabled)
					{
						PauseResumeTex.material.color = FontColour;
						// The hovered flag makes the hover sound play once per entry until the
						// finger moves off it.
						if (!PauseResumeHovered)
						{
							ScrollPauseHoverSound.Play();
							PauseResumeHovered = true;
						}
					}
					else
					{
						PauseResumeHovered = false;
						if (PauseQuestImage.HitTest(TouchPos) && PauseQuestImage.enabled)
						{
							PauseQuestTex.material.color = FontColour;
							if (!PauseQuestHovered)
							{
								ScrollPauseHoverSound.Play();
								PauseQuestHovered = true;
							}
						}
						else
						{
							PauseQuestHovered = false;
							if (PauseQuitImage.HitTest(TouchPos) && PauseQuitImage.enabled)
							{
								PauseQuitTex.material.color = FontColour;
								if (!PauseQuitHovered)
								{
									ScrollPauseHoverSound.Play();
									PauseQuitHovered = true;
								}
							}
						}
					}
				}
			}
			else
			{
				// While the pause scroll is animating, only the quit hover flag is cleared.
				PauseQuitHovered = false;
			}
		}
		else
		{
			// ScrollMapShow and ScrollPauseShow are already false on this branch, so only
			// ScrollQuestShow can block rifle controls.
			if (InJeepRifleCam && !(ScrollMapShow || ScrollPauseShow || ScrollQuestShow))
			{
				// Each hit returns, so one touch triggers at most one rifle action, checked in
				// this order.
				if (ZoomIcon128Image.HitTest(TouchPos) && ZoomIcon128Image.enabled && !(CameraJeepZoom || CameraJeepZoomOut || RifleBulletFire))
				{
					JeepOutofZoomSetup();
					return;
				}
				if (RifleBulletButtonImage.HitTest(TouchPos) && RifleBulletButtonImage.enabled)
				{
					RifleFireSetup();
					return;
				}
				if (ZoomInButtonImage.HitTest(TouchPos) && ZoomInButtonImage.enabled && !RifleBulletFire)
				{
					// The held flags stay set until IphoneTouchEnd sees the finger lift over the
					// same button.
					ZoomInHeldDown = true;
					return;
				}
				if (ZoomOutButtonImage.HitTest(TouchPos) && ZoomOutButtonImage.enabled && !RifleBulletFire)
				{
					ZoomOutHeldDown = true;
					return;
				}
			}
			if (!AssassinOutofJeep && !JeepExit && !InJeepRifleCam && JeepOnObj.active && !RifleBulletFire)
			{
				if (ZoomIcon128Image.HitTest(TouchPos) && ZoomIcon128Image.enabled && !(CameraJeepZoom || CameraJeepZoomOut))
				{
					JeepIntoZoomSetup();
					return;
				}
				// The gun clip button exits the jeep only below speed 8; at 8 or more the touch
				// falls through to the firing checks below.
				if (!(JeepRigidBody.velocity.magnitude >= 8))
				{
					if (IphoneVersion || AndroidVersion)
					{
						if (GunClipImage.HitTest(TouchPos) && GunClipImage.enabled)
						{
							JeepExitSetup();
							return;
						}
					}
					if (IpadVersion && GunClip128Image.HitTest(TouchPos) && GunClip128Image.enabled)
					{
						JeepExitSetup();
						return;
					}
				}
			}
			// Phones use GunClipImage and iPad uses the 128 variants; on a bike the same button
			// somersaults instead of firing.
			if (IphoneVersion || AndroidVersion)
			{
				if (GunClipImage.HitTest(TouchPos) && GunClipImage.enabled)
				{
					if (AssassinOnBike)
					{
						if (!AssassinDismounting)
						{
							AssasinBikeSomersault();
						}
					}
					else if (!(AssassinDismounting || JeepExit || !AssassinCanRun || OurWeaponStateController.GameStartSkipFire || OutOfAmmo))
					{
						OurWeaponStateController.Fire();
					}
					return;
				}
			}
			// The else branch runs for every touch that misses this iPad button, including all
			// touches on phones.
			if (IpadVersion && GunClip128Image.HitTest(TouchPos) && GunClip128Image.enabled)
			{
				if (AssassinOnBike)
				{
					if (!AssassinDismounting)
					{
						AssasinBikeSomersault();
					}
				}
				else if (!(AssassinDismounting || JeepExit || !AssassinCanRun || OurWeaponStateController.GameStartSkipFire || OutOfAmmo))
				{
					OurWeaponStateController.Fire();
				}
			}
			else
			{
				if (!ScrollMapOpen && !ScrollMapClose && !ScrollIntoQuest && !AssassinDismounting && !JeepExit)
				{
					// On the 480-wide layout, (40, 300) opens the map, while (40, 200) or (100,
					// 300) does not.
					if ((IphoneVersion || OurScreenWidth == 480) && !(TouchPos.x >= 90) && !(TouchPos.y <= 230))
					{
						MapSetup();
						return;
					}
					if (IpadVersion && !(TouchPos.x >= 180) && !(TouchPos.y <= 600))
					{
						MapSetup();
						return;
					}
				}
				// The quest scroll closes on a touch strictly between ScrollMinTouch and
				// ScrollMaxTouch and below ScrollYTouch.
				if (ScrollQuestShow && !ScrollQuestOpen && !ScrollQuestClose && !ScrollIntoQuest && !(TouchPos.x <= ScrollMinTouch) && !(TouchPos.x >= ScrollMaxTouch) && !(TouchPos.y >= ScrollYTouch))
				{
					SetUpQuestClose();
				}
				else
				{
					// Touches on the joystick return here, leaving them to IphoneTouchSwipe.
					if (IphoneVersion || AndroidVersion)
					{
						if (JoystickImage.HitTest(TouchPos) && JoystickImage.enabled)
						{
							return;
						}
					}
					if (IpadVersion)
					{
						if (Joystick128Image.HitTest(TouchPos) && Joystick128Image.enabled)
						{
							return;
						}
					}
					// A double tap opens pause unless a transition is running. JoystickImage is
					// tested here on every version, not only phones.
					if (TapCount >= 2 && !(BikeMountCutSceneOn || JeepExit || AssassinDismounting || RifleBulletFire || JoystickImage.HitTest(TouchPos) || JoystickOuterImage.HitTest(TouchPos)))
					{
						PauseSetup();
						PauseResumeTex.material.color = FontTouchColour;
						PauseQuestTex.material.color = FontTouchColour;
						PauseQuitTex.material.color = FontTouchColour;
					}
				}
			}
		}
	}
	
	public virtual void IphoneTouchEnd()
	{
		// A held zoom is released only if the finger lifts while still over that button.
		if (ZoomInButtonImage.HitTest(TouchPos))
		{
			ZoomInHeldDown = false;
		}
		if (ZoomOutButtonImage.HitTest(TouchPos))
		{
			ZoomOutHeldDown = false;
		}
		if (ZoomSfx)
		{
			ZoomSound.Stop();
			ZoomSfx = false;
		}
		ZoomInOutHeldDown = false;
		if (ScrollMapShow)
		{
			return;
		}
		if (ScrollPauseShow)
		{
			if (!ScrollPauseOpen && !ScrollPauseClose && !ScrollIntoQuest)
			{
				PauseResumeTex.material.color = FontTouchColour;
				PauseQuestTex.material.color = FontTouchColour;
				PauseQuitTex.material.color = FontTouchColour;
				// Resume disables every pause entry so later touches miss them, then plays the
				// close animation.
				if (PauseResumeImage.HitTest(TouchPos) && PauseResumeImage.enabled)
				{
					PauseResumeTex.material.color = FontColour;
					PauseResumeImage.enabled = false;
					PauseQuestImage.enabled = false;
					PauseQuitImage.enabled = false;
					PauseResumeTex.enabled = false;
					PauseQuestTex.enabled = false;
					PauseQuitTex.enabled = false;
					MusicImage.enabled = false;
					MusicOffImage.enabled = false;
					MusicButtonImage.enabled = false;
					ScrollPauseClose = true;
					ScrollRenderer.material.mainTexture = ScrollPauseTex;
					ScrollPauseAnimation.CrossFade("ScrollClose");
					ScrollQuestSound.Play();
					if (!PauseResumeHovered)
					{
						ScrollPauseHoverSound.Play();
						PauseResumeHovered = true;
					}
				}
				else
				{
					PauseResumeHovered = false;
					if (PauseQuestImage.HitTest(TouchPos) && PauseQuestImage.enabled)
					{
						PauseQuestTex.material.color = FontColour;
						PauseResumeImage.enabled = false;
						PauseQuestImage.enabled = false;
						PauseQuitImage.enabled = false;
						PauseResumeTex.enabled = false;
						PauseQuestTex.enabled = false;
						PauseQuitTex.enabled = false;
						MusicImage.enabled = false;
						MusicOffImage.enabled = false;
						MusicButtonImage.enabled = false;
						ScrollPauseClose = true;
						ScrollRenderer.material.mainTexture = ScrollPauseTex;
						ScrollPauseAnimation.CrossFade("ScrollClose");
						ScrollQuestSound.Play();
						// The scope overlays are hidden because the quest scroll opens over the
						// rifle view. Only RifleBullet entries 1 to 3 are touched.
						if (InJeepRifleCam)
						{
							ZoomScopeImage.enabled = false;
							GunSightImage.enabled = false;
							ZoomMarkerRightImage.enabled = false;
							ZoomMarkerLeftImage.enabled = false;
							RifleBullet[1].enabled = false;
							RifleBullet[2].enabled = false;
							RifleBullet[3].enabled = false;
						}
						if (!ScrollQuestShow)
						{
							SetUpQuestOpen();
						}
						if (!PauseQuestHovered)
						{
							ScrollPauseHoverSound.Play();
							PauseQuestHovered = true;
						}
					}
					else
					{
						PauseQuestHovered = false;
						if (PauseQuitImage.HitTest(TouchPos) && PauseQuitImage.enabled)
						{
							PauseQuitTex.material.color = FontColour;
							// Quit leaves the entries enabled and starts the fade-out while the
							// scroll closes.
							ScrollPauseAnimation.CrossFade("ScrollClose");
							FadeOutSetup();
							if (!PauseQuitHovered)
							{
								ScrollPauseHoverSound.Play();
								PauseQuitHovered = true;
							}
						}
					}
				}
			}
			else
			{
				PauseQuitHovered = false;
			}
		}
		else
		{
			// The joystick resets only when the lifted finger is the one bound during a swipe. The
			// ids are compared with Boo runtime equality.
			if (RuntimeServices.EqualityOperator(JoyFingerId, FingerId))
			{
				JoyReset();
			}
		}
	}
	
	public virtual void IphoneTouchSwipe()
	{
		if (ScrollMapShow)
		{
			return;
		}
		if (ScrollPauseShow)
		{
			// This matches the highlight logic of IphoneTouched, except that ScrollIntoQuest is
			// not checked.
			if (!ScrollPauseOpen && !ScrollPauseClose)
			{
				PauseResumeTex.material.color = FontTouchColour;
				PauseQuestTex.material.color = FontTouchColour;
				PauseQuitTex.material.color = FontTouchColour;
				if (PauseResumeImage.HitTest(TouchPos) && PauseResumeImage.enabled)
				{
					PauseResumeTex.material.color = FontColour;
					if (!PauseResumeHovered)
					{
						ScrollPauseHoverSound.Play();
						PauseResumeHovered = true;
					}
				}
				else
				{
					PauseResumeHovered = false;
					if (PauseQuestImage.HitTest(TouchPos) && PauseQuestImage.enabled)
					{
						PauseQuestTex.material.color = FontColour;
						if (!PauseQuestHovered)
						{
							ScrollPauseHoverSound.Play();
							PauseQuestHovered = true;
						}
					}
					else
					{
						PauseQuestHovered = false;
						if (PauseQuitImage.HitTest(TouchPos) && PauseQuitImage.enabled)
						{
							PauseQuitTex.material.color = FontColour;
							if (!PauseQuitHovered)
							{
								ScrollPauseHoverSound.Play();
								PauseQuitHovered = true;
							}
						}
					}
				}
			}
			else
			{
				PauseQuitHovered = false;
			}
		}
		else
		{
			if (IpadVersion && Joystick128Image.HitTest(TouchPos))
			{
				JoyFingerId = FingerId;
				// The stick is centred on the touch by subtracting 64, then clamped. For example,
				// a touch at (100, 300) gives x 36 and y 236. The y range of 192 to 320 keeps the
				// stick inside its area.
				float stickX = Mathf.Clamp(TouchPos.x - 64, -64, 64);
				Rect pixelInset = Joystick128Image.pixelInset;
				pixelInset.x = stickX;
				Joystick128Image.pixelInset = pixelInset;
				float stickY = Mathf.Clamp(TouchPos.y - 64, 192, 320);
				pixelInset = Joystick128Image.pixelInset;
				pixelInset.y = stickY;
				Joystick128Image.pixelInset = pixelInset;
			}
			else
			{
				if (IphoneVersion || AndroidVersion)
				{
					if (JoystickImage.HitTest(TouchPos))
					{
						JoyFingerId = FingerId;
						// On phones the offset is 32 and each axis is clamped to ±45. A touch at
						// (90, 20) gives x 45 (clamped from 58) and y -12.
						float stickX = Mathf.Clamp(TouchPos.x - 32, -45, 45);
						Rect pixelInset = JoystickImage.pixelInset;
						pixelInset.x = stickX;
						JoystickImage.pixelInset = pixelInset;
						float stickY = Mathf.Clamp(TouchPos.y - 32, -45, 45);
						pixelInset = JoystickImage.pixelInset;
						pixelInset.y = stickY;
						JoystickImage.pixelInset = pixelInset;
						return;
					}
				}
				// Camera aiming runs off the bike, during the mount cut scene, or while landing a
				// somersault.
				if (!AssassinOnBike || BikeMountCutSceneOn || AssassinSomersaultLand)
				{
					if (!JeepExit && AssassinOutofJeep)
					{
						// A touch is ignored only when it is both left of TouchDist and below
						// ScrollYTouch.
						if (!(TouchPos.x >= TouchDist) && !(TouchPos.y >= ScrollYTouch))
						{
							return;
						}
						// Aiming is skipped while the game is paused or there is no player.
						if (!(Time.deltaTime == 0 || Time.timeScale == 0 || player == null))
						{
							// The summed axes are clamped to [-1, 1] before scaling. For example,
							// a sum of 1.5 becomes 1, and with speed 100 and deltaTime 0.02 the
							// angle grows by 2 degrees.
							angleH += Mathf.Clamp(Input.GetAxis("Mouse X") + Input.GetAxis("Horizontal2"), -1f, 1f) * horizontalAimingSpeed * Time.deltaTime;
							angleV += Mathf.Clamp(Input.GetAxis("Mouse Y") + Input.GetAxis("Vertical2"), -1f, 1f) * verticalAimingSpeed * Time.deltaTime;
							angleV = Mathf.Clamp(angleV, minVerticalAngle, maxVerticalAngle);
							// prevDist and camYRotation are stored for use elsewhere; only
							// cam.rotation is applied here.
							prevDist = (aimTarget.position - cam.position).magnitude;
							// angleV is negated because a positive Euler X rotation pitches the
							// view down.
							aimRotation = Quaternion.Euler(-angleV, angleH, 0f);
							camYRotation = Quaternion.Euler(0f, angleH, 0f);
							cam.rotation = aimRotation;
						}
					}
				}
			}
		}
	}
}
