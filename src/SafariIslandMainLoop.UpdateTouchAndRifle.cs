/*
 * Runs the game's per-frame loop and its touch controls. Each frame it fades the theme music,
 * turns key or touch input into calls on the began, ended and moved handlers, and then runs either
 * the map-scroll update or the gameplay updates. The handlers share the TouchPos, FingerId and
 * TapCount fields, which Update writes before each call. RifleFireSetup launches a rifle bullet
 * that has its own camera; RifleFire moves it each frame until it hits, its view narrows or it
 * travels too far, and RifleBulletEnd then gives control back to the main camera. AnimalsSetUp
 * decides how many of each animal to spawn, and OnFire keeps count of handgun clips.
 */
using UnityEngine;
using Boo.Lang;
using System;

public partial class SafariIslandMainLoop : MonoBehaviour
{
    public virtual void Update ()
    {
        // The music fades by 0.0125 of volume per frame, not per second, so the fade speed depends
        // on frame rate; rising from 0 to the 0.85 ceiling takes 68 frames. When music is off, the
        // volume falls to zero and Stop is then called on every later frame.
        if ( MusicOn )
        {
            if ( ! ( ThemeMusicSound.volume >= 0.85f ) ) 
            {
                ThemeMusicSound.volume = ThemeMusicSound.volume + 0.0125f;
            }
        }
        else
        {
            if ( ! ( ThemeMusicSound.volume <= 0 ) ) 
            {
                ThemeMusicSound.volume = ThemeMusicSound.volume - 0.0125f;
            }
            else
            {
                ThemeMusicSound.Stop ();
            }
        }
        // The menu returns after the music fade, so the music still fades in or out while nothing
        // else updates.
        if ( MenuScreen ) return;
        if ( ScrollQuestShow ) ScrollQuestUpdate ();
        // Desktop builds read keys instead of touches; on mobile every current touch is handled in
        // index order.
        if ( PCVersion || MacVersion ) KeysUpdate ();
        else
        if ( Input.touchCount > 0 )
        {
            iTouchCount = 0;
            while ( iTouchCount < Input.touchCount )
            {
                var touch = Input.GetTouch ( iTouchCount );
                // Each touch is copied into shared fields that the handlers read, so a handler
                // sees only the touch being dispatched.
                TouchPos = touch.position;
                FingerId = touch.fingerId;
                TapCount = touch.tapCount;
                // Only the Began, Ended and Moved phases reach a handler; Stationary and Canceled
                // touches do nothing here.
                if ( touch.phase == TouchPhase.Began ) IphoneTouched ();
                if ( touch.phase == TouchPhase.Ended ) IphoneTouchEnd ();
                if ( touch.phase == TouchPhase.Moved ) IphoneTouchSwipe ();
                ++ iTouchCount;
            }
        }
        // While the map is shown, none of the gameplay updates run, so the animals, the bullet and
        // the character stand still; only the map and the fade advance.
        if ( ScrollMapShow )
        {
            ScrollMapUpdate ();
            FadeInOut ();
        }
        else
        {
            // Pickups, the rifle bullet, the jeep, the animals, water, death effects and walking
            // are updated in this order every frame when the map is closed.
            PickUpCheck ();
            RifleFire ();
            Jeep ();
            SafariBehaviourUpdate ();
            WaterSplashUpdate ();
            DeathBloodPoison ();
            WalkRunController ();
            FadeInOut ();
        }
    }

