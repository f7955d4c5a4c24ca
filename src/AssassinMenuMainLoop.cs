/*
 * Runs the game's title menu and its upgrade shop as one Unity component, using platform flags and
 * saved purchases read from PlayerPrefs. Awake reads the flags, and Start then sizes the layout
 * (VersionUpdate), loads purchases and the currency balance (Prefs), and shows the menu
 * (MenuInit). Each frame, Update sends mouse or touch input to the button handlers, advances the
 * scroll animations and fades the overlay out. Choosing Play closes and reopens the scroll, loads
 * the game scene additively, then hides the menu through MenuToGame. The shop toggles the same
 * shared objects that MenuInit restores, and it persists each purchase and the balance back to
 * PlayerPrefs.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class AssassinMenuMainLoop : MonoBehaviour
{
    /// <summary>
    /// Read from PlayerPrefs in Awake; when true, MenuInit keeps the upgrades (shop) button hidden.
    /// </summary>
    public bool ArcadePlay;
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
    public bool MenuScreenUpdate;
    public bool LoadScreenUpdate;
    /// <summary>
    /// Handle of the additive scene load. ScrollLoadUpdate assigns it before it sets MainLoading,
    /// so it is only polled once MainLoading is true.
    /// </summary>
    public AsyncOperation async;
    /// <summary>
    /// Scratch value reused for every PlayerPrefs read in Awake.
    /// </summary>
    public int PrefAmount;
    public Transform OldMenuCameraTransform;
    public Vector3 eulerAnglesBefore;
    public GameObject OurGameScriptObj;
    public GameObject OurLoadingScriptObj;
    public AssassinLoadMainLoop OurLoadingScript;
    /// <summary>
    /// Loop bound for every shop array walk. It must not exceed 12, the length the constructor
    /// gives each shop array, or the loops index past the end.
    /// </summary>
    public int ShopMaxItems;
    public int ShopItemNo;
    public GameObject ShopSQAllItemsObj;
    public GameObject ShopSQBackGroundObj;
    public GameObject ShopSQBackButtonObj;
    public Transform ShopSQBackgorundTrans;
    public Transform ShopSungaAmountTrans;
    public GameObject ShopSungaObj;
    public GameObject ShopSungaAmountObj;
    public GameObject ShopConfirmObj;
    public GameObject ShopBuyYesObj;
    public GameObject ShopNoYesObj;
    public GameObject ShopBuySungaObj;
    public GameObject[] ShopBuyChoiceObj;
    public GameObject[] ShopBuyCostObj;
    public GameObject[] ShopSQImageObj;
    public GameObject[] ShopSQDarkImageObj;
    public GameObject[] ShopSQSunga;
    public GameObject[] ShopSQSungaCostObj;
    /// <summary>
    /// Per-item ownership flags. Prefs clears them all, then sets indexes 1 to 11 from saved keys,
    /// and ShopInit always marks index 0 as owned.
    /// </summary>
    public bool[] ShopSQBought;
    public int[] ShopSQSungaCost;
    /// <summary>
    /// Raw saved integers behind ShopSQBought. Any value of 1 or more counts as owned.
    /// </summary>
    public int[] ShopSQBoughtData;
    /// <summary>
    /// True while the shop is showing. The touch-end and swipe handlers return early while it is
    /// set, so menu buttons underneath cannot fire.
    /// </summary>
    public bool ShopUpgradeScene;
    public GUITexture ShopButtonImage;
    public GUITexture UpgradesButtonImage;
    public Texture ShopButtonTexture;
    public Texture ShopButtonHiTexture;
    public Texture UpgradesButtonTexture;
    public Texture UpgradesButtonHiTexture;
    public AudioListener ShopAudioListener;
    public bool MenuPlayHoverd;
    public bool MenuAwardsHoverd;
    public bool MenuLeaderboardHoverd;
    public bool MenuQuitHoverd;
    /// <summary>
    /// Set after the first MenuInit so later calls skip the fade. MenuRestart clears it so the fade
    /// plays again.
    /// </summary>
    public bool MenuOnce;
    public bool MenuMainReturn;
    /// <summary>
    /// MainLoad marks that Play was chosen, MainLoading that the async scene load has completed,
    /// and MainAllLoaded that the menu has already handed over to the game once.
    /// </summary>
    public bool MainLoad;
    public bool MainLoading;
    public bool MainAllLoaded;
    public int QuestNo;
    public int QuestShowsNo;
    public int ScrollMinTouch;
    public int ScrollMaxTouch;
    public int ScrollYTouch;
    /// <summary>
    /// Scroll state flags read by ScrollMenuUpdate and ScrollLoadUpdate to sequence the close and
    /// open animations.
    /// </summary>
    public bool ScrollOpen;
    public bool ScrollClose;
    public int ScrollOpenTime;
    public bool ScrollIntoQuest;
    public bool ScrollIntoMenu;
    public Animation ScrollMenuAnimation;
    public Transform ScrollMenuTransform;
    public Animation ScrollShopAnimation;
    public bool MenuScreen;
    public Animation MenuHeroAnimation;
    public GameObject MenuScrollObj;
    public GameObject MenuHeroObj;
    public GameObject MenuTentObj;
    public GameObject MenuJeepObj;
    public Transform MenuLoadingTrans;
    public Camera MenuCamera;
    public Transform MenuCameraTransform;
    public GameObject MenuCameraObj;
    public Camera MenuOnScrnCamera;
    public AudioListener MenuAudioListener;
    public GameObject MenuAudioListenerObj;
    public Color MenuTouchButtonColour;
    public Color MenuNoTouchButtonColour;
    public Color MenuQuestTouchButtonColour;
    public Color MenuQuestNoTouchButtonColour;
    public Color MenuSungaColour;
    public int SungaAmount;
    public Vector3 MousePo;
    public Color FontColour;
    /// <summary>
    /// Screen size divided by the 480x320 base layout; for example, a 1024x768 screen gives
    /// TScreenX of about 2.13 and TScreenY of 2.4.
    /// </summary>
    public float TScreenX;
    public float TScreenY;
    public int OurScreenHeight;
    public int OurScreenWidth;
    public bool ControlsCanHaveGyro;
    public bool VarControlsInvertYOn;
    public int VarControlsGyro;
    public int iTouchCount;
    public int TapCount;
    public float IphoneTouchX;
    public float IphoneTouchY;
    /// <summary>
    /// Position of the touch being handled. Update writes it before calling each touch handler, and
    /// the handlers hit-test buttons against it.
    /// </summary>
    public Vector2 TouchPos;
    public int IphoneTapCount;
    public float rndNo;
    public int rndIntNo;
    public int iLoop;
    /// <summary>
    /// Target rate used only to derive deltaTime in Start; the constructor sets it to 30.
    /// </summary>
    public int frameRate;
    private float oldTime;
    private float deltaTime;
    private float curTime;
    public GUITexture FadeOutImage;
    /// <summary>
    /// Fade state. FadingIn blocks mouse input in KeysUpdate, and Alpha is lowered by FadeSpeed on
    /// every FadeIn call.
    /// </summary>
    public bool FadingIn;
    public float FadeSpeed;
    public float Alpha;
    public object FadeDir;
    public float TimeSinceLastPlay;
    public float MinTimeBetweenPlays;
    public GUIText FPSImage;
    public GUITexture MenuBackGroundImage;
    public GUITexture MenuPlayAboveImage;
    public GUITexture MenuPlayButtonImage;
    public GUITexture MenuAwardsButtonImage;
    public GUITexture MenuLeaderButtonImage;
    public GUITexture MenuMainLoadImage;
    public GUIText MenuMainLoadText;
    public GUIText MenuSungaText;
    public GUITexture MenuSungaImage;
    public GUITexture MenuQuitImage;
    public GUIText MenuQuitButtonText;
    public GUIText MenuPlayButtonText;
    public GUIText MenuAwardsButtonText;
    public GUIText MenuLeaderButtonText;
    public AudioSource ScrollMenuSound;
    public AudioSource ScrollMenuHoverSound;
    public AudioSource ButtonSound;
    public AudioSource ShopSound;
    public AudioSource ShopBoughtSound;
    public UnityScript.Lang.Array QuestLevel1Amounts;

    public virtual void  Awake ()
	{
		// Each flag is true only when its stored integer is exactly 1; a missing key reads as 0
		// and leaves the flag false.
		PrefAmount = PlayerPrefs.GetInt("ArcadePlay");
		
		if((PrefAmount == 1))
		{
			ArcadePlay = true;
		}
		else
		{
			ArcadePlay = false;
		}
		
		PrefAmount = PlayerPrefs.GetInt("IpadVersion");
		
		if((PrefAmount == 1))
		{
			IpadVersion = true;
		}
		else
		{
			IpadVersion = false;
		}
		
		PrefAmount = PlayerPrefs.GetInt("IphoneVersion");
		
		if((PrefAmount == 1))
		{
			IphoneVersion = true;
		}
		else
		{
			IphoneVersion = false;
		}
		
		
		PrefAmount = PlayerPrefs.GetInt("FreeVersion");
		
		if((PrefAmount == 1))
		{
			FreeVersion = true;
		}
		else
		{
			FreeVersion = false;
		}
		
		PrefAmount = PlayerPrefs.GetInt("PCVersion");
		
		if((PrefAmount == 1))
		{
			PCVersion = true;
		}
		else
		{
			PCVersion = false;
		}
		
		PrefAmount = PlayerPrefs.GetInt("PCFreeVersion");
		
		if((PrefAmount == 1))
		{
			PCFreeVersion = true;
		}
		else
		{
			PCFreeVersion = false;
		}
		
		PrefAmount = PlayerPrefs.GetInt("MacVersion");
		
		if((PrefAmount == 1))
		{
			MacVersion = true;
		}
		else
		{
			MacVersion = false;
		}
		
		PrefAmount = PlayerPrefs.GetInt("MacFreeVersion");
		
		if((PrefAmount == 1))
		{
			MacFreeVersion = true;
		}
		else
		{
			MacFreeVersion = false;
		}
		
		PrefAmount = PlayerPrefs.GetInt("AndroidVersion");
		
		if((PrefAmount == 1))
		{
			AndroidVersion = true;
		}
		else
		{
			AndroidVersion = false;
		}
		
		PrefAmount = PlayerPrefs.GetInt("AndroidFreeVersion");
		
		if((PrefAmount == 1))
		{
			AndroidFreeVersion = true;
		}
		else
		{
			AndroidFreeVersion = false;
		}
		
		PrefAmount = PlayerPrefs.GetInt("IosVersion");
		
		if((PrefAmount == 1))
		{
			IosVersion = true;
		}
		else
		{
			IosVersion = false;
		}
		
		PrefAmount = PlayerPrefs.GetInt("IosFreeVersion");
		
		if((PrefAmount == 1))
		{
			IosFreeVersion = true;
		}
		else
		{
			IosFreeVersion = false;
		}
		
		PrefAmount = PlayerPrefs.GetInt("IphoneFreeVersion");
		
		if((PrefAmount == 1))
		{
			IphoneFreeVersion = true;
		}
		else
		{
			IphoneFreeVersion = false;
		}
		
		PrefAmount = PlayerPrefs.GetInt("IphoneHDVersion");
		
		if((PrefAmount == 1))
		{
			IphoneHDVersion = true;
		}
		else
		{
			IphoneHDVersion = false;
		}
		
		PrefAmount = PlayerPrefs.GetInt("IpadFreeVersion");
		
		if((PrefAmount == 1))
		{
			IpadFreeVersion = true;
		}
		else
		{
			IpadFreeVersion = false;
		}
		
		PrefAmount = PlayerPrefs.GetInt("InFullGameAd");
		
		if((PrefAmount == 1))
		{
			InFullGameAd = true;
		}
		else
		{
			InFullGameAd = false;
		}
		
		PrefAmount = PlayerPrefs.GetInt("HighestVersion");
		
		if((PrefAmount == 1))
		{
			HighestVersion = true;
		}
		else
		{
			HighestVersion = false;
		}
		
		// The iPad or iPhone flag forces IosVersion on even when its own saved value is not 1.
		if((IpadVersion || IphoneVersion))
		{
			IosVersion = true;
		}
		
		// Desktop builds record the screen size here; Start reads it again before the layout code
		// runs.
		if((MacVersion || PCVersion))
		{
			OurScreenHeight = Screen.height;

			OurScreenWidth = Screen.width;
		}
		
	}

    public virtual void  OnApplicationPause ()
	{
	}

    public virtual void  OnApplicationQuit ()
	{
	}

    public virtual void  playerAuthenticated ()
	{
	}

    public virtual void  reportScoreFailed ( string error )
	{
	}

    public virtual void  reportScoreFinished ( string error )
	{
	}

    public virtual void  VersionUpdate ()
	{
		// iPad layout. It applies when the flag is set or the screen is exactly 1024 pixels wide,
		// and places the scroll, camera, shop background, buttons, loading image and currency
		// display at fixed pixel values.
		if((IpadVersion || OurScreenWidth == 1024))
		{
			Vector3 ScrollPosition = ScrollMenuTransform.localPosition;
			ScrollPosition.z = 237;
			ScrollMenuTransform.localPosition = ScrollPosition;
			
			Vector3 CameraPosition = MenuCameraTransform.position;
			CameraPosition.z = 468;
			MenuCameraTransform.position = CameraPosition;
			
			Vector3 ShopBackGroundScale = ShopSQBackgorundTrans.localScale;
			ShopBackGroundScale.x = 1066;
			ShopSQBackgorundTrans.localScale = ShopBackGroundScale;
			
			// Each component is set in its own read-modify-write step, because Transform and GUI
			// properties return struct copies that must be assigned back.
			ShopBackGroundScale = ShopSQBackgorundTrans.localScale;
			ShopBackGroundScale.y = 800;
			ShopSQBackgorundTrans.localScale = ShopBackGroundScale;
			
			Rect BackGroundInset = MenuBackGroundImage.pixelInset;
			BackGroundInset.width = 1024;
			MenuBackGroundImage.pixelInset = BackGroundInset;
			
			BackGroundInset = MenuBackGroundImage.pixelInset;
			BackGroundInset.height = 768;
			MenuBackGroundImage.pixelInset = BackGroundInset;
			
			Vector2 PlayTextOffset = MenuPlayButtonText.pixelOffset;
			PlayTextOffset.x = 520;
			MenuPlayButtonText.pixelOffset = PlayTextOffset;
			
			PlayTextOffset = MenuPlayButtonText.pixelOffset;
			PlayTextOffset.y = 460;
			MenuPlayButtonText.pixelOffset = PlayTextOffset;
			
			Vector2 AwardsTextOffset = MenuAwardsButtonText.pixelOffset;
			AwardsTextOffset.x = 520;
			MenuAwardsButtonText.pixelOffset = AwardsTextOffset;
			
			AwardsTextOffset = MenuAwardsButtonText.pixelOffset;
			AwardsTextOffset.y = 390;
			MenuAwardsButtonText.pixelOffset = AwardsTextOffset;
			
			Vector2 LeaderTextOffset = MenuLeaderButtonText.pixelOffset;
			LeaderTextOffset.x = 520;
			MenuLeaderButtonText.pixelOffset = LeaderTextOffset;
			
			LeaderTextOffset = MenuLeaderButtonText.pixelOffset;
			LeaderTextOffset.y = 315;
			MenuLeaderButtonText.pixelOffset = LeaderTextOffset;
			
			Rect PlayInset = MenuPlayButtonImage.pixelInset;
			PlayInset.x = 455;
			MenuPlayButtonImage.pixelInset = PlayInset;
			
			PlayInset = MenuPlayButtonImage.pixelInset;
			PlayInset.y = 435;
			MenuPlayButtonImage.pixelInset = PlayInset;
			
			Rect AwardsInset = MenuAwardsButtonImage.pixelInset;
			AwardsInset.x = 430;
			MenuAwardsButtonImage.pixelInset = AwardsInset;
			
			AwardsInset = MenuAwardsButtonImage.pixelInset;
			AwardsInset.y = 365;
			MenuAwardsButtonImage.pixelInset = AwardsInset;
			
			Rect LeaderInset = MenuLeaderButtonImage.pixelInset;
			LeaderInset.x = 390;
			MenuLeaderButtonImage.pixelInset = LeaderInset;
			
			LeaderInset = MenuLeaderButtonImage.pixelInset;
			LeaderInset.y = 290;
			MenuLeaderButtonImage.pixelInset = LeaderInset;
			
			Rect FadeInset = FadeOutImage.pixelInset;
			FadeInset.width = 1024;
			FadeOutImage.pixelInset = FadeInset;
			
			FadeInset = FadeOutImage.pixelInset;
			FadeInset.height = 768;
			FadeOutImage.pixelInset = FadeInset;
			
			Rect MainLoadInset = MenuMainLoadImage.pixelInset;
			MainLoadInset.x = 388;
			MenuMainLoadImage.pixelInset = MainLoadInset;
			
			MainLoadInset = MenuMainLoadImage.pixelInset;
			MainLoadInset.y = 270;
			MenuMainLoadImage.pixelInset = MainLoadInset;
			
			MainLoadInset = MenuMainLoadImage.pixelInset;
			MainLoadInset.width = 256;
			MenuMainLoadImage.pixelInset = MainLoadInset;
			
			MainLoadInset = MenuMainLoadImage.pixelInset;
			MainLoadInset.height = 256;
			MenuMainLoadImage.pixelInset = MainLoadInset;
			
			Vector3 LoadingPosition = MenuLoadingTrans.position;
			LoadingPosition.x = 0.52f;
			MenuLoadingTrans.position = LoadingPosition;
			
			LoadingPosition = MenuLoadingTrans.position;
			LoadingPosition.y = 0.375f;
			MenuLoadingTrans.position = LoadingPosition;
			
			Vector3 LoadingScale = MenuLoadingTrans.localScale;
			LoadingScale.x = 0.2f;
			MenuLoadingTrans.localScale = LoadingScale;
			
			LoadingScale = MenuLoadingTrans.localScale;
			LoadingScale.y = 0.3f;
			MenuLoadingTrans.localScale = LoadingScale;
			
			Vector2 SungaTextOffset = MenuSungaText.pixelOffset;
			SungaTextOffset.x = 405;
			MenuSungaText.pixelOffset = SungaTextOffset;
			
			SungaTextOffset = MenuSungaText.pixelOffset;
			SungaTextOffset.y = 225;
			MenuSungaText.pixelOffset = SungaTextOffset;
			
			Rect SungaInset = MenuSungaImage.pixelInset;
			SungaInset.x = 350;
			MenuSungaImage.pixelInset = SungaInset;
			
			SungaInset = MenuSungaImage.pixelInset;
			SungaInset.y = 200;
			MenuSungaImage.pixelInset = SungaInset;
			
			Vector2 FPSOffset = FPSImage.pixelOffset;
			FPSOffset.y = 750;
			FPSImage.pixelOffset = FPSOffset;
		}
		
		// iPhone layout for the flag or a width of exactly 480. If both this and the iPad test
		// pass, values written by this block replace the earlier ones.
		if((IphoneVersion || OurScreenWidth == 480))
		{
			Rect BackGroundInset = MenuBackGroundImage.pixelInset;
			BackGroundInset.width = 480;
			MenuBackGroundImage.pixelInset = BackGroundInset;
			
			BackGroundInset = MenuBackGroundImage.pixelInset;
			BackGroundInset.height = 320;
			MenuBackGroundImage.pixelInset = BackGroundInset;
			
			Vector3 ShopBackGroundScale = ShopSQBackgorundTrans.localScale;
			ShopBackGroundScale.x = 1200;
			ShopSQBackgorundTrans.localScale = ShopBackGroundScale;
			
			ShopBackGroundScale = ShopSQBackgorundTrans.localScale;
			ShopBackGroundScale.y = 800;
			ShopSQBackgorundTrans.localScale = ShopBackGroundScale;
			
			Vector3 ScrollPosition = ScrollMenuTransform.localPosition;
			ScrollPosition.z = 238.2f;
			ScrollMenuTransform.localPosition = ScrollPosition;
			
			Rect UpgradesInset = UpgradesButtonImage.pixelInset;
			UpgradesInset.x = 290;
			UpgradesButtonImage.pixelInset = UpgradesInset;
			
			UpgradesInset = UpgradesButtonImage.pixelInset;
			UpgradesInset.y = 0;
			UpgradesButtonImage.pixelInset = UpgradesInset;
			
			UpgradesInset = UpgradesButtonImage.pixelInset;
			UpgradesInset.width = 80;
			UpgradesButtonImage.pixelInset = UpgradesInset;
			
			UpgradesInset = UpgradesButtonImage.pixelInset;
			UpgradesInset.height = 80;
			UpgradesButtonImage.pixelInset = UpgradesInset;
			
			Rect FadeInset = FadeOutImage.pixelInset;
			FadeInset.width = 480;
			FadeOutImage.pixelInset = FadeInset;
			
			FadeInset = FadeOutImage.pixelInset;
			FadeInset.height = 320;
			FadeOutImage.pixelInset = FadeInset;
			
			Vector2 FPSOffset = FPSImage.pixelOffset;
			FPSOffset.y = 300;
			FPSImage.pixelOffset = FPSOffset;
		}
		
		// Runs after either block, so the background and fade overlay always end up covering
		// Screen.width by Screen.height whatever the blocks above set.
		Rect ScreenBackGroundInset = MenuBackGroundImage.pixelInset;
		ScreenBackGroundInset.width = Screen.width;
		MenuBackGroundImage.pixelInset = ScreenBackGroundInset;
		
		ScreenBackGroundInset = MenuBackGroundImage.pixelInset;
		ScreenBackGroundInset.height = Screen.height;
		MenuBackGroundImage.pixelInset = ScreenBackGroundInset;
		
		Rect ScreenFadeInset = FadeOutImage.pixelInset;
		ScreenFadeInset.width = Screen.width;
		FadeOutImage.pixelInset = ScreenFadeInset;
		
		ScreenFadeInset = FadeOutImage.pixelInset;
		ScreenFadeInset.height = Screen.height;
		FadeOutImage.pixelInset = ScreenFadeInset;
	}

    public virtual void  Prefs ()
	{
		// Clears every ownership flag first, so an item counts as owned only when its saved key is
		// read again below.
		iLoop = 0;
		
		while((iLoop < ShopMaxItems))
		{
			ShopSQBought[iLoop] = false;
			iLoop += 1;
		}
		
		ShopSQBoughtData[1] = 0;
		
		ShopSQBoughtData[1] = PlayerPrefs.GetInt("ShopSQBought1");
		
		// ClickedBuyYesButton saves 2 for a bought item, and any value of 1 or more is accepted
		// here.
		if((ShopSQBoughtData[1] >= 1))
		{
			ShopSQBought[1] = true;
		}
		
		ShopSQBoughtData[2] = 0;
		
		ShopSQBoughtData[2] = PlayerPrefs.GetInt("ShopSQBought2");
		
		if((ShopSQBoughtData[2] >= 1))
		{
			ShopSQBought[2] = true;
		}
		
		ShopSQBoughtData[3] = 0;
		
		ShopSQBoughtData[3] = PlayerPrefs.GetInt("ShopSQBought3");
		
		if((ShopSQBoughtData[3] >= 1))
		{
			ShopSQBought[3] = true;
		}
		
		ShopSQBoughtData[4] = 0;
		
		ShopSQBoughtData[4] = PlayerPrefs.GetInt("ShopSQBought4");
		
		if((ShopSQBoughtData[4] >= 1))
		{
			ShopSQBought[4] = true;
		}
		
		ShopSQBoughtData[5] = 0;
		
		ShopSQBoughtData[5] = PlayerPrefs.GetInt("ShopSQBought5");
		
		if((ShopSQBoughtData[5] >= 1))
		{
			ShopSQBought[5] = true;
		}
		
		ShopSQBoughtData[6] = 0;
		
		ShopSQBoughtData[6] = PlayerPrefs.GetInt("ShopSQBought6");
		
		if((ShopSQBoughtData[6] >= 1))
		{
			ShopSQBought[6] = true;
		}
		
		ShopSQBoughtData[7] = 0;
		
		ShopSQBoughtData[7] = PlayerPrefs.GetInt("ShopSQBought7");
		
		if((ShopSQBoughtData[7] >= 1))
		{
			ShopSQBought[7] = true;
		}
		
		ShopSQBoughtData[8] = 0;
		
		ShopSQBoughtData[8] = PlayerPrefs.GetInt("ShopSQBought8");
		
		if((ShopSQBoughtData[8] >= 1))
		{
			ShopSQBought[8] = true;
		}
		
		ShopSQBoughtData[9] = 0;
		
		ShopSQBoughtData[9] = PlayerPrefs.GetInt("ShopSQBought9");
		
		if((ShopSQBoughtData[9] >= 1))
		{
			ShopSQBought[9] = true;
		}
		
		ShopSQBoughtData[10] = 0;
		
		ShopSQBoughtData[10] = PlayerPrefs.GetInt("ShopSQBought10");
		
		if((ShopSQBoughtData[10] >= 1))
		{
			ShopSQBought[10] = true;
		}
		
		ShopSQBoughtData[11] = 0;
		
		ShopSQBoughtData[11] = PlayerPrefs.GetInt("ShopSQBought11");
		
		if((ShopSQBoughtData[11] >= 1))
		{
			ShopSQBought[11] = true;
		}
		
		SungaAmount = 0;
		
		SungaAmount = PlayerPrefs.GetInt("SungaAmount");
		
		// A negative saved balance is clamped to 0 before it is displayed.
		if((SungaAmount < 0))
		{
			SungaAmount = 0;
		}
		
		// ToString("f0") formats the integer with no decimals, so 150 shows as "150". The same
		// text goes to the menu label and to the shop's UILabel, which is found by component name.
		MenuSungaText.text = SungaAmount.ToString("f0");
		
		UILabel ShopUILabel = ShopSungaAmountTrans.GetComponent("UILabel") as UILabel;
		
		ShopUILabel.text = SungaAmount.ToString("f0");
	}

    public virtual void  Start ()
	{
		ControlsCanHaveGyro = false;
		
		// Desktop builds force HighestVersion on. The Android check runs after it, so its false
		// wins if both flags are set.
		if((MacVersion || PCVersion))
		{
			HighestVersion = true;
		}
		
		if(AndroidVersion)
		{
			QualitySettings.SetQualityLevel(2 , false);
			
			HighestVersion = false;
		}
		
		// With the default frameRate of 30 this gives about 0.0333 seconds.
		deltaTime = 1.0f / frameRate;
		
		oldTime = Time.realtimeSinceStartup;
		
		TimeSinceLastPlay = Time.time;
		
		MenuHeroAnimation["AimStraight"].wrapMode = WrapMode.PingPong;
		
		// Screen size must be stored before VersionUpdate, which picks a layout by comparing
		// OurScreenWidth with 1024 and 480.
		OurScreenHeight = Screen.height;

		OurScreenWidth = Screen.width;
		
		TScreenY = OurScreenHeight;

		TScreenY /= 320;
		
		TScreenX = OurScreenWidth;
		
		TScreenX /= 480;
		
		// The order matters: layout first, then Prefs loads ownership and balance, then MenuInit
		// shows the menu and starts the first fade.
		VersionUpdate();
		
		Prefs();
		
		MenuScrollObj.SetActiveRecursively(true);
		
		MenuInit();
	}

    /// <summary>
    /// The float parameter is not read. Clearing MenuOnce makes the following MenuInit run
    /// FadeInSetup again.
    /// </summary>
    public virtual void  MenuRestart ( float MenuRestartVal )
	{
		MenuOnce = false;
		
		MenuInit();
	}

    /// <summary>
    /// Disables the menu's audio listener and looks up the game object named SafariMainLoop; the
    /// parameter is not read.
    /// </summary>
    public virtual void  MenuKillAudio ( float MenuAudioVal )
	{
		MenuAudioListener.enabled = false;
		
		OurGameScriptObj = GameObject.Find("SafariMainLoop");
	}

    /// <summary>
    /// Switches from menu to shop by disabling the menu listener, images and texts and enabling the
    /// shop objects. It then redraws every item tile and ends by starting a fade.
    /// </summary>
    public virtual void  ShopInit ()
	{
		MenuAudioListener.enabled = false;
		
		ShopAudioListener.enabled = true;
		
		UpgradesButtonImage.enabled = false;
		
		MenuScrollObj.SetActiveRecursively(false);
		
		MenuBackGroundImage.enabled = false;

		MenuPlayAboveImage.enabled = false;

		MenuPlayButtonImage.enabled = false;

		MenuAwardsButtonImage.enabled = false;

		MenuLeaderButtonImage.enabled = false;
		
		MenuPlayButtonText.enabled = false;

		MenuAwardsButtonText.enabled = false;

		MenuLeaderButtonText.enabled = false;

		MenuQuitImage.enabled = false;

		MenuQuitButtonText.enabled = false;

		MenuSungaText.enabled = false;
		
		MenuSungaImage.enabled = false;
		
		ShopUpgradeScene = true;
		
		ShopButtonImage.texture = ShopButtonTexture;
		
		ShopSQAllItemsObj.SetActiveRecursively(true);
		
		ShopSungaObj.active = true;
		
		ShopSungaAmountObj.active = true;
		
		ShopConfirmObj.active = false;
		
		ShopBuyYesObj.SetActiveRecursively(false);
		
		ShopNoYesObj.SetActiveRecursively(false);
		
		ShopSQBackGroundObj.active = true;
		
		ShopSQBackButtonObj.SetActiveRecursively(true);
		
		ShopButtonImage.enabled = false;
		
		ShopItemNo = 0;
		
		// Index 0 is marked as owned before the tile loop, so that item always appears bought and
		// ShopItemClicked never offers it for sale.
		ShopSQBought[0] = true;
		
		//ReedBuck is free

		iLoop = 0;
		
		while((iLoop < ShopMaxItems))
		{
			ShopSQImageObj[iLoop].active = false;
			
			ShopSQDarkImageObj[iLoop].active = false;
			
			// Affordable items show the bright image and unaffordable ones the dark image. For
			// example, a balance of 100 and a cost of 150 gives the dark tile.
			if((SungaAmount >= ShopSQSungaCost[iLoop]))
			{
				ShopSQImageObj[iLoop].active = true;
			}
			else
			{
				ShopSQDarkImageObj[iLoop].active = true;
			}
			
			// Ownership overrides affordability: an owned item shows the bright image with its
			// cost hidden, whatever the balance.
			if(ShopSQBought[iLoop])
			{
				ShopSQSunga[iLoop].active = false;
				
				ShopSQSungaCostObj[iLoop].active = false;
				
				ShopSQImageObj[iLoop].active = true;
				
				ShopSQDarkImageObj[iLoop].active = false;
			}
			
			iLoop += 1;
		}
		
		MenuCamera.enabled = false;
		
		MenuCameraObj.active = false;
		
		// The shop uses a fog end distance of 100; ClickedBackButton sets it back to 55.
		RenderSettings.fogEndDistance = 100.0f;
		
		FadeInSetup();
	}

    /// <summary>
    /// Resets the whole menu to its starting state. It re-reads the balance (without the negative
    /// clamp Prefs applies), resets the scroll flags, shows cameras and the listener, and hides
    /// every shop object. Start, MenuRestart and ClickedBackButton all call it.
    /// </summary>
    public virtual void  MenuInit ()
	{
		SungaAmount = 0;
		
		SungaAmount = PlayerPrefs.GetInt("SungaAmount");
		
		MenuSungaText.text = SungaAmount.ToString("f0");
		
		UILabel ShopUILabel = ShopSungaAmountTrans.GetComponent("UILabel") as UILabel;
		
		ShopUILabel.text = SungaAmount.ToString("f0");
		
		MenuScreenUpdate = true;
		
		ShopUpgradeScene = false;
		
		UpgradesButtonImage.texture = UpgradesButtonTexture;
		
		MenuScreen = true;
		
		MenuMainReturn = false;
		
		// ScrollIntoMenu makes ScrollMenuUpdate open the scroll once the fade overlay has been
		// disabled.
		ScrollIntoMenu = true;
		
		ScrollOpen = false;
		
		ScrollClose = false;
		
		ScrollOpenTime = 0;
		
		ScrollIntoQuest = false;
		
		// The scroll depth is chosen by the same 1024-width test VersionUpdate uses, so returning
		// from the shop restores the per-device position.
		if((IpadVersion || OurScreenWidth == 1024))
		{
			Vector3 ScrollPosition = ScrollMenuTransform.localPosition;
			ScrollPosition.z = 237;
			ScrollMenuTransform.localPosition = ScrollPosition;
		}
		else
		{
			Vector3 ScrollPosition = ScrollMenuTransform.localPosition;
			ScrollPosition.z = 238.2f;
			ScrollMenuTransform.localPosition = ScrollPosition;
		}
		
		MenuBackGroundImage.enabled = true;
		
		MenuPlayButtonText.material.color = MenuNoTouchButtonColour;

		MenuAwardsButtonText.material.color = MenuNoTouchButtonColour;

		MenuLeaderButtonText.material.color = MenuNoTouchButtonColour;

		MenuQuitButtonText.material.color = MenuNoTouchButtonColour;

		MenuMainLoadText.material.color = MenuNoTouchButtonColour;
		
		MenuSungaText.material.color = MenuSungaColour;
		
		MenuHeroObj.SetActiveRecursively(false);
		
		MenuTentObj.SetActiveRecursively(false);
		
		MenuJeepObj.SetActiveRecursively(false);

		MenuScrollObj.SetActiveRecursively(true);
		
		MenuSungaText.enabled = true;
		
		MenuSungaImage.enabled = true;
		
		// The upgrades button is hidden in arcade play.
		UpgradesButtonImage.enabled = !ArcadePlay;
		
		MenuCamera.enabled = true;
		
		MenuOnScrnCamera.enabled = true;
		
		MenuAudioListener.enabled = true;
		
		MenuCameraObj.active = true;
		
		MenuAudioListenerObj.active = true;
		
		ShopAudioListener.enabled = false;
		
		if((PCVersion || MacVersion))
		{
			Screen.showCursor = true;
		}
		
		// Only the first call fades. Later calls from ClickedBackButton rely on the FadeInSetup
		// that method makes itself.
		if(!MenuOnce)
		{
			FadeInSetup();
		}
		
		MainLoad = false;
		
		MainLoading = false;
		
		MenuOnce = true;
		
		// Stores the camera's starting rotation in eulerAnglesBefore.
		eulerAnglesBefore = MenuCamera.transform.localEulerAngles;
		
		ShopSQAllItemsObj.SetActiveRecursively(false);
		
		ShopSungaObj.active = false;
		
		ShopSungaAmountObj.active = false;
		
		ShopConfirmObj.active = false;
		
		ShopBuyYesObj.SetActiveRecursively(false);
		
		ShopNoYesObj.SetActiveRecursively(false);
		
		ShopBuySungaObj.active = false;
		
		iLoop = 0;
		
		// Hides each item's buy-choice and cost objects, so a confirmation left open is cleared
		// whenever the menu is rebuilt.
		while((iLoop < ShopMaxItems))
		{
			ShopBuyChoiceObj[iLoop].active = false;
			
			ShopBuyCostObj[iLoop].active = false;
			
			iLoop += 1;
		}
		
		ShopButtonImage.enabled = false;
		
		ShopSQBackGroundObj.active = false;
		
		ShopSQBackButtonObj.SetActiveRecursively(false);
	}

    /// <summary>
    /// Handles the start of a touch. The upgrades button is tested first and opens the shop;
    /// otherwise the first menu button under the touch is highlighted. Every test is skipped while
    /// the scroll-open animation plays.
    /// </summary>
    public virtual void  MenuIphoneTouched ()
	{
		if(MenuScreen)
		{
			if((UpgradesButtonImage.HitTest(TouchPos) && UpgradesButtonImage.enabled && !(ScrollMenuAnimation.IsPlaying("ScrollQuestOpen"))))
			{
				UpgradesButtonImage.texture = UpgradesButtonHiTexture;
				
				ButtonSound.Play();
				
				ShopInit();
			}
			else
			{
				MenuPlayButtonText.material.color = MenuNoTouchButtonColour;

				MenuAwardsButtonText.material.color = MenuNoTouchButtonColour;

				MenuLeaderButtonText.material.color = MenuNoTouchButtonColour;
				
				if((MenuPlayButtonImage.HitTest(TouchPos) && MenuPlayButtonImage.enabled && !(ScrollMenuAnimation.IsPlaying("ScrollQuestOpen"))))
				{
					MenuPlayButtonText.material.color = MenuTouchButtonColour;
					
					// The hover sound plays only when the flag is not yet set.
					// MenuIphoneTouchSwipe clears the flags when the finger leaves a button.
					if(!MenuPlayHoverd)
					{
						ScrollMenuHoverSound.Play();
					
						MenuPlayHoverd = true;
					}
				}
				else
				{
					if((MenuAwardsButtonImage.HitTest(TouchPos) && MenuAwardsButtonImage.enabled && !(ScrollMenuAnimation.IsPlaying("ScrollQuestOpen"))))
					{
						MenuAwardsButtonText.material.color = MenuTouchButtonColour;
						
						if(!MenuAwardsHoverd)
						{
							ScrollMenuHoverSound.Play();
					
							MenuAwardsHoverd = true;
						}
					}
					else
					{
						if((MenuLeaderButtonImage.HitTest(TouchPos) && MenuLeaderButtonImage.enabled && !(ScrollMenuAnimation.IsPlaying("ScrollQuestOpen"))))
						{
							MenuLeaderButtonText.material.color = MenuTouchButtonColour;
							
							if(!MenuLeaderboardHoverd)
							{
								ScrollMenuHoverSound.Play();
					
								MenuLeaderboardHoverd = true;
							}
						}
					}
				}
			}
		}
	}

    /// <summary>
    /// Handles a touch lifting off, where a button is actually activated. Button colours are reset
    /// first, and nothing fires while the shop is open.
    /// </summary>
    public virtual void  MenuIphoneTouchEnd ()
	{
		MenuPlayButtonText.material.color = MenuNoTouchButtonColour;

		MenuAwardsButtonText.material.color = MenuNoTouchButtonColour;

		MenuLeaderButtonText.material.color = MenuNoTouchButtonColour;
		
		if(ShopUpgradeScene)
		{
			return;
		}
		
		if((MenuPlayButtonImage.enabled && !(ScrollMenuAnimation.IsPlaying("ScrollQuestOpen"))))
		{
			if(MenuPlayButtonImage.HitTest(TouchPos))
			{
				MenuPlayButtonText.material.color = MenuTouchButtonColour;
				
				ButtonSound.Play();
				
				// Starting Play hides every menu control so it cannot be pressed again and starts
				// the scroll-close animation. LoadScreenUpdate makes Update run ScrollLoadUpdate,
				// and LevelSelected sets MainLoad, which that coroutine needs before it begins
				// loading.
				MenuHeroAnimation.CrossFade("GunReload");
				
				MenuScreenUpdate = false;
				
				MenuPlayAboveImage.enabled = false;

				MenuPlayButtonImage.enabled = false;

				MenuAwardsButtonImage.enabled = false;

				MenuLeaderButtonImage.enabled = false;

				MenuSungaText.enabled = false;
				
				MenuSungaImage.enabled = false;

				MenuPlayButtonText.enabled = false;

				MenuAwardsButtonText.enabled = false;

				MenuLeaderButtonText.enabled = false;

				MenuQuitImage.enabled = false;

				MenuQuitButtonText.enabled = false;
				
				UpgradesButtonImage.enabled = false;

				ScrollClose = true;
				
				ScrollMenuAnimation.Play("ScrollQuestClose");
				
				LoadScreenUpdate = true;

                LevelSelected();

				ScrollMenuSound.Play();
				
				return;
			}
			else
			{
				MenuPlayButtonText.material.color = MenuNoTouchButtonColour;
			}
		}
		
		if((MenuAwardsButtonImage.enabled && !(ScrollMenuAnimation.IsPlaying("ScrollQuestOpen"))))
		{
			if(MenuAwardsButtonImage.HitTest(TouchPos))
			{
				ButtonSound.Play();
				
				// The awards button opens the Game Center achievements view and returns, so the
				// leaderboard test below is skipped for this touch.
				GameCenterBinding.showAchievements();
				
				return;
			}
			else
			{
				MenuAwardsButtonText.material.color = MenuNoTouchButtonColour;
			}
		}
		if((MenuLeaderButtonImage.enabled && !(ScrollMenuAnimation.IsPlaying("ScrollQuestOpen"))))
		{
			if(MenuLeaderButtonImage.HitTest(TouchPos))
			{
				ButtonSound.Play();
				
				// Shows the all-time leaderboard.
				GameCenterBinding.showLeaderboardWithTimeScope(GameCenterLeaderboardTimeScope.AllTime);
			}
			else
			{
				MenuLeaderButtonText.material.color = MenuNoTouchButtonColour;
			}
		}
	}

    /// <summary>
    /// Tracks a moving finger so highlights follow it. Leaving a button clears its hover flag, so
    /// its sound plays again on the next entry. Unlike the other handlers, these tests do not check
    /// the scroll-open animation.
    /// </summary>
    public virtual void  MenuIphoneTouchSwipe ()
	{
		MenuPlayButtonText.material.color = MenuNoTouchButtonColour;

		MenuAwardsButtonText.material.color = MenuNoTouchButtonColour;

		MenuLeaderButtonText.material.color = MenuNoTouchButtonColour;
		
		if(ShopUpgradeScene)
		{
			return;
		}
		
		if(MenuPlayButtonImage.enabled)
		{
			if(MenuPlayButtonImage.HitTest(TouchPos))
			{
				MenuPlayButtonText.material.color = MenuTouchButtonColour;
				
				if(!MenuPlayHoverd)
				{
					ScrollMenuHoverSound.Play();
					
					MenuPlayHoverd = true;
				}
				
				return;
			}
			else
			{
				MenuPlayButtonText.material.color = MenuNoTouchButtonColour;
				
				MenuPlayHoverd = false;
			}
		}
		
		if(MenuAwardsButtonImage.enabled)
		{
			if(MenuAwardsButtonImage.HitTest(TouchPos))
			{
				MenuAwardsButtonText.material.color = MenuTouchButtonColour;
				
				if(!MenuAwardsHoverd)
				{
					ScrollMenuHoverSound.Play();
					
					MenuAwardsHoverd = true;
				}
				
				return;
			}
			else
			{
				MenuAwardsButtonText.material.color = MenuNoTouchButtonColour;
				
				MenuAwardsHoverd = false;
			}
		}
		
		if(MenuLeaderButtonImage.enabled)
		{
			if(MenuLeaderButtonImage.HitTest(TouchPos))
			{
				MenuLeaderButtonText.material.color = MenuTouchButtonColour;
				
				if(!MenuLeaderboardHoverd)
				{
					ScrollMenuHoverSound.Play();
					
					MenuLeaderboardHoverd = true;
				}
				
				return;
			}
			else
			{
				MenuLeaderButtonText.material.color = MenuNoTouchButtonColour;
				
				MenuLeaderboardHoverd = false;
			}
		}
	}

    /// <summary>
    /// Leaves the shop by restoring the menu camera and its fog distance of 55, hiding the item
    /// grid, starting a fade and rebuilding the menu through MenuInit.
    /// </summary>
    public virtual void  ClickedBackButton ()
	{
		MenuCamera.enabled = true;
		
		RenderSettings.fogEndDistance = 55.0f;
		
		ShopSQAllItemsObj.SetActiveRecursively(false);
		
		FadeInSetup();
		
		MenuInit();
	}

    /// <summary>
    /// Opens the buy confirmation only for an item that is not owned and that the balance covers.
    /// For example, with 150 held and a cost of 200 nothing happens. The item grid is hidden while
    /// the dialog shows.
    /// </summary>
    public virtual void  ShopItemClicked ()
	{
		if(!ShopSQBought[ShopItemNo])
		{
			if(SungaAmount >= ShopSQSungaCost[ShopItemNo])
			{
				ShopBuyChoiceObj[ShopItemNo].active = true;
				
				ShopBuyCostObj[ShopItemNo].active = true;
				
				ShopConfirmObj.active = true;
				
				ShopBuyYesObj.SetActiveRecursively(true);
				
				ShopNoYesObj.SetActiveRecursively(true);
				
				ShopBuySungaObj.active = true;
				
				ShopSQAllItemsObj.SetActiveRecursively(false);
			}
		}
	}

    /// <summary>
    /// Completes a purchase for ShopItemNo. It marks the item owned and saves 2 under that item's
    /// key, subtracts the cost and saves the balance, refreshes both labels, then reuses
    /// ClickedBuyNoButton to close the dialog and redraw the grid.
    /// </summary>
    public virtual void  ClickedBuyYesButton ()
	{
		ShopSQBought[ShopItemNo] = true;

		if(ShopItemNo == 1)
		{
			PlayerPrefs.SetInt("ShopSQBought1" , 2);
		}
		
		if(ShopItemNo == 2)
		{
			PlayerPrefs.SetInt("ShopSQBought2" , 2);
		}
		
		if(ShopItemNo == 3)
		{
			PlayerPrefs.SetInt("ShopSQBought3" , 2);
		}
		
		if(ShopItemNo == 4)
		{
			PlayerPrefs.SetInt("ShopSQBought4" , 2);
		}
		
		if(ShopItemNo == 5)
		{
			PlayerPrefs.SetInt("ShopSQBought5" , 2);
		}
		
		if(ShopItemNo == 6)
		{
			PlayerPrefs.SetInt("ShopSQBought6" , 2);
		}
		
		if(ShopItemNo == 7)
		{
			PlayerPrefs.SetInt("ShopSQBought7" , 2);
		}
		
		if(ShopItemNo == 8)
		{
			PlayerPrefs.SetInt("ShopSQBought8" , 2);
		}
		
		if(ShopItemNo == 9)
		{
			PlayerPrefs.SetInt("ShopSQBought9" , 2);
		}

		if(ShopItemNo == 10)
		{
			PlayerPrefs.SetInt("ShopSQBought10" , 2);
		}

		if(ShopItemNo == 11)
		{
			PlayerPrefs.SetInt("ShopSQBought11" , 2);
		}

		if(ShopItemNo == 12)
		{
			PlayerPrefs.SetInt("ShopSQBought12" , 2);
		}
		
		// For example, 500 held and a cost of 200 leaves 300. The redraw then darkens any unowned
		// item costing more than 300.
		SungaAmount -= ShopSQSungaCost[ShopItemNo];
		
		PlayerPrefs.SetInt("SungaAmount" , SungaAmount);
		
		MenuSungaText.text = SungaAmount.ToString("f0");
		
		UILabel ShopUILabel = ShopSungaAmountTrans.GetComponent("UILabel") as UILabel;
		
		ShopUILabel.text = SungaAmount.ToString("f0");
		
		ClickedBuyNoButton();
	}

    /// <summary>
    /// Closes the confirmation and redraws every tile. It uses the same bright, dark and owned
    /// rules as ShopInit and also hides each item's buy-choice and cost objects.
    /// </summary>
    public virtual void  ClickedBuyNoButton ()
	{
		ShopConfirmObj.active = false;
		
		ShopBuyYesObj.SetActiveRecursively(false);
		
		ShopNoYesObj.SetActiveRecursively(false);
		
		ShopBuySungaObj.active = false;
		
		ShopSQAllItemsObj.SetActiveRecursively(true);
		
		iLoop = 0;
		
		while((iLoop < ShopMaxItems))
		{
			ShopBuyChoiceObj[iLoop].active = false;
			
			ShopBuyCostObj[iLoop].active = false;
			
			ShopSQImageObj[iLoop].active = false;
			
			ShopSQDarkImageObj[iLoop].active = false;
			
			if((SungaAmount >= ShopSQSungaCost[iLoop]))
			{
				ShopSQImageObj[iLoop].active = true;
			}
			else
			{
				ShopSQDarkImageObj[iLoop].active = true;
			}
			
			if(ShopSQBought[iLoop])
			{
				ShopSQSunga[iLoop].active = false;
				
				ShopSQSungaCostObj[iLoop].active = false;
				
				ShopSQImageObj[iLoop].active = true;
				
				ShopSQDarkImageObj[iLoop].active = false;
			}
			
			iLoop += 1;
		}
	}

    /// <summary>
    /// Mouse input for desktop builds, called from Update each frame. It does nothing while fading,
    /// resets button colours, then tests the upgrades, Play, Awards, Leaderboard and Quit buttons
    /// in that order.
    /// </summary>
    public virtual void  KeysUpdate ()
	{
		if(FadingIn)
		{
			return;
		}
		
		if(MenuScreen)
		{
			MousePo = Input.mousePosition;
			
			MenuPlayButtonText.material.color = MenuNoTouchButtonColour;

			MenuAwardsButtonText.material.color = MenuNoTouchButtonColour;

			MenuLeaderButtonText.material.color = MenuNoTouchButtonColour;
			
			if(UpgradesButtonImage.enabled)
			{
				// Hovering swaps in the highlighted texture, and a left click opens the shop and
				// returns so no menu button is processed that frame.
				if((UpgradesButtonImage.HitTest(MousePo) && !(ScrollMenuAnimation.IsPlaying("ScrollQuestOpen"))))
				{
					UpgradesButtonImage.texture = UpgradesButtonHiTexture;
					
					if(Input.GetMouseButtonDown(0))
					{
						ButtonSound.Play();
				
						ShopInit();
						
						return;
					}
				}
				else
				{
					UpgradesButtonImage.texture = UpgradesButtonTexture;
				}
			}
			
			// Play behaves like the touch-end path: a click hides the menu and starts the scroll
			// close and level load, and a hover plays the hover sound once.
			if((MenuPlayButtonImage.enabled && !(ScrollMenuAnimation.IsPlaying("ScrollQuestOpen"))))
			{
				if(MenuPlayButtonImage.HitTest(MousePo))
				{
					MenuPlayButtonText.material.color = MenuTouchButtonColour;
					
					if(Input.GetMouseButtonDown(0))
					{
						ButtonSound.Play();
				
						MenuHeroAnimation.CrossFade("GunReload");
						
						MenuScreenUpdate = false;
						
						MenuPlayAboveImage.enabled = false;

						MenuPlayButtonImage.enabled = false;

						MenuAwardsButtonImage.enabled = false;

						MenuLeaderButtonImage.enabled = false;

						MenuSungaText.enabled = false;
						
						MenuSungaImage.enabled = false;

						MenuPlayButtonText.enabled = false;

						MenuAwardsButtonText.enabled = false;

						MenuLeaderButtonText.enabled = false;

						MenuQuitImage.enabled = false;

						MenuQuitButtonText.enabled = false;
						
						UpgradesButtonImage.enabled = false;

						ScrollClose = true;
						
						ScrollMenuAnimation.Play("ScrollQuestClose");
						
						LoadScreenUpdate = true;

                        LevelSelected();

						ScrollMenuSound.Play();
					}
					else
					{
						if(!MenuPlayHoverd)
						{
							ScrollMenuHoverSound.Play();
							
							MenuPlayHoverd = true;
						}
					}
					
					// Returning here means only the first button under the pointer is highlighted,
					// and lower buttons keep the colours set at the top.
					return;
				}
				else
				{
					MenuPlayButtonText.material.color = MenuNoTouchButtonColour;
					
					MenuPlayHoverd = false;
				}
			}
			
			if(MenuAwardsButtonImage.enabled && !(ScrollMenuAnimation.IsPlaying("ScrollQuestOpen")))
			{
				if(MenuAwardsButtonImage.HitTest(MousePo))
				{
					MenuAwardsButtonText.material.color = MenuTouchButtonColour;
					
					if(Input.GetMouseButtonDown(0))
					{
					}
					else
					{
						if(!MenuAwardsHoverd)
						{
							ScrollMenuHoverSound.Play();
							
							MenuAwardsHoverd = true;
						}
					}
					
					return;
				}
				else
				{
					MenuAwardsButtonText.material.color = MenuNoTouchButtonColour;
					
					MenuAwardsHoverd = false;
				}
			}
			
			if(MenuLeaderButtonImage.enabled && !(ScrollMenuAnimation.IsPlaying("ScrollQuestOpen")))
			{
				if(MenuLeaderButtonImage.HitTest(MousePo))
				{
					MenuLeaderButtonText.material.color = MenuTouchButtonColour;
					
					if(Input.GetMouseButtonDown(0))
					{
					}
					else
					{
						if(!MenuLeaderboardHoverd)
						{
							ScrollMenuHoverSound.Play();
							
							MenuLeaderboardHoverd = true;
						}
					}
					
					return;
				}
				else
				{
					MenuLeaderButtonText.material.color = MenuNoTouchButtonColour;
					
					MenuLeaderboardHoverd = false;
				}
			}
			
			// A click on Quit plays the scroll sound and calls Application.Quit.
			if(MenuQuitImage.enabled && !(ScrollMenuAnimation.IsPlaying("ScrollQuestOpen")))
			{
				if(MenuQuitImage.HitTest(MousePo))
				{
					MenuQuitButtonText.material.color = MenuTouchButtonColour;
					
					if(Input.GetMouseButtonDown(0))
					{
						ScrollMenuSound.Play();
						
						Application.Quit();
					}
					else
					{
						if(!MenuQuitHoverd)
						{
							ScrollMenuHoverSound.Play();
							
							MenuQuitHoverd = true;
						}
					}
				}
				else
				{
					MenuQuitButtonText.material.color = MenuNoTouchButtonColour;
					
					MenuQuitHoverd = false;
				}
			}
		}
	}

    /// <summary>
    /// Records that Play was chosen. It hides the desktop cursor and the FPS text, sets MainLoad
    /// for ScrollLoadUpdate, and starts the scroll-close animation with its sound.
    /// </summary>
    public virtual void  LevelSelected ()
	{
		if((PCVersion || MacVersion))
		{
			Screen.showCursor = false;
		}
		
		ButtonSound.Play();
		
		MainLoad = true;
		
		FPSImage.enabled = false;
		
		ScrollClose = true;
		
		ScrollMenuAnimation.Play("ScrollQuestClose");
		
		ScrollMenuSound.Play();
	}

    /// <summary>
    /// Per-frame driver. It stops completely once MenuToGame clears MenuScreen, and FadeIn runs
    /// last on every menu frame.
    /// </summary>
    public virtual void  Update ()
	{
		if(!MenuScreen)
		{
			return;
		}
		
		if(MenuScreenUpdate)
		{
			ScrollMenuUpdate();
		}
		
		if(LoadScreenUpdate)
		{
			// A new run of the coroutine starts on every frame while LoadScreenUpdate is true;
			// each run acts on the current flags.
			StartCoroutine(ScrollLoadUpdate());
		}
		
		if(PCVersion || MacVersion)
		{
			KeysUpdate();
		}
		else
		{
			// Each active touch is handled in turn. TouchPos and IphoneTapCount are overwritten
			// before that touch's handler runs.
			if(Input.touchCount > 0)
			{
				for(int i = 0; i < Input.touchCount; i++)
				{
					Touch curTouch = Input.GetTouch(i);
	
					TouchPos = curTouch.position;

					IphoneTapCount = curTouch.tapCount;
	
					if(curTouch.phase == TouchPhase.Began)
					{
						MenuIphoneTouched();
					}
		  
					if(curTouch.phase == TouchPhase.Ended)
					{
						MenuIphoneTouchEnd();
					}
		 
					if(curTouch.phase == TouchPhase.Moved)
					{
						MenuIphoneTouchSwipe();
					}
				}
			}
		}
		
		FadeIn();
	}

    /// <summary>
    /// Play-sequence state machine. A finished close animation starts the open animation. When the
    /// open animation finishes after Play was chosen, the game scene loads additively, or on a
    /// later Play the loaded game is restarted. A later run sees the completed load and hands over
    /// to the game.
    /// </summary>
    public IEnumerator ScrollLoadUpdate()
    {
		// MainLoading is set only after the load has been assigned and awaited, so async is never
		// null when this test is reached. MainAllLoaded stops the handover from repeating.
		if(MainLoading && async.isDone && !MainAllLoaded)
		{
			MenuToGame();
			
			MainAllLoaded = true;

			yield break;
		}
		
		if((ScrollOpen && !(ScrollMenuAnimation.IsPlaying("ScrollQuestOpen"))))
		{
			// ScrollOpen is cleared before the checks below, so loading or restarting can only
			// begin on the frame the open animation finishes.
			ScrollOpen = false;
			
			// On a later Play, after the game was already loaded, the menu hides and sends
			// GameRestart with 1 to the object named SafariMainLoop.
			if(MainLoad && MainAllLoaded)
			{
				OurGameScriptObj = GameObject.Find("SafariMainLoop");
				
				MenuToGame();
				
				OurGameScriptObj.SendMessage("GameRestart" , 1);

				yield break;
			}
            
            if(MainLoad && !MainAllLoaded && !MainLoading)
			{
				MenuMainLoadImage.enabled = true;
				
				MenuMainLoadText.enabled = true;
				
				// Loads the game scene additively and suspends this run until it finishes. Only
				// then is MainLoading set, which lets a later run reach the handover at the top.
				async = Application.LoadLevelAdditiveAsync("SafariMainBundleScene");

				yield return async;
			
				MainLoading = true;

				yield break;
			}
		}
		
		// Once the close animation has finished, the open animation is played and ScrollOpen is
		// set so the branch above runs when it ends.
		if((ScrollClose && !(ScrollMenuAnimation.IsPlaying("ScrollQuestClose"))))
		{
			ScrollMenuAnimation.Play("ScrollQuestOpen");
			
			ScrollMenuSound.Play();

			ScrollClose = false;
			
			ScrollOpen = true;
		}
	}

    /// <summary>
    /// Brings the menu in. When the fade overlay is gone the scroll is marked open, and when the
    /// open animation ends the buttons are shown.
    /// </summary>
    public virtual void  ScrollMenuUpdate ()
	{
		if(!(FadeOutImage.enabled) && ScrollIntoMenu)
		{
			ScrollIntoMenu = false;
			
			ScrollOpen = true;
			
			ScrollMenuSound.Play();
		}
		
		if((ScrollOpen && !(ScrollMenuAnimation.IsPlaying("ScrollQuestOpen"))))
		{
			MenuPlayButtonImage.enabled = true;
			
			MenuAwardsButtonImage.enabled = true;
			
			MenuLeaderButtonImage.enabled = true;

			MenuPlayButtonText.enabled = true;
			
			MenuAwardsButtonText.enabled = true;
			
			MenuLeaderButtonText.enabled = true;
			
			// Android and desktop builds show only Play, plus the graphic above it, and move Play
			// to y 380 (image 354) on desktop or y 165 (image 138) on Android. Desktop also gets
			// the Quit button.
			if((AndroidVersion || MacVersion || PCVersion))
			{
				if((MacVersion || PCVersion))
				{
					Vector2 Play = MenuPlayButtonText.pixelOffset;
					
					Play.y = 380;
					
					MenuPlayButtonText.pixelOffset = Play;
					
					Rect PlayTexture = MenuPlayButtonImage.pixelInset;
					
					PlayTexture.y = 354;
					
					MenuPlayButtonImage.pixelInset = PlayTexture;
					
					Rect PlayAbove = MenuPlayAboveImage.pixelInset;
					
					PlayAbove.x = 490;
					
					MenuPlayAboveImage.pixelInset = PlayAbove;
					
					PlayAbove = MenuPlayAboveImage.pixelInset;
					
					PlayAbove.y = 420;
					
					MenuPlayAboveImage.pixelInset = PlayAbove;
					
					MenuQuitImage.enabled = true;
					
					MenuQuitButtonText.enabled = true;
				}
				else
				{
					Vector2 Play = MenuPlayButtonText.pixelOffset;
					
					Play.y = 165;
					
					MenuPlayButtonText.pixelOffset = Play;
					
					Rect PlayTexture = MenuPlayButtonImage.pixelInset;
					
					PlayTexture.y = 138;
					
					MenuPlayButtonImage.pixelInset = PlayTexture;
				}
				
				MenuPlayAboveImage.enabled = true;
				
				MenuAwardsButtonImage.enabled = false;
				
				MenuLeaderButtonImage.enabled = false;

				MenuAwardsButtonText.enabled = false;
				
				MenuLeaderButtonText.enabled = false;
			}
			
			// Cleared so the buttons are enabled and repositioned only once for each opening.
			ScrollOpen = false;
		}
	}

    /// <summary>
    /// Hands control to the game by hiding every menu image, text and 3D object and disabling the
    /// menu cameras and listener object. Clearing MenuScreen makes Update return at once from then
    /// on.
    /// </summary>
    public virtual void  MenuToGame ()
	{
		if((PCVersion || MacVersion))
		{
			Screen.showCursor = false;
		}
		
		MenuBackGroundImage.enabled = false;

		MenuPlayAboveImage.enabled = false;

		MenuPlayButtonImage.enabled = false;

		MenuAwardsButtonImage.enabled = false;

		MenuLeaderButtonImage.enabled = false;

		MenuMainLoadImage.enabled = false;
		
		MenuMainLoadText.enabled = false;

		MenuPlayButtonText.enabled = false;

		MenuAwardsButtonText.enabled = false;

		MenuLeaderButtonText.enabled = false;
		
		MenuHeroObj.SetActiveRecursively(false);
		
		MenuTentObj.SetActiveRecursively(false);
		
		MenuScrollObj.SetActiveRecursively(false);
		
		MenuJeepObj.SetActiveRecursively(false);
		
		MenuScreen = false;
		
		MenuCamera.enabled = false;
		
		MenuOnScrnCamera.enabled = false;
		
		MenuCameraObj.active = false;
		
		MenuAudioListenerObj.active = false;
	}

    /// <summary>
    /// Starts a fade-out of the overlay from alpha 0.5 at 0.05 per frame. The overlay stays enabled
    /// until FadeIn clears it.
    /// </summary>
    public virtual void  FadeInSetup ()
	{
		FadingIn = true;
		
		FadeSpeed = 0.05f;
		
		Alpha = 0.5f;
		
		FadeDir = -1;

		Color col = FadeOutImage.color;
		
		col.a = Alpha;
		
		FadeOutImage.color = col;

		FadeOutImage.enabled = true;
	}

    public virtual void  FadeIn ()
	{
		if(FadingIn)
		{
			Alpha -= FadeSpeed;
			
			Color col = FadeOutImage.color;
			
			col.a = Alpha;
			
			FadeOutImage.color = col;

			// The overlay is disabled once alpha is no longer above zero, roughly ten Update calls
			// after FadeInSetup. That releases ScrollMenuUpdate's wait and KeysUpdate's input
			// block.
			if(!(FadeOutImage.color.a > 0))
			{
				FadingIn = false;
				
				FadeOutImage.enabled = false;
			}
		}
	}

    /// <summary>
    /// Each shop button handler below sets a fixed index from 0 to 11 and defers to
    /// ShopItemClicked. Index 0 is marked as owned in ShopInit, so this one never opens the dialog
    /// once the shop has been shown.
    /// </summary>
    public virtual void  ShopReedbuckItemClicked ()
	{
		ShopItemNo = 0;
		
		ShopItemClicked();
	}

    public virtual void  ShopLionessItemClicked ()
	{
		ShopItemNo = 1;
		
		ShopItemClicked();
	}

    public virtual void  ShopWildebeestItemClicked ()
	{
		ShopItemNo = 2;
		
		ShopItemClicked();
	}

    public virtual void  ShopGiraffeItemClicked ()
	{
		ShopItemNo = 3;
		
		ShopItemClicked();
	}

    public virtual void  ShopRhinoItemClicked ()
	{
		ShopItemNo = 4;
		
		ShopItemClicked();
	}

    public virtual void  ShopScarabsItemClicked ()
	{
		ShopItemNo = 5;
		
		ShopItemClicked();
	}

    public virtual void  ShopMeerkatItemClicked ()
	{
		ShopItemNo = 6;
		
		ShopItemClicked();
	}

    public virtual void  ShopLionItemClicked ()
	{
		ShopItemNo = 7;
		
		ShopItemClicked();
	}

    public virtual void  ShopZebraItemClicked ()
	{
		ShopItemNo = 8;
		
		ShopItemClicked();
	}

    public virtual void  ShopMonkeyItemClicked ()
	{
		ShopItemNo = 9;
		
		ShopItemClicked();
	}

    public virtual void  ShopElephantItemClicked ()
	{
		ShopItemNo = 10;
		
		ShopItemClicked();
	}

    public virtual void  ShopCrocodileItemClicked ()
	{
		ShopItemNo = 11;
		
		ShopItemClicked();
	}

    public virtual void  Main ()
	{
	}

    public AssassinMenuMainLoop ()
	{
		// Every shop array holds 12 entries, indexes 0 to 11, which limits ShopMaxItems and the
		// item indexes used by the click handlers.
		ShopBuyChoiceObj = new GameObject[12];
		ShopBuyCostObj = new GameObject[12];
		ShopSQImageObj = new GameObject[12];
		ShopSQDarkImageObj = new GameObject[12];
		ShopSQSunga = new GameObject[12];
		ShopSQSungaCostObj = new GameObject[12];
		ShopSQBought = new bool[12];
		ShopSQSungaCost = new int[12];
		ShopSQBoughtData = new int[12];
		frameRate = 30;
		// A list of 19 values that never decrease, running from 0 to 3.
		QuestLevel1Amounts = new UnityScript.Lang.Array(new object[]{
	0,
	1,
	1,
	1,
	1,
	1,
	1,
	1,
	2,
	2,
	2,
	2,
	2,
	2,
	3,
	3,
	3,
	3,
	3});
	}
}
