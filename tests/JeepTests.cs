using UnityEngine;
using Xunit;

// The jeep (at its start, the origin) and its rifle, from the player's start: loader, menu, Play,
// the faded-in round with its first quest scroll closed again.
public class JeepTests
{
	// The first quest scroll closed again, on PC and on touch.
	const string PcClosed = "frames 120\nkey space\nframes 60\n", TouchClosed = "frames 120\ntap 240 50\nframes 60\n";

	// Stepping up beside the door, 1.5 from the jeep, and sitting through the getting-in scene.
	const string GetIn = "place AssassinObj -1.5 0 0\nframes 131";

	static float Away(SafariIslandMainLoop r) { return Vector3.Distance(r.AssassinTransform.position, r.JeepTrans.position); }

	[Fact]
	public void PcWalkingWithinTwoGetsInAndAfterGettingOutTheCounterHoldsOffUntilWalkingAway()
	{
		Session s = new Session("PCVersion");
		SafariIslandMainLoop r = s.Play<SafariIslandMainLoop>("click");
		s.Run(PcClosed + "place AssassinObj 0 0 -2.5\nframes 2");
		Assert.True(r.AssassinOutofJeep);
		s.Run("hold w\nframes 20\nrelease w\nframes 130");
		Assert.True(!r.AssassinOutofJeep && !r.AssassinObj.active && r.JeepOnObj.active && r.OurCar.CanJeepDrive && r.OurCar.handbrakeValue == 0);
		Assert.Contains("texture GasLevel128Image", s.Run("screen"));
		// Out by the door: the counter from 5 holds off getting in, though within 2...
		s.Run("click 512 384\nframes 61");
		Assert.True(r.AssassinOutofJeep && r.AssassinObj.active && r.JeepEnterCounterObj.active && r.JeepEnterCounterNo == 5);
		Assert.Equal(1.5f, Away(r), 3);
		// ...until walking over 5 away puts it out before its end; back within 2 gets in at once.
		s.Run("hold a\nframes 90\nrelease a\nframes 1");
		Assert.True(Away(r) > 5 && !r.JeepEnterCounterObj.active && r.JeepEnterCounterNo > 0 && r.AssassinOutofJeep);
		s.Run("hold d\nframes 90\nrelease d");
		Assert.False(r.AssassinOutofJeep);
	}

	[Fact]
	public void PcKeysDriveTheJeepTheCameraFollowsItTooFastToGetOutAndRResetsIt()
	{
		Session s = new Session("PCVersion");
		SafariIslandMainLoop r = s.Play<SafariIslandMainLoop>("click");
		s.Run(PcClosed + GetIn + "\nhold w\nframes 60");
		Assert.True(r.JeepTrans.position.z > 10 && r.JeepTrans.position.x == 0);
		// The camera eases in 7 behind and 2 above the target over the jeep, looking at it.
		Transform cam = r.SmoothFollowCameraTransform, target = r.SmoothFollowJeepTarget;
		Assert.InRange(target.position.z - cam.position.z, 6.5f, 7.5f);
		Assert.True(Vector3.Angle(cam.forward, target.position - cam.position) < 1);
		s.Run("click 512 384\nframes 1");
		Assert.False(r.JeepExit);
		// d turns it right, and the camera keeps behind it.
		s.Run("hold d\nframes 30\nrelease d\nrelease w\nframes 60");
		Assert.InRange(r.JeepTrans.eulerAngles.y, 10, 170);
		Assert.True(Vector3.Angle(cam.forward, target.position - cam.position) < 1 && Vector3.Dot(r.JeepTrans.forward, target.position - cam.position) > 0);
		s.Run("key r");
		Assert.Equal(new Vector3(0, 1, 0), r.JeepTrans.position);
		Assert.Equal(0, r.JeepTrans.eulerAngles.y, 3);
	}

