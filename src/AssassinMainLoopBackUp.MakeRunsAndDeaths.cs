/*
 * Runs gameplay chores on shared fields: fuel drain on the bike, the death overlays, a quest
 * timer, switching animals into a run, and the bookkeeping when an animal dies. GasLevels counts
 * its own calls, drains fuel, refills from cans and, once both run out, throws the rider with
 * AssasinBikeSomersault. BloodSlashSetup and BloodSplashSetup reset an overlay and raise its flag.
 * DeathBloodPoison then grows that overlay over many calls and ends the game, sharing BloodAlpha
 * and BloodWait across the three overlays. The MakeRun methods put an animal into its run state
 * once, and the Die methods update awards, quest counts and XP.
 */
using UnityEngine;

public partial class AssassinMainLoopBackUp:MonoBehaviour
{
	/// <summary>
	/// Fuel drops by one percent every 76th call while on the bike, because the counter must exceed
	/// 75 before it resets. A full level of 100 lasts 100 drops, and the next drop at 0 uses a can
	/// instead. The iPad text is updated when IpadVersion is set or the width is 1024, and the
	/// iPhone text when IphoneVersion is set or the width is 480, so both can update.
	/// </summary>
	public virtual void  GasLevels (){
		if (AssassinOnBike) {
			GasLevelCountNo ++;
			if (GasLevelCountNo > 75) {
				GasLevelCountNo = 0;
				if (GasLevelNo > 0) {
					GasLevelNo --;
					if (IpadVersion || OurScreenWidth == 1024)
						GasLevelNo128Text.text = GasLevelNo.ToString ("f0") + "%";
					if (IphoneVersion || OurScreenWidth == 480)
						GasLevelNoText.text = GasLevelNo.ToString ("f0") + "%";
				} else {
					// At zero fuel a can is used up and the level jumps back to 100. The displayed
					// percentage is not rewritten in this branch, so it keeps showing the old
					// value until the next drop.
					if (GasCansNo > 0) {
						GasLevelNo = 100;
						GasCansNo --;
						if (IpadVersion || OurScreenWidth == 1024)
							GasCansNo128Text.text = "x" + GasCansNo.ToString ("f0");
						if (IphoneVersion || OurScreenWidth == 480)
							GasCansNoText.text = "x" + GasCansNo.ToString ("f0");
					} else {
						// With no fuel and no cans left, this is reached on every tick.
						// AssasinBikeSomersault sets AssassinDismounting, so the throw starts only
						// once.
						if (AssassinOnBike && !AssassinDismounting)
							AssasinBikeSomersault ();
					}
				}
				// Only the fuel level is saved after each tick, and at empty the value 0 is saved
				// again each time. The can count is not written here.
				PlayerPrefs.SetInt ("GasLevelNo", GasLevelNo);
			}
		}
		// The gauge picture is picked on every call, even off the bike. Above 70 it shows full,
		// 36–70 half, 11–35 low, and 10 or less empty. For example, a level of 70 shows the
		// half-full can and 71 shows the full one.
		if (GasLevelNo > 70) {
			if (IpadVersion || OurScreenWidth == 1024)
				GasLevel128Image.texture = GasCanFullTex;
			if (IphoneVersion || OurScreenWidth == 480)
				GasLevelImage.texture = GasCanFullTex;
		} else {
			if (GasLevelNo > 35) {
				if (IpadVersion || OurScreenWidth == 1024)
					GasLevel128Image.texture = GasCanHalfTex;
				if (IphoneVersion || OurScreenWidth == 480)
					GasLevelImage.texture = GasCanHalfTex;
			} else {
				if (GasLevelNo > 10) {
					if (IpadVersion || OurScreenWidth == 1024)
						GasLevel128Image.texture = GasCanLowTex;
					if (IphoneVersion || OurScreenWidth == 480)
						GasLevelImage.texture = GasCanLowTex;
				} else {
					if (IpadVersion || OurScreenWidth == 1024)
						GasLevel128Image.texture = GasCanEmptyTex;
					if (IphoneVersion || OurScreenWidth == 480)
						GasLevelImage.texture = GasCanEmptyTex;
				}
			}
		}
	}

