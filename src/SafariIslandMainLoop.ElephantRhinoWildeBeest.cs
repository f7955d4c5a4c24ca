/*
 * Drives the elephant, rhino and wildebeest as small state machines. Each animal's state lives in
 * parallel per-animal arrays: walk, run, idle, dying and dead flags, an idle counter, a fade value
 * and a flee distance. Each species has an Activate method that resets an animal and respawns it
 * at a random spawn point far from the player. The rhino and wildebeest Update methods switch
 * between idle and walk at random, make the animal flee when the player is near and moving fast,
 * and fade a dead body out before calling Activate again. Each Die method records the kill,
 * updates the quest and grants XP. Rhino code only works on index 0. Wildebeest code walks indices
 * up to WildeBeastOnNo and passes the current index to its helpers through the shared AnimalNo
 * field, while angles, x, y, rndNo, rotation and RayHitSomething are scratch fields shared by
 * every species.
 */
using UnityEngine;

public partial class SafariIslandMainLoop : MonoBehaviour
{
	
	/// <summary>
	/// Resets the single elephant (index 0, since the loop runs once) to a live, walking state and
	/// respawns it, and does nothing unless ElephantOn is set. It clears the hit count and state
	/// flags, sets the fade to 1 with the opaque material and draws a fresh flee distance in 8 to
	/// 35. It then restarts the walk animation, places the elephant through ElephantNewSpawn,
	/// jitters x and z by up to one unit each, and sends the nav agent to a new destination at walk
	/// speed with a random heading.
	/// </summary>
	public virtual void ElephantActivate ()
	{
		if (ElephantOn == true)
		{
		int AL = 0;
		for (AL = 0; AL < 1; AL++)
		{
		ElephantHitCount[AL]=0;
		ElephantWalk[AL] = false;
	    ElephantRun[AL] = false;
	    ElephantIdle[AL] = false;
	    ElephantAttack[AL] = false;
	    ElephantDying[AL] = false;
	    ElephantDead[AL] = false;
	    ElephantFadeDead[AL] = 1;
	    ElephantRenderer[AL].material = ElephantMaterial;
	    ElephantShadowObj[AL].active=false;
	    ElephantAttackDist[AL] = Random.Range(8f, 35f);
        ElephantAnimation[AL].Stop();
	    ElephantObj[AL].active = true;
	    ElephantColObj[AL].active = true;
		ElephantBodyObj[AL].active = true;
	    ElephantRenderer[AL].enabled = true;
	    // Turns on the real shadow when HighestVersion is set and the simple one otherwise; the
	    // next line moves the real shadow's first child to layer 14 only if the real shadow is
	    // active.
	    if (HighestVersion == true) ElephantShadowRealObj[AL].active = true; else ElephantShadowObj[AL].active = true;
	    if (ElephantShadowRealObj[AL].active == true) ElephantShadowTrans[AL].GetChild(0).gameObject.layer = 14;
	    ElephantIdleCount[AL] = 0;
		ElephantAnimation[AL].Play("ElephantWalk");
		ElephantWalk[AL] = true;
		// The spawn must come before the jitter below, because the jitter reads and offsets the
		// position set here.
		ElephantNewSpawn();
		Vector3 pos = Elephant[AL].position;
		pos.x = pos.x + Random.Range(-1f, 1f);
		Elephant[AL].position = pos;
		pos = Elephant[AL].position;
		pos.z = pos.z + Random.Range(-1f, 1f);
		Elephant[AL].position = pos;
		ElephantNavAgent.enabled = true;
		ElephantNavAgent.Resume();
		ElephantNewDest();
		ElephantNavAgent.speed = ElephantWalkSpeed;
		// Keeps the old pitch, adds a random turn of 0 to 360 degrees to the yaw and zeroes the
		// roll; for example, a yaw of 90 plus 300 gives 390, which Quaternion.Euler treats as 30.
		angles = Elephant[AL].eulerAngles;
		x = angles.y;
		y = angles.x;
		rndNo = Random.Range (0f, 360f);
		x += rndNo;
		rotation = Quaternion.Euler(y, x, 0);
		Elephant[AL].rotation = rotation;
		}
		}
	}
	
	/// <summary>
	/// Starts the elephant's death at index 0. Award counter 10 is incremented and written to
	/// PlayerPrefs at once, and the die animation and sound start. The collider object is disabled
	/// and the agent halted. The elephant quest count drops but never below zero, QuestEndCheck
	/// runs on the new count, and XpAddValue is set to 2 before XpAddon is called.
	/// </summary>
	public virtual void ElephantDie ()
	{
	 GetAwardsData[10] += 1;	
	 PlayerPrefs.SetInt("AwardsDataAmount10", GetAwardsData[10]);
     ElephantAnimation[0].CrossFade("ElephantDie");
     ElephantDying[0] = true;
     ElephantHoofSound.Stop();
     if (ElephantDieSound.isPlaying == false) ElephantDieSound.Play();
     ElephantColObj[0].active = false;
     ElephantNavAgent.Stop(true);
     if (QuestElephantNo > 0) QuestElephantNo -= 1;
	 QuestEndCheck();
	 BulletHitSomething = true;
	 XpAddValue = 2;
	 XpAddon();
	}


