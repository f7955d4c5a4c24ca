using System.Linq;
using UnityEngine;
using Xunit;

public class ShootingTests
{
	// From the loader through the menu's Play into a faded-in round, with the shop's items bought.
	static SafariIslandMainLoop Play(Session s, string press, params int[] bought)
	{
		foreach (int n in bought) PlayerPrefs.SetInt("ShopSQBought" + n, 1);
		s.Run("frames 30\n" + press + " MenuPlayButtonImage\nframes 200");
		SafariIslandMainLoop r = Session.Script<SafariIslandMainLoop>("SafariMainLoop");
		Assert.True(!r.FadingIn && !r.OurWeaponStateController.GameStartSkipFire);
		return r;
	}

	[Fact]
	public void PcHandGunSpendsBulletsThenClipsUntilOutOfAmmoAndSavesTheCounts()
	{
		Session s = new Session("PCVersion");
		SafariIslandMainLoop r = Play(s, "click");
		s.Run("mouse 512 384\nframes 2\nclick 512 384");
		Assert.Equal(6, r.GunBulletsNo);
		Assert.Same(r.GunBulletsTexture[6], r.GunBulletsImage.shown);
		Assert.Contains("GunBulletsNo=6", s.Run("prefs"));
		// The seventh shot empties the magazine: a clip is used and the weapon reloads.
		for (int i = 0; i < 6; i++) s.Run("click 512 384");
		Assert.Equal(7, r.GunBulletsNo);
		Assert.Same(r.GunBulletsTexture[7], r.GunBulletsImage.shown);
		Assert.Contains("text GunClipNo128Text \"2\"", s.Run("screen"));
		Assert.Contains("GunClipNo=2", s.Run("prefs"));
		// Three clips and the magazine make 28 shots; then the gun is out of ammo and won't fire.
		for (int i = 0; i < 21; i++) s.Run("click 512 384");
		Assert.True(r.OutOfAmmo);
		Assert.Equal(0, r.OurWeaponStateController.bullets);
		string prefs = s.Run("click 512 384\nprefs");
		Assert.Contains("GunClipNo=0\n", prefs);
		Assert.Contains("GunBulletsNo=0\n", prefs);
		Assert.Same(r.GunBulletsTexture[0], r.GunBulletsImage.shown);
	}

	// Places a hit box where the sight points, 12 ahead, and the animal's object on the ground
	// under it (or side to the right).
	static string Aim(SafariIslandMainLoop r, string animal, string hitBox, float side = 0)
	{
		Vector3 at = r.cam.position + r.cam.forward * 12, by = at + r.cam.rotation * new Vector3(side, 0, 0);
		return "place " + animal + " " + by.x + " 0 " + by.z + "\nplace " + hitBox + " " + at.x + " " + at.y + " " + at.z + "\nframes 1";
	}

	[Fact]
	public void TouchDoubleTapsWoundAndKillPerSpeciesAndANearMissScaresTheWildebeest()
	{
		Session s = new Session("IphoneVersion");
		SafariIslandMainLoop r = Play(s, "tap", 2, 3, 8);
		const string shot = "tap 300 200\ntap 300 200\nframes 30";
		// One tap does not fire; a double tap away from the joystick does.
		s.Run(Aim(r, "ZebraObj0", "ZebraColObj0") + "\ntap 300 200\nframes 30");
		Assert.Equal(7, r.GunBulletsNo);
		s.Run(shot);
		// The zebra runs from its first hit and dies on the second: 1.5 XP and its award.
		Assert.True(r.ZebraRun[0] && r.ZebraHitCount[0] == 1 && !r.ZebraDying[0]);
		s.Run(shot);
		Assert.True(r.ZebraDying[0]);
		Assert.Contains("text XPTextImage \"1%\"", s.Run("screen"));
		Assert.Contains("AwardsDataAmount8=1", s.Run("prefs"));
		// A shot into a rock scares the wildebeest 5 away (zebra 0 dying does not hold it back).
		GameObject rock = new GameObject("Rock");
		rock.AddComponent<Collider>();
		Engine.Add(rock);
		s.Run(Aim(r, "WildeBeastObj0", "Rock", 5));
		Assert.False(r.WildeBeastRun[0]);
		s.Run(shot);
		Assert.Equal(4, r.GunBulletsNo);
		Assert.True(r.WildeBeastRun[0] && r.WildeBeastHitCount[0] == 0);
		// The giraffe runs from its first and second hits and dies on the third: 1.5 + 2 XP.
		s.Run("place Rock 0 -100 0\n" + Aim(r, "GiraffeObj", "GiraffeColObj0") + "\n" + shot + "\n" + shot);
		Assert.True(r.GiraffeRun[0] && r.GiraffeHitCount[0] == 2 && !r.GiraffeDying[0]);
		s.Run(shot);
		Assert.True(r.GiraffeDying[0]);
		Assert.Contains("text XPTextImage \"3%\"", s.Run("screen"));
		Assert.Contains("AwardsDataAmount3=1", s.Run("prefs"));
	}
}