	/// <summary>
	/// Throws the rider off the bike. It raises the dismount and somersault flags and clears the
	/// other fall states, so only the somersault branch is active. Driving is turned off, the bike
	/// shadow is swapped for the real shadows, the camera target becomes the hips, and the gun-clip
	/// and joystick controls are hidden.
	/// </summary>
	public virtual void  AssasinBikeSomersault (){
		SmoothFollowDistance = 5;
		AssassinDismounting = true;
		AssassinSomersault = true;
		AssassinFalling = false;
		AssassinSomersaultLand = false;
		AssassinFallingGreatHeight = false;
		// Casts a ray straight down up to 100 units against the terrain layer. Ground found more
		// than 1.8 units below marks a fall from great height. If the ray misses, that flag stays
		// false.
		if (Physics.Raycast (AssassinSubTransform.position, -Vector3.up, out RayHitSomething, 100, TerrainLayerMask)) {
			if (RayHitSomething.distance > 1.8f) {
				AssassinFallingGreatHeight = true;
				AssassinSmoothFollowDistance = 5;
			}
		}
		OurJBike.CanBikeDrive = false;
		AssassinSubBikeShadowObj.SetActiveRecursively (false);
		BikeRideRealShadow.SetActiveRecursively (true);
		AssassinSubRealShadowObj.SetActiveRecursively (true);
		AssassinSubRealShadTrans.GetChild (0).gameObject.layer = 8;
		AssassinSubTransform.rotation = ResetRotationTransform.rotation;
		AssassinSubAnimation.CrossFade ("AssassinSomersault");
		player = AssassinSubHips;
		GunClipImage.enabled = false;
		GunClip128Image.enabled = false;
		// Resets both gun-clip images to the fire-button texture while they are hidden, so they
		// show that texture when they are enabled again.
		GunClipImage.texture = FireButtonTex;
		GunClip128Image.texture = FireButtonTex;
		GunClipNoText.enabled = false;
		JoystickOuterImage.enabled = false;
		JoystickImage.enabled = false;
		JoystickOuter128Image.enabled = false;
		Joystick128Image.enabled = false;
	}

	/// <summary>
	/// Prepares the slash overlay for DeathBloodPoison. Alpha is set to 0 and the overlay is placed
	/// as a 64×64 rect at (240,160). BloodWait is cleared, the death sound plays, the active
	/// vehicle stops driving, and the rifle bullet is hidden. The image itself is enabled later, by
	/// DeathBloodPoison.
	/// </summary>
	public virtual void  BloodSlashSetup (){
		BloodAlpha = 0;
		Color loadColor = BloodSlashImage.color;
		loadColor.a = BloodAlpha;
		BloodSlashImage.color = loadColor;
		BloodSlash = true;
		int loadX = 240;
		// pixelInset returns a Rect, which is a struct. Each field change is made on a copy and
		// then written back, otherwise the change would be lost.
		Rect loadPixInset = BloodSlashImage.pixelInset;
		loadPixInset.x = loadX;
		BloodSlashImage.pixelInset = loadPixInset;
		int loadY = 160;
		loadPixInset = BloodSlashImage.pixelInset;
		loadPixInset.y = loadY;
		BloodSlashImage.pixelInset = loadPixInset;
		int loadW = 64;
		loadPixInset = BloodSlashImage.pixelInset;
		loadPixInset.width = loadW;
		BloodSlashImage.pixelInset = loadPixInset;
		int loadH = 64;
		loadPixInset = BloodSlashImage.pixelInset;
		loadPixInset.height = loadH;
		BloodSlashImage.pixelInset = loadPixInset;
		BloodWait = 0;
		DriverDieSound.Play ();
		if (JeepOn)
			OurJControlledCar.CanJeepDrive = false;
		if (BikeOn)
			OurJControlledBike.CanBikeDrive = false;
		RifleBulletObj.SetActiveRecursively (false);
		GameCamera.enabled = true;
	}

