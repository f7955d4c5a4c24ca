using System.Linq;
using UnityEngine;
using Xunit;

public class ShootingTests
{
	[Fact]
	public void PcHandGunSpendsBulletsThenClipsUntilOutOfAmmoAndSavesTheCounts()
	{
		Session s = new Session("PCVersion");
		SafariIslandMainLoop r = s.Play<SafariIslandMainLoop>("click");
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

	// Places the named object where the sight points, 12 ahead (or side to the right).
	static string Aim(SafariIslandMainLoop r, string name, float side = 0)
	{
		Vector3 at = r.cam.position + r.cam.forward * 12 + r.cam.rotation * new Vector3(side, 0, 0);
		return "place " + name + " " + at.x + " " + at.y + " " + at.z + "\nframes 1";
	}

	[Fact]
	public void TouchDoubleTapsWoundAndKillPerSpeciesAndANearMissScaresTheWildebeest()
	{
		Session s = new Session("IphoneVersion");
		SafariIslandMainLoop r = s.Play<SafariIslandMainLoop>("tap", 2, 3, 8);
		const string shot = "\ntap 300 200\ntap 300 200\nframes 30";
		// One tap does not fire; a double tap away from the joystick does.
		s.Run(Aim(r, "ZebraObj0") + "\ntap 300 200\nframes 30");
		Assert.Equal(7, r.GunBulletsNo);
		s.Run(Aim(r, "ZebraObj0") + shot);
		// The zebra runs from its first hit and dies on the second: 1.5 XP and its award.
		Assert.True(r.ZebraRun[0] && r.ZebraHitCount[0] == 1 && !r.ZebraDying[0]);
		s.Run(Aim(r, "ZebraObj0") + shot);
		Assert.True(r.ZebraDying[0]);
		Assert.Contains("text XPTextImage \"1%\"", s.Run("screen"));
		Assert.Contains("AwardsDataAmount8=1", s.Run("prefs"));
		// A shot into a rock scares the wildebeest 5 away (zebra 0 dying does not hold it back).
		GameObject rock = new GameObject("Rock");
		rock.AddComponent<Collider>();
		Engine.Add(rock);
		s.Run(Aim(r, "Rock") + "\n" + Aim(r, "WildeBeastObj0", 5));
		Assert.False(r.WildeBeastRun[0]);
		s.Run(shot);
		Assert.Equal(4, r.GunBulletsNo);
		Assert.True(r.WildeBeastRun[0] && r.WildeBeastHitCount[0] == 0);
		// The giraffe runs from its first and second hits and dies on the third: 1.5 + 2 XP.
		s.Run("place Rock 0 -100 0\n" + Aim(r, "GiraffeObj") + shot + "\n" + Aim(r, "GiraffeObj") + shot);
		Assert.True(r.GiraffeRun[0] && r.GiraffeHitCount[0] == 2 && !r.GiraffeDying[0]);
		s.Run(Aim(r, "GiraffeObj") + shot);
		Assert.True(r.GiraffeDying[0]);
		Assert.Contains("text XPTextImage \"3%\"", s.Run("screen"));
		Assert.Contains("AwardsDataAmount3=1", s.Run("prefs"));
	}

	[Fact]
	public void PcOneShotAtAMonkeysColliderKillsIt()
	{
		Session s = new Session("PCVersion");
		SafariIslandMainLoop r = s.Play<SafariIslandMainLoop>("click", 9);
		s.Run("mouse 512 384\nframes 2");
		// Monkeys are matched by their collider's transform, and one hit kills.
		s.Run(Aim(r, "MonkeyObj0") + "\nclick 512 384\nframes 5");
		Assert.True(r.MonkeyDying[0]);
		Assert.Contains("AwardsDataAmount9=1", s.Run("prefs"));
	}

	[Fact]
	public void PcWalkingOverAGasCanAndAClipPicksThemUpAndTheyRespawnAtFreeSpots()
	{
		Session s = new Session("PCVersion");
		SafariIslandMainLoop r = s.Play<SafariIslandMainLoop>("click");
		Vector3 p = r.AssassinTransform.position;
		int can = r.PickUpGasCanActiveNo[0], clip = r.PickUpGunClipActiveNo[1];
		s.Run("place GasCanTrans0 " + p.x + " 0 " + (p.z + 2) + "\nplace GunClipTrans1 " + p.x + " 0 " + (p.z + 4) + "\nhold w\nframes 120\nrelease w\nframes 1");
		string shown = s.Run("screen\nprefs");
		// The cans' count shows in the jeep's HUD.
		Assert.Equal("x1", r.GasCansNo128Text.text);
		Assert.Contains("text GunClipNo128Text \"4\"", shown);
		Assert.Contains("GasCansNo=1", shown);
		Assert.Contains("GunClipNo=4", shown);
		// Both are back, at least 65 away; the spots they left are hidden unless drawn again, and
		// the used flags are the spots the 14 pickups hold.
		Assert.Equal(r.PickUpGasCanIsTent[0] && r.PickUpGasCanActiveNo[0] == can, r.SupplyTentGasCanObj[can].active);
		Assert.Equal(r.PickUpGunClipIsTent[1] && r.PickUpGunClipActiveNo[1] == clip, r.SupplyTentGunClipObj[clip].active);
		Assert.True(r.PickUpGasCanActive[0] && r.PickUpGunClipActive[1]);
		Assert.True(Vector3.Distance(r.GasCanTrans[0].position, p) >= 65 && Vector3.Distance(r.GunClipTrans[1].position, p) >= 65);
		bool[] tent = new bool[28], shack = new bool[10];
		for (int k = 0; k < 7; k++)
		{
			(r.PickUpGasCanIsTent[k] ? tent : shack)[r.PickUpGasCanActiveNo[k]] = true;
			(r.PickUpGunClipIsTent[k] ? tent : shack)[r.PickUpGunClipActiveNo[k]] = true;
		}
		Assert.Equal(tent, r.TentPickUpPoUsed.Take(28));
		Assert.Equal(shack, r.ShackPickUpPoUsed.Take(10));
	}

	[Fact]
	public void PcLionAttackLowersHealthAndItsBarKillsThePlayerAndPlayStartsAFreshRound()
	{
		Session s = new Session("PCVersion");
		SafariIslandMainLoop r = s.Play<SafariIslandMainLoop>("click", 7);
		Assert.Equal(100, r.HealthGaugeImage.pixelInset.width);
		Vector3 p = r.AssassinTransform.position;
		// A lion 7 away charges and attacks within 4; each frame within 1.5 costs 75.
		s.Run("place LionObj " + p.x + " 0 " + (p.z + 7));
		for (int i = 0; i < 120 && r.HealthBarNo == 100; i++) s.Run("frames 1");
		Assert.True(r.LionAttack && r.HealthBarNo == 25 && r.HealthGaugeImage.pixelInset.width == 25 && !r.AssassinDie);
		s.Run("frames 1");
		Assert.True(r.AssassinDie && r.BloodSplash && r.BloodSplashImage.enabled && r.HealthGaugeImage.pixelInset.width == 0);
		// The splash grows and fades out, the round ends and the menu is back.
		s.Run("frames 80");
		Assert.True(r.MenuScreen && !r.BloodSplashImage.enabled);
		Assert.Contains("texture MenuPlayButtonImage", s.Run("frames 60\nscreen"));
		s.Run("click MenuPlayButtonImage\nframes 150");
		Assert.True(!r.MenuScreen && !r.AssassinDie && r.HealthBarNo == 100 && r.HealthGaugeImage.pixelInset.width == 100);
	}

	[Fact]
	public void TouchAnimalsBoughtSpawnAwayWalkFleeAndTheCrocodileAndElephantAttack()
	{
		Session s = new Session("IphoneVersion");
		SafariIslandMainLoop r = s.Play<SafariIslandMainLoop>("tap", Enumerable.Range(1, 11).ToArray());
		Vector3 p = r.AssassinTransform.position;
		Transform[] all = { r.Elephant[0], r.Rhino[0], r.Giraffe[0], r.Lioness[0], r.ReedBuck[0], r.Zebra[0], r.WildeBeast[0], r.Lion, r.Crocodile };
		Vector3[] from = all.Select(t => t.position).ToArray();
		Assert.All(from, a => Assert.True(Vector3.Distance(a, p) >= 65));
		s.Run("frames 300");
		for (int i = 0; i < all.Length; i++) Assert.True(Vector3.Distance(from[i], all[i].position) > 1);
		// A zebra the player comes within 4 of flees at its run speed.
		s.Run("place ZebraObj0 " + p.x + " 0 " + (p.z + 3) + "\nframes 60");
		Assert.True(r.ZebraRun[0] && r.ZebraNavAgent[0].speed == r.ZebraRunSpeed && Vector3.Distance(r.Zebra[0].position, p) > 6);
		// The crocodile comes at the player and bites (30); an elephant tramples (75).
		s.Run("place CrocodileObj " + p.x + " 0 " + (p.z + 4));
		for (int i = 0; i < 300 && r.HealthBarNo == 100; i++) s.Run("frames 1");
		Assert.True(r.HealthBarNo == 70 && r.HealthGaugeImage.pixelInset.width == 70);
		s.Run("place CrocodileObj 0 0 0\nplace ElephantObj " + p.x + " 0 " + (p.z + 0.5) + "\nframes 1");
		Assert.True(r.HealthBarNo == 0 && r.AssassinDie && r.BloodSplash);
	}
}
