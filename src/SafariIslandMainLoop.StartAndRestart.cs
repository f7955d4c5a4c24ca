/*
 * Builds and rebuilds a round of the island hunt. Start reads the platform flags and screen size
 * once, loads award counts and the XP bar from PlayerPrefs, then calls VarInit; GameRestart
 * ignores its argument and calls VarInit too. VarInit reloads saved money, XP, level, ammo and
 * gas, tops ammo and gas up when they run low, hides every animal and splash, lays out the touch
 * HUD, then calls SceneSetUp, GameEquipItems and AnimalsSetUp in that order. All of these share
 * state only through class fields, with iLoop and rndIntNo reused as scratch variables from one
 * call to the next.
 */
using Boo.Lang.Runtime;
using UnityEngine;

public partial class SafariIslandMainLoop : MonoBehaviour
{
    /// <summary>
    /// Randomises the scene layout for a new round: picks one intact shack and one intact supply
    /// tent, places seven gas cans and seven gun clips on free slots, and drops the assassin at a
    /// random spawn point with the camera lifted to match.
    /// </summary>
    public virtual void SceneSetUp()
    {
        // Set before the pick-up loop below, which places gas cans only while this is true.
        GasCanPickUpsOn = true;

        // Recursive activation first turns on every child, so the loops below can then switch each
        // piece on or off individually.
        ShackAllObj.SetActiveRecursively(true);
        SupplyTentAllObj.SetActiveRecursively(true);
        // Both shack variants start in their collapsed form: the intact mesh and its six colliders
        // are turned off, and the collapsed mesh and its collider are turned on.
        iLoop = 0;
        while (iLoop < 2)
        {
            ShackObj[iLoop].active = false;
            ShackBarrelColObj[iLoop].active = false;
            ShackBaseColObj[iLoop].active = false;
            ShackBoxesColObj[iLoop].active = false;
            ShackMainColObj[iLoop].active = false;
            ShackPolLeftColObj[iLoop].active = false;
            ShackPolRightColObj[iLoop].active = false;
            ShackCollapseObj[iLoop].active = true;
            ShackCollapseColObj[iLoop].active = true;
            iLoop++;
        }

        // Random.Range with int arguments excludes the maximum, so this gives 0 or 1. The chosen
        // shack is flipped back to its intact form, and ShackActiveNo records which one it is.
        rndIntNo = UnityEngine.Random.Range(0, 2);
        ShackActiveNo = rndIntNo;
        ShackObj[rndIntNo].active = true;
        ShackBarrelColObj[rndIntNo].active = true;
        ShackBaseColObj[rndIntNo].active = true;
        ShackBoxesColObj[rndIntNo].active = true;
        ShackMainColObj[rndIntNo].active = true;
        ShackPolLeftColObj[rndIntNo].active = true;
        ShackPolRightColObj[rndIntNo].active = true;
        ShackCollapseObj[rndIntNo].active = false;
        ShackCollapseColObj[rndIntNo].active = false;

        // The same pattern as for the shacks, applied to the four supply tents: every tent is
        // collapsed first, then one is restored.
        iLoop = 0;
        while (iLoop < 4)
        {
            SupplyTentObj[iLoop].active = false;
            SupplyTentLayer1Obj[iLoop].active = false;
            SupplyTentLayer2Obj[iLoop].active = false;
            SupplyTentRightColObj[iLoop].active = false;
            SupplyTentLeftColObj[iLoop].active = false;
            SupplyTentCollapseObj[iLoop].active = true;
            SupplyCollapseRightColObj[iLoop].active = true;
            SupplyCollapseLeftColObj[iLoop].active = true;
            iLoop++;
        }

        // Gives a tent index from 0 to 3.
        rndIntNo = UnityEngine.Random.Range(0, 4);
        SupplyTentActiveNo = rndIntNo;
        SupplyTentObj[rndIntNo].active = true;
        SupplyTentLayer1Obj[rndIntNo].active = true;
        SupplyTentLayer2Obj[rndIntNo].active = true;
        SupplyTentRightColObj[rndIntNo].active = true;
        SupplyTentLeftColObj[rndIntNo].active = true;
        SupplyTentCollapseObj[rndIntNo].active = false;
        SupplyCollapseRightColObj[rndIntNo].active = false;
        SupplyCollapseLeftColObj[rndIntNo].active = false;

        // Clears all ten shack pick-up slots and hides their items, so a restart never inherits
        // slots marked as used in the previous round.
        iLoop = 0;
        while (iLoop < 10)
        {
            ShackPickUpPoUsed[iLoop] = false;
            ShackCollapseGasCanObj[iLoop].active = false;
            ShackCollapseGunClipObj[iLoop].active = false;
            iLoop++;
        }

        // Clears the 28 tent pick-up slots in the same way. The placement loop below depends on
        // these flags starting false.
        iLoop = 0;
        while (iLoop < 28)
        {
            TentPickUpPoUsed[iLoop] = false;
            SupplyTentGasCanObj[iLoop].active = false;
            SupplyTentGunClipObj[iLoop].active = false;
            iLoop++;
        }

        // Hides all quest place markers for the shacks and tents. Code elsewhere decides which
        // ones to show.
        iLoop = 0;
        while (iLoop < 8)
        {
            ShackQuestPlaceObj[iLoop].active = false;
            iLoop++;
        }

        iLoop = 0;
        while (iLoop < 16)
        {
            SupplyTentQuestPlaceObj[iLoop].active = false;
            iLoop++;
        }

        // Places the seven gas-can and seven gun-clip pick-ups. Index iLoop ties each pick-up's
        // transform (GasCanTrans and GunClipTrans) to the slot recorded in PickUpGasCanActiveNo
        // and PickUpGunClipActiveNo.
        iLoop = 0;
        while (iLoop < 7)
        {
            PickUpGasCanActive[iLoop] = true;
            PickUpGunClipActive[iLoop] = true;
            PickUpGasCanIsTent[iLoop] = false;
            PickUpGunClipIsTent[iLoop] = false;
            rndIntNo = UnityEngine.Random.Range(0, 2);
            if (rndIntNo < 5)
            {
                // The IsTent flags record which slot table the ActiveNo index refers to, tent or
                // shack.
                PickUpGasCanIsTent[iLoop] = true;
                PickUpGunClipIsTent[iLoop] = true;
                if (GasCanPickUpsOn)
                {
                    // Draws slots at random until it finds one that is not yet used. Seven cans
                    // and seven clips fill at most 14 of the 28 tent slots, so a free slot is
                    // always left and the loop ends.
                    for (;;)
                    {
                        rndIntNo = UnityEngine.Random.Range(0, 28);
                        if (!TentPickUpPoUsed[rndIntNo])
                        {
                            break;
                        }
                    }
                    {
                        // Marks the slot as used, stores its index, and moves the shared gas-can
                        // transform onto the slot's position and rotation.
                        SupplyTentGasCanObj[rndIntNo].active = true;
                        TentPickUpPoUsed[rndIntNo] = true;
                        PickUpGasCanActiveNo[iLoop] = rndIntNo;
                        GasCanTrans[iLoop].position = SupplyTentGasCanTrans[rndIntNo].position;
                        GasCanTrans[iLoop].rotation = SupplyTentGasCanTrans[rndIntNo].rotation;
                    }
                }
                // The gun clip is always placed, whatever GasCanPickUpsOn says, and it uses the
                // same used-slot table, so a clip never lands on a can's slot.
                for (;;)
                {
                    rndIntNo = UnityEngine.Random.Range(0, 28);
                    if (!TentPickUpPoUsed[rndIntNo])
                    {
                        break;
                    }
                }
                {
                    SupplyTentGunClipObj[rndIntNo].active = true;
                    TentPickUpPoUsed[rndIntNo] = true;
                    PickUpGunClipActiveNo[iLoop] = rndIntNo;
                    GunClipTrans[iLoop].position = SupplyTentGunClipTrans[rndIntNo].position;
                    GunClipTrans[iLoop].rotation = SupplyTentGunClipTrans[rndIntNo].rotation;
                }
            }
            else
            {
                PickUpGasCanIsTent[iLoop] = false;
                PickUpGunClipIsTent[iLoop] = false;
                if (GasCanPickUpsOn)
                {
                    // Works like the tent search but draws from the ten shack slots tracked by
                    // ShackPickUpPoUsed.
                    for (;;)
                    {
                        rndIntNo = UnityEngine.Random.Range(0, 10);
                        if (!ShackPickUpPoUsed[rndIntNo])
                        {
                            break;
                        }
                    }
                    {
                        ShackCollapseGasCanObj[rndIntNo].active = true;
                        ShackPickUpPoUsed[rndIntNo] = true;
                        PickUpGasCanActiveNo[iLoop] = rndIntNo;
                        GasCanTrans[iLoop].position = ShackCollapseGasCanTrans[rndIntNo].position;
                        GasCanTrans[iLoop].rotation = ShackCollapseGasCanTrans[rndIntNo].rotation;
                    }
                }
                for (;;)
                {
                    rndIntNo = UnityEngine.Random.Range(0, 10);
                    if (!ShackPickUpPoUsed[rndIntNo])
                    {
                        break;
                    }
                }
                {
                    ShackCollapseGunClipObj[rndIntNo].active = true;
                    ShackPickUpPoUsed[rndIntNo] = true;
                    PickUpGunClipActiveNo[iLoop] = rndIntNo;
                    GunClipTrans[iLoop].position = ShackCollapseGunClipTrans[rndIntNo].position;
                    GunClipTrans[iLoop].rotation = ShackCollapseGunClipTrans[rndIntNo].rotation;
                }
            }
            iLoop++;
        }

        // Puts the rifle back into its in-jeep animation pose for the new round.
        JeepRifle.Play("RifleInJeep");
        // Picks one of 22 spawn points (0 to 21) and moves the assassin there.
        rndIntNo = UnityEngine.Random.Range(0, 22);
        AssassinTransform.position = HumanSpawnTransform[rndIntNo].position;
        // Sets layer 8 on the shadow's first child. GameEquipItems does the same for the jeep's
        // shadow.
        AssassinShadowTransform.GetChild(0).gameObject.layer = 8;
        {
            // The aiming angles start from the spawn point's yaw and a level pitch, so the view
            // faces the direction the spawn point faces.
            Vector3 spawnAngles = AssassinTransform.eulerAngles;
            angleH = spawnAngles.y;
            angleV = 0;
        }
        // Transform is a reference type, so both fields now refer to the same assassin transform.
        AssassinKillTransform = AssassinTransform;
        AssassinMotionEnable();
        AssassinMotionUnPause();
        CameraShakeIntensity = 0.015f;
        {
            // Lifts the camera to 2 units above the assassin. For example, a spawn at y 3.5 puts
            // the camera at y 5.5.
            float cameraY = AssassinTransform.position.y + 2;
            Vector3 cameraPosition = CameraTransform.position;
            cameraPosition.y = cameraY;
            CameraTransform.position = cameraPosition;
        }
        // The follow target and its smoothed copy get the same height as the camera, so the
        // smoothing starts with nothing to catch up on.
        this.pos.y = AssassinTransform.position.y + 2;
        this.smoothPlayerPos.y = AssassinTransform.position.y + 2;
    }