	/// <summary>
	/// Same preparation as BloodSlashSetup but for the splash overlay. Both reset the shared
	/// BloodAlpha and BloodWait.
	/// </summary>
	public virtual void  BloodSplashSetup (){
		BloodAlpha = 0;
		Color loadColor = BloodSplashImage.color;
		loadColor.a = BloodAlpha;
		BloodSplashImage.color = loadColor;
		BloodSplash = true;
		int loadX = 240;
		Rect loadPixInset = BloodSplashImage.pixelInset;
		loadPixInset.x = loadX;
		BloodSplashImage.pixelInset = loadPixInset;
		int loadY = 160;
		loadPixInset = BloodSplashImage.pixelInset;
		loadPixInset.y = loadY;
		BloodSplashImage.pixelInset = loadPixInset;
		int loadW = 64;
		loadPixInset = BloodSplashImage.pixelInset;
		loadPixInset.width = loadW;
		BloodSplashImage.pixelInset = loadPixInset;
		int loadH = 64;
		loadPixInset = BloodSplashImage.pixelInset;
		loadPixInset.height = loadH;
		BloodSplashImage.pixelInset = loadPixInset;
		BloodWait = 0;
		DriverDieSound.Play ();
		if (JeepOn)
			OurJControlledCar.CanJeepDrive = false;
		if (BikeOn)
			OurJControlledBike.CanBikeDrive = false;
		RifleBulletObj.SetActiveRecursively (false);
		GameCamera.enabled = true;
	}

	/// <summary>
	/// Every 1800th call rolls the counter back to 0 and adds one to QuestTime3MinsCount.
	/// </summary>
	public virtual void  QuestTime (){
		QuestTimeCount ++;
		if (QuestTimeCount >= 1800) {
			QuestTimeCount = 0;
			QuestTime3MinsCount ++;
		}
	}
	
