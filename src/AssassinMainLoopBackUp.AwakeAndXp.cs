/*
 * Reads edition and platform flags from PlayerPrefs at startup, copies some of them onto the bike
 * and car objects, and runs experience and quest progress. XpAddon spends whatever was put in
 * XpAddValue: it moves the 0–100 XP bar and, when the bar fills, raises the level, awards
 * SungaAmount and, outside arcade play, opens a new scroll quest. QuestEndCheck adds up the
 * remaining quest animal counts. When none are left, it finishes the quest once, guarded by
 * QuestComplete, either by granting XP or by showing the quest screen.
 */
using UnityEngine;

public partial class AssassinMainLoopBackUp : MonoBehaviour {

    void Awake()
    {

        OurWeaponStateController.GameStartSkipFire = true;

        // GetInt returns 0 for a missing key, so an unset flag reads as false; only a stored value
        // of exactly 1 turns a flag on.
        PrefAmount = PlayerPrefs.GetInt("ArcadePlay");
        if (PrefAmount == 1) ArcadePlay = true; else ArcadePlay = false;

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

        // Either iPad or iPhone forces IosVersion on, overriding the stored IosVersion flag.
        if(IpadVersion || IphoneVersion)
        IosVersion = true;

        // Flags are only ever set to true on OurJBike and OurJCar, never cleared, and only these
        // nine are copied; the iOS, iPhone free, iPhone HD and iPad free flags are not passed on.
        if (IpadVersion) OurJBike.IpadVersion = true;
        if (IphoneVersion) OurJBike.IphoneVersion = true;
        if (FreeVersion) OurJBike.FreeVersion = true;
        if (PCVersion) OurJBike.PCVersion = true;
        if (PCFreeVersion) OurJBike.PCFreeVersion = true;
        if (MacVersion) OurJBike.MacVersion = true;
        if (MacFreeVersion) OurJBike.MacFreeVersion = true;
        if (AndroidVersion) OurJBike.AndroidVersion = true;
        if (AndroidFreeVersion) OurJBike.AndroidFreeVersion = true;
        
        if (IpadVersion) OurJCar.IpadVersion = true;
        if (IphoneVersion) OurJCar.IphoneVersion = true;
        if (FreeVersion) OurJCar.FreeVersion = true;
        if (PCVersion) OurJCar.PCVersion = true;
        if (PCFreeVersion) OurJCar.PCFreeVersion = true;
        if (MacVersion) OurJCar.MacVersion = true;
        if (MacFreeVersion) OurJCar.MacFreeVersion = true;
        if (AndroidVersion) OurJCar.AndroidVersion = true;
        if (AndroidFreeVersion) OurJCar.AndroidFreeVersion = true;
        

        if (IpadVersion || IphoneVersion)
            IosVersion = true;

    }
	
	/// <summary>
	/// Callers set XpAddValue just before calling, because it is zeroed at the end.
	/// </summary>
	public void  XpAddon () {

        XPBarFloatNo += XpAddValue;

        // The cast truncates, so 99.7 accumulated XP shows as 99 and does not level up yet.
        XPBarNo = (int)XPBarFloatNo;

        // On reaching 100 the bar and the float are both reset to zero, so any excess is dropped;
        // for example, 130 becomes 0, not 30.
        if (XPBarNo >= 100)
        {
            XPBarNo -= 100;
            XPBarNo = 0;
            XPBarFloatNo = 0;
            XPLevelNo++;
            SungaAmount++;
            PlayerPrefs.SetInt("SungaAmount", SungaAmount);
            QuestStoryLevelText.text = "Level " + XPLevelNo.ToString("f0");
            // Fewer scrolls are required as the level rises; for example, level 15 gives 3 and
            // level 60 gives 1.
            if (XPLevelNo < 10) QuestFindScrollsAmount = 5;
            else if (XPLevelNo < 20) QuestFindScrollsAmount = 3;
            else if (XPLevelNo < 50) QuestFindScrollsAmount = 2;
            else QuestFindScrollsAmount = 1;
            // In arcade play the level still rises and SungaAmount is still awarded, but no scroll
            // quest is opened and QuestComplete is not set.
            if (!ArcadePlay)
            {
                QuestNewScrolls();
                ScrollQuestCompleteSound.Play();
                if (!ScrollQuestShow)
                    SetUpQuestOpen();
                QuestComplete = true;
            }
        }

        
        // Saved on every call, not only on level-up, so a restart keeps partial progress.
        PlayerPrefs.SetInt("XPBarNoAmount", XPBarNo);
        

        // pixelInset is read as a Rect, which is a value type, so the changed copy must be
        // assigned back; the width in pixels equals the percent, so a full bar is 100 pixels wide.
        Rect gaugeInset = XPGaugeImage.pixelInset;
        gaugeInset.width = XPBarNo;
        XPGaugeImage.pixelInset = gaugeInset;
        XPTextImage.text = XPBarNo.ToString("f0") + "%";

        XpAddValue = 0;
    }

    public void  QuestEndCheck () {

        QuestAnimalsCount = 0;
        QuestAnimalsCount += QuestMammouthNo;
        QuestAnimalsCount += QuestSabertoothNo;
        QuestAnimalsCount += QuestWoolyRhinoNo;
        QuestAnimalsCount += QuestMegalocerosNo;
        QuestAnimalsCount += QuestPteradactylNo;
        QuestAnimalsCount += QuestTRexNo;
        QuestAnimalsCount += QuestRaptorNo;
        QuestAnimalsCount += QuestTricertopsNo;
        QuestAnimalsCount += QuestDilophosaurusNo;
        QuestAnimalsCount += QuestParasaurolohusNo;
        QuestAnimalsCount += QuestElephantNo;
        QuestAnimalsCount += QuestLionNo;
        QuestAnimalsCount += QuestGiraffeNo;
        QuestAnimalsCount += QuestZebraNo;
        QuestAnimalsCount += QuestWildeBeestNo;
        QuestAnimalsCount += QuestReedBuckNo;
        QuestAnimalsCount += QuestRhinoNo;

        // QuestComplete keeps a finished quest from paying out again on later checks.
        if (QuestAnimalsCount == 0 && !QuestComplete)
        {
            if (!ArcadePlay)
            {
            // At levels 1–3 a full bar of 100 XP is granted instead. When the bar was not below
            // zero, XpAddon levels up, opens the new quest and sets QuestComplete itself, which is
            // why returning early here is enough.
            if (XPLevelNo == 1)
            {
                XpAddValue = 100;
                XpAddon();
                return;
            }
            if (XPLevelNo == 2)
            {
                XpAddValue = 100;
                XpAddon();
                return;
            }
            if (XPLevelNo == 3)
            {
                XpAddValue = 100;
                XpAddon();
                return;
            }
            QuestNewScrolls();
            ScrollQuestCompleteSound.Play();
            if (!ScrollQuestShow)
                SetUpQuestOpen();
            }
            else
            {
                ScrollQuestCompleteSound.Play();

                // Leaving the jeep rifle view resets the field of view to 60 and hides the scope
                // and marker overlays and RifleBullet entries 1–3. It also records the current
                // zoom in ZoomOldLength and sets GunAimWasOn.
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
                if (!ScrollQuestShow)
                    SetUpQuestOpen();
            }
            QuestComplete = true;
        }
    }

    /// <summary>
    /// Both handlers are empty; the XP bar and SungaAmount are already written to PlayerPrefs by
    /// XpAddon.
    /// </summary>
    public void OnApplicationPause()
    {

    }

    public void OnApplicationQuit()
    {
        
    }

}