    /// <summary>
    /// Loads the twelve award counters from the keys AwardsDataAmount0 to AwardsDataAmount11.
    /// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install reads all zeros.
    /// </summary>
    public virtual void OfflineAwards()
    {
        this.GetAwardsData[0] = 0;
        this.GetAwardsData[0] = PlayerPrefs.GetInt("AwardsDataAmount0");
        this.GetAwardsData[1] = 0;
        this.GetAwardsData[1] = PlayerPrefs.GetInt("AwardsDataAmount1");
        this.GetAwardsData[2] = 0;
        this.GetAwardsData[2] = PlayerPrefs.GetInt("AwardsDataAmount2");
        this.GetAwardsData[3] = 0;
        this.GetAwardsData[3] = PlayerPrefs.GetInt("AwardsDataAmount3");
        this.GetAwardsData[4] = 0;
        this.GetAwardsData[4] = PlayerPrefs.GetInt("AwardsDataAmount4");
        this.GetAwardsData[5] = 0;
        this.GetAwardsData[5] = PlayerPrefs.GetInt("AwardsDataAmount5");
        this.GetAwardsData[6] = 0;
        this.GetAwardsData[6] = PlayerPrefs.GetInt("AwardsDataAmount6");
        this.GetAwardsData[7] = 0;
        this.GetAwardsData[7] = PlayerPrefs.GetInt("AwardsDataAmount7");
        this.GetAwardsData[8] = 0;
        this.GetAwardsData[8] = PlayerPrefs.GetInt("AwardsDataAmount8");
        this.GetAwardsData[9] = 0;
        this.GetAwardsData[9] = PlayerPrefs.GetInt("AwardsDataAmount9");
        this.GetAwardsData[10] = 0;
        this.GetAwardsData[10] = PlayerPrefs.GetInt("AwardsDataAmount10");
        this.GetAwardsData[11] = 0;
        this.GetAwardsData[11] = PlayerPrefs.GetInt("AwardsDataAmount11");
    }