	/// <summary>
	/// Runs the single rhino for one call, using its distance from AssassinKillTransform. All
	/// behaviour, including the dying and fade steps, runs only while the rhino is within
	/// AnimalActiveDistance and RhinoOn is set. Otherwise only its shadow is hidden, so a dying or
	/// fading rhino waits in that state until the player is back in range.
	/// </summary>
	public virtual void RhinoUpdate()
	{
		AnimalDistance = Vector3.Distance(Rhino[0].position, AssassinKillTransform.position);
			if (AnimalDistance < AnimalActiveDistance && RhinoOn == true)
{
	// RhLoop is pinned to 0, and RhinoDie indexes with it too.
	RhLoop = 0;
     	// Normal behaviour needs the rhino alive and fully faded in; while FadeDead is below 1
     	// this whole block is skipped.
     	if (RhinoDead[RhLoop] == false && RhinoDying[RhLoop] == false && RhinoFadeDead[RhLoop] >= 1)
     	{
     	 // Shadows are switched on only within 62 units but are not switched off here beyond that;
     	 // only the out-of-range branch at the end hides them.
     	 if (AnimalDistance < 62)
{
     	 if (HighestVersion == true) RhinoShadowRealObj[RhLoop].SetActiveRecursively(true); else RhinoShadowObj[RhLoop].active = true;
     	 if (RhinoShadowRealObj[RhLoop].active == true) RhinoShadowTrans[RhLoop].GetChild(0).gameObject.layer = 14;
}
     	 if (RhinoRun[RhLoop] == false)
     	 	{ 
			 // The idle counter must pass 100 calls first. After that, each call has a 1 in 800
			 // chance to flip between idle and walk: the integer Random.Range(0, 800) yields 0 to
			 // 799 and only 75 matches. The counter stops growing at 101, so the chance just
			 // repeats every call until a flip resets it.
			 if (RhinoIdleCount[RhLoop] > 100)
			 {
			  rndNo = Random.Range(0, 800);
			  if (rndNo == 75)
				 {
			      if (RhinoIdle[RhLoop] == true)
			      	{
			       	 RhinoAnimation[RhLoop].CrossFade("RhinoWalk");
					 RhinoIdle[RhLoop] = false;
					 RhinoRun[RhLoop] = false;
				     RhinoWalk[RhLoop] = true;
				     RhinoIdleCount[RhLoop] = 0;
				     RhinoNewDest();
				     RhinoNavAgent.speed = RhinoWalkSpeed;
				     RhinoNavAgent.Resume();
			      	}
			      	else
			      	{
			       	 RhinoAnimation[RhLoop].CrossFade("RhinoIdle");
			       	 RhinoWalk[RhLoop] = false;
				     RhinoIdle[RhLoop] = true;
				     RhinoIdleCount[RhLoop] = 0;
				     RhinoNavAgent.Stop();
			      	}
				 }
			 }
			 else RhinoIdleCount[RhLoop] += 1;
     	 	}
     	 // The flee rule applies inside this rhino's random attack distance, where it runs only if
     	 // the player's speed is at least 1.23 or the player is closer than 4 units. For example,
     	 // at distance 20 with an attack distance of 25, a player moving at 1.0 is ignored, while
     	 // one moving at 1.5 makes it run.
     	 if (AnimalDistance < RhinoAttackDist[RhLoop] && RhinoRun[RhLoop] == false) 
     	 {
     	  if (AssassinOverallSpeed >= 1.23f || AnimalDistance < 4)
     	  {
		  RhinoMakeRun();
     	  }
     	 }
	    // A running rhino keeps running until the player is beyond AnimalSettleDistance. It then
	    // drops to walk speed and stops the hoof loop, keeping its current destination.
	    if (AnimalDistance > AnimalSettleDistance && RhinoRun[RhLoop] == true)
	    {
	     RhinoAnimation[RhLoop].CrossFade("RhinoWalk");
		 RhinoRun[RhLoop] = false;
	     RhinoIdle[RhLoop] = false;
	     RhinoWalk[RhLoop] = true;
	     RhinoHoofSound.Stop();
	     RhinoNavAgent.speed = RhinoWalkSpeed;      	 
	    }
     	 
     	 if (RhinoWalk[RhLoop] == true || RhinoRun[RhLoop] == true)
     	 {
		// The run clip's speed follows the agent's speed, so 10 units per second plays it at 2x;
		// this runs while walking too but only changes the RhinoRun clip.
		RhinoAnimation[RhLoop]["RhinoRun"].speed = (RhinoNavAgent.velocity.magnitude)/5;
		// Picks a new waypoint once within 12 units of the current one, so a moving rhino keeps
		// roaming between spawn points instead of stopping at one.
		if (RhinoNavAgent.remainingDistance < 12) RhinoNewDest();
		// A 10-unit ray straight down finds what the rhino stands on. The splashes are shown over
		// a collider tagged Water and hidden over anything else; if the ray hits nothing, both
		// splash objects keep their last state.
		if (Physics.Raycast (Rhino[RhLoop].position,-Vector3.up, out RayHitSomething, 10))
			{
	    	if (RayHitSomething.collider.tag == "Water") 
	    		{
	    		if (RhinoIdle[RhLoop] == false)
	    		{
	    		if (RhinoWaterSplashStanding.active == false) RhinoWaterSplashStanding.SetActiveRecursively(true);
	    		// The moving splash is turned on only while running, and the standing splash
	    		// follows the rhino whenever it is not idle.
	    		if (RhinoRun[RhLoop] == true)
		    		{
					if (RhinoWaterSplashMove.active == false)RhinoWaterSplashMove.SetActiveRecursively(true);
					// With the ray pointing straight down, position.y minus the hit distance is
					// the water surface height, and the splash sits 0.01 above it. For example, a
					// rhino at y 5.0 with a hit distance of 1.2 puts the splash at 3.81.
					float moveSplashHeight = (Rhino[RhLoop].position.y - RayHitSomething.distance) + 0.01f;
					Vector3 moveSplashPos = RhinoSplashMoveTransform.position;
					moveSplashPos.y = moveSplashHeight;
					RhinoSplashMoveTransform.position = moveSplashPos;
		    		}
					float standSplashHeight = (Rhino[RhLoop].position.y - RayHitSomething.distance) + 0.01f;
					var standSplashPos = RhinoSplashStandTransform.position;
					standSplashPos.y = standSplashHeight;
					RhinoSplashStandTransform.position = standSplashPos;
	    		}
	    		else
	    		{
	    		if (RhinoWaterSplashMove.active == true) RhinoWaterSplashMove.SetActiveRecursively(false);
	    		if (RhinoWaterSplashStanding.active == false) RhinoWaterSplashStanding.SetActiveRecursively(true);
				float idleSplashHeight = (Rhino[RhLoop].position.y - RayHitSomething.distance) + 0.01f;
				var idleSplashPos = RhinoSplashStandTransform.position;
				idleSplashPos.y = idleSplashHeight;
				RhinoSplashStandTransform.position = idleSplashPos;	    			
	    		}
	    		}
	    		else
	    		{
	    		if (RhinoWaterSplashMove.active == true) RhinoWaterSplashMove.SetActiveRecursively(false);
	    		if (RhinoWaterSplashStanding.active == true) RhinoWaterSplashStanding.SetActiveRecursively(false);
	    		}
			}
     	 }
     	}

    	// Dying becomes Dead only once the die animation has stopped playing. The renderer then
    	// switches to this rhino's fade material at alpha 1, and both shadows are hidden.
    	if (RhinoDead[RhLoop] == false && RhinoDying[RhLoop] == true && RhinoAnimation[RhLoop].isPlaying == false)
       	{
       	 RhinoDead[RhLoop] = true;
     	 RhinoDying[RhLoop] = false;
     	 RhinoShadowObj[RhLoop].active = false;
     	 RhinoShadowRealObj[RhLoop].SetActiveRecursively(false);
     	 RhinoRenderer[RhLoop].material = FadeRhinoMaterial[RhLoop];
     	 RhinoFadeDead[RhLoop] = 1;
     	 float deadAlpha = RhinoFadeDead[RhLoop];
     	 var deadColor = FadeRhinoMaterial[RhLoop].color;
     	 deadColor.a = deadAlpha;
     	 FadeRhinoMaterial[RhLoop].color = deadColor;
       	}
    	if (RhinoDead[RhLoop] == true && RhinoRenderer[RhLoop].enabled == true)
       	{
     	 // Fades out by 0.01 per call, about 100 calls from 1 to 0. At alpha 0 or below,
     	 // RhinoActivate respawns the rhino and restores FadeDead and the opaque material.
     	 if (RhinoFadeDead[RhLoop] > 0) RhinoFadeDead[RhLoop] -= 0.01f;
     	 float fadeOutAlpha = RhinoFadeDead[RhLoop];
     	 var fadeOutColor = FadeRhinoMaterial[RhLoop].color;
     	 fadeOutColor.a = fadeOutAlpha;
     	 FadeRhinoMaterial[RhLoop].color = fadeOutColor;
     	 if (FadeRhinoMaterial[RhLoop].color.a <= 0) RhinoActivate();
    	}
     	// Fades in by 0.05 per call, about 20 calls from 0 to 1, and then restores the opaque
     	// RhinoMaterial; normal behaviour above resumes once FadeDead reaches 1.
     	if (RhinoDead[RhLoop] == false && RhinoDying[RhLoop] == false && RhinoFadeDead[RhLoop] < 1)
      	{
       	 if (RhinoFadeDead[RhLoop] < 1) RhinoFadeDead[RhLoop] += 0.05f;
       	 float fadeInAlpha = RhinoFadeDead[RhLoop];
     	 var fadeInColor = FadeRhinoMaterial[RhLoop].color;
     	 fadeInColor.a = fadeInAlpha;
     	 FadeRhinoMaterial[RhLoop].color = fadeInColor;
     	 if (FadeRhinoMaterial[RhLoop].color.a >= 1) RhinoRenderer[RhLoop].material = RhinoMaterial;
     	}
}
		else
		{
        // Out of range or with RhinoOn off, hides whichever shadow the HighestVersion setting
        // uses.
        if (HighestVersion == true) RhinoShadowRealObj[0].SetActiveRecursively(false); else RhinoShadowObj[0].active = false;
		}
			
	}
	
	
	/// <summary>
	/// Makes the rhino at index 0 flee. The cry and hoof sounds start even if it is already
	/// running, and the early return after them keeps a repeat call from restarting the animation
	/// or picking a new destination. Otherwise it crossfades to the run clip over 2 seconds, draws
	/// a new attack distance in 8 to 35 and moves on at run speed.
	/// </summary>
	public virtual void RhinoMakeRun()
	{
	 if (RhinoDieSound.isPlaying == false) RhinoDieSound.Play();
     if (RhinoHoofSound.isPlaying == false) RhinoHoofSound.Play();

	 if (RhinoRun[0] == true) return;
     RhinoAnimation[0].CrossFade("RhinoRun", 2);
     RhinoAttackDist[0] = Random.Range(8f, 35f);
	 RhinoRun[0] = true;
     RhinoIdle[0] = false;
	 RhinoWalk[0] = false;
     RhinoNewDest();
     RhinoNavAgent.speed = RhinoRunSpeed;
     RhinoNavAgent.Resume();
	}
	
