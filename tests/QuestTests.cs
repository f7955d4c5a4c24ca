using UnityEngine;
using Xunit;

// The round's map (its pause screen), the quest scroll, and quests with their XP, levels, Sunga and
// saves, from the player's start. A kill is the game's own ReedBuckDie, ZebraDie or CrocodileDie,
// sent to the round's object (AnimalNo set first, as the shot that kills sets it).
public class QuestTests
{
	static string Shown(Session s) { return s.Run("screen"); }

	// Kills the current quest's animals one by one until it is complete; after each kill the scroll
	// opens on the new count, then on "Complete!!". Returns the kills made.
	static int Complete(Session s, SafariIslandMainLoop r)
	{
		string quest = r.QuestTextStr;
		int k = 0;
		while (!r.QuestComplete)
		{
			bool zebra = r.QuestZebraNo > 0;
			r.AnimalNo = k++ % (zebra ? r.ZebraOnNo : r.ReedBuckOnNo);
			s.Run("send SafariMainLoop " + (zebra ? "ZebraDie" : "ReedBuckDie") + "\nframes 200");
			Assert.Contains("Text \"" + (r.QuestComplete ? "Complete!!\nFind a new\nQuest Scroll" : k + quest) + "\"", Shown(s));
		}
		return k;
	}

	// The player walks onto the first of the new quest scrolls, then back.
	static void FindScroll(Session s, SafariIslandMainLoop r)
	{
		Vector3 from = r.AssassinTransform.position, at = r.QuestPlaceTrans[0].position;
		Assert.True(r.QuestPlaceObj[0].active);
		s.Run("place AssassinObj " + at.x + " " + at.y + " " + at.z + "\nframes 2\nplace AssassinObj " + from.x + " " + from.y + " " + from.z + "\nframes 200");
		Assert.False(r.QuestComplete || r.QuestPlaceObj[0].active);
	}

	// PC: m opens the map, a click presses its buttons, space leaves it and closes the quest
	// scroll. Touch: a tap in the radar's corner opens it, a tap presses its buttons, a tap beside
	// them leaves it, a tap on the quest scroll closes that.
	[Theory]
	[InlineData("PCVersion", "click", "key m", "key space", "click 500 600", "key space")]
	[InlineData("IphoneVersion", "tap", "tap 40 300", "tap 240 50", "", "tap 240 160")]
	public void MapPausesTheRoundTogglesAndSavesTheMusicOpensTheQuestAndGoesHome(string device, string press, string map, string close, string beside, string leave)
	{
		Session s = new Session(device);
		SafariIslandMainLoop r = s.Play<SafariIslandMainLoop>(press, 8);
		// The round opens with its quest scroll: closed first.
		s.Run("frames 150\n" + close + "\nframes 90\n" + map + "\nhold w\nframes 60");
		Vector3 at = r.AssassinTransform.position;
		Assert.True(r.ScrollMapShow && r.MusicOn && !r.AssassinCanRun && !r.Quest1_1Text.enabled && !r.Quest1_1SmText.enabled);
		foreach (string button in new[] { "MusicButtonImage", "MapQuestImage", "MapHomeImage" }) Assert.Contains(button, Shown(s));
		s.Run(press + " MusicButtonImage\n" + beside + "\nframes 80\nrelease w");
		Assert.True(r.ScrollMapShow && !r.MusicOn && r.ThemeMusicSound.volume <= 0 && r.MusicOffImage.enabled);
		Assert.Equal((5, at), (PlayerPrefs.GetInt("MusicOnData"), r.AssassinTransform.position));
		// Quest closes the map and opens the quest scroll (the mouse then leaves the button).
		s.Run(press + " MapQuestImage\nframes 120\nmouse 500 600");
		Assert.True(!r.ScrollMapShow && r.ScrollQuestShow && r.AssassinCanRun);
		s.Run(close + "\nframes 90\n" + map + "\nframes 60\n" + leave + "\nframes 70");
		Assert.False(r.ScrollMapShow || r.ScrollQuestShow);
		// Home fades out to the menu; Play starts a new round, still without music.
		s.Run(map + "\nframes 60\n" + press + " MapHomeImage\nframes 30");
		Assert.True(r.MenuScreen);
		s.Run(press + " MenuPlayButtonImage\nframes 150");
		Assert.True(!r.MenuScreen && !r.MusicOn && r.AssassinCanRun);
		// Started again, the round reads the saved choice; music on again saves 0.
		s.Start(device);
		r = s.Play<SafariIslandMainLoop>(press, 8);
		Assert.False(r.MusicOn);
		s.Run("frames 150\n" + map + "\nframes 60\n" + press + " MusicButtonImage\nframes 10");
		Assert.True(r.MusicOn && r.ThemeMusicSound.isPlaying && r.ThemeMusicSound.volume > 0);
		Assert.Equal(0, PlayerPrefs.GetInt("MusicOnData"));
	}