	/// <summary>
	/// Animates whichever death overlay flags are set. Each call also sets AssassinDie. There are
	/// two phases, checked through the image's own alpha. The first grows and fades the overlay in
	/// until alpha passes 0.35. The second drifts it down 0.5 pixels per call until BloodWait
	/// passes 60, which takes 61 calls from 0. The overlay is then hidden, its flag cleared and
	/// GameEnded called.
	/// </summary>
	public virtual void  DeathBloodPoison (){
		if (BloodPosion) {
			AssassinDie = true;
			BloodPosionImage.enabled = true;
			// Growth phase. With a step of 0.025 from 0, alpha stops rising after about 15 calls,
			// near 0.375. Each call shifts the rect 20 scaled units left and down and widens it
			// 50, so the right and top edges move out by 30.
			if (BloodPosionImage.color.a <= 0.35f) {
				BloodAlpha += 0.025f;
				Color loadColor = BloodPosionImage.color;
				loadColor.a = BloodAlpha;
				BloodPosionImage.color = loadColor;
				float loadX = BloodPosionImage.pixelInset.x - 20 * TScreenX;
				Rect loadPixInset = BloodPosionImage.pixelInset;
				loadPixInset.x = loadX;
				BloodPosionImage.pixelInset = loadPixInset;
				float loadY = BloodPosionImage.pixelInset.y - 20 * TScreenY;
				loadPixInset = BloodPosionImage.pixelInset;
				loadPixInset.y = loadY;
				BloodPosionImage.pixelInset = loadPixInset;
				float loadW = BloodPosionImage.pixelInset.width + 50 * TScreenX;
				loadPixInset = BloodPosionImage.pixelInset;
				loadPixInset.width = loadW;
				BloodPosionImage.pixelInset = loadPixInset;
				float loadH = BloodPosionImage.pixelInset.height + 50 * TScreenY;
				loadPixInset = BloodPosionImage.pixelInset;
				loadPixInset.height = loadH;
				BloodPosionImage.pixelInset = loadPixInset;
			} else {
				BloodWait++;
				float loadRectY = BloodPosionImage.pixelInset.y - 0.5f;
				Rect loadPixInSet = BloodPosionImage.pixelInset;
				loadPixInSet.y = loadRectY;
				BloodPosionImage.pixelInset = loadPixInSet;
				if (BloodWait > 60) {
					BloodPosion = false;
					BloodPosionImage.enabled = false;
					GameEnded ();
				}
			}
		}
		if (BloodSlash) {
			AssassinDie = true;
			BloodSlashImage.enabled = true;
			if (BloodSlashImage.color.a <= 0.35f) {
				// The slash fades in more slowly, by 0.020 per call, so it needs about 18 calls to
				// pass 0.35.
				BloodAlpha += 0.020f;
				Color loadColor = BloodSlashImage.color;
				loadColor.a = BloodAlpha;
				BloodSlashImage.color = loadColor;
				float loadX = BloodSlashImage.pixelInset.x - 20 * TScreenX;
				Rect loadPixInset = BloodSlashImage.pixelInset;
				loadPixInset.x = loadX;
				BloodSlashImage.pixelInset = loadPixInset;
				float loadY = BloodSlashImage.pixelInset.y - 20 * TScreenY;
				loadPixInset = BloodSlashImage.pixelInset;
				loadPixInset.y = loadY;
				BloodSlashImage.pixelInset = loadPixInset;
				float loadW = BloodSlashImage.pixelInset.width + 50 * TScreenX;
				loadPixInset = BloodSlashImage.pixelInset;
				loadPixInset.width = loadW;
				BloodSlashImage.pixelInset = loadPixInset;
				float loadH = BloodSlashImage.pixelInset.height + 50 * TScreenY;
				loadPixInset = BloodSlashImage.pixelInset;
				loadPixInset.height = loadH;
				BloodSlashImage.pixelInset = loadPixInset;
			} else {
				BloodWait++;
				float loadRectY = BloodSlashImage.pixelInset.y - 0.5f;
				Rect loadPixInSet = BloodSlashImage.pixelInset;
				loadPixInSet.y = loadRectY;
				BloodSlashImage.pixelInset = loadPixInSet;
				if (BloodWait > 60) {
					BloodSlash = false;
					BloodSlashImage.enabled = false;
					GameEnded ();
				}
			}
		}
		if (BloodSplash) {
			AssassinDie = true;
			BloodSplashImage.enabled = true;
			if (BloodSplashImage.color.a <= 0.35f) {
				BloodAlpha += 0.025f;
				Color loadColor = BloodSplashImage.color;
				loadColor.a = BloodAlpha;
				BloodSplashImage.color = loadColor;
				float loadX = BloodSplashImage.pixelInset.x - 20 * TScreenX;
				Rect loadPixInset = BloodSplashImage.pixelInset;
				loadPixInset.x = loadX;
				BloodSplashImage.pixelInset = loadPixInset;
				float loadY = BloodSplashImage.pixelInset.y - 20 * TScreenY;
				loadPixInset = BloodSplashImage.pixelInset;
				loadPixInset.y = loadY;
				BloodSplashImage.pixelInset = loadPixInset;
				float loadW = BloodSplashImage.pixelInset.width + 50 * TScreenX;
				loadPixInset = BloodSplashImage.pixelInset;
				loadPixInset.width = loadW;
				BloodSplashImage.pixelInset = loadPixInset;
				float loadH = BloodSplashImage.pixelInset.height + 50 * TScreenY;
				loadPixInset = BloodSplashImage.pixelInset;
				loadPixInset.height = loadH;
				BloodSplashImage.pixelInset = loadPixInset;
			} else {
				BloodWait++;
				float loadRectY = BloodSplashImage.pixelInset.y - 0.5f;
				Rect loadPixInSet = BloodSplashImage.pixelInset;
				loadPixInSet.y = loadRectY;
				BloodSplashImage.pixelInset = loadPixInSet;
				if (BloodWait > 60) {
					BloodSplash = false;
					BloodSplashImage.enabled = false;
					GameEnded ();
				}
			}
		}
	}

