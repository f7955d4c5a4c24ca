/*
 * Checks a round from both builds. Each test goes through the menu's Play into the round. The PC
 * test reads the HUD and drives the player with keys and the mouse. The touch test uses the
 * joystick knob and a swipe, then goes home through the map and plays again. Animal positions
 * taken before and after the run show that the run startled them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests
{
	/// <summary>
	/// Positions of the reedbucks, then the zebras, taking only the first ReedBuckOnNo and
	/// ZebraOnNo of each; two calls in the same round give arrays that line up index by index.
	/// </summary>
	static Vector3[] Animals(SafariIslandMainLoop r)
	{
		return r.ReedBuck.Take(r.ReedBuckOnNo).Concat(r.Zebra.Take(r.ZebraOnNo)).Select(t => t.position).ToArray();
	}

	[Fact]
	public void PcRoundStartsFromPlayShowsItsHudAndPlaysOnFootWithKeysAndMouse()
	{
		Session s = new Session("PCVersion");
		SafariIslandMainLoop r = s.Play<SafariIslandMainLoop>("click", 8);
		Assert.True(!r.FadingIn && !r.FadeOutImage.enabled && r.ZebraOn && r.ZebraOnNo > 0);
		string hud = s.Run("screen");
		foreach (string shown in new[] { "text GunClipNo128Text \"3\"", "text XPTextImage \"0%\"", "texture XPGaugeImage ", "texture GunSightImage ", "texture GunBulletsImage at -", "texture GunClip128Image " })
			Assert.Contains(shown, hud);
		Assert.DoesNotContain("Joystick", hud);
		Assert.True(r.RadarObj.active);
		Vector3 from = r.AssassinTransform.position;
		Vector3[] animals = Animals(r);
		// Running startles the animals (1.23 or more), walking with shift held does not.
		s.Run("hold w\nmouse 600 400\nframes 150");
		Assert.InRange(r.AssassinOverallSpeed, 1.23f, 2.5f);
		s.Run("hold left shift\nframes 150");
		Assert.InRange(r.AssassinOverallSpeed, 0.5f, 1.22f);
		// Shift and w are let go before d is held, and the click is at the screen's centre; only
		// after all of it are the turn and a total move of 10 to 15 units checked.
		s.Run("release left shift\nrelease w\nhold d\nframes 150\nrelease d\nclick 600 400\nframes 150");
		Assert.Equal(3.3333f, r.angleH, 3);
		Assert.InRange(Vector3.Distance(from, r.AssassinTransform.position), 10, 15);
		Vector3[] now = Animals(r);
		// Every animal must stand more than 5 from where it started, so the run startled each one,
		// not just the nearest.
		for (int i = 0; i < now.Length; i++) Assert.True(Vector3.Distance(animals[i], now[i]) > 5);
	}

	[Fact]
	public void TouchRoundPlaysWithTheJoystickAndASwipeAndTheMenuRestartsIt()
	{
		Session s = new Session("IphoneVersion");
		SafariIslandMainLoop r = s.Play<SafariIslandMainLoop>("tap", 8);
		Assert.True(r.JoystickImage.enabled && r.GunClipImage.enabled && r.GunSightImage.enabled);
		Vector3 from = r.AssassinTransform.position;
		// The knob dragged up and right from its rest (centre 32,32) walks that way; a swipe on the
		// right of the screen turns the camera.
		s.Run("touch began 32 32\ntouch moved 50 60\nframes 300\ntouch ended 50 60\nframes 2");
		Vector3 moved = r.AssassinTransform.position - from;
		// Two frames after the touch ends the speed reads 0, so letting go of the knob stops the
		// player.
		Assert.True(moved.x > 5 && moved.z > 5 && r.AssassinOverallSpeed == 0);
		s.Run("touch began 300 200\ntouch moved 340 200\ntouch moved 380 200\ntouch ended 380 200\nframes 300");
		Assert.Equal(6.6667f, r.angleH, 3);
		// The map (the top-left corner), home, then Play again: the menu sends GameRestart.
		s.Run("tap 40 300\nframes 60\ntap MapHomeImage\nframes 30");
		Assert.True(r.MenuScreen && !r.JoystickImage.enabled && !r.GunSightImage.enabled);
		s.Run("tap MenuPlayButtonImage\nframes 150");
		Assert.True(!r.MenuScreen && r.AssassinObj.active && r.JoystickImage.enabled && r.GunSightImage.enabled && !r.FadeOutImage.enabled);
		// Play after going home puts the player back on one of the human spawn points.
		Assert.Contains(r.AssassinTransform.position, r.HumanSpawnTransform.Select(t => t.position));
	}
}