	/// <summary>
	/// Draws random spawn points until one is at least 10 units from the rhino, then sends the nav
	/// agent there. Indices run from 0 to SafariSpawnMax-1 because the integer Random.Range
	/// excludes its max. The loop only ends when such a point is drawn, so at least one spawn point
	/// must lie 10 or more units away.
	/// </summary>
	public virtual void RhinoNewDest ()
	{
      RhinoNavDestination = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;
      while (Vector3.Distance(RhinoNavDestination, Rhino[0].position) < 10)
      {
      RhinoNavDestination = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;
      }
      RhinoNavAgent.destination = RhinoNavDestination;
	}
	
	/// <summary>
	/// Uses the same retry scheme to spawn: the rhino is moved between random spawn points until
	/// one is at least 65 units from AssassinKillTransform, so at least one point must meet that
	/// distance.
	/// </summary>
	public virtual void RhinoNewSpawn ()
	{
	  Rhino[0].position = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;
	  while (Vector3.Distance(AssassinKillTransform.position, Rhino[0].position) < 65)
	  {
	  Rhino[0].position = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;
	  }
	}
	
	/// <summary>
	/// Resets and respawns the rhino at index 0 in the same way as ElephantActivate; RhinoUpdate
	/// calls it once a dead rhino has faded out, and it sets FadeDead to 1 with the opaque
	/// material.
	/// </summary>
	public virtual void RhinoActivate ()
	{
		if (RhinoOn == true)
		{
		int AL = 0;
		for (AL = 0; AL < 1; AL++)
		{
		RhinoHitCount[AL]=0;
		RhinoWalk[AL] = false;
	    RhinoRun[AL] = false;
	    RhinoIdle[AL] = false;
	    RhinoAttack[AL] = false;
	    RhinoDying[AL] = false;
	    RhinoDead[AL] = false;
	    RhinoFadeDead[AL] = 1;
	    RhinoRenderer[AL].material = RhinoMaterial;
	    RhinoShadowObj[AL].active=false;
	    RhinoAttackDist[AL] = Random.Range(8f, 35f);
        RhinoAnimation[AL].Stop();
	    RhinoObj[AL].active = true;
	    RhinoColObj[AL].active = true;
		RhinoBodyObj[AL].active = true;
	    RhinoRenderer[AL].enabled = true;
	    if (HighestVersion == true) RhinoShadowRealObj[AL].active = true; else RhinoShadowObj[AL].active = true;
	    if (RhinoShadowRealObj[AL].active == true) RhinoShadowTrans[AL].GetChild(0).gameObject.layer = 14;
	    RhinoIdleCount[AL] = 0;
		RhinoAnimation[AL].Play("RhinoWalk");
		RhinoWalk[AL] = true;
		// The spawn runs before the one-unit jitter and RhinoNewDest, which measure from the
		// rhino's position.
		RhinoNewSpawn();
		Vector3 pos = Rhino[AL].position;
		pos.x = pos.x + Random.Range(-1f, 1f);
		Rhino[AL].position = pos;
		pos = Rhino[AL].position;
		pos.z = pos.z + Random.Range(-1f, 1f);
		Rhino[AL].position = pos;
		RhinoNavAgent.enabled = true;
		RhinoNavAgent.Resume();
		RhinoNewDest();
		RhinoNavAgent.speed = RhinoWalkSpeed;
		angles = Rhino[AL].eulerAngles;
		x = angles.y;
		y = angles.x;
		rndNo = Random.Range (0f, 360f);
		x += rndNo;
		rotation = Quaternion.Euler(y, x, 0);
		Rhino[AL].rotation = rotation;
		}
		}
	}
	