	/// <summary>
	/// Plays the die sound whenever it is not already playing, even if the mammoth is already
	/// running. The early return on MammothRun[0] keeps the run crossfade, speed and facing from
	/// being restarted on repeated calls. Only mammoth index 0 is affected.
	/// </summary>
	public virtual void  MammothMakeRun (){
		if (!MammothDieSound.isPlaying)
			MammothDieSound.Play ();
		if (MammothRun[0])
			return;
		MammothAnimation[0].CrossFade ("MammothRun");
		MammothAttack[0] = true;
		MammothAttackFocus = 0.125f;
		MammothRun[0] = true;
		MammothIdle[0] = false;
		MammothWalk[0] = false;
		MammothSpeed[0] = MammothRunSpeed;
		// Copies the look-at point into the face target, so the chase starts aimed at that point.
		MammothFaceJeep[0].position = MammothLookAt[0].position;
	}

	public virtual void  MegalocerosMakeRun (){
		if (!MegalocerosDieSound.isPlaying)
			MegalocerosDieSound.Play ();
		if (MegalocerosRun[0])
			return;
		MegalocerosAnimation[0].CrossFade ("MegalocerosRun");
		MegalocerosAttack[0] = true;
		MegalocerosAttackFocus = 0.125f;
		MegalocerosRun[0] = true;
		MegalocerosIdle[0] = false;
		MegalocerosWalk[0] = false;
		MegalocerosSpeed[0] = MegalocerosRunSpeed;
		MegalocerosFaceJeep[0].position = MegalocerosLookAt[0].position;
	}

	/// <summary>
	/// Same run switch as the mammoth but for the sabertooth. This method sets no attack flag.
	/// </summary>
	public virtual void  SabertoothMakeRun (){
		if (!SabertoothDieSound.isPlaying)
			SabertoothDieSound.Play ();
		if (SabertoothRun[0])
			return;
		SabertoothAnimation[0].CrossFade ("SabertoothRun");
		SabertoothAttackFocus = 0.125f;
		SabertoothRun[0] = true;
		SabertoothIdle[0] = false;
		SabertoothWalk[0] = false;
		SabertoothSpeed[0] = SabertoothRunSpeed;
		SabertoothFaceJeep[0].position = SabertoothLookAt[0].position;
	}

	public virtual void WoolyRhinoMakeRun (){
		if (!WoolyRhinoDieSound.isPlaying)
			WoolyRhinoDieSound.Play ();
		if (WoolyRhinoRun[0])
			return;
		WoolyRhinoAnimation[0].CrossFade ("WoolyRhinoRun");
		WoolyRhinoAttack[0] = true;
		WoolyRhinoAttackFocus = 0.125f;
		WoolyRhinoRun[0] = true;
		WoolyRhinoIdle[0] = false;
		WoolyRhinoWalk[0] = false;
		WoolyRhinoSpeed[0] = WoolyRhinoRunSpeed;
		WoolyRhinoFaceJeep[0].position = WoolyRhinoLookAt[0].position;
	}

	/// <summary>
	/// Also resets the run clip's playback speed to 1 and clears the walk-look state.
	/// </summary>
	public virtual void  TriceratopsMakeRun (){
		if (!TriceratopsDieSound.isPlaying)
			TriceratopsDieSound.Play ();
		if (TriceratopsRun[0])
			return;
		TriceratopsAnimation[0].CrossFade ("TriceratopsRun");
		TriceratopsRun[0] = true;
		TriceratopsAttackFocus = 0.1250f;
		TriceratopsAnimation[0] ["TriceratopsRun"].speed = 1;
		TriceratopsSpeed[0] = TriceratopsRunSpeed;
		TriceratopsIdle[0] = false;
		TriceratopsWalkLook[0] = false;
		TriceratopsWalk[0] = false;
		TriceratopsFaceJeep[0].position = TriceratopsLookAt[0].position;
	}

