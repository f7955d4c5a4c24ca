/*
 * Sets up a loading screen for the chosen build, saves each build flag to PlayerPrefs as 1 or 0,
 * then loads nine bundle scenes and a menu scene additively, one after another. Awake runs before
 * Start. It sets frame rate, resolution, cursor and the Game Center object, and may turn on
 * IosVersion, so the value Start saves is the adjusted one. Start is a coroutine. It lays out the
 * loading artwork, sets one symbol to half alpha before each load, and waits for each
 * AsyncOperation to finish before starting the next. When the menu scene is in, it hides the
 * loading images and the loading camera.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class AssassinLoadMainLoop : MonoBehaviour {
    /// <summary>
    /// Build flags set in the Inspector; Start writes each one to a PlayerPrefs key of the same
    /// name.
    /// </summary>
    public bool ArcadePlay = false;

    public bool IpadVersion = false;
    public bool IphoneVersion = false;

    public bool FreeVersion = false;
    public bool PCVersion = false;
    public bool PCFreeVersion = false;
    public bool MacVersion = false;
    public bool MacFreeVersion = false;
    public bool AndroidVersion = false;
    public bool AndroidFreeVersion = false;
    public bool IosVersion = false;
    public bool IosFreeVersion = false;
    public bool IphoneFreeVersion = false;
    public bool IphoneHDVersion = false;
    public bool IpadFreeVersion = false;
    public bool InFullGameAd = false;
    public bool HighestVersion = false;

    public float TScreenX = 0;
    public float TScreenY = 0;

    /// <summary>
    /// Awake sets these to 1024x768 only for Mac and PC builds; otherwise they keep their
    /// serialized values, and Start compares the width with 480.
    /// </summary>
    public int OurScreenHeight;
    public int OurScreenWidth;

    public GUITexture LoadingBackGroundImage;
    public GUITexture LoadingBackGround1024Image;
    /// <summary>
    /// Only indexes 1 through 11 are used in this class; index 0 is never read or changed here.
    /// </summary>
    public GUITexture[] LoadingSymbolImage = new GUITexture[12];

    /// <summary>
    /// Holds the load operation currently awaited; each new scene load replaces it.
    /// </summary>
    public AsyncOperation async;

    /// <summary>
    /// Shared loop counter for both symbol loops in Start.
    /// </summary>
    public int iLoop = 0;

    public Camera LoadingCamera;
    public GameObject LoadingCameraObj;
    public GameObject GameCenterObj;

    void Awake() {
        Application.targetFrameRate = 60;

        // GameCenterObj must be assigned for these builds, because it is deactivated here.
        if (AndroidVersion || MacVersion || PCVersion) {
            GameCenterObj.SetActive(false);
        }

        // Forces IosVersion on for iPhone and iPad builds so the IosVersion key saved in Start is
        // 1 even if the box was left unchecked.
        if (IphoneVersion || IpadVersion) {
            IosVersion = true;
        }

        if (AndroidVersion) {
            // This does not change OurScreenWidth, so on its own it does not trigger the width ==
            // 480 check in Start.
            Screen.SetResolution(480, 320, true);
        }

        if (MacVersion || PCVersion) {
            OurScreenHeight = 768;
            OurScreenWidth = 1024;
            Screen.SetResolution(OurScreenWidth, OurScreenHeight, true);
            Screen.fullScreen = true;
            if (PCVersion || MacVersion) {
                Screen.showCursor = false;
            }
        }

    }

    // Use this for initialization
    IEnumerator Start() {

        // Every key is written on each run, either 1 or 0, so a value left from an earlier build
        // is always overwritten.
        if (ArcadePlay) {
            PlayerPrefs.SetInt("ArcadePlay", 1);
        } else {
            PlayerPrefs.SetInt("ArcadePlay", 0);
        }


        if (IpadVersion) {
            PlayerPrefs.SetInt("IpadVersion", 1);
        } else {
            PlayerPrefs.SetInt("IpadVersion", 0);
        }

        if (IphoneVersion) {
            PlayerPrefs.SetInt("IphoneVersion", 1);
        } else {
            PlayerPrefs.SetInt("IphoneVersion", 0);
        }

        if (FreeVersion) {
            PlayerPrefs.SetInt("FreeVersion", 1);
        } else {
            PlayerPrefs.SetInt("FreeVersion", 0);
        }

        if (PCVersion) {
            PlayerPrefs.SetInt("PCVersion", 1);
        } else {
            PlayerPrefs.SetInt("PCVersion", 0);
        }

        if (PCFreeVersion) {
            PlayerPrefs.SetInt("PCFreeVersion", 1);
        } else {
            PlayerPrefs.SetInt("PCFreeVersion", 0);
        }

        if (MacVersion) {
            PlayerPrefs.SetInt("MacVersion", 1);
        } else {
            PlayerPrefs.SetInt("MacVersion", 0);
        }


        if (MacFreeVersion) {
            PlayerPrefs.SetInt("MacFreeVersion", 1);
        } else {
            PlayerPrefs.SetInt("MacFreeVersion", 0);
        }


        if (AndroidVersion) {
            PlayerPrefs.SetInt("AndroidVersion", 1);
        } else {
            PlayerPrefs.SetInt("AndroidVersion", 0);
        }

        if (AndroidFreeVersion) {
            PlayerPrefs.SetInt("AndroidFreeVersion", 1);
        } else {
            PlayerPrefs.SetInt("AndroidFreeVersion", 0);
        }


        if (IosVersion) {
            PlayerPrefs.SetInt("IosVersion", 1);
        } else {
            PlayerPrefs.SetInt("IosVersion", 0);
        }

        if (IosFreeVersion) {
            PlayerPrefs.SetInt("IosFreeVersion", 1);
        } else {
            PlayerPrefs.SetInt("IosFreeVersion", 0);
        }

        if (IphoneFreeVersion) {
            PlayerPrefs.SetInt("IphoneFreeVersion", 1);
        } else {
            PlayerPrefs.SetInt("IphoneFreeVersion", 0);
        }

        if (IphoneHDVersion) {
            PlayerPrefs.SetInt("IphoneHDVersion", 1);
        } else {
            PlayerPrefs.SetInt("IphoneHDVersion", 0);
        }

        if (IpadFreeVersion) {
            PlayerPrefs.SetInt("IpadFreeVersion", 1);
        } else {
            PlayerPrefs.SetInt("IpadFreeVersion", 0);
        }

        if (InFullGameAd) {
            PlayerPrefs.SetInt("InFullGameAd", 1);
        } else {
            PlayerPrefs.SetInt("InFullGameAd", 0);
        }


        if (HighestVersion) {
            PlayerPrefs.SetInt("HighestVersion", 1);
        } else {
            PlayerPrefs.SetInt("HighestVersion", 0);
        }


        // Large-screen layout: the 1024 background is shown and symbols 1 to 11 are offset, so an
        // inset at (100, 50) moves to (360, 110).
        if (IpadVersion || MacVersion || PCVersion) {
            LoadingBackGroundImage.enabled = false;
            LoadingBackGround1024Image.enabled = true;
            for (iLoop = 1; iLoop < 12; iLoop++) {
                // Rect is a struct, so the edited copy must be assigned back to pixelInset or the
                // move is lost.
                Rect inset = LoadingSymbolImage[iLoop].pixelInset;
                inset.x = inset.x + 260;
                LoadingSymbolImage[iLoop].pixelInset = inset;
                inset = LoadingSymbolImage[iLoop].pixelInset;
                inset.y = inset.y + 60;
                LoadingSymbolImage[iLoop].pixelInset = inset;
            }
        }

        // Checked after the large-screen block, so if both match, the small background wins but
        // the symbols keep their offset.
        if (IphoneVersion || OurScreenWidth == 480) {
            LoadingBackGroundImage.enabled = true;
            LoadingBackGround1024Image.enabled = false;
        }



        // Each symbol drops to half alpha just before its scene starts loading. The yield pauses
        // the coroutine until that load is done, so scenes load strictly in order.
        SetSymbolAlpha(1, 0.5f);
        async = Application.LoadLevelAdditiveAsync("SafariBundle1Scene");
        yield return async;

        SetSymbolAlpha(2, 0.5f);
        async = Application.LoadLevelAdditiveAsync("SafariBundle2Scene");
        yield return async;

        SetSymbolAlpha(3, 0.5f);
        async = Application.LoadLevelAdditiveAsync("SafariBundle3Scene");
        yield return async;

        SetSymbolAlpha(4, 0.5f);
        async = Application.LoadLevelAdditiveAsync("SafariBundle4Scene");
        yield return async;

        SetSymbolAlpha(5, 0.5f);
        async = Application.LoadLevelAdditiveAsync("SafariBundle5Scene");
        yield return async;

        SetSymbolAlpha(6, 0.5f);
        async = Application.LoadLevelAdditiveAsync("SafariBundle6Scene");
        yield return async;

        SetSymbolAlpha(7, 0.5f);
        async = Application.LoadLevelAdditiveAsync("SafariBundle7Scene");
        yield return async;

        SetSymbolAlpha(8, 0.5f);
        async = Application.LoadLevelAdditiveAsync("SafariBundle8Scene");
        yield return async;

        SetSymbolAlpha(9, 0.5f);
        async = Application.LoadLevelAdditiveAsync("SafariBundle9Scene");
        yield return async;

        // Symbols 10 and 11 are dimmed back to back with no scene load between them, just before
        // the menu scene.
        SetSymbolAlpha(10, 0.5f);

        SetSymbolAlpha(11, 0.5f);

        async = Application.LoadLevelAdditiveAsync("SafariMenuScene");
        yield return async;

        // The scenes were loaded additively, so they stay loaded; here only the loading visuals
        // and the loading camera are turned off.
        LoadingBackGroundImage.enabled = false;
        LoadingBackGround1024Image.enabled = false;
        for (iLoop = 1; iLoop < 12; iLoop++) {
            LoadingSymbolImage[iLoop].enabled = false;
        }
        LoadingCamera.enabled = false;
        LoadingCameraObj.SetActive(false);

    }

    /// <summary>
    /// Copies the color struct, changes its alpha and assigns it back. An index outside 0 to 11
    /// throws IndexOutOfRangeException.
    /// </summary>
    private void SetSymbolAlpha(int index, float alpha) {
        Color symbolColor = LoadingSymbolImage[index].color;
        symbolColor.a = alpha;
        LoadingSymbolImage[index].color = symbolColor;
    }

}
