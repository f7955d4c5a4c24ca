/*
 * Drives the menu script by clicks, taps, touches and messages sent by name, then checks
 * GUITexture visibility and insets, object activity, the saved prefs, and the engine's record of
 * loaded scenes and quitting. The helpers look objects up by name on every call, so they find the
 * new scene's objects after a mid-test Start with another flag. Saved prefs survive such a
 * restart, and the shop test relies on that.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The main menu, started as the player starts it: the loader, then SafariMenuScene. Play waits for
// the scroll to close and open again (two placeholder clips of 1 s) before the round loads, so a
// Play is followed by 130 frames.
public class MenuTests
{
	/// <summary>
	/// The prefix must match the object's name as written, which differs from the script type's
	/// name.
	/// </summary>
	const string Menu = "send AssasinMenuMainLoop ";

	/// <summary>
	/// First throws when the name is missing, so an absent object fails at the lookup rather than
	/// as a null.
	/// </summary>
	static GameObject O(string name) { return Engine.objects.First(g => g.name == name); }
	static GUITexture T(string name) { return O(name).GetComponent<GUITexture>(); }
	static AssassinMenuMainLoop Script() { return Session.Script<AssassinMenuMainLoop>("AssasinMenuMainLoop"); }
	static string Label() { return O("ShopSungaAmountTrans").GetComponent<UILabel>().text; }

	// Each item as the shop shows it: B bright, d dark.
	static string Items()
	{
		// Any slot with both objects active, or neither, shows as '?', so a half-switched item
		// shows up in the string. For example, "BBBBdddddddd" means the first four items are
		// bright and the other eight are dark.
		return string.Concat(Enumerable.Range(0, 12).Select(i =>
			O("ShopSQImageObj" + i).active && !O("ShopSQDarkImageObj" + i).active ? 'B' : !O("ShopSQImageObj" + i).active && O("ShopSQDarkImageObj" + i).active ? 'd' : '?'));
	}

	[Fact]
	public void MenuAppearsLaidOutForEachDeviceWithTheFlagsTheLoaderStored()
	{
		// One save file throughout: each start's loader overwrites the last device's flags.
		Session s = new Session("PCVersion");
		// No frame has run yet, so the loader has not reached the menu scene.
		Assert.Null(GameObject.Find("AssasinMenuMainLoop"));
		// Forty frames is more than the thirty in which the loader test saw all ten scenes load.
		s.Run("frames 40");
		Assert.True(Script().PCVersion && Script().HighestVersion && Screen.cursor);
		Assert.Equal((455f, 354f), (T("MenuPlayButtonImage").pixelInset.x, T("MenuPlayButtonImage").pixelInset.y));
		Assert.True(T("MenuPlayButtonImage").enabled && T("MenuQuitImage").enabled && T("MenuPlayAboveImage").enabled);
		Assert.False(T("MenuAwardsButtonImage").enabled || T("MenuLeaderButtonImage").enabled);

		s.Start("IpadVersion");
		s.Run("frames 40");
		Assert.True(Script().IpadVersion && Script().IosVersion && !Script().PCVersion);
		Assert.Equal((1024f, 768f), (T("MenuBackGroundImage").pixelInset.width, T("MenuBackGroundImage").pixelInset.height));
		Assert.Equal((455f, 435f), (T("MenuPlayButtonImage").pixelInset.x, T("MenuPlayButtonImage").pixelInset.y));
		Assert.True(T("MenuAwardsButtonImage").enabled && T("MenuLeaderButtonImage").enabled);
		Assert.False(T("MenuQuitImage").enabled);

		s.Start("IphoneVersion");
		s.Run("frames 40");
		Assert.True(Script().IphoneVersion && !Script().IpadVersion);
		Assert.Equal((480f, 320f), (T("MenuBackGroundImage").pixelInset.width, T("MenuBackGroundImage").pixelInset.height));
		Rect up = T("UpgradesButtonImage").pixelInset;
		Assert.Equal((290f, 0f, 80f, 80f), (up.x, up.y, up.width, up.height));
		Assert.True(T("MenuAwardsButtonImage").enabled && T("MenuLeaderButtonImage").enabled);

		s.Start("AndroidVersion");
		s.Run("frames 40");
		Assert.True(Script().AndroidVersion && !Script().IosVersion && !Script().HighestVersion);
		Assert.Equal(2, QualitySettings.level);
		Assert.Equal(138f, T("MenuPlayButtonImage").pixelInset.y);
		Assert.True(T("MenuPlayButtonImage").enabled && T("MenuPlayAboveImage").enabled);
		Assert.False(T("MenuAwardsButtonImage").enabled || T("MenuLeaderButtonImage").enabled || T("MenuQuitImage").enabled);
	}

	[Fact]
	public void PlayClosesTheScrollShowsTheLoadingImageLoadsTheRoundAndHidesTheMenu()
	{
		Session s = new Session("PCVersion");
		s.Run("frames 40\nclick MenuPlayButtonImage");
		Assert.False(T("MenuPlayButtonImage").enabled || T("MenuQuitImage").enabled || T("MenuMainLoadImage").enabled);
		Assert.True(Script().ScrollMenuAnimation.IsPlaying("ScrollQuestClose"));
		Assert.False(Screen.cursor);
		// Steps single frames and stops as soon as the round scene is loaded, giving up after 150
		// frames.
		for (int i = 0; i < 150 && !Engine.loaded.Contains("SafariMainBundleScene"); i++) s.Run("frames 1");
		Assert.True(T("MenuMainLoadImage").enabled && O("MenuMainLoadText").GetComponent<GUIText>().enabled);
		string round = s.Run("frames 5\nscreen");
		Assert.DoesNotContain("Menu", round);
		Assert.False(Script().MenuScreen);

		// Touch builds play on the touch's end.
		s.Start("IphoneVersion");
		// On touch, the button is still shown after the touch begins; only the touch's end starts
		// Play.
		s.Run("frames 40\ntouch began MenuPlayButtonImage");
		Assert.True(T("MenuPlayButtonImage").enabled);
		s.Run("touch ended MenuPlayButtonImage\nframes 130");
		Assert.Contains("SafariMainBundleScene", Engine.loaded);
		Assert.False(T("MenuBackGroundImage").enabled);
	}

	[Fact]
	public void ShopBuysItemsSavesThemAndTheBalanceAndBackRestoresTheMenu()
	{
		Session s = new Session("PCVersion");
		// Set before the menu's frames run, so the shop reads a balance of 3.
		PlayerPrefs.SetInt("SungaAmount", 3);
		s.Run("frames 40\nclick UpgradesButtonImage");
		Assert.True(O("ShopSQBackGroundObj").active);
		Assert.False(T("MenuPlayButtonImage").enabled);
		Assert.Equal("BBBBdddddddd", Items());
		Assert.Equal("3", Label());

		s.Run(Menu + "ShopWildebeestItemClicked");
		Assert.True(O("ShopConfirmObj").active && O("ShopBuyChoiceObj2").active);
		// No closes the confirmation without charging anything.
		s.Run(Menu + "ClickedBuyNoButton");
		Assert.False(O("ShopConfirmObj").active);
		Assert.Equal(3, PlayerPrefs.GetInt("SungaAmount"));

		s.Run(Menu + "ShopWildebeestItemClicked\n" + Menu + "ClickedBuyYesButton");
		// The Wildebeest is stored as bought with the value 2, and the balance drops from 3 to 1,
		// so it cost 2.
		Assert.Equal((2, 1), (PlayerPrefs.GetInt("ShopSQBought2"), PlayerPrefs.GetInt("SungaAmount")));
		Assert.Equal(("1", "1"), (Label(), Script().MenuSungaText.text));
		Assert.Equal("BBBddddddddd", Items());
		s.Run(Menu + "ShopLionessItemClicked\n" + Menu + "ClickedBuyYesButton");
		// The Lioness costs 1, taking the balance from 1 to 0; the bright and dark pattern is
		// unchanged.
		Assert.Equal((2, 0), (PlayerPrefs.GetInt("ShopSQBought1"), PlayerPrefs.GetInt("SungaAmount")));
		Assert.Equal("BBBddddddddd", Items());

		s.Run(Menu + "ClickedBackButton\nframes 30");
		Assert.False(O("ShopSQBackGroundObj").active);
		Assert.True(T("MenuPlayButtonImage").enabled && T("UpgradesButtonImage").enabled);

		// Started again with the same saves.
		s.Start("PCVersion");
		s.Run("frames 40\nclick UpgradesButtonImage");
		// The label and the items come back from the saved prefs alone.
		Assert.Equal(("0", "BBBddddddddd"), (Label(), Items()));
	}

	[Fact]
	public void AnItemYouCannotAffordOrAlreadyOwnOpensNothing()
	{
		Session s = new Session("PCVersion");
		PlayerPrefs.SetInt("SungaAmount", 2);
		// A balance of 2 with the Lioness already owned: none of the four items below opens a
		// confirmation, while the Wildebeest, priced at 2 in the shop test, does.
		PlayerPrefs.SetInt("ShopSQBought1", 2);
		s.Run("frames 40\nclick UpgradesButtonImage");
		foreach (string item in new[] { "Giraffe", "Crocodile", "Lioness", "Reedbuck" })
		{
			s.Run(Menu + "Shop" + item + "ItemClicked");
			Assert.False(O("ShopConfirmObj").active, item);
		}
		s.Run(Menu + "ShopWildebeestItemClicked");
		Assert.True(O("ShopConfirmObj").active);

		// Arcade play hides the upgrades, so a click on their place opens no shop.
		s.Start("PCVersion", "ArcadePlay");
		s.Run("frames 40\nclick UpgradesButtonImage");
		// The click lands where the hidden button sits and opens no shop.
		Assert.False(T("UpgradesButtonImage").enabled || O("ShopSQBackGroundObj").active);
	}

	[Fact]
	public void AwardsAndLeaderboardAskGameCenterOnTouchBuildsOnly()
	{
		Session s = new Session("IpadVersion");
		Assert.Contains("Game Center: achievements", s.Run("frames 40\ntap MenuAwardsButtonImage"));
		Assert.Contains("Game Center: leaderboard AllTime", s.Run("tap MenuLeaderButtonImage"));
		s.Start("AndroidVersion");
		// The Android build sends neither request.
		Assert.DoesNotContain("Game Center", s.Run("frames 40\ntap MenuAwardsButtonImage\ntap MenuLeaderButtonImage"));
	}

	[Fact]
	public void QuitEndsThePlayerOnPc()
	{
		Session s = new Session("PCVersion");
		s.Run("frames 40\nclick MenuQuitImage");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void AClickBesideTheButtonsDoesNothing()
	{
		Session s = new Session("MacVersion");
		s.Run("frames 40");
		Rect play = T("MenuPlayButtonImage").pixelInset, quit = T("MenuQuitImage").pixelInset;
		// One pixel left of Play, and at Quit's right edge: both are expected to miss. The 130
		// frames are long enough for a Play to have loaded the round.
		s.Run("click " + (play.x - 1) + " " + play.y + "\nclick " + (quit.x + quit.width) + " " + quit.y + "\nframes 130");
		Assert.False(Engine.quit);
		Assert.DoesNotContain("SafariMainBundleScene", Engine.loaded);
		Assert.True(T("MenuPlayButtonImage").enabled && Script().MenuScreen);
	}

	[Fact]
	public void MenuKillAudioSilencesTheMenuAndMenuRestartBringsItBack()
	{
		Session s = new Session("PCVersion");
		// Sent once the round has loaded and the menu is hidden.
		s.Run("frames 40\nclick MenuPlayButtonImage\nframes 130\n" + Menu + "MenuKillAudio 1");
		Assert.False(Script().MenuAudioListener.enabled);
		// The restart brings back the menu's images, its audio listener and the cursor.
		s.Run(Menu + "MenuRestart 1\nframes 40");
		Assert.True(Script().MenuScreen && Script().MenuAudioListener.enabled && Screen.cursor);
		Assert.True(T("MenuBackGroundImage").enabled && T("MenuPlayButtonImage").enabled && T("MenuQuitImage").enabled);
	}
}