    public virtual void IphoneTouched ()
    {
        // Touches are ignored while the character is dead or a fade-in is running.
        if ( AssassinDie || FadingIn ) return;
        if ( ScrollMapShow )
        {
            // The map buttons respond only when the scroll is not in its open or close animation.
            // A touch that hits none of the three buttons below falls through to MapExit.
            if ( ! ScrollMapOpen && ! ScrollMapClose )
            {
                MousePo = Input.mousePosition;
                // Toggles the music. Turning it on resets the volume to 0 and starts playback so
                // that Update fades it in; turning it off lets Update fade it out and then stop
                // it.
                if ( MusicButtonImage.HitTest ( TouchPos ) && MusicButtonImage.enabled )
                {
                    ScrollPauseHoverSound.Play ();
                    if ( MusicOn ) MusicOn = false;
                    else
                    MusicOn = true;
                    if ( MusicOn ) MusicOffImage.enabled = false;
                    else
                    MusicOffImage.enabled = true;
                    // The saved preference uses 0 for music on and 5 for music off.
                    if ( MusicOn ) PlayerPrefs.SetInt ( "MusicOnData", 0 );
                    else
                    PlayerPrefs.SetInt ( "MusicOnData", 5 );
                    if ( MusicOn )
                    {
                        ThemeMusicSound.volume = 0;
                        ThemeMusicSound.Play ();
                    }
                }
                else
                if ( MapQuestImage.HitTest ( TouchPos ) && MapQuestImage.enabled )
                {
                    // The quest button closes the map. It starts the close animation, dims the map
                    // image to 40% alpha, hides the map objects and every map button, and resets
                    // the camera zoom to a 60-degree field of view.
                    ScrollMapClose = true;
                    ScrollMapAnimation.CrossFade ( "ScrollClose" );
                    var mapColor = ScrollMapImage.color;
                    mapColor.a = 0.4f;
                    ScrollMapImage.color = mapColor;
                    MapAllObjects.SetActiveRecursively ( false );
                    ScrollMapCompassImage.enabled = false;
                    MapHomeImage.enabled = false;
                    MapQuestImage.enabled = false;
                    MusicImage.enabled = false;
                    MusicOffImage.enabled = false;
                    MusicButtonImage.enabled = false;
                    GunSightImage.enabled = false;
                    ZoomLength = 60;
                    GameCamera.fieldOfView = ZoomLength;
                    // Outside the rifle view, the on-foot or in-jeep GUI is restored, depending on
                    // where the character is.
                    if ( ! InJeepRifleCam )
                    {
                        if ( AssassinOutofJeep ) JeeExitEnableGUI ();
                        else
                        JeepEnterGUI ();
                    }
                    ScrollMapSound.Play ();
                    // In the rifle view, the scope overlay, the zoom markers and the three round
                    // icons are hidden, and ZoomRifleUpdate redraws the markers for the 60-degree
                    // zoom.
                    if ( InJeepRifleCam )
                    {
                        ZoomOldLength = ZoomLength;
                        ZoomLength = 60;
                        GameCamera.fieldOfView = 60;
                        ZoomRifleUpdate ();
                        ZoomScopeImage.enabled = false;
                        ZoomMarkerRightImage.enabled = false;
                        ZoomMarkerLeftImage.enabled = false;
                        RifleBullet[ 1 ].enabled = false;
                        RifleBullet[ 2 ].enabled = false;
                        RifleBullet[ 3 ].enabled = false;
                        GunSightImage.enabled = false;
                    }
                    // Opens the quest scroll. If it is already showing, it is closed and flagged
                    // to reopen instead.
                    if ( !ScrollQuestShow ) SetUpQuestOpen ();
                    else
                    {
                        SetUpQuestClose ();
                        ScrollQuestCloseReopen = true;
                    }
                }
                else
                if ( MapHomeImage.HitTest ( TouchPos ) && MapHomeImage.enabled )
                {
                    // The home button hides the desktop cursor, leaves the map and starts a
                    // fade-out.
                    if ( PCVersion || MacVersion ) Screen.showCursor = false;
                    MapExit ();
                    FadeOutSetup ();
                }
                else
                MapExit ();
            }
        }
        else
        {
            // These are the rifle-view controls. Each button that is hit returns at once, so a
            // single touch triggers at most one control.
            if ( InJeepRifleCam && !ScrollMapShow && !ScrollQuestShow )
            {
                // Leaving the rifle view is refused while a camera zoom transition runs or a
                // bullet is in flight.
                if ( ZoomIcon128Image.HitTest ( TouchPos ) && ZoomIcon128Image.enabled && ! CameraJeepZoom && ! CameraJeepZoomOut && ! RifleBulletFire )
                {
                    JeepOutofZoomSetup ();
                    return;
                }
                else
                if ( RifleBulletButtonImage.HitTest ( TouchPos ) && RifleBulletButtonImage.enabled )
                {
                    // The fire button does not check for a bullet in flight here; RifleFireSetup
                    // throttles shots by time instead.
                    RifleFireSetup ();
                    return;
                }
                // The zoom buttons only set held-down flags here; IphoneTouchEnd clears them when
                // the finger lifts over the button.
                if ( ZoomInButtonImage.HitTest ( TouchPos ) && ZoomInButtonImage.enabled && ! RifleBulletFire )
                {
                    ZoomInHeldDown = true;
                    return;
                }
                // A touch that misses the zoom-in button clears its held flag, so pressing
                // elsewhere releases a zoom that was stuck on.
                ZoomInHeldDown = false;
                if ( ZoomOutButtonImage.HitTest ( TouchPos ) && ZoomOutButtonImage.enabled && ! RifleBulletFire )
                {
                    ZoomOutHeldDown = true;
                    return;
                }
                ZoomOutHeldDown = false;
            }
            // Entering the rifle view from the driver's seat needs the jeep object to be active
            // and no bullet or camera transition to be running.
            if ( ! AssassinOutofJeep && ! JeepExit && ! InJeepRifleCam && JeepOnObj.active && ! RifleBulletFire && ! CameraJeepZoom && ! CameraJeepZoomOut )
            {
                if ( ZoomIcon128Image.HitTest ( TouchPos ) && ZoomIcon128Image.enabled && ! CameraJeepZoom && ! CameraJeepZoomOut )
                {
                    JeepIntoZoomSetup ();
                    return;
                }
                // While the character is in the jeep, the clip button works as the exit button,
                // but only when the jeep is moving slower than 8 units per second. Phone and
                // Android builds use the small image, and iPad builds use the 128 variant.
                if ( ! ( JeepRigidBody.velocity.magnitude >= 8 ) )
                {
                    if ( IphoneVersion || AndroidVersion )
                    if ( GunClipImage.HitTest ( TouchPos ) && GunClipImage.enabled )
                    {
                        JeepExitSetup ();
                        return;
                    }
                    if ( IpadVersion && GunClip128Image.HitTest ( TouchPos ) && GunClip128Image.enabled )
                    {
                        JeepExitSetup ();
                        return;
                    }
                }
            }
            // On foot, the clip button fires the handgun if the character can run, the
            // start-of-game skip is off and ammo remains. On phones the touch is consumed even
            // when firing is refused.
            if ( IphoneVersion || AndroidVersion )
            if ( GunClipImage.HitTest ( TouchPos ) && GunClipImage.enabled )
            {
                if ( ! JeepExit && AssassinCanRun && ! OurWeaponStateController.GameStartSkipFire && ! OutOfAmmo ) OurWeaponStateController.Fire ();
                return;
            }
            // The following else belongs to the iPad check, so on phone builds any touch that
            // misses the clip button also reaches the map and joystick checks below.
            if ( IpadVersion && GunClip128Image.HitTest ( TouchPos ) && GunClip128Image.enabled )
            {
                if ( ! JeepExit && AssassinCanRun && ! OurWeaponStateController.GameStartSkipFire && ! OutOfAmmo ) OurWeaponStateController.Fire ();
            }
            else
            {
                // The map opens from a screen corner only when no scroll, jeep exit or bullet
                // animation is running.
                if ( ! ScrollMapOpen && ! ScrollMapClose && ! ScrollIntoQuest && ! JeepExit && ! RifleBulletFire && ! ScrollQuestOpen && ! ScrollQuestClose )
                {
                    // Unity screen y grows upward, so this is the top-left corner. On a 480-wide
                    // layout, a touch at (40, 300) opens the map, while (40, 200) or (95, 300)
                    // does not. Android builds that are 480 wide also match.
                    if ( ( IphoneVersion || OurScreenWidth == 480 ) )
                    if ( ! ( TouchPos.x >= 90 ) && ! ( TouchPos.y <= 230 ) )
                    {
                        MapSetup ();
                        return;
                    }
                    // The iPad corner is twice as large: x below 180 and y above 600.
                    if ( IpadVersion && ! ( TouchPos.x >= 180 ) && ! ( TouchPos.y <= 600 ) )
                    {
                        MapSetup ();
                        return;
                    }
                }
                // A touch strictly between ScrollMinTouch and ScrollMaxTouch horizontally and
                // below ScrollYTouch closes the quest scroll.
                if ( ScrollQuestShow && ! ScrollQuestOpen && ! ScrollQuestClose && ! ScrollIntoQuest && ! ( TouchPos.x <= ScrollMinTouch ) && ! ( TouchPos.x >= ScrollMaxTouch ) && ! ( TouchPos.y >= ScrollYTouch ) ) SetUpQuestClose ();
                else
                {
                    // Touches that land on the joystick are consumed here; the joystick is moved
                    // by IphoneTouchSwipe.
                    if ( IphoneVersion || AndroidVersion ) if ( JoystickImage.HitTest ( TouchPos ) && JoystickImage.enabled ) return;
                    if ( IpadVersion && Joystick128Image.HitTest ( TouchPos ) && Joystick128Image.enabled ) return;
                    // A double tap anywhere outside the joystick fires the handgun under the same
                    // ammo and state checks as the clip button, unless a rifle bullet is in
                    // flight.
                    if ( TapCount >= 2 && ! RifleBulletFire && ! JoystickImage.HitTest ( TouchPos ) && ! JoystickOuterImage.HitTest ( TouchPos ) ) if ( ! JeepExit && AssassinCanRun && ! OurWeaponStateController.GameStartSkipFire && ! OutOfAmmo ) OurWeaponStateController.Fire ();
                }
            }
        }
    }

