public partial class AssassinMainLoopBackUp : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Drives the quest scroll each frame as a state machine over shared flags. SetUpQuestOpen
	/// starts the scroll at -0.345 and sets ScrollIntoQuest; this method raises it 0.01 per call
	/// until it reaches -0.125, which takes about 22 calls. Once there, and with the fade overlay
	/// gone, it plays the open animation. After that animation ends it reveals the text.
	/// SetUpQuestClose sets ScrollQuestClose, and this method then lowers the scroll back below
	/// -0.345 and either hides it or reopens it.
	/// </summary>
	public virtual void ScrollQuestUpdate()
	{
		// Rising is skipped while a close is running, so the two movement blocks never fight over
		// the same transform in one call.
		if (!ScrollQuestClose) if (ScrollQuestTransform.localPosition.y < -0.125f)
		{
			var scrollPosition = ScrollQuestTransform.localPosition;
			scrollPosition.y += 0.01f;
			ScrollQuestTransform.localPosition = scrollPosition;
		}
		// Waiting for FadeOutImage to be disabled keeps the open animation from starting while a
		// fade set up by the Fade*Setup methods is still covering the screen.
		if (!FadeOutImage.enabled && ScrollIntoQuest)
		{
			if (ScrollQuestTransform.localPosition.y >= -0.125f)
			{
				ScrollQuestOpen = true;
				ScrollQuestAnimation.CrossFade("ScrollOpen");
				ScrollQuestSound.Play();
				// Clearing ScrollIntoQuest makes the open animation and sound fire once, even
				// though the scroll stays at the top on later calls.
				ScrollIntoQuest = false;
			}
		}
		// This runs on the first call after the open animation has finished. It turns on the text
		// for one of three layouts and then clears ScrollQuestOpen, so the reveal happens only
		// once per opening.
		if (ScrollQuestOpen && !ScrollQuestAnimation.isPlaying)
		{
			// The small-text layout is used when IphoneVersion is set or the screen is 480 wide.
			// Everything else takes the large layout below.
			if (IphoneVersion || OurScreenWidth == 480)
			{
				QuestStoryXPText.enabled = false;
				QuestWordSmText.enabled = true;
				QuestXCloseSmText.enabled = true;
				// A finished quest shows QuestCompleteTextStr in the middle line instead of the
				// numbered lines. Quests 17 and 18 also get an extra image.
				if (QuestComplete)
				{
					Quest3_2SmText.text = QuestCompleteTextStr;
					if (QuestNo == 17 || QuestNo == 18) QuestSungaSmImage.enabled = true;
					Quest3_2SmText.enabled = true;
				}
				else
				{
					// QuestShowsNo selects how many lines are shown: 1 shows one line, 2 shows two
					// and 3 shows three. Any other value shows no quest lines, only the header and
					// the close text.
					if (QuestShowsNo == 1) Quest1_1SmText.enabled = true;
					if (QuestShowsNo == 2)
					{
						Quest2_1SmText.enabled = true;
						Quest2_2SmText.enabled = true;
					}
					if (QuestShowsNo == 3)
					{
						Quest3_1SmText.enabled = true;
						Quest3_2SmText.enabled = true;
						Quest3_3SmText.enabled = true;
					}
				}
			}
			else
			{
				QuestXCloseText.enabled = true;
				// Outside arcade play the scroll shows the story set instead of the numbered quest
				// lines. A completed quest replaces the story text with a fixed message and leaves
				// the XP text hidden.
				if (!ArcadePlay)
				{
					QuestStoryQuestText.enabled = true;
					QuestStoryText.enabled = true;
					QuestStoryLevelText.enabled = true;
					if (QuestComplete) QuestStoryText.text = "Complete!!\nFind a new\nQuest Scroll"; else QuestStoryXPText.enabled = true;
				}
				else
				{
					QuestWordText.enabled = true;
					if (QuestComplete)
					{
						Quest3_2Text.text = QuestCompleteTextStr;
						Quest3_2Text.enabled = true;
					}
					else
					{
						if (QuestShowsNo == 1) Quest1_1Text.enabled = true;
						if (QuestShowsNo == 2)
						{
							Quest2_1Text.enabled = true;
							Quest2_2Text.enabled = true;
						}
						if (QuestShowsNo == 3)
						{
							Quest3_1Text.enabled = true;
							Quest3_2Text.enabled = true;
							Quest3_3Text.enabled = true;
						}
					}
				}
			}
			ScrollQuestOpen = false;
			// Clearing ScrollQuestCloseReopen here cancels any reopen request that was set before
			// this opening finished.
			ScrollQuestCloseReopen = false;
		}
		// Lowering waits until the close animation started by SetUpQuestClose has finished
		// playing, so the scroll folds before it slides away.
		if (ScrollQuestClose && !ScrollQuestAnimation.isPlaying)
		{
			var closingPosition = ScrollQuestTransform.localPosition;
			closingPosition.y -= 0.01f;
			ScrollQuestTransform.localPosition = closingPosition;
			if (ScrollQuestTransform.localPosition.y < -0.345f)
			{
				ScrollQuestClose = false;
				// With ScrollQuestCloseReopen set, the scroll is rebuilt and sent up again as in
				// SetUpQuestOpen, but without the completion sound.
				if (ScrollQuestCloseReopen)
				{
					QuestScriptureSetup();
					ScrollQuestShow = true;
					ScrollIntoQuest = true;
					ScrollQuestObj.SetActiveRecursively(true);
					var reopenPosition = ScrollQuestTransform.localPosition;
					reopenPosition.y = -0.345f;
					ScrollQuestTransform.localPosition = reopenPosition;
				}
				else
				{
					ScrollQuestShow = false;
					ScrollQuestObj.SetActiveRecursively(false);
					// In the jeep rifle view the gun sight comes back only if GunAimWasOn, which
					// UnholsterGun and HolsterGun set. The zoom length saved in ZoomOldLength is
					// also reapplied.
					if (InJeepRifleCam)
					{
						if (GunAimWasOn) GunSightImage.enabled = true;
						ZoomLength = ZoomOldLength;
						ZoomRifleUpdate();
						RifleBulletSetup();
					}
				}
			}
		}
	}

	/// <summary>
	/// Starts an opening and leaves the movement to ScrollQuestUpdate. QuestScriptureSetup runs
	/// before the scroll is shown so its content is ready first, and -0.345 is the same bottom
	/// position that ScrollQuestUpdate closes to.
	/// </summary>
	public virtual void SetUpQuestOpen()
	{
		QuestScriptureSetup();
		ScrollQuestShow = true;
		ScrollIntoQuest = true;
		ScrollQuestObj.SetActiveRecursively(true);
		var scrollPosition = ScrollQuestTransform.localPosition;
		scrollPosition.y = -0.345f;
		ScrollQuestTransform.localPosition = scrollPosition;
		ScrollQuestCompleteSound.Play();
	}

	/// <summary>
	/// Starts a close: it plays the close animation and hides every text of both the large and
	/// small layouts, whichever was shown. ScrollQuestUpdate does the lowering once the animation
	/// stops. In the jeep rifle view the scope overlay images are shown again.
	/// </summary>
	public virtual void SetUpQuestClose()
	{
		ScrollQuestClose = true;
		ScrollQuestAnimation.CrossFade("ScrollClose");
		if (InJeepRifleCam)
		{
			ZoomScopeImage.enabled = true;
			ZoomMarkerRightImage.enabled = true;
			ZoomMarkerLeftImage.enabled = true;
		}
		ScrollQuestSound.Play();
		QuestStoryXPText.enabled = false;
		QuestStoryQuestText.enabled = false;
		QuestStoryText.enabled = false;
		QuestStoryLevelText.enabled = false;
		QuestWordText.enabled = false;
		QuestXCloseText.enabled = false;
		QuestStoryXPText.enabled = false;
		QuestStoryQuestText.enabled = false;
		QuestStoryText.enabled = false;
		Quest1_1Text.enabled = false;
		Quest2_1Text.enabled = false;
		Quest2_2Text.enabled = false;
		Quest3_1Text.enabled = false;
		Quest3_2Text.enabled = false;
		Quest3_3Text.enabled = false;
		QuestWordSmText.enabled = false;
		QuestXCloseSmText.enabled = false;
		Quest1_1SmText.enabled = false;
		Quest2_1SmText.enabled = false;
		Quest2_2SmText.enabled = false;
		Quest3_1SmText.enabled = false;
		Quest3_2SmText.enabled = false;
		Quest3_3SmText.enabled = false;
	}

	/// <summary>
	/// Sets the playback speed of every listed clip to AnimalSpeed. In Unity a speed of 0 freezes
	/// an animation state and 1 plays it at its normal rate. Each name must match a clip on that
	/// Animation component.
	/// </summary>
	public virtual void PauseAnimalAnimations()
	{
		// A bound of 1 touches only element 0 of each array. The raptor loop below is the only one
		// that covers three elements. The shared iLoop field is left at 1 after these loops.
		for (iLoop = 0; iLoop < 1; iLoop++)
		{
			MammothAnimation[iLoop]["MammothStand"].speed = AnimalSpeed;
			MammothAnimation[iLoop]["MammothWalk"].speed = AnimalSpeed;
			MammothAnimation[iLoop]["MammothRun"].speed = AnimalSpeed;
			MammothAnimation[iLoop]["MammothDie"].speed = AnimalSpeed;
			MammothAnimation[iLoop]["MammothIdle"].speed = AnimalSpeed;
			MammothAnimation[iLoop]["MammothShot"].speed = AnimalSpeed;
		}
		for (iLoop = 0; iLoop < 1; iLoop++)
		{
			MegalocerosAnimation[iLoop]["MegalocerosStand"].speed = AnimalSpeed;
			MegalocerosAnimation[iLoop]["MegalocerosRun"].speed = AnimalSpeed;
			MegalocerosAnimation[iLoop]["MegalocerosWalk"].speed = AnimalSpeed;
			MegalocerosAnimation[iLoop]["MegalocerosStandDie"].speed = AnimalSpeed;
			MegalocerosAnimation[iLoop]["MegalocerosRunDie"].speed = AnimalSpeed;
			MegalocerosAnimation[iLoop]["MegalocerosIdle"].speed = AnimalSpeed;
			MegalocerosAnimation[iLoop]["MegalocerosShot"].speed = AnimalSpeed;
			MegalocerosAnimation[iLoop]["MegalocerosAttack"].speed = AnimalSpeed;
		}
		for (iLoop = 0; iLoop < 1; iLoop++)
		{
			SabertoothAnimation[iLoop]["SabertoothStand"].speed = AnimalSpeed;
			SabertoothAnimation[iLoop]["SabertoothRun"].speed = AnimalSpeed;
			SabertoothAnimation[iLoop]["SabertoothWalk"].speed = AnimalSpeed;
			SabertoothAnimation[iLoop]["SabertoothDie"].speed = AnimalSpeed;
			SabertoothAnimation[iLoop]["SabertoothRollDie"].speed = AnimalSpeed;
			SabertoothAnimation[iLoop]["SabertoothIdle"].speed = AnimalSpeed;
			SabertoothAnimation[iLoop]["SabertoothPounce"].speed = AnimalSpeed;
			SabertoothAnimation[iLoop]["SabertoothShot"].speed = AnimalSpeed;
		}
		for (iLoop = 0; iLoop < 1; iLoop++)
		{
			WoolyRhinoAnimation[iLoop]["WoolyRhinoStand"].speed = AnimalSpeed;
			WoolyRhinoAnimation[iLoop]["WoolyRhinoRun"].speed = AnimalSpeed;
			WoolyRhinoAnimation[iLoop]["WoolyRhinoWalk"].speed = AnimalSpeed;
			WoolyRhinoAnimation[iLoop]["WoolyRhinoDie"].speed = AnimalSpeed;
			WoolyRhinoAnimation[iLoop]["WoolyRhinoIdle"].speed = AnimalSpeed;
			WoolyRhinoAnimation[iLoop]["WoolyRhinoShot"].speed = AnimalSpeed;
		}
		for (iLoop = 0; iLoop < 1; iLoop++)
		{
			ZebraAnimation[iLoop]["ZebraIdle"].speed = AnimalSpeed;
			ZebraAnimation[iLoop]["ZebraDie"].speed = AnimalSpeed;
			ZebraAnimation[iLoop]["ZebraRun"].speed = AnimalSpeed;
			ZebraAnimation[iLoop]["ZebraWalk"].speed = AnimalSpeed;
		}
		for (iLoop = 0; iLoop < 1; iLoop++)
		{
			WildeBeastAnimation[iLoop]["WildeBeastIdle"].speed = AnimalSpeed;
			WildeBeastAnimation[iLoop]["WildeBeastDie"].speed = AnimalSpeed;
			WildeBeastAnimation[iLoop]["WildeBeastRun"].speed = AnimalSpeed;
			WildeBeastAnimation[iLoop]["WildeBeastWalk"].speed = AnimalSpeed;
		}
		for (iLoop = 0; iLoop < 1; iLoop++)
		{
			ElephantAnimation[iLoop]["ElephantIdle"].speed = AnimalSpeed;
			ElephantAnimation[iLoop]["ElephantDie"].speed = AnimalSpeed;
			ElephantAnimation[iLoop]["ElephantRun"].speed = AnimalSpeed;
			ElephantAnimation[iLoop]["ElephantWalk"].speed = AnimalSpeed;
		}
		for (iLoop = 0; iLoop < 1; iLoop++)
		{
			RhinoAnimation[iLoop]["RhinoIdle"].speed = AnimalSpeed;
			RhinoAnimation[iLoop]["RhinoDie"].speed = AnimalSpeed;
			RhinoAnimation[iLoop]["RhinoRun"].speed = AnimalSpeed;
			RhinoAnimation[iLoop]["RhinoWalk"].speed = AnimalSpeed;
		}
		for (iLoop = 0; iLoop < 1; iLoop++)
		{
			LionessAnimation[iLoop]["LionessIdle"].speed = AnimalSpeed;
			LionessAnimation[iLoop]["LionessDie"].speed = AnimalSpeed;
			LionessAnimation[iLoop]["LionessRun"].speed = AnimalSpeed;
			LionessAnimation[iLoop]["LionessWalk"].speed = AnimalSpeed;
		}
		for (iLoop = 0; iLoop < 1; iLoop++)
		{
			ReedBuckAnimation[iLoop]["ReedBuckIdle"].speed = AnimalSpeed;
			ReedBuckAnimation[iLoop]["ReedBuckDie"].speed = AnimalSpeed;
			ReedBuckAnimation[iLoop]["ReedBuckRun"].speed = AnimalSpeed;
			ReedBuckAnimation[iLoop]["ReedBuckWalk"].speed = AnimalSpeed;
		}
		for (iLoop = 0; iLoop < 1; iLoop++)
		{
			GiraffeAnimation[iLoop]["GiraffeIdle"].speed = AnimalSpeed;
			GiraffeAnimation[iLoop]["GiraffeDie"].speed = AnimalSpeed;
			GiraffeAnimation[iLoop]["GiraffeRun"].speed = AnimalSpeed;
			GiraffeAnimation[iLoop]["GiraffeWalk"].speed = AnimalSpeed;
		}
		for (int pterodactylIndex = 0; pterodactylIndex < 1; pterodactylIndex++)
		{
			PterdactylAnimation[pterodactylIndex]["PteradactylFlap"].speed = AnimalSpeed;
			PterdactylAnimation[pterodactylIndex]["PteradactylGlide"].speed = AnimalSpeed;
			PterdactylAnimation[pterodactylIndex]["PteradactylAttackLink"].speed = AnimalSpeed;
			PterdactylAnimation[pterodactylIndex]["PteradactylAttack"].speed = AnimalSpeed;
			PterdactylAnimation[pterodactylIndex]["PteradactylDie"].speed = AnimalSpeed;
		}
		for (int tRexIndex = 0; tRexIndex < 1; tRexIndex++)
		{
			TRexAnimation[tRexIndex]["TRexIdle"].speed = AnimalSpeed;
			TRexAnimation[tRexIndex]["TRexDie"].speed = AnimalSpeed;
			TRexAnimation[tRexIndex]["TRexRun"].speed = AnimalSpeed;
			TRexAnimation[tRexIndex]["TRexWalk"].speed = AnimalSpeed;
			TRexAnimation[tRexIndex]["TRexLookWalk"].speed = AnimalSpeed;
			TRexAnimation[tRexIndex]["TRexRoar"].speed = AnimalSpeed;
			TRexAnimation[tRexIndex]["TRexAttack"].speed = AnimalSpeed;
			TRexAnimation[tRexIndex]["TRexRunRoar"].speed = AnimalSpeed;
			TRexAnimation[tRexIndex]["TRexRunHurt"].speed = AnimalSpeed;
		}
		for (int raptorIndex = 0; raptorIndex < 3; raptorIndex++)
		{
			RaptorAnimation[raptorIndex]["RaptorIdle"].speed = AnimalSpeed;
			RaptorAnimation[raptorIndex]["RaptorDie"].speed = AnimalSpeed;
			RaptorAnimation[raptorIndex]["RaptorRun"].speed = AnimalSpeed;
			RaptorAnimation[raptorIndex]["RaptorWalk"].speed = AnimalSpeed;
			RaptorAnimation[raptorIndex]["RaptorLookWalk"].speed = AnimalSpeed;
			RaptorAnimation[raptorIndex]["RaptorRollDie"].speed = AnimalSpeed;
			RaptorAnimation[raptorIndex]["RaptorRunLeap"].speed = AnimalSpeed;
			RaptorAnimation[raptorIndex]["RaptorAttack"].speed = AnimalSpeed;
		}
		for (int dilophosaurusIndex = 0; dilophosaurusIndex < 1; dilophosaurusIndex++)
		{
			DilophosaurusAnimation[dilophosaurusIndex]["DilophosaurusIdle"].speed = AnimalSpeed;
			DilophosaurusAnimation[dilophosaurusIndex]["DilophosaurusDie"].speed = AnimalSpeed;
			DilophosaurusAnimation[dilophosaurusIndex]["DilophosaurusRun"].speed = AnimalSpeed;
			DilophosaurusAnimation[dilophosaurusIndex]["DilophosaurusWalk"].speed = AnimalSpeed;
			DilophosaurusAnimation[dilophosaurusIndex]["DilophosaurusLookWalk"].speed = AnimalSpeed;
			DilophosaurusAnimation[dilophosaurusIndex]["DilophosaurusRollDie"].speed = AnimalSpeed;
			DilophosaurusAnimation[dilophosaurusIndex]["DilophosaurusRunLeap"].speed = AnimalSpeed;
			DilophosaurusAnimation[dilophosaurusIndex]["DilophosaurusAttack"].speed = AnimalSpeed;
			DilophosaurusAnimation[dilophosaurusIndex]["DilophosaurusRunAttack"].speed = AnimalSpeed;
		}
		for (int triceratopsIndex = 0; triceratopsIndex < 1; triceratopsIndex++)
		{
			TriceratopsAnimation[triceratopsIndex]["TriceratopsRun"].speed = AnimalSpeed;
			TriceratopsAnimation[triceratopsIndex]["TriceratopsWalk"].speed = AnimalSpeed;
			TriceratopsAnimation[triceratopsIndex]["TriceratopsDie"].speed = AnimalSpeed;
			TriceratopsAnimation[triceratopsIndex]["TriceratopsStomp"].speed = AnimalSpeed;
			TriceratopsAnimation[triceratopsIndex]["TriceratopsIdle"].speed = AnimalSpeed;
		}
		for (int parasaurolophusIndex = 0; parasaurolophusIndex < 1; parasaurolophusIndex++)
		{
			ParasaurolohusAnimation[parasaurolophusIndex]["ParasaurolohusIdle"].speed = AnimalSpeed;
			ParasaurolohusAnimation[parasaurolophusIndex]["ParasaurolohusDie"].speed = AnimalSpeed;
			ParasaurolohusAnimation[parasaurolophusIndex]["ParasaurolohusRun"].speed = AnimalSpeed;
			ParasaurolohusAnimation[parasaurolophusIndex]["ParasaurolohusWalk"].speed = AnimalSpeed;
		}
	}

	public virtual void CutSceneLoop()
	{
	}

	/// <summary>
	/// Sets up a fade-in for a cut scene. Starting at 0.65 and dropping 0.025 per FadeInOut call,
	/// the overlay clears after about 26 calls.
	/// </summary>
	public virtual void FadeCutSceneInSetup()
	{
		FadingIn = true;
		FadeSpeed = 0.025f;
		Alpha = 0.65f;
		var fadeColor = FadeOutImage.color;
		fadeColor.a = Alpha;
		FadeOutImage.color = fadeColor;
		FadeOutImage.enabled = true;
	}

	/// <summary>
	/// Sets up a normal fade-in. It starts at 0.5 and drops 0.05 per FadeInOut call, so the overlay
	/// clears after about ten calls.
	/// </summary>
	public virtual void FadeInSetup()
	{
		FadingIn = true;
		FadeSpeed = 0.05f;
		Alpha = 0.5f;
		var fadeColor = FadeOutImage.color;
		fadeColor.a = Alpha;
		FadeOutImage.color = fadeColor;
		FadeOutImage.enabled = true;
	}

	/// <summary>
	/// Sets up a fade-out. It starts at 0.5 and rises 0.1 per FadeInOut call, so the overlay
	/// reaches full opacity in about five calls.
	/// </summary>
	public virtual void FadeOutSetup()
	{
		FadingOut = true;
		FadeSpeed = 0.1f;
		Alpha = 0.5f;
		var fadeColor = FadeOutImage.color;
		fadeColor.a = Alpha;
		FadeOutImage.color = fadeColor;
		FadeOutImage.enabled = true;
	}

	/// <summary>
	/// Advances whichever fade was set up by one step per call. Alpha is stored in its own field
	/// and copied into the image colour each time, and the stop check reads the colour back.
	/// </summary>
	public virtual void FadeInOut()
	{
		if (FadingIn)
		{
			Alpha -= FadeSpeed;
			var fadeInColor = FadeOutImage.color;
			fadeInColor.a = Alpha;
			FadeOutImage.color = fadeInColor;
			// Ending the fade-in hides the overlay, which also lets ScrollQuestUpdate start a
			// pending scroll opening. It clears GameStartSkipFire on the weapon controller as
			// well.
			if (!(FadeOutImage.color.a > 0))
			{
				FadingIn = false;
				FadeOutImage.enabled = false;
				OurWeaponStateController.GameStartSkipFire = false;
			}
		}
		if (FadingOut)
		{
			Alpha += FadeSpeed;
			var fadeOutColor = FadeOutImage.color;
			fadeOutColor.a = Alpha;
			FadeOutImage.color = fadeOutColor;
			// Ending the fade-out hides the pause menu images and sets ScrollPauseClose. It then
			// restarts the menu the same way GameEnded does. SendMessage calls a method named
			// MenuRestart, with argument 1, on the scripts of that object.
			if (!(FadeOutImage.color.a < 1))
			{
				FadingIn = false;
				FadeOutImage.enabled = false;
				PauseResumeImage.enabled = false;
				PauseQuestImage.enabled = false;
				PauseQuitImage.enabled = false;
				PauseResumeTex.enabled = false;
				PauseQuestTex.enabled = false;
				PauseQuitTex.enabled = false;
				ScrollPauseClose = true;
				MenuInit();
				OurMenuScriptObj.SendMessage("MenuRestart", 1);
			}
		}
	}

	/// <summary>
	/// Moves the gas can in slot PickedUpGasCanNo to a new random pickup point. First it frees the
	/// point the can held before, so that point can be chosen again. Random.Range(0, 11) gives 0 to
	/// 10, so values 0 to 4 choose a tent point (5 in 11) and 5 to 10 choose a shack point (6 in
	/// 11).
	/// </summary>
	public virtual void GasCanSpawn()
	{
		rndIntNo = UnityEngine.Random.Range(0, 11);
		if (PickUpGasCanIsTent[PickedUpGasCanNo]) TentPickUpPoUsed[PickUpGasCanActiveNo[PickedUpGasCanNo]] = false; else ShackPickUpPoUsed[PickUpGasCanActiveNo[PickedUpGasCanNo]] = false;
		if (rndIntNo < 5)
		{
			PickUpGasCanIsTent[PickedUpGasCanNo] = true;
			// Tent points are indices 0 to 76. Drawing repeats until an unused one is found, and
			// the chosen point is marked used so other pickups avoid it.
			rndIntNo = UnityEngine.Random.Range(0, 77);
			while (TentPickUpPoUsed[rndIntNo]) rndIntNo = UnityEngine.Random.Range(0, 77);
			SupplyTentGasCanObj[rndIntNo].active = true;
			TentPickUpPoUsed[rndIntNo] = true;
			PickUpGasCanActiveNo[PickedUpGasCanNo] = rndIntNo;
			GasCanTrans[PickedUpGasCanNo].position = SupplyTentGasCanTrans[rndIntNo].position;
		}
		else
		{
			PickUpGasCanIsTent[PickedUpGasCanNo] = false;
			// Shack points are indices 0 to 54 and are drawn the same way as tent points.
			// TentPickUpPoUsed and ShackPickUpPoUsed are shared with GunClipSpawn, so a gas can
			// and a clip never take the same point.
			rndIntNo = UnityEngine.Random.Range(0, 55);
			while (ShackPickUpPoUsed[rndIntNo]) rndIntNo = UnityEngine.Random.Range(0, 55);
			ShackCollapseGasCanObj[rndIntNo].active = true;
			ShackPickUpPoUsed[rndIntNo] = true;
			PickUpGasCanActiveNo[PickedUpGasCanNo] = rndIntNo;
			GasCanTrans[PickedUpGasCanNo].position = ShackCollapseGasCanTrans[rndIntNo].position;
		}
	}

	/// <summary>
	/// Does the same as GasCanSpawn for the clip in slot PickedUpGunClipNo, using the same tent and
	/// shack usage flags and the same 5-in-11 tent chance.
	/// </summary>
	public virtual void GunClipSpawn()
	{
		rndIntNo = UnityEngine.Random.Range(0, 11);
		if (PickUpGunClipIsTent[PickedUpGunClipNo]) TentPickUpPoUsed[PickUpGunClipActiveNo[PickedUpGunClipNo]] = false; else ShackPickUpPoUsed[PickUpGunClipActiveNo[PickedUpGunClipNo]] = false;
		if (rndIntNo < 5)
		{
			PickUpGunClipIsTent[PickedUpGunClipNo] = true;
			rndIntNo = UnityEngine.Random.Range(0, 77);
			while (TentPickUpPoUsed[rndIntNo]) rndIntNo = UnityEngine.Random.Range(0, 77);
			SupplyTentGunClipObj[rndIntNo].active = true;
			TentPickUpPoUsed[rndIntNo] = true;
			PickUpGunClipActiveNo[PickedUpGunClipNo] = rndIntNo;
			GunClipTrans[PickedUpGunClipNo].position = SupplyTentGunClipTrans[rndIntNo].position;
		}
		else
		{
			PickUpGunClipIsTent[PickedUpGunClipNo] = false;
			rndIntNo = UnityEngine.Random.Range(0, 55);
			while (ShackPickUpPoUsed[rndIntNo]) rndIntNo = UnityEngine.Random.Range(0, 55);
			ShackCollapseGunClipObj[rndIntNo].active = true;
			ShackPickUpPoUsed[rndIntNo] = true;
			PickUpGunClipActiveNo[PickedUpGunClipNo] = rndIntNo;
			GunClipTrans[PickedUpGunClipNo].position = ShackCollapseGunClipTrans[rndIntNo].position;
		}
	}

	public virtual void UnholsterGun()
	{
		GunSightImage.enabled = true;
		// GunAimWasOn is read by ScrollQuestUpdate to decide whether the sight returns after the
		// quest scroll closes.
		GunAimWasOn = true;
		HintShoot = false;
	}

	public virtual void HolsterGun()
	{
		GunSightImage.enabled = false;
		GunAimWasOn = false;
		HintShoot = false;
	}

	/// <summary>
	/// Shows water splash effects under the character while it stands in or moves through water. It
	/// also toggles the snow object by distance.
	/// </summary>
	public virtual void WaterSplashUpdate()
	{
		if (AssassinObj.active)
		{
			AssassinOverallSpeed = OurCharacterController.velocity.magnitude;
			// A ray is cast straight down up to 10 units. If it hits nothing, both splash effects
			// keep whatever state they already had.
			if (UnityEngine.Physics.Raycast(WaterDetectTransform.position, -UnityEngine.Vector3.up, out RayHitSomething, 10))
			{
				if (RayHitSomething.collider.tag == "Water" || RayHitSomething.collider.tag == "Ocean")
				{
					// Above speed 1 both the moving and standing splashes are shown. At 1 or below
					// only the standing splash stays.
					if (!(AssassinOverallSpeed <= 1))
					{
						if (!WaterSplashStanding.active) WaterSplashStanding.SetActiveRecursively(true);
						if (!WaterSplashMove.active) WaterSplashMove.SetActiveRecursively(true);
						var movePosition = WaterSplashMoveTransform.position;
						// With a vertical ray, the detector height minus the hit distance is the
						// water surface height. For example, a detector at y 5 with a hit 3 below
						// puts the splash at 2.01, just above the surface.
						movePosition.y = WaterDetectTransform.position.y - RayHitSomething.distance + 0.01f;
						WaterSplashMoveTransform.position = movePosition;
						var standPosition = WaterSplashStandTransform.position;
						standPosition.y = WaterDetectTransform.position.y - RayHitSomething.distance + 0.01f;
						WaterSplashStandTransform.position = standPosition;
					}
					else
					{
						if (WaterSplashMove.active) WaterSplashMove.SetActiveRecursively(false);
						if (!WaterSplashStanding.active) WaterSplashStanding.SetActiveRecursively(true);
						var standPosition = WaterSplashStandTransform.position;
						standPosition.y = WaterDetectTransform.position.y - RayHitSomething.distance + 0.01f;
						WaterSplashStandTransform.position = standPosition;
					}
				}
				else
				{
					if (WaterSplashMove.active) WaterSplashMove.SetActiveRecursively(false);
					if (WaterSplashStanding.active) WaterSplashStanding.SetActiveRecursively(false);
				}
			}
		}
		else
		{
			if (WaterSplashMove.active) WaterSplashMove.SetActiveRecursively(false);
			if (WaterSplashStanding.active) WaterSplashStanding.SetActiveRecursively(false);
		}
		// Snow is active only while the character's kill transform is within 115 units of the snow
		// centre.
		if (!(UnityEngine.Vector3.Distance(AssassinKillTransform.position, SnowCentreTransform.position) >= 115)) SnowObj.active = true; else SnowObj.active = false;
	}

	/// <summary>
	/// Runs a repeating supply drop on per-call countdowns. While inactive it counts down
	/// ParachuteAppearWait and then spawns the drop at height 90. In the air it falls 0.1 per call
	/// until a short downward ray touches the terrain layer. On the ground it stays for
	/// ParachuteLandWait calls before despawning and drawing a new wait.
	/// </summary>
	public virtual void ParachuteUpdate()
	{
		if (ParachuteAlive)
		{
			if (ParachuteAir)
			{
				var fallingPosition = ParachuteTransform.position;
				fallingPosition.y -= 0.1f;
				ParachuteTransform.position = fallingPosition;
				UnityEngine.RaycastHit terrainHit;
				if (UnityEngine.Physics.Raycast(ParachuteTransform.position, -UnityEngine.Vector3.up, out terrainHit, 0.35f, TerrainLayerMask))
				{
					ParachuteAir = false;
					ParachuteTopObj.active = false;
					ParachuteGround = true;
				}
				// A drop that never finds terrain is removed once it falls below -30. From 90 that
				// is 120 units, or about 1200 calls.
				if (!(ParachuteTransform.position.y >= -30))
				{
					ParachuteAir = false;
					ParachuteGround = false;
					ParachuteTopObj.active = false;
					ParachuteCreateObj.active = false;
					ParachuteColObj.active = false;
					ParachuteAlive = false;
					// Random.Range with ints excludes the upper bound, so each wait is 500 to 4999
					// calls.
					ParachuteAppearWait = UnityEngine.Random.Range(500, 5000);
				}
			}
			if (ParachuteGround)
			{
				ParachuteLandWait--;
				if (ParachuteLandWait <= 0)
				{
					ParachuteGround = false;
					ParachuteCreateObj.active = false;
					ParachuteColObj.active = false;
					ParachuteAlive = false;
					ParachuteAppearWait = UnityEngine.Random.Range(500, 5000);
				}
			}
		}
		else
		{
			ParachuteAppearWait--;
			if (ParachuteAppearWait <= 0)
			{
				ParachuteAlive = true;
				var heightPosition = ParachuteTransform.position;
				heightPosition.y = 90;
				ParachuteTransform.position = heightPosition;
				var depthPosition = ParachuteTransform.position;
				// The spawn position is random in z from -25 to 45 and in x from -140 to 110. The
				// ground wait is drawn here, at spawn, not on landing.
				depthPosition.z = UnityEngine.Random.Range(-25f, 45f);
				ParachuteTransform.position = depthPosition;
				var sidePosition = ParachuteTransform.position;
				sidePosition.x = UnityEngine.Random.Range(-140f, 110f);
				ParachuteTransform.position = sidePosition;
				ParachuteAir = true;
				ParachuteGround = false;
				ParachuteTopObj.active = true;
				ParachuteCreateObj.active = true;
				ParachuteColObj.active = true;
				ParachuteLandWait = UnityEngine.Random.Range(500, 5000);
			}
		}
	}

	/// <summary>
	/// Restarts the menu at once, without the fade that FadeInOut plays before doing the same.
	/// </summary>
	public virtual void GameEnded()
	{
		MenuInit();
		OurMenuScriptObj.SendMessage("MenuRestart", 1);
	}

	/// <summary>
	/// Places QuestFindScrollsAmount quest scrolls at random distinct shack or tent spots. All 44
	/// usage flags of each pool are reset first, so a new call is not limited by earlier picks.
	/// </summary>
	public virtual void QuestNewScrolls()
	{
		for (iLoop = 0; iLoop < 44; iLoop++)
		{
			QuestShackPlacePoUsed[iLoop] = false;
			QuestTentPlacePoUsed[iLoop] = false;
		}
		iLoop = 0;
		while (iLoop < QuestFindScrollsAmount)
		{
			rndIntNo = UnityEngine.Random.Range(0, 50);
			// Random.Range(0, 50) gives 0 to 49, so values 26 to 49 choose a shack spot (24 in 50)
			// and 0 to 25 choose a tent spot (26 in 50).
			if (rndIntNo > 25)
			{
				rndIntNo = UnityEngine.Random.Range(0, 44);
				while (QuestShackPlacePoUsed[rndIntNo]) rndIntNo = UnityEngine.Random.Range(0, 44);
				QuestShackPlacePoUsed[rndIntNo] = true;
				// The scroll takes both the position and the rotation of the chosen spot, then is
				// activated further down.
				QuestPlaceTrans[iLoop].position = ShackQuestPlaceTrans[rndIntNo].position;
				QuestPlaceTrans[iLoop].rotation = ShackQuestPlaceTrans[rndIntNo].rotation;
			}
			else
			{
				rndIntNo = UnityEngine.Random.Range(0, 44);
				while (QuestTentPlacePoUsed[rndIntNo]) rndIntNo = UnityEngine.Random.Range(0, 44);
				QuestTentPlacePoUsed[rndIntNo] = true;
				QuestPlaceTrans[iLoop].position = SupplyTentQuestPlaceTrans[rndIntNo].position;
				QuestPlaceTrans[iLoop].rotation = SupplyTentQuestPlaceTrans[rndIntNo].rotation;
			}
			QuestPlaceObj[iLoop].active = true;
			iLoop++;
		}
	}

	public virtual void QuestXP()
	{
		// XP is added only at level 1. At any other level this call changes nothing.
		if (XPLevelNo == 1) XpAddValue += 100;
	}

	/// <summary>
	/// Copies the bullet count from the weapon controller. While not out of ammo, that count
	/// indexes GunBulletsTexture directly to pick the ammo display, so the array needs one entry
	/// per possible count starting at zero.
	/// </summary>
	public virtual void GunReload()
	{
		GunBulletsNo = OurWeaponStateController.bullets;
		if (!OutOfAmmo) GunBulletsImage.texture = GunBulletsTexture[GunBulletsNo];
	}
}
