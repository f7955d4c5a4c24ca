/*
 * Sets up and drives part of the safari game's main loop MonoBehaviour. The constructor gives
 * tuning values their defaults and sizes the many per-object arrays that the rest of the class
 * indexes. Awake turns stored PlayerPrefs integers into platform and edition flags and copies the
 * true ones onto OurCar. XpAddon folds pending XP into the bar, levels up, and saves progress.
 * QuestEndCheck sums the remaining per-species quest counters and compares the sum with the
 * previous call's sum, which tells a single kill apart from a finished quest. In both cases it
 * drops the rifle scope view and toggles the quest scroll.
 */
using UnityEngine;

public partial class SafariIslandMainLoop : MonoBehaviour
{
    /// <summary>
    /// Runs when Unity creates the component. Any of these fields that Unity serializes are
    /// overwritten after construction by the values stored in the scene or prefab, so these are
    /// only defaults. Array lengths fixed here are hard capacities: an index at or past the length
    /// throws IndexOutOfRangeException wherever the arrays are used.
    /// </summary>
    public SafariIslandMainLoop()
    {
        // Distance and height of the follow camera behind the jeep, separate from the SmoothFollow
        // values set further down.
        SmoothFollowJeepHeight = 5f;
        SmoothFollowJeepDistance = 10f;
        // The reedbuck transform array has seven slots, while the reedbuck, wildebeest and zebra
        // object arrays and the other transform arrays have five each. Code that walks them in
        // parallel must keep its index below the shorter length.
        MapGCReedBuckTransform = new Transform[7];
        MapGCWildeBeastTransform = new Transform[5];
        MapGCZebraTransform = new Transform[5];
        MapGCReedBuckObj = new GameObject[5];
        MapGCWildeBeastObj = new GameObject[5];
        MapGCZebraObj = new GameObject[5];
        // Thirty-two float slots; any index 0 to 31 is valid.
        distances = new float[32];
        // Four rifle bullet icons. QuestEndCheck disables indices 1 to 3 and never touches index
        // 0.
        RifleBullet = new GUITexture[4];
        GunBulletsTexture = new Texture[8];
        SpinCountNosTexture = new Texture[6];
        QuestPlaceObj = new GameObject[5];
        QuestPlaceTrans = new Transform[5];
        // Forty-five used-flags per building type, the same length as ShackQuestPlaceObj/Trans and
        // SupplyTentQuestPlaceObj/Trans. This allows one flag per quest place index.
        QuestShackPlacePoUsed = new bool[45];
        QuestTentPlacePoUsed = new bool[45];
        AnimalQuestAlive = new bool[20];
        SmoothFollowDistance = 10f;
        SmoothFollowHeight = 5f;
        SmoothFollowHeightDamping = 2f;
        SmoothFollowRotationDamping = 3f;
        // Ground smoothing factor of 0.2.
        GrdSmooth = 0.2f;
        // Seventeen award slots.
        GetAwardsData = new int[17];
        // The gas-can and gun-clip pickup arrays all have seven entries, including GasCanTrans and
        // GunClipTrans. They line up by index: the active flag, the chosen number and the
        // tent-or-shack flag at index i all describe pickup i.
        PickUpGasCanActive = new bool[7];
        PickUpGunClipActive = new bool[7];
        PickUpGasCanActiveNo = new int[7];
        PickUpGunClipActiveNo = new int[7];
        PickUpGasCanIsTent = new bool[7];
        PickUpGunClipIsTent = new bool[7];
        // Fifty-five shack pickup flags match the 55-entry ShackCollapse gas-can and gun-clip
        // arrays. Seventy-seven tent flags match the 77-entry SupplyTent gas-can and gun-clip
        // arrays.
        ShackPickUpPoUsed = new bool[55];
        TentPickUpPoUsed = new bool[77];
        GasCanTrans = new Transform[7];
        GunClipTrans = new Transform[7];
        ShackQuestPlaceObj = new GameObject[45];
        ShackQuestPlaceTrans = new Transform[45];
        ShackCollapseGasCanObj = new GameObject[55];
        ShackCollapseGunClipObj = new GameObject[55];
        ShackCollapseGasCanTrans = new Transform[55];
        ShackCollapseGunClipTrans = new Transform[55];
        SupplyTentQuestPlaceObj = new GameObject[45];
        SupplyTentQuestPlaceTrans = new Transform[45];
        SupplyTentGasCanObj = new GameObject[77];
        SupplyTentGunClipObj = new GameObject[77];
        SupplyTentGasCanTrans = new Transform[77];
        SupplyTentGunClipTrans = new Transform[77];
        // Eleven slots for every shack and supply tent part, matching the eleven shack and tent
        // spawn transforms.
        ShackObj = new GameObject[11];
        ShackBarrelColObj = new GameObject[11];
        ShackBaseColObj = new GameObject[11];
        ShackBoxesColObj = new GameObject[11];
        ShackMainColObj = new GameObject[11];
        ShackPolLeftColObj = new GameObject[11];
        ShackPolRightColObj = new GameObject[11];
        ShackCollapseObj = new GameObject[11];
        ShackCollapseColObj = new GameObject[11];
        SupplyTentObj = new GameObject[11];
        SupplyTentLayer1Obj = new GameObject[11];
        SupplyTentLayer2Obj = new GameObject[11];
        SupplyTentRightColObj = new GameObject[11];
        SupplyTentLeftColObj = new GameObject[11];
        SupplyTentCollapseObj = new GameObject[11];
        SupplyCollapseRightColObj = new GameObject[11];
        SupplyCollapseLeftColObj = new GameObject[11];
        ShackSpawnTransfom = new Transform[11];
        TentSpawnTransfom = new Transform[11];
        // Spawn point capacities: 26 safari, 16 human and 27 crocodile positions.
        SafariSpawnTransform = new Transform[26];
        HumanSpawnTransform = new Transform[16];
        CrocSpawnTransform = new Transform[27];
        // Third-person camera defaults. The pivot and camera offsets are local Vector3 values, and
        // the vertical look angle is bounded between -80 and 80.
        frameRate = 30;
        deadZone = Vector2.zero;
        smoothingTime = 0.5f;
        pivotOffset = new Vector3(0.75f, 0.4f, 0f);
        camOffset = new Vector3(0f, 0.7f, -2.4f);
        closeOffset = new Vector3(0.35f, 1.7f, 0f);
        horizontalAimingSpeed = 270f;
        verticalAimingSpeed = 270f;
        maxVerticalAngle = 80f;
        minVerticalAngle = -80f;
        maxCamDist = 1;
        // Multiplier of 0.5 applied to walking.
        WalkMultiplier = 0.5f;
        ForwardVector = Vector3.forward;
        // Two engine rev sources. Every death and hoof sound array holds a single AudioSource at
        // index 0.
        JeepEngineRevSound = new AudioSource[2];
        WildeBeestDieSound = new AudioSource[1];
        ReedBuckDieSound = new AudioSource[1];
        ZebraDieSound = new AudioSource[1];
        ZebraHoofSound = new AudioSource[1];
        WildeBeastHoofSound = new AudioSource[1];
        ReedBuckHoofSound = new AudioSource[1];
        // One fade material per species; only index 0 exists.
        FadeMonkeyMaterial = new Material[1];
        FadeMeerkatMaterial = new Material[1];
        FadeElephantMaterial = new Material[1];
        FadeRhinoMaterial = new Material[1];
        FadeGiraffeMaterial = new Material[1];
        FadeLionessMaterial = new Material[1];
        FadeReedBuckMaterial = new Material[1];
        FadeZebraMaterial = new Material[1];
        FadeWildeBeastMaterial = new Material[1];
        // Twelve scarab slots. Every Scarab array below, except the mound and active-transform
        // arrays, is sized 12 and indexed by the same scarab number.
        ScarabObj = new GameObject[12];
        ScarabAnimation = new Animation[12];
        ScarabRenderer = new Renderer[12];
        ScarabDying = new bool[12];
        ScarabDead = new bool[12];
        ScarabFadeDead = new float[12];
        ScarabSpeed = new float[12];
        ScarabTransform = new Transform[12];
        ScarabLookAt = new Transform[12];
        ScarabFaceAssassin = new Transform[12];
        ScarabCurrentFocus = new float[12];
        ScarabFocusAmount = new float[12];
        ScarabMaxFocusAmount = new float[12];
        ScarabDirX = new float[12];
        // One hundred mound positions, and only four active-transform flags.
        ScarabMoundsTransform = new Transform[100];
        ScarabActiveTransform = new bool[4];
        ScarabPopingOut = new bool[12];
        ScarabPopUpHeight = new float[12];
        ScarabColObj = new GameObject[12];
        ScarabColTrans = new Transform[12];
        ScarabRigidbody = new Rigidbody[12];
        // Meerkat, monkey and the larger animals use length-1 arrays, so index 0 is the only valid
        // index for each of them.
        MeerkatAniState = new AnimationState[1];
        MeerkatObj = new GameObject[1];
        MeerkatBodyObj = new GameObject[1];
        MeerkatAnimation = new Animation[1];
        MeerkatRenderer = new Renderer[1];
        Meerkat = new Transform[1];
        MeerkatColTrans = new Transform[1];
        MeerkatColObj = new GameObject[1];
        MeerkatIdle = new bool[1];
        MeerkatDown = new bool[1];
        MeerkatUp = new bool[1];
        MeerkatDying = new bool[1];
        MeerkatDead = new bool[1];
        MeerkatFadeDead = new float[1];
        MeerkatSpawnChoice = new int[1];
        MeerkatAttackDist = new float[1];
        // Forty meerkat spawn points; monkeys get sixty.
        MeerkatSpawns = new Transform[40];
        MonkeyAniState = new AnimationState[1];
        MonkeyObj = new GameObject[1];
        MonkeyBodyObj = new GameObject[1];
        MonkeyAnimation = new Animation[1];
        MonkeyRenderer = new Renderer[1];
        Monkey = new Transform[1];
        MonkeyColTrans = new Transform[1];
        MonkeyColObj = new GameObject[1];
        MonkeyIdle = new bool[1];
        MonkeyDying = new bool[1];
        MonkeyDead = new bool[1];
        MonkeyFadeDead = new float[1];
        MonkeySpawnChoice = new int[1];
        MonkeySpawns = new Transform[60];
        ElephantAniState = new AnimationState[1];
        ElephantShadowTrans = new Transform[1];
        ElephantShadowObj = new GameObject[1];
        ElephantShadowRealObj = new GameObject[1];
        ElephantObj = new GameObject[1];
        ElephantBodyObj = new GameObject[1];
        ElephantAnimation = new Animation[1];
        ElephantRenderer = new Renderer[1];
        Elephant = new Transform[1];
        ElephantColTrans = new Transform[1];
        ElephantColObj = new GameObject[1];
        ElephantRigidbody = new Rigidbody[1];
        ElephantDying = new bool[1];
        ElephantDead = new bool[1];
        ElephantFadeDead = new float[1];
        ElephantSpeed = new float[1];
        ElephantHitCount = new int[1];
        ElephantWalk = new bool[1];
        ElephantRun = new bool[1];
        ElephantIdle = new bool[1];
        ElephantAttack = new bool[1];
        ElephantAttackDist = new float[1];
        ElephantIdleCount = new int[1];
        RhinoAniState = new AnimationState[1];
        RhinoShadowTrans = new Transform[1];
        RhinoShadowObj = new GameObject[1];
        RhinoShadowRealObj = new GameObject[1];
        RhinoObj = new GameObject[1];
        RhinoBodyObj = new GameObject[1];
        RhinoAnimation = new Animation[1];
        RhinoRenderer = new Renderer[1];
        Rhino = new Transform[1];
        RhinoColTrans = new Transform[1];
        RhinoColObj = new GameObject[1];
        RhinoRigidbody = new Rigidbody[1];
        RhinoDying = new bool[1];
        RhinoDead = new bool[1];
        RhinoFadeDead = new float[1];
        RhinoSpeed = new float[1];
        RhinoHitCount = new int[1];
        RhinoWalk = new bool[1];
        RhinoRun = new bool[1];
        RhinoIdle = new bool[1];
        RhinoAttack = new bool[1];
        RhinoAttackDist = new float[1];
        RhinoIdleCount = new int[1];
        GiraffeAniState = new AnimationState[1];
        GiraffeShadowTrans = new Transform[1];
        GiraffeShadowObj = new GameObject[1];
        GiraffeShadowRealObj = new GameObject[1];
        GiraffeObj = new GameObject[1];
        GiraffeBodyObj = new GameObject[1];
        GiraffeAnimation = new Animation[1];
        GiraffeRenderer = new Renderer[1];
        Giraffe = new Transform[1];
        GiraffeColTrans = new Transform[1];
        GiraffeColObj = new GameObject[1];
        GiraffeRigidbody = new Rigidbody[1];
        GiraffeDying = new bool[1];
        GiraffeDead = new bool[1];
        GiraffeFadeDead = new float[1];
        GiraffeSpeed = new float[1];
        GiraffeHitCount = new int[1];
        GiraffeWalk = new bool[1];
        GiraffeRun = new bool[1];
        GiraffeIdle = new bool[1];
        GiraffeAttack = new bool[1];
        GiraffeAttackDist = new float[1];
        GiraffeIdleCount = new int[1];
        LionessAniState = new AnimationState[1];
        LionessShadowTrans = new Transform[1];
        LionessShadowObj = new GameObject[1];
        LionessShadowRealObj = new GameObject[1];
        LionessObj = new GameObject[1];
        LionessBodyObj = new GameObject[1];
        LionessAnimation = new Animation[1];
        LionessRenderer = new Renderer[1];
        Lioness = new Transform[1];
        LionessColTrans = new Transform[1];
        LionessColObj = new GameObject[1];
        LionessRigidbody = new Rigidbody[1];
        LionessDying = new bool[1];
        LionessDead = new bool[1];
        LionessFadeDead = new float[1];
        LionessSpeed = new float[1];
        LionessHitCount = new int[1];
        LionessWalk = new bool[1];
        LionessRun = new bool[1];
        LionessIdle = new bool[1];
        LionessAttack = new bool[1];
        LionessAttackDist = new float[1];
        LionessIdleCount = new int[1];
        // Reedbuck, zebra and wildebeest each have a NavMeshAgent and a destination slot, plus
        // water-splash objects for moving and standing. The other large animals have none of these
        // in this constructor.
        ReedBuckNavAgent = new UnityEngine.NavMeshAgent[1];
        ReedBuckNavDestination = new Vector3[1];
        ReedBuckAniState = new AnimationState[1];
        ReedBuckShadowTrans = new Transform[1];
        ReedBuckShadowObj = new GameObject[1];
        ReedBuckShadowRealObj = new GameObject[1];
        ReedBuckObj = new GameObject[1];
        ReedBuckBodyObj = new GameObject[1];
        ReedBuckAnimation = new Animation[1];
        ReedBuckRenderer = new Renderer[1];
        ReedBuck = new Transform[1];
        ReedBuckColTrans = new Transform[1];
        ReedBuckColObj = new GameObject[1];
        ReedBuckRigidbody = new Rigidbody[1];
        ReedBuckDying = new bool[1];
        ReedBuckDead = new bool[1];
        ReedBuckFadeDead = new float[1];
        ReedBuckSpeed = new float[1];
        ReedBuckHitCount = new int[1];
        ReedBuckWalk = new bool[1];
        ReedBuckRun = new bool[1];
        ReedBuckIdle = new bool[1];
        ReedBuckAttack = new bool[1];
        ReedBuckAttackDist = new float[1];
        ReedBuckIdleCount = new int[1];
        ReedBuckWaterSplashMove = new GameObject[1];
        ReedBuckWaterSplashStanding = new GameObject[1];
        ReedBuckSplashMoveTransform = new Transform[1];
        ReedBuckSplashStandTransform = new Transform[1];
        ZebraNavAgent = new UnityEngine.NavMeshAgent[1];
        ZebraNavDestination = new Vector3[1];
        ZebraAniState = new AnimationState[1];
        ZebraShadowTrans = new Transform[1];
        ZebraShadowObj = new GameObject[1];
        ZebraShadowRealObj = new GameObject[1];
        ZebraObj = new GameObject[1];
        ZebraBodyObj = new GameObject[1];
        ZebraAnimation = new Animation[1];
        ZebraRenderer = new Renderer[1];
        Zebra = new Transform[1];
        ZebraColTrans = new Transform[1];
        ZebraColObj = new GameObject[1];
        ZebraRigidbody = new Rigidbody[1];
        ZebraDying = new bool[1];
        ZebraDead = new bool[1];
        ZebraFadeDead = new float[1];
        ZebraSpeed = new float[1];
        ZebraHitCount = new int[1];
        ZebraWalk = new bool[1];
        ZebraRun = new bool[1];
        ZebraIdle = new bool[1];
        ZebraAttack = new bool[1];
        ZebraAttackDist = new float[1];
        ZebraIdleCount = new int[1];
        ZebraWaterSplashMove = new GameObject[1];
        ZebraWaterSplashStanding = new GameObject[1];
        ZebraSplashMoveTransform = new Transform[1];
        ZebraSplashStandTransform = new Transform[1];
        WildeBeastNavAgent = new UnityEngine.NavMeshAgent[1];
        WildeBeastNavDestination = new Vector3[1];
        WildeBeastAniState = new AnimationState[1];
        WildeBeastShadowTrans = new Transform[1];
        WildeBeastShadowObj = new GameObject[1];
        WildeBeastShadowRealObj = new GameObject[1];
        WildeBeastObj = new GameObject[1];
        WildeBeastBodyObj = new GameObject[1];
        WildeBeastAnimation = new Animation[1];
        WildeBeastRenderer = new Renderer[1];
        WildeBeast = new Transform[1];
        WildeBeastColTrans = new Transform[1];
        WildeBeastColObj = new GameObject[1];
        WildeBeastRigidbody = new Rigidbody[1];
        WildeBeastDying = new bool[1];
        WildeBeastDead = new bool[1];
        WildeBeastFadeDead = new float[1];
        WildeBeastSpeed = new float[1];
        WildeBeastHitCount = new int[1];
        WildeBeastWalk = new bool[1];
        WildeBeastRun = new bool[1];
        WildeBeastIdle = new bool[1];
        WildeBeastAttack = new bool[1];
        WildeBeastAttackDist = new float[1];
        WildeBeastIdleCount = new int[1];
        WildeBeastWaterSplashMove = new GameObject[1];
        WildeBeastWaterSplashStanding = new GameObject[1];
        WildeBeastSplashMoveTransform = new Transform[1];
        WildeBeastSplashStandTransform = new Transform[1];
        // Twelve lock flags, the same count as the species counters that QuestEndCheck sums.
        QuestAnimalLocked = new bool[12];
        // Three quest tiers per species. The kill counts inside these strings are display text
        // only, and nothing here links them to the QuestXxxNo counters.
        QuestReedBuck_1TextStr = "Kill 1 Reedbuck";
        QuestReedBuck_2TextStr = "Kill 3 Reedbuck";
        QuestReedBuck_3TextStr = "Kill 5 Reedbuck";
        QuestZebra_1TextStr = "Kill 1 Zebra";
        QuestZebra_2TextStr = "Kill 5 Zebra";
        QuestZebra_3TextStr = "Kill 7 Zebra";
        QuestWildeBeast_1TextStr = "Kill 1 Wildebeest";
        QuestWildeBeast_2TextStr = "Kill 3 Wildebeest";
        QuestWildeBeast_3TextStr = "Kill 6 Wildebeest";
        QuestGiraffe_1TextStr = "Kill 1 Giraffe";
        QuestGiraffe_2TextStr = "Kill 3 Giraffe";
        QuestGiraffe_3TextStr = "Kill 5 Giraffe";
        QuestElephant_1TextStr = "Kill 1 Elephant";
        QuestElephant_2TextStr = "Kill 3 Elephant";
        QuestElephant_3TextStr = "Kill 6 Elephant";
        QuestCrocodile_1TextStr = "Kill 2 Crocodile";
        QuestCrocodile_2TextStr = "Kill 4 Crocodile";
        QuestCrocodile_3TextStr = "Kill 7 Crocodile";
        QuestLion_1TextStr = "Kill 1 Lion";
        QuestLion_2TextStr = "Kill 3 Lion";
        QuestLion_3TextStr = "Kill 5 Lion";
        QuestMonkey_1TextStr = "Kill 1 Monkey";
        QuestMonkey_2TextStr = "Kill 4 Monkey";
        QuestMonkey_3TextStr = "Kill 8 Monkey";
        QuestMeerkat_1TextStr = "Kill 1 Meerkat";
        QuestMeerkat_2TextStr = "Kill 2 Meerkat";
        QuestMeerkat_3TextStr = "Kill 4 Meerkat";
        QuestLioness_1TextStr = "Kill 1 Lioness";
        QuestLioness_2TextStr = "Kill 3 Lioness";
        QuestLioness_3TextStr = "Kill 5 Lioness";
        QuestRhino_1TextStr = "Kill 2 Rhino";
        QuestRhino_2TextStr = "Kill 3 Rhino";
        QuestRhino_3TextStr = "Kill 6 Rhino";
        QuestScarabs_1TextStr = "Kill 8 Scarabs";
        QuestScarabs_2TextStr = "Kill 15 Scarabs";
        QuestScarabs_3TextStr = "Kill 25 Scarabs";
        QuestCompleteTextStr = "!!Quest Complete!!";
        // Story quest texts. The \n sequences break each one into several display lines.
        Quest_1_TextStr = "Kill 1 Reedbuck\nHint - Use Map\nCompass Activates";
        Quest_2_TextStr = "Buy 1 Lion\nUse Upgrades Shop\nin Main Menu";
        Quest_3_TextStr = "Kill 1 Lion";
        Quest_4_TextStr = "Buy Motorbike\nUse Upgrades Shop\nin Main Menu";
        Quest_5_TextStr = "Find Motorbike\nUse Map\nArrow on Compass";
    }