    /// <summary>
    /// Unity entry point that runs once. It sets platform-dependent draw distances, frame timing,
    /// screen scaling and touch radii, then loads awards and XP, and finishes with VersionUpdate
    /// and VarInit.
    /// </summary>
    public virtual void Start()
    {
        ControlsCanHaveGyro = false;

        // Default layer cull distances. VarInit copies them into the camera's per-layer distances
        // and replaces them with 65 and 67 on Mac and PC builds.
        CloseDrawDistance = 30;
        FarDrawDistance = 67;

        if (!IpadVersion && !IphoneVersion && !AndroidVersion)
            HighestVersion = true;
        if (AndroidVersion)
        {
            // On Android this selects quality level 2 without applying expensive changes, and
            // shortens both draw distances.
            QualitySettings.SetQualityLevel(2, false);
            CloseDrawDistance = 20;
            FarDrawDistance = 55;
            HighestVersion = false;
        }
        HighestVersion = false;
        if (HighestVersion)
        {
            ElephantShadowRealObj[0].active = true;
            RhinoShadowRealObj[0].active = true;
            GiraffeShadowRealObj[0].active = true;
            LionessShadowRealObj[0].active = true;
            ReedBuckShadowRealObj[0].active = true;
            ZebraShadowRealObj[0].active = true;
            WildeBeastShadowRealObj[0].active = true;
            LionShadowRealObj.active = true;
            CrocodileShadowRealObj.active = true;
        }

        // Fixed time step taken from frameRate. For example, a frameRate of 30 gives about 0.0333
        // seconds.
        deltaTime = 1.0f / frameRate;
        oldTime = Time.realtimeSinceStartup;

        // Builds the rotation that looks along ForwardVector and inverts it. The result turns
        // ForwardVector back onto world forward.
        alignCorrection = new Quaternion();
        alignCorrection.SetLookRotation(ForwardVector, Vector3.up);
        alignCorrection = Quaternion.Inverse(alignCorrection);

        // Starts the smoothed follow position at the player so the first frames do not sweep in
        // from the origin.
        smoothPlayerPos = player.position;

        TimeSinceLastPlay = Time.time;

        // Scale factors against a 480x320 base layout. A 1024x768 screen gives TScreenX about 2.13
        // and TScreenY 2.4. The float division keeps the fractions.
        OurScreenHeight = Screen.height;
        OurScreenWidth = Screen.width;
        TScreenY = OurScreenHeight;
        TScreenY = TScreenY / 320.0f;
        TScreenX = OurScreenWidth;
        TScreenX = TScreenX / 480.0f;

        // Touch area distances
        if (IpadVersion || OurScreenWidth == 1024)
            TouchDist = 250;
        // Checked after the 1024 case, so a build that matches both ends up with the smaller
        // radius of 175.
        if (IphoneVersion || OurScreenWidth == 480)
            TouchDist = 175;

        // VarInit sends MenuKillAudio to this object, so the lookup must run before VarInit.
        OurMenuScriptObj = GameObject.Find("AssasinMenuMainLoop");

        OfflineAwards();

        // The XP gauge is one pixel wide per XP point. A saved value of 45 draws a 45-pixel bar
        // labelled "45%".
        XPBarNo = PlayerPrefs.GetInt("XPBarNoAmount");
        {
            Rect XPGaugeImageRect = XPGaugeImage.pixelInset;
            XPGaugeImageRect.width = XPBarNo;
            XPGaugeImage.pixelInset = XPGaugeImageRect;
        }
        XPTextImage.text = RuntimeServices.op_Addition(XPBarNo.ToString("f0"), "%");

        VersionUpdate();
        VarInit();
    }