	/// <summary>
	/// Uses RhLoop, which RhinoUpdate sets to 0, as its index. It increments and saves award
	/// counter 4, and setting Dying lets RhinoUpdate turn the rhino Dead once the die animation
	/// ends. It also disables the collider object, halts the agent, lowers the rhino quest count to
	/// no less than zero and grants 2 XP.
	/// </summary>
	public virtual void RhinoDie ()
	{
	 GetAwardsData[4] += 1;	
	 PlayerPrefs.SetInt("AwardsDataAmount4", GetAwardsData[4]);
     RhinoAnimation[RhLoop].CrossFade("RhinoDie");
     RhinoDying[RhLoop] = true;
     RhinoHoofSound.Stop();
     if (RhinoDieSound.isPlaying == false) RhinoDieSound.Play();
     RhinoColObj[RhLoop].active = false;
     RhinoNavAgent.Stop(true);
     if (QuestRhinoNo > 0) QuestRhinoNo -= 1;
	 QuestEndCheck();
	 BulletHitSomething = true;
	 XpAddValue = 2;
	 XpAddon();
	}
	

	/// <summary>
	/// Applies the rhino logic to each wildebeest from 0 to WildeBeastOnNo-1, each with its own nav
	/// agent, hoof sound and splash pair. AnimalNo is set to WiLoop before every helper call
	/// because those helpers index by AnimalNo. Unlike the rhino, the dying, fade-out and fade-in
	/// steps run whenever WildeBeastOn is set, even for animals beyond AnimalActiveDistance.
	/// </summary>
	public virtual void WildeBeastUpdate()
	{
	WiLoop = 0;
	while (WiLoop < WildeBeastOnNo)
	{
	AnimalDistance = Vector3.Distance(WildeBeast[WiLoop].position, AssassinKillTransform.position);
	if (AnimalDistance < AnimalActiveDistance && WildeBeastOn == true)
	{
     	if (WildeBeastDead[WiLoop] == false && WildeBeastDying[WiLoop] == false && WildeBeastFadeDead[WiLoop] >= 1)
     	{
     	 if (AnimalDistance < 62)
{
     	 if (HighestVersion == true) WildeBeastShadowRealObj[WiLoop].SetActiveRecursively(true); else WildeBeastShadowObj[WiLoop].active = true;
     	 if (WildeBeastShadowRealObj[WiLoop].active == true) WildeBeastShadowTrans[WiLoop].GetChild(0).gameObject.layer = 14;
}
     	 if (WildeBeastRun[WiLoop] == false)
     	 	{ 
			 if (WildeBeastIdleCount[WiLoop] > 100)
			 {
			  rndNo = Random.Range(0, 800);
			  if (rndNo == 75)
				 {
			      if (WildeBeastIdle[WiLoop] == true)
			      	{
			       	 WildeBeastAnimation[WiLoop].CrossFade("WildeBeastWalk");
					 WildeBeastIdle[WiLoop] = false;
					 WildeBeastRun[WiLoop] = false;
				     WildeBeastWalk[WiLoop] = true;
				     WildeBeastIdleCount[WiLoop] = 0;
				     // AnimalNo must equal WiLoop here, or WildeBeastNewDest would retarget a
				     // different wildebeest.
				     AnimalNo = WiLoop;
				     WildeBeastNewDest();
				     WildeBeastNavAgent[WiLoop].speed = WildeBeastWalkSpeed;
				     WildeBeastNavAgent[WiLoop].Resume();
			      	}
			      	else
			      	{
			       	 WildeBeastAnimation[WiLoop].CrossFade("WildeBeastIdle");
			       	 WildeBeastWalk[WiLoop] = false;
				     WildeBeastIdle[WiLoop] = true;
				     WildeBeastIdleCount[WiLoop] = 0;
				     WildeBeastNavAgent[WiLoop].Stop();
			      	}
				 }
			 }
			 else WildeBeastIdleCount[WiLoop] += 1;
     	 	}
     	 if (AnimalDistance < WildeBeastAttackDist[WiLoop] && WildeBeastRun[WiLoop] == false) 
     	 {
     	  if (AssassinOverallSpeed >= 1.23f || AnimalDistance < 4)
     	  {
		  AnimalNo = WiLoop;
		  WildeBeastMakeRun();
     	  }
     	 }
	    if (AnimalDistance > AnimalSettleDistance && WildeBeastRun[WiLoop] == true)
	    {
	     WildeBeastAnimation[WiLoop].CrossFade("WildeBeastWalk");
		 WildeBeastRun[WiLoop] = false;
	     WildeBeastIdle[WiLoop] = false;
	     WildeBeastWalk[WiLoop] = true;
	     WildeBeastHoofSound[WiLoop].Stop();
	     WildeBeastNavAgent[WiLoop].speed = WildeBeastWalkSpeed;      	 
	    }
     	 
     	 if (WildeBeastWalk[WiLoop] == true || WildeBeastRun[WiLoop] == true)
     	 {
		// Divides by 6 instead of the rhino's 5, so at 12 units per second the run clip plays at
		// 2x.
		WildeBeastAnimation[WiLoop]["WildeBeastRun"].speed = (WildeBeastNavAgent[WiLoop].velocity.magnitude)/6;
		if (WildeBeastNavAgent[WiLoop].remainingDistance < 12) 
		{
		AnimalNo = WiLoop;
		WildeBeastNewDest();
		}
		if (Physics.Raycast (WildeBeast[WiLoop].position,-Vector3.up, out RayHitSomething, 10))
			{
	    	if (RayHitSomething.collider.tag == "Water") 
	    		{
	    		if (WildeBeastIdle[WiLoop] == false)
	    		{
	    		if (WildeBeastWaterSplashStanding[WiLoop].active == false) WildeBeastWaterSplashStanding[WiLoop].SetActiveRecursively(true);
	    		if (WildeBeastRun[WiLoop] == true)
		    		{
					if (WildeBeastWaterSplashMove[WiLoop].active == false)WildeBeastWaterSplashMove[WiLoop].SetActiveRecursively(true);
					float moveSplashHeight = (WildeBeast[WiLoop].position.y - RayHitSomething.distance) + 0.01f;
					Vector3 moveSplashPos = WildeBeastSplashMoveTransform[WiLoop].position;
					moveSplashPos.y = moveSplashHeight;
					WildeBeastSplashMoveTransform[WiLoop].position = moveSplashPos;
		    		}
					float standSplashHeight = (WildeBeast[WiLoop].position.y - RayHitSomething.distance) + 0.01f;
					var standSplashPos = WildeBeastSplashStandTransform[WiLoop].position;
					standSplashPos.y = standSplashHeight;
					WildeBeastSplashStandTransform[WiLoop].position = standSplashPos;
	    		}
	    		else
	    		{
	    		if (WildeBeastWaterSplashMove[WiLoop].active == true) WildeBeastWaterSplashMove[WiLoop].SetActiveRecursively(false);
	    		if (WildeBeastWaterSplashStanding[WiLoop].active == false) WildeBeastWaterSplashStanding[WiLoop].SetActiveRecursively(true);
				float idleSplashHeight = (WildeBeast[WiLoop].position.y - RayHitSomething.distance) + 0.01f;
				var idleSplashPos = WildeBeastSplashStandTransform[WiLoop].position;
				idleSplashPos.y = idleSplashHeight;
				WildeBeastSplashStandTransform[WiLoop].position = idleSplashPos;	    			
	    		}
	    		}
	    		else
	    		{
	    		if (WildeBeastWaterSplashMove[WiLoop].active == true) WildeBeastWaterSplashMove[WiLoop].SetActiveRecursively(false);
	    		if (WildeBeastWaterSplashStanding[WiLoop].active == true) WildeBeastWaterSplashStanding[WiLoop].SetActiveRecursively(false);
	    		}
			}
     	 }
     	}
	}
     	else
     	{
        // Out of range or with WildeBeastOn off, hides only this animal's shadow and skips its
        // behaviour for this call.
        if (HighestVersion == true) WildeBeastShadowRealObj[WiLoop].SetActiveRecursively(false); else WildeBeastShadowObj[WiLoop].active = false;
     	}
    if (WildeBeastOn == true)
    {
    	if (WildeBeastDead[WiLoop] == false && WildeBeastDying[WiLoop] == true && WildeBeastAnimation[WiLoop].isPlaying == false)
       	{
       	 WildeBeastDead[WiLoop] = true;
     	 WildeBeastDying[WiLoop] = false;
     	 WildeBeastShadowObj[WiLoop].active = false;
     	 WildeBeastShadowRealObj[WiLoop].SetActiveRecursively(false);
     	 WildeBeastRenderer[WiLoop].material = FadeWildeBeastMaterial[WiLoop];
     	 WildeBeastFadeDead[WiLoop] = 1;
     	 float deadAlpha = WildeBeastFadeDead[WiLoop];
     	 var deadColor = FadeWildeBeastMaterial[WiLoop].color;
     	 deadColor.a = deadAlpha;
     	 FadeWildeBeastMaterial[WiLoop].color = deadColor;
       	}
    	if (WildeBeastDead[WiLoop] == true && WildeBeastRenderer[WiLoop].enabled == true)
       	{
     	 if (WildeBeastFadeDead[WiLoop] > 0) WildeBeastFadeDead[WiLoop] -= 0.01f;
     	 float fadeOutAlpha = WildeBeastFadeDead[WiLoop];
     	 var fadeOutColor = FadeWildeBeastMaterial[WiLoop].color;
     	 fadeOutColor.a = fadeOutAlpha;
     	 FadeWildeBeastMaterial[WiLoop].color = fadeOutColor;
     	 // With AnimalNo set to this animal, WildeBeastActivate respawns it at least 65 units from
     	 // the player with FadeDead reset to 1.
     	 if (FadeWildeBeastMaterial[WiLoop].color.a <= 0) 
     	 {
     	 AnimalNo = WiLoop;
     	 WildeBeastActivate();
     	 }
    	}
     	if (WildeBeastDead[WiLoop] == false && WildeBeastDying[WiLoop] == false && WildeBeastFadeDead[WiLoop] < 1)
      	{
       	 if (WildeBeastFadeDead[WiLoop] < 1) WildeBeastFadeDead[WiLoop] += 0.05f;
       	 float fadeInAlpha = WildeBeastFadeDead[WiLoop];
     	 var fadeInColor = FadeWildeBeastMaterial[WiLoop].color;
     	 fadeInColor.a = fadeInAlpha;
     	 FadeWildeBeastMaterial[WiLoop].color = fadeInColor;
     	 if (FadeWildeBeastMaterial[WiLoop].color.a >= 1) WildeBeastRenderer[WiLoop].material = WildeBeastMaterial;
     	}
    }
     // Moves on to the next wildebeest; AnimalNo is left at whatever index the helpers last used.
     WiLoop = WiLoop + 1;
	}
	}
	