    /// <summary>
    /// Unity calls Awake once, before Start. The weapon controller's GameStartSkipFire flag is
    /// raised first. Each version flag is then read from PlayerPrefs, with PrefAmount serving as a
    /// reused scratch value.
    /// </summary>
    public virtual void Awake()
    {
        OurWeaponStateController.GameStartSkipFire = true;
        // PlayerPrefs.GetInt returns 0 for a missing key, so on a first run every flag below reads
        // false.
        PrefAmount = PlayerPrefs.GetInt("ArcadePlay");
        if (PrefAmount == 1)
        {
            ArcadePlay = true;
        }
        else
        {
            ArcadePlay = false;
        }
        // A flag becomes true only when the stored value is exactly 1. Any other number, such as 2
        // or -1, gives false.
        PrefAmount = PlayerPrefs.GetInt("IpadVersion");
        if (PrefAmount == 1) IpadVersion = true; else IpadVersion = false;
        PrefAmount = PlayerPrefs.GetInt("IphoneVersion");
        if (PrefAmount == 1) IphoneVersion = true; else IphoneVersion = false;
        PrefAmount = PlayerPrefs.GetInt("FreeVersion");
        if (PrefAmount == 1) FreeVersion = true; else FreeVersion = false;
        PrefAmount = PlayerPrefs.GetInt("PCVersion");
        if (PrefAmount == 1) PCVersion = true; else PCVersion = false;
        PrefAmount = PlayerPrefs.GetInt("PCFreeVersion");
        if (PrefAmount == 1) PCFreeVersion = true; else PCFreeVersion = false;
        PrefAmount = PlayerPrefs.GetInt("MacVersion");
        if (PrefAmount == 1) MacVersion = true; else MacVersion = false;
        PrefAmount = PlayerPrefs.GetInt("MacFreeVersion");
        if (PrefAmount == 1) MacFreeVersion = true; else MacFreeVersion = false;
        PrefAmount = PlayerPrefs.GetInt("AndroidVersion");
        if (PrefAmount == 1) AndroidVersion = true; else AndroidVersion = false;
        PrefAmount = PlayerPrefs.GetInt("AndroidFreeVersion");
        if (PrefAmount == 1) AndroidFreeVersion = true; else AndroidFreeVersion = false;
        PrefAmount = PlayerPrefs.GetInt("IosVersion");
        if (PrefAmount == 1) IosVersion = true; else IosVersion = false;
        PrefAmount = PlayerPrefs.GetInt("IosFreeVersion");
        if (PrefAmount == 1) IosFreeVersion = true; else IosFreeVersion = false;
        PrefAmount = PlayerPrefs.GetInt("IphoneFreeVersion");
        if (PrefAmount == 1) IphoneFreeVersion = true; else IphoneFreeVersion = false;
        PrefAmount = PlayerPrefs.GetInt("IphoneHDVersion");
        if (PrefAmount == 1) IphoneHDVersion = true; else IphoneHDVersion = false;
        PrefAmount = PlayerPrefs.GetInt("IpadFreeVersion");
        if (PrefAmount == 1) IpadFreeVersion = true; else IpadFreeVersion = false;
        PrefAmount = PlayerPrefs.GetInt("InFullGameAd");
        if (PrefAmount == 1) InFullGameAd = true; else InFullGameAd = false;
        PrefAmount = PlayerPrefs.GetInt("HighestVersion");
        if (PrefAmount == 1) HighestVersion = true; else HighestVersion = false;
        // Either Apple device flag forces IosVersion true, even when the IosVersion key was stored
        // as 0.
        if (IpadVersion || IphoneVersion)
        {
            IosVersion = true;
        }
        // Only true flags are copied to OurCar. A false flag here leaves whatever OurCar already
        // holds unchanged.
        if (IpadVersion)
        {
            OurCar.IpadVersion = true;
        }
        if (IphoneVersion)
        {
            OurCar.IphoneVersion = true;
        }
        if (FreeVersion)
        {
            OurCar.FreeVersion = true;
        }
        if (PCVersion)
        {
            OurCar.PCVersion = true;
        }
        if (PCFreeVersion)
        {
            OurCar.PCFreeVersion = true;
        }
        if (MacVersion)
        {
            OurCar.MacVersion = true;
        }
        if (MacFreeVersion)
        {
            OurCar.MacFreeVersion = true;
        }
        if (AndroidVersion)
        {
            OurCar.AndroidVersion = true;
        }
        if (AndroidFreeVersion)
        {
            OurCar.AndroidFreeVersion = true;
        }
        if (IpadVersion || IphoneVersion)
        {
            IosVersion = true;
        }
        // ArcadePlay is assigned true last, so it is true after Awake whatever the ArcadePlay
        // preference held.
        ArcadePlay = true;
    }