    public virtual void IphoneTouchEnd ()
    {
        // A zoom button is released only if the finger lifts while over it; lifting elsewhere
        // leaves its held flag set.
        if ( ZoomInButtonImage.HitTest ( TouchPos ) ) ZoomInHeldDown = false;
        if ( ZoomOutButtonImage.HitTest ( TouchPos ) ) ZoomOutHeldDown = false;
        if ( ZoomSfx )
        {
            ZoomSound.Stop ();
            ZoomSfx = false;
        }
        // The combined zoom flag and the zoom sound are cleared on every touch end, whatever was
        // touched.
        ZoomInOutHeldDown = false;
        if ( ScrollMapShow ) return;
        // The joystick resets only when the lifting finger is the one that last dragged it.
        // object.Equals compares the two boxed values, so this is a value comparison.
        if ( object.Equals ( JoyFingerId, FingerId ) ) JoyReset ();
    }

    public virtual void IphoneTouchSwipe ()
    {
        if ( ScrollMapShow ) return;
        // The iPad knob follows the finger at a 64-pixel offset, with x clamped to [-64, 64] and y
        // to [192, 320]. A touch at (100, 300) gives an inset of (36, 236), and (10, 100) gives
        // (-54, 192).
        if ( IpadVersion && Joystick128Image.HitTest ( TouchPos ) )
        {
            JoyFingerId = FingerId;
            // HitTest uses the current inset, so the knob keeps following only while the finger
            // stays over the image.
            float joyX = Mathf.Clamp ( TouchPos.x - 64, 0 - 64, 64 );
            var joyInsetX = Joystick128Image.pixelInset;
            joyInsetX.x = joyX;
            Joystick128Image.pixelInset = joyInsetX;
            float joyY = Mathf.Clamp ( TouchPos.y - 64, 192, 192 + 128 );
            var joyInsetY = Joystick128Image.pixelInset;
            joyInsetY.y = joyY;
            Joystick128Image.pixelInset = joyInsetY;
        }
        else
        {
            if ( IphoneVersion || AndroidVersion )
            if ( JoystickImage.HitTest ( TouchPos ) )
            {
                JoyFingerId = FingerId;
                // The phone knob uses a 32-pixel offset and a ±45 limit on both axes. A touch at x
                // = 100 gives 68, which is clamped to 45.
                float joyX = Mathf.Clamp ( TouchPos.x - 32, 0 - 45, 45 );
                var joyInsetX = JoystickImage.pixelInset;
                joyInsetX.x = joyX;
                JoystickImage.pixelInset = joyInsetX;
                float joyY = Mathf.Clamp ( TouchPos.y - 32, 0 - 45, 45 );
                var joyInsetY = JoystickImage.pixelInset;
                joyInsetY.y = joyY;
                JoystickImage.pixelInset = joyInsetY;
                return;
            }
            // On foot, a drag that misses the joystick aims the camera.
            if ( ! JeepExit && AssassinOutofJeep )
            {
                // Drags left of TouchDist and below ScrollYTouch are ignored for aiming, which
                // keeps the lower-left joystick area from turning the view.
                if ( ! ( TouchPos.x >= TouchDist ) && ! ( TouchPos.y >= ScrollYTouch ) ) return;
                // Aiming is skipped while the game is paused, while a frame has zero delta time,
                // or when there is no player.
                if ( Time.deltaTime == 0 || Time.timeScale == 0 || player == null ) return;
                // The turn comes from the mouse and second-stick axes, not from the touch delta.
                // The summed input is clamped to [-1, 1] and scaled by speed and frame time; for
                // example, input 1 × speed 100 × 0.02 s gives a 2-degree turn.
                angleH += Mathf.Clamp ( Input.GetAxis ( "Mouse X" ) + Input.GetAxis ( "Horizontal2" ), - 1, 1 ) * horizontalAimingSpeed * Time.deltaTime;
                angleV += Mathf.Clamp ( Input.GetAxis ( "Mouse Y" ) + Input.GetAxis ( "Vertical2" ), - 1, 1 ) * verticalAimingSpeed * Time.deltaTime;
                angleV = Mathf.Clamp ( angleV, minVerticalAngle, maxVerticalAngle );
                prevDist = ( aimTarget.position - cam.position ).magnitude;
                // The pitch is negated because a positive Euler x rotation tilts the view down in
                // Unity, so a larger angleV looks up.
                aimRotation = Quaternion.Euler ( 0 - angleV, angleH, 0 );
                camYRotation = Quaternion.Euler ( 0, angleH, 0 );
                cam.rotation = aimRotation;
            }
        }
    }