    /// <summary>
    /// The argument is not used; a restart only reruns the full variable reset.
    /// </summary>
    public virtual void GameRestart(float GameRestartVal) => VarInit();

    /// <summary>
    /// Works out which quest animals the player owns and resets the jeep to its parked start. It
    /// runs from VarInit after SceneSetUp.
    /// </summary>
    public virtual void GameEquipItems()
    {
        EquipmentChecked = true;
        LionessOn = false;
        WildeBeastOn = false;
        GiraffeOn = false;
        RhinoOn = false;
        ScarabsOn = false;
        MeerkatOn = false;
        LionOn = false;
        ZebraOn = false;
        MonkeyOn = false;
        ElephantOn = false;
        CrocodileOn = false;
        // All twelve quest animals are locked first. Index 0, the reed buck, is then always
        // unlocked, and indices 1 to 11 unlock when the matching ShopSQBought1 to ShopSQBought11
        // key is 1 or more.
        iLoop = 0;
        while (iLoop < 12)
        {
            QuestAnimalLocked[iLoop] = true;
            iLoop++;
        }
        ReedBuckOn = true;
        QuestAnimalLocked[0] = false;
        PrefAm = 0;
        // A missing key reads as 0, so an animal that was never bought stays locked.
        PrefAm = PlayerPrefs.GetInt("ShopSQBought1");
        if (PrefAm >= 1)
        {
            LionessOn = true;
            QuestAnimalLocked[1] = false;
        }
        PrefAm = 0;
        PrefAm = PlayerPrefs.GetInt("ShopSQBought2");
        if (PrefAm >= 1)
        {
            WildeBeastOn = true;
            QuestAnimalLocked[2] = false;
        }
        PrefAm = 0;
        PrefAm = PlayerPrefs.GetInt("ShopSQBought3");
        if (PrefAm >= 1)
        {
            GiraffeOn = true;
            QuestAnimalLocked[3] = false;
        }
        PrefAm = 0;
        PrefAm = PlayerPrefs.GetInt("ShopSQBought4");
        if (PrefAm >= 1)
        {
            RhinoOn = true;
            QuestAnimalLocked[4] = false;
        }
        PrefAm = 0;
        PrefAm = PlayerPrefs.GetInt("ShopSQBought5");
        if (PrefAm >= 1)
        {
            ScarabsOn = true;
            QuestAnimalLocked[5] = false;
        }
        PrefAm = 0;
        PrefAm = PlayerPrefs.GetInt("ShopSQBought6");
        if (PrefAm >= 1)
        {
            MeerkatOn = true;
            QuestAnimalLocked[6] = false;
        }
        PrefAm = 0;
        PrefAm = PlayerPrefs.GetInt("ShopSQBought7");
        if (PrefAm >= 1)
        {
            LionOn = true;
            QuestAnimalLocked[7] = false;
        }
        PrefAm = 0;
        PrefAm = PlayerPrefs.GetInt("ShopSQBought8");
        if (PrefAm >= 1)
        {
            ZebraOn = true;
            QuestAnimalLocked[8] = false;
        }
        PrefAm = 0;
        PrefAm = PlayerPrefs.GetInt("ShopSQBought9");
        if (PrefAm >= 1)
        {
            MonkeyOn = true;
            QuestAnimalLocked[9] = false;
        }
        PrefAm = 0;
        PrefAm = PlayerPrefs.GetInt("ShopSQBought10");
        if (PrefAm >= 1)
        {
            ElephantOn = true;
            QuestAnimalLocked[10] = false;
        }
        PrefAm = 0;
        PrefAm = PlayerPrefs.GetInt("ShopSQBought11");
        if (PrefAm >= 1)
        {
            CrocodileOn = true;
            QuestAnimalLocked[11] = false;
        }

        GasCanPickUpsOn = true;
        JeepOn = true;
        if (JeepOn)
        {
            // Resets the jeep to a parked state. It goes back to its start transform, the engine
            // is silent, the handbrake is full, no wheel may drive, and velocity and spin are
            // zeroed. The body is also woken and made non-kinematic so physics takes hold of it
            // again.
            AssassinOutofJeep = true;
            JeepOnObj.active = false;
            JeepTrans.position = JeepStartTransform.position;
            JeepTrans.rotation = JeepStartTransform.rotation;
            JeepObj.SetActiveRecursively(true);
            JeepOnObj.active = false;
            JeepSmokeObj.active = false;
            JeepEngineSound.volume = 0.8f;
            JeepEngineSound.Stop();
            OurCar.handbrakeValue = 1;
            OurCar.SendInput(Cars[0]);
            OurCarWheel1.CanJeepDrive = false;
            OurCarWheel2.CanJeepDrive = false;
            OurCarWheel3.CanJeepDrive = false;
            OurCarWheel4.CanJeepDrive = false;
            JeepEnterCounterObj.SetActiveRecursively(false);
            JeepRigidBody.WakeUp();
            JeepRigidBody.isKinematic = false;
            JeepRigidBody.velocity = Vector3.zero;
            JeepRigidBody.angularVelocity = Vector3.zero;
            JeepWaterSplashMove.SetActiveRecursively(false);
            JeepWaterSplashStanding.SetActiveRecursively(false);
            JeepShadowTrans.GetChild(0).gameObject.layer = 8;
        }
        else
        {
            AssassinOutofJeep = true;
            JeepObj.SetActiveRecursively(false);
        }

        // The spear model is shown or hidden to match SpearOn.
        if (SpearOn) SpearObj.active = true;
        else SpearObj.active = false;
    }

