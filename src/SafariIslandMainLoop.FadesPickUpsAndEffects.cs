/*
 * Runs the per-frame helpers of the island game loop: screen fades, respawning of the gas-can and
 * gun-clip pick-ups, water splashes, the parachute drop, quest scroll placement, the jeep's fuel
 * gauge, the death overlays and the crocodile's chase. Each Setup method only sets start values
 * and flags (FadingIn, FadingOut, BloodSlash, BloodSplash and so on), and a matching update method
 * moves the effect forward one step per call. Tent and shack slot flags are shared between the
 * gas-can and gun-clip spawns, so a slot holds at most one pick-up of either kind. Several
 * counters (iLoop, rndIntNo, Alpha, BloodAlpha, BloodWait) are class fields shared across these
 * methods, so a setup call resets what the matching update is using.
 */
using UnityEngine;

public partial class SafariIslandMainLoop : MonoBehaviour {

/// <summary>
/// Sets the Idle, Die, Run and Walk clips of each of the seven animal kinds to AnimalSpeed; a speed
/// of 0 freezes a legacy animation state. Each loop stops at 1, so only element 0 of each animation
/// array is changed.
/// </summary>
public virtual void PauseAnimalAnimations (){

	iLoop = 0;
while (iLoop < 1) {
			ZebraAnimation [iLoop] ["ZebraIdle"].speed = AnimalSpeed;
		ZebraAnimation [iLoop] ["ZebraDie"].speed = AnimalSpeed;
		ZebraAnimation [iLoop] ["ZebraRun"].speed = AnimalSpeed;
		ZebraAnimation [iLoop] ["ZebraWalk"].speed = AnimalSpeed;
		iLoop += 1;
}

	iLoop = 0;
while (iLoop < 1) {
		WildeBeastAnimation [iLoop] ["WildeBeastIdle"].speed = AnimalSpeed;
		WildeBeastAnimation [iLoop] ["WildeBeastDie"].speed = AnimalSpeed;
		WildeBeastAnimation [iLoop] ["WildeBeastRun"].speed = AnimalSpeed;
		WildeBeastAnimation [iLoop] ["WildeBeastWalk"].speed = AnimalSpeed;
		iLoop += 1;
}
		
	iLoop = 0;
while (iLoop < 1) {
		ElephantAnimation [iLoop] ["ElephantIdle"].speed = AnimalSpeed;
		ElephantAnimation [iLoop] ["ElephantDie"].speed = AnimalSpeed;
		ElephantAnimation [iLoop] ["ElephantRun"].speed = AnimalSpeed;
		ElephantAnimation [iLoop] ["ElephantWalk"].speed = AnimalSpeed;
		iLoop += 1;
}

	iLoop = 0;
while (iLoop < 1) {
		RhinoAnimation [iLoop] ["RhinoIdle"].speed = AnimalSpeed;
		RhinoAnimation [iLoop] ["RhinoDie"].speed = AnimalSpeed;
		RhinoAnimation [iLoop] ["RhinoRun"].speed = AnimalSpeed;
		RhinoAnimation [iLoop] ["RhinoWalk"].speed = AnimalSpeed;
		iLoop += 1;
}

		
	iLoop = 0;
while (iLoop < 1) {
		// The lioness die clip is named "LionessRollDie", unlike the other kinds' plain "Die"
		// clips.
		LionessAnimation [iLoop] ["LionessIdle"].speed = AnimalSpeed;
		LionessAnimation [iLoop] ["LionessRollDie"].speed = AnimalSpeed;
		LionessAnimation [iLoop] ["LionessRun"].speed = AnimalSpeed;
		LionessAnimation [iLoop] ["LionessWalk"].speed = AnimalSpeed;
		iLoop += 1;
}
	
		
	iLoop = 0;
while (iLoop < 1) {
		ReedBuckAnimation [iLoop] ["ReedBuckIdle"].speed = AnimalSpeed;
		ReedBuckAnimation [iLoop] ["ReedBuckDie"].speed = AnimalSpeed;
		ReedBuckAnimation [iLoop] ["ReedBuckRun"].speed = AnimalSpeed;
		ReedBuckAnimation [iLoop] ["ReedBuckWalk"].speed = AnimalSpeed;
		iLoop += 1;
}

		
	iLoop = 0;
while (iLoop < 1) {
		GiraffeAnimation [iLoop] ["GiraffeIdle"].speed = AnimalSpeed;
		GiraffeAnimation [iLoop] ["GiraffeDie"].speed = AnimalSpeed;
		GiraffeAnimation [iLoop] ["GiraffeRun"].speed = AnimalSpeed;
		GiraffeAnimation [iLoop] ["GiraffeWalk"].speed = AnimalSpeed;
		iLoop += 1;
}

}

public virtual void  CutSceneLoop (){



}


/// <summary>
/// The slowest fade-in: the overlay starts at 0.65 alpha and loses 0.025 per FadeInOut call, so it
/// clears after 26 calls.
/// </summary>
public virtual void FadeCutSceneInSetup (){

	FadingIn = true;
	FadeSpeed = 0.025f;
	Alpha = 0.65f;
	Color fadeColor = FadeOutImage.color;
	fadeColor.a = Alpha;
	FadeOutImage.color = fadeColor;
	FadeOutImage.enabled = true;

}

/// <summary>
/// The overlay starts at 0.5 alpha and loses 0.05 per FadeInOut call, so it reaches 0 after 10
/// calls.
/// </summary>
public virtual void FadeInSetup (){

	FadingIn = true;
	FadeSpeed = 0.05f;
	Alpha = 0.50f;
	Color fadeColor = FadeOutImage.color;
	fadeColor.a = Alpha;
	FadeOutImage.color = fadeColor;
	FadeOutImage.enabled = true;

}

/// <summary>
/// The overlay starts at 0.5 alpha and gains 0.1 per FadeInOut call, so it reaches 1 after about
/// five calls and then restarts the menu.
/// </summary>
public virtual void FadeOutSetup (){

	FadingOut = true;
	FadeSpeed = 0.1f;
	Alpha = 0.50f;
	Color fadeColor = FadeOutImage.color;
	fadeColor.a = Alpha;
	FadeOutImage.color = fadeColor;
	FadeOutImage.enabled = true;
}

/// <summary>
/// Moves the shared FadeOutImage one step per call. Alpha is the authoritative value; the image
/// colour is rewritten from it each time, so it must be called every frame while either flag is
/// set.
/// </summary>
public virtual void FadeInOut (){

	if (FadingIn == true) {
		//Reduce Colour with FadeSpeed
		Alpha -= FadeSpeed;
		Color fadeInColor = FadeOutImage.color;
		fadeInColor.a = Alpha;
		FadeOutImage.color = fadeInColor;
		
		// When the fade-in ends, the overlay is hidden and GameStartSkipFire is cleared, so firing
		// stays held back until the screen is fully clear.
		if (FadeOutImage.color.a <= 0) {
			FadingIn = false;
			//Disable Fade In Image
			FadeOutImage.enabled = false;
			OurWeaponStateController.GameStartSkipFire = false;
		}
	}


	if (FadingOut == true) {
		//Add Colour with FadeSpeed
		Alpha += FadeSpeed;
		Color fadeOutColor = FadeOutImage.color;
		fadeOutColor.a = Alpha;
		FadeOutImage.color = fadeOutColor;
		
		// At full opacity the game is reset through MenuInit, and the menu object gets
		// "MenuRestart" by SendMessage with an argument of 1, the same path GameEnded uses.
		if (FadeOutImage.color.a >= 1) {
			FadingIn = false;
			//Disable Fade Out Image
			FadeOutImage.enabled = false;
			MenuInit();
			OurMenuScriptObj.SendMessage ("MenuRestart", 1);
		}
	}

}


/// <summary>
/// Moves the picked-up gas can PickedUpGasCanNo to a new free tent or shack slot. It first frees
/// the slot the can held, then marks the can active and picks a new slot.
/// </summary>
public virtual void GasCanSpawn (){

		// Random.Range with ints excludes the maximum, so this yields 0 to 10: values 0 to 4 (5 of
		// 11) choose a tent slot, and 5 to 10 (6 of 11) choose a shack slot.
		rndIntNo = UnityEngine.Random.Range (0, 11);
		
		// This releases the spot the can held (PickUpGasCanActiveNo), tent or shack.
		if (PickUpGasCanIsTent [PickedUpGasCanNo] == true) 
			TentPickUpPoUsed [PickUpGasCanActiveNo [PickedUpGasCanNo]] = false;
		else
			ShackPickUpPoUsed [PickUpGasCanActiveNo [PickedUpGasCanNo]] = false;

		PickUpGasCanActive [PickedUpGasCanNo] = true;
		CanRepawnedOk = false;


		if (rndIntNo < 5) 
		{
			PickUpGasCanIsTent [PickedUpGasCanNo] = true;
			
			// Retries random tent slots 0 to 27 until one is both unused and at least 65 units
			// from the player. The loop has no other exit, so it relies on such a slot existing.
			while (CanRepawnedOk == false)
			{
				rndIntNo = UnityEngine.Random.Range (0, 28);
				
				if (TentPickUpPoUsed [rndIntNo] == false)
				{
					CanRepawnedOk = true;
					if (UnityEngine.Vector3.Distance (AssassinKillTransform.position, SupplyTentGasCanTrans [rndIntNo].position) < 65)
						CanRepawnedOk = false;
				}
			}
			SupplyTentGasCanObj [rndIntNo].active = true;
			TentPickUpPoUsed [rndIntNo] = true;
			PickUpGasCanActiveNo [PickedUpGasCanNo] = rndIntNo;
			
			// The can's own transform is moved onto the chosen slot's position and rotation; the
			// slot object is also switched on and its index is stored so the next respawn can free
			// it.
			GasCanTrans [PickedUpGasCanNo].position = SupplyTentGasCanTrans [rndIntNo].position;
			GasCanTrans [PickedUpGasCanNo].rotation = SupplyTentGasCanTrans [rndIntNo].rotation;
		}	
		else
		{
			PickUpGasCanIsTent [PickedUpGasCanNo] = false;
			
			while (CanRepawnedOk == false)
			{
				// Shack slots run 0 to 9, with the same unused and 65-unit distance test as the
				// tent branch.
				rndIntNo = UnityEngine.Random.Range (0, 10);
				
				if (ShackPickUpPoUsed [rndIntNo] == false)
				{
					CanRepawnedOk = true;
					if (UnityEngine.Vector3.Distance (AssassinKillTransform.position, ShackCollapseGasCanTrans [rndIntNo].position) < 65)
						CanRepawnedOk = false;
				}
			}
			ShackCollapseGasCanObj [rndIntNo].active = true;
			ShackPickUpPoUsed [rndIntNo] = true;
			PickUpGasCanActiveNo [PickedUpGasCanNo] = rndIntNo;
			
			GasCanTrans [PickedUpGasCanNo].position = ShackCollapseGasCanTrans [rndIntNo].position;
			GasCanTrans [PickedUpGasCanNo].rotation = ShackCollapseGasCanTrans [rndIntNo].rotation;
		} 

}


/// <summary>
/// Does the same as GasCanSpawn for the gun clip PickedUpGunClipNo, using the gun-clip slot
/// transforms. It shares the TentPickUpPoUsed and ShackPickUpPoUsed flags, so a clip never takes a
/// slot a gas can holds.
/// </summary>
public virtual void GunClipSpawn (){
		
		rndIntNo = UnityEngine.Random.Range (0, 11);
		
		if (PickUpGunClipIsTent [PickedUpGunClipNo] == true) 
			TentPickUpPoUsed [PickUpGunClipActiveNo [PickedUpGunClipNo]] = false;
		else
			ShackPickUpPoUsed [PickUpGunClipActiveNo [PickedUpGunClipNo]] = false;
		
		PickUpGunClipActive [PickedUpGunClipNo] = true;
		CanRepawnedOk = false;
		
		
		if (rndIntNo < 5) 
		{
			PickUpGunClipIsTent [PickedUpGunClipNo] = true;
			
			while (CanRepawnedOk == false)
			{
				rndIntNo = UnityEngine.Random.Range (0, 28);
				
				if (TentPickUpPoUsed [rndIntNo] == false)
				{
					CanRepawnedOk = true;
					if (UnityEngine.Vector3.Distance (AssassinKillTransform.position, SupplyTentGunClipTrans [rndIntNo].position) < 65)
						CanRepawnedOk = false;
				}
			}
			SupplyTentGunClipObj [rndIntNo].active = true;
			TentPickUpPoUsed [rndIntNo] = true;
			PickUpGunClipActiveNo [PickedUpGunClipNo] = rndIntNo;
			
			GunClipTrans [PickedUpGunClipNo].position = SupplyTentGunClipTrans [rndIntNo].position;
			GunClipTrans [PickedUpGunClipNo].rotation = SupplyTentGunClipTrans [rndIntNo].rotation;
		}	
		else
		{
			PickUpGunClipIsTent [PickedUpGunClipNo] = false;
			
			while (CanRepawnedOk == false)
			{
				rndIntNo = UnityEngine.Random.Range (0, 10);
				
				if (ShackPickUpPoUsed [rndIntNo] == false)
				{
					CanRepawnedOk = true;
					if (UnityEngine.Vector3.Distance (AssassinKillTransform.position, ShackCollapseGunClipTrans [rndIntNo].position) < 65)
						CanRepawnedOk = false;
				}
			}
			ShackCollapseGunClipObj [rndIntNo].active = true;
			ShackPickUpPoUsed [rndIntNo] = true;
			PickUpGunClipActiveNo [PickedUpGunClipNo] = rndIntNo;
			
			GunClipTrans [PickedUpGunClipNo].position = ShackCollapseGunClipTrans [rndIntNo].position;
			GunClipTrans [PickedUpGunClipNo].rotation = ShackCollapseGunClipTrans [rndIntNo].rotation;
		} 
		
}


/// <summary>
/// Shows the gun sight and records in GunAimWasOn that aiming is on. Both this and HolsterGun clear
/// the shoot hint.
/// </summary>
public virtual void UnholsterGun (){

	GunSightImage.enabled = true;
	GunAimWasOn = true;
	HintShoot = false;

}

public virtual void HolsterGun (){

	GunSightImage.enabled = false;
	GunAimWasOn = false;
	HintShoot = false;
	
}

/// <summary>
/// Turns the water splash effects on or off under the player. The downward ray is 10 units long and
/// starts at WaterDetectTransform; only colliders tagged "Water" or "Ocean" count as water.
/// </summary>
public virtual void WaterSplashUpdate (){

	if (AssassinObj.active == true) {

				// Speed comes from the CharacterController velocity; above 1 unit per second both
				// the moving and the standing splash are shown, otherwise only the standing one
				// is.
				AssassinOverallSpeed = OurCharacterController.velocity.magnitude;

				if (UnityEngine.Physics.Raycast (WaterDetectTransform.position, - UnityEngine.Vector3.up, out RayHitSomething, 10)) {
					
					if (RayHitSomething.collider.tag == "Water" || RayHitSomething.collider.tag == "Ocean") {
						
						if (AssassinOverallSpeed > 1) {	
							if (WaterSplashStanding.active == false)
								WaterSplashStanding.SetActiveRecursively (true);
							if (WaterSplashMove.active == false)
								WaterSplashMove.SetActiveRecursively (true);
							Vector3 splashMovePosition = WaterSplashMoveTransform.position;
							// Detector height minus hit distance gives the water surface height,
							// plus 0.01 to sit just above it. For example, a detector at y 5
							// hitting water 3 units below puts the splash at y 2.01.
							splashMovePosition.y = WaterDetectTransform.position.y - RayHitSomething.distance + 0.01f;
							WaterSplashMoveTransform.position = splashMovePosition;
							Vector3 splashStandPosition = WaterSplashStandTransform.position;
							splashStandPosition.y = WaterDetectTransform.position.y - RayHitSomething.distance + 0.01f;
							WaterSplashStandTransform.position = splashStandPosition;
						} else {
							if (WaterSplashMove.active == true)
								WaterSplashMove.SetActiveRecursively (false);
							if (WaterSplashStanding.active == false)
								WaterSplashStanding.SetActiveRecursively (true);
							Vector3 splashStandPosition = WaterSplashStandTransform.position;
							splashStandPosition.y = WaterDetectTransform.position.y - RayHitSomething.distance + 0.01f;
							WaterSplashStandTransform.position = splashStandPosition;
						}

					} else {
						if (WaterSplashMove.active == true)
							WaterSplashMove.SetActiveRecursively (false);
						if (WaterSplashStanding.active == true)
						WaterSplashStanding.SetActiveRecursively (false);						
					}
						
				} else {					
					if (WaterSplashMove.active == true)
						WaterSplashMove.SetActiveRecursively (false);
					if (WaterSplashStanding.active == true)
					WaterSplashStanding.SetActiveRecursively (false);	
				}

	} else {
		if (WaterSplashMove.active == true)
			WaterSplashMove.SetActiveRecursively (false);
		if (WaterSplashStanding.active == true)
			WaterSplashStanding.SetActiveRecursively (false);	
	}

		
}



/// <summary>
/// Runs the supply parachute one step per call as a cycle: waiting, falling, landed, then waiting
/// again. ParachuteAlive selects the waiting branch, and ParachuteAir and ParachuteGround select
/// the stage while alive.
/// </summary>
public virtual void ParachuteUpdate (){

	if (ParachuteAlive == true) {

		if (ParachuteAir == true) {
			Vector3 parachutePosition = ParachuteTransform.position;
			// Falls a fixed 0.1 units per call. Landing is found by a 0.35-unit downward ray
			// limited to TerrainLayerMask, and then the canopy is hidden.
			parachutePosition.y -= 0.1f;
			ParachuteTransform.position = parachutePosition;
			RaycastHit hit = new RaycastHit();
			if (UnityEngine.Physics.Raycast (ParachuteTransform.position, - UnityEngine.Vector3.up, out hit,0.35f,TerrainLayerMask) ) 
			{
				ParachuteAir = false;
				ParachuteTopObj.active = false;
				ParachuteGround = true;	
			}
			// A parachute that misses the terrain and drops below y -30 is removed without
			// landing, and a new wait of 500 to 4999 calls is drawn.
			if (ParachuteTransform.position.y < -30) {
				ParachuteAir = false;
				ParachuteGround = false;
				ParachuteTopObj.active = false;
				ParachuteCreateObj.active = false;
				ParachuteColObj.active = false;
				ParachuteAlive = false;
				ParachuteAppearWait = UnityEngine.Random.Range(500, 5000);
			}

		}

		// A landed parachute stays for ParachuteLandWait calls, a value drawn at spawn, before it
		// disappears and a new appear delay is drawn.
		if (ParachuteGround	== true) {
				ParachuteLandWait--;
				if (ParachuteLandWait <= 0) {
						ParachuteGround = false;
						ParachuteCreateObj.active = false;
						ParachuteColObj.active = false;
						ParachuteAlive = false;
						ParachuteAppearWait = UnityEngine.Random.Range(500, 5000);
				}

		}
	


	} else {
				// When the countdown ends, a new drop starts at height 90 at a random x in -140 to
				// 110 and z in -25 to 45, with all three parachute objects shown. Falling 0.1 per
				// call, reaching ground at y 0 takes about 900 calls.
				ParachuteAppearWait--;
				if (ParachuteAppearWait <= 0) {
						ParachuteAlive = true;
						Vector3 parachutePosition = ParachuteTransform.position;
						parachutePosition.y = 90;
						parachutePosition.z = UnityEngine.Random.Range(-25f,45f);
						parachutePosition.x = UnityEngine.Random.Range(-140f,110f);
						ParachuteTransform.position = parachutePosition;
						ParachuteAir = true;
						ParachuteGround = false;
						ParachuteTopObj.active = true;
						ParachuteCreateObj.active = true;
						ParachuteColObj.active = true;
						ParachuteLandWait = UnityEngine.Random.Range(500, 5000);
				}

		}

}

public virtual void GameEnded (){

	MenuInit ();
	OurMenuScriptObj.SendMessage ("MenuRestart", 1);

}


/// <summary>
/// Places QuestFindScrollsAmount scrolls in distinct quest slots. All 8 shack and 16 tent slot
/// flags are cleared first, so slots chosen by an earlier call can be used again.
/// </summary>
public virtual void QuestNewScrolls (){

	iLoop = 0;
		while (iLoop < 8) { QuestShackPlacePoUsed [iLoop] = false; iLoop += 1 ; }
		iLoop = 0;
		while (iLoop < 16) {QuestTentPlacePoUsed [iLoop] = false ; iLoop += 1; }

		iLoop = 0;

		while (iLoop < QuestFindScrollsAmount)
		{
			rndIntNo = UnityEngine.Random.Range (0, 50);
				// Range(0, 50) gives 0 to 49; values 26 to 49 (24 of 50) choose a shack and the
				// rest choose a tent. The retry loops below end only when they hit a free slot, so
				// each branch needs a free slot left.
				if (rndIntNo > 25) {
						
						rndIntNo = UnityEngine.Random.Range (0, 8);
						while (QuestShackPlacePoUsed [rndIntNo] == true)
								rndIntNo = UnityEngine.Random.Range (0, 8);					
						
						QuestShackPlacePoUsed [rndIntNo] = true;
						
						QuestPlaceTrans [iLoop].position = ShackQuestPlaceTrans [rndIntNo].position;
						QuestPlaceTrans [iLoop].rotation = ShackQuestPlaceTrans [rndIntNo].rotation;
								
				} else {
						
						rndIntNo = UnityEngine.Random.Range (0, 16);
						while (QuestTentPlacePoUsed [rndIntNo] == true)
								rndIntNo = UnityEngine.Random.Range (0, 16);	
						
						QuestTentPlacePoUsed [rndIntNo] = true;
						
						QuestPlaceTrans [iLoop].position = SupplyTentQuestPlaceTrans [rndIntNo].position;
						QuestPlaceTrans [iLoop].rotation = SupplyTentQuestPlaceTrans [rndIntNo].rotation;
						
				}

						// Scroll iLoop takes the chosen slot's position and rotation and is
						// switched on.
						QuestPlaceObj [iLoop].active = true;									
						iLoop++;
			
		}

}
		



/// <summary>
/// Copies the weapon's bullet count and shows the matching texture, using the count as the index
/// into GunBulletsTexture. The image is not changed while OutOfAmmo is set.
/// </summary>
public virtual void GunReload (){

		
			GunBulletsNo = OurWeaponStateController.bullets;
			
			if (OutOfAmmo == false)		
				GunBulletsImage.texture = GunBulletsTexture[GunBulletsNo];
		
}


/// <summary>
/// Burns fuel only while driving, meaning the player is in the jeep and not using the rifle camera.
/// The counter resets after 126 calls, and each reset costs 1 percent, so a full tank lasts 100 ×
/// 126 = 12,600 calls.
/// </summary>
public virtual void GasLevels (){

		if (AssassinOutofJeep == false && InJeepRifleCam == false)
				{
						GasLevelCountNo += 1;
							if (GasLevelCountNo > 125)
								{
										GasLevelCountNo = 0;
										// Order of fallbacks: drop a percent while any is left; at
										// 0 use a spare can to refill to 100 and play its sound;
										// with no cans left, leave the jeep through JeepExitSetup.
										// The level is then saved to PlayerPrefs.
										if (GasLevelNo > 0) {
												GasLevelNo -= 1;		
												// The iPad-size labels update when the iPad flag is
												// set or the screen is 1024 wide, and the
												// iPhone-size labels when the iPhone flag is set or
												// the screen is 480 wide; on other widths without
												// either flag, no text changes.
												if (IpadVersion == true || OurScreenWidth == 1024)
														GasLevelNo128Text.text = GasLevelNo.ToString ("f0") + "%";
												if (IphoneVersion == true || OurScreenWidth == 480)
														GasLevelNoText.text = GasLevelNo.ToString ("f0") + "%";
										} else if (GasCansNo > 0) {
												GasLevelNo = 100;
												AudioSource.PlayClipAtPoint (GasCanClip, JeepTrans.position, 1);
												GasCansNo -= 1;
												if (IpadVersion == true || OurScreenWidth == 1024)
														GasCansNo128Text.text = "x" + GasCansNo.ToString ("f0");
												if (IphoneVersion == true || OurScreenWidth == 480)
														GasCansNoText.text = "x" + GasCansNo.ToString ("f0");
										} else 
												JeepExitSetup ();

										PlayerPrefs.SetInt ("GasLevelNo", GasLevelNo);
								}
						
				}
				
				// The gauge picture is picked on every call, driving or not: above 70 is full, 36
				// to 70 is half, 11 to 35 is low and 10 or below is empty. For example, 36 shows
				// half and 35 shows low.
				if (GasLevelNo > 70) {		
						if (IpadVersion == true || OurScreenWidth == 1024)
								GasLevel128Image.texture = GasCanFullTex;
						if (IphoneVersion == true || OurScreenWidth == 480)
								GasLevelImage.texture = GasCanFullTex;
				} else if (GasLevelNo > 35) {
						if (IpadVersion == true || OurScreenWidth == 1024)
								GasLevel128Image.texture = GasCanHalfTex;
						if (IphoneVersion == true || OurScreenWidth == 480)
								GasLevelImage.texture = GasCanHalfTex;
				} else if (GasLevelNo > 10) {
						if (IpadVersion == true || OurScreenWidth == 1024)
								GasLevel128Image.texture = GasCanLowTex;
						if (IphoneVersion == true || OurScreenWidth == 480)
								GasLevelImage.texture = GasCanLowTex;
				} else {
						if (IpadVersion == true || OurScreenWidth == 1024)
								GasLevel128Image.texture = GasCanEmptyTex;
						if (IphoneVersion == true || OurScreenWidth == 480)
								GasLevelImage.texture = GasCanEmptyTex;
				}
				
		
}
		
		


/// <summary>
/// Starts the slash death overlay: a fully clear 64-pixel square at (240, 160), which
/// DeathBloodPoison then fades in and grows. It also resets the shared BloodAlpha and BloodWait,
/// stops jeep driving if the jeep is on, hides the rifle bullet and switches back to the game
/// camera.
/// </summary>
public virtual void BloodSlashSetup (){
	
	BloodAlpha = 0;
	Color slashColor = BloodSlashImage.color;
	slashColor.a = BloodAlpha;
	BloodSlashImage.color = slashColor;
	BloodSlash = true;
	Rect slashInset = BloodSlashImage.pixelInset;
	slashInset.x = 240;
	slashInset.y = 160;
	slashInset.width = 64;
	slashInset.height = 64;
	BloodSlashImage.pixelInset = slashInset;
	BloodWait = 0;
	DriverDieSound.Play ();
	if (JeepOnObj.active == true) OurCar.CanJeepDrive = false;
	RifleBulletObj.SetActiveRecursively (false);
	GameCamera.enabled = true;

}


/// <summary>
/// Works like BloodSlashSetup for the splash overlay, and also takes 25 XP, with a floor of 0 (for
/// example, 10 becomes 0). The XP is saved, and the gauge width in pixels is set equal to the XP
/// value.
/// </summary>
public virtual void BloodSplashSetup (){
	
	XPBarNo -= 25;
	if (XPBarNo < 0) XPBarNo = 0;
	PlayerPrefs.SetInt("XPBarNoAmount",XPBarNo);
	Rect xpInset = XPGaugeImage.pixelInset;
	xpInset.width = XPBarNo;
	XPGaugeImage.pixelInset = xpInset;
	XPTextImage.text = XPBarNo.ToString ("f0") + "%";
	
	BloodAlpha = 0;
	Color splashColor = BloodSplashImage.color;
	splashColor.a = BloodAlpha;
	BloodSplashImage.color = splashColor;
	BloodSplash = true;
	Rect splashInset = BloodSplashImage.pixelInset;
	splashInset.x = 240;
	splashInset.y = 160;
	splashInset.width = 64;
	splashInset.height = 64;
	BloodSplashImage.pixelInset = splashInset;
	BloodWait = 0;
	DriverDieSound.Play ();
	if (JeepOnObj.active == true) OurCar.CanJeepDrive = false;
	RifleBulletObj.SetActiveRecursively (false);
	GameCamera.enabled = true;
	
}


/// <summary>
/// Plays the death overlays one step per call. Each active overlay sets AssassinDie, then grows: 20
/// scaled pixels further left and down and 50 scaled pixels wider and taller per call while its
/// alpha is at most 0.35.
/// </summary>
public virtual void DeathBloodPoison (){

	if (BloodPosion == true) {
			AssassinDie = true;
			BloodPosionImage.enabled = true;
			
			if (BloodPosionImage.color.a <= 0.35f) {
					// At 0.025 per call the alpha passes 0.35 after about 15 calls. BloodAlpha is
					// shared by all three overlays, so each setup resets it to 0.
					BloodAlpha += 0.025f;
					Color poisonColor = BloodPosionImage.color;
					poisonColor.a = BloodAlpha;
					BloodPosionImage.color = poisonColor;
					Rect poisonInset = BloodPosionImage.pixelInset;
					poisonInset.x = poisonInset.x - 20 * TScreenX;
					poisonInset.y = poisonInset.y - 20 * TScreenY;
					poisonInset.width = poisonInset.width + 50 * TScreenX;
					poisonInset.height = poisonInset.height + 50 * TScreenY;
					BloodPosionImage.pixelInset = poisonInset;
			} else {
					// After the fade, the overlay slides down half a pixel per call; BloodWait
					// must pass 60 (61 calls) before the overlay is hidden and GameEnded runs.
					BloodWait++;
					Rect poisonInset = BloodPosionImage.pixelInset;
					poisonInset.y = poisonInset.y - 0.5f;
					BloodPosionImage.pixelInset = poisonInset;
					if (BloodWait > 60) {
					BloodPosion = false;
					BloodPosionImage.enabled = false;
					GameEnded ();
					}
			}
			
		}
	
	if (BloodSlash == true) {
			AssassinDie = true;
			BloodSlashImage.enabled = true;
			
			if (BloodSlashImage.color.a <= 0.35f) {
					// The slash fades in more slowly, at 0.020 per call, so it takes about 18
					// calls to pass 0.35.
					BloodAlpha += 0.020f;
					Color slashColor = BloodSlashImage.color;
					slashColor.a = BloodAlpha;
					BloodSlashImage.color = slashColor;
					Rect slashInset = BloodSlashImage.pixelInset;
					slashInset.x = slashInset.x - 20 * TScreenX;
					slashInset.y = slashInset.y - 20 * TScreenY;
					slashInset.width = slashInset.width + 50 * TScreenX;
					slashInset.height = slashInset.height + 50 * TScreenY;
					BloodSlashImage.pixelInset = slashInset;
			} else {
					BloodWait++;
					Rect slashInset = BloodSlashImage.pixelInset;
					slashInset.y = slashInset.y - 0.5f;
					BloodSlashImage.pixelInset = slashInset;
					if (BloodWait > 60) {
					BloodSlash = false;
					BloodSlashImage.enabled = false;
					GameEnded ();
			}
			}
			}
	
	if (BloodSplash == true) {
			AssassinDie = true;
			BloodSplashImage.enabled = true;
			
			if (BloodSplashImage.color.a <= 0.35f) {
					BloodAlpha += 0.025f;
					Color splashColor = BloodSplashImage.color;
					splashColor.a = BloodAlpha;
					BloodSplashImage.color = splashColor;
					Rect splashInset = BloodSplashImage.pixelInset;
					splashInset.x = splashInset.x - 20 * TScreenX;
					splashInset.y = splashInset.y - 20 * TScreenY;
					splashInset.width = splashInset.width + 50 * TScreenX;
					splashInset.height = splashInset.height + 50 * TScreenY;
					BloodSplashImage.pixelInset = splashInset;
			} else {
					BloodWait++;
					Rect splashInset = BloodSplashImage.pixelInset;
					splashInset.y = splashInset.y - 0.5f;
					BloodSplashImage.pixelInset = splashInset;
					if (BloodWait > 60) {
					BloodSplash = false;
					BloodSplashImage.enabled = false;
					GameEnded ();
			}
			}
			}
	
}
	
/// <summary>
/// Removes the part of v along normal, leaving its projection onto the plane. For example, v = (1,
/// 2, 0) with an up normal gives (1, 0, 0).
/// </summary>
public virtual UnityEngine.Vector3 ProjectOntoPlane (UnityEngine.Vector3 v, UnityEngine.Vector3 normal){
return v - UnityEngine.Vector3.Project(v, normal); }



/// <summary>
/// Turns from toward to by at most angle degrees. For example, with the vectors 90° apart and an
/// angle of 30, the fraction is 30/90, so the result moves one third of the way; once the gap is no
/// more than the angle, the fraction is capped at 1 and the result is to.
/// </summary>
public virtual UnityEngine.Vector3 ConstantSlerp ( UnityEngine.Vector3 from,  UnityEngine.Vector3 to,  float angle){
	   float value = UnityEngine.Mathf.Min(1.0f, angle / UnityEngine.Vector3.Angle(from, to));
    return UnityEngine.Vector3.Slerp(from, to, value);
 }


/// <summary>
/// Only when JeepOn is set, switches on the whole jeep hierarchy, switches off JeepOnObj and marks
/// the player as out of the jeep.
/// </summary>
public virtual void JeepActivate (){
	
	if (JeepOn == true) {
		AssassinOutofJeep = true;
		JeepObj.SetActiveRecursively (true);
		JeepOnObj.active = false;
}
	
}
	


/// <summary>
/// Starts the crocodile's charge: it plays the die sound unless it is already playing, shows the
/// health bars when the player is on foot, and sets the run flags. The nav agent heads to the
/// player's position at this moment, so CrocodileNewDest must be called to follow a moving player.
/// </summary>
public virtual void CrocodileMakeRun (){
	
	if (!CrocodileDieSound.isPlaying)CrocodileDieSound.Play();
	
	if (AssassinOutofJeep == true) {
		HealthBarImage.enabled = true;
		HealthGaugeImage.enabled = true;
	}
	
	CrocodileAnimation.CrossFade ("CrocodileRun");
	
	// A random float between 8 and 25, drawn once for each charge.
	CrocodileAttackDist = UnityEngine.Random.Range(8f,25f);
	
	CrocodileRun = true;
	CrocodileIdle = false;
	CrocodileWalk = false;
	
	CrocodileNavAgent.destination = AssassinKillTransform.position;
	CrocodileNavAgent.speed = CrocodileRunSpeed;
	CrocodileNavAgent.Resume ();
	
}

public virtual void CrocodileNewDest (){
CrocodileNavAgent.destination = AssassinKillTransform.position;}


/// <summary>
/// Random.Range(0, 27) gives spawn points 0 to 26. Points are redrawn until one is at least 65
/// units from the player, the same minimum distance the pick-up spawns use.
/// </summary>
public virtual void CrocodileNewSpawn (){

	Crocodile.position = CrocSpawnTransform[UnityEngine.Random.Range(0,27)].position;
	
	while (UnityEngine.Vector3.Distance(AssassinKillTransform.position,Crocodile.position) < 65)
		Crocodile.position = CrocSpawnTransform[UnityEngine.Random.Range(0,27)].position;

}



}
