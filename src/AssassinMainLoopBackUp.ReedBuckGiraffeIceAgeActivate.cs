/*
 * Resets, steers and respawns single animals for two areas: a safari pair (reedbuck and giraffe)
 * moved by navigation agents, and four ice-age animals placed straight onto the terrain. Each
 * Activate method clears one animal's state flags, re-enables its objects and shadow, and gives it
 * a small random position offset and a random heading; the ice-age versions also start it walking
 * and drop it onto the ground below. GiraffeUpdate drives the giraffe on each call: idle and walk
 * switches, fleeing through GiraffeMakeRun when the player is close, water splashes, and after
 * death a fade-out that ends in GiraffeActivate followed by GiraffeNewSpawn.
 */
using UnityEngine;

public partial class AssassinMainLoopBackUp : MonoBehaviour
{
/// <summary>
/// Switches the reedbuck to fleeing. The sound check comes before the early return, so a call while
/// it is already running still restarts the sound once it has finished, but the rest happens only
/// once per flight.
/// </summary>
public virtual void  ReedBuckMakeRun (){
 
  if (!ReedBuckDieSound.isPlaying) ReedBuckDieSound.Play();
  if (ReedBuckRun [ 0 ]) return;
  ReedBuckAnimation [ 0 ].CrossFade("ReedBuckRun");
  // Rolls the next trigger distance for this run; the integer overload of Range excludes the upper
  // bound, so the result is 5 to 34.
  ReedBuckAttackDist [ 0 ] =UnityEngine.Random.Range( 5, 35) ;
  ReedBuckRun [ 0 ] =true;
  ReedBuckIdle [ 0 ] =false;
  ReedBuckWalk [ 0 ] =false;
  // The destination is picked before the speed change and Resume, so the agent restarts toward the
  // new point rather than an old one.
  ReedBuckNewDest();
  ReedBuckNavAgent.speed = ReedBuckRunSpeed;
  ReedBuckNavAgent.Resume();
return;
}
/// <summary>
/// Chooses a random safari spawn point as the next navigation target, rejecting any point closer
/// than 10 units to the reedbuck. The loop only ends if at least one spawn point lies 10 or more
/// units away.
/// </summary>
public virtual void  ReedBuckNewDest (){
 
  // Range(0, SafariSpawnMax) yields indices 0 to SafariSpawnMax-1, so SafariSpawnMax must not
  // exceed the length of SafariSpawnTransform.
  ReedBuckNavDestination = SafariSpawnTransform[UnityEngine.Random.Range( 0, SafariSpawnMax) ].position;
  while(UnityEngine.Vector3.Distance(ReedBuckNavDestination, ReedBuck [ 0 ].position)<10) ReedBuckNavDestination = SafariSpawnTransform[UnityEngine.Random.Range( 0, SafariSpawnMax) ].position;
  ReedBuckNavAgent.destination = ReedBuckNavDestination;
return;
}
/// <summary>
/// Moves the reedbuck to a random safari spawn point at least 55 units from AssassinKillTransform,
/// redrawing until one qualifies. If every point is nearer than 55, the loop does not end.
/// </summary>
public virtual void  ReedBuckNewSpawn (){
 
  ReedBuck [ 0 ].position = SafariSpawnTransform[UnityEngine.Random.Range( 0, SafariSpawnMax) ].position;
  while(UnityEngine.Vector3.Distance(AssassinKillTransform.position, ReedBuck [ 0 ].position)<55) ReedBuck [ 0 ].position = SafariSpawnTransform[UnityEngine.Random.Range( 0, SafariSpawnMax) ].position;
return;
}
/// <summary>
/// Resets the reedbuck to a standing idle state when ReedBuckOn is set; the loop covers only index
/// 0. The shadow object is switched off first and then switched back on below in the branch that
/// HighestVersion selects.
/// </summary>
public virtual void  ReedBuckActivate (){
 
  if (ReedBuckOn) {
    for(int i = 0; i < ( 1); i += 1) {
      ReedBuckHitCount [ i ] =0;
      ReedBuckWalk [ i ] =false;
      ReedBuckRun [ i ] =false;
      ReedBuckIdle [ i ] =false;
      ReedBuckAttack [ i ] =false;
      ReedBuckDying [ i ] =false;
      ReedBuckDead [ i ] =false;
      ReedBuckFadeDead [ i ] =1;
      ReedBuckRenderer [ i ].material = ReedBuckMaterial;
      ReedBuckShadowObj [ i ].active = false;
      ReedBuckAttackDist [ i ] =UnityEngine.Random.Range( 5, 35) ;
      ReedBuckAnimation [ i ].Stop();
      ReedBuckObj [ i ].active = true;
      ReedBuckColObj [ i ].active = true;
      ReedBuckBodyObj [ i ].active = true;
      ReedBuckRenderer [ i ].enabled = true;
      // HighestVersion chooses between the real shadow object and the plain shadow object; only
      // one of the two is switched on here.
      if (HighestVersion) ReedBuckShadowRealObj [ i ].active = true; else ReedBuckShadowObj [ i ].active = true;
      // Whenever the real shadow ends up active, its transform's first child is moved to layer 14.
      if(ReedBuckShadowRealObj [ i ].active) ReedBuckShadowTrans [ i ].GetChild( 0).gameObject.layer=14;
      ReedBuckIdleCount [ i ] =0;
      ReedBuckAnimation [ i ].Play("ReedBuckIdle");
      ReedBuckIdle [ i ] =true;
      ReedBuckNavAgent.enabled = true;
      // A destination is set even though the agent is then stopped, so a later Resume in
      // ReedBuckMakeRun has a target to head for.
      ReedBuckNewDest();
      ReedBuckNavAgent.Stop(false);
      // Jitters the position by up to one unit on x and on z, each applied in a separate
      // read-modify-write of the position.
      UnityEngine.Vector3 pos = ReedBuck [ i ].position;
      pos.x = pos.x +UnityEngine.Random.Range( -1f, 1f) ;
      ReedBuck [ i ].position = pos;
      pos = ReedBuck [ i ].position;
      pos.z = pos.z +UnityEngine.Random.Range( -1f, 1f) ;
      ReedBuck [ i ].position = pos;
      // Keeps the current pitch, adds a random 0 to 360 degree yaw and drops any roll; for
      // example, a yaw of 30 plus a roll of 100 gives a yaw of 130. This writes to the shared
      // angles, x, y and rotation fields.
      angles =ReedBuck [ i ].eulerAngles;
      x = angles.y;
      y = angles.x;
      rndNo =UnityEngine.Random.Range( 0f, 360f) ;
      x = x + rndNo;
      rotation = UnityEngine.Quaternion.Euler(y,x,0);
      ReedBuck [ i ].rotation = rotation;
    }
  }
return;
}
/// <summary>
/// Runs the giraffe's behaviour for one call. The animal is active only while it is nearer than
/// AnimalActiveDistance to AssassinKillTransform and GiraffeOn is set; otherwise its shadow is
/// hidden.
/// </summary>
public virtual void  GiraffeUpdate (){
 
  AnimalDistance = UnityEngine.Vector3.Distance(Giraffe [ 0 ].position, AssassinKillTransform.position);
  if (!(AnimalDistance >= AnimalActiveDistance) && GiraffeOn) {
    GfLoop = 0;
    UnityEngine.Vector3 splashPos;
    UnityEngine.Color fadeColor;
    // Movement, fleeing and splashes happen only while the giraffe is alive, not dying and fully
    // faded in, with a fade value of 1 or more.
    if (!GiraffeDead [ GfLoop ] && !GiraffeDying [ GfLoop ] && !(GiraffeFadeDead [ GfLoop ] < 1)) {
      // Shadows are switched on only within 62 units, even inside the wider active range.
      if (!(AnimalDistance >= 62)) {
        if (HighestVersion) GiraffeShadowRealObj [ GfLoop ].SetActiveRecursively(true); else GiraffeShadowObj [ GfLoop ].active = true;
        if(GiraffeShadowRealObj [ GfLoop ].active) GiraffeShadowTrans [ GfLoop ].GetChild( 0).gameObject.layer=14;
      }
      // The else belongs to the idle-count test. While not running, the count rises until it
      // passes 100; after that, each call has a 1 in 800 chance (a roll of 75) to toggle between
      // idle and walking. Any other roll leaves the count where it is.
      if (!GiraffeRun [ GfLoop ]) if (GiraffeIdleCount [ GfLoop ] > 100) {
        rndNo =UnityEngine.Random.Range( 0, 800) ;
        // The else belongs to the idle test: an idle giraffe starts walking to a new destination,
        // and a walking one stops and goes idle. Both paths reset the count to 0.
        if (rndNo == 75) if (GiraffeIdle [ GfLoop ]) {
          GiraffeAnimation [ GfLoop ].CrossFade("GiraffeWalk");
          GiraffeIdle [ GfLoop ] =false;
          GiraffeRun [ GfLoop ] =false;
          GiraffeWalk [ GfLoop ] =true;
          GiraffeIdleCount [ GfLoop ] =0;
          GiraffeNewDest();
          GiraffeNavAgent.speed = GiraffeWalkSpeed;
          GiraffeNavAgent.Resume();
        } else {
          GiraffeAnimation [ GfLoop ].CrossFade("GiraffeIdle");
          GiraffeWalk [ GfLoop ] =false;
          GiraffeIdle [ GfLoop ] =true;
          GiraffeIdleCount [ GfLoop ] =0;
          GiraffeNavAgent.Stop(false);
        }
      } else GiraffeIdleCount [ GfLoop ] ++;
      // The giraffe flees when the player is nearer than its trigger distance. Within 4 units,
      // this happens only if AssassinOverallSpeed is at least 1.23, so a slow approach inside 4
      // units does not startle it.
      if (!(AnimalDistance >= GiraffeAttackDist [ GfLoop ]) && !GiraffeRun [ GfLoop ]) if ((AssassinOverallSpeed >= 1.23f || (AnimalDistance >= 4))) GiraffeMakeRun();
      // Once the player is farther than AnimalSettleDistance, a running giraffe drops to walking
      // speed. The agent keeps its current destination, so no Resume is needed.
      if (!(AnimalDistance <= AnimalSettleDistance) && GiraffeRun [ GfLoop ]) {
        GiraffeAnimation [ GfLoop ].CrossFade("GiraffeWalk");
        GiraffeRun [ GfLoop ] =false;
        GiraffeIdle [ GfLoop ] =false;
        GiraffeWalk [ GfLoop ] =true;
        GiraffeNavAgent.speed = GiraffeWalkSpeed;
      }
      if ((GiraffeWalk [ GfLoop ] || GiraffeRun [ GfLoop ])) {
        // The run clip's speed follows agent speed; for example, a velocity of 10 gives a playback
        // speed of 2, and a stopped agent gives 0.
        GiraffeAnimation [ GfLoop ]["GiraffeRun"].speed = GiraffeNavAgent.velocity.magnitude / 5;
        // Picks a fresh destination when fewer than 3 units remain, so a moving giraffe never
        // settles at a point.
        if (!(GiraffeNavAgent.remainingDistance >= 3)) GiraffeNewDest();
        // The two trailing elses bind inward. First comes water while not idle, then water while
        // idle, and last ground that is not water, which hides both splashes. If the 10-unit
        // downward ray misses, the splash objects are left as they are.
        if ((UnityEngine.Physics.Raycast(Giraffe [ GfLoop ].position, -UnityEngine.Vector3.up, out RayHitSomething, 10))) if (RayHitSomething.collider.tag == "Water") if (!GiraffeIdle [ GfLoop ]) {
          if (!GiraffeWaterSplashStanding.active) GiraffeWaterSplashStanding.SetActiveRecursively(true);
          if (GiraffeRun [ GfLoop ]) {
            if (!GiraffeWaterSplashMove.active) GiraffeWaterSplashMove.SetActiveRecursively(true);
            splashPos = GiraffeSplashMoveTransform.position;
            // The splash is placed 0.01 above the hit point: the giraffe's height minus the ray
            // distance. For example, a height of 5 and a distance of 1.2 put it at 3.81.
            splashPos.y = Giraffe [ GfLoop ].position.y -RayHitSomething.distance + 0.01f;
            GiraffeSplashMoveTransform.position = splashPos;
          }
          splashPos = GiraffeSplashStandTransform.position;
          splashPos.y = Giraffe [ GfLoop ].position.y -RayHitSomething.distance + 0.01f;
          GiraffeSplashStandTransform.position = splashPos;
        } else {
          if (GiraffeWaterSplashMove.active) GiraffeWaterSplashMove.SetActiveRecursively(false);
          if (!GiraffeWaterSplashStanding.active) GiraffeWaterSplashStanding.SetActiveRecursively(true);
          splashPos = GiraffeSplashStandTransform.position;
          splashPos.y = Giraffe [ GfLoop ].position.y -RayHitSomething.distance + 0.01f;
          GiraffeSplashStandTransform.position = splashPos;
        } else {
          if (GiraffeWaterSplashMove.active) GiraffeWaterSplashMove.SetActiveRecursively(false);
          if (GiraffeWaterSplashStanding.active) GiraffeWaterSplashStanding.SetActiveRecursively(false);
        }
      }
    }
    // Turns a dying giraffe into a dead one when its death animation has finished playing. It
    // hides both shadows and swaps in the fade material at full alpha, so that the fade-out can
    // start on the next call.
    if (!GiraffeDead [ GfLoop ] && GiraffeDying [ GfLoop ] && !GiraffeAnimation [ GfLoop ].isPlaying) {
      GiraffeDead [ GfLoop ] =true;
      GiraffeDying [ GfLoop ] =false;
      GiraffeShadowObj [ GfLoop ].active = false;
      GiraffeShadowRealObj [ GfLoop ].SetActiveRecursively(false);
      GiraffeRenderer [ GfLoop ].material = FadeGiraffeMaterial [ GfLoop ];
      GiraffeFadeDead [ GfLoop ] =1;
      fadeColor = FadeGiraffeMaterial [ GfLoop ].color;
      fadeColor.a = GiraffeFadeDead [ GfLoop ];
      FadeGiraffeMaterial [ GfLoop ].color = fadeColor;
    }
    // Fades a dead, visible giraffe by 0.01 alpha per call, so about 100 calls take it from 1 to
    // 0. At 0 or below it is reset by GiraffeActivate and then moved by GiraffeNewSpawn; this
    // order matters because the respawn test uses the position that is current after activation.
    if (GiraffeDead [ GfLoop ] && GiraffeRenderer [ GfLoop ].enabled) {
      if (!(GiraffeFadeDead [ GfLoop ] <= 0)) GiraffeFadeDead [ GfLoop ] -= 0.01f;
      fadeColor = FadeGiraffeMaterial [ GfLoop ].color;
      fadeColor.a = GiraffeFadeDead [ GfLoop ];
      FadeGiraffeMaterial [ GfLoop ].color = fadeColor;
      if (!(FadeGiraffeMaterial [ GfLoop ].color.a > 0)) {
        GiraffeActivate();
        GiraffeNewSpawn();
      }
    }
    // Fades a live giraffe back in by 0.05 per call while its fade value is below 1, which is
    // about 20 calls from 0. When alpha reaches 1, the opaque GiraffeMaterial replaces the fade
    // material.
    if (!GiraffeDead [ GfLoop ] && !GiraffeDying [ GfLoop ] && !(GiraffeFadeDead [ GfLoop ] >= 1)) {
      if (!(GiraffeFadeDead [ GfLoop ] >= 1)) GiraffeFadeDead [ GfLoop ] += 0.05f;
      fadeColor = FadeGiraffeMaterial [ GfLoop ].color;
      fadeColor.a = GiraffeFadeDead [ GfLoop ];
      FadeGiraffeMaterial [ GfLoop ].color = fadeColor;
      if (!(FadeGiraffeMaterial [ GfLoop ].color.a < 1)) GiraffeRenderer [ GfLoop ].material = GiraffeMaterial;
    }
  } else if (HighestVersion) GiraffeShadowRealObj [ 0 ].SetActiveRecursively(false); else GiraffeShadowObj [ 0 ].active = false;
return;
}
/// <summary>
/// Same flee logic as ReedBuckMakeRun: the sound may restart on every call, but the state change,
/// the new trigger distance of 5 to 34, the new destination and the run speed are applied only when
/// the giraffe is not already running.
/// </summary>
public virtual void  GiraffeMakeRun (){
 
  if (!GiraffeDieSound.isPlaying) GiraffeDieSound.Play();
  if (GiraffeRun [ 0 ]) return;
  GiraffeAnimation [ 0 ].CrossFade("GiraffeRun");
  GiraffeAttackDist [ 0 ] =UnityEngine.Random.Range( 5, 35) ;
  GiraffeRun [ 0 ] =true;
  GiraffeIdle [ 0 ] =false;
  GiraffeWalk [ 0 ] =false;
  GiraffeNewDest();
  GiraffeNavAgent.speed = GiraffeRunSpeed;
  GiraffeNavAgent.Resume();
return;
}
/// <summary>
/// Chooses a safari spawn point at least 10 units from the giraffe as its navigation target. The
/// loop needs at least one such point to exist in order to finish.
/// </summary>
public virtual void  GiraffeNewDest (){
 
  GiraffeNavDestination = SafariSpawnTransform[UnityEngine.Random.Range( 0, SafariSpawnMax) ].position;
  while(UnityEngine.Vector3.Distance(GiraffeNavDestination, Giraffe [ 0 ].position)<10) GiraffeNavDestination = SafariSpawnTransform[UnityEngine.Random.Range( 0, SafariSpawnMax) ].position;
  GiraffeNavAgent.destination = GiraffeNavDestination;
return;
}
/// <summary>
/// Respawns the giraffe at a safari spawn point at least 55 units from AssassinKillTransform. The
/// loop keeps drawing until one qualifies.
/// </summary>
public virtual void  GiraffeNewSpawn (){
 
  Giraffe [ 0 ].position = SafariSpawnTransform[UnityEngine.Random.Range( 0, SafariSpawnMax) ].position;
  while(UnityEngine.Vector3.Distance(AssassinKillTransform.position, Giraffe [ 0 ].position)<55) Giraffe [ 0 ].position = SafariSpawnTransform[UnityEngine.Random.Range( 0, SafariSpawnMax) ].position;
return;
}
/// <summary>
/// Giraffe counterpart of ReedBuckActivate. It resets the flags, sets fade to 1 with the opaque
/// material, starts idle with a stopped agent and a preset destination, and applies a jitter of up
/// to 1 unit and a random yaw.
/// </summary>
public virtual void  GiraffeActivate (){
 
  if (GiraffeOn) {
    for(int i = 0; i < ( 1); i += 1) {
      GiraffeHitCount [ i ] =0;
      GiraffeWalk [ i ] =false;
      GiraffeRun [ i ] =false;
      GiraffeIdle [ i ] =false;
      GiraffeAttack [ i ] =false;
      GiraffeDying [ i ] =false;
      GiraffeDead [ i ] =false;
      GiraffeFadeDead [ i ] =1;
      GiraffeRenderer [ i ].material = GiraffeMaterial;
      GiraffeShadowObj [ i ].active = false;
      GiraffeAttackDist [ i ] =UnityEngine.Random.Range( 5, 35) ;
      GiraffeAnimation [ i ].Stop();
      GiraffeObj [ i ].active = true;
      GiraffeColObj [ i ].active = true;
      GiraffeBodyObj [ i ].active = true;
      GiraffeRenderer [ i ].enabled = true;
      if (HighestVersion) GiraffeShadowRealObj [ i ].active = true; else GiraffeShadowObj [ i ].active = true;
      if(GiraffeShadowRealObj [ i ].active) GiraffeShadowTrans [ i ].GetChild( 0).gameObject.layer=14;
      GiraffeIdleCount [ i ] =0;
      GiraffeAnimation [ i ].Play("GiraffeIdle");
      GiraffeIdle [ i ] =true;
      GiraffeNavAgent.enabled = true;
      GiraffeNewDest();
      GiraffeNavAgent.Stop(false);
      UnityEngine.Vector3 pos = Giraffe [ i ].position;
      pos.x = pos.x +UnityEngine.Random.Range( -1f, 1f) ;
      Giraffe [ i ].position = pos;
      pos = Giraffe [ i ].position;
      pos.z = pos.z +UnityEngine.Random.Range( -1f, 1f) ;
      Giraffe [ i ].position = pos;
      angles =Giraffe [ i ].eulerAngles;
      x = angles.y;
      y = angles.x;
      rndNo =UnityEngine.Random.Range( 0f, 360f) ;
      x = x + rndNo;
      rotation = UnityEngine.Quaternion.Euler(y,x,0);
      Giraffe [ i ].rotation = rotation;
    }
  }
return;
}
/// <summary>
/// Places and resets the mammoth when MammothOn is set; otherwise it only sets MammothDead[0]. Its
/// objects and both shadows are switched off and then back on, and it starts walking from a random
/// ice-age spawn point. The angles, x, y and rotation here are locals, so the shared fields are
/// left unchanged.
/// </summary>
public virtual void  MammothActivate (){
 
  if (MammothOn) {
    for(int i = 0; i < ( 1); i += 1) {
      MammothHitCount [ i ] =0;
      MammothWalk [ i ] =false;
      MammothRun [ i ] =false;
      MammothIdle [ i ] =false;
      MammothWalkLook [ i ] =false;
      MammothRunLeap [ i ] =false;
      MammothAttack [ i ] =false;
      MammothHurt [ i ] =false;
      MammothDying [ i ] =false;
      MammothDead [ i ] =false;
      MammothFadeDead [ i ] =1;
      MammothRenderer [ i ].material = MammothMaterial;
      MammothObj [ i ].active = false;
      MammothColObj [ i ].active = false;
      MammothBodyObj [ i ].active = false;
      MammothShadowObj [ i ].active = false;
      MammothShadowRealObj [ i ].active = false;
      // The trigger distance is an integer from 5 to 14, since the upper bound is excluded.
      MammothAttackDist [ i ] =UnityEngine.Random.Range( 5, 15) ;
      MammothAnimation [ i ].Stop();
      MammothObj [ i ].active = true;
      MammothColObj [ i ].active = true;
      MammothBodyObj [ i ].active = true;
      MammothRenderer [ i ].enabled = true;
      if (HighestVersion) MammothShadowRealObj [ i ].active = true; else MammothShadowObj [ i ].active = true;
      if(MammothShadowRealObj [ i ].active) MammothShadowTrans [ i ].GetChild( 0).gameObject.layer=14;
      MammothFrameSpeed [ i ] =1;
      MammothIdleCount [ i ] =0;
      MammothSpeed [ i ] = MammothWalkSpeed;
      MammothChooseLeft [ i ] =0;
      MammothAnimation [ i ].Play("MammothWalk");
      MammothWalk [ i ] =true;
      // Picks an ice-age spawn index from 0 to IceAgeSpawnMax-1, then offsets the position by up
      // to 6 units on x and on z. No distance check against the player is made here.
      rndIntNo =UnityEngine.Random.Range( 0, IceAgeSpawnMax) ;
      Mammoth [ i ].position = IceAgeSpawnTransform[rndIntNo].position;
      UnityEngine.Vector3 pos = Mammoth [ i ].position;
      pos.x = pos.x +UnityEngine.Random.Range( -6f, 6f) ;
      Mammoth [ i ].position = pos;
      pos = Mammoth [ i ].position;
      pos.z = pos.z +UnityEngine.Random.Range( -6f, 6f) ;
      Mammoth [ i ].position = pos;
      UnityEngine.Vector3 angles =Mammoth [ i ].eulerAngles;
      float x = angles.y;
      float y = angles.x;
      rndNo =UnityEngine.Random.Range( 0f, 360f) ;
      // The random yaw is also stored in MammothDirX, so that the ground alignment below can
      // rebuild a level heading from it.
      MammothDirX [ i ] = rndNo;
      x = x + rndNo;
      UnityEngine.Quaternion rotation = UnityEngine.Quaternion.Euler(y,x,0);
      Mammoth [ i ].rotation = rotation;
      // Casts down up to 20 units against TerrainLayerMask only. If the ray misses, the mammoth
      // keeps its spawn height and heading.
      if ((UnityEngine.Physics.Raycast(Mammoth [ i ].position, -UnityEngine.Vector3.up, out RayHitSomething, 20, TerrainLayerMask))) {
        // Translating by the hit distance minus 2.4 leaves the pivot 2.4 units above the ground.
        // For example, a hit at 5 gives a drop of 2.6, and a hit at 1 gives a rise of 1.4.
        distanceToGround = RayHitSomething.distance - 2.4f;
        Mammoth [ i ].Translate(-UnityEngine.Vector3.up * distanceToGround, UnityEngine.Space.World);
        // GrdTilt rotates world up onto the ground normal. Applying it to a pure yaw of
        // MammothDirX gives a heading that follows the slope.
        GrdTilt = UnityEngine.Quaternion.FromToRotation(UnityEngine.Vector3.up, RayHitSomething.normal);
        TmpTrans.rotation = Mammoth [ i ].rotation;
        Mammoth [ i ].rotation = UnityEngine.Quaternion.Euler(0, MammothDirX [ i ], 0);
        // Slerp blends only part of the way, by deltaTime times GrdSmooth, from the earlier
        // rotation toward the slope-aligned one. For example, 0.02 times 5 gives 0.1, so a single
        // call applies a tenth of the tilt.
        Mammoth [ i ].rotation = UnityEngine.Quaternion.Slerp(TmpTrans.rotation, GrdTilt * Mammoth [ i ].rotation, UnityEngine.Time.deltaTime * GrdSmooth);
      }
    }
  } else MammothDead [ 0 ] = true;
return;
}
/// <summary>
/// Same steps as MammothActivate for the megaloceros, which also clears its charge flag. The
/// differences are a trigger distance of 8 to 19 and a ground clearance of 1.3. It uses the shared
/// angles, x, y and rotation fields.
/// </summary>
public virtual void  MegalocerosActivate (){
 
  if (MegalocerosOn) {
    for(int i = 0; i < ( 1); i += 1) {
      MegalocerosHitCount [ i ] =0;
      MegalocerosWalk [ i ] =false;
      MegalocerosRun [ i ] =false;
      MegalocerosIdle [ i ] =false;
      MegalocerosWalkLook [ i ] =false;
      MegalocerosRunLeap [ i ] =false;
      MegalocerosAttack [ i ] =false;
      MegalocerosHurt [ i ] =false;
      MegalocerosCharge [ i ] =false;
      MegalocerosDying [ i ] =false;
      MegalocerosDead [ i ] =false;
      MegalocerosFadeDead [ i ] =1;
      MegalocerosRenderer [ i ].material = MegalocerosMaterial;
      MegalocerosObj [ i ].active = false;
      MegalocerosColObj [ i ].active = false;
      MegalocerosBodyObj [ i ].active = false;
      MegalocerosShadowObj [ i ].active = false;
      MegalocerosShadowRealObj [ i ].active = false;
      MegalocerosAttackDist [ i ] =UnityEngine.Random.Range( 8, 20) ;
      MegalocerosAnimation [ i ].Stop();
      MegalocerosObj [ i ].active = true;
      MegalocerosColObj [ i ].active = true;
      MegalocerosBodyObj [ i ].active = true;
      MegalocerosRenderer [ i ].enabled = true;
      if (HighestVersion) MegalocerosShadowRealObj [ i ].active = true; else MegalocerosShadowObj [ i ].active = true;
      if(MegalocerosShadowRealObj [ i ].active) MegalocerosShadowTrans [ i ].GetChild( 0).gameObject.layer=14;
      MegalocerosFrameSpeed [ i ] =1;
      MegalocerosIdleCount [ i ] =0;
      MegalocerosSpeed [ i ] = MegalocerosWalkSpeed;
      MegalocerosChooseLeft [ i ] =0;
      MegalocerosAnimation [ i ].Play("MegalocerosWalk");
      MegalocerosWalk [ i ] =true;
      rndIntNo =UnityEngine.Random.Range( 0, IceAgeSpawnMax) ;
      Megaloceros [ i ].position = IceAgeSpawnTransform[rndIntNo].position;
      UnityEngine.Vector3 pos = Megaloceros [ i ].position;
      pos.x = pos.x +UnityEngine.Random.Range( -6f, 6f) ;
      Megaloceros [ i ].position = pos;
      pos = Megaloceros [ i ].position;
      pos.z = pos.z +UnityEngine.Random.Range( -6f, 6f) ;
      Megaloceros [ i ].position = pos;
      angles =Megaloceros [ i ].eulerAngles;
      x = angles.y;
      y = angles.x;
      rndNo =UnityEngine.Random.Range( 0f, 360f) ;
      MegalocerosDirX [ i ] = rndNo;
      x = x + rndNo;
      rotation = UnityEngine.Quaternion.Euler(y,x,0);
      Megaloceros [ i ].rotation = rotation;
      if ((UnityEngine.Physics.Raycast(Megaloceros [ i ].position, -UnityEngine.Vector3.up, out RayHitSomething, 20, TerrainLayerMask))) {
        // Leaves the pivot 1.3 units above the ray's hit point; for example, a hit at 4 gives a
        // drop of 2.7.
        distanceToGround = RayHitSomething.distance - 1.3f;
        Megaloceros [ i ].Translate(-UnityEngine.Vector3.up * distanceToGround, UnityEngine.Space.World);
        GrdTilt = UnityEngine.Quaternion.FromToRotation(UnityEngine.Vector3.up, RayHitSomething.normal);
        TmpTrans.rotation = Megaloceros [ i ].rotation;
        Megaloceros [ i ].rotation = UnityEngine.Quaternion.Euler(0, MegalocerosDirX [ i ], 0);
        Megaloceros [ i ].rotation = UnityEngine.Quaternion.Slerp(TmpTrans.rotation, GrdTilt * Megaloceros [ i ].rotation, UnityEngine.Time.deltaTime * GrdSmooth);
      }
    }
  } else MegalocerosDead [ 0 ] = true;
return;
}
/// <summary>
/// Same steps as MammothActivate for the sabertooth, with a trigger distance of 10 to 34 and a
/// ground clearance of 0.82. It also uses the shared angles, x, y and rotation fields.
/// </summary>
public virtual void  SabertoothActivate (){
 
  if (SabertoothOn) {
    for(int i = 0; i < ( 1); i += 1) {
      SabertoothHitCount [ i ] =0;
      SabertoothWalk [ i ] =false;
      SabertoothRun [ i ] =false;
      SabertoothIdle [ i ] =false;
      SabertoothWalkLook [ i ] =false;
      SabertoothRunLeap [ i ] =false;
      SabertoothAttack [ i ] =false;
      SabertoothHurt [ i ] =false;
      SabertoothDying [ i ] =false;
      SabertoothDead [ i ] =false;
      SabertoothFadeDead [ i ] =1;
      SabertoothRenderer [ i ].material = SabertoothMaterial;
      SabertoothObj [ i ].active = false;
      SabertoothColObj [ i ].active = false;
      SabertoothBodyObj [ i ].active = false;
      SabertoothShadowObj [ i ].active = false;
      SabertoothShadowRealObj [ i ].active = false;
      SabertoothAttackDist [ i ] =UnityEngine.Random.Range( 10, 35) ;
      SabertoothAnimation [ i ].Stop();
      SabertoothObj [ i ].active = true;
      SabertoothColObj [ i ].active = true;
      SabertoothBodyObj [ i ].active = true;
      SabertoothRenderer [ i ].enabled = true;
      if (HighestVersion) SabertoothShadowRealObj [ i ].active = true; else SabertoothShadowObj [ i ].active = true;
      if(SabertoothShadowRealObj [ i ].active) SabertoothShadowTrans [ i ].GetChild( 0).gameObject.layer=14;
      SabertoothFrameSpeed [ i ] =1;
      // The idle count starts at 100 here, where the other animals in this file start at 0.
      SabertoothIdleCount [ i ] =100;
      SabertoothSpeed [ i ] = SabertoothWalkSpeed;
      SabertoothChooseLeft [ i ] =0;
      SabertoothAnimation [ i ].Play("SabertoothWalk");
      SabertoothWalk [ i ] =true;
      rndIntNo =UnityEngine.Random.Range( 0, IceAgeSpawnMax) ;
      Sabertooth [ i ].position = IceAgeSpawnTransform[rndIntNo].position;
      UnityEngine.Vector3 pos = Sabertooth [ i ].position;
      pos.x = pos.x +UnityEngine.Random.Range( -6f, 6f) ;
      Sabertooth [ i ].position = pos;
      pos = Sabertooth [ i ].position;
      pos.z = pos.z +UnityEngine.Random.Range( -6f, 6f) ;
      Sabertooth [ i ].position = pos;
      angles =Sabertooth [ i ].eulerAngles;
      x = angles.y;
      y = angles.x;
      rndNo =UnityEngine.Random.Range( 0f, 360f) ;
      SabertoothDirX [ i ] = rndNo;
      x = x + rndNo;
      rotation = UnityEngine.Quaternion.Euler(y,x,0);
      Sabertooth [ i ].rotation = rotation;
      if ((UnityEngine.Physics.Raycast(Sabertooth [ i ].position, -UnityEngine.Vector3.up, out RayHitSomething, 20, TerrainLayerMask))) {
        distanceToGround = RayHitSomething.distance - 0.82f;
        Sabertooth [ i ].Translate(-UnityEngine.Vector3.up * distanceToGround, UnityEngine.Space.World);
        GrdTilt = UnityEngine.Quaternion.FromToRotation(UnityEngine.Vector3.up, RayHitSomething.normal);
        TmpTrans.rotation = Sabertooth [ i ].rotation;
        Sabertooth [ i ].rotation = UnityEngine.Quaternion.Euler(0, SabertoothDirX [ i ], 0);
        Sabertooth [ i ].rotation = UnityEngine.Quaternion.Slerp(TmpTrans.rotation, GrdTilt * Sabertooth [ i ].rotation, UnityEngine.Time.deltaTime * GrdSmooth);
      }
    }
  } else SabertoothDead [ 0 ] = true;
return;
}
/// <summary>
/// Same steps as MammothActivate for the woolly rhino, with a trigger distance of 10 to 34 and a
/// ground clearance of 1.5. With WoolyRhinoOn cleared, it only sets WoolyRhinoDead[0].
/// </summary>
public virtual void  WoolyRhinoActivate (){
 
  if (WoolyRhinoOn) {
    for(int i = 0; i < ( 1); i += 1) {
      WoolyRhinoHitCount [ i ] =0;
      WoolyRhinoWalk [ i ] =false;
      WoolyRhinoRun [ i ] =false;
      WoolyRhinoIdle [ i ] =false;
      WoolyRhinoWalkLook [ i ] =false;
      WoolyRhinoRunLeap [ i ] =false;
      WoolyRhinoAttack [ i ] =false;
      WoolyRhinoHurt [ i ] =false;
      WoolyRhinoDying [ i ] =false;
      WoolyRhinoDead [ i ] =false;
      WoolyRhinoFadeDead [ i ] =1;
      WoolyRhinoRenderer [ i ].material = WoolyRhinoMaterial;
      WoolyRhinoObj [ i ].active = false;
      WoolyRhinoColObj [ i ].active = false;
      WoolyRhinoBodyObj [ i ].active = false;
      WoolyRhinoShadowObj [ i ].active = false;
      WoolyRhinoShadowRealObj [ i ].active = false;
      WoolyRhinoAttackDist [ i ] =UnityEngine.Random.Range( 10, 35) ;
      WoolyRhinoAnimation [ i ].Stop();
      WoolyRhinoObj [ i ].active = true;
      WoolyRhinoColObj [ i ].active = true;
      WoolyRhinoBodyObj [ i ].active = true;
      WoolyRhinoRenderer [ i ].enabled = true;
      if (HighestVersion) WoolyRhinoShadowRealObj [ i ].active = true; else WoolyRhinoShadowObj [ i ].active = true;
      if(WoolyRhinoShadowRealObj [ i ].active) WoolyRhinoShadowTrans [ i ].GetChild( 0).gameObject.layer=14;
      WoolyRhinoFrameSpeed [ i ] =1;
      WoolyRhinoIdleCount [ i ] =0;
      WoolyRhinoSpeed [ i ] = WoolyRhinoWalkSpeed;
      WoolyRhinoChooseLeft [ i ] =0;
      WoolyRhinoAnimation [ i ].Play("WoolyRhinoWalk");
      WoolyRhinoWalk [ i ] =true;
      rndIntNo =UnityEngine.Random.Range( 0, IceAgeSpawnMax) ;
      WoolyRhino [ i ].position = IceAgeSpawnTransform[rndIntNo].position;
      UnityEngine.Vector3 pos = WoolyRhino [ i ].position;
      pos.x = pos.x +UnityEngine.Random.Range( -6f, 6f) ;
      WoolyRhino [ i ].position = pos;
      pos = WoolyRhino [ i ].position;
      pos.z = pos.z +UnityEngine.Random.Range( -6f, 6f) ;
      WoolyRhino [ i ].position = pos;
      angles =WoolyRhino [ i ].eulerAngles;
      x = angles.y;
      y = angles.x;
      rndNo =UnityEngine.Random.Range( 0f, 360f) ;
      WoolyRhinoDirX [ i ] = rndNo;
      x = x + rndNo;
      rotation = UnityEngine.Quaternion.Euler(y,x,0);
      WoolyRhino [ i ].rotation = rotation;
      if ((UnityEngine.Physics.Raycast(WoolyRhino [ i ].position, -UnityEngine.Vector3.up, out RayHitSomething, 20, TerrainLayerMask))) {
        // Leaves the pivot 1.5 units above the ground. A hit closer than 1.5 gives a negative
        // value, so the rhino is raised instead of lowered.
        distanceToGround = RayHitSomething.distance - 1.5f;
        WoolyRhino [ i ].Translate(-UnityEngine.Vector3.up * distanceToGround, UnityEngine.Space.World);
        GrdTilt = UnityEngine.Quaternion.FromToRotation(UnityEngine.Vector3.up, RayHitSomething.normal);
        TmpTrans.rotation = WoolyRhino [ i ].rotation;
        WoolyRhino [ i ].rotation = UnityEngine.Quaternion.Euler(0, WoolyRhinoDirX [ i ], 0);
        WoolyRhino [ i ].rotation = UnityEngine.Quaternion.Slerp(TmpTrans.rotation, GrdTilt * WoolyRhino [ i ].rotation, UnityEngine.Time.deltaTime * GrdSmooth);
      }
    }
  } else WoolyRhinoDead [ 0 ] = true;
return;
}
}