    /// <summary>
    /// Full reset of one round, run from Start and from GameRestart. It reloads saved progress,
    /// hides animals and HUD parts, rebuilds the touch layout, then calls SceneSetUp,
    /// GameEquipItems and AnimalsSetUp in that order, because the later setup depends on the flags
    /// those calls set.
    /// </summary>
    public virtual void VarInit()
    {
        SungaAmount = 0;
        SungaAmount = PlayerPrefs.GetInt("SungaAmount");

        // XPBarFloatNo starts equal to the integer bar so that later XP gains build on the saved
        // value.
        XPBarNo = PlayerPrefs.GetInt("XPBarNoAmount");
        XPBarFloatNo = XPBarNo;
        {
            Rect XPGaugeImageRect = XPGaugeImage.pixelInset;
            XPGaugeImageRect.width = XPBarNo;
            XPGaugeImage.pixelInset = XPGaugeImageRect;
        }
        XPTextImage.text = RuntimeServices.op_Addition(XPBarNo.ToString("f0"), "%");

        // A saved level below 1, including a missing key read as 0, is shown as Level 1.
        XPLevelNo = PlayerPrefs.GetInt("Level");
        if (XPLevelNo < 1)
            XPLevelNo = 1;
        QuestStoryLevelText.text = RuntimeServices.op_Addition("Level ", XPLevelNo.ToString("f0"));

        GunClipNo = 0;
        GunClipNo = PlayerPrefs.GetInt("GunClipNo");
        GunBulletsNo = 0;
        GunBulletsNo = PlayerPrefs.GetInt("GunBulletsNo");
        OurWeaponStateController.bullets = GunBulletsNo;

        GasCansNo = 0;
        GasCansNo = PlayerPrefs.GetInt("GasCansNo");
        GasLevelNo = 0;
        GasLevelNo = PlayerPrefs.GetInt("GasLevelNo");

        iLoop = 0;
        // This loop runs once, for index 0 only. The lion and the crocodile are single objects,
        // not arrays.
        while (iLoop < 1)
        {
            // Close Animals
            ElephantObj[iLoop].SetActiveRecursively(false);
            RhinoObj[iLoop].SetActiveRecursively(false);
            LionessObj[iLoop].SetActiveRecursively(false);
            GiraffeObj[iLoop].SetActiveRecursively(false);
            LionObj.SetActiveRecursively(false);
            CrocodileObj.SetActiveRecursively(false);
            MonkeyObj[iLoop].SetActiveRecursively(false);
            MeerkatObj[iLoop].SetActiveRecursively(false);
            iLoop++;
        }
        // Seven reed bucks, each with a moving and a standing splash, are hidden. Five zebras and
        // five wildebeest are hidden in the next loop.
        iLoop = 0;
        while (iLoop < 7)
        {
            ReedBuckObj[iLoop].SetActiveRecursively(false);
            ReedBuckWaterSplashMove[iLoop].SetActiveRecursively(false);
            ReedBuckWaterSplashStanding[iLoop].SetActiveRecursively(false);
            iLoop++;
        }
        iLoop = 0;
        while (iLoop < 5)
        {
            ZebraObj[iLoop].SetActiveRecursively(false);
            WildeBeastObj[iLoop].SetActiveRecursively(false);
            WildeBeastWaterSplashMove[iLoop].SetActiveRecursively(false);
            WildeBeastWaterSplashStanding[iLoop].SetActiveRecursively(false);
            ZebraWaterSplashMove[iLoop].SetActiveRecursively(false);
            ZebraWaterSplashStanding[iLoop].SetActiveRecursively(false);
            iLoop++;
        }

        // Water Splashes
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

        ScrollMapImage.enabled = false;
        ScrollMapCompassImage.enabled = false;
        OutOfAmmo = false;
        OurWeaponStateController.ChangeOutOfAmmoFalse();

        // Give small ammount of bullets
        if (GunClipNo <= 3 && GunBulletsNo < 7)
        {
            OurWeaponStateController.bullets = 7;
            GunBulletsNo = 7;
            GunClipNo = 3;
            PlayerPrefs.SetInt("GunClipNo", GunClipNo);
            PlayerPrefs.SetInt("GunBulletsNo", GunBulletsNo);
        }
        GasLevelCountNo = 0;
        // With no spare cans and a tank below 100, the tank is refilled to 100 and saved. Any
        // spare can stops the refill.
        if (GasCansNo <= 0 && GasLevelNo < 100)
        {
            GasLevelNo = 100;
            GasCansNo = 0;
            PlayerPrefs.SetInt("GasCansNo", GasCansNo);
            PlayerPrefs.SetInt("GasLevelNo", GasLevelNo);
        }
        GunBulletsImage.enabled = true;
        // The texture is picked by indexing with the bullet count, so GunBulletsTexture needs an
        // entry for every bullet count that can occur.
        GunBulletsImage.texture = GunBulletsTexture[GunBulletsNo];
        // The jeep rifle starts with 3 rounds, and the extra round icons 1 to 3 start hidden.
        JeepRifleBulletsNo = 3;
        JeepRifleReload = false;
        RifleBullet[1].enabled = false;
        RifleBullet[2].enabled = false;
        RifleBullet[3].enabled = false;
        GunClipImage.texture = FireButtonTex;
        GunClip128Image.texture = FireButtonTex;
        ZoomIcon128Image.enabled = false;
        RifleBulletButtonImage.enabled = false;
        ZoomInOut128Image.enabled = false;
        ZoomInButtonImage.enabled = false;
        ZoomOutButtonImage.enabled = false;

        // Layout for iPad-sized screens. Builds that are 1024 wide but not flagged as iPad also
        // lower the clip icon and bullets, and hide the joystick.
        if (IpadVersion || OurScreenWidth == 1024)
        {
            GunClipNo128Text.material.color = FontTouchColour;
            GunClipNo128Text.text = GunClipNo.ToString("f0");
            GunClipNo128Text.enabled = true;
            GasLevelNo128Text.material.color = FontTouchColour;
            GasLevelNo128Text.text = RuntimeServices.op_Addition(GasLevelNo.ToString("f0"), "%");
            GasLevel128Image.texture = GasCanFullTex;
            GasLevelNo128Text.enabled = false;
            GasCansNo128Text.material.color = FontTouchColour;
            GasCansNo128Text.text = RuntimeServices.op_Addition("x", GasCansNo.ToString("f0"));
            GasCansNo128Text.enabled = false;
            GunClip128Image.enabled = true;
            GasLevel128Image.enabled = false;
            JoystickOuter128Image.enabled = true;
            Joystick128Image.enabled = true;
            if (!IpadVersion)
            {
                {
                    Rect gunClipInset = GunClip128Image.pixelInset;
                    gunClipInset.y = 0;
                    GunClip128Image.pixelInset = gunClipInset;
                }
                {
                    Vector2 gunClipNoOffset = GunClipNo128Text.pixelOffset;
                    gunClipNoOffset.y = 20;
                    GunClipNo128Text.pixelOffset = gunClipNoOffset;
                }
                JoystickOuter128Image.enabled = false;
                Joystick128Image.enabled = false;
                {
                    Rect gunBulletsInset = GunBulletsImage.pixelInset;
                    gunBulletsInset.y = -16;
                    GunBulletsImage.pixelInset = gunBulletsInset;
                }
            }
        }

        // Layout for the 480-wide phone screens. It runs after the 1024 block, so its settings win
        // if both conditions hold.
        if (IphoneVersion || OurScreenWidth == 480)
        {
            GunClipNoText.material.color = FontTouchColour;
            GunClipNoText.text = GunClipNo.ToString("f0");
            GunClipNoText.enabled = true;
            GasLevelNoText.material.color = FontTouchColour;
            GasLevelNoText.text = RuntimeServices.op_Addition(GasLevelNo.ToString("f0"), "%");
            GasLevelImage.texture = GasCanFullTex;
            GasLevelNoText.enabled = false;
            GasCansNoText.material.color = FontTouchColour;
            GasCansNoText.text = RuntimeServices.op_Addition("x", GasCansNo.ToString("f0"));
            GasCansNoText.enabled = false;
            GunClipImage.enabled = true;
            GasLevelImage.enabled = false;
            JoystickOuterImage.enabled = true;
            JoystickImage.enabled = true;
            {
                Rect gunBulletsInset = GunBulletsImage.pixelInset;
                gunBulletsInset.x = 442;
                GunBulletsImage.pixelInset = gunBulletsInset;
            }
            {
                Rect gunBulletsInset = GunBulletsImage.pixelInset;
                gunBulletsInset.y = -25;
                GunBulletsImage.pixelInset = gunBulletsInset;
            }
        }

        HealthBarImage.enabled = false;
        HealthGaugeImage.enabled = false;
        XPBarImage.enabled = true;
        XPGaugeImage.enabled = true;
        XPTextImage.enabled = false;
        ZoomScopeImage.enabled = false;
        ZoomMarkerRightImage.enabled = false;
        ZoomMarkerLeftImage.enabled = false;
        GunSightImage.enabled = true;
        muzzleFlash.enabled = false;
        RifleBulletObj.SetActiveRecursively(false);
        RadarObj.SetActiveRecursively(true);
        RadarMapObj.active = true;

        // The joystick rest rectangle comes from whichever joystick image the layout uses. Its
        // centre is the rectangle's corner plus a 32-pixel offset, so a corner at (10, 20) puts
        // the centre at (42, 52). If neither layout applies, defaultRect keeps its earlier value.
        if (IpadVersion || OurScreenWidth == 1024)
        {
            defaultRect = Joystick128Image.pixelInset;
            guiTouchOffset.x = 32;
            guiTouchOffset.y = 32;
        }
        if (IphoneVersion || OurScreenWidth == 480)
        {
            defaultRect = JoystickImage.pixelInset;
            guiTouchOffset.x = 32;
            guiTouchOffset.y = 32;
        }
        guiCenter.x = defaultRect.x + guiTouchOffset.x;
        guiCenter.y = defaultRect.y + guiTouchOffset.y;
        JoyReset();

        MinTimeBetweenPlays = 0.5f;
        // -1 means no finger is tracking the fire or joystick touch.
        FingerId = -1;
        JoyFingerId = -1;

        AssassinObj.SetActiveRecursively(true);
        AssassinSubObj.SetActiveRecursively(false);
        WaterSplashMove.SetActiveRecursively(false);
        WaterSplashStanding.SetActiveRecursively(false);
        AssassinDie = false;
        AssassinCanRun = true;
        AssassinOutofJeep = true;
        InJeepRifleCam = false;

        MapHomeImage.enabled = false;
        MapQuestImage.enabled = false;
        ScrollQuestObj.SetActiveRecursively(true);
        ScrollOpen = false;
        ScrollClose = false;
        ScrollOpenTime = 0;
        ScrollIntoQuest = true;
        ScrollQuestShow = true;
        ScrollQuestOpen = false;
        ScrollQuestClose = false;
        ScrollQuestCloseReopen = false;
        ScrollMapObj.SetActiveRecursively(false);
        MapAllObjects.SetActiveRecursively(false);
        ScrollMapShow = false;
        ScrollMapOpen = false;
        ScrollMapClose = false;
        // Rewinds both scroll animations so the quest and map scrolls start from their closed
        // first frame.
        ScrollQuestAnimation["ScrollQuestOpen"].time = 0;
        ScrollMapAnimation["ScrollOpen"].time = 0;
        QuestSungaSmImage.enabled = false;
        QuestWordText.material.color = ScrollQuestFontColour;
        QuestXCloseText.material.color = ScrollQuestFontColour;
        QuestWordSmText.material.color = ScrollQuestFontColour;
        QuestXCloseSmText.material.color = ScrollQuestFontColour;
        Quest1_1Text.material.color = ScrollQuestFontColour;
        Quest1_1SmText.material.color = ScrollQuestFontColour;
        QuestStoryQuestText.material.color = ScrollQuestFontColour;
        QuestStoryText.material.color = ScrollQuestFontColour;
        {
            Vector3 scrollQuestPosition = ScrollQuestTransform.localPosition;
            scrollQuestPosition.y = -0.345f;
            ScrollQuestTransform.localPosition = scrollQuestPosition;
        }

        BloodPosion = false;
        BloodSlash = false;
        BloodSplash = false;
        HeartBeatSound.Stop();
        JeepEngineIdleSound.Stop();

        QuestComplete = false;
        QuestAnimalsCount = 0;
        HealthBarNo = 100;
        // The gauge is one pixel a point, so a round after a death starts with it full again.
        HealthGaugeImage.pixelInset = new Rect(HealthGaugeImage.pixelInset.x, HealthGaugeImage.pixelInset.y, HealthBarNo, HealthGaugeImage.pixelInset.height);
        XpAddValue = 0;

        GameCamera.enabled = true;
        OnScrnCamera.enabled = true;
        GameAudioListener.enabled = true;
        // Mutes the menu's audio while a round is playing. It needs OurMenuScriptObj, which Start
        // finds.
        OurMenuScriptObj.SendMessage("MenuKillAudio", 1);
        RadarMaterial.SetColor("_TintColor", RadarNormalColour);
        FireButton128Image.color = GunNormalColour;

        CameraJeepZoom = false;

        ZoomSound.Stop();
        ZoomSfx = false;
        SmoothFollowJeepDistance = 7;
        FireAimTargetTrans = FireAssAimTargetTrans;
        OurWeaponStateController.GameStartSkipFire = true;

        // Cleared here and set true again inside GameEquipItems, which runs a few lines below.
        EquipmentChecked = false;

        // This order matters: SceneSetUp clears and fills the pick-up slots, GameEquipItems then
        // sets which animals are on, and AnimalsSetUp runs last.
        SceneSetUp();

        GameEquipItems();
        AnimalsSetUp();

        FadingOut = false;

        ZoomLength = 60;
        ZoomOldLength = 60;

        // Camera and controls go back to on-foot mode: the camera follows the hips, the nav agent
        // is on, the jeep cannot drive, and the camera uses a 60-degree field of view with a
        // 60-unit far plane.
        player = AssassinHips;
        PlayerNavAgent.enabled = true;
        OurCar.CanJeepDrive = false;
        GameCamera.fieldOfView = ZoomLength;
        GameCamera.farClipPlane = 60;
        verticalAimingSpeed = 200;
        horizontalAimingSpeed = 200;
        RenderSettings.fogEndDistance = 55;

        // Desktop builds widen the close draw distance, replacing the value from Start.
        if (MacVersion || MacFreeVersion || PCVersion || PCFreeVersion)
        {
            CloseDrawDistance = 65;
            FarDrawDistance = 67;
        }

        // Layers 26 to 29 get their own cull distances, with the close distance for layer 26 and
        // the far one for the rest. The whole array is assigned back because Unity applies
        // per-layer cull distances only when the property is set.
        distances[26] = CloseDrawDistance;
        distances[27] = FarDrawDistance;
        distances[28] = FarDrawDistance;
        distances[29] = FarDrawDistance;
        GameCamera.layerCullDistances = distances;

        FadeCutSceneInSetup();

        QuestScriptureSetup();

        ScrollQuestCompleteSound.Play();
        // The theme starts playing at zero volume.
        if (MusicOn)
        {
            ThemeMusicSound.volume = 0;
            ThemeMusicSound.Play();
        }
        MenuScreen = false;
    }
}