    /// <summary>
    /// Adds the pending XpAddValue to the float bar, then truncates it into XPBarNo. Example: a bar
    /// at 40.0 with 7.5 pending becomes 47.5, and XPBarNo shows 47. XpAddValue is cleared at the
    /// end, so each pending amount is applied only once.
    /// </summary>
    public virtual void XpAddon()
    {
        XPBarFloatNo += XpAddValue;
        XPBarNo = (int)XPBarFloatNo;
        // At 100 or more the bar restarts at 0 and any surplus is not carried over. Example: 95 +
        // 10 = 105 gives level +1 and a bar of 0. A single call raises the level by one at most,
        // however large XpAddValue is.
        if (XPBarNo >= 100)
        {
            XPBarNo -= 100;
            XPBarNo = 0;
            XPBarFloatNo = 0f;
            XPLevelNo++;
            // Each level-up also grants one Sunga. Both the Sunga total and the new level are
            // written to PlayerPrefs right away.
            SungaAmount++;
            PlayerPrefs.SetInt("SungaAmount", SungaAmount);
            // The "f0" format prints the level with no decimals.
            QuestStoryLevelText.text = "Level " + XPLevelNo.ToString("f0");
            PlayerPrefs.SetInt("Level", XPLevelNo);
            ScrollQuestCompleteSound.Play();
        }
        // The bar value is saved on every call, not only on level-up.
        PlayerPrefs.SetInt("XPBarNoAmount", XPBarNo);
        // The gauge width in pixels equals XPBarNo, so it ranges from 0 to 99 while x, y and
        // height keep their current values.
        XPGaugeImage.pixelInset = new Rect(XPGaugeImage.pixelInset.x, XPGaugeImage.pixelInset.y,
            XPBarNo, XPGaugeImage.pixelInset.height);
        XPTextImage.text = XPBarNo.ToString("f0") + "%";

        XpAddValue = 0;
    }

