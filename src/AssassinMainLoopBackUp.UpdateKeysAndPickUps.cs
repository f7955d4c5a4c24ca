/*
 * Runs the player's per-frame input, camera and pickup logic. Update fades the theme music, sends
 * desktop keyboard and mouse input to KeysUpdate, and dispatches touches. While the pause or map
 * scroll is showing, it runs only that scroll's update and the fade; otherwise it runs PickUpCheck
 * and the rifle, jeep, animal, water and movement updates. LateUpdate runs after every Update. It
 * places the radar and then picks one camera mode: jeep chase with transitions into and out of the
 * rifle scope, bike chase, falling follow, scoped aim, or an on-foot orbit. KeysUpdate starts jeep
 * zooms through setup calls, and LateUpdate moves SmoothFollowJeepHeight and
 * SmoothFollowJeepDistance a step each frame while CameraJeepZoom or CameraJeepZoomOut is set,
 * clearing the flag once its limits are reached.
 */
using UnityEngine;

public partial class AssassinMainLoopBackUp : MonoBehaviour
{
	/// <summary>
	/// Desktop input handler, called from Update only on PC or Mac builds. It checks in priority
	/// order: map exit, pause menu, quest close, map open, scope controls, jeep controls, firing,
	/// then Escape. The early returns mean the scope and jeep actions each consume the frame.
	/// </summary>
	public virtual void KeysUpdate()
	{
		// No input is handled while the player is dying, the screen is fading in, or the bike
		// mount cut-scene is playing.
		if (AssassinDie || FadingIn || BikeMountCutSceneOn)
		{
			return;
		}
		// While the map is shown, space is the only input, and it works only after the open or
		// close animation has finished.
		if (ScrollMapShow)
		{
			if (!ScrollMapOpen && !ScrollMapClose && Input.GetKeyDown("space"))
			{
				MapExit();
			}
		}
		else
		{
			// The pause menu re-samples the mouse each frame for hover tests, and the return after
			// this block keeps all gameplay input below from running while paused.
			if (ScrollPauseShow)
			{
				if (!ScrollPauseOpen && !ScrollPauseClose && !ScrollIntoQuest)
				{
					MousePo = Input.mousePosition;
					// The music button is tested before the menu rows. A click flips MusicOn,
					// shows the off icon when music is off, and saves 5 for off or 0 for on under
					// "MusicOnData". Turning music on restarts the theme at volume 0, so Update
					// raises it by 0.0125 per frame and reaches 0.85 after 68 frames.
					if (MusicButtonImage.HitTest(MousePo) && MusicButtonImage.enabled && Input.GetMouseButtonDown(0))
					{
						ScrollPauseHoverSound.Play();
						MusicOn = (MusicOn == false);
						MusicOffImage.enabled = (MusicOn == false);
						PlayerPrefs.SetInt("MusicOnData",             (MusicOn == false) ? 5 : 0);
						if (MusicOn)
						{
							ThemeMusicSound.volume = 0f;
							ThemeMusicSound.Play();
						}
					}
					else
					{
						// All three labels are reset to the touch colour each frame before the
						// hovered one is recoloured. Each hover flag lets the hover sound play
						// once per entry instead of every frame, and the row's else branch clears
						// it.
						PauseResumeTex.material.color = FontTouchColour;
						PauseQuestTex.material.color = FontTouchColour;
						PauseQuitTex.material.color = FontTouchColour;
						if (PauseResumeImage.HitTest(MousePo) && PauseResumeImage.enabled)
						{
							PauseResumeTex.material.color = FontColour;
							if (Input.GetMouseButtonDown(0))
							{
								if (PCVersion || MacVersion)
								{
									Screen.showCursor = false;
								}
								// Resume hides every pause widget and starts the close animation.
								// ScrollPauseClose then blocks further menu input until the close
								// has finished.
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
							}
							else if (!PauseResumeHovered)
							{
								ScrollPauseHoverSound.Play();
								PauseResumeHovered = true;
							}
						}
						else
						{
							PauseResumeHovered = false;
							if (PauseQuestImage.HitTest(MousePo) && PauseQuestImage.enabled)
							{
								PauseQuestTex.material.color = FontColour;
								if (Input.GetMouseButtonDown(0))
								{
									if (PCVersion || MacVersion)
									{
										Screen.showCursor = false;
									}
									// Quest closes the pause menu the same way as Resume.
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
									// In the scope, the overlay and bullet icons 1 to 3 are hidden
									// as well, so they do not show over the quest scroll.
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
									// The quest scroll is opened only if it is not already
									// showing.
									if (!ScrollQuestShow)
									{
										SetUpQuestOpen();
									}
								}
								else if (!PauseQuestHovered)
								{
									ScrollPauseHoverSound.Play();
									PauseQuestHovered = true;
								}
							}
							else
							{
								PauseQuestHovered = false;
								if (PauseQuitImage.HitTest(MousePo) && PauseQuitImage.enabled)
								{
									PauseQuitTex.material.color = FontColour;
									if (Input.GetMouseButtonDown(0))
									{
										if (PCVersion || MacVersion)
										{
											Screen.showCursor = false;
										}
										// Quit plays the close animation and starts the fade out,
										// leaving the menu widgets enabled.
										ScrollPauseAnimation.CrossFade("ScrollClose");
										FadeOutSetup();
									}
									else if (!PauseQuitHovered)
									{
										ScrollPauseHoverSound.Play();
										PauseQuitHovered = true;
									}
								}
								else
								{
									PauseQuitHovered = false;
								}
							}
						}
					}
				}
				return;
			}
			// Space closes the quest scroll only once it is fully open and the player has not been
			// moved into a quest.
			if (ScrollQuestShow && !ScrollQuestOpen && !ScrollQuestClose && !ScrollIntoQuest && Input.GetKeyDown("space"))
			{
				SetUpQuestClose();
			}
			else
			{
				// M opens the map, except during scroll transitions, bike dismount or jeep exit.
				if (!ScrollMapOpen && !ScrollMapClose && !ScrollIntoQuest && !AssassinDismounting && !JeepExit && Input.GetKeyDown("m"))
				{
					MapSetup();
				}
				else
				{
					// Scope controls. Space leaves the scope unless a zoom transition is running.
					// Firing returns straight away, so zoom keys are ignored on a shot frame.
					if (InJeepRifleCam && !ScrollMapShow && !ScrollPauseShow && !ScrollQuestShow)
					{
						if (Input.GetKeyDown("space") && !CameraJeepZoom && !CameraJeepZoomOut)
						{
							JeepOutofZoomSetup();
							return;
						}
						if (Input.GetAxis("Fire1") > 0.5f || Input.GetMouseButtonDown(0))
						{
							RifleFireSetup();
							return;
						}
						if (!RifleBulletFire)
						{
							// Each held frame moves ZoomLength by one, with W or Up lowering it to
							// a floor of 2 and S or Down raising it to a ceiling of 60. At a limit
							// the zoom sound stops, and ZoomSfx keeps the sound from restarting
							// every frame. Going from 60 to 2 takes 58 frames. The previous value
							// is kept in ZoomOldLength before the change.
							if (Input.GetKey("w") || Input.GetKey(KeyCode.UpArrow))
							{
								ZoomOldLength = ZoomLength;
								if (ZoomLength <= 2)
								{
									ZoomLength = 2;
									ZoomSound.Stop();
									ZoomSfx = false;
								}
								else
								{
									ZoomLength--;
									if (!ZoomSfx)
									{
										ZoomSfx = true;
										ZoomSound.Play();
									}
								}
								ZoomRifleUpdate();
								return;
							}
							if (Input.GetKey("s") || Input.GetKey(KeyCode.DownArrow))
							{
								ZoomOldLength = ZoomLength;
								if (ZoomLength >= 60)
								{
									ZoomLength = 60;
									ZoomSound.Stop();
									ZoomSfx = false;
								}
								else
								{
									ZoomLength++;
									if (!ZoomSfx)
									{
										ZoomSfx = true;
										ZoomSound.Play();
									}
								}
								ZoomRifleUpdate();
							}
						}
						// Releasing any zoom key stops the zoom sound.
						if (Input.GetKeyUp("w") || Input.GetKeyUp("s") || Input.GetKeyUp(KeyCode.UpArrow) || Input.GetKeyUp(KeyCode.DownArrow))
						{
							ZoomSound.Stop();
							ZoomSfx = false;
						}
					}
					// While driving outside the scope, space starts the zoom into the scope. A
					// left click leaves the jeep only when its speed is under 8.
					if (!AssassinOutofJeep && !JeepExit && !InJeepRifleCam && JeepOnObj.active)
					{
						if (Input.GetKeyDown("space") && !CameraJeepZoom && !CameraJeepZoomOut)
						{
							JeepIntoZoomSetup();
							return;
						}
						if (JeepRigidBody.velocity.magnitude < 8f && Input.GetMouseButtonDown(0))
						{
							JeepExitSetup();
							return;
						}
					}
					// GetMouseButton, unlike GetMouseButtonDown, stays true while held, so Fire is
					// called on every frame the button is down and the other conditions hold.
					if (!AssassinDismounting && !JeepExit && AssassinCanRun && !OurWeaponStateController.GameStartSkipFire && (Input.GetAxis("Fire1") > 0.5f || Input.GetMouseButton(0)) && !OutOfAmmo)
					{
						OurWeaponStateController.Fire();
					}
					// Escape shows the cursor on desktop builds and opens the pause menu.
					if (Input.GetKeyDown(KeyCode.Escape) && !BikeMountCutSceneOn && !JeepExit && !AssassinDismounting)
					{
						if (PCVersion || MacVersion)
						{
							Screen.showCursor = true;
						}
						PauseSetup();
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Runs after every Update. It returns at once on the menu screen, while paused, or while the
	/// map is open, so the camera freezes there.
	/// </summary>
	public virtual void LateUpdate()
	{
		if (MenuScreen || ScrollPauseShow || ScrollMapShow)
		{
			return;
		}
		// While riding, and until the dismount reaches the ground, the player model is snapped to
		// the rider transform every frame.
		if (AssassinOnBike && !AssassinDismountHitGround && BikeOnObj.active)
		{
			AssassinSubTransform.position = BikeRideAssassinTrans.position;
			AssassinSubTransform.rotation = BikeRideAssassinTrans.rotation;
		}
		// The radar is centred on the player and takes only the yaw of RadarLookAtTransform, so it
		// stays level. Its north marker points at NorthTrans.
		RadarTransform.position = AssassinKillTransform.position;
		x = RadarLookAtTransform.eulerAngles.y;
		Quaternion radarRotation = Quaternion.Euler(0f, x, 0f);
		RadarTransform.rotation = radarRotation;
		RadarNorthTrans.LookAt(NorthTrans);
		// In the jeep chase view, the player model is held on the seat transform.
		if (!AssassinOutofJeep && JeepOnObj.active && !InJeepRifleCam)
		{
			AssassinSubTransform.position = JeepAssassinTrans.position;
			AssassinSubTransform.rotation = JeepAssassinTrans.rotation;
			// Zooming out raises height by 0.1 up to 2 and distance by 0.2 up to 7 each frame.
			// From the scope values 0 and 0.2, that is about 20 frames for height and 34 for
			// distance. The gun clip and zoom icon then come back: iPad puts the icon at y 170,
			// 1024-wide non-iPad screens show only the large clip image, and other screens put it
			// at 120.
			if (CameraJeepZoomOut)
			{
				if (SmoothFollowJeepHeight < 2f)
				{
					SmoothFollowJeepHeight += 0.1f;
				}
				if (SmoothFollowJeepDistance < 7f)
				{
					SmoothFollowJeepDistance += 0.2f;
				}
				if (SmoothFollowJeepHeight >= 2f && SmoothFollowJeepDistance >= 7f)
				{
					CameraJeepZoomOut = false;
					if (IpadVersion || OurScreenWidth == 1024)
					{
						GunClip128Image.enabled = true;
						if (IpadVersion)
						{
							Rect pixelInset = ZoomIcon128Image.pixelInset;
							pixelInset.y = 170f;
							ZoomIcon128Image.pixelInset = pixelInset;
							ZoomIcon128Image.enabled = true;
						}
					}
					else
					{
						GunClipImage.enabled = true;
						Rect pixelInset = ZoomIcon128Image.pixelInset;
						pixelInset.y = 120f;
						ZoomIcon128Image.pixelInset = pixelInset;
						ZoomIcon128Image.enabled = true;
					}
				}
			}
			// Zooming in lowers height by 0.1 toward 0, and distance by 0.2 down to 1.4, then by
			// 0.1. From 7, that is about 28 steps to 1.4 and about 11 more until 0.3 or less, when
			// the scope takes over.
			if (CameraJeepZoom)
			{
				if (SmoothFollowJeepHeight > 0f)
				{
					SmoothFollowJeepHeight -= 0.1f;
				}
				else
				{
					SmoothFollowJeepHeight = 0f;
				}
				if (SmoothFollowJeepDistance > 1.4f)
				{
					SmoothFollowJeepDistance -= 0.2f;
				}
				else
				{
					if (SmoothFollowJeepDistance > 0.3f)
					{
						SmoothFollowJeepDistance -= 0.1f;
					}
					else
					{
						// Entering the scope hides the rifle and player models and shows the scope
						// HUD. It freezes the jeep as kinematic, resets ZoomLength to 60, and
						// takes its starting yaw from CameraRifleFocusTransform with pitch 0.
						SmoothFollowJeepDistance = 0.2f;
						JeepRifleObj.active = false;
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
						JeepRigidBody.isKinematic = true;
						JeepRealShadowObj.SetActiveRecursively(false);
						ZoomLength = 60;
						ZoomRifleUpdate();
						angleH = CameraRifleFocusTransform.eulerAngles.y;
						angleV = 0;
						// Fog and far clip shrink, and layers 28 to 30 get a cull distance of 80.
						// Unity applies layerCullDistances only when the array is assigned, so the
						// edited array is written back.
						RenderSettings.fogEndDistance = 90f;
						GameCamera.farClipPlane = 95f;
						distances[28] = 80;
						distances[29] = 80;
						distances[30] = 80;
						GameCamera.layerCullDistances = distances;
						AnimalActiveDistance = 115;
						RifleBulletButtonImage.enabled = true;
						// Touch builds also show the on-screen zoom buttons, with the icon at y
						// 330 on iPad and 178 elsewhere.
						if (!MacVersion && !PCVersion)
						{
							Rect pixelInset;
							if (IpadVersion)
							{
								pixelInset = ZoomIcon128Image.pixelInset;
								pixelInset.y = 330f;
								ZoomIcon128Image.pixelInset = pixelInset;
							}
							else
							{
								pixelInset = ZoomIcon128Image.pixelInset;
								pixelInset.y = 178f;
								ZoomIcon128Image.pixelInset = pixelInset;
							}
							ZoomIcon128Image.enabled = true;
							ZoomInOut128Image.enabled = true;
							ZoomInButtonImage.enabled = true;
							ZoomOutButtonImage.enabled = true;
						}
						RifleBulletSetup();
						FadeCutSceneInSetup();
					}
				}
			}
			// Chase math for the jeep. Yaw and height each move toward their targets by damping
			// times deltaTime per frame; a damping of 3 at 1/60 s would cover 5% of the gap per
			// frame. The camera sits SmoothFollowJeepDistance behind the target along the smoothed
			// yaw, at the smoothed height, and looks at the target.
			ZoomFilter = 1;
			float wantedAngle = SmoothFollowJeepTarget.eulerAngles.y;
			float wantedHeight = SmoothFollowJeepTarget.position.y + SmoothFollowJeepHeight;
			float currentAngle = SmoothFollowCameraTransform.eulerAngles.y;
			float currentHeight = SmoothFollowCameraTransform.position.y;
			float deltaTime = Time.deltaTime;
			currentAngle = Mathf.LerpAngle(currentAngle, wantedAngle, SmoothFollowRotationDamping * deltaTime);
			currentHeight = Mathf.Lerp(currentHeight, wantedHeight, SmoothFollowHeightDamping * deltaTime);
			Quaternion currentRotation = Quaternion.Euler(0f, currentAngle, 0f);
			pos = SmoothFollowJeepTarget.position - currentRotation * Vector3.forward * SmoothFollowJeepDistance;
			pos.y = currentHeight;
			SmoothFollowCameraTransform.position = pos;
			SmoothFollowCameraTransform.LookAt(SmoothFollowJeepTarget);
		}
		else
		{
			// The bike uses the same chase math with SmoothFollowHeight and SmoothFollowDistance.
			if (AssassinOnBike && BikeOnObj.active)
			{
				ZoomFilter = 1;
				float wantedAngle = SmoothFollowBikeTarget.eulerAngles.y;
				float wantedHeight = SmoothFollowBikeTarget.position.y + SmoothFollowHeight;
				float currentAngle = SmoothFollowCameraTransform.eulerAngles.y;
				float currentHeight = SmoothFollowCameraTransform.position.y;
				float deltaTime = Time.deltaTime;
				currentAngle = Mathf.LerpAngle(currentAngle, wantedAngle, SmoothFollowRotationDamping * deltaTime);
				currentHeight = Mathf.Lerp(currentHeight, wantedHeight, SmoothFollowHeightDamping * deltaTime);
				Quaternion currentRotation = Quaternion.Euler(0f, currentAngle, 0f);
				pos = SmoothFollowBikeTarget.position;
				pos -= currentRotation * Vector3.forward * SmoothFollowDistance;
				pos.y = currentHeight;
				SmoothFollowCameraTransform.position = pos;
				SmoothFollowCameraTransform.LookAt(SmoothFollowBikeTarget);
			}
			else
			{
				// While falling, the camera follows 1 unit above the player.
				// AssassinSmoothFollowDistance shrinks by 0.025 per frame down to 2.5, and nothing
				// here resets it.
				if (AssassinFalling)
				{
					ZoomFilter = 1;
					float wantedAngle = AssassinSubTransform.eulerAngles.y;
					float wantedHeight = AssassinSubTransform.position.y + 1f;
					float currentAngle = SmoothFollowCameraTransform.eulerAngles.y;
					float currentHeight = SmoothFollowCameraTransform.position.y;
					float deltaTime = Time.deltaTime;
					currentAngle = Mathf.LerpAngle(currentAngle, wantedAngle, SmoothFollowRotationDamping * deltaTime);
					currentHeight = Mathf.Lerp(currentHeight, wantedHeight, SmoothFollowHeightDamping * deltaTime);
					Quaternion currentRotation = Quaternion.Euler(0f, currentAngle, 0f);
					pos = AssassinSubTransform.position;
					pos -= currentRotation * Vector3.forward * AssassinSmoothFollowDistance;
					pos.y = currentHeight;
					SmoothFollowCameraTransform.position = pos;
					SmoothFollowCameraTransform.LookAt(AssassinSubTransform);
					if (AssassinSmoothFollowDistance > 2.5f)
					{
						AssassinSmoothFollowDistance -= 0.025f;
					}
				}
				else
				{
					if (InJeepRifleCam)
					{
						if (JeepEngineSound.volume > 0f)
						{
							JeepEngineSound.volume = -0.01f;
						}
						// While in the scope, the engine pitch drops by 0.1 per frame until it
						// settles at 1.
						if (JeepEngineSound.pitch > 1f)
						{
							JeepEngineSound.pitch = JeepEngineSound.pitch - 0.1f;
						}
						else
						{
							JeepEngineSound.pitch = 1f;
						}
						// Aiming speed slows as ZoomLength falls. Speed is 181 minus ZoomFilter,
						// clamped to 6 to 180, where ZoomFilter is (60 − ZoomLength) × 3 with a
						// floor of 1. At 60 that gives a filter of 1 and a speed of 180, at 30 it
						// gives 90 and 91, and at 2 it gives 174 and 7.
						ZoomFilter = 60 - ZoomLength;
						ZoomFilter *= 3;
						if (ZoomFilter < 1)
						{
							ZoomFilter = 1;
						}
						horizontalAimingSpeed = Mathf.Clamp(181 - ZoomFilter, 6f, 180f);
						verticalAimingSpeed = horizontalAimingSpeed;
						// A paused game or a null player leaves the camera unchanged for this
						// frame.
						if (Time.deltaTime == 0f || Time.timeScale == 0f || player == null)
						{
							return;
						}
						if (MacVersion || PCVersion)
						{
							// Mouse and second-stick axes are summed and clamped to ±1, then
							// scaled by speed and deltaTime, so the aim turns at most speed
							// degrees per second.
							angleH += Mathf.Clamp(Input.GetAxis("Mouse X") + Input.GetAxis("Horizontal2"), -1f, 1f) * horizontalAimingSpeed * Time.deltaTime;
							angleV += Mathf.Clamp(Input.GetAxis("Mouse Y") + Input.GetAxis("Vertical2"), -1f, 1f) * verticalAimingSpeed * Time.deltaTime;
						}
						else
						{
							// On touch builds, the aim runs at half speed from the joystick
							// image's offset from centre, normalised by guiTouchOffset. It is
							// frozen while a bullet is in flight.
							if (!RifleBulletFire)
							{
								horizontalAimingSpeed /= 2f;
								verticalAimingSpeed /= 2f;
								if (IpadVersion)
								{
									position.x = (Joystick128Image.pixelInset.x + guiTouchOffset.x - guiCenter.x) / guiTouchOffset.x;
									position.y = (Joystick128Image.pixelInset.y + guiTouchOffset.y - guiCenter.y) / guiTouchOffset.y;
								}
								else
								{
									position.x = (JoystickImage.pixelInset.x + guiTouchOffset.x - guiCenter.x) / guiTouchOffset.x;
									position.y = (JoystickImage.pixelInset.y + guiTouchOffset.y - guiCenter.y) / guiTouchOffset.y;
								}
								angleH += Mathf.Clamp(position.x, -1f, 1f) * horizontalAimingSpeed * Time.deltaTime;
								angleV += Mathf.Clamp(position.y, -1f, 1f) * verticalAimingSpeed * Time.deltaTime;
							}
						}
						// The scope camera sits on the jeep target with no orbit offset. The far
						// and close points are still computed so maxCamDist keeps tracking.
						// Because X and Z are overwritten, smoothPlayerPos smooths only height.
						angleV = Mathf.Clamp(angleV, minVerticalAngle, maxVerticalAngle);
						prevDist = (aimTarget.position - cam.position).magnitude;
						aimRotation = Quaternion.Euler(-angleV, angleH, 0f);
						camYRotation = Quaternion.Euler(0f, angleH, 0f);
						cam.position = SmoothFollowJeepTarget.position;
						cam.rotation = aimRotation;
						smoothPlayerPos = Vector3.Lerp(smoothPlayerPos, player.position, smoothingTime * Time.deltaTime);
						smoothPlayerPos.x = player.position.x;
						smoothPlayerPos.z = player.position.z;
						FarCamPoint = smoothPlayerPos + camYRotation * pivotOffset + aimRotation * camOffset;
						CloseCamPoint = player.position + camYRotation * closeOffset;
						FarDist = Vector3.Distance(FarCamPoint, CloseCamPoint);
						maxCamDist = Mathf.Lerp(maxCamDist, FarDist, 5 * Time.deltaTime);
						RaycastHit hit;
						float aimDistance;
						// The aim target goes 0.05 past whatever the centre ray hits within 100.
						// On a miss it keeps the last distance, but never less than 5.
						if (Physics.Raycast(cam.position, cam.forward, out hit, 100f, CamBulletHitmask))
						{
							aimDistance = hit.distance + 0.05f;
						}
						else
						{
							aimDistance = Mathf.Max(5, prevDist);
						}
						aimTarget.position = cam.position + cam.forward * aimDistance;
					}
					else
					{
						// On-foot orbit. Only desktop builds read the axes and apply the pause or
						// null-player guard here; iOS and Android builds leave the angles
						// unchanged in this method.
						if (!IosVersion && !AndroidVersion)
						{
							if (Time.deltaTime == 0f || Time.timeScale == 0f || player == null)
							{
								return;
							}
							angleH += Mathf.Clamp(Input.GetAxis("Mouse X") + Input.GetAxis("Horizontal2"), -1f, 1f) * horizontalAimingSpeed * Time.deltaTime;
							angleV += Mathf.Clamp(Input.GetAxis("Mouse Y") + Input.GetAxis("Vertical2"), -1f, 1f) * verticalAimingSpeed * Time.deltaTime;
						}
						angleV = Mathf.Clamp(angleV, minVerticalAngle, maxVerticalAngle);
						prevDist = (aimTarget.position - cam.position).magnitude;
						aimRotation = Quaternion.Euler(-angleV, angleH, 0f);
						camYRotation = Quaternion.Euler(0f, angleH, 0f);
						cam.rotation = aimRotation;
						smoothPlayerPos = Vector3.Lerp(smoothPlayerPos, player.position, smoothingTime * Time.deltaTime);
						smoothPlayerPos.x = player.position.x;
						smoothPlayerPos.z = player.position.z;
						FarCamPoint = smoothPlayerPos + camYRotation * pivotOffset + aimRotation * camOffset;
						CloseCamPoint = player.position + camYRotation * closeOffset;
						FarDist = Vector3.Distance(FarCamPoint, CloseCamPoint);
						maxCamDist = Mathf.Lerp(maxCamDist, FarDist, 5 * Time.deltaTime);
						// The camera ray runs from the close point toward the far point for
						// maxCamDist plus 0.4 of padding. On a hit, the camera is pulled in to
						// stay 0.4 short of it, so a hit at 3.0 gives 2.6. Afterwards maxCamDist
						// eases back toward FarDist by 5 × deltaTime per frame.
						Vector3 normalized = (FarCamPoint - CloseCamPoint) / FarDist;
						float cameraPadding = 0.4f;
						RaycastHit hit;
						float aimDistance;
						if (Physics.Raycast(CloseCamPoint, normalized, out hit, maxCamDist + cameraPadding, CamHitmask))
						{
							maxCamDist = hit.distance - cameraPadding;
						}
						cam.position = CloseCamPoint + normalized * maxCamDist;
						if (Physics.Raycast(cam.position, cam.forward, out hit, 100f, CamBulletHitmask))
						{
							aimDistance = hit.distance + 0.05f;
						}
						else
						{
							aimDistance = Mathf.Max(5, prevDist);
						}
						aimTarget.position = cam.position + cam.forward * aimDistance;
						// The shake counter runs from 1 to 26 and then resets to 0. That gives 9
						// frames of random upward offset and 17 calm frames in each cycle. The
						// camera position is rebuilt every frame, so the offsets never add up.
						if (CameraShake)
						{
							CameraShakeCount++;
							if (CameraShakeCount < 10)
							{
								float shakeHeight = cam.transform.position.y + Random.Range(0f, CameraShakeIntensity);
								Vector3 shakePosition = cam.transform.position;
								shakePosition.y = shakeHeight;
								cam.transform.position = shakePosition;
							}
							if (CameraShakeCount > 25)
							{
								CameraShakeCount = 0;
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Called from Update only when no pause or map scroll is showing, after GasLevels has run.
	/// </summary>
	public virtual void PickUpCheck()
	{
		GasLevels();
		if (QuestComplete)
		{
			// Reaching any active quest place within 1.65 hides all five quest objects and opens
			// the quest scroll. Setting QuestFindScrollsAmount to 0 also ends this loop.
			for (int i = 0; i < QuestFindScrollsAmount; i++)
			{
				if (Vector3.Distance(QuestPlaceTrans[i].position, AssassinKillTransform.position) < 1.65f)
				{
					QuestPlaceObj[0].active = false;
					QuestPlaceObj[1].active = false;
					QuestPlaceObj[2].active = false;
					QuestPlaceObj[3].active = false;
					QuestPlaceObj[4].active = false;
					QuestFindScrollsAmount = 0;
					QuestComplete = false;
					QuestScriptureSetup();
					ScrollQuestShow = true;
					ScrollIntoQuest = true;
					ScrollQuestObj.SetActiveRecursively(true);
					Vector3 localPosition = ScrollQuestTransform.localPosition;
					localPosition.y = -0.345f;
					ScrollQuestTransform.localPosition = localPosition;
					ScrollQuestCompleteSound.Play();
				}
			}
		}
		// Seven pickup slots each hold a gas can and a gun clip, and a slot is collected only
		// while active and within 1.65. Counts stop at 9, but the value is saved either way. The
		// label is chosen by screen size, and the source object is hidden through the slot's index
		// into the tent or shack array.
		for (int i = 0; i < 7; i++)
		{
			if (PickUpGasCanActive[i] && Vector3.Distance(GasCanTrans[i].position, AssassinKillTransform.position) < 1.65f)
			{
				PickUpGasCanActive[i] = false;
				if (GasCansNo < 9)
				{
					GasCansNo++;
				}
				PlayerPrefs.SetInt("GasCansNo", GasCansNo);
				if (IphoneVersion || OurScreenWidth == 480)
				{
					GasCansNoText.text = "x" + GasCansNo.ToString("f0");
				}
				else
				{
					GasCansNo128Text.text = "x" + GasCansNo.ToString("f0");
				}
				if (PickUpGasCanIsTent[i])
				{
					SupplyTentGasCanObj[PickUpGasCanActiveNo[i]].active = false;
				}
				else
				{
					ShackCollapseGasCanObj[PickUpGasCanActiveNo[i]].active = false;
				}
				AudioSource.PlayClipAtPoint(GasCanClip, GasCanTrans[i].position, 1f);
				// The slot index is recorded before GasCanSpawn is called.
				PickedUpGasCanNo = i;
				GasCanSpawn();
			}
			if (PickUpGunClipActive[i] && Vector3.Distance(GunClipTrans[i].position, AssassinKillTransform.position) < 1.65f)
			{
				PickUpGunClipActive[i] = false;
				if (GunClipNo < 9)
				{
					GunClipNo++;
				}
				PlayerPrefs.SetInt("GunClipNo", GunClipNo);
				// A gun clip also clears the out-of-ammo state, both in the weapon controller and
				// in this class.
				OurWeaponStateController.ChangeOutOfAmmoFalse();
				OutOfAmmo = false;
				if (IphoneVersion || OurScreenWidth == 480)
				{
					GunClipNoText.text = GunClipNo.ToString("f0");
				}
				else
				{
					GunClipNo128Text.text = GunClipNo.ToString("f0");
				}
				if (PickUpGunClipIsTent[i])
				{
					SupplyTentGunClipObj[PickUpGunClipActiveNo[i]].active = false;
				}
				else
				{
					ShackCollapseGunClipObj[PickUpGunClipActiveNo[i]].active = false;
				}
				AudioSource.PlayClipAtPoint(GunClip, GunClipTrans[i].position, 1f);
				PickedUpGunClipNo = i;
				GunClipSpawn();
			}
		}
		// Within 1.5 of the right mount point, the mount starts. The player is placed on the
		// ground-side transform and the mount animation begins.
		if (AssassinCanMountHorse && HorseOn)
		{
			HorseAssassinDistance = Vector3.Distance(HorseRightMountTrans.position, AssassinKillTransform.position);
			if (HorseAssassinDistance < 1.5f)
			{
				HorseMountSetup();
				AssassinTransform.position = HorseGroundRightTrans.position;
				AssassinTransform.rotation = HorseGroundRightTrans.rotation;
				AssassinBikeAnimation.CrossFade("AssassinHorseRightMount");
			}
		}
	}
	
	public virtual void Update()
	{
		// The theme volume fades by 0.0125 per frame, up to 0.85 or down to 0, where it stops.
		// This runs even on the menu screen.
		if (MusicOn)
		{
			if (ThemeMusicSound.volume < 0.85f)
			{
				ThemeMusicSound.volume = ThemeMusicSound.volume + 0.0125f;
			}
		}
		else
		{
			if (ThemeMusicSound.volume > 0f)
			{
				ThemeMusicSound.volume = ThemeMusicSound.volume - 0.0125f;
			}
			else
			{
				ThemeMusicSound.Stop();
			}
		}
		if (MenuScreen)
		{
			return;
		}
		if (PCVersion || MacVersion)
		{
			KeysUpdate();
		}
		if (ScrollQuestShow)
		{
			ScrollQuestUpdate();
		}
		// Each touch writes its position, finger id and tap count into fields before its phase
		// handler is called, so the handlers read the current touch from those fields.
		if (Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				TouchPos = touch.position;
				FingerId = touch.fingerId;
				TapCount = touch.tapCount;
				if (touch.phase == TouchPhase.Began)
				{
					IphoneTouched();
				}
				if (touch.phase == TouchPhase.Ended)
				{
					IphoneTouchEnd();
				}
				if (touch.phase == TouchPhase.Moved)
				{
					IphoneTouchSwipe();
				}
			}
		}
		// While the pause or map scroll is shown, only that scroll and the fade update, so
		// gameplay is frozen.
		if (ScrollPauseShow)
		{
			ScrollPauseUpdate();
			FadeInOut();
			return;
		}
		if (ScrollMapShow)
		{
			ScrollMapUpdate();
			FadeInOut();
			return;
		}
		// Gameplay order each frame: pickups, rifle, jeep, each animal type, water splashes,
		// movement, then the fade.
		PickUpCheck();
		RifleFire();
		Jeep();
		ElephantUpdate();
		GiraffeUpdate();
		RhinoUpdate();
		ReedBuckUpdate();
		LionessUpdate();
		ZebraUpdate();
		WildeBeastUpdate();
		WaterSplashUpdate();
		WalkRunController();
		FadeInOut();
	}
}
