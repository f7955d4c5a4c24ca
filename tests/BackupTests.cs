using UnityEngine;
using Xunit;

// The older main loop (AssassinMainLoopBackUp), which the player puts on SafariMainLoop when started
// with --backup, reached as a user reaches it: the loader, the menu's Play, then the round.
public class BackupTests
{
	[Fact]
	public void RoundPlaysOnFootWithKeysAndJoystickWhileTheReedbuckAndTheJeepMove()
	{
		Session s = new Session("PCVersion", "--backup");
		AssassinMainLoopBackUp r = s.Play<AssassinMainLoopBackUp>("click");
		s.Run("frames 60");
		Assert.True(!r.MenuScreen && !r.FadingIn && r.ScrollQuestShow && !r.ScrollQuestOpen && r.QuestXCloseText.enabled && r.AssassinOutofJeep);
		Assert.Contains("text GunClipNo128Text \"3\"", s.Run("screen"));
		Vector3 from = r.AssassinTransform.position, reedbuck = r.ReedBuck[0].position;
		// Space closes the quest scroll; running startles the animals, walking with shift does not.
		s.Run("key space\nhold w\nmouse 600 400\nframes 300");
		Assert.InRange(r.AssassinOverallSpeed, 1.23f, 2.5f);
		s.Run("hold left shift\nframes 300\nrelease left shift\nrelease w\nframes 1");
		Assert.InRange(r.AssassinOverallSpeed, 0.5f, 1.22f);
		Assert.InRange(Vector3.Distance(from, r.AssassinTransform.position), 17, 19);
		Assert.True(Vector3.Distance(reedbuck, r.ReedBuck[0].position) > 20);

		// On a phone the joystick walks the player back to the jeep (parked 10 behind), who gets in
		// and drives it off with the same stick.
		s.Start("IphoneVersion", "--backup");
		r = s.Play<AssassinMainLoopBackUp>("tap");
		s.Run("frames 60");
		Vector3 jeep = r.JeepTrans.position;
		s.Run("tap 200 50\nframes 60\ntouch began 32 32\ntouch moved 32 0\nframes 220");
		Assert.True(!r.AssassinOutofJeep && r.JeepCutSceneOn && !r.JoystickImage.enabled);
		s.Run("touch ended 32 0\nframes 100");
		Assert.True(r.JeepOnObj.active && r.OurJCar.CanJeepDrive && r.JoystickImage.enabled && Vector3.Distance(jeep, r.JeepTrans.position) < 0.01f);
		s.Run("touch began 32 32\ntouch moved 32 60\nframes 60");
		Assert.InRange(Vector3.Distance(jeep, r.JeepTrans.position), 16, 19);
		Assert.InRange(Vector3.Distance(r.JeepAssassinTrans.position, r.AssassinSubTransform.position), 0, 0.5f);
	}

	[Fact]
	public void PauseScrollResumesTogglesMusicOpensTheQuestAndQuitsToTheMenu()
	{
		Session s = new Session("PCVersion", "--backup");
		AssassinMainLoopBackUp r = s.Play<AssassinMainLoopBackUp>("click");
		s.Run("frames 60");
		// Escape opens the pause scroll: play stops and the entries show once it has unrolled.
		s.Run("key escape\nframes 70");
		Assert.True(r.ScrollPauseShow && !r.AssassinCanRun && r.PauseResumeImage.enabled && r.PauseQuitImage.enabled);
		Vector3 at = r.AssassinTransform.position;
		s.Run("hold w\nframes 30\nrelease w\nclick MusicButtonImage");
		Assert.True(!r.MusicOn && r.MusicOffImage.enabled && PlayerPrefs.GetInt("MusicOnData") == 5);
		Assert.Equal(at, r.AssassinTransform.position);
		s.Run("click PauseResumeImage\nframes 70");
		Assert.True(!r.ScrollPauseShow && r.AssassinCanRun && !r.PauseResumeImage.enabled);
		// Quest closes the pause scroll and raises the quest scroll.
		s.Run("key space\nframes 150\nkey escape\nframes 70\nclick PauseQuestImage\nframes 150");
		Assert.True(!r.ScrollPauseShow && r.ScrollQuestShow && r.QuestXCloseText.enabled);

		// On a phone a double tap opens it, and Quit fades back to the menu.
		s.Start("IphoneVersion", "--backup");
		r = s.Play<AssassinMainLoopBackUp>("tap");
		s.Run("frames 60\ntap 300 200\ntap 300 200\nframes 70");
		Assert.True(r.ScrollPauseShow && r.PauseQuitImage.enabled);
		s.Run("tap PauseQuitImage\nframes 10");
		Assert.True(r.MenuScreen && !r.GunClipImage.enabled && !r.JoystickImage.enabled);
		Assert.True(Session.Script<AssassinMenuMainLoop>("AssasinMenuMainLoop").MenuScreen);
	}