    public virtual void SafariBehaviourUpdate ()
    {
        // Every species advances once per frame in this fixed order; this runs only while the map
        // is closed.
        Scarabs ();
        CrocodileUpdate ();
        MonkeyUpdate ();
        MeerkatUpdate ();
        LionUpdate ();
        ElephantUpdate ();
        GiraffeUpdate ();
        RhinoUpdate ();
        ReedBuckUpdate ();
        LionessUpdate ();
        ZebraUpdate ();
        WildeBeastUpdate ();
    }

    public virtual void AssassinMotionPause ()
    {
        // Freezes running, weapon handling, movement and leg animation together, so the character
        // holds still without being hidden.
        AssassinCanRun = false;
        OurWeaponStateController.BePaused = true;
        OurNormalCharacterMotor.BePaused = true;
        OurLegAnimator.BePaused = true;
    }

    public virtual void AssassinMotionUnPause ()
    {
        // Running is restored only when the character is on foot; the pause flags are cleared in
        // every case.
        if ( AssassinOutofJeep ) AssassinCanRun = true;
        OurWeaponStateController.BePaused = false;
        OurNormalCharacterMotor.BePaused = false;
        OurLegAnimator.BePaused = false;
    }

    public virtual void AssassinMotionDisable ()
    {
        AssassinCanRun = false;
        // Hides the whole character hierarchy and shows the substitute one, with its spear, shadow
        // and muzzle flash switched off unless SpearOn keeps the spear.
        AssassinObj.SetActiveRecursively ( false );
        AssassinSubObj.SetActiveRecursively ( true );
        if ( ! SpearOn ) AssassinSubSpearObj.active = false;
        AssassinSubRealShadowObj.SetActiveRecursively ( false );
        AssassinSubMuzzleFlash.active = false;
        OurWeaponStateController.BePaused = true;
        GunSightImage.enabled = false;
    }

