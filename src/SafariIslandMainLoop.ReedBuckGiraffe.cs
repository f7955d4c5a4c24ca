/*
 * Runs the per-frame behaviour of a reedbuck herd and a single giraffe: each moves between idle,
 * walk and run, flees from the player's kill transform, splashes in water, dies, fades out and
 * respawns. Per-animal state lives in parallel arrays indexed by animal number: walk, run, idle,
 * dying and dead flags, an idle counter, a random flee distance and a fade value. The reedbuck
 * helpers take their index from the shared field AnimalNo, so callers set it first; the giraffe
 * helpers always use index 0 and single shared agent, sound and splash fields. A death runs in
 * order: Die marks the animal dying, the update turns it dead once the animation stops, fades its
 * material to transparent, then calls Activate to respawn it far from the player. Scratch fields
 * such as AnimalDistance, RayHitSomething and rndNo are overwritten on each pass.
 */
using UnityEngine;

public partial class SafariIslandMainLoop : MonoBehaviour {

/// <summary>
/// Visits reedbucks 0 to ReedBuckOnNo-1 once per call. For each one it runs movement, flee and
/// splash logic while the animal is close, alive and fully visible, then advances any death and
/// fade state.
/// </summary>
public virtual  void ReedBuckUpdate () {
	
	RbLoop = 0;
	while (RbLoop < ReedBuckOnNo)
	{
		AnimalDistance =  Vector3.Distance(ReedBuck[RbLoop].position,AssassinKillTransform.position);
		
		
		if (AnimalDistance < AnimalActiveDistance && ReedBuckOn)
		{
			// Behaviour runs only for a living, non-dying animal whose fade value has reached 1,
			// so a fading body never walks or flees.
			if (!ReedBuckDead[RbLoop])
			if (!ReedBuckDying[RbLoop]) 	
			if (ReedBuckFadeDead[RbLoop] >= 1) 
			{
				// The shadow is switched on only within 62 units. The else branch of the distance
				// check switches it off once the animal leaves AnimalActiveDistance.
				if (AnimalDistance < 62)
				{
					if (HighestVersion)
					{ReedBuckShadowRealObj[RbLoop].SetActiveRecursively(true); }
					else
					{ReedBuckShadowObj[RbLoop].active =  true;}
					// Whenever the real shadow object is active, its first child is moved to layer
					// 14, whichever shadow branch ran above.
					if (ReedBuckShadowRealObj[RbLoop].active) ReedBuckShadowTrans[RbLoop].GetChild(0).gameObject.layer = 14;
				}
				
				
				// The else below belongs to the counter check, so the counter stops at 101. From
				// then on, each call rolls Random.Range(0, 800), which returns 0 to 799, and only
				// a roll of 75 (1 in 800) toggles between idle and walk.
				if (!ReedBuckRun [RbLoop])
				if (ReedBuckIdleCount[RbLoop] > 100) 
				{
					rndNo = Random.Range(0, 800);
					if ((int)rndNo == 75)
					
					if (ReedBuckIdle[RbLoop] == true)
					{
						ReedBuckAnimation[RbLoop].CrossFade("ReedBuckWalk");
						ReedBuckIdle[RbLoop] = false;
						ReedBuckRun[RbLoop] = false;
						ReedBuckWalk[RbLoop] = true;
						ReedBuckIdleCount[RbLoop] = 0;
						AnimalNo = RbLoop;
						ReedBuckNewDest();
						ReedBuckNavAgent[RbLoop].speed = ReedBuckWalkSpeed;
						ReedBuckNavAgent[RbLoop].Resume();
					}
					else 
					{
						ReedBuckAnimation[RbLoop].CrossFade("ReedBuckIdle");
						ReedBuckWalk [RbLoop] = false;
						ReedBuckIdle[RbLoop] = true;
						ReedBuckIdleCount[RbLoop] = 0;
						// Stop(false) halts the agent and keeps its path, so a later Resume
						// continues toward the same destination.
						ReedBuckNavAgent[RbLoop].Stop(false);
						
						
					}
				}
				else 
				{
					ReedBuckIdleCount[RbLoop] += 1;
					
				}
				
				
				// The animal flees when the player is inside its random 8 to 35 unit flee
				// distance. A player within 4 units who moves slower than 1.23 does not scare it:
				// for example, at distance 3 and speed 1.0 both tests fail.
				if (AnimalDistance < ReedBuckAttackDist[RbLoop])
				if (!ReedBuckRun[RbLoop])
				{
					if (AssassinOverallSpeed >= 1.23f || AnimalDistance >= 4)
					{
						AnimalNo = RbLoop;
						ReedBuckMakeRun();
					}
				}
				
				
				// A running animal that gets farther than AnimalSettleDistance drops back to
				// walking and its hooves go silent. Its current destination is kept.
				if (AnimalDistance > AnimalSettleDistance)
				if (ReedBuckRun[RbLoop])
				{
					ReedBuckAnimation[RbLoop].CrossFade("ReedBuckWalk");
					ReedBuckRun [RbLoop] = false;
					ReedBuckIdle[RbLoop] = false;
					ReedBuckWalk[RbLoop] = true;
					ReedBuckHoofSound[RbLoop].Stop();
					ReedBuckNavAgent[RbLoop].speed = ReedBuckWalkSpeed;
					
				}
				
				
				if (ReedBuckWalk[RbLoop] || ReedBuckRun[RbLoop])
				{
					// Only the run clip's speed follows the agent. At 10 units per second it plays
					// at 2x; when the agent stops it plays at 0.
					ReedBuckAnimation[RbLoop]["ReedBuckRun"].speed =  ReedBuckNavAgent[RbLoop].velocity.magnitude/5;
					// When the agent is within 12 units of its goal, it gets a new one, so a
					// moving animal never actually arrives.
					if (ReedBuckNavAgent[RbLoop].remainingDistance < 12) 
					{
						AnimalNo = RbLoop;
						ReedBuckNewDest();
					}
					
					
					// The nested ifs pair up as follows. Moving over water shows the standing
					// splash, plus the moving splash while running. Idle over water shows only the
					// standing splash. Any other surface hides both. If nothing is hit within 10
					// units, the splashes are left as they were.
					if (Physics.Raycast(ReedBuck[RbLoop].position, -Vector3.up, out RayHitSomething, 10))
					if (RayHitSomething.collider.tag == "Water")
					if (!ReedBuckIdle[RbLoop])
					{
						if (!ReedBuckWaterSplashStanding[RbLoop].active) ReedBuckWaterSplashStanding[RbLoop].SetActiveRecursively(true);
						if (ReedBuckRun[RbLoop])
						{
							if (!ReedBuckWaterSplashMove[RbLoop].active) ReedBuckWaterSplashMove[RbLoop].SetActiveRecursively(true);

							// The ray points straight down, so the hit point's height is
							// position.y minus hit distance. At y 5.0 with distance 3.0, the
							// splash sits at 2.01, just above the surface.
							var moveSplashY = ReedBuck[RbLoop].position.y - RayHitSomething.distance + 0.01f;
							var moveSplashPosition = ReedBuckSplashMoveTransform[RbLoop].position;
							moveSplashPosition.y = moveSplashY;
							ReedBuckSplashMoveTransform[RbLoop].position = moveSplashPosition;

						}
						
						var standSplashY = ReedBuck[RbLoop].position.y - RayHitSomething.distance + 0.01f;
						var standSplashPosition = ReedBuckSplashStandTransform[RbLoop].position;
						standSplashPosition.y = standSplashY;
						ReedBuckSplashStandTransform[RbLoop].position = standSplashPosition;

					}
					else 
					{
						
						// Reached when the animal stands idle over water: only the standing splash
						// remains.
						if (ReedBuckWaterSplashMove[RbLoop].active) ReedBuckWaterSplashMove[RbLoop].SetActiveRecursively(false);
						if (!ReedBuckWaterSplashStanding[RbLoop].active) ReedBuckWaterSplashStanding[RbLoop].SetActiveRecursively(true);
						
                        var standSplashY = ReedBuck[RbLoop].position.y - RayHitSomething.distance + 0.01f;
						var standSplashPosition = ReedBuckSplashStandTransform[RbLoop].position;
						standSplashPosition.y = standSplashY;
						ReedBuckSplashStandTransform[RbLoop].position = standSplashPosition;


					}
                    else
								{
						if (ReedBuckWaterSplashMove[RbLoop].active) ReedBuckWaterSplashMove[RbLoop].SetActiveRecursively(false);
						if (ReedBuckWaterSplashStanding[RbLoop].active) ReedBuckWaterSplashStanding[RbLoop].SetActiveRecursively(false);
								}
					
					}//ReedBuckrun;
				
				}
		}
		else
		{
			// Out of range, or the species is switched off: the shadow is hidden. Death and fade
			// handling below still runs as long as ReedBuckOn is set.
			if (HighestVersion) ReedBuckShadowRealObj[RbLoop].SetActiveRecursively(false);
			else ReedBuckShadowObj[RbLoop].active = false;
			
		}	
			
			
			// Dead
			
			if (ReedBuckOn) 
		{
			// Dying becomes dead only after the die clip set by ReedBuckDie stops playing.
			if (!ReedBuckDead[RbLoop])
			if (ReedBuckDying[RbLoop])
			if (!ReedBuckAnimation[RbLoop].isPlaying) 
			{
				ReedBuckDead[RbLoop] = true;
				ReedBuckDying[RbLoop] = false;
				
				ReedBuckShadowObj[RbLoop].active = false;
				ReedBuckShadowRealObj[RbLoop].SetActiveRecursively(false);
				
				
				// Swaps to the per-animal fade material at alpha 1, so the fade-out can lower
				// alpha without touching the shared ReedBuckMaterial.
				ReedBuckRenderer[RbLoop].material = FadeReedBuckMaterial[RbLoop];
				ReedBuckFadeDead[RbLoop] = 1;
				Color deadColor = FadeReedBuckMaterial[RbLoop].color;
				deadColor.a = ReedBuckFadeDead[RbLoop];
				FadeReedBuckMaterial[RbLoop].color = deadColor;
				
			
				}
			
			
			// Fade-out takes about 0.01 per call, so roughly 100 calls from 1 to 0. The
			// subtraction stops once the value is no longer above zero.
			if (ReedBuckDead[RbLoop])
			if (ReedBuckRenderer[RbLoop].enabled) 
			{
				//	 fade  out
				if (ReedBuckFadeDead[RbLoop] > 0) ReedBuckFadeDead[RbLoop] -= 0.01f;	
				Color fadeOutColor = FadeReedBuckMaterial[RbLoop].color;
				fadeOutColor.a = ReedBuckFadeDead[RbLoop];
				FadeReedBuckMaterial[RbLoop].color = fadeOutColor;
				
				// Once fully transparent, the same slot is reused: Activate resets the flags,
				// restores alpha 1 and the normal material, and respawns it.
				if (FadeReedBuckMaterial[RbLoop].color.a <= 0)
				{
				
				AnimalNo = RbLoop;
				ReedBuckActivate();
				
				
				}
				
			}
			
			
				//	 fade  in
			if (!ReedBuckDead[RbLoop]) 
			if (!ReedBuckDying[RbLoop])
			if (ReedBuckFadeDead[RbLoop] < 1)
			{
				// Fade-in adds 0.05 per call, reaching 1 after about 20 calls. The animal then
				// gets ReedBuckMaterial back, and the behaviour gate above opens again.
				if (ReedBuckFadeDead[RbLoop] < 1) ReedBuckFadeDead[RbLoop] += 0.05f;	
				Color fadeInColor = FadeReedBuckMaterial[RbLoop].color;
				fadeInColor.a = ReedBuckFadeDead[RbLoop];
				FadeReedBuckMaterial[RbLoop].color = fadeInColor;
				
				if (FadeReedBuckMaterial[RbLoop].color.a >= 1)
				{
				
					ReedBuckRenderer[RbLoop].material = ReedBuckMaterial;
				
				
				}
				
			}
			
			
		}
			
			
			RbLoop += 1;
	
	}

}
	
	

/// <summary>
/// Starts a flee for the reedbuck at AnimalNo. Both sounds start even if it is already running;
/// only the state change is skipped in that case.
/// </summary>
public virtual  void ReedBuckMakeRun () {
    if (!ReedBuckDieSound[AnimalNo].isPlaying) ReedBuckDieSound[AnimalNo].Play();
    if (!ReedBuckHoofSound[AnimalNo].isPlaying) ReedBuckHoofSound[AnimalNo].Play();
	
	if (ReedBuckRun[AnimalNo]) return;
	
	ReedBuckAnimation[AnimalNo].CrossFade("ReedBuckRun", 2);
	// Rolls a fresh flee distance per run. The next flee can trigger anywhere from 8 to 35 units.
	ReedBuckAttackDist[AnimalNo] = Random.Range(8f,35f);
	ReedBuckRun [AnimalNo] = true;
	ReedBuckIdle[AnimalNo] = false;
	ReedBuckWalk[AnimalNo] = false;
	ReedBuckNewDest();
	ReedBuckNavAgent[AnimalNo].speed = ReedBuckRunSpeed;
	ReedBuckNavAgent[AnimalNo].Resume();

}
	
	

/// <summary>
/// Picks random spawn points as destinations until one is at least 10 units from the animal.
/// Random.Range with ints excludes SafariSpawnMax, so indices run 0 to SafariSpawnMax-1.
/// </summary>
public virtual  void ReedBuckNewDest () {

	ReedBuckNavDestination[AnimalNo] = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;
	while (Vector3.Distance(ReedBuckNavDestination[AnimalNo], ReedBuck[AnimalNo].position) < 10)
	ReedBuckNavDestination[AnimalNo] = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;
	ReedBuckNavAgent[AnimalNo].destination = ReedBuckNavDestination[AnimalNo];

}
	
	

/// <summary>
/// Moves the animal to random spawn points until one is at least 65 units from the player, which is
/// beyond the 62-unit shadow range.
/// </summary>
public virtual  void ReedBuckNewSpawn () {

	
	ReedBuck[AnimalNo].position = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;
	while (Vector3.Distance(AssassinKillTransform.position, ReedBuck[AnimalNo].position) < 65)
	ReedBuck[AnimalNo].position = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;


}
	
	

/// <summary>
/// Resets the reedbuck at AnimalNo to a fresh walking animal. It does nothing when ReedBuckOn is
/// false. It runs on respawn after a fade-out.
/// </summary>
public virtual  void ReedBuckActivate () {

if (ReedBuckOn)
{
	ReedBuckHitCount[AnimalNo] = 0;
	ReedBuckWalk[AnimalNo] = false;
	ReedBuckRun[AnimalNo] = false;
	ReedBuckIdle[AnimalNo] = false;
	ReedBuckAttack[AnimalNo] = false;
	ReedBuckDying[AnimalNo] = false;
	ReedBuckDead[AnimalNo] = false;
	// Alpha 1 on the normal material keeps the fade-in branch in ReedBuckUpdate from running after
	// a respawn.
	ReedBuckFadeDead[AnimalNo] = 1;
	ReedBuckRenderer[AnimalNo].material = ReedBuckMaterial;
	ReedBuckShadowObj[AnimalNo].active = false;
	ReedBuckAttackDist[AnimalNo] = Random.Range(8f,35f);
	ReedBuckAnimation[AnimalNo].Stop();
	ReedBuckObj[AnimalNo].active = true;
	ReedBuckColObj[AnimalNo].active = true;
	ReedBuckBodyObj[AnimalNo].active = true;
	ReedBuckRenderer[AnimalNo].enabled = true;
	if (HighestVersion) ReedBuckShadowRealObj[AnimalNo].active = true;
	else ReedBuckShadowObj[AnimalNo].active = true;
	if (ReedBuckShadowRealObj[AnimalNo].active) ReedBuckShadowTrans[AnimalNo].GetChild(0).gameObject.layer = 14;
	ReedBuckIdleCount[AnimalNo] = 0;
	ReedBuckAnimation[AnimalNo].Play("ReedBuckWalk");
	ReedBuckWalk[AnimalNo] = true;
	
	
	// The spawn happens before NewDest, so the 10-unit destination test uses the new position.
	ReedBuckNewSpawn();
	
	Vector3 spawnPosition = ReedBuck[AnimalNo].position;
	// Each axis is jittered by up to ±1 unit, so animals spawned on the same point do not overlap
	// exactly.
	spawnPosition.x = spawnPosition.x + Random.Range(-1f,1f);
	spawnPosition.z = spawnPosition.z + Random.Range(-1f,1f);
	ReedBuck[AnimalNo].position = spawnPosition;
		
	
	ReedBuckNavAgent[AnimalNo].enabled = true;
	ReedBuckNavAgent[AnimalNo].Resume();
	ReedBuckNewDest();
	ReedBuckNavAgent[AnimalNo].speed = ReedBuckWalkSpeed;
	
	// Keeps the pitch and adds a random 0 to 360 degrees to the yaw, with roll forced to 0.
	angles = ReedBuck[AnimalNo].eulerAngles;
	x = angles.y;
	y = angles.x;
	rndNo = Random.Range(0f , 360f);
	x +=  rndNo;
	rotation = Quaternion.Euler(y, x, 0);

	ReedBuck[AnimalNo].rotation = rotation;
	
	
	}

}



/// <summary>
/// Starts the death of the reedbuck at AnimalNo. Its collider is disabled, so it cannot be hit
/// twice, and the agent stops while ReedBuckUpdate waits for the die clip to end.
/// </summary>
public virtual  void ReedBuckDie () {
    // Award counter 0 is incremented and saved under the key "AwardsDataAmount0".
    GetAwardsData[0]++;
    PlayerPrefs.SetInt("AwardsDataAmount" + 0, GetAwardsData[0]);

	ReedBuckAnimation[AnimalNo].CrossFade("ReedBuckDie");
	ReedBuckDying[AnimalNo] = true;
    ReedBuckHoofSound[AnimalNo].Stop();
    if (!ReedBuckDieSound[AnimalNo].isPlaying) ReedBuckDieSound[AnimalNo].Play();
	ReedBuckColObj[AnimalNo].active = false;
	ReedBuckNavAgent[AnimalNo].Stop(true);
	// The quest counter is lowered but never below zero. QuestEndCheck then runs on every kill.
	if (QuestReedBuckNo > 0) 
	{
		QuestReedBuckNo -= 1;
	}
	QuestEndCheck();
	
	BulletHitSomething =  true;
	// XpAddValue is set before XpAddon is called: 1 for a reedbuck and 2 for a giraffe.
	XpAddValue = 1;
	XpAddon();
	
}



/// <summary>
/// The giraffe version of the reedbuck update, for the single animal at index 0. It uses one nav
/// agent, one pair of sounds and one pair of splash objects.
/// </summary>
public virtual  void GiraffeUpdate () {
	
	
		AnimalDistance =  Vector3.Distance(Giraffe[0].position,AssassinKillTransform.position);
		
		
		if (AnimalDistance < AnimalActiveDistance && GiraffeOn) 	
		{
			GfLoop = 0;
			
			if (!GiraffeDead[GfLoop])
			if (!GiraffeDying[GfLoop]) 	
			if (GiraffeFadeDead[GfLoop] >= 1) 
			{
				if (AnimalDistance < 62)
				{
					if (HighestVersion)
					{GiraffeShadowRealObj[GfLoop].SetActiveRecursively(true); }
					else
					{GiraffeShadowObj[GfLoop].active =  true;}
					if (GiraffeShadowRealObj[GfLoop].active) GiraffeShadowTrans[GfLoop].GetChild(0).gameObject.layer = 14;
				}
				
				
				if (!GiraffeRun [GfLoop])
				if (GiraffeIdleCount[GfLoop] > 100) 
				{
					rndNo = Random.Range(0, 800);
					if ((int)rndNo == 75) 
					
					if (GiraffeIdle[GfLoop] == true)
					{
						GiraffeAnimation[GfLoop].CrossFade("GiraffeWalk");
						GiraffeIdle[GfLoop] = false;
						GiraffeRun[GfLoop] = false;
						GiraffeWalk[GfLoop] = true;
						
						GiraffeIdleCount[GfLoop] = 0;
						GiraffeNewDest();
						// The agent is not indexed here; the one GiraffeNavAgent serves index 0.
						GiraffeNavAgent.speed = GiraffeWalkSpeed;
						GiraffeNavAgent.Resume();
					}
					else 
					{
						GiraffeAnimation[GfLoop].CrossFade("GiraffeIdle");
						GiraffeWalk [GfLoop] = false;
						GiraffeIdle[GfLoop] = true;
						
						GiraffeIdleCount[GfLoop] = 0;
						GiraffeNavAgent.Stop(false);
						
						
					}
				}
				else 
					GiraffeIdleCount[GfLoop] +=1;

				
				
				if (AnimalDistance < GiraffeAttackDist[GfLoop])
				if (!GiraffeRun[GfLoop])
				{
					if (AssassinOverallSpeed >= 1.23f || AnimalDistance >= 4)
					{
						
						GiraffeMakeRun();
					}
				}
				
				
				if (AnimalDistance > AnimalSettleDistance)
				if (GiraffeRun[GfLoop]) 
				{
					GiraffeAnimation[GfLoop].CrossFade("GiraffeWalk");
					GiraffeRun [GfLoop] = false;
					GiraffeIdle[GfLoop] = false;
					GiraffeWalk[GfLoop] = true;
					GiraffeHoofSound.Stop();
					GiraffeNavAgent.speed = GiraffeWalkSpeed;
					
				}
				
				
				if (GiraffeWalk[GfLoop] || GiraffeRun[GfLoop]) 
				{
					GiraffeAnimation[GfLoop]["GiraffeRun"].speed =  GiraffeNavAgent.velocity.magnitude/5;
					if (GiraffeNavAgent.remainingDistance < 12) GiraffeNewDest();
					
					
					if (Physics.Raycast(Giraffe[GfLoop].position, -Vector3.up, out RayHitSomething, 10))
					if (RayHitSomething.collider.tag == "Water")
					if (!GiraffeIdle[GfLoop])
					{
						if (!GiraffeWaterSplashStanding.active) GiraffeWaterSplashStanding.SetActiveRecursively(true);
						if (GiraffeRun[GfLoop])
						{
							if (!GiraffeWaterSplashMove.active) GiraffeWaterSplashMove.SetActiveRecursively(true);

							var moveSplashY = Giraffe[GfLoop].position.y - RayHitSomething.distance + 0.01f;
							var moveSplashPosition = GiraffeSplashMoveTransform.position;
							moveSplashPosition.y = moveSplashY;
							GiraffeSplashMoveTransform.position = moveSplashPosition;

						}
						
						var standSplashY = Giraffe[GfLoop].position.y - RayHitSomething.distance + 0.01f;
						var standSplashPosition = GiraffeSplashStandTransform.position;
						standSplashPosition.y = standSplashY;
						GiraffeSplashStandTransform.position = standSplashPosition;

					}
					else 
					{
						
						if (GiraffeWaterSplashMove.active) GiraffeWaterSplashMove.SetActiveRecursively(false);
						if (!GiraffeWaterSplashStanding.active) GiraffeWaterSplashStanding.SetActiveRecursively(true);
						
                        var standSplashY = Giraffe[GfLoop].position.y - RayHitSomething.distance + 0.01f;
						var standSplashPosition = GiraffeSplashStandTransform.position;
						standSplashPosition.y = standSplashY;
						GiraffeSplashStandTransform.position = standSplashPosition;


					}
                    else
								{
						if (GiraffeWaterSplashMove.active) GiraffeWaterSplashMove.SetActiveRecursively(false);
						if (GiraffeWaterSplashStanding.active) GiraffeWaterSplashStanding.SetActiveRecursively(false);
								}
					
					}//girafferun;
				
				}

			
			
			// Dead
			
			
			if (!GiraffeDead[GfLoop])
			if (GiraffeDying[GfLoop])
			if (!GiraffeAnimation[GfLoop].isPlaying) 
			{
				// Unlike the reedbuck loop, this death and fade handling sits inside the distance
				// check. It advances only while the giraffe is within AnimalActiveDistance and
				// GiraffeOn is set.
				GiraffeDead[GfLoop] = true;
				GiraffeDying[GfLoop] = false;
				
				GiraffeShadowObj[GfLoop].active = false;
				GiraffeShadowRealObj[GfLoop].SetActiveRecursively(false);
				
				
				GiraffeRenderer[GfLoop].material = FadeGiraffeMaterial[GfLoop];
				GiraffeFadeDead[GfLoop] = 1;
				Color deadColor = FadeGiraffeMaterial[GfLoop].color;
				deadColor.a = GiraffeFadeDead[GfLoop];
				FadeGiraffeMaterial[GfLoop].color = deadColor;
				
			
				}
			
			
			if (GiraffeDead[GfLoop])
			if (GiraffeRenderer[GfLoop].enabled) 
			{
				//	 fade  out
				if (GiraffeFadeDead[GfLoop] > 0) GiraffeFadeDead[GfLoop] -= 0.01f;	
				Color fadeOutColor = FadeGiraffeMaterial[GfLoop].color;
				fadeOutColor.a = GiraffeFadeDead[GfLoop];
				FadeGiraffeMaterial[GfLoop].color = fadeOutColor;
				
				if (FadeGiraffeMaterial[GfLoop].color.a <= 0)
				{
				
				// GiraffeActivate is called without setting AnimalNo, because every giraffe helper
				// uses index 0.
				GiraffeActivate();
				
				
				}
				
			}
			
			
				//	 fade  in
			if (!GiraffeDead[GfLoop]) 
			if (!GiraffeDying[GfLoop])
			if (GiraffeFadeDead[GfLoop] < 1)
			{
				if (GiraffeFadeDead[GfLoop] < 1) GiraffeFadeDead[GfLoop] += 0.05f;	
				Color fadeInColor = FadeGiraffeMaterial[GfLoop].color;
				fadeInColor.a = GiraffeFadeDead[GfLoop];
				FadeGiraffeMaterial[GfLoop].color = fadeInColor;
				
				if (FadeGiraffeMaterial[GfLoop].color.a >= 1)
				{
				
					GiraffeRenderer[GfLoop].material = GiraffeMaterial;
				
				
				}
				
			}
			
			
		}
		else
		{
			// Index 0 is used directly because GfLoop is assigned only inside the in-range branch.
			if (HighestVersion) GiraffeShadowRealObj[0].SetActiveRecursively(false);
			else GiraffeShadowObj[0].active = false;
			
			
		}
		

}
	


/// <summary>
/// Same flee logic as ReedBuckMakeRun, applied to giraffe 0 and the shared giraffe agent and
/// sounds.
/// </summary>
public virtual  void GiraffeMakeRun () {
    if (!GiraffeDieSound.isPlaying) GiraffeDieSound.Play();
    if (!GiraffeHoofSound.isPlaying) GiraffeHoofSound.Play();
	
	if (GiraffeRun[0]) return;
	
	GiraffeAnimation[0].CrossFade("GiraffeRun", 2);
	GiraffeAttackDist[0] = Random.Range(8f,35f);
	GiraffeRun [0] = true;
	GiraffeIdle[0] = false;
	GiraffeWalk[0] = false;
	GiraffeNewDest();
	GiraffeNavAgent.speed = GiraffeRunSpeed;
	GiraffeNavAgent.Resume();

}
	
	

/// <summary>
/// Retries random spawn points until one is at least 10 units from giraffe 0, then sends the agent
/// there.
/// </summary>
public virtual  void GiraffeNewDest () {

	GiraffeNavDestination = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;
	while (Vector3.Distance(GiraffeNavDestination, Giraffe[0].position) < 10)
	GiraffeNavDestination = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;
	GiraffeNavAgent.destination = GiraffeNavDestination;

}
	
	

/// <summary>
/// Retries random spawn points until giraffe 0 is at least 65 units from the player.
/// </summary>
public virtual  void GiraffeNewSpawn () {

	
	Giraffe[0].position = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;
	while (Vector3.Distance(AssassinKillTransform.position, Giraffe[0].position) < 65)
	Giraffe[0].position = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;


}
	
	

public virtual  void GiraffeActivate () {

if (GiraffeOn)
{
	// The loop runs once, for n = 0. GiraffeNewSpawn and GiraffeNewDest inside it also act on
	// index 0.
	for (int n = 0; n < 1; n++)
	{
	
		
	GiraffeHitCount[n] = 0;
	GiraffeWalk[n] = false;
	GiraffeRun[n] = false;
	GiraffeIdle[n] = false;
	GiraffeAttack[n] = false;
	GiraffeDying[n] = false;
	GiraffeDead[n] = false;
	GiraffeFadeDead[n] = 1;
	GiraffeRenderer[n].material = GiraffeMaterial;
	GiraffeShadowObj[n].active = false;
	GiraffeAttackDist[n] = Random.Range(8f,35f);
	GiraffeAnimation[n].Stop();
	GiraffeObj[n].active = true;
	GiraffeColObj[n].active = true;
	GiraffeBodyObj[n].active = true;
	GiraffeRenderer[n].enabled = true;
	if (HighestVersion) GiraffeShadowRealObj[n].active = true;
	else GiraffeShadowObj[n].active = true;
	if (GiraffeShadowRealObj[n].active) GiraffeShadowTrans[n].GetChild(0).gameObject.layer = 14;
	GiraffeIdleCount[n] = 0;
	GiraffeAnimation[n].Play("GiraffeWalk");
	GiraffeWalk[n] = true;
	
	
	GiraffeNewSpawn();
	
	Vector3 spawnPosition = Giraffe[n].position;
	spawnPosition.x = spawnPosition.x + Random.Range(-1f,1f);
	spawnPosition.z = spawnPosition.z + Random.Range(-1f,1f);
	Giraffe[n].position = spawnPosition;
		
	
	GiraffeNavAgent.enabled = true;
	GiraffeNavAgent.Resume();
	GiraffeNewDest();
	GiraffeNavAgent.speed = GiraffeWalkSpeed;
	angles = Giraffe[n].eulerAngles;
	x = angles.y;
	y = angles.x;
	rndNo = Random.Range(0f , 360f);
	x +=  rndNo;
	rotation = Quaternion.Euler(y, x, 0);

	Giraffe[n].rotation = rotation;
	
	}	
	
	}

}



/// <summary>
/// Same death sequence as ReedBuckDie. Award counter 3 is saved under "AwardsDataAmount3", and the
/// giraffe quest counter is the one lowered.
/// </summary>
public virtual  void GiraffeDie () {
    GetAwardsData[3]++;
    PlayerPrefs.SetInt("AwardsDataAmount" + 3, GetAwardsData[3]);

	GiraffeAnimation[0].CrossFade("GiraffeDie");
	GiraffeDying[0] = true;
    GiraffeHoofSound.Stop();
    if (!GiraffeDieSound.isPlaying) GiraffeDieSound.Play();
	GiraffeColObj[0].active = false;
	GiraffeNavAgent.Stop(true);
	if (QuestGiraffeNo > 0) 
	{
		QuestGiraffeNo -= 1;
	}
	QuestEndCheck();
	
	BulletHitSomething =  true;
	XpAddValue = 2;
	XpAddon();
	
}


}