	/// <summary>
	/// Stops the walk sound on every call, then starts the run and roar sounds if they are not
	/// playing. These sound steps happen before the early return, so they repeat even when
	/// TRexRun[0] is already set.
	/// </summary>
	public virtual void  TRexMakeRun (){
		TRexWalkSound.Stop ();
		if (!TRexRunSound.isPlaying)
			TRexRunSound.Play ();
		if (!TRexRunRoarSound.isPlaying)
			TRexRunRoarSound.Play ();
		if (TRexRun[0])
			return;
		TRexAnimation[0].CrossFade ("TRexRun");
		TRexAttackFocus = 0.1250f;
		TRexRun[0] = true;
		TRexAnimation[0] ["TRexRun"].speed = 1;
		TRexSpeed[0] = TRexRunSpeed;
		TRexIdle[0] = false;
		TRexWalkLook[0] = false;
		TRexWalk[0] = false;
		TRexFaceJeep[0].position = TRexLookAt[0].position;
	}

	/// <summary>
	/// Same order as TRexMakeRun: the walk sound stops, then the run and roar sounds start, then
	/// the one-time state switch for Spino index 0.
	/// </summary>
	public virtual void  SpinoMakeRun (){
		SpinoWalkSound.Stop ();
		if (!SpinoRunSound.isPlaying)
			SpinoRunSound.Play ();
		if (!SpinoRunRoarSound.isPlaying)
			SpinoRunRoarSound.Play ();
		if (SpinoRun[0])
			return;
		SpinoAnimation[0].CrossFade ("SpinoRun");
		SpinoAttackFocus = 0.1250f;
		SpinoRun[0] = true;
		SpinoAnimation[0] ["SpinoRun"].speed = 1;
		SpinoSpeed[0] = SpinoRunSpeed;
		SpinoIdle[0] = false;
		SpinoWalkLook[0] = false;
		SpinoWalk[0] = false;
		SpinoFaceJeep[0].position = SpinoLookAt[0].position;
	}

	/// <summary>
	/// Unlike the other animals, this handles three raptors, indices 0–2. A raptor that is already
	/// running, dying or dead is skipped entirely, including its sounds. The loop counter iLoop is
	/// a field, so it is reset to 0 before use.
	/// </summary>
	public virtual void  RaptorMakeRun (){
		iLoop = 0;
		for (; iLoop < 3; iLoop ++) {
			if (!RaptorRun[iLoop] && !RaptorDying[iLoop] && !RaptorDead[iLoop]) {
				if (!RaptorDieSound[iLoop].isPlaying)
				RaptorDieSound[iLoop].Play ();
				if (!RaptorCallSound[iLoop].isPlaying)
					RaptorCallSound[iLoop].Play ();
				RaptorAnimation[iLoop].CrossFade ("RaptorRun");
				RaptorAttackFocus = 0.125f;
				RaptorRun[iLoop] = true;
				RaptorIdle[iLoop] = false;
				RaptorWalkLook[iLoop] = false;
				RaptorWalk[iLoop] = false;
				RaptorRunLeap[iLoop] = false;
				RaptorSpeed[iLoop] = RaptorRunSpeed;
				RaptorFaceJeep[iLoop].position = RaptorLookAt[iLoop].position;
			}
		}
	}

	public virtual void  DilophosaurusMakeRun (){
		if (!DilophosaurusDieSound.isPlaying)
			DilophosaurusDieSound.Play ();
		if (DilophosaurusRun[0])
			return;
		DilophosaurusAnimation[0].CrossFade ("DilophosaurusRun");
		DilophosaurusAttackFocus = 0.125f;
		DilophosaurusRun[0] = true;
		DilophosaurusIdle[0] = false;
		DilophosaurusWalkLook[0] = false;
		DilophosaurusWalk[0] = false;
		DilophosaurusRunLeap[0] = false;
		DilophosaurusSpeed[0] = DilophosaurusRunSpeed;
		DilophosaurusFaceJeep[0].position = DilophosaurusLookAt[0].position;
	}

