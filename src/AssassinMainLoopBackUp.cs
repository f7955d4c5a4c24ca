/*
 * Declares one Unity component whose body is made up only of fields. They hold references to scene
 * objects, cameras, NavMeshAgents, audio sources, legacy GUI textures and texts, materials and
 * layer masks, plus counters, flags, distances and display strings. No methods are defined, so the
 * class holds state and sets no order of calls of its own. Most fields are public and of types
 * Unity serializes, so they appear in the Inspector, and each object reference must be wired there
 * by hand. Animal state is kept as one group of same-prefixed arrays per species, so one animal's
 * data is spread across many arrays.
 */
using UnityEngine;

[System.Serializable]
public partial class AssassinMainLoopBackUp : MonoBehaviour {

// Safari Animals Navigation
public NavMeshAgent ElephantNavAgent;
/// <summary>
/// Each navigation entry pairs a NavMeshAgent with a Vector3 destination. A Vector3 field never set
/// in the Inspector holds (0, 0, 0), the world origin. An unassigned destination therefore names a
/// real point rather than "no destination", and a reader cannot tell an unset value from a
/// deliberate target at the origin.
/// </summary>
public Vector3 ElephantNavDestination;
public NavMeshAgent GiraffeNavAgent;
public Vector3 GiraffeNavDestination;
public NavMeshAgent RhinoNavAgent;
public Vector3 RhinoNavDestination;
public NavMeshAgent ReedBuckNavAgent;
public Vector3 ReedBuckNavDestination;
public NavMeshAgent ZebraNavAgent;
public Vector3 ZebraNavDestination;
public NavMeshAgent WildeBeastNavAgent;
public Vector3 WildeBeastNavDestination;
public NavMeshAgent LionessNavAgent;
public Vector3 LionessNavDestination;
// Game Versions
public bool ArcadePlay;
/// <summary>
/// The platform and edition flags are independent bools that all start false. Nothing here makes
/// them mutually exclusive, so the Inspector lets several be ticked at once. Code that branches on
/// them must decide which flag wins when more than one is true.
/// </summary>
public bool IpadVersion;
public bool IphoneVersion;
public bool FreeVersion;
public bool PCVersion;
public bool PCFreeVersion;
public bool MacVersion;
public bool MacFreeVersion;
public bool AndroidVersion;
public bool AndroidFreeVersion;
public bool IosVersion;
public bool IosFreeVersion;
public bool IphoneFreeVersion;
public bool IphoneHDVersion;
public bool IpadFreeVersion;
public bool InFullGameAd;
public bool HighestVersion;
// Draw Distances
public float BackgroundMaxDistance;
/// <summary>
/// The four draw-distance floats have no initializers, so they start at 0 on a newly added
/// component. No ordering between background, far, middle and close is enforced here, so an
/// Inspector value can put Close beyond Far.
/// </summary>
public float FarMaxDistance;
public float MiddleMaxDistance;
public float CloseMaxDistance;
/// <summary>
/// Its size is set in the Inspector, not here. Indexing past Length throws
/// IndexOutOfRangeException, so code that expects a fixed number of distances depends on the
/// Inspector size matching it.
/// </summary>
public float[] distances;
public GUIText FPTestText;
public Transform ResetRotationTransform;
// Equipment
public bool EquipmentChecked;
public int EquipmentCheckCount;
public int EquipmentPrefAmount;
public int PrefAmount;
public int SungaAmount;
// Rifle Bullet
public bool RifleBulletFire;
public GameObject RifleBulletObj;
public Transform RifleBulletTransform;
public GameObject RifleBullet12Obj;
public GameObject RifleBullet60Obj;
public float BulletSpeed;
public float BulletDistance;
public float BulletHeight;
public float BulletCamFieldView;
public float BulletCamViewAm;
public Camera RifleBulletCamera;
public float BulletDetectDistance;
public bool BulletHitSomething;
public int BulletHitWait;
// Zoom
public GUITexture ZoomIcon128Image;
public GUITexture RifleBulletButtonImage;
public GUITexture ZoomInOut128Image;
public GUITexture ZoomInButtonImage;
public GUITexture ZoomOutButtonImage;
public GUITexture ZoomScopeImage;
public GUITexture ZoomMarkerRightImage;
public GUITexture ZoomMarkerLeftImage;
/// <summary>
/// An array of GUI textures sized in the Inspector. It is separate from the GunBulletsTexture array
/// and the single GunBulletsImage below, and nothing here ties their lengths together.
/// </summary>
public GUITexture[] RifleBullet;
public Texture ZoomScopeTexture;
public GUITexture GunBulletsImage;
public Texture[] GunBulletsTexture;
/// <summary>
/// The three held-down flags start false and are independent bools. "In-out", "in" and "out" can
/// all be true at the same moment unless the code that sets one clears the others.
/// </summary>
public bool ZoomInOutHeldDown;
public bool ZoomInHeldDown;
public bool ZoomOutHeldDown;
// Hints
public bool HintMapPress;
public bool HintWalkSlow;
public bool HintFirstScare;
public bool HintShoot;
/// <summary>
/// Color is a struct, so a Color field not set in the Inspector is (0, 0, 0, 0): black with zero
/// alpha, fully transparent. Both gun colours start that way, as do the two radar colours and
/// ScrollQuestFontColour further down.
/// </summary>
public Color GunNormalColour;
public Color GunFlashColour;
public int HintMapCount;
public int HintGunCount;
// Health And XP
public GUITexture HealthBarImage;
public GUITexture HealthGaugeImage;
public int HealthBarNo;
public GUITexture XPBarImage;
public GUITexture XPGaugeImage;
public GUIText XPTextImage;
public int XPBarNo;
/// <summary>
/// XPBarNo is an int while XPBarFloatNo and XpAddValue are floats, so whole and fractional
/// experience values sit in separate fields. Putting a float into the int needs an explicit cast,
/// which in C# truncates toward zero; for example, 7.9 becomes 7 and -7.9 becomes -7.
/// </summary>
public float XPBarFloatNo;
public float XpAddValue;
public int XPLevelNo;
public bool SpearOn;
// Our Jeep
public GameObject JeepObj;
public GameObject JeepOnObj;
/// <summary>
/// JeepOn starts true, as do AssassinOutofJeep and AssassinOnBike below, while BikeOn, HorseOn and
/// OctopusOn start false. Initializers like these only reach a freshly added component; once the
/// component is saved in a scene, the stored values are loaded instead.
/// </summary>
public bool JeepOn = true;

public GameObject JeepRifleObj;
public Animation JeepRifle;
public GameObject JeepEnterCounterObj;
public Transform JeepEnterCounterTrans;
public Renderer JeepEnterCounterRenderer;
public int JeepEnterCounterNo;
public int JeepEnterCounterWait;
public Texture[] SpinCountNosTexture;
public Transform JeepStartTransform;
public bool AssassinOutofJeep = true;
//Jeep Drive Bits
public float JeepSteer;
public Animation JeepDoorAnimation;
public Transform JeepTrans;
public Transform JeepAssassinExitTrans;

public bool JeepExit;
public GameObject JeepRealShadowObj;
public Transform JeepAssassinTrans;
public Transform JeepWheelsGroundTrans;
public bool JeepGrounded;
public GameObject JeepTyreLeftMark;
public GameObject JeepTyreRightMark;
public TrailRenderer JeepTyreMarkLeftRenderer;
public TrailRenderer JeepTyreMarkRightRenderer;
public GameObject JeepSmokeObj;
public Rigidbody JeepRigidBody;
public Transform JeepShadowTrans;
public bool JeepCutSceneOn;
//Loads water splash gameobjects
public GameObject JeepWaterSplashMove;
public GameObject JeepWaterSplashStanding;
public Transform JeepSplashMoveTransform;
public Transform JeepSplashStandTransform;
public Transform JeepWaterDetectTrans;
//Jeep Rifle Bits
public int JeepRifleBulletsNo = 30;
/// <summary>
/// JeepRifleBulletsNo, just above, starts at 30. It is a separate int from GunClipNo (10) and
/// GunBulletsNo (0) further down, so the jeep weapon and the hand weapon keep independent
/// ammunition counts that must each be updated on their own.
/// </summary>
public bool JeepRifleReload;
// Quest Places
public bool QuestPlacesOn;
public GameObject[] QuestPlaceObj;
/// <summary>
/// QuestPlaceObj and QuestPlaceTrans are separate arrays sized in the Inspector. Pairing element i
/// of one with element i of the other works only if both are given the same length and order there.
/// </summary>
public Transform[] QuestPlaceTrans;
/// <summary>
/// A bool array starts with every element false. These two quest "used" arrays are distinct from
/// ShackPickUpPoUsed and TentPickUpPoUsed further down, which are created with nine and seven
/// elements.
/// </summary>
public bool[] QuestShackPlacePoUsed;
public bool[] QuestTentPlacePoUsed;
public int QuestFindScrollsAmount;
// Baby dinosaurs
public GameObject[] CageAnimalObj;
/// <summary>
/// The cage data is split across twelve arrays, from CageAnimalObj to CageMedicalOn, and nothing
/// here links their lengths. Code that walks them with one shared index depends on all twelve being
/// sized alike in the Inspector.
/// </summary>
public Animation[] CageAnimalAnimation;
public GameObject[] CageFeedObj;
public GameObject[] CageMedicalObj;
public GameObject[] CageShadowRealObj;
public Transform[] CageShadowTrans;
public GameObject[] CageShadowObj;
public Transform[] CageFeedTrans;
public Transform[] CageMedicalTrans;
public bool[] CageAnimalOn;
public bool[] CageFeedOn;
public bool[] CageMedicalOn;
public Transform CageSquareTrans;
public Transform CageSquareFeedTrans;
//Safari Hours Animals Variables
public bool AssassinCanMountHorse;
/// <summary>
/// A float that starts at 0. Until it is first written, any comparison of it against a range treats
/// the horse as being at zero distance.
/// </summary>
public float DistanceToHorse;
public Transform HorseGroundLeftTrans;
public Transform HorseGroundRightTrans;
public Transform HorseBackMountTrans;
public Transform HorseLeftMountTrans;
public Transform HorseRightMountTrans;
/// <summary>
/// This flag, BikeMountCutSceneOn and JeepCutSceneOn are three separate bools, all false at start.
/// Nothing here stops two of them being true together.
/// </summary>
public bool HorseMountCutSceneOn;
//Octopus Variables
public GameObject AssassinOctopusDie;
public Transform AssassinOctopusDieTrans;
public Transform AssassinOctopusDingTrans;
public Vector3 angles;
/// <summary>
/// Quaternion is a struct, so an unassigned Quaternion field is (0, 0, 0, 0), not
/// Quaternion.identity, which is (0, 0, 0, 1). A zero quaternion is not a unit rotation. The same
/// holds for GrdTilt, aimRotation, camYRotation and alignCorrection below.
/// </summary>
public Quaternion rotation;
/* Used For First Person Camera Aiming */
public Transform FireAimTargetTrans;
public Transform FireSubAimTargetTrans;
public Transform FireAssAimTargetTrans;
/// <summary>
/// NearMissDistance has no initializer and starts at 0, so a non-zero distance must come from the
/// Inspector or from code.
/// </summary>
public float NearMissDistance;
public int QuestAnimalsCount;
public bool QuestComplete;
public int QuestTime3MinsCount;
public int QuestTimeCount;
/* Used For Gun Ads */
public bool GunAimWasOn;
public Renderer muzzleFlash;
/// <summary>
/// A bool array sized in the Inspector, with every element false at start. Its length is not tied
/// to QuestAnimalsCount just above.
/// </summary>
public bool[]	AnimalQuestAlive;
//Camera - Assign target for the camera to follow.
public Transform SmoothFollowJeepTarget;
public Transform SmoothFollowBikeTarget;
public Transform SmoothFollowCameraTransform;
//Camera - Distance of camera focus point from target
public float SmoothFollowJeepHeight = 1.5f;
/// <summary>
/// With these defaults, the jeep follow uses a distance of 14 and a height of 1.5. The general
/// follow values below are a distance of 10 and a height of 8, so the jeep values give a farther,
/// lower view than the others.
/// </summary>
public float SmoothFollowJeepDistance = 14.0f;
public float SmoothFollowDistance = 10.0f;
//Camera - Height of the camera from the target
public float SmoothFollowHeight = 8.0f;
/// <summary>
/// The height damping default of 5 is two and a half times the rotation damping default of 2. Both
/// are plain floats with no range limits here.
/// </summary>
public float SmoothFollowHeightDamping = 5.0f;
public float SmoothFollowRotationDamping = 2.0f;
/* Variables used for Player aligment to ground level */
public Transform TmpTrans;
/// <summary>
/// Like rotation above, GrdTilt starts as the zero quaternion until it is assigned.
/// </summary>
public Quaternion GrdTilt;
public float GrdSmooth = 5;
public float x=0.0f;
public float y=6.0f;
// Bools
public bool HitAhead;
public int[] GetAwardsData;
/// <summary>
/// A LayerMask is a 32-bit mask over Unity's 32 layers, where layer n is selected when bit n is
/// set. For example, selecting layers 0 and 8 gives 1 + 256 = 257. Each mask in this group is set
/// independently in the Inspector.
/// </summary>
public LayerMask CollisionLayerMask; 
public LayerMask TerrainLayerMask; 
public LayerMask AnimalHitLayerMask;
public LayerMask GunFireLayerMask;
public LayerMask BikeHitLayerMask;
/// <summary>
/// OurJCar and OurJControlledCar are both JCar references. They may point at the same component or
/// at different ones, and assigning one does not change the other.
/// </summary>
public JCar OurJCar;
/// <summary>
/// OurJBike and OurJControlledBike are likewise two independent JBike references.
/// </summary>
public JBike OurJBike;
public JCar OurJControlledCar;
public JBike OurJControlledBike; 
public LegController OurLegController;
public AlignmentTracker OurAlignmentTracker;
public LegAnimator OurLegAnimator;
/// <summary>
/// OurCharacterController and the controller field near the aiming settings are both
/// CharacterController references. They may name the same component, but each has to be assigned on
/// its own.
/// </summary>
public CharacterController OurCharacterController;
public CharacterMotor OurCharacterMotor;
public NormalCharacterMotor OurNormalCharacterMotor;
//Controls the targeting of the 3D look at
public HeadLookController OurHeadLookController;
//Controls the 3D weapons states
public WeaponStateController OurWeaponStateController;
public ArmIK OurArmIK;
public ExecutionOrderController OurExecutionOrderController;
public GunAimer OurGunAimer;
/// <summary>
/// OurRagdollInstantiator and OurBikeRagdollInstantiator share a type but are separate references,
/// each wired separately.
/// </summary>
public RagdollInstantiator OurRagdollInstantiator;
public RagdollInstantiator OurBikeRagdollInstantiator;
public GameObject OurLoadingScriptObj;
public GameObject OurMenuScriptObj;
//Loads water splash gameobjects
public GameObject WaterSplashMove;
public GameObject WaterSplashStanding;
/// <summary>
/// A LayerMask left at 0 selects no layers. A Physics raycast given such a mask hits nothing, so an
/// unset WaterSplashLayerMask or WaterAffectedLayers silently finds no water.
/// </summary>
public LayerMask WaterSplashLayerMask;
public Transform WaterDetectTransform;
/// <summary>
/// WaterDetectTransform and WaterDetectStartTransform are two separate references. The jeep, bike
/// and the animal species each keep their own water-detect and splash transforms further down.
/// </summary>
public Transform WaterDetectStartTransform;
public Transform WaterSplashMoveTransform;
public Transform WaterSplashStandTransform;
public LayerMask WaterAffectedLayers;
//Reset Scroll
public Texture ScrollPauseTex;
public Texture ScrollPlainTex;
public Renderer ScrollRenderer;
/// <summary>
/// With ScrollMaxTouch at 350, these defaults bound a band 200 units wide (350 - 150). As ints they
/// hold whole numbers only; compared with float touch coordinates, they are promoted to float.
/// </summary>
public int ScrollMinTouch = 150;
public int ScrollMaxTouch = 350;
public int ScrollYTouch = 80;
public bool ScrollOpen;
public bool ScrollClose;
/// <summary>
/// An int that starts at 0, kept apart from the ScrollOpen and ScrollClose bools just above.
/// </summary>
public int ScrollOpenTime;
//Reset Scroll
public bool ScrollIntoQuest;
public bool ScrollQuestShow;
/// <summary>
/// Each scroll (quest, pause, map) has its own Show, Open and Close bools, all false at start. Only
/// the quest scroll adds ScrollIntoQuest and ScrollQuestCloseReopen. Nothing here prevents Open and
/// Close from being true at the same time.
/// </summary>
public bool ScrollQuestOpen; 
public bool ScrollQuestClose; 
public bool ScrollQuestCloseReopen;
public GameObject ScrollQuestObj;
public Animation ScrollQuestAnimation; 
public Transform ScrollQuestTransform;
/// <summary>
/// The quest scroll has two AudioSources, one general and one for completion. Each must be wired to
/// a component for playback to work.
/// </summary>
public AudioSource ScrollQuestSound; 
public AudioSource ScrollQuestCompleteSound; 
public Color ScrollQuestFontColour;
//Reset Scroll
public bool ScrollPauseShow;
public bool ScrollPauseOpen;
public bool ScrollPauseClose;
public GameObject ScrollPauseObj;
public Animation ScrollPauseAnimation; 
public Transform ScrollPauseTransform; 
public AudioSource ScrollPauseHoverSound; 
//Reset Scroll
public bool ScrollMapShow;
public bool ScrollMapOpen;
public bool ScrollMapClose;
public GameObject ScrollMapObj;
public Animation ScrollMapAnimation; 
public Transform ScrollMapTransform; 
// Used for Internal Radar 3D Rotation
public Transform RadarTransform;
public Transform RadarNorthTrans;
public Transform NorthTrans;
public Transform RadarLookAtTransform;
/// <summary>
/// CameraRadarTransform, RadarLookAtTransform and RadarHuntTransform are independent references.
/// Nothing here derives one from another.
/// </summary>
public Transform CameraRadarTransform;
public Transform RadarHuntTransform;
//New Radar 3D Transform
public GameObject RadarObj;
public Camera RadarCamera;
public GameObject RadarPointObj;
public GameObject RadarMapObj;
public GameObject RadarOccluderObj;
public GameObject RadarArrowObj;
public Color RadarNormalColour;
public Color RadarFlashColour;
public Renderer RadarRenderer;
public Material RadarMaterial;
// Used for Snow Material Replacement
public GameObject SnowObj;
public Transform SnowCentreTransform;
// Used For The Players Weapon Touch Controls
public bool AssassinCanRun = true;
/// <summary>
/// AssassinDie starts false, while AssassinCanRun above starts true.
/// </summary>
public bool AssassinDie;
public Transform AssassinManTransform;
public Transform AssassinTransform;
public GameObject AssassinObj;
public Transform AssassinResetAimTransform;
public Animation AssassinBikeAnimation;
public Transform AssassinBikeTransform;
public Transform AssassinBikeShadowTransform;
public GameObject AssasssinRealShadow;
public Transform AssassinShadowTransform;
public bool AssassinSomersaultLand;
public bool AssassinSomersault;
public bool AssassinFalling;
public bool AssassinDismounting;
public bool AssassinDismountHitGround;
public bool AssassinOnBike = true;
/// <summary>
/// Explicitly set to false, which is already a bool's default. The somersault, falling and dismount
/// flags above also start false without an initializer.
/// </summary>
public bool AssassinFallingGreatHeight = false;
// Used For Third Person Automatic Smoothing Follow System
public float AssassinSmoothFollowDistance = 4.0f;
/// <summary>
/// The default AssassinDistance of 4.2 is 0.2 more than AssassinSmoothFollowDistance's 4.0. The two
/// are separate fields, so changing one leaves the other as it was.
/// </summary>
public float AssassinDistance = 4.2f;
/// <summary>
/// A float with a default of 25, set on a fresh component and replaced by whatever value a saved
/// scene holds.
/// </summary>
public float AssassinOverallSpeed = 25;
// Assassin On Bike
public GameObject AssasssinBikeRealShadow;
// Assassin Repsawn on kill point
public Transform AssassinKillTransform;
//Water
public GameObject AssassinSubObj;
public Animation AssassinSubAnimation;
public Transform AssassinSubTransform;
public GameObject AssassinSubRealShadowObj;
public GameObject AssassinSubBikeShadowObj;
public Transform AssassinSubRealShadTrans;
public Transform AssassinSubBikeShadTrans;
public GameObject AssassinSubSpearObj;
public GameObject AssassinSubMuzzleFlash;
/// <summary>
/// SpearObj and AssassinSubSpearObj above are separate GameObject references, as are
/// AssassinSubMuzzleFlash here and the muzzleFlash Renderer earlier.
/// </summary>
public GameObject SpearObj;

// Used For Mounting And Dismounting Bike
public float DistanceToBike;
public GameObject BikeAllObj;
public bool BikeOn;
public GameObject BikeOnObj;
public Transform BikeHitOceanTrans;
public bool BikeEngineStarted;
public bool BikeMountCutSceneOn;
public bool BikeIsGrounded;
/// <summary>
/// OffBikeNowCount is a bool, while OffBikeCount below is an int starting at 0. They are
/// independent, so one can change without the other.
/// </summary>
public bool OffBikeNowCount;
public int OffBikeCount;
public GameObject BikeTyreMark;
public TrailRenderer BikeTyreMarkRenderer;
public GameObject BikeSmokeObj;
//Bike And Assassin
public GameObject BikeObj;
public Transform BikeTransform;
public Animation BikeAnimation;
public GameObject BikeEnterCounterObj;
public Transform BikeEnterCounterTrans;
public Renderer BikeEnterCounterRenderer;
public int BikeEnterCounterNo;
/// <summary>
/// The bike's entry counter number and wait are ints starting at 0. They have jeep counterparts,
/// JeepEnterCounterNo and JeepEnterCounterWait, and the two vehicles' counters share no storage.
/// </summary>
public int BikeEnterCounterWait;
public GameObject BikeRideWheelsObj;
public GameObject BikeAniFrontWheelObj;
public GameObject BikeAniBackWheelObj;
public Transform BikeRideAssassinTrans;
public Transform BikeMountAssassinTrans;
public GameObject BikeRideRealShadow;
public Transform BikeRideShadowTrans;
public Transform BikeRideTransform;
/// <summary>
/// BikeRideRigidBody and JeepRigidBody are separate Rigidbody references, one per vehicle.
/// </summary>
public Rigidbody BikeRideRigidBody;
public GameObject BikeRideWaterSplashMove;
public GameObject BikeRideWaterSplashStanding;
public Transform BikeRideSplashMoveTransform;
public Transform BikeRideSplashStandTransform;
public Transform BikeRideWaterDetectTrans;
public bool BikeReversing;
public Camera OnScrnCamera;
/// <summary>
/// OnScrnCamera and GameCamera are two separate Camera references. GameAudioListener is a third
/// field, assigned independently of both.
/// </summary>
public Camera GameCamera;
public AudioListener GameAudioListener;
public GameObject HitParticles;
//Optimization
public int SupplyTentActiveNo;
/// <summary>
/// Like SupplyTentActiveNo above, ShackActiveNo is an int starting at 0.
/// </summary>
public int ShackActiveNo;
//Pick Up Bits
public bool[]PickUpGasCanActive = new bool[4];
/// <summary>
/// Each pick-up array is created here with four elements. Once the component is saved, Unity
/// restores the array length from the scene, so the four only applies to a freshly added component.
/// Code that indexes 0 to 3 depends on the saved length still being at least four.
/// </summary>
public bool[]PickUpGunClipActive = new bool[4];
/// <summary>
/// An int array of four elements, each starting at 0, matching PickUpGasCanActive's length at
/// creation.
/// </summary>
public int[] PickUpGasCanActiveNo = new int[4];
public int[] PickUpGunClipActiveNo= new int[4];
public bool[]PickUpGasCanIsTent = new bool[4];
public bool[]PickUpGunClipIsTent = new bool[4];
/// <summary>
/// Created with nine shack slots and, on the next line, seven tent slots, all false. These sizes
/// differ from the four-element pick-up arrays above.
/// </summary>
public bool[]ShackPickUpPoUsed = new bool[9];
public bool[]TentPickUpPoUsed = new bool[7];
public Transform[] GasCanTrans;
public Transform[] GunClipTrans;
/// <summary>
/// GunClipCanRoload starts true and OutOfAmmo starts false.
/// </summary>
public bool GunClipCanRoload = true;
public bool OutOfAmmo;
//Gun, Gas, And Gas Can Info
public int GunClipNo = 10;
/// <summary>
/// GasLevelNo starts at 100 and GasCansNo at 5. GunClipNo, on the line above, starts at 10. These
/// are only the defaults for a fresh component.
/// </summary>
public int GasLevelNo = 100;
public int GasCansNo = 5;
public int GasLevelCountNo;
/// <summary>
/// GunBulletsNo has no initializer and starts at 0, while GunClipNo starts at 10. A fresh component
/// therefore begins with clips counted but no loaded bullets.
/// </summary>
public int GunBulletsNo;
/// <summary>
/// Both picked-up counters are ints starting at 0.
/// </summary>
public int PickedUpGasCanNo;
public int PickedUpGunClipNo;
public GameObject[] ShackQuestPlaceObj;
public Transform[] ShackQuestPlaceTrans;
/// <summary>
/// The collapse gas-can and gun-clip object arrays, with their transform arrays below, are four
/// separate Inspector-sized arrays with no size link between them.
/// </summary>
public GameObject[] ShackCollapseGasCanObj;
public GameObject[] ShackCollapseGunClipObj;
public Transform[] ShackCollapseGasCanTrans;
public Transform[] ShackCollapseGunClipTrans;
public Transform[] ResetPickUpsShackGasTrans;
public Transform[] ResetPickUpsShackClickTrans;
//Supply Tents
public GameObject[] SupplyTentQuestPlaceObj;
public Transform[] SupplyTentQuestPlaceTrans;
public bool GasCanPickUpsOn;
public GameObject[] SupplyTentGasCanObj;
public GameObject[] SupplyTentGunClipObj;
public Transform[] SupplyTentGasCanTrans;
public Transform[] SupplyTentGunClipTrans;
public Transform[] ResetPickUpsTentGasTrans;
public Transform[] ResetPickUpsTentClickTrans;
//The original shack parent object
public GameObject ShackAllObj;
//Middle holder object for each shack style in shack column
public GameObject[] ShackObj = new GameObject[9];
//Bottom column of shacks for every shack model
public GameObject[] ShackBarrelColObj;
/// <summary>
/// Unlike ShackObj above and ShackCollapseObj below, the column arrays have no initializer, so
/// their lengths come only from the Inspector.
/// </summary>
public GameObject[] ShackBaseColObj;
public GameObject[] ShackBoxesColObj;
public GameObject[] ShackMainColObj;
public GameObject[] ShackPolLeftColObj;
public GameObject[] ShackPolRightColObj;
//Second middle column of intact shacks
public GameObject[] ShackCollapseObj = new GameObject[9];
/// <summary>
/// Created with nine null slots, matching ShackObj and ShackCollapseObj. The references stay null
/// until assigned in the Inspector.
/// </summary>
public GameObject[] ShackCollapseColObj = new GameObject[9];
//The original supply tent parent object
public GameObject SupplyTentAllObj;
//Middle holder object for each supply tent style in supply tent column
public GameObject[] SupplyTentObj;
//Middle holder object for each supply tent style in supply tent column
public GameObject[] SupplyTentLayer1Obj;
//Middle holder object for each supply tent style in supply tent column
public GameObject[] SupplyTentLayer2Obj;
//Bottom column of supply tents for every supply tent model
public GameObject[] SupplyTentRightColObj;
/// <summary>
/// None of the supply-tent arrays is pre-sized the way the shack arrays are, so every length in
/// this group comes only from the Inspector.
/// </summary>
public GameObject[] SupplyTentLeftColObj;
//The supply tent parent collapsing objects
public GameObject[] SupplyTentCollapseObj;
/// <summary>
/// SupplyCollapseRightColObj and SupplyCollapseLeftColObj are separate arrays from
/// SupplyTentCollapseObj above, each sized on its own.
/// </summary>
public GameObject[] SupplyCollapseRightColObj;
public GameObject[] SupplyCollapseLeftColObj;
//Vital Spawn Structures
public Transform[] ShackSpawnTransfom;
/// <summary>
/// Each spawn group is its own Transform array, sized in the Inspector. A group left empty has
/// Length 0.
/// </summary>
public Transform[] TentSpawnTransfom;
public Transform[] IceAgeSpawnTransform;
public Transform[] DinoSpawnTransform;
public Transform[] SafariSpawnTransform;
public Transform[] HumanSpawnTransform;
public Transform[] BikeSpawnTransform;
//Map Icons 
public GUITexture MapDilophosaurusImage;
/// <summary>
/// Each map icon is its own GUITexture field, one for each species and one each for the player,
/// bike, horse and jeep. Each must be wired separately.
/// </summary>
public GUITexture MapPterdactylImage;
public GUITexture MapTriceratopsImage;
public GUITexture MapParasaurolohusImage;
public GUITexture MapTRexImage;
public GUITexture MapSpinoImage;
public GUITexture MapRaptorImage;
public GUITexture MapMammothImage;
public GUITexture MapMegalocerosImage;
public GUITexture MapSabertoothImage;
public GUITexture MapWoolyRhinoImage;
public GUITexture MapElephantImage;
public GUITexture MapLionImage;
public GUITexture MapGiraffeImage;
public GUITexture MapZebraImage;
public GUITexture MapReedBuckImage;
public GUITexture MapWildeBeastImage;
public GUITexture MapRhinoImage;
public GUITexture MapAssassinImage;
public GUITexture MapBikeImage;
public GUITexture MapHorseImage;
public GUITexture MapJeepImage;
//Aim
public Vector3 MousePo;
/// <summary>
/// GunType starts at 1 rather than the int default of 0.
/// </summary>
public int GunType = 1;
//Color
public Color FontColour = new Color(0.84f,0.78f,0.04f,1);
/// <summary>
/// Colour components run from 0 to 1. FontColour on the line above, (0.84, 0.78, 0.04, 1), is about
/// (214, 199, 10) on a 0–255 scale, and FontTouchColour is about (230, 255, 26). Both are fully
/// opaque.
/// </summary>
public Color FontTouchColour = new Color(0.9f,1,0.1f,1);
//On Screen Touch Bits
public float TScreenX;
public float TScreenY;
/// <summary>
/// OurScreenHeight and OurScreenWidth are ints starting at 0, while TScreenX and TScreenY above are
/// floats. Moving a float into one of these needs an explicit cast.
/// </summary>
public int OurScreenHeight;
public int OurScreenWidth;
// Parachute Touch Bits
public Transform ParachuteTransform;
public Transform ParachuteColTransform;
public GameObject ParachuteColObj;
public GameObject ParachuteTopObj;
public GameObject ParachuteCreateObj;
/// <summary>
/// ParachuteAppearWait starts at 10, while ParachuteLandWait below starts at 0.
/// </summary>
public int ParachuteAppearWait = 10;
public int ParachuteLandWait;
public bool ParachuteAlive = true;
public bool ParachuteAir = false;
/// <summary>
/// The parachute starts with ParachuteAlive true, ParachuteAir false and ParachuteGround true.
/// These three are separate bools, so nothing here forces Air and Ground to stay opposite.
/// </summary>
public bool ParachuteGround = true;
public bool DinosaurFaceAssassin;
/// <summary>
/// A float that starts at 0 until it is written.
/// </summary>
public float distanceToGround;
//Pause menu variables used for hover over text boxes
public bool PauseResumeHovered;
/// <summary>
/// The three pause hover flags start false and are independent, so more than one can be true at
/// once.
/// </summary>
public bool PauseQuestHovered;
public bool PauseQuitHovered;
// Control Variables
public bool ControlsCanHaveGyro;
/// <summary>
/// VarControlsInvertYOn is a bool while VarControlsGyro below is an int starting at 0.
/// ControlsCanHaveGyro above is a separate bool.
/// </summary>
public bool VarControlsInvertYOn;
public int VarControlsGyro;
//Blood splash bits
public bool BloodSlash;
/// <summary>
/// Three separate blood flags, each with its own GUITexture further down: BloodSplashImage,
/// BloodSlashImage and BloodPosionImage.
/// </summary>
public bool BloodSplash;
public bool BloodPosion;
public float BloodAlpha;
/// <summary>
/// BloodAlpha above and BloodWait here both start at 0.
/// </summary>
public int BloodWait;
public Transform BloodSplashTransform;
public float rndNo;
public int rndIntNo;
/// <summary>
/// Three loop counters share one line. As fields rather than locals, they keep their last values
/// between uses, and every member of the class can see them.
/// </summary>
public int iLoop; public int iNsideLoop; public int InLoop;
public int frameRate;
/// <summary>
/// Private and without SerializeField, so Unity neither shows nor saves oldTime, deltaTime and
/// curTime. They start at 0 each time the component is created.
/// </summary>
private float oldTime;
private float deltaTime;
private float curTime;
public GUITexture FadeOutImage;
public bool FadingIn = false;
public bool FadingOut = false;
/// <summary>
/// FadeSpeed defaults to 0.8. FadingIn and FadingOut above are separate bools that both start
/// false.
/// </summary>
public float FadeSpeed = 0.8f;
/// <summary>
/// Alpha starts at 1, which is fully opaque on Unity's 0–1 alpha scale.
/// </summary>
public float Alpha = 1;
public Transform CameraTransform;
// Used For The Controlling Of On Screen Buttons
public int iTouchCount;
public int TapCount;
/// <summary>
/// Typed as System.Object, which Unity does not serialize, so this field and JoyFingerId below
/// never appear in the Inspector and start as null. Storing an int here boxes it, and == between
/// two object-typed values compares references rather than numbers; Equals compares the values.
/// </summary>
public System.Object FingerId;
public System.Object JoyFingerId;
//Aiming touch pad mouse
public Vector2 TouchPos;
/// <summary>
/// TouchDist and prevDist below are separate floats, both starting at 0.
/// </summary>
public float TouchDist;
public Vector3 AssassinDirectionVector;
public Vector3 BikeDirectionVector;
public float prevDist;
/// <summary>
/// Like rotation above, aimRotation and camYRotation start as the zero quaternion.
/// </summary>
public Quaternion aimRotation;
public Quaternion camYRotation;
//Sound effect timer
public float TimeSinceLastPlay = 100; 	 //timer for tracking time between plays
public float MinTimeBetweenPlays = 2.0f; //shortest time above which this sound can play (this can be changed in the editor)
/// <summary>
/// Static, so Unity does not serialize it and every instance shares one value. Static fields keep
/// their value across scene loads within a running player.
/// </summary>
public static Vector2 position;
/// <summary>
/// A zero dead zone by default, with normalize below set to false.
/// </summary>
public Vector2 deadZone = new Vector2(0, 0);
public bool normalize = false;
/// <summary>
/// Private and not serialized, like guiTouchOffset and guiCenter below. A default Rect has position
/// and size all 0.
/// </summary>
private Rect defaultRect;
private Vector2 guiTouchOffset;
private Vector2 guiCenter;
public Transform player; // The transform of our player (auto assigned if found), which the aim pivot will try and aim towards the target
public Transform AssassinHips; // assign the hips of our player here, to help with the aim look pivot
public Transform AssassinSubHips;
public Transform aimPivot; // the pivot point of our aim target, rotated only on the Y axis, and kept above our player
public Transform aimWeapon; // our weapon with an asigned target that points to the aim target
public Transform aimTarget; // our targeting object that can be moved about (this lets us control the targeting place)
public Transform PlayerHandAim; // our targeting object that can be moved about (this lets us control the targeting place)
public float smoothingTime = 1.0f; // this lets us control how smoothly our character rotates around and follows
public Vector3 pivotOffset = new Vector3(0.0f,1.0f,0.0f); // offset from the player's position (fulcrum) around which the camera moves
public Vector3 camOffset = new Vector3(0.4f,0.5f,-3.5f); // our camera offset from the aim pivot point
/// <summary>
/// Compared with camOffset, it drops the 0.4 sideways shift and moves 1 unit nearer along z (-2.5
/// against -3.5), with the same 0.5 height. Its length is about 2.55, against about 3.56 for
/// camOffset.
/// </summary>
public Vector3 closeOffset = new Vector3(0.0f,0.5f,-2.5f); // our close offset, which offsets the camera closer to the player
public float horizontalAimingSpeed = 300; // setup a speed for our horizontal aiming
/// <summary>
/// The horizontal default of 300 is six times this vertical default of 50.
/// </summary>
public float verticalAimingSpeed = 50; // setup a speed for our vertical aiming
public float maxVerticalAngle = 20; // the max vertical angle that we can aim up.
/// <summary>
/// Together with maxVerticalAngle, the default range is symmetric and 40 degrees wide, from -20 to
/// 20.
/// </summary>
public float minVerticalAngle = -20; // the max vertical angle that we can aim down.
public float angleH = 0; // float for tracking our horizontal angle, mostly for when aiming around the player.
public float angleV = 0; // float for tracking our vertical angle. clamped by our max vertical and min vertical angle variables.
public Transform cam; // our camera's transform.
public float maxCamDist = 1.0f; // we can set this value to decide the distance the camera goes before the player
/// <summary>
/// CamHitmask and CamBulletHitmask are separate masks. Each needs layers chosen in the Inspector,
/// because a mask of 0 hits nothing.
/// </summary>
public LayerMask CamHitmask;
public LayerMask CamBulletHitmask;
public Vector3 smoothPlayerPos;
public Vector3 velocity;
public CharacterController controller; // player's character controller
public bool DefaultIsWalk;
public float WalkMultiplier;
public Vector3 ForwardVector;
/// <summary>
/// Like the other Quaternion fields, alignCorrection starts at (0, 0, 0, 0).
/// </summary>
public Quaternion alignCorrection;
/// <summary>
/// CameraShake starts false, with an intensity of 0.014 and a count of 5. These are plain fields
/// with no range checks.
/// </summary>
public bool CameraShake = false;
public float CameraShakeIntensity = 0.014f;
public int CameraShakeCount = 5;
/// <summary>
/// ZoomLength and ZoomOldLength both start at 1.0, so any difference between them is zero until one
/// of them changes.
/// </summary>
public float ZoomLength =1.0f;
public float ZoomOldLength =1.0f;
public bool ZoomSfx = false;
/// <summary>
/// RaycastHit is a struct, so this field holds its own copy of hit data. A default RaycastHit has a
/// null collider and a zero point and distance.
/// </summary>
public RaycastHit hit;
public float aimTargetDist;
// Camera Script
public Vector3 pos;
/// <summary>
/// CameraZoomInDistance defaults to 0.5. CameraJeepZoom and CameraJeepZoomOut below are independent
/// flags, both false at start.
/// </summary>
public float CameraZoomInDistance = 0.5f;
public bool InJeepRifleCam;
public bool CameraJeepZoom;
public bool CameraJeepZoomOut;
public Transform CameraRifleFocusTransform;
public float ZoomFilter = 100; // 0.1 iphone 1 ipad 0.25 ipad retina
public Vector3 FarCamPoint;
public Vector3 CloseCamPoint;
/// <summary>
/// FarDist, like FarCamPoint and CloseCamPoint above, starts at zero until it is written.
/// </summary>
public float FarDist;



/// <summary>
/// MenuScreen starts false.
/// </summary>
public bool MenuScreen;
//Music
public bool MusicOn = true;
/// <summary>
/// An int kept apart from the MusicOn bool above, so the two can disagree until code copies one
/// into the other.
/// </summary>
public int MusicOnData;
public GUITexture PauseResumeImage;
public GUITexture PauseQuestImage;
public GUITexture PauseQuitImage;
public GUIText PauseResumeTex;
public GUIText PauseQuestTex;
public GUIText PauseQuitTex;
public GUITexture MusicImage;
public GUITexture MusicOffImage;
public GUITexture MusicButtonImage;
public GUITexture GunSightImage;
public GUITexture ScrollMapImage;
public GUITexture ScrollMapCompassImage;
/// <summary>
/// Four separate gas-can textures: full, half, low and empty.
/// </summary>
public Texture GasCanFullTex;
public Texture GasCanHalfTex;
public Texture GasCanLowTex;
public Texture GasCanEmptyTex;
// 128 Gui Textures
public Texture GunIcon128Tex;
public GUIText GunClipNo128Text;
/// <summary>
/// The 128-suffixed texts and images form a second set, separate from GunClipNoText, GasLevelNoText
/// and GasCansNoText below. Each set is wired and updated on its own.
/// </summary>
public GUIText GasLevelNo128Text;
public GUIText GasCansNo128Text;
public GUITexture FireButton128Image;
public GUITexture GunClip128Image;
public GUITexture GasLevel128Image;
//On Screen Button Textures
public Texture GetOFfBikeTex;
/// <summary>
/// FireButtonTex is a Texture asset, while FireButtonImage and FireButton128Image are GUITexture
/// components. These are separate references.
/// </summary>
public Texture FireButtonTex;
// Joy Stick For Driving
public GUITexture JoystickOuter128Image;
/// <summary>
/// Joystick128Image and JoystickOuter128Image are separate from JoystickImage and
/// JoystickOuterImage further down.
/// </summary>
public GUITexture Joystick128Image;
// Used For The Controlling Of GUI Elements
public GUIText FPSImage;
public GUIText GunClipNoText;
public GUIText GasLevelNoText;
public GUIText GasCansNoText;
public GUITexture BloodSplashImage;
public GUITexture BloodSlashImage;
public GUITexture BloodPosionImage;
public GUITexture GunClipImage;
public GUITexture GasLevelImage;
public GUITexture JoystickOuterImage;
public GUITexture JoystickImage;
public GUITexture FireButtonImage;
public GUITexture AimSightImage;
// Sound Effects
public AudioClip GunClip;
/// <summary>
/// GunClip and GasCanClip are AudioClip assets, not AudioSource components like the fields below. A
/// clip plays only through some AudioSource, for example with PlayOneShot. Neither is related to
/// GunClipNo or GunClipSound.
/// </summary>
public AudioClip GasCanClip;
public AudioSource BikeEngineStartSound;
public AudioSource BikeEngineIdleSound;
/// <summary>
/// BikeEngineRevSound is an array of AudioSources, as is JeepEngineRevSound below. Its length is
/// set in the Inspector.
/// </summary>
public AudioSource[] BikeEngineRevSound;
public AudioSource JeepEngineStartClip;
public AudioSource JeepEngineIdleSound;
public AudioSource[] JeepEngineRevSound;
public AudioSource ButtonSound;
public AudioSource FireSound;
public AudioSource RifleFireSound;
public AudioSource RifleReloadSound;
public AudioSource ZoomSound;
public AudioSource HeartBeatSound;
public AudioSource JeepEngineSound;
public AudioSource DriverDieSound;
public AudioSource HumanHitSound;
public AudioSource ThemeMusicSound;
public AudioSource BoxSmashSound;
public AudioSource GunClipSound;
//Dinosaurs
public AudioSource TRexRunRoarSound;
public AudioSource TRexWalkSound;
public AudioSource TRexRunSound;
public AudioSource TRexDieSound;
public AudioSource SpinoRunRoarSound;
public AudioSource SpinoWalkSound;
public AudioSource SpinoRunSound;
public AudioSource SpinoDieSound;
public AudioSource TriceratopsDieSound;
/// <summary>
/// PterdactylScreamSound, RaptorCallSound and RaptorDieSound are arrays. The other species use a
/// single AudioSource each.
/// </summary>
public AudioSource[] PterdactylScreamSound;
public AudioSource[] RaptorCallSound;
public AudioSource[] RaptorDieSound;
public AudioSource DilophosaurusDieSound;
public AudioSource ParasaurolohusDieSound;
//Safari Animals
public AudioSource WildeBeestDieSound;
public AudioSource GiraffeDieSound;
public AudioSource ReedBuckDieSound;
public AudioSource ZebraDieSound;
public AudioSource RhinoDieSound;
public AudioSource LionDieSound;
public AudioSource ElephantDieSound;
//Ice Age Animals
public AudioSource MammothFootStepsSound;
/// <summary>
/// OctopusWooshSound sits among the Ice Age sounds. It is an AudioSource like the rest and is wired
/// on its own.
/// </summary>
public AudioSource OctopusWooshSound;
public AudioSource HorseWalkSound;
public AudioSource HorseDieSound;
public AudioSource HorseRunSound;
public AudioSource HorseWhineSound;
public AudioSource MammothDieSound;
public AudioSource MegalocerosDieSound;
public AudioSource SabertoothDieSound;
public AudioSource WoolyRhinoDieSound;
// Fade Up Ice Age Animals
public Material[] FadeMammothMaterial;
/// <summary>
/// Each species has a Fade material array here and a single plain Material further down. The array
/// lengths come from the Inspector.
/// </summary>
public Material[] FadeMegalocerosMaterial;
public Material[] FadeSabertoothMaterial;
public Material[] FadeWoolyRhinoMaterial;
// Fade Up Dinosaurs
public Material[] FadeTRexMaterial;
public Material[] FadeSpinoMaterial;
public Material[] FadeRaptorMaterial;
public Material[] FadeTriceratopsMaterial;
public Material[] FadePterdactylMaterial;
//Fade up jurassic animals
public Material[] FadeParasaurolohusMaterial;
public Material[] FadeDilophosaurusMaterial;
// Fade Up Safari Park Animals
public Material[] FadeElephantMaterial;
public Material[] FadeRhinoMaterial;
public Material[] FadeGiraffeMaterial;
public Material[] FadeLionessMaterial;
public Material[] FadeReedBuckMaterial;
public Material[] FadeZebraMaterial;
public Material[] FadeWildeBeastMaterial;
// Ice Age Animals Materials
public Material MammothMaterial;
/// <summary>
/// One Material per species, separate from that species' Fade array above.
/// </summary>
public Material MegalocerosMaterial;
public Material SabertoothMaterial;
public Material WoolyRhinoMaterial;
// Dinosaurs Materials
public Material TRexMaterial;
public Material SpinoMaterial;
public Material RaptorMaterial;
public Material TriceratopsMaterial;
public Material PterdactylMaterial;
//Dinosaurs Materials
public Material DilophosaurusMaterial;
public Material ParasaurolohusMaterial;
// Safari Park Animals
public Material ElephantMaterial;
public Material RhinoMaterial;
public Material GiraffeMaterial;
public Material LionessMaterial;
public Material ReedBuckMaterial;
public Material ZebraMaterial;
public Material WildeBeastMaterial;
//Loop Numbers
public int ScLoop;
//Ice Age Animals
public int MamLoop;
/// <summary>
/// One int counter per species, all starting at 0. As fields, they keep their values between
/// frames.
/// </summary>
public int MegLoop;
public int SabLoop;
public int WooLoop;
//Dinosaurs
public int TrxLoop;
public int SpiLoop;
public int TctLoop;
public int PteLoop;
public int RapLoop;
//Jurrassic Park Animals
public int DilLoop;
public int ParLoop;
//Safari Park Animals
public int ElLoop;
public int RhLoop;
public int GfLoop;
public int LiLoop;
public int RbLoop;
public int ZeLoop;
public int WiLoop;
// Animal Variables
public RaycastHit RayHitSomething;
public float AnimalScareDistance = 500;
/// <summary>
/// The scare and settle distances share the default of 500. They are independent fields, so
/// changing one does not move the other.
/// </summary>
public float AnimalSettleDistance = 500;
public float SafariMinSpawn = 800;
public float SafariMaxSpawn = 200;
public float DinosaurMinSpawn = 800;
public float DinosaurMaxSpawn = 200;
/// <summary>
/// AnimalSpeed defaults to 2, and AnimalDistance on the next line to 15.
/// </summary>
public float AnimalSpeed = 2;
public float AnimalDistance = 15;
/// <summary>
/// By default, AnimalActiveDistance (450) is smaller than IceAgeMaxDistance (800), which in turn is
/// smaller than the dinosaur and safari maximums (1000 each).
/// </summary>
public float DinosaurMaxDistance = 1000;
public float SafariMaxDistance = 1000;
public float IceAgeMaxDistance = 800;
public float AnimalActiveDistance = 450;
/// <summary>
/// Default spawn caps are 6 for dinosaurs, 8 for safari animals and 6 for Ice Age animals.
/// </summary>
public int DinoSpawnMax = 6;
public int SafariSpawnMax = 8;
public int IceAgeSpawnMax = 6;
/// <summary>
/// HitSomethingAhead, HitSomethingLeft and HitSomethingRight are separate bools, all false at
/// start, and apart from HitAhead declared earlier.
/// </summary>
public bool HitSomethingAhead;
public bool HitSomethingLeft;
public bool HitSomethingRight;
// Object Assigns
public GameObject DilophosaurusAssassinKillObj;
public GameObject PterdactylAssassinKillObj;
public GameObject TriceratopsAssassinKillObj;
public GameObject ParasaurolohusAssassinKillObj;
public GameObject TRexAssassinKillObj;
public GameObject SpinoAssassinKillObj;
/// <summary>
/// RaptorAssassinKillObj is an array, while every other species here has a single kill object.
/// </summary>
public GameObject[] RaptorAssassinKillObj;
public GameObject MammothAssassinKillObj;
public GameObject MegalocerosAssassinKillObj;
public GameObject SabertoothAssassinKillObj;
public GameObject WoolyRhinoAssassinKillObj;
/// <summary>
/// ScarabsOn starts false.
/// </summary>
public bool ScarabsOn = false;
public GameObject ScarabAllObj;
public GameObject[] ScarabObj;
/// <summary>
/// The scarab state spreads over many arrays, from ScarabObj to ScarabColTrans. Nothing here links
/// their lengths, so any code that reads them with one shared index depends on their Inspector
/// sizes matching.
/// </summary>
public Animation[] ScarabAnimation;
public Renderer[] ScarabRenderer;
public bool[] ScarabDying;
public bool[] ScarabDead;
/// <summary>
/// A float array. Each element starts at 0 until it is written.
/// </summary>
public float[] ScarabFadeDead;
public float[] ScarabSpeed;
public Transform[] ScarabTransform;
public Transform[] ScarabLookAt;
public Transform[] ScarabFaceAssassin;
public float[] ScarabCurrentFocus;
public float[] ScarabFocusAmount;
public float[] ScarabMaxFocusAmount;
public float[] ScarabDirX;
public Transform[] ScarabMoundsTransform;
/// <summary>
/// A default of 10, the same as OctopusAttackDistance below. The two are separate fields.
/// </summary>
public float ScarabAttackDistance = 10;
public bool[] ScarabActiveTransform;
public bool[] ScarabPopingOut;
public float[] ScarabPopUpHeight;
public GameObject[] ScarabColObj;
public Transform[] ScarabColTrans;
/// <summary>
/// ScarabsComingOut is a bool. The four counters after it are ints, all starting at 0.
/// </summary>
public bool ScarabsComingOut;
public int ScarabsDeadCountNo;
public int ScarabsAttackNo;
public int ScarabsHowMany;
public int ScarabsFarAwayNo;
//Safari Animals
// Horse
public GameObject HorseObj;
/// <summary>
/// HorseOn starts false. Unlike the per-species animal groups, the horse uses single fields, not
/// arrays.
/// </summary>
public bool HorseOn = false;
public Transform HorseTrans;
public GameObject HorseShadowRealObj;
public Transform HorseShadowTrans;
public Animation HorseAnimation;
public Renderer HorseRenderer;
public bool HorseDying;
public bool HorseDead;
public float HorseFadeDead;
public float HorseSpeed;
/// <summary>
/// HorseAssassinDistance defaults to 5.
/// </summary>
public float HorseAssassinDistance = 5;
public Transform HorseLookAt;
public Transform HorseFaceAssassin;
public float HorseCurrentFocus;
public float HorseFocusAmount;
public bool HorseWalk;
public bool HorseRun;
public bool HorseIdle;
public bool HorseAttack;
public float HorseDirX;
/// <summary>
/// The horse run default of 6 is twice the walk default of 3.
/// </summary>
public float HorseWalkSpeed = 3;
public float HorseRunSpeed = 6;
// Octopus
public bool OctopusOn = false;
/// <summary>
/// OctopusOut starts false and OctopusOutNo starts at 0.
/// </summary>
public bool OctopusOut = false;
public int OctopusOutNo = 0;
public GameObject OctopusObj;
public Transform OctopusTrans;
public Transform OctopusShadowTrans;
public Animation OctopusAnimation;
public float OctopusAttackDistance = 10;
public Transform[] OctopusSpawnTransfom;
public Transform[] OctopusCollideTransfom;
/// <summary>
/// OctopusCollideDistance is a float array sized apart from OctopusCollideTransfom above. Matching
/// entries by index relies on both lengths agreeing in the Inspector.
/// </summary>
public float[] OctopusCollideDistance;
// Mammoth Animal
public bool MammothOn = false;
/// <summary>
/// The per-animal arrays in this group are each sized in the Inspector with no link between them. A
/// mammoth's object, animation, renderer, shadow and state flags all need the same index in every
/// array.
/// </summary>
public AnimationState[] MammothAniState;
public Transform[] MammothShadowTrans;
public GameObject[] MammothShadowObj;
public GameObject[] MammothShadowRealObj;
public GameObject[] MammothObj;
public GameObject[] MammothBodyObj;
public Animation[] MammothAnimation;
public Renderer[] MammothRenderer;
public Transform[] Mammoth;
public Transform[] MammothDirTrans;
public Transform[] MammothDirLftTrans;
public Transform[] MammothDirRhtTrans;
public Transform[] MammothFaceJeep;
public Transform[] MammothLookAt;
public Transform[] MammothColTrans;
public GameObject[] MammothColObj;
public bool[] MammothDying;
public bool[] MammothDead;
public float[] MammothFadeDead;
public float[] MammothSpeed;
public int[] MammothHitCount;
public bool[] MammothWalk;
public bool[] MammothRun;
public bool[] MammothIdle;
public bool[] MammothWalkLook;
public bool[] MammothRunLeap;
public bool[] MammothAttack;
public bool[] MammothHurt;
public float[] MammothFrameSpeed;
/// <summary>
/// MammothAttackFocus is one float shared by every mammoth, while MammothAttackDist below is an
/// array. The same split between one shared value and a per-animal array appears in the other
/// groups.
/// </summary>
public float MammothAttackFocus;
public float[] MammothAttackDist;
/// <summary>
/// The walk and run speeds have no initializers and start at 0, unlike the horse's 3 and 6. They
/// depend on values set in the Inspector.
/// </summary>
public float MammothWalkSpeed;
public float MammothRunSpeed;
public float[] MammothDirX;
public int[] MammothChooseLeft;
public int[] MammothIdleCount;
// Megaloceros Animal
public bool MegalocerosOn;
public AnimationState[] MegalocerosAniState;
public Transform[] MegalocerosShadowTrans;
public GameObject[] MegalocerosShadowObj;
public GameObject[] MegalocerosShadowRealObj;
public GameObject[] MegalocerosObj;
public GameObject[] MegalocerosBodyObj;
public Animation[] MegalocerosAnimation;
public Renderer[] MegalocerosRenderer;
public Transform[] Megaloceros;
public Transform[] MegalocerosDirTrans;
public Transform[] MegalocerosDirLftTrans;
public Transform[] MegalocerosDirRhtTrans;
public Transform[] MegalocerosFaceJeep;
public Transform[] MegalocerosLookAt;
public Transform[] MegalocerosColTrans;
public GameObject[] MegalocerosColObj;
public bool[] MegalocerosDying;
public bool[] MegalocerosDead;
public float[] MegalocerosFadeDead;
public float[] MegalocerosSpeed;
public int[] MegalocerosHitCount;
public bool[] MegalocerosWalk;
public bool[] MegalocerosRun;
public bool[] MegalocerosIdle;
public bool[] MegalocerosWalkLook;
public bool[] MegalocerosRunLeap;
public bool[] MegalocerosAttack;
public bool[] MegalocerosHurt;
/// <summary>
/// Megaloceros is the only group here with a Charge array.
/// </summary>
public bool[] MegalocerosCharge;
public float[] MegalocerosFrameSpeed;
public float MegalocerosAttackFocus;
public float[] MegalocerosAttackDist;
public float MegalocerosWalkSpeed;
public float MegalocerosRunSpeed;
public float[] MegalocerosDirX;
public int[] MegalocerosChooseLeft;
public int[] MegalocerosIdleCount;
// Sabertooth Animal
public bool SabertoothOn = false;
public AnimationState[] SabertoothAniState;
public Transform[] SabertoothShadowTrans;
public GameObject[] SabertoothShadowObj;
public GameObject[] SabertoothShadowRealObj;
public GameObject[] SabertoothObj;
public GameObject[] SabertoothBodyObj;
public Animation[] SabertoothAnimation;
public Renderer[] SabertoothRenderer;
public Transform[] Sabertooth;
public Transform[] SabertoothDirTrans;
public Transform[] SabertoothDirLftTrans;
public Transform[] SabertoothDirRhtTrans;
public Transform[] SabertoothFaceJeep;
public Transform[] SabertoothLookAt;
public Transform[] SabertoothColTrans;
public GameObject[] SabertoothColObj;
public bool[] SabertoothDying;
public bool[] SabertoothDead;
public float[] SabertoothFadeDead;
public float[] SabertoothSpeed;
public int[] SabertoothHitCount;
public bool[] SabertoothWalk;
public bool[] SabertoothRun;
public bool[] SabertoothIdle;
public bool[] SabertoothWalkLook;
public bool[] SabertoothRunLeap;
public bool[] SabertoothAttack;
public bool[] SabertoothHurt;
public float[] SabertoothFrameSpeed;
public float SabertoothAttackFocus;
public float[] SabertoothAttackDist;
public float SabertoothWalkSpeed;
public float SabertoothRunSpeed;
public float[] SabertoothDirX;
public int[] SabertoothChooseLeft;
public int[] SabertoothIdleCount;
// Wooly Rhino Animal
public bool WoolyRhinoOn;
public AnimationState[] WoolyRhinoAniState;
public Transform[] WoolyRhinoShadowTrans;
public GameObject[] WoolyRhinoShadowObj;
public GameObject[] WoolyRhinoShadowRealObj;
public GameObject[] WoolyRhinoObj;
public GameObject[] WoolyRhinoBodyObj;
public Animation[] WoolyRhinoAnimation;
public Renderer[] WoolyRhinoRenderer;
public Transform[] WoolyRhino;
public Transform[] WoolyRhinoDirTrans;
public Transform[] WoolyRhinoDirLftTrans;
public Transform[] WoolyRhinoDirRhtTrans;
public Transform[] WoolyRhinoFaceJeep;
public Transform[] WoolyRhinoLookAt;
public Transform[] WoolyRhinoColTrans;
public GameObject[] WoolyRhinoColObj;
public bool[] WoolyRhinoDying;
public bool[] WoolyRhinoDead;
public float[] WoolyRhinoFadeDead;
public float[] WoolyRhinoSpeed;
public int[] WoolyRhinoHitCount;
public bool[] WoolyRhinoWalk;
public bool[] WoolyRhinoRun;
public bool[] WoolyRhinoIdle;
public bool[] WoolyRhinoWalkLook;
public bool[] WoolyRhinoRunLeap;
public bool[] WoolyRhinoAttack;
public bool[] WoolyRhinoHurt;
public float[] WoolyRhinoFrameSpeed;
public float WoolyRhinoAttackFocus;
public float[] WoolyRhinoAttackDist;
public float WoolyRhinoWalkSpeed;
public float WoolyRhinoRunSpeed;
public float[] WoolyRhinoDirX;
public int[] WoolyRhinoChooseLeft;
public int[] WoolyRhinoIdleCount;
// Elephant Animal
public bool ElephantOn;
/// <summary>
/// The safari groups, from elephant to wildebeest, have a shorter set of arrays than the Ice Age
/// and dinosaur groups. They have no direction, look-at, frame-speed, choose-left or DirX arrays.
/// </summary>
public AnimationState[] ElephantAniState;
public Transform[] ElephantShadowTrans;
public GameObject[] ElephantShadowObj;
public GameObject[] ElephantShadowRealObj;
public GameObject[] ElephantObj;
public GameObject[] ElephantBodyObj;
public Animation[] ElephantAnimation;
public Renderer[] ElephantRenderer;
public Transform[] Elephant;
public Transform[] ElephantColTrans;
public GameObject[] ElephantColObj;
public bool[] ElephantDying;
public bool[] ElephantDead;
public float[] ElephantFadeDead;
public float[] ElephantSpeed;
public int[] ElephantHitCount;
public bool[] ElephantWalk;
public bool[] ElephantRun;
public bool[] ElephantIdle;
public bool[] ElephantAttack;
public float[] ElephantAttackDist;
/// <summary>
/// ElephantWalkSpeed and ElephantRunSpeed are single floats starting at 0. ElephantSpeed above is a
/// per-animal array.
/// </summary>
public float ElephantWalkSpeed;
public float ElephantRunSpeed;
public int[] ElephantIdleCount;
// Rhino Animal
public bool RhinoOn;
public AnimationState[] RhinoAniState;
public Transform[] RhinoShadowTrans;
public GameObject[] RhinoShadowObj;
public GameObject[] RhinoShadowRealObj;
public GameObject[] RhinoObj;
public GameObject[] RhinoBodyObj;
public Animation[] RhinoAnimation;
public Renderer[] RhinoRenderer;
public Transform[] Rhino;
public Transform[] RhinoColTrans;
public GameObject[] RhinoColObj;
public bool[] RhinoDying;
public bool[] RhinoDead;
public float[] RhinoFadeDead;
public float[] RhinoSpeed;
public int[] RhinoHitCount;
public bool[] RhinoWalk;
public bool[] RhinoRun;
public bool[] RhinoIdle;
public bool[] RhinoAttack;
public float[] RhinoAttackDist;
public float RhinoWalkSpeed;
public float RhinoRunSpeed;
public int[] RhinoIdleCount;
// Giraffe Animal
public bool GiraffeOn;
public AnimationState[] GiraffeAniState;
public Transform[] GiraffeShadowTrans;
public GameObject[] GiraffeShadowObj;
public GameObject[] GiraffeShadowRealObj;
public GameObject[] GiraffeObj;
public GameObject[] GiraffeBodyObj;
public Animation[] GiraffeAnimation;
public Renderer[] GiraffeRenderer;
public Transform[] Giraffe;
public Transform[] GiraffeColTrans;
public GameObject[] GiraffeColObj;
public bool[] GiraffeDying;
public bool[] GiraffeDead;
public float[] GiraffeFadeDead;
public float[] GiraffeSpeed;
public int[] GiraffeHitCount;
public bool[] GiraffeWalk;
public bool[] GiraffeRun;
public bool[] GiraffeIdle;
public bool[] GiraffeAttack;
public float[] GiraffeAttackDist;
public float GiraffeWalkSpeed;
public float GiraffeRunSpeed;
public int[] GiraffeIdleCount;
// Lion Animal
public bool LionOn;
/// <summary>
/// The flag for this group is LionOn while its arrays use the Lioness prefix. LionDieSound,
/// LionWaterSplashMove, MapLionImage and QuestLionNo use Lion.
/// </summary>
public AnimationState[] LionessAniState;
public Transform[] LionessShadowTrans;
public GameObject[] LionessShadowObj;
public GameObject[] LionessShadowRealObj;
public GameObject[] LionessObj;
public GameObject[] LionessBodyObj;
public Animation[] LionessAnimation;
public Renderer[] LionessRenderer;
public Transform[] Lioness;
public Transform[] LionessColTrans;
public GameObject[] LionessColObj;
public bool[] LionessDying;
public bool[] LionessDead;
public float[] LionessFadeDead;
public float[] LionessSpeed;
public int[] LionessHitCount;
public bool[] LionessWalk;
public bool[] LionessRun;
public bool[] LionessIdle;
public bool[] LionessAttack;
public float[] LionessAttackDist;
public float LionessWalkSpeed;
public float LionessRunSpeed;
public int[] LionessIdleCount;
// ReedBuck Animal
public bool ReedBuckOn;
public AnimationState[] ReedBuckAniState;
public Transform[] ReedBuckShadowTrans;
public GameObject[] ReedBuckShadowObj;
public GameObject[] ReedBuckShadowRealObj;
public GameObject[] ReedBuckObj;
public GameObject[] ReedBuckBodyObj;
public Animation[] ReedBuckAnimation;
public Renderer[] ReedBuckRenderer;
public Transform[] ReedBuck;
public Transform[] ReedBuckColTrans;
public GameObject[] ReedBuckColObj;
public bool[] ReedBuckDying;
public bool[] ReedBuckDead;
public float[] ReedBuckFadeDead;
public float[] ReedBuckSpeed;
public int[] ReedBuckHitCount;
public bool[] ReedBuckWalk;
public bool[] ReedBuckRun;
public bool[] ReedBuckIdle;
public bool[] ReedBuckAttack;
public float[] ReedBuckAttackDist;
public float ReedBuckWalkSpeed;
public float ReedBuckRunSpeed;
public int[] ReedBuckIdleCount;
// Zebra Animal
public bool ZebraOn;
public AnimationState[] ZebraAniState;
public Transform[] ZebraShadowTrans;
public GameObject[] ZebraShadowObj;
public GameObject[] ZebraShadowRealObj;
public GameObject[] ZebraObj;
public GameObject[] ZebraBodyObj;
public Animation[] ZebraAnimation;
public Renderer[] ZebraRenderer;
public Transform[] Zebra;
public Transform[] ZebraColTrans;
public GameObject[] ZebraColObj;
public bool[] ZebraDying;
public bool[] ZebraDead;
public float[] ZebraFadeDead;
public float[] ZebraSpeed;
public int[] ZebraHitCount;
public bool[] ZebraWalk;
public bool[] ZebraRun;
public bool[] ZebraIdle;
public bool[] ZebraAttack;
public float[] ZebraAttackDist;
public float ZebraWalkSpeed;
public float ZebraRunSpeed;
public int[] ZebraIdleCount;
// WildeBeast Animal
public bool WildeBeastOn;
public AnimationState[] WildeBeastAniState;
public Transform[] WildeBeastShadowTrans;
public GameObject[] WildeBeastShadowObj;
public GameObject[] WildeBeastShadowRealObj;
public GameObject[] WildeBeastObj;
public GameObject[] WildeBeastBodyObj;
public Animation[] WildeBeastAnimation;
public Renderer[] WildeBeastRenderer;
public Transform[] WildeBeast;
public Transform[] WildeBeastColTrans;
public GameObject[] WildeBeastColObj;
public bool[] WildeBeastDying;
public bool[] WildeBeastDead;
public float[] WildeBeastFadeDead;
public float[] WildeBeastSpeed;
public int[] WildeBeastHitCount;
public bool[] WildeBeastWalk;
public bool[] WildeBeastRun;
public bool[] WildeBeastIdle;
public bool[] WildeBeastAttack;
public float[] WildeBeastAttackDist;
public float WildeBeastWalkSpeed;
public float WildeBeastRunSpeed;
public int[] WildeBeastIdleCount;
//Pterdactyl Dinosaur 
public bool PterdactylOn;
/// <summary>
/// The pterodactyl group has flap, glide, swoop, turn and height arrays and no walk or run arrays.
/// </summary>
public AnimationState[] PterdactylAniState;
public Transform[] PterdactylShadowTrans;
public GameObject[] PterdactylShadowObj;
public GameObject[] PterdactylShadowRealObj;
public GameObject[] PterdactylObj;
public GameObject[] PterdactylBodyObj;
public Animation[] PterdactylAnimation;
public Renderer[] PterdactylRenderer;
public Transform[] Pterdactyl;
public Transform[] PterdactylDirTrans;
public Transform[] PterdactylDirLftTrans;
public Transform[] PterdactylDirRhtTrans;
public Transform[] PterdactylFaceJeep;
public Transform[] PterdactylLookAt;
public Transform[] PterdactylColTrans;
public GameObject[] PterdactylColObj;
public bool[] PterdactylDying;
public bool[] PterdactylDead;
public float[] PterdactylFadeDead;
public float[] PterdactylSpeed;
public int[] PterdactylHitCount;
public float PterdactylAttackFocus;
public float[] PterdactylAttackDist;
public bool[] PterdactylFlap;
public bool[] PterdactylGlide;
public bool[] PterdactylAttack;
public bool[] PterdactylSwoop;
public bool[] PterdactylFlyLeft;
public bool[] PterdactylFlyRight;
public float[] PterdactylTurnAm;
public bool[] PterdactylFlUp;
public bool[] PterdactylFlyDown;
public float[] PterdactylHeightAm;
/// <summary>
/// The fly, swoop and glide speeds are single floats shared by every pterodactyl, all starting at
/// 0.
/// </summary>
public float PterdactylFlySpeed;
public float PterdactylSwoopSpeed;
public float PterdactylGlideSpeed;
/// <summary>
/// Unlike the shared flight speeds, the fall speed is kept per animal.
/// </summary>
public float[] PterdactylDieFallSpeed;
public int[] PterdactylIdleCount;
//Triceratops Dinosaur 
public bool TriceratopsOn;
public AnimationState[] TriceratopsAniState;
public Transform[] TriceratopsShadowTrans;
public GameObject[] TriceratopsShadowObj;
public GameObject[] TriceratopsShadowRealObj;
public GameObject[] TriceratopsObj;
public GameObject[] TriceratopsBodyObj;
public Animation[] TriceratopsAnimation;
public Renderer[] TriceratopsRenderer;
public Transform[] Triceratops;
public Transform[] TriceratopsDirTrans;
public Transform[] TriceratopsDirLftTrans;
public Transform[] TriceratopsDirRhtTrans;
public Transform[] TriceratopsFaceJeep;
public Transform[] TriceratopsLookAt;
public Transform[] TriceratopsColTrans;
public GameObject[] TriceratopsColObj;
public bool[] TriceratopsDying;
public bool[] TriceratopsDead;
public float[] TriceratopsFadeDead;
public float[] TriceratopsSpeed;
public int[] TriceratopsHitCount;
public bool[] TriceratopsWalk;
public bool[] TriceratopsRun;
public bool[] TriceratopsIdle;
public bool[] TriceratopsWalkLook;
/// <summary>
/// Triceratops, T-Rex and Spino carry RunRoar and Roar arrays. Raptor and Dilophosaurus carry
/// RunLeap instead.
/// </summary>
public bool[] TriceratopsRunRoar;
public bool[] TriceratopsRoar;
public bool[] TriceratopsAttack;
public bool[] TriceratopsHurt;
public float[] TriceratopsFrameSpeed;
public float TriceratopsAttackFocus;
public float[] TriceratopsAttackDist;
public float TriceratopsWalkSpeed;
public float TriceratopsRunSpeed;
public float[] TriceratopsDirX;
public int[] TriceratopsChooseLeft;
public int[] TriceratopsIdleCount;
// T-Rex Dinosaur 
public bool TRexOn;
public AnimationState[] TRexAniState;
public Transform[] TRexShadowTrans;
public GameObject[] TRexShadowObj;
public GameObject[] TRexShadowRealObj;
public GameObject[] TRexObj;
public GameObject[] TRexBodyObj;
public Animation[] TRexAnimation;
public Renderer[] TRexRenderer;
public Transform[] TRex;
public Transform[] TRexDirTrans;
public Transform[] TRexDirLftTrans;
public Transform[] TRexDirRhtTrans;
public Transform[] TRexFaceJeep;
public Transform[] TRexLookAt;
public Transform[] TRexColTrans;
public GameObject[] TRexColObj;
public bool[] TRexDying;
public bool[] TRexDead;
public float[] TRexFadeDead;
public float[] TRexSpeed;
public int[] TRexHitCount;
public bool[] TRexWalk;
public bool[] TRexRun;
public bool[] TRexIdle;
public bool[] TRexWalkLook;
public bool[] TRexRunRoar;
public bool[] TRexRoar;
public bool[] TRexAttack;
public bool[] TRexHurt;
public float[] TRexFrameSpeed;
public float TRexAttackFocus;
public float[] TRexAttackDist;
public float TRexWalkSpeed;
public float TRexRunSpeed;
public float[] TRexDirX;
public int[] TRexChooseLeft;
public int[] TRexIdleCount;
// Spino Dinosaur 
public bool SpinoOn;
public AnimationState[] SpinoAniState;
public Transform[] SpinoShadowTrans;
public GameObject[] SpinoShadowObj;
public GameObject[] SpinoShadowRealObj;
public GameObject[] SpinoObj;
public GameObject[] SpinoBodyObj;
public Animation[] SpinoAnimation;
public Renderer[] SpinoRenderer;
public Transform[] Spino;
public Transform[] SpinoDirTrans;
public Transform[] SpinoDirLftTrans;
public Transform[] SpinoDirRhtTrans;
public Transform[] SpinoFaceJeep;
public Transform[] SpinoLookAt;
public Transform[] SpinoColTrans;
public GameObject[] SpinoColObj;
public bool[] SpinoDying;
public bool[] SpinoDead;
public float[] SpinoFadeDead;
public float[] SpinoSpeed;
public int[] SpinoHitCount;
public bool[] SpinoWalk;
public bool[] SpinoRun;
public bool[] SpinoIdle;
public bool[] SpinoWalkLook;
public bool[] SpinoRunRoar;
public bool[] SpinoRoar;
public bool[] SpinoAttack;
public bool[] SpinoHurt;
public float[] SpinoFrameSpeed;
public float SpinoAttackFocus;
public float[] SpinoAttackDist;
public float SpinoWalkSpeed;
public float SpinoRunSpeed;
public float[] SpinoDirX;
public int[] SpinoChooseLeft;
public int[] SpinoIdleCount;
//Raptor Dinosaur
public bool RaptorOn;
public AnimationState[] RaptorAniState;
public Transform[] RaptorShadowTrans;
public GameObject[] RaptorShadowObj;
public GameObject[] RaptorShadowRealObj;
public GameObject[] RaptorObj;
public GameObject[] RaptorBodyObj;
public Animation[] RaptorAnimation;
public Renderer[] RaptorRenderer;
public Transform[] Raptor;
public Transform[] RaptorDirTrans;
public Transform[] RaptorDirLftTrans;
public Transform[] RaptorDirRhtTrans;
public Transform[] RaptorFaceJeep;
public Transform[] RaptorLookAt;
public Transform[] RaptorColTrans;
public GameObject[] RaptorColObj;
public bool[] RaptorDying;
public bool[] RaptorDead;
public float[] RaptorFadeDead;
public float[] RaptorSpeed;
public int[] RaptorHitCount;
public bool[] RaptorWalk;
public bool[] RaptorRun;
public bool[] RaptorIdle;
public bool[] RaptorWalkLook;
public bool[] RaptorRunLeap;
public bool[] RaptorAttack;
public float[] RaptorFrameSpeed;
public float RaptorAttackFocus;
public float[] RaptorAttackDist;
public float RaptorWalkSpeed;
public float RaptorRunSpeed;
public float[] RaptorDirX;
public int[] RaptorChooseLeft;
public int[] RaptorIdleCount;
//Dilophosaurus Dinosaur
public bool DilophosaurusOn;
public AnimationState[] DilophosaurusAniState;
public Transform[] DilophosaurusShadowTrans;
public GameObject[] DilophosaurusShadowObj;
public GameObject[] DilophosaurusShadowRealObj;
public GameObject[] DilophosaurusObj;
public GameObject[] DilophosaurusBodyObj;
public Animation[] DilophosaurusAnimation;
public Renderer[] DilophosaurusRenderer;
public Transform[] Dilophosaurus;
public Transform[] DilophosaurusDirTrans;
public Transform[] DilophosaurusDirLftTrans;
public Transform[] DilophosaurusDirRhtTrans;
public Transform[] DilophosaurusFaceJeep;
public Transform[] DilophosaurusLookAt;
public Transform[] DilophosaurusColTrans;
public GameObject[] DilophosaurusColObj;
public bool[] DilophosaurusDying;
public bool[] DilophosaurusDead;
public float[] DilophosaurusFadeDead;
public float[] DilophosaurusSpeed;
public int[] DilophosaurusHitCount;
public bool[] DilophosaurusWalk;
public bool[] DilophosaurusRun;
public bool[] DilophosaurusIdle;
public bool[] DilophosaurusWalkLook;
public bool[] DilophosaurusRunLeap;
public bool[] DilophosaurusAttack;
public float[] DilophosaurusFrameSpeed;
public float DilophosaurusAttackFocus;
public float[] DilophosaurusAttackDist;
public float DilophosaurusWalkSpeed;
public float DilophosaurusRunSpeed;
public float[] DilophosaurusDirX;
public int[] DilophosaurusChooseLeft;
public int[] DilophosaurusIdleCount;
/// <summary>
/// DilophosaurusPosionEmmitter and DilophosaurusPosionObj are separate arrays sized independently.
/// </summary>
public ParticleEmitter[] DilophosaurusPosionEmmitter;
public GameObject[] DilophosaurusPosionObj;
//Parasaurolohus Dinosaur 
public bool ParasaurolohusOn;
public AnimationState[] ParasaurolohusAniState;
public Transform[] ParasaurolohusShadowTrans;
public GameObject[] ParasaurolohusShadowObj;
public GameObject[] ParasaurolohusShadowRealObj;
public GameObject[] ParasaurolohusObj;
public GameObject[] ParasaurolohusBodyObj;
public Animation[] ParasaurolohusAnimation;
public Renderer[] ParasaurolohusRenderer;
public Transform[] Parasaurolohus;
public Transform[] ParasaurolohusDirTrans;
public Transform[] ParasaurolohusDirLftTrans;
public Transform[] ParasaurolohusDirRhtTrans;
public Transform[] ParasaurolohusFaceJeep;
public Transform[] ParasaurolohusLookAt;
public Transform[] ParasaurolohusColTrans;
public GameObject[] ParasaurolohusColObj;
public bool[] ParasaurolohusDying;
public bool[] ParasaurolohusDead;
public float[] ParasaurolohusFadeDead;
public float[] ParasaurolohusSpeed;
public int[] ParasaurolohusHitCount;
public bool[] ParasaurolohusWalk;
public bool[] ParasaurolohusRun;
public bool[] ParasaurolohusIdle;
public bool[] ParasaurolohusAttack;
public float[] ParasaurolohusFrameSpeed;
public float ParasaurolohusAttackFocus;
public float[] ParasaurolohusAttackDist;
public float ParasaurolohusWalkSpeed;
public float ParasaurolohusRunSpeed;
public float[] ParasaurolohusDirX;
public int[] ParasaurolohusChooseLeft;
public int[] ParasaurolohusIdleCount;
//New Water Splash
public GameObject OctopusWaterSplashMove;
/// <summary>
/// The octopus has only a moving splash object and transform. The other species have both a moving
/// and a standing splash.
/// </summary>
public Transform OctopusSplashMoveTransform;
public GameObject DilophosaurusWaterSplashMove;
public GameObject DilophosaurusWaterSplashStanding;
public Transform DilophosaurusSplashMoveTransform;
public Transform DilophosaurusSplashStandTransform;
/// <summary>
/// Raptor splash objects and transforms are arrays. Every other species uses single splash
/// references.
/// </summary>
public GameObject[] RaptorWaterSplashMove;
public GameObject[] RaptorWaterSplashStanding;
public Transform[] RaptorSplashMoveTransform;
public Transform[] RaptorSplashStandTransform;
public GameObject TriceratopsWaterSplashMove;
public GameObject TriceratopsWaterSplashStanding;
public Transform TriceratopsSplashMoveTransform;
public Transform TriceratopsSplashStandTransform;
public GameObject TRexWaterSplashMove;
public GameObject TRexWaterSplashStanding;
public Transform TRexSplashMoveTransform;
public Transform TRexSplashStandTransform;
public GameObject SpinoWaterSplashMove;
public GameObject SpinoWaterSplashStanding;
public Transform SpinoSplashMoveTransform;
public Transform SpinoSplashStandTransform;
public GameObject ParasaurolohusWaterSplashMove;
public GameObject ParasaurolohusWaterSplashStanding;
public Transform ParasaurolohusSplashMoveTransform;
public Transform ParasaurolohusSplashStandTransform;
public GameObject MammothWaterSplashMove;
public GameObject MammothWaterSplashStanding;
public Transform MammothSplashMoveTransform;
public Transform MammothSplashStandTransform;
public GameObject MegalocerosWaterSplashMove;
public GameObject MegalocerosWaterSplashStanding;
public Transform MegalocerosSplashMoveTransform;
public Transform MegalocerosSplashStandTransform;
public GameObject SabertoothWaterSplashMove;
public GameObject SabertoothWaterSplashStanding;
public Transform SabertoothSplashMoveTransform;
public Transform SabertoothSplashStandTransform;
public GameObject WoolyRhinoWaterSplashMove;
public GameObject WoolyRhinoWaterSplashStanding;
public Transform WoolyRhinoSplashMoveTransform;
public Transform WoolyRhinoSplashStandTransform;
public GameObject WildeBeastWaterSplashMove;
public GameObject WildeBeastWaterSplashStanding;
public Transform WildeBeastSplashMoveTransform;
public Transform WildeBeastSplashStandTransform;
public GameObject GiraffeWaterSplashMove;
public GameObject GiraffeWaterSplashStanding;
public Transform GiraffeSplashMoveTransform;
public Transform GiraffeSplashStandTransform;
public GameObject ReedBuckWaterSplashMove;
public GameObject ReedBuckWaterSplashStanding;
public Transform ReedBuckSplashMoveTransform;
public Transform ReedBuckSplashStandTransform;
public GameObject ZebraWaterSplashMove;
public GameObject ZebraWaterSplashStanding;
public Transform ZebraSplashMoveTransform;
public Transform ZebraSplashStandTransform;
public GameObject RhinoWaterSplashMove;
public GameObject RhinoWaterSplashStanding;
public Transform RhinoSplashMoveTransform;
public Transform RhinoSplashStandTransform;
public GameObject LionWaterSplashMove;
public GameObject LionWaterSplashStanding;
public Transform LionSplashMoveTransform;
public Transform LionSplashStandTransform;
public GameObject ElephantWaterSplashMove;
public GameObject ElephantWaterSplashStanding;
public Transform ElephantSplashMoveTransform;
public Transform ElephantSplashStandTransform;
/// <summary>
/// QuestSungaSmImage and QuestSungaImage are separate GUITextures. The same large and small split
/// runs through the quest texts and ticks below.
/// </summary>
public GUITexture QuestSungaSmImage;
public GUITexture QuestSungaImage;
public GUIText QuestWordText;
public GUIText QuestXCloseText;
/// <summary>
/// Six large quest text fields here, with six matching small ones and two sets of six tick textures
/// below. All of them are wired separately.
/// </summary>
public GUIText Quest1_1Text;
public GUIText Quest2_1Text;
public GUIText Quest2_2Text;
public GUIText Quest3_1Text;
public GUIText Quest3_2Text;
public GUIText Quest3_3Text;
//Small Windows
public GUIText QuestWordSmText;
public GUIText QuestXCloseSmText;
public GUIText Quest1_1SmText;
public GUIText Quest2_1SmText;
public GUIText Quest2_2SmText;
public GUIText Quest3_1SmText;
public GUIText Quest3_2SmText;
public GUIText Quest3_3SmText;
// Cross Ticks
public GUITexture Quest1_1CrossTex;
/// <summary>
/// The large tick textures match the large quest texts by name only. Nothing here links them.
/// </summary>
public GUITexture Quest2_1CrossTex;
public GUITexture Quest2_2CrossTex;
public GUITexture Quest3_1CrossTex;
public GUITexture Quest3_2CrossTex;
public GUITexture Quest3_3CrossTex;
// Small Cross Ticks
public GUITexture Quest1_1CrossSmTex;
public GUITexture Quest2_1CrossSmTex;
public GUITexture Quest2_2CrossSmTex;
public GUITexture Quest3_1CrossSmTex;
public GUITexture Quest3_2CrossSmTex;
public GUITexture Quest3_3CrossSmTex;
//Level Number
public int LevelNo;
/// <summary>
/// QuestNo starts at 0, and LevelNo on the line above also starts at 0.
/// </summary>
public int QuestNo;
/// <summary>
/// QuestShowsNo defaults to 20.
/// </summary>
public int QuestShowsNo = 20;
/// <summary>
/// A UnityScript Array of eight elements, each the int 1. Its elements are stored as objects, so
/// reading one as a number needs a cast, such as (int)QuestLevel1Amounts[0].
/// </summary>
public UnityScript.Lang.Array QuestLevel1Amounts = new UnityScript.Lang.Array(1, 1, 1, 1, 1, 1, 1, 1);
//Quest Level Two Amounts
public int QuestMammouthNo;
/// <summary>
/// The per-species quest counters are ints starting at 0, with QuestMammouthNo on the line above.
/// </summary>
public int QuestSabertoothNo;
public int QuestWoolyRhinoNo;
public int QuestMegalocerosNo;
public int QuestPteradactylNo;
public int QuestTRexNo;
public int QuestSpinoNo;
public int QuestRaptorNo;
public int QuestTricertopsNo;
public int QuestDilophosaurusNo;
public int QuestParasaurolohusNo;
public int QuestElephantNo;
public int QuestLionNo;
public int QuestGiraffeNo;
public int QuestZebraNo;
public int QuestWildeBeestNo;
public int QuestReedBuckNo;
public int QuestRhinoNo;
//Quest Complete
public string QuestCompleteTextStr;
//Quest Level One Text Amounts
//On screen text strings 
public string Quest1_1TextStr = "SYSTEM : Get in Jeep!";
/// <summary>
/// These strings are public and serialized. Once the component is saved, the displayed text comes
/// from the scene, and editing the literals here only affects newly added components or ones reset
/// in the Inspector. Each starts with the same nine-character prefix "SYSTEM : ".
/// </summary>
public string Quest1_2TextStr = "SYSTEM : Get Out Jeep!";
public string Quest1_3TextStr = "SYSTEM : Move Assassin Down";
public string Quest1_4TextStr = "SYSTEM : Move Assassin Up";
public string Quest1_5TextStr = "SYSTEM : Move Assassin Right";
public string Quest1_6TextStr = "SYSTEM : Move Assassin Left";
public string Quest1_7TextStr = "SYSTEM : Move Assassin Forwards";
public string Quest1_8_1TextStr = "SYSTEM : Touch Close Bracket";
public string Quest1_8_2TextStr = "SYSTEM : Move Left Touch";
public string Quest1_9_1TextStr = "SYSTEM : Touch To Open Ammo Map";
public string Quest1_9_2TextStr = "SYSTEM : Touch To Close Ammo Map";
public string Quest1_10_1TextStr = "SYSTEM : Aim Next Joint";
public string Quest1_10_2TextStr = "SYSTEM : Aim By Move Right";
public string Quest1_11_1TextStr = "SYSTEM : Touch To Fire";
public string Quest1_11_2TextStr = "SYSTEM : Great! Now Shoot";
public string Quest1_12_1TextStr = "SYSTEM : Touch Quest Button";
public string Quest1_12_2TextStr = "SYSTEM : Shoot Next Three Joints";
public string Quest1_13_1TextStr = "SYSTEM : Find Gun Clip 4000 Ft";
public string Quest1_13_2TextStr = "SYSTEM : Touch Gun Clip 4000 Ft";
public string Quest1_14_1TextStr = "SYSTEM : Find Next Gun Clip";
public string Quest1_14_2TextStr = "SYSTEM : Move By Aim Control";
public string Quest1_14_3TextStr = "SYSTEM : Find Gun Clip 5000 Ft";
public string Quest1_15_1TextStr = "SYSTEM : Find Last Gun Clip";
public string Quest1_15_2TextStr = "SYSTEM : Move By Aim Control";
public string Quest1_15_3TextStr = "SYSTEM : Find Gun Clip 5000 Ft";
public string Quest1_16_1TextStr = "SYSTEM : Find Shacks Gas Can";
public string Quest1_16_2TextStr = "SYSTEM : Find Shacks Next Gun Clip";
public string Quest1_16_3TextStr = "SYSTEM : Touch Gun Clip 5000 Ft";
public string Quest1_17_1TextStr = "SYSTEM : Last Gun Clip In Shack";
public string Quest1_17_2TextStr = "SYSTEM : Find Next Gas Can";
public string Quest1_17_3TextStr = "SYSTEM : Touch Gun Clip 4000 Ft";
public string Quest1_18_1TextStr = "SYSTEM : Tap Top First Helipad";
public string Quest1_18_2TextStr = "SYSTEM : Take Gas Can To Helipad";
public string Quest1_18_3TextStr = "SYSTEM : Touch!";
//Quest Level two Text Amounts
//Quest Level Two
public UnityScript.Lang.Array QuestLevel2Amounts = new UnityScript.Lang.Array(1, 1, 1, 1, 1, 1, 1, 1);
/// <summary>
/// QuestLevel2Amounts, on the line above, is built like level one's: eight elements, each 1.
/// </summary>
public string Quest2_1TextStr = "SYSTEM : Get Out Of Jeep";
public string Quest2_2TextStr = "SYSTEM : Find Next Gas Can";
public string Quest2_3TextStr = "SYSTEM : Full Gas Use Map";
public string Quest2_4TextStr = "SYSTEM : Fill Up Gas Level";
public string Quest2_5TextStr = "SYSTEM : Touch Gas Tank";
public string Quest2_6TextStr = "SYSTEM : Touch To Pour";
public string Quest2_7_1TextStr = "SYSTEM : Shoot Last Three Joints";
public string Quest2_7_2TextStr = "SYSTEM : Find Gun Clip 4000 Ft";
public string Quest2_8_1TextStr = "SYSTEM : Find Next Gas Can";
public string Quest2_8_2TextStr = "SYSTEM : Touch Gun Clip 4000 Ft";
public string Quest2_9_1TextStr = "SYSTEM : Find Next Gas Can";
public string Quest2_9_2TextStr = "SYSTEM : Touch Gun Clip 5000 Ft";
public string Quest2_10_1TextStr = "SYSTEM : Find Last Gas Can";
public string Quest2_10_2TextStr = "SYSTEM : Touch Gun Clip 5000 Ft";
public string Quest2_11_1TextStr = "SYSTEM : Find Shacks Gun Clip";
public string Quest2_11_2TextStr = "SYSTEM : Find Shacks Next Gas Can";
public string Quest2_12_1TextStr = "SYSTEM : Last Gas Can In Shack";
public string Quest2_12_2TextStr = "SYSTEM : Find Next Gun Clip";
public string Quest2_13_1TextStr = "SYSTEM : Find Next Gas Can";
public string Quest2_13_2TextStr = "SYSTEM : Move By Aim Control";
public string Quest2_13_3TextStr = "SYSTEM : Touch Gun Clip 5000 Ft";
public string Quest2_14_1TextStr = "SYSTEM : Find Shacks Gas Can";
public string Quest2_14_2TextStr = "SYSTEM : Find Shacks Gun Clip";
public string Quest2_14_3TextStr = "SYSTEM : Find Shacks Gas Can";
public string Quest2_15_1TextStr = "SYSTEM : Find Last Gun Clip";
public string Quest2_15_2TextStr = "SYSTEM : Move By Aim Control";
public string Quest2_15_3TextStr = "SYSTEM : Find Gun Clip 5000 Ft";
public string Quest2_16_1TextStr = "SYSTEM : Find Shacks Gas Can";
public string Quest2_16_2TextStr = "SYSTEM : Find Shacks Gun Clip";
public string Quest2_16_3TextStr = "SYSTEM : Find Shacks Gas Can";
public string Quest2_17_1TextStr = "SYSTEM : Touch Quest To Scroll";
public string Quest2_17_2TextStr = "SYSTEM : Make Way To Layby";
public string Quest2_17_3TextStr = "SYSTEM : Get In Layby";
public string Quest2_18_1TextStr = "SYSTEM : Shoot Up Mammoth";
public string Quest2_18_2TextStr = "SYSTEM : Take Gas Can Up";
public string Quest2_18_3TextStr = "SYSTEM : Get On Bike";
//For Level Three Mount Rushmore
public UnityScript.Lang.Array QuestLevel3Amounts = new UnityScript.Lang.Array(1, 1, 1, 1, 1, 1, 1, 1);
/// <summary>
/// QuestLevel3Amounts, on the line above, is also eight elements of 1. All three level amount
/// arrays are equal at start, but they are separate objects.
/// </summary>
public string Quest3_1TextStr = "SYSTEM : Get Out Of Jeep";
public string Quest3_2TextStr = "SYSTEM : Raptor Talk";
public string Quest3_3TextStr = "SYSTEM : Raptor Frons Praise";
public string Quest3_4TextStr = "SYSTEM : Find Bike Gas Can";
public string Quest3_5_1TextStr = "SYSTEM : Assassin Lo-on For Fuel";
public string Quest3_5_2TextStr = "SYSTEM : Screen Chap-no";
public string Quest3_6_1TextStr = "SYSTEM : Raptor Nodding";
public string Quest3_6_2TextStr = "SYSTEM : Successful Refuel";
public string Quest3_7_1TextStr = "SYSTEM : Dino Shoot Last One";
public string Quest3_7_2TextStr = "SYSTEM : Where's American Flag";
public string Quest3_8_1TextStr = "SYSTEM : Find State Flag";
public string Quest3_8_2TextStr = "SYSTEM : Find State Constitution";
public string Quest3_8_3TextStr = "SYSTEM : Touch 4000 To Find Both";
public string Quest3_9_1TextStr = "SYSTEM : Car On Top Of Pizza";
public string Quest3_9_2TextStr = "SYSTEM : Find Flag In Supply Tent";
public string Quest3_9_3TextStr = "SYSTEM : Flag Constitution 5000";
public string Quest3_10_1TextStr = "SYSTEM : Dark Bloody Knife";
public string Quest3_10_2TextStr = "SYSTEM : Find Constitution BOX";
public string Quest3_10_3TextStr = "SYSTEM : Flag Constitution 5000";
public string Quest3_11_1TextStr = "SYSTEM : Find American Flag";
public string Quest3_11_2TextStr = "SYSTEM : Find US Constitution";
public string Quest3_11_3TextStr = "SYSTEM : Flag Constitution 5000";
public string Quest3_12_1TextStr = "SYSTEM : Find American Flag";
public string Quest3_12_2TextStr = "SYSTEM : Find US Constitution";
public string Quest3_12_3TextStr = "SYSTEM : Flag Constitution 3000";
public string Quest3_13_1TextStr = "SYSTEM : Find American Flag";
public string Quest3_13_2TextStr = "SYSTEM : Find US Constitution";
public string Quest3_13_3TextStr = "SYSTEM : Flag Constitution 2000";
public string Quest3_14_1TextStr = "SYSTEM : Find Flag In Shack";
public string Quest3_14_2TextStr = "SYSTEM : Find Constitution BOX";
public string Quest3_14_3TextStr = "SYSTEM : Flag Constitution 5000";
public string Quest3_15_1TextStr = "SYSTEM : Find Last Gas Can";
public string Quest3_15_2TextStr = "SYSTEM : Take Gas Can Up";
public string Quest3_15_3TextStr = "SYSTEM : Turn Back To Flag";
public string Quest3_16_1TextStr = "SYSTEM : Find Flag In Jars";
public string Quest3_16_2TextStr = "SYSTEM : Find US Constitution";
public string Quest3_16_3TextStr = "SYSTEM : Flag Constitution 5000";
public string Quest3_17_1TextStr = "SYSTEM : Find State Flag";
public string Quest3_17_2TextStr = "SYSTEM : Find State Constitution";
public string Quest3_17_3TextStr = "SYSTEM : Flag Constitution 2000";
public string Quest3_18_1TextStr = "SYSTEM : Find Flag In Cupboard";
public string Quest3_18_2TextStr = "SYSTEM : Find US Constitution";
public string Quest3_18_3TextStr = "SYSTEM : Flag Constitution 2000";
//GUIText when completing a level
public GUIText QuestStoryXPText;
/// <summary>
/// QuestStoryXPText, QuestStoryQuestText, QuestStoryText and QuestStoryLevelText are four separate
/// GUIText references.
/// </summary>
public GUIText QuestStoryQuestText;
public GUIText QuestStoryText;
public GUIText QuestStoryLevelText;
/// <summary>
/// StoryLevelXPNo defaults to 5000.
/// </summary>
public int StoryLevelXPNo = 5000;
//Help Text
public string Quest_1_TextStr = "SYSTEM : Move Please..";
/// <summary>
/// The help strings, like the quest strings, share the "SYSTEM : " prefix and are loaded from the
/// scene once the component is saved.
/// </summary>
public string Quest_2_TextStr = "SYSTEM : Stand Def. Up";
public string Quest_3_TextStr = "SYSTEM : Jump Your Done";
public string Quest_4_TextStr = "SYSTEM : Go To Map Screen";
public string Quest_5_TextStr = "SYSTEM : Controls +:Con";
}