	[Fact]
	public void MapScrollShowsThePlayerJeepAndQuarryAndTheQuestScrollOpensAndCloses()
	{
		Session s = new Session("PCVersion", "--backup");
		AssassinMainLoopBackUp r = s.Play<AssassinMainLoopBackUp>("click");
		s.Run("frames 60");
		// The round opens on the first story quest.
		Assert.Equal("Kill 1 Reedbuck\nHint - Use Map\nCompass Activates", r.QuestStoryText.text);
		Assert.Equal(1, r.QuestReedBuckNo);
		// M opens the map (rolling the quest scroll away) and holds play; space closes it.
		s.Run("key m\nframes 90");
		Assert.True(r.ScrollMapShow && !r.AssassinCanRun && !r.ScrollQuestShow && !r.QuestStoryText.enabled);
		Assert.True(r.ScrollMapImage.enabled && r.MapAssassinImage.enabled && r.MapJeepImage.enabled && r.MapReedBuckImage.enabled && !r.MapZebraImage.enabled);
		s.Run("key space\nframes 70");
		Assert.True(!r.ScrollMapShow && r.AssassinCanRun && !r.MapAssassinImage.enabled);

		// On a phone a tap on the quest scroll closes it, the top-left corner opens the map and any
		// tap closes it.
		s.Start("IphoneVersion", "--backup");
		r = s.Play<AssassinMainLoopBackUp>("tap");
		s.Run("frames 60\ntap 200 50\nframes 90");
		Assert.True(!r.ScrollQuestShow && !r.ScrollQuestObj.active);
		s.Run("tap 40 300\nframes 90");
		Assert.True(r.ScrollMapShow && r.MapReedBuckImage.enabled && !r.AssassinCanRun);
		s.Run("tap 200 200\nframes 70");
		Assert.True(!r.ScrollMapShow && r.AssassinCanRun);
	}

	[Fact]
	public void ArcadeQuestsListAndMapTheirOwnQuarry()
	{
		Session s = new Session("PCVersion", "ArcadePlay", "--backup");
		AssassinMainLoopBackUp r = s.Play<AssassinMainLoopBackUp>("click");
		s.Run("frames 60\nsend SafariMainLoop QuestLevelNoSetup 3\nsend SafariMainLoop QuestNoSetup 15");
		Assert.Equal("Kill 1 Giraffe|Kill 1 Pterodactyl|Kill 1 Megaloceros", r.Quest3_1Text.text + "|" + r.Quest3_2Text.text + "|" + r.Quest3_3Text.text);
		s.Run("send SafariMainLoop QuestLevelNoSetup 2\nsend SafariMainLoop QuestNoSetup 16\nkey m\nframes 90");
		Assert.True(r.MapTRexImage.enabled && r.MapRaptorImage.enabled && r.MapDilophosaurusImage.enabled && !r.MapParasaurolohusImage.enabled);
	}

	// Places an animal where the sight points, 12 ahead.
	static string Aim(AssassinMainLoopBackUp r, Transform animal)
	{
		Vector3 at = r.cam.position + r.cam.forward * 12;
		return "place " + animal.gameObject.name + " " + at.x + " " + at.y + " " + at.z + "\nframes 1\n";
	}

	[Fact]
	public void HandGunFiresThroughTheWeaponAndThreeHitsKillTheReedbuckForXp()
	{
		Session s = new Session("PCVersion", "--backup");
		AssassinMainLoopBackUp r = s.Play<AssassinMainLoopBackUp>("click");
		s.Run("frames 60\nmouse 600 400\nframes 1");
		s.Run(Aim(r, r.ReedBuck[0]) + "click 600 400");
		Assert.True(r.ReedBuckRun[0] && r.ReedBuckHitCount[0] == 1 && r.OurWeaponStateController.bullets == 6 && r.GunBulletsNo == 6);
		s.Run(Aim(r, r.ReedBuck[0]) + "click 600 400\n" + Aim(r, r.ReedBuck[0]) + "click 600 400");
		Assert.True(r.ReedBuckDying[0] && !r.ReedBuckColObj[0].active && r.QuestReedBuckNo == 0);
		// The quest's only quarry: its 100 XP levels up, then the kill's 1 XP is on the new bar.
		Assert.True(r.XPLevelNo == 2 && r.XPBarNo == 1 && r.XPTextImage.text == "1%" && PlayerPrefs.GetInt("SungaAmount") == 1);
		Assert.Equal(4, PlayerPrefs.GetInt("GunBulletsNo"));

		// On a phone the fire button shoots. A shot into a rock 12 ahead lands within 15 of the zebra
		// and the wildebeest (hidden where the scene holds them, at the player's start): the near
		// miss startles both, the zebra running first does not hold the wildebeest back.
		s.Start("IphoneVersion", "--backup");
		r = s.Play<AssassinMainLoopBackUp>("tap");
		s.Run("frames 60");
		GameObject rock = new GameObject("Rock");
		rock.AddComponent<Collider>();
		Engine.Add(rock);
		Vector3 at = r.cam.position + r.cam.forward * 12;
		s.Run("place Rock " + at.x + " " + at.y + " " + at.z + "\nframes 1\ntap GunClipImage");
		Assert.True(r.GunBulletsNo == 6 && r.ZebraRun[0] && r.WildeBeastRun[0]);
	}