	/// <summary>
	/// Sets a focus of 0.15 instead of the 0.125 used by the other animals.
	/// </summary>
	public virtual void  ParasaurolohusMakeRun (){
		if (!ParasaurolohusDieSound.isPlaying)ParasaurolohusDieSound.Play ();
		if (ParasaurolohusRun[0])
			return;
		ParasaurolohusAnimation[0].CrossFade ("ParasaurolohusRun");
		ParasaurolohusAttackFocus = 0.15f;
		ParasaurolohusRun[0] = true;
		ParasaurolohusAnimation[0] ["ParasaurolohusRun"].speed = 1;
		ParasaurolohusSpeed[0] = ParasaurolohusRunSpeed;
		ParasaurolohusIdle[0] = false;
		ParasaurolohusWalk[0] = false;
		ParasaurolohusFaceJeep[0].position = ParasaurolohusLookAt[0].position;
	}

	/// <summary>
	/// Subtracting the part of v along the normal leaves its in-plane part. For example, v =
	/// (1,2,0) with normal (0,1,0) gives (1,0,0).
	/// </summary>
	public virtual Vector3  ProjectOntoPlane (Vector3 v, Vector3 normal)
	{
		return v - Vector3.Project (v, normal);
	}
	
	/// <summary>
	/// Turns from toward to by at most angle degrees. The Slerp fraction is angle divided by the
	/// angle between the vectors, capped at 1. For example, vectors 90° apart with angle 10 give a
	/// fraction of about 0.111, and 90 or more reaches to.
	/// </summary>
	public virtual Vector3  ConstantSlerp (Vector3  from , Vector3  to , float angle){
		float value = Mathf.Min (1, angle / Vector3.Angle (from, to));
		return Vector3.Slerp (from, to, value);
	}

	/// <summary>
	/// Only when BikeOn is set: the bike object is shown and BikeOnObj is hidden.
	/// </summary>
	public virtual void  BikeActivate (){
		if (BikeOn) {
			BikeObj.SetActiveRecursively (true);
			BikeOnObj.active = false;
		}
	}

	/// <summary>
	/// Only when JeepOn is set: the player is marked as out of the jeep, the jeep object is shown
	/// and JeepOnObj is hidden.
	/// </summary>
	public virtual void  JeepActivate (){
		if (JeepOn) {
			AssassinOutofJeep = true;
			JeepObj.SetActiveRecursively (true);
			JeepOnObj.active = false;
		}
	}

	/// <summary>
	/// Adds one to awards slot 12 and saves it under the matching AwardsDataAmount key. The
	/// elephant chosen is ElLoop, so that field must point at the right elephant before the call.
	/// The nav agent stopped is the single ElephantNavAgent field, not one per elephant.
	/// </summary>
	public virtual void  ElephantDie (){
		GetAwardsData[12] += 1;
		PlayerPrefs.SetInt("AwardsDataAmount12",GetAwardsData[12]);
		ElephantAnimation[ElLoop].CrossFade ("ElephantDie");
		ElephantDying[ElLoop] = true;
		if (!ElephantDieSound.isPlaying)
			ElephantDieSound.Play ();
		ElephantColObj[ElLoop].active = false;
		ElephantNavAgent.Stop (true);
		// The quest count is floored at 0, but QuestEndCheck runs on every death either way.
		if (QuestElephantNo > 0)
			QuestElephantNo --;
		QuestEndCheck ();
		BulletHitSomething = true;
		// XP value per species in these methods: elephant, rhino and giraffe 2; lioness, zebra and
		// wildebeest 1.5; reedbuck 1.
		XpAddValue = 2;
		XpAddon ();
	}

	/// <summary>
	/// Uses awards slot 10 and the LiLoop index. The sound played is LionDieSound.
	/// </summary>
	public virtual void  LionessDie (){
		GetAwardsData[10] += 1;
		PlayerPrefs.SetInt("AwardsDataAmount10",GetAwardsData[10]);
		LionessAnimation[LiLoop].CrossFade ("LionessDie");
		LionessDying[LiLoop] = true;
		if (!LionDieSound.isPlaying)LionDieSound.Play ();
		LionessColObj[LiLoop].active = false;
		LionessNavAgent.Stop (true);
		if (QuestLionNo > 0)
			QuestLionNo --;
		QuestEndCheck ();
		BulletHitSomething = true;
		XpAddValue = 1.5f;
		XpAddon ();
	}

