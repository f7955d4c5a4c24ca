/*
 * Each test starts a Session with one build flag, runs frames, and reads what the engine recorded:
 * the scenes loaded so far, the saved prefs and the screen dump. The PC test steps one frame at a
 * time to check the load order and the symbol marking. The iPhone and iPad tests check which
 * background shows and where the symbols sit.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LoaderTests
{
	/// <summary>
	/// The PC test expects the prefs dump to hold exactly these entries in this order, each 0
	/// except PCVersion at 1.
	/// </summary>
	static readonly string[] Flags = { "AndroidFreeVersion", "AndroidVersion", "ArcadePlay", "FreeVersion", "HighestVersion", "InFullGameAd", "IosFreeVersion", "IosVersion", "IpadFreeVersion", "IpadVersion", "IphoneFreeVersion", "IphoneHDVersion", "IphoneVersion", "MacFreeVersion", "MacVersion", "PCFreeVersion", "PCVersion" };

	/// <summary>
	/// First throws when no object has the name, so a missing symbol fails the test here.
	/// </summary>
	static float Alpha(int symbol)
	{
		return Engine.objects.First(g => g.name == "LoadingSymbolImage" + symbol).GetComponent<GUITexture>().color.a;
	}

	[Fact]
	public void PcBuildStoresTheFlagsLoadsEachSceneInTurnAndHidesTheLoadingScreen()
	{
		Session s = new Session("PCVersion");
		// The loader's Awake sets the screen and hides the cursor (the menu shows it again later).
		Assert.StartsWith("screen 1024x768 cursor hidden\n", s.Run("screen"));
		// Ten names: SafariBundle1Scene through SafariBundle9Scene, then SafariMenuScene.
		string[] scenes = Enumerable.Range(1, 9).Select(i => "SafariBundle" + i + "Scene").Concat(new[] { "SafariMenuScene" }).ToArray();
		// One frame at a time: scene N loads alone, after its symbol was marked and before the next one is.
		for (int frame = 0, next = 0; frame < 30; frame++)
		{
			s.Run("frames 1");
			// Frames on which no new expected scene appeared are skipped. For example, when next
			// is 0 and SafariBundle1Scene arrives, the count must be 2 (LoadScene plus it) and
			// LoadingSymbolImage1 must sit at alpha 0.5.
			if (next < scenes.Length && Engine.loaded.Last() == scenes[next])
			{
				Assert.Equal(next + 2, Engine.loaded.Count);
				Assert.Equal(0.5f, Alpha(next + 1));
				// Skipped when next is 9, the menu scene, because no symbol follows it.
				if (next < 9) Assert.NotEqual(0.5f, Alpha(next + 2));
				next++;
			}
		}
		Assert.Equal(new[] { "LoadScene" }.Concat(scenes), Engine.loaded);
		Assert.Equal(Flags.Select(f => f + "=" + (f == "PCVersion" ? 1 : 0)), s.Run("prefs").Trim().Split('\n'));
		Assert.StartsWith("GameCenterObj active False", s.Run("show GameCenterObj"));
		// Folds the indented Camera line of the dump onto one line, so the disabled state can be
		// matched next to the object's name.
		Assert.Contains("LoadingCamera disabled", s.Run("show LoadingCamera").Replace("\n  Camera", " LoadingCamera").Replace("\r", ""));
		string screen = s.Run("screen");
		Assert.DoesNotContain("LoadingBackGround", screen);
		// The trailing space keeps LoadingSymbolImage1 from matching inside LoadingSymbolImage10
		// or 11.
		for (int i = 1; i < 12; i++) Assert.DoesNotContain("LoadingSymbolImage" + i + " ", screen);
	}

	[Fact]
	public void IphoneBuildIsMarkedIosAndShowsTheSmallBackground()
	{
		Session s = new Session("IphoneVersion");
		string loading = s.Run("frames 2\nscreen");
		Assert.Contains("texture LoadingBackGroundImage ", loading);
		Assert.DoesNotContain("LoadingBackGround1024Image", loading);
		string prefs = s.Run("frames 30\nprefs");
		Assert.Contains("IosVersion=1", prefs);
		Assert.Contains("IphoneVersion=1", prefs);
	}

	[Fact]
	public void IpadBuildShowsThe1024BackgroundWithTheSymbolsMoved()
	{
		Session s = new Session("IpadVersion");
		GUITexture symbol0 = Engine.objects.First(g => g.name == "LoadingSymbolImage0").GetComponent<GUITexture>();
		GUITexture symbol5 = Engine.objects.First(g => g.name == "LoadingSymbolImage5").GetComponent<GUITexture>();
		// Rect is a struct, so these are copies taken before any frame has run the loader.
		Rect before0 = symbol0.pixelInset, before5 = symbol5.pixelInset;
		string loading = s.Run("frames 2\nscreen");
		Assert.Contains("texture LoadingBackGround1024Image ", loading);
		Assert.DoesNotContain("texture LoadingBackGroundImage ", loading);
		Assert.Equal(before5.x + 260, symbol5.pixelInset.x);
		Assert.Equal(before5.y + 60, symbol5.pixelInset.y);
		Assert.Equal(before0.x, symbol0.pixelInset.x);
	}
}