	[Fact]
	public void AQuestFinishedPastLevelThreeGivesNewScrollsAndOpensTheNextQuest()
	{
		Session s = new Session("PCVersion", "--backup");
		AssassinMainLoopBackUp r = s.Play<AssassinMainLoopBackUp>("click");
		s.Run("frames 60\nkey space\nframes 90\nmouse 600 400\nframes 1");
		// Past level 3 a quest pays no level-up, yet still brings new scrolls and the next quest.
		r.XPLevelNo = 4;
		for (int i = 0; i < 3; i++) s.Run(Aim(r, r.ReedBuck[0]) + "click 600 400");
		Assert.True(r.QuestComplete && r.ScrollQuestShow && r.QuestLionNo == 1 && r.XPLevelNo == 4);
	}

	[Fact]
	public void JeepIsEnteredDrivenAndItsRifleScopedZoomedAndFired()
	{
		Session s = new Session("PCVersion", "--backup");
		AssassinMainLoopBackUp r = s.Play<AssassinMainLoopBackUp>("click");
		s.Run("frames 60");
		// Back 8 to the jeep parked 10 behind: the player gets in, and after the cut scene drives.
		s.Run("key space\nframes 90\nhold s\nframes 220\nrelease s");
		Assert.True(!r.AssassinOutofJeep && r.JeepCutSceneOn && !r.AssassinObj.active && !r.JeepRigidBody.isKinematic);
		s.Run("frames 100");
		Assert.True(!r.JeepCutSceneOn && r.JeepOnObj.active && r.OurJCar.CanJeepDrive);
		Vector3 jeep = r.JeepTrans.position;
		s.Run("hold w\nframes 60\nrelease w\nframes 1");
		Assert.True(r.JeepTrans.position.z - jeep.z > 10 && r.JeepTrans.position.x == jeep.x);
		// Space raises the rifle scope: the jeep stops, w zooms in.
		s.Run("key space\nframes 90");
		Assert.True(r.InJeepRifleCam && r.ZoomScopeImage.enabled && !r.JeepOnObj.active && r.JeepRigidBody.isKinematic && r.GameCamera.fieldOfView == 60);
		s.Run("hold w\nframes 30\nrelease w");
		Assert.Equal(30, r.GameCamera.fieldOfView);
		// A click fires a round from the camera: it flies under the bullet camera into the reedbuck
		// 60 ahead, which that shot wounds, and the main camera is back.
		Vector3 c = r.CameraTransform.position;
		s.Run("place " + r.ReedBuck[0].gameObject.name + " " + c.x + " " + c.y + " " + (c.z + 60) + "\nclick 600 400");
		Assert.True(r.RifleBulletFire && r.RifleBulletObj.active && !r.GameCamera.enabled && r.RifleFireSound.isPlaying);
		Assert.True(r.JeepRifleBulletsNo == 2 && r.RifleBullet[2].enabled && !r.RifleBullet[3].enabled && r.ReedBuckHitCount[0] == 0);
		s.Run("frames 5");
		Assert.True(r.RifleBulletFire && r.RifleBulletTransform.position.z - c.z > 10 && r.ReedBuckHitCount[0] == 0);
		s.Run("frames 20");
		Assert.True(!r.RifleBulletFire && !r.RifleBulletObj.active && r.GameCamera.enabled && r.ReedBuckHitCount[0] == 1 && r.ReedBuckRun[0]);

		// On a phone: the joystick backs into the jeep, the zoom icon raises the scope, the zoom
		// button held zooms in, the bullet button fires.
		s.Start("IphoneVersion", "--backup");
		r = s.Play<AssassinMainLoopBackUp>("tap");
		s.Run("frames 60\ntap 200 50\nframes 60\ntouch began 32 32\ntouch moved 32 0\nframes 220\ntouch ended 32 0\nframes 100\ntap ZoomIcon128Image\nframes 90");
		Assert.True(r.InJeepRifleCam && r.ZoomInButtonImage.enabled && r.RifleBulletButtonImage.enabled);
		s.Run("touch began ZoomInButtonImage\nframes 20\ntouch ended ZoomInButtonImage\ntap RifleBulletButtonImage");
		Assert.True(r.ZoomLength == 39 && r.RifleBulletFire && r.JeepRifleBulletsNo == 2);
		// The round flies out, and the zoom icon leaves the scope.
		s.Run("frames 60\ntap ZoomIcon128Image\nframes 90");
		Assert.True(!r.RifleBulletFire && r.GameCamera.enabled && !r.InJeepRifleCam);
	}

	[Fact]
	public void WalkingOverAGunClipCollectsAndSavesIt()
	{
		Session s = new Session("PCVersion", "--backup");
		AssassinMainLoopBackUp r = s.Play<AssassinMainLoopBackUp>("click");
		Vector3 p = r.AssassinTransform.position;
		s.Run("frames 60\nkey space\nframes 90\nplace GunClipTrans1 " + p.x + " 0 " + (p.z + 2) + "\nhold w\nframes 60\nrelease w");
		Assert.True(r.GunClipNo == 4 && r.GunClipNo128Text.text == "4" && PlayerPrefs.GetInt("GunClipNo") == 4);
	}
}