	/// <summary>
	/// Uses awards slot 14 and the RhLoop index.
	/// </summary>
	public virtual void  RhinoDie (){
		GetAwardsData[14] += 1;
		PlayerPrefs.SetInt("AwardsDataAmount14",GetAwardsData[14]);
		RhinoAnimation[RhLoop].CrossFade ("RhinoDie");
		RhinoDying[RhLoop] = true;
		if (!RhinoDieSound.isPlaying)RhinoDieSound.Play ();
		RhinoColObj[RhLoop].active = false;
		RhinoNavAgent.Stop (true);
		if (QuestRhinoNo > 0)
			QuestRhinoNo --;
		QuestEndCheck ();
		BulletHitSomething = true;
		XpAddValue = 2;
		XpAddon ();
	}

	/// <summary>
	/// Uses awards slot 11. It always affects reedbuck index 0, as the zebra, wildebeest and
	/// giraffe methods do for their species.
	/// </summary>
	public virtual void  ReedBuckDie (){
		GetAwardsData[11] += 1;
		PlayerPrefs.SetInt("AwardsDataAmount11",GetAwardsData[11]);
		ReedBuckAnimation[0].CrossFade ("ReedBuckDie");
		ReedBuckDying[0] = true;
		if (!ReedBuckDieSound.isPlaying)ReedBuckDieSound.Play ();
		ReedBuckColObj[0].active = false;
		ReedBuckNavAgent.Stop (true);
		if (QuestReedBuckNo > 0)
			QuestReedBuckNo --;
		QuestEndCheck ();
		BulletHitSomething = true;
		XpAddValue = 1;
		XpAddon ();
	}

	/// <summary>
	/// Uses awards slot 15.
	/// </summary>
	public virtual void  ZebraDie (){
		GetAwardsData[15] += 1;
		PlayerPrefs.SetInt("AwardsDataAmount15",GetAwardsData[15]);
		ZebraAnimation[0].CrossFade ("ZebraDie");
		ZebraDying[0] = true;
		if (!ZebraDieSound.isPlaying)ZebraDieSound.Play ();
		ZebraColObj[0].active = false;
		ZebraNavAgent.Stop (true);
		if (QuestZebraNo > 0)
			QuestZebraNo --;
		QuestEndCheck ();
		BulletHitSomething = true;
		XpAddValue = 1.5f;
		XpAddon ();
	}

	/// <summary>
	/// Uses awards slot 16. The sound field is spelled WildeBeest, while the other fields use
	/// WildeBeast.
	/// </summary>
	public virtual void  WildeBeastDie (){
		GetAwardsData[16] += 1;
		PlayerPrefs.SetInt("AwardsDataAmount16",GetAwardsData[16]);
		WildeBeastAnimation[0].CrossFade ("WildeBeastDie");
		WildeBeastDying[0] = true;
		if (!WildeBeestDieSound.isPlaying)WildeBeestDieSound.Play ();
		WildeBeastColObj[0].active = false;
		WildeBeastNavAgent.Stop (true);
		if (QuestWildeBeestNo > 0)
			QuestWildeBeestNo --;
		QuestEndCheck ();
		BulletHitSomething = true;
		XpAddValue = 1.5f;
		XpAddon ();
	}

	/// <summary>
	/// Uses awards slot 13. It decrements QuestGiraffeNo, floored at 0 like the others.
	/// </summary>
	public virtual void  GiraffeDie (){
		GetAwardsData[13] += 1;
		PlayerPrefs.SetInt("AwardsDataAmount13",GetAwardsData[13]);
		GiraffeAnimation[0].CrossFade ("GiraffeDie");
		GiraffeDying[0] = true;
		if (!GiraffeDieSound.isPlaying)GiraffeDieSound.Play ();
		GiraffeColObj[0].active = false;
		GiraffeNavAgent.Stop (true);
		if (QuestGiraffeNo > 0)
			QuestGiraffeNo --;
		QuestEndCheck ();
		BulletHitSomething = true;
		XpAddValue = 2;
		XpAddon ();
	}
}