	// The round opens the scroll on its quest, with the kill count, level and XP; space (PC) or a
	// tap on it (touch) closes it; kills count on it until it says complete, and a scroll found
	// opens the next quest.
	[Theory]
	[InlineData("PCVersion", "click", "key space", "")]
	[InlineData("IphoneVersion", "tap", "tap 240 50", "Sm")]
	public void QuestScrollShowsEachQuestItsCountLevelAndXpAndCloses(string device, string press, string close, string sm)
	{
		Session s = new Session(device);
		SafariIslandMainLoop r = s.Play<SafariIslandMainLoop>(press, 8);
		for (int quest = 0; quest < 2; quest++)
		{
			s.Run("frames 150");
			string shown = Shown(s);
			Assert.Matches("^Kill [1-7] (Reedbuck|Zebra)$", r.QuestTextStr);
			Assert.Contains("text Quest1_1" + sm + "Text \"0" + r.QuestTextStr + "\"", shown);
			Assert.Contains("text QuestStoryLevel" + sm + "Text \"Level 1\"", shown);
			Assert.Contains("text QuestStoryXP" + sm + "Text \"" + r.QuestXpValueNo + " XP\"", shown);
			s.Run(close + "\nframes 90");
			Assert.False(r.ScrollQuestShow);
			Assert.DoesNotContain("Quest", Shown(s));
			Complete(s, r);
			s.Run(close + "\nframes 90");
			Assert.False(r.ScrollQuestShow);
			FindScroll(s, r);
		}
	}

	// Saved at level 4 with 90% XP and two crocodile awards: the first quest's kills and XP raise
	// the level (the bar starts again at 0) and give a Sunga, which the menu's shop shows; the
	// second quest fills the bar again. All of it is saved and comes back when the player is
	// started again.
	[Fact]
	public void QuestsAddXpRaiseTheLevelGiveSungaAndTheSavesComeBack()
	{
		Session s = new Session("PCVersion");
		PlayerPrefs.SetInt("Level", 4);
		PlayerPrefs.SetInt("XPBarNoAmount", 90);
		PlayerPrefs.SetInt("AwardsDataAmount11", 2);
		SafariIslandMainLoop r = s.Play<SafariIslandMainLoop>("click", 8);
		s.Run("frames 150");
		Assert.Contains("text QuestStoryLevelText \"Level 4\"", Shown(s));
		Assert.Equal((90, "90%", 90f), (r.XPBarNo, r.XPTextImage.text, r.XPGaugeImage.pixelInset.width));
		int first = Complete(s, r);
		Assert.Equal((5, 0, "0%", 0f, 1), (r.XPLevelNo, r.XPBarNo, r.XPTextImage.text, r.XPGaugeImage.pixelInset.width, r.SungaAmount));
		FindScroll(s, r);
		Assert.Contains("text QuestStoryLevelText \"Level 5\"", Shown(s));
		int xp = r.QuestXpValueNo, second = Complete(s, r), bar = r.XPBarNo;
		Assert.InRange(bar, xp + second, 99);
		// A crocodile's kill counts in its award (slot 11) and gives 4 XP.
		s.Run("send SafariMainLoop CrocodileDie");
		bar += 4;
		Assert.Equal((5, bar + "%", (float)bar, bar), (r.XPLevelNo, r.XPTextImage.text, r.XPGaugeImage.pixelInset.width, PlayerPrefs.GetInt("XPBarNoAmount")));
		// Home: the menu shows the Sunga.
		s.Run("key m\nframes 60\nclick MapHomeImage\nframes 30");
		Assert.Equal(("1", "1"), (r.OurMenuScriptObj.GetComponent<AssassinMenuMainLoop>().MenuSungaText.text, GameObject.Find("ShopSungaAmountTrans").GetComponent<UILabel>().text));
		s.Start("PCVersion");
		r = s.Play<SafariIslandMainLoop>("click", 8);
		Assert.Equal((5, bar, 1, 3, first + second), (r.XPLevelNo, r.XPBarNo, r.SungaAmount, r.GetAwardsData[11], r.GetAwardsData[0] + r.GetAwardsData[8]));
	}
}