	/// <summary>
	/// Makes wildebeest AnimalNo flee. Its cry from WildeBeestDieSound and its hoof loop start even
	/// if it is already running, and an early return then skips re-triggering. Otherwise it
	/// crossfades to the run clip over 2 seconds, draws a new attack distance in 8 to 35, picks a
	/// new destination and switches to run speed.
	/// </summary>
	public virtual void WildeBeastMakeRun()
	{
	 if (WildeBeestDieSound[AnimalNo].isPlaying == false) WildeBeestDieSound[AnimalNo].Play();
     if (WildeBeastHoofSound[AnimalNo].isPlaying == false) WildeBeastHoofSound[AnimalNo].Play();

	 if (WildeBeastRun[AnimalNo] == true) return;
     WildeBeastAnimation[AnimalNo].CrossFade("WildeBeastRun", 2);
     WildeBeastAttackDist[AnimalNo] = Random.Range(8f, 35f);
	 WildeBeastRun[AnimalNo] = true;
     WildeBeastIdle[AnimalNo] = false;
	 WildeBeastWalk[AnimalNo] = false;
     WildeBeastNewDest();
     WildeBeastNavAgent[AnimalNo].speed = WildeBeastRunSpeed;
     WildeBeastNavAgent[AnimalNo].Resume();
	}
	