    /// <summary>
    /// Stores the previous total in AnimalsOldAliveNo, then rebuilds QuestAnimalsCount from the
    /// twelve species counters. Example: a previous total of 3 and counters now summing to 2 take
    /// the kill branch. A sum of 0 on a quest not yet complete takes the completion branch. A sum
    /// that stays the same or rises does nothing.
    /// </summary>
    public virtual void QuestEndCheck()
    {
        AnimalsOldAliveNo = QuestAnimalsCount;
        QuestAnimalsCount = 0;
        QuestAnimalsCount += QuestCrocodileNo;
        QuestAnimalsCount += QuestLionessNo;
        QuestAnimalsCount += QuestElephantNo;
        QuestAnimalsCount += QuestLionNo;
        QuestAnimalsCount += QuestGiraffeNo;
        QuestAnimalsCount += QuestZebraNo;
        QuestAnimalsCount += QuestWildeBeestNo;
        QuestAnimalsCount += QuestReedBuckNo;
        QuestAnimalsCount += QuestRhinoNo;
        QuestAnimalsCount += QuestScarabsNo;
        QuestAnimalsCount += QuestMeerkatNo;
        QuestAnimalsCount += QuestMonkeyNo;
        // The QuestComplete guard stops the reward from being granted again on later calls while
        // the counters stay at 0.
        if (QuestAnimalsCount == 0 && !QuestComplete)
        {
            // Quest XP goes straight into XPBarFloatNo rather than XpAddValue. The number of
            // scrolls then depends on level: below 10 gives 5, 10 to 19 gives 3, 20 to 49 gives 2,
            // and 50 or more gives 1. This value is set before QuestNewScrolls runs.
            XPBarFloatNo += QuestXpValueNo;
            if (XPLevelNo < 10)
            {
                QuestFindScrollsAmount = 5;
            }
            else if (XPLevelNo < 20)
            {
                QuestFindScrollsAmount = 3;
            }
            else if (XPLevelNo < 50)
            {
                QuestFindScrollsAmount = 2;
            }
            else
            {
                QuestFindScrollsAmount = 1;
            }
            QuestNewScrolls();
            ScrollQuestCompleteSound.Play();
            // When the rifle camera is active, the current zoom is remembered in ZoomOldLength and
            // the field of view returns to 60. The scope, sight, zoom markers and bullet icons 1
            // to 3 are hidden so the quest scroll is not drawn under the scope. GunAimWasOn
            // records that aiming was on.
            if (InJeepRifleCam)
            {
                GunAimWasOn = true;
                ZoomOldLength = ZoomLength;
                GameCamera.fieldOfView = 60;
                ZoomScopeImage.enabled = false;
                GunSightImage.enabled = false;
                ZoomMarkerRightImage.enabled = false;
                ZoomMarkerLeftImage.enabled = false;
                RifleBullet[1].enabled = false;
                RifleBullet[2].enabled = false;
                RifleBullet[3].enabled = false;
            }
            if (InJeepRifleCam)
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
            // If the scroll is hidden it is opened. If it is already showing it is closed and
            // ScrollQuestCloseReopen is raised.
            if (!ScrollQuestShow)
            {
                SetUpQuestOpen();
            }
            else
            {
                SetUpQuestClose();
                ScrollQuestCloseReopen = true;
            }
            // Set last, after the scroll handling, so that only later calls see the quest as
            // finished.
            QuestComplete = true;
        }
        else if (QuestAnimalsCount < AnimalsOldAliveNo)
        {
            // Counts the kill for the quest text. The completion branch does not increment this
            // counter.
            QuestTextKilledGotNo++;
            if (InJeepRifleCam)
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
            if (!ScrollQuestShow)
            {
                SetUpQuestOpen();
            }
            else
            {
                SetUpQuestClose();
                ScrollQuestCloseReopen = true;
            }
        }
    }

    /// <summary>
    /// These application lifecycle hooks are empty here. They are virtual, so a subclass can
    /// override them.
    /// </summary>
    public virtual void OnApplicationPause()
    {
    }

    public virtual void OnApplicationQuit()
    {
    }
}