	[Fact]
	public void TouchFuelBurnsInTheJeepACanRefillsItWithoutOneThePlayerIsPutOutAndTheLevelIsSaved()
	{
		Session s = new Session("IphoneVersion");
		PlayerPrefs.SetInt("GasLevelNo", 1);
		PlayerPrefs.SetInt("GasCansNo", 1);
		SafariIslandMainLoop r = s.Play<SafariIslandMainLoop>("tap");
		s.Run(TouchClosed);
		Assert.True(r.GasLevelNoText.text == "1%" && r.GasCansNoText.text == "x1");
		// 1% every 126 frames in the jeep; at empty the can fills it.
		s.Run(GetIn);
		Assert.Contains("text GasLevelNoText \"0%\"", s.Run("screen"));
		Assert.Contains("GasLevelNo=0\n", s.Run("prefs"));
		s.Run("frames 126");
		Assert.Contains("text GasCansNoText \"x0\"", s.Run("screen"));
		Assert.Contains("GasLevelNo=100\n", s.Run("prefs"));
		// (Its readout shows the refill at the next 1%, 99.)
		Assert.Contains("text GasLevelNoText \"99%\"", s.Run("frames 126\nscreen"));
		// A long drive later the tank is dry again, with no can: the player is put out, and by the
		// jeep, once the counter is done, the gas readout shows in place of the XP bar.
		r.GasLevelNo = 0;
		s.Run("frames 126\nframes 61");
		Assert.True(r.AssassinOutofJeep && r.JeepEnterCounterObj.active);
		s.Run("frames 110");
		Assert.True(r.AssassinOutofJeep && r.GasLevelImage.enabled && !r.XPBarImage.enabled);
		Assert.Contains("GasLevelNo=0\n", s.Run("prefs"));
	}

	[Fact]
	public void TouchJoystickDrivesTheJeepAndTheExitButtonWorksOnlyBelowTheSpeedLimit()
	{
		Session s = new Session("IphoneVersion");
		SafariIslandMainLoop r = s.Play<SafariIslandMainLoop>("tap");
		// The knob dragged up and a little right of its rest (centre 32,32): 7/8 ahead, 1/4 right.
		s.Run(TouchClosed + GetIn + "\ntouch began 32 32\ntouch moved 40 60\nframes 60");
		Assert.Equal(17.5f, r.JeepRigidBody.velocity.magnitude, 3);
		Assert.True(r.JeepTrans.position.x > 1 && r.JeepTrans.position.z > 15);
		s.Run("touch began GunClipImage");
		Assert.False(r.JeepExit);
		// Letting go of the knob stops it; then the button gets the player out, by the door.
		s.Run("touch ended GunClipImage\nframes 1\ntap GunClipImage");
		Assert.True(r.JeepExit);
		s.Run("frames 61");
		Assert.True(r.AssassinOutofJeep && r.AssassinObj.active && r.JoystickImage.enabled && !r.GasLevelImage.enabled);
		Assert.Equal(1.5f, Away(r), 3);
	}

	[Fact]
	public void TouchRifleFromTheJeepZoomsFiresTheBulletCameraIntoAZebraAndLeavesTheScope()
	{
		Session s = new Session("IphoneVersion");
		SafariIslandMainLoop r = s.Play<SafariIslandMainLoop>("tap", 8);
		s.Run(TouchClosed + GetIn + "\ntap ZoomIcon128Image\nframes 120");
		Assert.True(r.InJeepRifleCam && r.ZoomScopeImage.enabled && r.RifleBulletButtonImage.enabled && r.JeepRigidBody.isKinematic);
		s.Run("touch began ZoomInButtonImage\nframes 30\ntouch ended ZoomInButtonImage\ntouch began ZoomOutButtonImage\nframes 10\ntouch ended ZoomOutButtonImage");
		Assert.Equal(40, r.GameCamera.fieldOfView);
		// A zebra 50 ahead in the scope's line, 2 up: beyond 30 the bullet flies, and the bullet
		// camera follows it to the hit.
		s.Run("place ZebraObj0 0 2 50\ntap RifleBulletButtonImage");
		Assert.True(r.RifleBulletFire && r.RifleBulletObj.active && !r.GameCamera.enabled && r.JeepRifleBulletsNo == 2 && !r.RifleBullet[3].enabled);
		s.Run("frames 30");
		Assert.True(!r.RifleBulletFire && r.GameCamera.enabled && r.ZebraHitCount[0] == 1 && r.ZebraRun[0]);
		s.Run("tap ZoomIcon128Image\nframes 60");
		Assert.True(!r.InJeepRifleCam && r.JeepOnObj.active && !r.ZoomScopeImage.enabled && !r.JeepRigidBody.isKinematic && r.GameCamera.fieldOfView == 60);
	}
}
