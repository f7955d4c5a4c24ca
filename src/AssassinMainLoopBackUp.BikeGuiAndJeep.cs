/*
 * Runs the step-by-step state machines for riding the bike and the jeep, and switches the HUD to
 * match. Bike() and Jeep() branch on flags shared with the rest of the class, such as
 * AssassinOnBike, AssassinDismounting, BikeMountCutSceneOn, AssassinOutofJeep, JeepCutSceneOn and
 * JeepExit. Each call moves them on by one step, so mounting, riding, dismounting and the re-entry
 * countdowns play out over many calls. On entering a vehicle, control passes from the walking
 * character to a separate sub-object (AssassinSubTransform and AssassinSubAnimation), and
 * AssassinKillTransform is pointed at whichever one is active. RemoveGUI hides the on-foot HUD,
 * BikeGunToExit and JeepGunToExit show the vehicle layout, and EnableGUI restores the on-foot HUD;
 * a screen width of 480 picks the small widget set and other widths the 128 set.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
public partial class AssassinMainLoopBackUp : MonoBehaviour
{
    /// <summary>
    /// Returns at once while the character is dead or while the pause or map scroll is shown, so no
    /// counter, sound, animation or countdown moves on during those calls. Everything else also
    /// requires BikeOn.
    /// </summary>
    public virtual void Bike()
    {
        if (AssassinDie || ScrollPauseShow || ScrollMapShow) return;
        if (BikeOn)
        {
            // After a dismount, OffBikeNowCount starts a call counter. On exactly the 1000th call
            // the idle engine sound stops and counting ends. Mounting clears both values, so a
            // quick remount keeps the idle sound going.
            if (OffBikeNowCount)
            {
                OffBikeCount++;
                if (OffBikeCount == 1000)
                {
                    BikeEngineIdleSound.Stop();
                    OffBikeNowCount = false;
                }
            }
            // Re-entry countdown shown over the parked bike. The marker is turned to face the
            // camera, and the number goes down once BikeEnterCounterWait passes 20, which is every
            // 21 calls. Traced from the dismount value of 5, the marker shows the textures for 4,
            // 3, 2 and 1 and is hidden when the number reaches 0, about 105 calls later. While it
            // is visible, the mount check below cannot start.
            if (BikeEnterCounterObj.active)
            {
                BikeEnterCounterTrans.LookAt(CameraTransform, Vector3.up);
                BikeEnterCounterWait++;
                if (BikeEnterCounterWait > 20)
                {
                    BikeEnterCounterWait = 0;
                    BikeEnterCounterNo--;
                    if (BikeEnterCounterNo > 0) BikeEnterCounterRenderer.material.mainTexture = SpinCountNosTexture[BikeEnterCounterNo];
                    if (BikeEnterCounterNo == 0) BikeEnterCounterObj.SetActiveRecursively(false);
                }
            }
            if (AssassinOnBike && !AssassinDismounting)
            {
                // Falling below a height of -1 while riding starts BloodSlashSetup, unless the
                // character is already dead.
                if (AssassinKillTransform.position.y < - 1 && !AssassinDie) BloodSlashSetup();
                // A 2-unit ray goes straight down from the water-detect point. All of the steering
                // input and lean handling below sits inside this if, so it runs only on calls
                // where the ray hits some collider.
                if (Physics.Raycast(BikeRideWaterDetectTrans.position, - Vector3.up, out RayHitSomething, 2))
                {
                    if (RayHitSomething.collider.tag == "Water" || RayHitSomething.collider.tag == "Ocean")
                    {
                        // A hit tagged Water or Ocean shows the standing splash. The moving splash
                        // is added only when the rigidbody speed is above 0.3.
                        if (BikeRideRigidBody.velocity.magnitude > 0.3f)
                        {
                            if (!BikeRideWaterSplashStanding.active) BikeRideWaterSplashStanding.SetActiveRecursively(true);
                            if (!BikeRideWaterSplashMove.active) BikeRideWaterSplashMove.SetActiveRecursively(true);
                            // The splash height is the detect point's y minus the hit distance,
                            // which gives the surface height, plus 0.01 so the effect sits just
                            // above it. For example, a detect point at y 1.5 with a hit 1.2 away
                            // puts the splash at about 0.31.
                            float BikeRideSplashMoveNewY = BikeRideWaterDetectTrans.position.y - RayHitSomething.distance + 0.01f;
                            Vector3 BikeRideSplashMoveTransformPos = BikeRideSplashMoveTransform.position;
                            BikeRideSplashMoveTransformPos.y = BikeRideSplashMoveNewY;
                            BikeRideSplashMoveTransform.position = BikeRideSplashMoveTransformPos;
                            float BikeRideSplashStandNewY = BikeRideWaterDetectTrans.position.y - RayHitSomething.distance + 0.01f;
                            Vector3 BikeRideSplashStandTransformPos = BikeRideSplashStandTransform.position;
                            BikeRideSplashStandTransformPos.y = BikeRideSplashStandNewY;
                            BikeRideSplashStandTransform.position = BikeRideSplashStandTransformPos;
                        }
                        else
                        {
                            // Too slow to count as moving: only the moving splash is turned off,
                            // and the standing splash stays on at the surface height.
                            if (BikeRideWaterSplashMove.active) BikeRideWaterSplashMove.SetActiveRecursively(false);
                            if (!BikeRideWaterSplashStanding.active) BikeRideWaterSplashStanding.SetActiveRecursively(true);
                            float BikeRideSplashStandNewY = BikeRideWaterDetectTrans.position.y - RayHitSomething.distance + 0.01f;
                            Vector3 BikeRideSplashStandTransformPos = BikeRideSplashStandTransform.position;
                            BikeRideSplashStandTransformPos.y = BikeRideSplashStandNewY;
                            BikeRideSplashStandTransform.position = BikeRideSplashStandTransformPos;
                        }
                    }
                    else
                    {
                        // The ray hit something that is not water, so both splashes are turned
                        // off. They are only changed when they are in the wrong state.
                        if (BikeRideWaterSplashMove.active) BikeRideWaterSplashMove.SetActiveRecursively(false);
                        if (BikeRideWaterSplashStanding.active) BikeRideWaterSplashStanding.SetActiveRecursively(false);
                    }
                    // On desktop the axes fill BikeDirectionVector, but here it only drives the
                    // animation; only the touch branch writes steer and accel into OurJBike. A
                    // left click starts the somersault dismount and returns, which skips the lean
                    // and ground updates for this call.
                    if (MacVersion || PCVersion)
                    {
                        BikeDirectionVector = new Vector3(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"), 0);
                        if (Input.GetMouseButtonDown(0)) {
                            AssasinBikeSomersault();
                            return;
                        }
                    }
                    else
                    {
                        if (IpadVersion)
                        {
                            // The joystick widget's offset from centre is scaled to -1..1 by
                            // dividing by the touch offset. For example, with a touch offset of
                            // 64, a centre of 64 and an inset x of 32, x is (32+64-64)/64 = 0.5.
                            // Values outside the range are clamped before being passed to
                            // OurJBike.
                            position.x = ((this.Joystick128Image.pixelInset.x + this.guiTouchOffset.x) - this.guiCenter.x) / this.guiTouchOffset.x;
                        	position.y = ((this.Joystick128Image.pixelInset.y + this.guiTouchOffset.y) - this.guiCenter.y) / this.guiTouchOffset.y;
                        }
                        else
                        {
                            position.x = ((this.JoystickImage.pixelInset.x + this.guiTouchOffset.x) - this.guiCenter.x) / this.guiTouchOffset.x;
                        	position.y = ((this.JoystickImage.pixelInset.y + this.guiTouchOffset.y) - this.guiCenter.y) / this.guiTouchOffset.y;
                        }
                        BikeDirectionVector.x = Mathf.Clamp(position.x, - 1, 1);
    					BikeDirectionVector.y = Mathf.Clamp(position.y, - 1, 1);
                        this.OurJBike.OurSteer = BikeDirectionVector.x;
                        this.OurJBike.OurAccel = BikeDirectionVector.y;
                    }
                    // Pulling back while grounded crossfades to the reverse clip once. The
                    // BikeReversing flag stops the crossfade from restarting on every call.
                    if (BikeDirectionVector.y < 0 && BikeIsGrounded)
                    {
                        if (!BikeReversing)
                        {
                            BikeReversing = true;
                            AssassinSubAnimation.CrossFade("AssassinBikeReverse");
                        }
                    }
                    else
                    {
                        if (BikeDirectionVector.y > 0 && BikeIsGrounded)
                        {
                            // Forward throttle on the ground plays one of three rev sounds, picked
                            // with Random.Range(0, 3), which returns 0, 1 or 2. A new one starts
                            // only when none of the three is playing, so the array needs at least
                            // three entries.
                            if (!BikeEngineRevSound[0].isPlaying && !BikeEngineRevSound[1].isPlaying && !BikeEngineRevSound[2].isPlaying)
                            {
                                rndIntNo = Random.Range(0, 3);
                                BikeEngineRevSound[rndIntNo].Play();
                            }
                        }
                        // Leaving reverse brings the leaning clip back, starting at time 1 and
                        // playing forward at speed 1.
                        if (BikeReversing)
                        {
                            BikeReversing = false;
                            AssassinSubAnimation.CrossFade("AssassinLeaning");
                            AssassinSubAnimation["AssassinLeaning"].time = 1;
                            AssassinSubAnimation["AssassinLeaning"].speed = 1;
                        }
                    }
                    // The leaning clip is run back and forth between normalized times 0.36 and
                    // 0.63. Steering sets the direction to a speed of +2 or -2, and the two checks
                    // below turn it around at the bounds. For example, at 0.65 the speed becomes
                    // -2, and once the clip drops under 0.36 it becomes +2 again. Times outside
                    // 0..1 are clamped first.
                    if (BikeDirectionVector.x > 0 && BikeIsGrounded) AssassinSubAnimation["AssassinLeaning"].speed = 2;
                    if (BikeDirectionVector.x < 0 && BikeIsGrounded) AssassinSubAnimation["AssassinLeaning"].speed = - 2;
                    if (AssassinSubAnimation["AssassinLeaning"].normalizedTime > 0.63f)
                    {
                        if (AssassinSubAnimation["AssassinLeaning"].normalizedTime > 1) AssassinSubAnimation["AssassinLeaning"].normalizedTime = 1;
                        AssassinSubAnimation["AssassinLeaning"].speed = - 2;
                    }
                    if (AssassinSubAnimation["AssassinLeaning"].normalizedTime < 0.36f)
                    {
                        if (AssassinSubAnimation["AssassinLeaning"].normalizedTime < 0) AssassinSubAnimation["AssassinLeaning"].normalizedTime = 0;
                        AssassinSubAnimation["AssassinLeaning"].speed = 2;
                    }
                }
                // The grounded state comes from OurJBike. On the call it lands, the tyre-mark time
                // is set to 0 and the marks are re-enabled; after that, while grounded, the time
                // is 0.35. In the air the marks are turned off with time 0, so no trail is drawn
                // across a jump.
                if (OurJBike.BikeIsGrounded)
                {
                    if (!BikeIsGrounded)
                    {
                        BikeIsGrounded = true;
                        BikeTyreMarkRenderer.time = 0;
                        BikeTyreMarkRenderer.enabled = true;
                    }
                    else
                    {
                        BikeTyreMarkRenderer.time = 0.35f;
                    }
                }
                else
                {
                    BikeIsGrounded = false;
                    BikeTyreMarkRenderer.time = 0;
                    BikeTyreMarkRenderer.enabled = false;
                }
            }
            // The dismount has three phases in a row: somersault, falling, then landing. Each one
            // is kept in its own flag and moved on one step per call.
            if (AssassinDismounting)
            {
                if (AssassinSomersault)
                {
                    // During the somersault the bike's acceleration is overridden. Once the clip
                    // passes 0.75 s, AssassinOnBike is cleared a single time, guarded by
                    // AssassinDismountHitGround. The phase ends when the animation stops or passes
                    // 1.15 s, and the override is then released.
                    OurJBike.OverideAccelNow = true;
                    if (AssassinSubAnimation["AssassinSomersault"].time > 0.75f && !AssassinDismountHitGround)
                    {
                        AssassinDismountHitGround = true;
                        AssassinOnBike = false;
                    }
                    if (!AssassinSubAnimation.isPlaying || AssassinSubAnimation["AssassinSomersault"].time > 1.15f)
                    {
                        AssassinSomersault = false;
                        AssassinFalling = true;
                        this.OurJBike.OverideAccelNow = false;
                    }
                }
                else
                {
                    if (AssassinFalling)
                    {
                        // Falling lowers the character by a step chosen from the terrain distance
                        // found by a 100-unit ray. The step is 0.5 above 5 units, 0.2 above 2
                        // units and 0.1 otherwise. From 6 units up, for example, the steps are
                        // 0.5, 0.5, then 0.2 ones. If no terrain is within 100 units, nothing
                        // moves. Landing starts when the measured distance is under 0.12.
                        if (Physics.Raycast(AssassinSubTransform.position, - Vector3.up, out RayHitSomething, 100, TerrainLayerMask))
                        {
                            if (RayHitSomething.distance > 5)
                            {
                                float AssasinSubRandomYNew = AssassinSubTransform.position.y - 0.5f;
                                Vector3 AssassinSubTransformPos = AssassinSubTransform.position;
                                AssassinSubTransformPos.y = AssasinSubRandomYNew;
                                AssassinSubTransform.position = AssassinSubTransformPos;
                            }
                            else
                            {
                                if (RayHitSomething.distance > 2)
                                {
                                    float AssasinSubRandomYNew = AssassinSubTransform.position.y - 0.2f;
                                    Vector3 AssassinSubTransformPos = AssassinSubTransform.position;
                                    AssassinSubTransformPos.y = AssasinSubRandomYNew;
                                    AssassinSubTransform.position = AssassinSubTransformPos;
                                }
                                else
                                {
                                    float AssasinSubRandomYNew = AssassinSubTransform.position.y - 0.1f;
                                    Vector3 AssassinSubTransformPos = AssassinSubTransform.position;
                                    AssassinSubTransformPos.y = AssasinSubRandomYNew;
                                    AssassinSubTransform.position = AssassinSubTransformPos;
                                }
                            }
                            if (RayHitSomething.distance < 0.12f)
                            {
                                AssassinSomersaultLand = true;
                                AssassinFalling = false;
                                AssassinFallingGreatHeight = false;
                                AssassinSubAnimation.CrossFade("AssassinSomersualtLand");
                            }
                        }
                    }
                    else
                    {
                        if (AssassinSomersaultLand)
                        {
                            // While landing, only the yaw is kept so the character stands upright.
                            // The character sinks 0.01 per call while more than 0.04 above the
                            // terrain.
                            Vector3 assassinOurRot = AssassinSubTransform.eulerAngles;
                            Quaternion myQuaternion2 = Quaternion.Euler(0, assassinOurRot.y, 0);
                            AssassinSubTransform.rotation = myQuaternion2;
                            if (Physics.Raycast(AssassinSubTransform.position, - Vector3.up, out RayHitSomething, 10, TerrainLayerMask))
                            {
                                if (RayHitSomething.distance > 0.04f)
                                {
                                    float AssasinSubRandomYNew = AssassinSubTransform.position.y - 0.01f;
                                    Vector3 AssassinSubTransformPos = AssassinSubTransform.position;
                                    AssassinSubTransformPos.y = AssasinSubRandomYNew;
                                    AssassinSubTransform.position = AssassinSubTransformPos;
                                }
                            }
                            // After 1.3 s of the landing clip, control goes back to the walking
                            // character. AssassinKillTransform and player are reset first, the
                            // walking position and angleH are copied from the sub-object, and only
                            // then is motion enabled, so the character and camera pick up where
                            // the rider stopped.
                            if (AssassinSubAnimation["AssassinSomersualtLand"].time > 1.3f)
                            {
                                BikeOnObj.active = false;
                                RadarArrowObj.active = true;
                                AssassinSubAnimation.Stop();
                                AssassinDismounting = false;
                                AssassinSomersaultLand = false;
                                BikeSmokeObj.active = false;
                                JoyReset();
                                GasLevelNoText.enabled = false;
                                GasCansNoText.enabled = false;
                                GasLevelImage.enabled = false;
                                AssassinKillTransform = AssassinTransform;
                                this.player = AssassinHips;
                                AssassinTransform.position = AssassinSubTransform.position;
                                assassinOurRot = AssassinSubTransform.eulerAngles;
                                this.angleH = assassinOurRot.y;
                                this.angleV = 0;
                                AssassinMotionEnable();
                                AssassinSubObj.SetActiveRecursively(false);
                                // The parked animated bike takes the ridden bike's pose and is
                                // lowered by a fixed 0.587059. The physics body is made kinematic
                                // and the animated wheels replace the ridden ones.
                                BikeTransform.position = BikeRideTransform.position;
                                BikeTransform.rotation = BikeRideTransform.rotation;
                                float BikeTransformRandomYNew = BikeTransform.position.y - 0.587059f;
                                Vector3 BikeTransformPos = BikeTransform.position;
                                BikeTransformPos.y = BikeTransformRandomYNew;
                                BikeTransform.position = BikeTransformPos;
                                BikeRideWheelsObj.SetActiveRecursively(false);
                                BikeAniFrontWheelObj.active = true;
                                BikeAniBackWheelObj.active = true;
                                if (BikeRideWaterSplashMove.active) BikeRideWaterSplashMove.SetActiveRecursively(false);
                                if (BikeRideWaterSplashStanding.active) BikeRideWaterSplashStanding.SetActiveRecursively(false);
                                BikeRideRigidBody.isKinematic = true;
                                BikeTyreMarkRenderer.time = 0;
                                BikeTyreMarkRenderer.enabled = false;
                                BikeAnimation.CrossFade("BikeDismount");
                                BikeObj.SetActiveRecursively(true);
                                // Starts the re-entry countdown at 5, stops all rev sounds and
                                // starts the 1000-call idle-sound countdown before the on-foot HUD
                                // returns.
                                BikeEnterCounterObj.SetActiveRecursively(true);
                                BikeEnterCounterNo = 5;
                                BikeEnterCounterWait = 0;
                                BikeEnterCounterRenderer.material.mainTexture = SpinCountNosTexture[BikeEnterCounterNo];
                                BikeEnterCounterTrans.LookAt(CameraTransform, Vector3.up);
                                BikeEngineRevSound[1].Stop();
                                BikeEngineRevSound[2].Stop();
                                BikeEngineRevSound[0].Stop();
                                OffBikeCount = 0;
                                OffBikeNowCount = true;
                                EnableGUI();
                            }
                        }
                    }
                }
            }
            else
            {
                // Mounting is checked only while on foot, not dismounting, able to run and out of
                // the jeep.
                if (!AssassinOnBike && !AssassinDismounting && AssassinCanRun && AssassinOutofJeep)
                {
                    DistanceToBike = Vector3.Distance(BikeTransform.position, PlayerHandAim.position);
                    // Walking more than 5 units away cancels the countdown. Coming within 1.5
                    // units with no countdown showing starts a mount attempt.
                    if (DistanceToBike > 5) BikeEnterCounterObj.SetActiveRecursively(false);
                    if (DistanceToBike < 1.5f && !BikeEnterCounterObj.active)
                    {
                        // While BikeHitOceanTrans is below y 1.3, the whole Bike call returns
                        // without mounting.
                        if (BikeHitOceanTrans.position.y < 1.3f) return;
                        // With no gas cans and an empty tank, the gas HUD for the current layout
                        // is shown and the call returns without mounting.
                        if (GasCansNo == 0 && GasLevelNo == 0)
                        {
                            if (IpadVersion || OurScreenWidth == 1024)
                            {
                                this.GasLevel128Image.enabled = true;
                                this.GasLevelNo128Text.enabled = true;
                                this.GasCansNo128Text.enabled = true;
                            }
                            if (IphoneVersion || this.OurScreenWidth == 480)
                            {
                                this.GasLevelImage.enabled = true;
                                this.GasLevelNoText.enabled = true;
                                this.GasCansNoText.enabled = true;
                            }
                            return;
                        }
                        // Starts the mount cutscene. Walking is disabled, and the sub-object is
                        // placed at the mount pose and made the kill target. The mount clips play,
                        // the HUD and XP images are hidden, and the shadows are swapped, with
                        // child 0 of the sub shadow moved to layer 8.
                        AssassinCanRun = false;
                        RadarArrowObj.active = false;
                        OffBikeNowCount = false;
                        OffBikeCount = 0;
                        this.SmoothFollowDistance = 6;
                        AssassinDismountHitGround = false;
                        FadeCutSceneInSetup();
                        BikeMountCutSceneOn = true;
                        BikeEngineStarted = false;
                        AssassinMotionDisable();
                        AssassinSubTransform.position = BikeMountAssassinTrans.position;
                        AssassinSubTransform.rotation = BikeMountAssassinTrans.rotation;
                        AssassinKillTransform = AssassinSubTransform;
                        BikeAnimation.CrossFade("BikeMount");
                        AssassinSubAnimation.CrossFade("AssassinBikeMount");
                        BikeObj.SetActiveRecursively(true);
                        BikeEnterCounterObj.SetActiveRecursively(false);
                        RemoveGUI();
                        this.XPBarImage.enabled = false;
                        this.XPGaugeImage.enabled = false;
                        this.XPTextImage.enabled = false;
                        BikeRideRealShadow.SetActiveRecursively(false);
                        AssasssinRealShadow.SetActiveRecursively(false);
                        AssassinSubBikeShadowObj.SetActiveRecursively(true);
                        AssassinSubBikeShadTrans.GetChild (0).gameObject.layer = 8;
                    }
                    else
                    {
                        this.GasLevelImage.enabled = false;
                        this.GasLevelNoText.enabled = false;
                        this.GasCansNoText.enabled = false;
                        this.GasLevel128Image.enabled = false;
                        this.GasLevelNo128Text.enabled = false;
                        this.GasCansNo128Text.enabled = false;
                    }
                }
                // The mount cutscene moves on by the normalized time of the mount clip, and the
                // joystick is reset on every call so no stale input carries over. Past 0.4 the
                // start sound plays once. Past 0.5 the idle sound, smoke and tyre marks begin.
                // Past 0.8 the bike is handed to physics and riding starts.
                if (BikeMountCutSceneOn)
                {
                    JoyReset();
                    if (!BikeEngineStarted && AssassinSubAnimation["AssassinBikeMount"].normalizedTime > 0.4f)
                    {
                        BikeEngineStarted = true;
                        BikeEngineStartSound.Play();
                    }
                    if (AssassinSubAnimation["AssassinBikeMount"].normalizedTime > 0.5f && !BikeEngineIdleSound.isPlaying)
                    {
                        BikeEngineIdleSound.Play();
                        BikeSmokeObj.active = true;
                        BikeTyreMarkRenderer.enabled = true;
                        BikeIsGrounded = true;
                    }
                    if (AssassinSubAnimation["AssassinBikeMount"].normalizedTime > 0.8f && !AssassinOnBike)
                    {
                        BikeMountCutSceneOn = false;
                        BikeOnObj.active = true;
                        this.OurJBike.CanBikeDrive = true;
                        BikeEnterCounterObj.SetActiveRecursively(false);
                        BikeRideWheelsObj.SetActiveRecursively(true);
                        BikeAniFrontWheelObj.active = false;
                        BikeAniBackWheelObj.active = false;
                        // The rigidbody is made non-kinematic and woken so physics takes over from
                        // the mount animation right away.
                        BikeRideRigidBody.isKinematic = false;
                        BikeRideRigidBody.WakeUp();
                        AssassinOnBike = true;
                        AssassinSubAnimation.CrossFade("AssassinLeaning");
                        AssassinSubAnimation["AssassinLeaning"].time = 1;
                        AssassinSubAnimation["AssassinLeaning"].speed = 1;
                        BikeReversing = false;
                        BikeGunToExit();
                    }
                }
            }
        }
    }
    /// <summary>
    /// Shows the riding HUD and puts the exit texture on the gun button. The small layout also gets
    /// the joystick and gas readout. The 128 layout gets the gas readout, plus the joystick only on
    /// iPad. It is called when the mount cutscene ends.
    /// </summary>
    public virtual void BikeGunToExit()
    {
        if (IphoneVersion || OurScreenWidth == 480)
        {
            GunClipImage.texture = GetOFfBikeTex;
            GunClipImage.enabled = true;
            JoystickOuterImage.enabled = true;
            JoystickImage.enabled = true;
            GasLevelNoText.enabled = true;
            GasCansNoText.enabled = true;
            GasLevelImage.enabled = true;
        }
        else
        {
            GunClip128Image.texture = GetOFfBikeTex;
            GunClip128Image.enabled = true;
            GasLevelNo128Text.enabled = true;
            GasCansNo128Text.enabled = true;
            GasLevel128Image.enabled = true;
            if (IpadVersion) {
                JoystickOuter128Image.enabled = true;
                Joystick128Image.enabled = true;
            }
        }
    }
    /// <summary>
    /// Same as BikeGunToExit but without the gas readout. It is used when the jeep entry cutscene
    /// ends.
    /// </summary>
    public virtual void JeepGunToExit()
    {
        if (IphoneVersion || OurScreenWidth == 480)
        {
            GunClipImage.texture = GetOFfBikeTex;
            GunClipImage.enabled = true;
            JoystickOuterImage.enabled = true;
            JoystickImage.enabled = true;
        }
        else
        {
            GunClip128Image.texture = GetOFfBikeTex;
            GunClip128Image.enabled = true;
            if (IpadVersion)
            {
                JoystickOuter128Image.enabled = true;
                Joystick128Image.enabled = true;
            }
        }
    }
    /// <summary>
    /// Hides the gas, gun, joystick, bullet, sight and health widgets in both layouts. The XP
    /// images are left alone; the bike mount hides them separately.
    /// </summary>
    public virtual void RemoveGUI()
    {
        GasLevelImage.enabled = false;
        GasLevelNoText.enabled = false;
        GasCansNoText.enabled = false;
        GasLevel128Image.enabled = false;
        GasLevelNo128Text.enabled = false;
        GasCansNo128Text.enabled = false;
        GunClipImage.enabled = false;
        GunClip128Image.enabled = false;
        GunClipNoText.enabled = false;
        GunClipNo128Text.enabled = false;
        JoystickOuterImage.enabled = false;
        JoystickImage.enabled = false;
        JoystickOuter128Image.enabled = false;
        Joystick128Image.enabled = false;
        GunBulletsImage.enabled = false;
        GunSightImage.enabled = false;
        HealthBarImage.enabled = false;
        HealthGaugeImage.enabled = false;
    }
    /// <summary>
    /// Restores the on-foot HUD. Health is shown only when ScarabsComingOut is set, and the gas
    /// readout is not shown. The gun button texture is not changed here; the jeep exit sets
    /// FireButtonTex before calling this.
    /// </summary>
    public virtual void EnableGUI()
    {
        GunBulletsImage.enabled = true;
        if (ScarabsComingOut)
        {
            HealthBarImage.enabled = true;
            HealthGaugeImage.enabled = true;
        }
        this.XPBarImage.enabled = true;
        this.XPGaugeImage.enabled = true;
        this.XPTextImage.enabled = true;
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
    }
    /// <summary>
    /// Unlike Bike, this has no death or pause guard of its own. Only the touch joystick read is
    /// frozen while the map, pause or quest scroll is shown.
    /// </summary>
    public virtual void Jeep()
    {
        if (JeepOn)
        {
            if (!AssassinOutofJeep && JeepOnObj.active)
            {
                if (!JeepExit)
                {
                    // On desktop only JeepSteer is taken from the axis, and it is not written to
                    // OurJCar here. On touch, the joystick is scaled and clamped as in Bike and
                    // then passed to OurJCar.
                    if (MacVersion || PCVersion) JeepSteer = Input.GetAxis("Horizontal");
                    else
                    {
                        if (!ScrollMapShow && !ScrollPauseShow && !ScrollQuestShow) //Freeze Joystick
                        {
                        	if (IpadVersion)
                        	{
                                position.x = ((this.Joystick128Image.pixelInset.x + this.guiTouchOffset.x) - this.guiCenter.x) / this.guiTouchOffset.x;
                            	position.y = ((this.Joystick128Image.pixelInset.y + this.guiTouchOffset.y) - this.guiCenter.y) / this.guiTouchOffset.y;
                        	}
                        	else
                        	{
                                position.x = ((this.JoystickImage.pixelInset.x + this.guiTouchOffset.x) - this.guiCenter.x) / this.guiTouchOffset.x;
                            	position.y = ((this.JoystickImage.pixelInset.y + this.guiTouchOffset.y) - this.guiCenter.y) / this.guiTouchOffset.y;
                        	}
                        	JeepSteer = Mathf.Clamp(position.x, - 1, 1);
                        	position.y = Mathf.Clamp(position.y, - 1, 1);
                        	this.OurJCar.OurSteer = JeepSteer;
                        	this.OurJCar.OurAccel = position.y;
                        }
                    }
                    // Positive steer crossfades to AssassinSteerLeft and negative steer to
                    // AssassinSteerRight. Zero steer changes nothing, and both are skipped while a
                    // camera zoom flag is set.
                    if (!CameraJeepZoomOut && !CameraJeepZoom)
                    {
                        if (JeepSteer > 0) AssassinSubAnimation.CrossFade("AssassinSteerLeft");
                        if (JeepSteer < 0) AssassinSubAnimation.CrossFade("AssassinSteerRight");
                    }
                }
                // The splash handling is the same as the bike's. The surface height is found from
                // the ray's hit distance, and the moving splash needs a speed above 0.3.
                if (Physics.Raycast(JeepWaterDetectTrans.position, - Vector3.up, out RayHitSomething, 2))
                {
                    if (RayHitSomething.collider.tag == "Water" || RayHitSomething.collider.tag == "Ocean")
                    {
                        if (JeepRigidBody.velocity.magnitude > 0.3f)
                        {
                            if (!JeepWaterSplashStanding.active) JeepWaterSplashStanding.SetActiveRecursively(true);
                            if (!JeepWaterSplashMove.active) JeepWaterSplashMove.SetActiveRecursively(true);
                            float JeepSplashMoveNewY = JeepWaterDetectTrans.position.y - RayHitSomething.distance + 0.01f;
                            Vector3 JeepSplashMoveTransformPos = JeepSplashMoveTransform.position;
                            JeepSplashMoveTransformPos.y = JeepSplashMoveNewY;
                            JeepSplashMoveTransform.position = JeepSplashMoveTransformPos;
                            float JeepSplashStandNewY = JeepWaterDetectTrans.position.y - RayHitSomething.distance + 0.01f;
                            Vector3 JeepSplashStandTransformPos = JeepSplashStandTransform.position;
                            JeepSplashStandTransformPos.y = JeepSplashStandNewY;
                            JeepSplashStandTransform.position = JeepSplashStandTransformPos;
                        }
                        else
                        {
                            if (JeepWaterSplashMove.active) JeepWaterSplashMove.SetActiveRecursively(false);
                            if (!JeepWaterSplashStanding.active) JeepWaterSplashStanding.SetActiveRecursively(true);
                            float JeepSplashStandNewY = JeepWaterDetectTrans.position.y - RayHitSomething.distance + 0.01f;
                            Vector3 JeepSplashStandTransformPos = JeepSplashStandTransform.position;
                            JeepSplashStandTransformPos.y = JeepSplashStandNewY;
                            JeepSplashStandTransform.position = JeepSplashStandTransformPos;
                        }
                    }
                    else
                    {
                        if (JeepWaterSplashMove.active) JeepWaterSplashMove.SetActiveRecursively(false);
                        if (JeepWaterSplashStanding.active) JeepWaterSplashStanding.SetActiveRecursively(false);
                    }
                }
            }
            // While aiming the rifle from the jeep and not firing, ZoomLength moves by 1 per call
            // within 2..60. ZoomOldLength keeps the previous value for ZoomRifleUpdate. For
            // example, holding zoom-in at 3 gives 2, and the next call clamps at 2 and stops the
            // sound. If neither button is held, the zoom sound stops.
            if (InJeepRifleCam && !RifleBulletFire)
            {
                if (ZoomInHeldDown)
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
                        ZoomLength -= 1;
                        if (!ZoomSfx)
                        {
                            ZoomSfx = true;
                            ZoomSound.Play();
                        }
                    }
                    ZoomRifleUpdate();
                }
                if (ZoomOutHeldDown)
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
                        ZoomLength += 1;
                        if (!ZoomSfx)
                        {
                            ZoomSfx = true;
                            ZoomSound.Play();
                        }
                    }
                    ZoomRifleUpdate();
                }
                if (!ZoomInHeldDown && !ZoomOutHeldDown)
                {
                    ZoomSound.Stop();
                    ZoomSfx = false;
                }
            }
            // During the entry cutscene the sub-object is pinned to the seat pose on every call.
            // It finishes once the fade image is off and the sub animation has stopped. Then
            // driving is enabled, the camera follow height and distance are set, and the exit HUD
            // is shown.
            if (JeepCutSceneOn)
            {
                AssassinSubTransform.position = JeepAssassinTrans.position;
                AssassinSubTransform.rotation = JeepAssassinTrans.rotation;
                if (!FadeOutImage.enabled && !AssassinSubAnimation.isPlaying)
                {
                    JeepOnObj.active = true;
                    OurJCar.CanJeepDrive = true;
                    JeepCutSceneOn = false;
                    CameraJeepZoom = false;
                    SmoothFollowJeepHeight = 2;
                    SmoothFollowJeepDistance = 7;
                    if (!MacVersion && !PCVersion)
                    {
                        // On touch builds, the zoom icon's pixel y is set to 170 on iPad and 120
                        // otherwise, and the zoom buttons start hidden.
                        if (IpadVersion)
                        {
                            int NewPos = 170;
                            Rect ZoomIconPixelInsetY = ZoomIcon128Image.pixelInset;
                            ZoomIconPixelInsetY.y = NewPos;
                            ZoomIcon128Image.pixelInset = ZoomIconPixelInsetY;
                        }
                        else
                        {
                            int NewPos = 120;
                            Rect ZoomIconPixelInsetY = ZoomIcon128Image.pixelInset;
                            ZoomIconPixelInsetY.y = NewPos;
                            ZoomIcon128Image.pixelInset = ZoomIconPixelInsetY;
                        }
                        ZoomIcon128Image.enabled = true;
                        ZoomInOut128Image.enabled = false;
                        ZoomInButtonImage.enabled = false;
                        ZoomOutButtonImage.enabled = false;
                    }
                    JeepGunToExit();
                }
            }
            else
            {
                // The exit finishes once the exit clip reaches a normalized time of 0.92. The
                // walking character is placed at the exit pose, angleH comes from its own yaw, and
                // the camera is aimed at AssassinResetAimTransform, with aimRotation copied so
                // aiming starts from there.
                if (JeepExit)
                {
                    if (AssassinSubAnimation["AssassinExitJeep"].normalizedTime >= 0.92f)
                    {
                        JeepExit = false;
                        JeepOnObj.active = false;
                        JeepSmokeObj.active = false;
                        JeepTyreLeftMark.SetActiveRecursively(false);
                        JeepTyreRightMark.SetActiveRecursively(false);
                        this.verticalAimingSpeed = 200;
                        this.horizontalAimingSpeed = 200;
                        AssassinSubAnimation.Stop();
                        AssassinKillTransform = AssassinTransform;
                        AssassinTransform.position = JeepAssassinExitTrans.position;
                        angles = AssassinTransform.eulerAngles;
                        this.angleH = angles.y;
                        this.angleV = 0;
                        AssassinMotionEnable();
                        this.cam.LookAt(AssassinResetAimTransform);
                        this.aimRotation = this.cam.rotation;
                        AssassinSubObj.SetActiveRecursively(false);
                        // The re-entry countdown restarts at 5, and both gun button textures go
                        // back to FireButtonTex before EnableGUI.
                        JeepEnterCounterObj.SetActiveRecursively(true);
                        JeepEnterCounterNo = 5;
                        JeepEnterCounterWait = 0;
                        JeepEnterCounterRenderer.material.mainTexture = SpinCountNosTexture[JeepEnterCounterNo];
                        JeepEnterCounterTrans.LookAt(CameraTransform, Vector3.up);
                        JeepSmokeObj.active = false;
                        AssassinOutofJeep = true;
                        GunClipImage.texture = FireButtonTex;
                        GunClip128Image.texture = FireButtonTex;
                        ZoomIcon128Image.enabled = false;
                        EnableGUI();
                    }
                }
                else
                {
                    // Same countdown as the bike: the marker faces the camera and the number drops
                    // every 21 calls, hiding at 0.
                    if (JeepEnterCounterObj.active)
                    {
                        JeepEnterCounterTrans.LookAt(CameraTransform, Vector3.up);
                        JeepEnterCounterWait++;
                        if (JeepEnterCounterWait > 20)
                        {
                            JeepEnterCounterWait = 0;
                            JeepEnterCounterNo--;
                            if (JeepEnterCounterNo > 0) JeepEnterCounterRenderer.material.mainTexture = SpinCountNosTexture[JeepEnterCounterNo];
                            if (JeepEnterCounterNo == 0) JeepEnterCounterObj.SetActiveRecursively(false);
                        }
                    }
                    // Moving more than 5 units from the jeep cancels the countdown. Within 2 units
                    // with no countdown showing, entry starts: walking is disabled, the sub-object
                    // is pinned to the seat, the clips and engine start play, the body is woken
                    // and made non-kinematic, the HUD is hidden and the fade begins.
                    if (AssassinOutofJeep && AssassinCanRun)
                    {
                        AssassinDistance = Vector3.Distance(JeepTrans.position, AssassinTransform.position);
                        if (AssassinDistance > 5) JeepEnterCounterObj.SetActiveRecursively(false);
                        if (!JeepEnterCounterObj.active)
                        {
                            if (AssassinDistance < 2)
                            {
                                AssassinOutofJeep = false;
                                this.JeepGrounded = true;
                                JeepCutSceneOn = true;
                                AssassinMotionDisable();
                                AssassinSubTransform.position = JeepAssassinTrans.position;
                                AssassinSubTransform.rotation = JeepAssassinTrans.rotation;
                                AssassinKillTransform = AssassinSubTransform;
                                AssassinSubAnimation.CrossFade("AssassinEnterJeep");
                                JeepDoorAnimation.CrossFade("DoorEnter");
                                JeepEngineStartClip.Play();
                                JeepEngineSound.volume = 0.6f;
                                JeepRigidBody.WakeUp();
                                JeepRigidBody.isKinematic = false;
                                JeepTyreLeftMark.SetActiveRecursively(true);
                                JeepTyreRightMark.SetActiveRecursively(true);
                                JeepSmokeObj.active = true;
                                RemoveGUI();
                                FadeCutSceneInSetup();
                            }
                        }
                    }
                }
            }
        }
    }
}