    public virtual void AssassinMotionEnable ()
    {
        // Reactivating the hierarchy turns on every child, so the spear is switched off again if
        // it is not in use.
        AssassinObj.SetActiveRecursively ( true );
        if ( ! SpearOn ) SpearObj.active = false;
        OurWeaponStateController.UnHolsterGun ();
        OurWeaponStateController.BePaused = false;
        GunSightImage.enabled = true;
        GunBulletsImage.enabled = true;
        // The health bar stays hidden while scarabs are coming out.
        if ( ScarabsComingOut )
        {
            HealthBarImage.enabled = false;
            HealthGaugeImage.enabled = false;
        }
        XPBarImage.enabled = true;
        XPGaugeImage.enabled = true;
        XPTextImage.enabled = true;
        // The small-screen layout uses the 72-pixel controls. Every other layout uses the 128
        // versions, and the 128 joystick is shown only on iPad.
        if ( IphoneVersion || OurScreenWidth == 480 )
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
            if ( IpadVersion )
            {
                JoystickOuter128Image.enabled = true;
                Joystick128Image.enabled = true;
            }
        }
        AssassinCanRun = true;
    }

    public virtual void AnimalsSetUp ()
    {
        // Fixed tuning for spawning and fleeing: activity and scare radii in world units, and a
        // walk and run speed for each species.
        ReedBuckOn = true;
        AnimalActiveDistance = 65;
        NearMissDistance = 15;
        SafariSpawnMax = 26;
        SafariMaxDistance = 65;
        AnimalScareDistance = 20;
        AnimalSettleDistance = 45;
        ElephantWalkSpeed = 1.1f;
        ElephantRunSpeed = 4.25f;
        RhinoWalkSpeed = 1.2f;
        RhinoRunSpeed = 5.2f;
        GiraffeWalkSpeed = 1.35f;
        GiraffeRunSpeed = 6.5f;
        LionessWalkSpeed = 1;
        LionessRunSpeed = 6.5f;
        ReedBuckWalkSpeed = 1.1f;
        ReedBuckRunSpeed = 6.5f;
        ZebraWalkSpeed = 1.1f;
        ZebraRunSpeed = 7;
        WildeBeastWalkSpeed = 1.1f;
        WildeBeastRunSpeed = 7;
        LionWalkSpeed = 1;
        LionRunSpeed = 7;
        CrocodileWalkSpeed = 0.3f;
        CrocodileRunSpeed = 1.8f;
        // Counts the enabled single-animal species, from 0 to 8, to decide herd sizes.
        AnimalsAliveNo = 0;
        if ( MonkeyOn ) AnimalsAliveNo ++;
        if ( MeerkatOn ) AnimalsAliveNo ++;
        if ( CrocodileOn ) AnimalsAliveNo ++;
        if ( LionOn ) AnimalsAliveNo ++;
        if ( LionessOn ) AnimalsAliveNo ++;
        if ( ElephantOn ) AnimalsAliveNo ++;
        if ( GiraffeOn ) AnimalsAliveNo ++;
        if ( RhinoOn ) AnimalsAliveNo ++;
        // With fewer other species, the herd is larger. Zebras alone get 4 for 0–1 species, 3 for
        // 2–3, 2 for 4–5 and 1 for six or more. The checks run without else, but each addition
        // pushes the count past the later checks, so only one of them applies.
        if ( ZebraOn && ! WildeBeastOn )
        {
            if ( AnimalsAliveNo >= 6 )
            {
                ZebraOnNo = 1;
                AnimalsAliveNo ++;
            }
            if ( AnimalsAliveNo == 5 )
            {
                ZebraOnNo = 2;
                AnimalsAliveNo += 2;
            }
            if ( AnimalsAliveNo == 4 )
            {
                ZebraOnNo = 2;
                AnimalsAliveNo += 2;
            }
            if ( AnimalsAliveNo == 3 )
            {
                ZebraOnNo = 3;
                AnimalsAliveNo += 3;
            }
            if ( AnimalsAliveNo == 2 )
            {
                ZebraOnNo = 3;
                AnimalsAliveNo += 3;
            }
            if ( AnimalsAliveNo == 1 )
            {
                ZebraOnNo = 4;
                AnimalsAliveNo += 4;
            }
            if ( AnimalsAliveNo == 0 )
            {
                ZebraOnNo = 4;
                AnimalsAliveNo += 4;
            }
        }
        // Wildebeest alone use the same table as zebras alone.
        if ( WildeBeastOn && ! ZebraOn )
        {
            if ( AnimalsAliveNo >= 6 )
            {
                WildeBeastOnNo = 1;
                AnimalsAliveNo ++;
            }
            if ( AnimalsAliveNo == 5 )
            {
                WildeBeastOnNo = 2;
                AnimalsAliveNo += 2;
            }
            if ( AnimalsAliveNo == 4 )
            {
                WildeBeastOnNo = 2;
                AnimalsAliveNo += 2;
            }
            if ( AnimalsAliveNo == 3 )
            {
                WildeBeastOnNo = 3;
                AnimalsAliveNo += 3;
            }
            if ( AnimalsAliveNo == 2 )
            {
                WildeBeastOnNo = 3;
                AnimalsAliveNo += 3;
            }
            if ( AnimalsAliveNo == 1 )
            {
                WildeBeastOnNo = 4;
                AnimalsAliveNo += 4;
            }
            if ( AnimalsAliveNo == 0 )
            {
                WildeBeastOnNo = 4;
                AnimalsAliveNo += 4;
            }
        }
        // When both herds are on, the table is split between them; for example, 3 other species
        // gives 3 zebras and 2 wildebeest, for a total of 8.
        if ( ZebraOn && WildeBeastOn )
        {
            if ( AnimalsAliveNo >= 6 )
            {
                ZebraOnNo = 1;
                WildeBeastOnNo = 1;
                AnimalsAliveNo += 2;
            }
            if ( AnimalsAliveNo == 5 )
            {
                ZebraOnNo = 2;
                WildeBeastOnNo = 1;
                AnimalsAliveNo += 3;
            }
            if ( AnimalsAliveNo == 4 )
            {
                ZebraOnNo = 2;
                WildeBeastOnNo = 2;
                AnimalsAliveNo += 4;
            }
            if ( AnimalsAliveNo == 3 )
            {
                ZebraOnNo = 3;
                WildeBeastOnNo = 2;
                AnimalsAliveNo += 5;
            }
            if ( AnimalsAliveNo == 2 )
            {
                ZebraOnNo = 3;
                WildeBeastOnNo = 3;
                AnimalsAliveNo += 6;
            }
            if ( AnimalsAliveNo == 1 )
            {
                ZebraOnNo = 4;
                WildeBeastOnNo = 3;
                AnimalsAliveNo += 7;
            }
            if ( AnimalsAliveNo == 0 )
            {
                ZebraOnNo = 4;
                WildeBeastOnNo = 4;
                AnimalsAliveNo += 8;
            }
        }
        // Reedbucks fill the total up to 7, with at least one. Six animals gives 1 reedbuck, 8
        // gives 1, and no other animals gives 7.
        ReedBuckOnNo = 7 - AnimalsAliveNo;
        if ( ReedBuckOnNo <= 0 ) ReedBuckOnNo = 1;
        iLoop = 0;
        while ( iLoop < ReedBuckOnNo )
        {
            // AnimalNo is set to the loop index before each activation call.
            AnimalNo = iLoop;
            ReedBuckActivate ();
            ++ iLoop;
        }
        iLoop = 0;
        while ( iLoop < ZebraOnNo )
        {
            AnimalNo = iLoop;
            ZebraActivate ();
            ++ iLoop;
        }
        iLoop = 0;
        while ( iLoop < WildeBeastOnNo )
        {
            AnimalNo = iLoop;
            WildeBeastActivate ();
            ++ iLoop;
        }
        MonkeyActivate ();
        MeerkatActivate ();
        LionActivate ();
        CrocodileActivate ();
        ElephantActivate ();
        LionessActivate ();
        RhinoActivate ();
        GiraffeActivate ();
        ScarabAllObj.SetActiveRecursively ( false );
        ScarabsComingOut = false;
        // Each setup picks a fresh scarab attack range between 0.5 and 6 units.
        ScarabAttackDistance = UnityEngine.Random.Range ( 0.5f, 6.0f );
        AnimalSpeed = 1;
        // Animals start at normal speed but with their animations paused.
        PauseAnimalAnimations ();
    }

    public virtual void RifleBulletSetup ()
    {
        // Shows one icon for each loaded rifle round, using indices 1 to 3; for example, 2 rounds
        // shows icons 1 and 2.
        RifleBullet[ 1 ].enabled = false;
        RifleBullet[ 2 ].enabled = false;
        RifleBullet[ 3 ].enabled = false;
        if ( JeepRifleBulletsNo >= 1 ) RifleBullet[ 1 ].enabled = true;
        if ( JeepRifleBulletsNo >= 2 ) RifleBullet[ 2 ].enabled = true;
        if ( JeepRifleBulletsNo >= 3 ) RifleBullet[ 3 ].enabled = true;
    }

    public virtual void RifleFireSetup ()
    {
        ZoomSound.Stop ();
        ZoomSfx = false;
        // A shot is allowed only once more than MinTimeBetweenPlays seconds have passed since the
        // last one.
        if ( ! ( Time.time <= MinTimeBetweenPlays + TimeSinceLastPlay ) )
        {
            if ( ! MacVersion && ! PCVersion ) RifleFireSound.volume = 0.5f;
            TimeSinceLastPlay = Time.time;
            RifleFireSound.Play ();
            // Firing the last round reloads the magazine to 3 and plays the reload sound. The next
            // shot then waits 0.75 s; otherwise the gap is 0.5 s.
            JeepRifleBulletsNo --;
            if ( JeepRifleBulletsNo < 1 )
            {
                RifleReloadSound.Play ();
                MinTimeBetweenPlays = 0.75f;
                JeepRifleBulletsNo = 3;
            }
            else
            MinTimeBetweenPlays = 0.5f;
            RifleBulletSetup ();
            // If a bullet is already in flight, its remaining range (95 minus the distance
            // travelled) is also checked for a hit.
            if ( RifleBulletFire && Physics.Raycast ( RifleBulletTransform.position, RifleBulletTransform.TransformDirection ( Vector3.forward ), out RayHitSomething, 95 - BulletDistance, GunFireLayerMask ) ) HitSomething ();
            // Anything within 30 units of the camera is hit at once, with no flight. Otherwise a
            // visible bullet is launched from the camera's pose.
            if ( Physics.Raycast ( CameraTransform.position, CameraTransform.TransformDirection ( Vector3.forward ), out RayHitSomething, 30, GunFireLayerMask ) ) HitSomething ();
            else
            {
                FireAimTargetTrans = FireSubAimTargetTrans;
                RifleBulletFire = true;
                RifleBulletObj.SetActiveRecursively ( true );
                // The main camera is turned off so that the bullet's own camera renders the
                // flight.
                GameCamera.enabled = false;
                RifleBulletTransform.position = CameraTransform.position;
                RifleBulletTransform.rotation = CameraTransform.rotation;
                BulletSpeed = 2.5f;
                BulletDistance = 0;
                BulletHeight = 0;
                BulletHitSomething = false;
                BulletHitWait = 0;
                // Mobile builds shorten the bullet camera's far plane to 75 and cull layers 26–29
                // at closer distances.
                if ( ! MacVersion && ! PCVersion )
                {
                    RifleBulletCamera.farClipPlane = 75;
                    BulletCamFieldView = 90;
                    distances[ 26 ]  = 25;
                    distances[ 27 ]  = 65;
                    distances[ 28 ]  = 67;
                    distances[ 29 ]  = 68;
                    RifleBulletCamera.layerCullDistances = distances;
                }
                else
                BulletCamFieldView = 90;
                RifleBulletCamera.fieldOfView = BulletCamFieldView;
                // The bullet camera's field-of-view narrowing rate starts at zero; RifleFire
                // increases it each frame.
                BulletCamViewAm = 0;
                RifleBullet60Obj.active = false;
                GunSightImage.enabled = false;
            }
        }
    }

    public virtual void ZoomRifleUpdate ()
    {
        // The markers widen as ZoomLength shrinks. On phones, zoom 60 gives a width of 12 and a
        // right-marker x of 367, and zoom 30 gives 42 and 337. The right marker's right edge stays
        // at 379, or 807 on larger screens.
        if ( IphoneVersion || AndroidVersion )
        {
            float leftWidth = 72 - ZoomLength;
            var leftInset = ZoomMarkerLeftImage.pixelInset;
            leftInset.width = leftWidth;
            ZoomMarkerLeftImage.pixelInset = leftInset;
            float rightWidth = 72 - ZoomLength;
            var rightInset = ZoomMarkerRightImage.pixelInset;
            rightInset.width = rightWidth;
            ZoomMarkerRightImage.pixelInset = rightInset;
            float rightX = 307 + ZoomLength;
            var rightPosInset = ZoomMarkerRightImage.pixelInset;
            rightPosInset.x = rightX;
            ZoomMarkerRightImage.pixelInset = rightPosInset;
        }
        else
        {
            float leftWidth = 128 - ZoomLength;
            var leftInset = ZoomMarkerLeftImage.pixelInset;
            leftInset.width = leftWidth;
            ZoomMarkerLeftImage.pixelInset = leftInset;
            float rightWidth = 128 - ZoomLength;
            var rightInset = ZoomMarkerRightImage.pixelInset;
            rightInset.width = rightWidth;
            ZoomMarkerRightImage.pixelInset = rightInset;
            float rightX = 679 + ZoomLength;
            var rightPosInset = ZoomMarkerRightImage.pixelInset;
            rightPosInset.x = rightX;
            ZoomMarkerRightImage.pixelInset = rightPosInset;
        }
        // ZoomLength is also used as the camera's field of view in degrees.
        GameCamera.fieldOfView = ZoomLength;
    }

    public virtual void RifleFire ()
    {
        // Moves the rifle bullet once per frame. A hit within 5 units ahead ends the flight.
        if ( RifleBulletFire )
        if ( Physics.Raycast ( RifleBulletTransform.position, RifleBulletTransform.TransformDirection ( Vector3.forward ), out RayHitSomething, 5, GunFireLayerMask ) )
        {
            HitSomething ();
            RifleBulletEnd ();
        }
        else
        if ( BulletHitSomething )
        {
            // After the bullet hits something, the flight ends after 240 more frames.
            BulletHitWait ++;
            if ( BulletHitWait > 240 ) RifleBulletEnd ();
        }
        else
        {
            // Beyond 9 units, the view narrows by an amount that grows by 0.025 each frame. Going
            // from 90 to 25 degrees takes about 73 frames, and the flight ends there.
            if ( ! ( BulletCamFieldView <= 25 ) )
            {
                if ( ! ( BulletDistance <= 9 ) )
                {
                    BulletCamFieldView -= BulletCamViewAm;
                    RifleBulletCamera.fieldOfView = BulletCamFieldView;
                    BulletCamViewAm += 2.5E-02f;
                }
            }
            else
            {
                RifleBulletEnd ();
                return;
            }
            // Moves the bullet BulletSpeed units along its own forward direction, then drops it by
            // BulletHeight, which grows by 1.1e-6 each frame.
            RifleBulletTransform.position = RifleBulletTransform.position + RifleBulletTransform.TransformDirection ( Vector3.forward * BulletSpeed );
            var bulletPos = RifleBulletTransform.position;
            bulletPos.y = bulletPos.y - BulletHeight;
            RifleBulletTransform.position = bulletPos;
            BulletHeight += 1.1E-06f;
            BulletDistance += BulletSpeed * 3.5f;
            // The speed decays by 0.0002 per frame down to a floor of 0.1; from 2.5, it reaches
            // the floor after 12000 frames.
            BulletSpeed -= 0.0002f;
            if ( ! ( BulletSpeed >= 0.1f ) ) BulletSpeed = 0.1f;
            // Range is measured from AssassinKillTransform, and the flight ends once the bullet is
            // more than 95 units from it.
            BulletDistance = Vector3.Distance ( RifleBulletTransform.position, AssassinKillTransform.position );
            if ( ! ( BulletDistance <= 95 ) ) RifleBulletEnd ();
        }
    }

    public virtual void RifleBulletEnd ()
    {
        // Turns the main camera back on; the gun sight returns only if the quest scroll is not
        // showing.
        RifleBulletFire = false;
        RifleBulletObj.SetActiveRecursively ( false );
        GameCamera.enabled = true;
        if ( !ScrollQuestShow ) GunSightImage.enabled = true;
    }

    public virtual void OnFire ()
    {
        BulletDetectDistance = 75;
        // Reads the rounds left in the handgun from the weapon controller.
        GunBulletsNo = OurWeaponStateController.bullets;
        // An empty magazine uses up a clip and updates the label for the active layout. The else
        // belongs to the clip check, so the gun is out of ammo only when both bullets and clips
        // are zero.
        if ( GunBulletsNo == 0 )
        if ( GunClipNo > 0 )
        {
            GunClipNo --;
            if ( IphoneVersion || OurScreenWidth == 480 ) GunClipNoText.text = GunClipNo.ToString ( "f0" );
            if ( IpadVersion || OurScreenWidth == 1024 ) GunClipNo128Text.text = GunClipNo.ToString ( "f0" );
        }
        else
        {
            OurWeaponStateController.ChangeOutOfAmmoTrue ();
            OutOfAmmo = true;
        }
        // Both counts are saved to preferences after every shot.
        PlayerPrefs.SetInt ( "GunClipNo", GunClipNo );
        PlayerPrefs.SetInt ( "GunBulletsNo", GunBulletsNo );
        // The bullet texture array is indexed by the round count, so it needs an entry for every
        // possible count, starting at 0.
        GunBulletsImage.texture = GunBulletsTexture[ GunBulletsNo ];
        // Points the firing transform at the aim target, then casts up to 75 units along that
        // direction; RifleFireSetup may have swapped in the sub aim transform.
        FireAimTargetTrans.LookAt ( aimTarget );
        if ( Physics.Raycast ( FireAimTargetTrans.position, FireAimTargetTrans.TransformDirection ( Vector3.forward ), out RayHitSomething, BulletDetectDistance, GunFireLayerMask ) ) HitSomething ();
    }
}