	/// <summary>
	/// Works like RhinoNewDest per animal, reading and writing index AnimalNo; the same 10-unit
	/// retry rule applies, and each wildebeest keeps its own destination slot.
	/// </summary>
	public virtual void WildeBeastNewDest ()
	{
      WildeBeastNavDestination[AnimalNo] = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;
      while (Vector3.Distance(WildeBeastNavDestination[AnimalNo], WildeBeast[AnimalNo].position) < 10)
      {
      WildeBeastNavDestination[AnimalNo] = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;
      }
      WildeBeastNavAgent[AnimalNo].destination = WildeBeastNavDestination[AnimalNo];
	}
	
	/// <summary>
	/// Moves wildebeest AnimalNo between random spawn points until one is 65 or more units from the
	/// player transform. Nothing stops two wildebeest from drawing the same point, apart from the
	/// one-unit jitter added afterwards.
	/// </summary>
	public virtual void WildeBeastNewSpawn ()
	{
	  WildeBeast[AnimalNo].position = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;
	  while (Vector3.Distance(AssassinKillTransform.position, WildeBeast[AnimalNo].position) < 65)
	  {
	  WildeBeast[AnimalNo].position = SafariSpawnTransform[Random.Range(0, SafariSpawnMax)].position;
	  }
	}
	
