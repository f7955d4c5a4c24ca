/*
 * Puts the scene into one of two modes: VarInit starts a play session and MenuInit returns to the
 * menu, and each ends by setting MenuScreen, false or true, to record which mode is active.
 * VarInit reads saved counts from PlayerPrefs (XP, gun clips and bullets, gas cans and level),
 * tops up ammo and gas when they run low, and lays out the HUD for one of two screen sizes. It
 * then hides every animal, splash effect and map icon and resets the movement, scroll, quest,
 * camera and zoom fields before calling the setup methods. MenuInit hides the world objects and
 * every HUD widget again and turns off both cameras and the audio listener, and VarInit turns them
 * back on.
 */
using Boo.Lang.Runtime;
using UnityEngine;

public partial class AssassinMainLoopBackUp : MonoBehaviour
{
    /// <summary>
    /// Loading from PlayerPrefs comes before any HUD text is built, and the ammo and gas top-ups
    /// come before those values are shown or used as a texture index.
    /// </summary>
    public virtual void VarInit()
    {
        SungaAmount = 0;
        // PlayerPrefs.GetInt returns 0 when the key is missing, so a first run reads 0 here; the
        // zero assignment before it does not change the result.
        SungaAmount = PlayerPrefs.GetInt("SungaAmount");
        XPBarNo = PlayerPrefs.GetInt("XPBarNoAmount");
        // XPBarFloatNo is kept equal to the loaded integer so that both fields start the session
        // with the same XP value.
        XPBarFloatNo = XPBarNo;
        int width = XPBarNo;
        // Rect is a struct, so the inset has to be copied, edited and written back; changing
        // XPGaugeImage.pixelInset.width in place would not compile. The gauge is XPBarNo pixels
        // wide, so a saved value of 45 gives a 45 px bar.
        Rect pixelInset = XPGaugeImage.pixelInset;
        pixelInset.width = width;
        XPGaugeImage.pixelInset = pixelInset;
        // "f0" prints the integer with no decimals, so 45 shows as "45%".
        XPTextImage.text = RuntimeServices.op_Addition(XPBarNo.ToString("f0"), "%");
        // The level is not loaded from PlayerPrefs; every session starts at level 1.
        XPLevelNo = 1;
        GunClipNo = 0;
        GunClipNo = PlayerPrefs.GetInt("GunClipNo");
        GunBulletsNo = 0;
        GunBulletsNo = PlayerPrefs.GetInt("GunBulletsNo");
        // The weapon controller gets the loaded bullet count here and may get it again from the
        // top-up below.
        OurWeaponStateController.bullets = GunBulletsNo;
        GasCansNo = 0;
        GasCansNo = PlayerPrefs.GetInt("GasCansNo");
        GasLevelNo = 0;
        GasLevelNo = PlayerPrefs.GetInt("GasLevelNo");
        iLoop = 0;
        // Each loop bounded by 1 only touches index 0, so each of these arrays needs at least one
        // element or the loop throws IndexOutOfRangeException.
        while (iLoop < 1)
        {
            MammothObj[iLoop].SetActiveRecursively(false);
            SabertoothObj[iLoop].SetActiveRecursively(false);
            MegalocerosObj[iLoop].SetActiveRecursively(false);
            WoolyRhinoObj[iLoop].SetActiveRecursively(false);
            iLoop++;
        }
        iLoop = 0;
        while (iLoop < 1)
        {
            TRexObj[iLoop].SetActiveRecursively(false);
            SpinoObj[iLoop].SetActiveRecursively(false);
            TriceratopsObj[iLoop].SetActiveRecursively(false);
            PterdactylObj[iLoop].SetActiveRecursively(false);
            DilophosaurusObj[iLoop].SetActiveRecursively(false);
            ParasaurolohusObj[iLoop].SetActiveRecursively(false);
            iLoop++;
        }
        iLoop = 0;
        // The raptor arrays are walked over indices 0 to 2 and so need at least three elements;
        // the raptor splash loop below has the same bound.
        while (iLoop < 3)
        {
            RaptorObj[iLoop].SetActiveRecursively(false);
            iLoop++;
        }
        iLoop = 0;
        while (iLoop < 1)
        {
            ZebraObj[iLoop].SetActiveRecursively(false);
            WildeBeastObj[iLoop].SetActiveRecursively(false);
            ElephantObj[iLoop].SetActiveRecursively(false);
            RhinoObj[iLoop].SetActiveRecursively(false);
            LionessObj[iLoop].SetActiveRecursively(false);
            ReedBuckObj[iLoop].SetActiveRecursively(false);
            GiraffeObj[iLoop].SetActiveRecursively(false);
            iLoop++;
        }
        // All per-animal water splash effects start hidden, including the octopus, which has a
        // move splash but no standing one.
        OctopusWaterSplashMove.SetActiveRecursively(false);
        DilophosaurusWaterSplashMove.SetActiveRecursively(false);
        DilophosaurusWaterSplashStanding.SetActiveRecursively(false);
        TriceratopsWaterSplashMove.SetActiveRecursively(false);
        TriceratopsWaterSplashStanding.SetActiveRecursively(false);
        TRexWaterSplashMove.SetActiveRecursively(false);
        TRexWaterSplashStanding.SetActiveRecursively(false);
        SpinoWaterSplashMove.SetActiveRecursively(false);
        SpinoWaterSplashStanding.SetActiveRecursively(false);
        ParasaurolohusWaterSplashMove.SetActiveRecursively(false);
        ParasaurolohusWaterSplashStanding.SetActiveRecursively(false);
        iLoop = 0;
        while (iLoop < 3)
        {
            RaptorWaterSplashMove[iLoop].SetActiveRecursively(false);
            RaptorWaterSplashStanding[iLoop].SetActiveRecursively(false);
            iLoop++;
        }
        MammothWaterSplashMove.SetActiveRecursively(false);
        MammothWaterSplashStanding.SetActiveRecursively(false);
        MegalocerosWaterSplashMove.SetActiveRecursively(false);
        MegalocerosWaterSplashStanding.SetActiveRecursively(false);
        SabertoothWaterSplashMove.SetActiveRecursively(false);
        SabertoothWaterSplashStanding.SetActiveRecursively(false);
        WoolyRhinoWaterSplashMove.SetActiveRecursively(false);
        WoolyRhinoWaterSplashStanding.SetActiveRecursively(false);
        WildeBeastWaterSplashMove.SetActiveRecursively(false);
        WildeBeastWaterSplashStanding.SetActiveRecursively(false);
        GiraffeWaterSplashMove.SetActiveRecursively(false);
        GiraffeWaterSplashStanding.SetActiveRecursively(false);
        ReedBuckWaterSplashMove.SetActiveRecursively(false);
        ReedBuckWaterSplashStanding.SetActiveRecursively(false);
        ZebraWaterSplashMove.SetActiveRecursively(false);
        ZebraWaterSplashStanding.SetActiveRecursively(false);
        RhinoWaterSplashMove.SetActiveRecursively(false);
        RhinoWaterSplashStanding.SetActiveRecursively(false);
        LionWaterSplashMove.SetActiveRecursively(false);
        LionWaterSplashStanding.SetActiveRecursively(false);
        ElephantWaterSplashMove.SetActiveRecursively(false);
        ElephantWaterSplashStanding.SetActiveRecursively(false);
        // The scroll map and every icon on it start hidden; MenuInit hides the same list.
        ScrollMapImage.enabled = false;
        ScrollMapCompassImage.enabled = false;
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
        // The three pause-menu labels share the touch font colour used by the HUD counters below.
        PauseResumeTex.material.color = FontTouchColour;
        PauseQuestTex.material.color = FontTouchColour;
        PauseQuitTex.material.color = FontTouchColour;
        OutOfAmmo = false;
        // The out-of-ammo state is cleared both in this class and in the weapon controller, so the
        // two agree when play starts.
        OurWeaponStateController.ChangeOutOfAmmoFalse();
        // Ammo top-up, applied only when both conditions hold, with the result saved. Clips 1 and
        // bullets 2 become clips 3 and bullets 7. Clips 5 and bullets 0 stay as they are, because
        // there are more than 3 clips. Clips 2 and bullets 7 stay too, because bullets is not
        // below 7.
        if (GunClipNo <= 3 && GunBulletsNo < 7)
        {
            OurWeaponStateController.bullets = 7;
            GunBulletsNo = 7;
            GunClipNo = 3;
            PlayerPrefs.SetInt("GunClipNo", GunClipNo);
            PlayerPrefs.SetInt("GunBulletsNo", GunBulletsNo);
        }
        GasLevelCountNo = 0;
        // Gas top-up: with no cans left and a level under 100, the level is refilled to 100 and
        // saved. Cans 0 at level 40 becomes level 100, while cans 2 at level 10 stays unchanged.
        if (GasCansNo <= 0 && GasLevelNo < 100)
        {
            GasLevelNo = 100;
            GasCansNo = 0;
            PlayerPrefs.SetInt("GasCansNo", GasCansNo);
            PlayerPrefs.SetInt("GasLevelNo", GasLevelNo);
        }
        GunBulletsImage.enabled = true;
        // GunBulletsTexture is indexed by the bullet count, so it needs an entry for every count
        // that can be saved or set by the top-up (7 and above), and for 0 as well.
        GunBulletsImage.texture = GunBulletsTexture[GunBulletsNo];
        // The jeep rifle starts with 3 rounds. Only RifleBullet elements 1 to 3 are hidden here;
        // element 0 is never touched in either method.
        JeepRifleBulletsNo = 3;
        JeepRifleReload = false;
        RifleBullet[1].enabled = false;
        RifleBullet[2].enabled = false;
        RifleBullet[3].enabled = false;
        // Both gun clip images show the fire button texture when play starts.
        GunClipImage.texture = FireButtonTex;
        GunClip128Image.texture = FireButtonTex;
        ZoomIcon128Image.enabled = false;
        RifleBulletButtonImage.enabled = false;
        ZoomInOut128Image.enabled = false;
        ZoomInButtonImage.enabled = false;
        ZoomOutButtonImage.enabled = false;
        // Large layout, picked by the iPad flag or a 1024 px screen. This test and the
        // small-layout test below are separate, so both blocks run when both hold, and neither
        // runs when no flag is set and the width is some other value.
        if (IpadVersion || OurScreenWidth == 1024)
        {
            GunClipNo128Text.material.color = FontTouchColour;
            GunClipNo128Text.text = GunClipNo.ToString("f0");
            GunClipNo128Text.enabled = true;
            GasLevelNo128Text.material.color = FontTouchColour;
            // Shows the gas level as a percentage, for example "100%" right after a refill. The
            // label itself stays hidden for now.
            GasLevelNo128Text.text = RuntimeServices.op_Addition(GasLevelNo.ToString("f0"), "%");
            GasLevel128Image.texture = GasCanFullTex;
            GasLevelNo128Text.enabled = false;
            GasCansNo128Text.material.color = FontTouchColour;
            // The can count is shown with a leading x, so 2 cans reads "x2".
            GasCansNo128Text.text = RuntimeServices.op_Addition("x", GasCansNo.ToString("f0"));
            GasCansNo128Text.enabled = false;
            GunClip128Image.enabled = true;
            GasLevel128Image.enabled = false;
            JoystickOuter128Image.enabled = true;
            Joystick128Image.enabled = true;
            // A 1024 px screen without the iPad flag hides the on-screen joystick and moves the
            // clip image to y 0, its count text to a y offset of 20 and the bullet strip to y -16.
            if (!IpadVersion)
            {
                Rect gunClipInset = GunClip128Image.pixelInset;
                gunClipInset.y = 0;
                GunClip128Image.pixelInset = gunClipInset;
                Vector2 pixelOffset = GunClipNo128Text.pixelOffset;
                pixelOffset.y = 20;
                GunClipNo128Text.pixelOffset = pixelOffset;
                JoystickOuter128Image.enabled = false;
                Joystick128Image.enabled = false;
                Rect gunBulletsInset = GunBulletsImage.pixelInset;
                gunBulletsInset.y = -16;
                GunBulletsImage.pixelInset = gunBulletsInset;
            }
        }
        // Small layout, picked by the iPhone flag or a 480 px screen. It uses the widgets without
        // the 128 suffix.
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
            // The inset is copied twice because Rect is a struct: once to set x to 442 and once to
            // set y to -25, and each change is written back before the next read.
            Rect gunBulletsInset = GunBulletsImage.pixelInset;
            gunBulletsInset.x = 442;
            GunBulletsImage.pixelInset = gunBulletsInset;
            gunBulletsInset = GunBulletsImage.pixelInset;
            gunBulletsInset.y = -25;
            GunBulletsImage.pixelInset = gunBulletsInset;
        }
        HealthBarImage.enabled = false;
        HealthGaugeImage.enabled = false;
        XPBarImage.enabled = true;
        XPGaugeImage.enabled = true;
        XPTextImage.enabled = false;
        ZoomScopeImage.enabled = false;
        ZoomMarkerRightImage.enabled = false;
        ZoomMarkerLeftImage.enabled = false;
        // Only the XP bar, gauge and gun sight are visible at start; health, XP text and all zoom
        // widgets stay hidden.
        GunSightImage.enabled = true;
        muzzleFlash.enabled = false;
        RifleBulletObj.SetActiveRecursively(false);
        RadarObj.SetActiveRecursively(true);
        RadarMapObj.active = true;
        // defaultRect comes from the joystick image of whichever layout matched, and the small
        // layout wins when both match. If neither matches, defaultRect keeps its earlier value.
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
        // The joystick centre is the inset origin plus a 32 px offset on each axis. An inset at
        // (10, 10) gives a centre of (42, 42).
        guiCenter.x = defaultRect.x + guiTouchOffset.x;
        guiCenter.y = defaultRect.y + guiTouchOffset.y;
        // JoyReset runs only after defaultRect and guiCenter are set.
        JoyReset();
        MinTimeBetweenPlays = 0.5f;
        // Unity touch finger ids are never negative, so -1 cannot match any touch and both
        // trackers start with no finger.
        FingerId = -1;
        JoyFingerId = -1;
        // All assassin and bike movement flags are cleared, and the bike counts as grounded.
        AssassinSomersaultLand = false;
        AssassinSomersault = false;
        AssassinFalling = false;
        AssassinDismounting = false;
        AssassinDismountHitGround = false;
        AssassinOnBike = false;
        AssassinFallingGreatHeight = false;
        BikeEngineStarted = false;
        BikeMountCutSceneOn = false;
        BikeIsGrounded = true;
        OffBikeNowCount = false;
        // The main assassin hierarchy is shown while the sub object, the octopus death object, the
        // splashes and the bike shadow are hidden.
        AssassinObj.SetActiveRecursively(true);
        AssassinSubObj.SetActiveRecursively(false);
        AssassinOctopusDie.SetActiveRecursively(false);
        WaterSplashMove.SetActiveRecursively(false);
        WaterSplashStanding.SetActiveRecursively(false);
        AssasssinBikeRealShadow.SetActiveRecursively(false);
        AssassinDie = false;
        AssassinCanRun = true;
        AssassinOutofJeep = true;
        InJeepRifleCam = false;
        BikeSmokeObj.active = false;
        BikeTyreMarkRenderer.enabled = false;
        BikeEngineIdleSound.Stop();
        // The quest scroll is the one shown first, marked as showing and going into the quest. The
        // pause and map scrolls are hidden with their flags cleared.
        ScrollQuestObj.SetActiveRecursively(true);
        ScrollOpen = false;
        ScrollClose = false;
        ScrollOpenTime = 0;
        ScrollIntoQuest = true;
        ScrollQuestShow = true;
        ScrollQuestOpen = false;
        ScrollQuestClose = false;
        ScrollQuestCloseReopen = false;
        ScrollPauseObj.SetActiveRecursively(false);
        ScrollPauseShow = false;
        ScrollPauseOpen = false;
        ScrollPauseClose = false;
        ScrollMapObj.SetActiveRecursively(false);
        ScrollMapShow = false;
        ScrollMapOpen = false;
        ScrollMapClose = false;
        PauseResumeImage.enabled = false;
        PauseQuestImage.enabled = false;
        PauseQuitImage.enabled = false;
        PauseResumeTex.enabled = false;
        PauseQuestTex.enabled = false;
        PauseQuitTex.enabled = false;
        // The ScrollOpen clip of each scroll is rewound to time 0 so the next open plays from the
        // start.
        ScrollPauseAnimation["ScrollOpen"].time = 0;
        ScrollQuestAnimation["ScrollOpen"].time = 0;
        ScrollMapAnimation["ScrollOpen"].time = 0;
        QuestSungaSmImage.enabled = false;
        // All quest texts share ScrollQuestFontColour.
        QuestWordText.material.color = ScrollQuestFontColour;
        QuestXCloseText.material.color = ScrollQuestFontColour;
        QuestWordSmText.material.color = ScrollQuestFontColour;
        QuestXCloseSmText.material.color = ScrollQuestFontColour;
        Quest1_1Text.material.color = ScrollQuestFontColour;
        Quest1_1SmText.material.color = ScrollQuestFontColour;
        QuestStoryQuestText.material.color = ScrollQuestFontColour;
        QuestStoryText.material.color = ScrollQuestFontColour;
        // Vector3 is a struct, so the quest scroll position is copied, its y set to -0.345, and
        // written back.
        Vector3 localPosition = ScrollQuestTransform.localPosition;
        localPosition.y = -0.345f;
        ScrollQuestTransform.localPosition = localPosition;
        BloodPosion = false;
        BloodSlash = false;
        BloodSplash = false;
        HeartBeatSound.Stop();
        JeepEngineIdleSound.Stop();
        // Quest progress counters and timers are reset, health is full at 100, and no pending XP
        // is added.
        QuestComplete = false;
        QuestAnimalsCount = 0;
        QuestTime3MinsCount = 0;
        QuestTimeCount = 0;
        HealthBarNo = 100;
        XpAddValue = 0;
        // Both cameras and the audio listener are switched on here after MenuInit switched them
        // off.
        GameCamera.enabled = true;
        OnScrnCamera.enabled = true;
        GameAudioListener.enabled = true;
        RadarMaterial.SetColor("_TintColor", RadarNormalColour);
        // The radar tint and the fire button colour return to their normal colours.
        FireButton128Image.color = GunNormalColour;
        CameraJeepZoom = false;
        ZoomSound.Stop();
        ZoomSfx = false;
        // The jeep camera distance returns to 7 with its zoom off.
        SmoothFollowJeepDistance = 7;
        // Aiming starts on the assassin's target transform.
        FireAimTargetTrans = FireAssAimTargetTrans;
        // GameStartSkipFire is set on the weapon controller at every session start.
        OurWeaponStateController.GameStartSkipFire = true;
        EquipmentChecked = false;
        // These setup calls come after the hide loops above, so anything they activate is not
        // switched off again by this method.
        SceneSetUp();
        GameEquipItems();
        AnimalsSetUp();
        FadingOut = false;
        // The quest scripture setup runs after the scroll fields are reset, and the completion
        // sound plays on every start.
        QuestScriptureSetup();
        ScrollQuestCompleteSound.Play();
        // Zoom and its previous value both start at 60, matching the camera field of view set
        // below.
        ZoomLength = 60;
        ZoomOldLength = 60;
        player = AssassinHips;
        OurJControlledCar.CanJeepDrive = true;
        OurJControlledBike.CanBikeDrive = true;
        GameCamera.fieldOfView = ZoomLength;
        // The far clip plane is 60 and fog ends at 55, so fog reaches its full strength before
        // geometry is clipped.
        GameCamera.farClipPlane = 60;
        verticalAimingSpeed = 200;
        horizontalAimingSpeed = 200;
        RenderSettings.fogEndDistance = 55;
        // The cut-scene fade setup comes last among the calls, after FadingOut was cleared above.
        FadeCutSceneInSetup();
        // Cleared last, so MenuScreen stays true until every step above has run.
        MenuScreen = false;
    }

    /// <summary>
    /// Puts the scene back into menu mode: world objects, vehicles, effects, sounds, both HUD
    /// layouts and all map icons are hidden. Then the cameras and listener are turned off and
    /// MenuScreen is set.
    /// </summary>
    public virtual void MenuInit()
    {
        // The shack and supply tent groups are hidden here only; VarInit does not show them again
        // itself.
        ShackAllObj.SetActiveRecursively(false);
        SupplyTentAllObj.SetActiveRecursively(false);
        QuestStoryXPText.enabled = false;
        QuestStoryQuestText.enabled = false;
        QuestStoryText.enabled = false;
        QuestStoryLevelText.enabled = false;
        QuestWordText.enabled = false;
        QuestXCloseText.enabled = false;
        Quest1_1Text.enabled = false;
        Quest2_1Text.enabled = false;
        Quest2_2Text.enabled = false;
        Quest3_1Text.enabled = false;
        Quest3_2Text.enabled = false;
        Quest3_3Text.enabled = false;
        QuestWordSmText.enabled = false;
        QuestXCloseSmText.enabled = false;
        Quest1_1SmText.enabled = false;
        Quest2_1SmText.enabled = false;
        Quest2_2SmText.enabled = false;
        Quest3_1SmText.enabled = false;
        Quest3_2SmText.enabled = false;
        Quest3_3SmText.enabled = false;
        // The three scrolls cross-fade to their ScrollClose clip, while VarInit rewinds ScrollOpen
        // to time 0 instead.
        ScrollQuestAnimation.CrossFade("ScrollClose");
        ScrollPauseAnimation.CrossFade("ScrollClose");
        ScrollMapAnimation.CrossFade("ScrollClose");
        ScrollPauseOpen = false;
        ScrollPauseClose = false;
        // The joystick is reset here as well, so a touch still held when the menu opens is not
        // carried into the next session.
        JoyReset();
        JeepTyreLeftMark.SetActiveRecursively(false);
        JeepTyreRightMark.SetActiveRecursively(false);
        RadarObj.SetActiveRecursively(false);
        RadarMapObj.active = false;
        BikeEngineIdleSound.Stop();
        JeepEngineSound.Stop();
        RifleBulletObj.SetActiveRecursively(false);
        ZoomSound.Stop();
        ZoomSfx = false;
        // The jeep engine sound is stopped and its volume set to 0.
        JeepEngineSound.volume = 0;
        AssassinObj.SetActiveRecursively(false);
        BikeObj.SetActiveRecursively(false);
        BikeOnObj.active = false;
        JeepOnObj.active = false;
        // The jeep rigidbody is put to sleep once its object is deactivated, so it does not keep
        // moving while the menu is shown.
        JeepRigidBody.Sleep();
        AssassinSubObj.SetActiveRecursively(false);
        OurJBike.OverideAccelNow = false;
        AssassinOctopusDie.SetActiveRecursively(false);
        // DestroyDie is called on the ragdoll instantiator, together with hiding the octopus death
        // object above.
        OurRagdollInstantiator.DestroyDie();
        BikeRideWheelsObj.SetActiveRecursively(false);
        BikeAniFrontWheelObj.active = false;
        BikeAniBackWheelObj.active = false;
        BikeSmokeObj.active = false;
        BikeTyreMarkRenderer.enabled = false;
        // The octopus and scarab groups are hidden and their out flags cleared.
        OctopusObj.SetActiveRecursively(false);
        OctopusOut = false;
        ScarabAllObj.SetActiveRecursively(false);
        ScarabsComingOut = false;
        MusicImage.enabled = false;
        MusicOffImage.enabled = false;
        MusicButtonImage.enabled = false;
        // Both the small and the 128 HUD sets are hidden whatever the layout, because VarInit may
        // have enabled either one.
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
        // These hide loops use the same bounds as in VarInit: index 0 only, and 0 to 2 for
        // raptors.
        iLoop = 0;
        while (iLoop < 1)
        {
            MammothObj[iLoop].SetActiveRecursively(false);
            SabertoothObj[iLoop].SetActiveRecursively(false);
            MegalocerosObj[iLoop].SetActiveRecursively(false);
            WoolyRhinoObj[iLoop].SetActiveRecursively(false);
            iLoop++;
        }
        iLoop = 0;
        while (iLoop < 1)
        {
            TRexObj[iLoop].SetActiveRecursively(false);
            SpinoObj[iLoop].SetActiveRecursively(false);
            TriceratopsObj[iLoop].SetActiveRecursively(false);
            PterdactylObj[iLoop].SetActiveRecursively(false);
            DilophosaurusObj[iLoop].SetActiveRecursively(false);
            ParasaurolohusObj[iLoop].SetActiveRecursively(false);
            iLoop++;
        }
        iLoop = 0;
        while (iLoop < 3)
        {
            RaptorObj[iLoop].SetActiveRecursively(false);
            iLoop++;
        }
        iLoop = 0;
        while (iLoop < 1)
        {
            ZebraObj[iLoop].SetActiveRecursively(false);
            WildeBeastObj[iLoop].SetActiveRecursively(false);
            ElephantObj[iLoop].SetActiveRecursively(false);
            RhinoObj[iLoop].SetActiveRecursively(false);
            LionessObj[iLoop].SetActiveRecursively(false);
            ReedBuckObj[iLoop].SetActiveRecursively(false);
            GiraffeObj[iLoop].SetActiveRecursively(false);
            iLoop++;
        }
        OctopusWaterSplashMove.SetActiveRecursively(false);
        DilophosaurusWaterSplashMove.SetActiveRecursively(false);
        DilophosaurusWaterSplashStanding.SetActiveRecursively(false);
        TriceratopsWaterSplashMove.SetActiveRecursively(false);
        TriceratopsWaterSplashStanding.SetActiveRecursively(false);
        TRexWaterSplashMove.SetActiveRecursively(false);
        TRexWaterSplashStanding.SetActiveRecursively(false);
        SpinoWaterSplashMove.SetActiveRecursively(false);
        SpinoWaterSplashStanding.SetActiveRecursively(false);
        ParasaurolohusWaterSplashMove.SetActiveRecursively(false);
        ParasaurolohusWaterSplashStanding.SetActiveRecursively(false);
        iLoop = 0;
        while (iLoop < 3)
        {
            RaptorWaterSplashMove[iLoop].SetActiveRecursively(false);
            RaptorWaterSplashStanding[iLoop].SetActiveRecursively(false);
            iLoop++;
        }
        MammothWaterSplashMove.SetActiveRecursively(false);
        MammothWaterSplashStanding.SetActiveRecursively(false);
        MegalocerosWaterSplashMove.SetActiveRecursively(false);
        MegalocerosWaterSplashStanding.SetActiveRecursively(false);
        SabertoothWaterSplashMove.SetActiveRecursively(false);
        SabertoothWaterSplashStanding.SetActiveRecursively(false);
        WoolyRhinoWaterSplashMove.SetActiveRecursively(false);
        WoolyRhinoWaterSplashStanding.SetActiveRecursively(false);
        WildeBeastWaterSplashMove.SetActiveRecursively(false);
        WildeBeastWaterSplashStanding.SetActiveRecursively(false);
        GiraffeWaterSplashMove.SetActiveRecursively(false);
        GiraffeWaterSplashStanding.SetActiveRecursively(false);
        ReedBuckWaterSplashMove.SetActiveRecursively(false);
        ReedBuckWaterSplashStanding.SetActiveRecursively(false);
        ZebraWaterSplashMove.SetActiveRecursively(false);
        ZebraWaterSplashStanding.SetActiveRecursively(false);
        RhinoWaterSplashMove.SetActiveRecursively(false);
        RhinoWaterSplashStanding.SetActiveRecursively(false);
        LionWaterSplashMove.SetActiveRecursively(false);
        LionWaterSplashStanding.SetActiveRecursively(false);
        ElephantWaterSplashMove.SetActiveRecursively(false);
        ElephantWaterSplashStanding.SetActiveRecursively(false);
        // The bike and jeep splash effects are hidden here, though VarInit does not hide them.
        BikeRideWaterSplashMove.SetActiveRecursively(false);
        BikeRideWaterSplashStanding.SetActiveRecursively(false);
        JeepWaterSplashMove.SetActiveRecursively(false);
        JeepWaterSplashStanding.SetActiveRecursively(false);
        // With both cameras and the audio listener off, nothing from the game view is drawn or
        // heard while the menu is shown.
        OnScrnCamera.enabled = false;
        GameCamera.enabled = false;
        GameAudioListener.enabled = false;
        // The cursor is shown only on the PC and Mac builds, using the legacy Screen.showCursor
        // property.
        if (PCVersion || MacVersion)
            Screen.showCursor = true;
        // Set last, once all hiding is done.
        MenuScreen = true;
    }
}