	/// <summary>
	/// Resets and respawns wildebeest AnimalNo like RhinoActivate but without a loop, so the caller
	/// must set AnimalNo first.
	/// </summary>
	public virtual void WildeBeastActivate ()
	{
	if (WildeBeastOn == true)
	{
		WildeBeastHitCount[AnimalNo]=0;
		WildeBeastWalk[AnimalNo] = false;
	    WildeBeastRun[AnimalNo] = false;
	    WildeBeastIdle[AnimalNo] = false;
	    WildeBeastAttack[AnimalNo] = false;
	    WildeBeastDying[AnimalNo] = false;
	    WildeBeastDead[AnimalNo] = false;
	    WildeBeastFadeDead[AnimalNo] = 1;
	    WildeBeastRenderer[AnimalNo].material = WildeBeastMaterial;
	    WildeBeastShadowObj[AnimalNo].active=false;
	    WildeBeastAttackDist[AnimalNo] = Random.Range(8f, 35f);
        WildeBeastAnimation[AnimalNo].Stop();
	    WildeBeastObj[AnimalNo].active = true;
	    WildeBeastColObj[AnimalNo].active = true;
		WildeBeastBodyObj[AnimalNo].active = true;
	    WildeBeastRenderer[AnimalNo].enabled = true;
	    if (HighestVersion == true) WildeBeastShadowRealObj[AnimalNo].active = true; else WildeBeastShadowObj[AnimalNo].active = true;
	    if (WildeBeastShadowRealObj[AnimalNo].active == true) WildeBeastShadowTrans[AnimalNo].GetChild(0).gameObject.layer = 14;
	    WildeBeastIdleCount[AnimalNo] = 0;
		WildeBeastAnimation[AnimalNo].Play("WildeBeastWalk");
		WildeBeastWalk[AnimalNo] = true;
		WildeBeastNewSpawn();
		Vector3 pos = WildeBeast[AnimalNo].position;
		pos.x = pos.x + Random.Range(-1f, 1f);
		WildeBeast[AnimalNo].position = pos;
		pos = WildeBeast[AnimalNo].position;
		pos.z = pos.z + Random.Range(-1f, 1f);
		WildeBeast[AnimalNo].position = pos;
		WildeBeastNavAgent[AnimalNo].enabled = true;
		WildeBeastNavAgent[AnimalNo].Resume();
		WildeBeastNewDest();
		WildeBeastNavAgent[AnimalNo].speed = WildeBeastWalkSpeed;
		angles = WildeBeast[AnimalNo].eulerAngles;
		x = angles.y;
		y = angles.x;
		rndNo = Random.Range (0f, 360f);
		x += rndNo;
		rotation = Quaternion.Euler(y, x, 0);
		WildeBeast[AnimalNo].rotation = rotation;
	}
	}
	
	/// <summary>
	/// Handles a kill for wildebeest AnimalNo, so the caller must set AnimalNo to the animal that
	/// was hit. It increments and saves award counter 2, lowers the wildebeest quest count to no
	/// less than zero and grants 1.5 XP, less than the 2 given for the elephant or rhino.
	/// </summary>
	public virtual void WildeBeastDie ()
	{
	 GetAwardsData[2] += 1;	
	 PlayerPrefs.SetInt("AwardsDataAmount2", GetAwardsData[2]);
     WildeBeastAnimation[AnimalNo].CrossFade("WildeBeastDie");
     WildeBeastDying[AnimalNo] = true;
     WildeBeastHoofSound[AnimalNo].Stop();
     if (WildeBeestDieSound[AnimalNo].isPlaying == false) WildeBeestDieSound[AnimalNo].Play();
     WildeBeastColObj[AnimalNo].active = false;
     WildeBeastNavAgent[AnimalNo].Stop(true);
     if (QuestWildeBeestNo > 0) QuestWildeBeestNo -= 1;
	 QuestEndCheck();
	 BulletHitSomething = true;
	 XpAddValue = 1.5f;
	 XpAddon();
	}

}
