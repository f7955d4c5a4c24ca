/*
 * Advances the dinosaurs of the level by one step per call, handled in a fixed order: one
 * pterodactyl, one triceratops, one T-rex, one spino, a pack of three raptors, one dilophosaurus
 * and one parasaurolohus. Each animal keeps its state in parallel arrays of flags, speeds, fade
 * values and transforms. A live animal moves, changes state on random rolls and on its distance to
 * AssassinKillTransform, and kills the player on contact. Once dying, it waits for its death
 * animation, fades out on a fade material, respawns at a distant DinoSpawnTransform and fades back
 * in to its opaque material. Scratch fields such as AnimalDistance, HitAhead,
 * DinosaurFaceAssassin, RayHitSomething, rndNo and rndIntNo are shared by all sections rather than
 * kept per animal. Speeds, turns and fades change by fixed amounts per call, not per second, so
 * their rates depend on how often this method is called.
 */
using UnityEngine;

public partial class AssassinMainLoopBackUp : MonoBehaviour
{
  /// <summary>
  /// Returns nothing: its results are written into the animals' transforms, Animation components,
  /// materials and sounds, and into shared player fields such as CameraShake and the assassin death
  /// animation. There is no early exit, so a kill in one section does not stop later sections in
  /// the same call; many chase and kill checks below test AssassinDie so that a dead player is not
  /// attacked again.
  /// </summary>
  public virtual void DinosaurBehaviourUpdate()
  {    
    int i = 0;
    // Scratch rotation reused by the pterodactyl out-of-bounds turn and by every respawn below.
    Quaternion TmpRotation;
    // With a bound of 1 only pterodactyl 0 is updated; every per-bird array below is indexed by i.
    for (i = 0; i < 1; i++)
    {
      // Taken once, before the bird moves this call, and reused further down for the swoop focus
      // choice, so that choice works from the position at the start of the step.
      AnimalDistance = Vector3.Distance(Pterdactyl[i].position, AssassinKillTransform.position);
      // The shadow is shown only within 60 units and while PterdactylOn is set; out of range or
      // switched off, the shadow object for the current quality setting is hidden.
      if ((AnimalDistance < 60) && (PterdactylOn))
      {
        // Alive test used throughout this file: not dead, not dying, and fade value at least 1. A
        // respawned bird that is still fading in therefore gets no shadow here and skips the
        // behaviour block below.
        if ((!PterdactylDead[i]) && (!PterdactylDying[i]) && (!(PterdactylFadeDead[i] < 1)))
        {
          // HighestVersion chooses the real shadow hierarchy; without it the simpler shadow object
          // is switched on instead.
          if (HighestVersion)
            PterdactylShadowRealObj[i].SetActiveRecursively(true);
          else
            PterdactylShadowObj[i].active = true;
          // Re-applied on every call while the real shadow is active; GetChild(0) needs the shadow
          // transform to have at least one child, and that child is moved onto layer 14.
          if (PterdactylShadowRealObj[i].active)
            PterdactylShadowTrans[i].GetChild(0).gameObject.layer = 14;
        }
      }
      else
        if (HighestVersion)
          PterdactylShadowRealObj[i].SetActiveRecursively(false);
        else
          PterdactylShadowObj[i].active = false;
      // Behaviour block for a fully faded-in, living bird: flight, random flap and glide changes,
      // the swoop and attack on the player, then a clamp above the terrain.
      if ((!PterdactylDead[i]) && (!PterdactylDying[i]) && (!(PterdactylFadeDead[i] < 1)))
      {
        // Movement and steering run only in one of the four flying states; with none of them set,
        // the bird moves only through the terrain clamp at the end of this block.
        if ((PterdactylFlap[i]) || (PterdactylGlide[i]) || (PterdactylSwoop[i]) || (PterdactylAttack[i]))
        {
          // The step is PterdactylSpeed world units along the bird's facing on each call, and it
          // stops once the player is dead, so the bird hangs over the kill.
          if (!AssassinDie)
            Pterdactyl[i].position += Pterdactyl[i].TransformDirection(Vector3.forward * PterdactylSpeed[i]);
          // Outside the box z from -80 to 60 and x from -200 to 50 the bird yaws 0.5 degrees per
          // call, keeping its pitch and clearing roll. A half turn takes 360 calls, so it swings
          // back into the box along a wide arc.
          if ((Pterdactyl[i].position.z < -80) || (Pterdactyl[i].position.z > 60) || (Pterdactyl[i].position.x < -200) || (Pterdactyl[i].position.x > 50))
          {
            // eulerAngles is a Vector3 struct property, so the yaw change is made on a copy and
            // written back as a whole rotation.
            Vector3 TmpEuler = Pterdactyl[i].eulerAngles;
            TmpEuler.y += 0.5f;
            TmpRotation = Quaternion.Euler(TmpEuler.x, TmpEuler.y, 0);
            Pterdactyl[i].rotation = TmpRotation;
          }
          // Random.Range with integer bounds excludes the upper bound, so this is a 1 in 500
          // chance per call of switching between flapping and gliding. The roll is ignored while
          // swooping, so a swoop is not interrupted.
          rndNo = Random.Range(0, 500);
          // The else branch covers any bird that is not flapping, so a gliding bird goes back to
          // flapping at fly speed, and each switch also sets the speed for the new state.
          if ((rndNo == 75) && (!PterdactylSwoop[i]))
            if (PterdactylFlap[i])
            {
              PterdactylAnimation[i].CrossFade("PteradactylGlide");
              PterdactylSpeed[i] = PterdactylGlideSpeed;
              PterdactylFlap[i] = false;
              PterdactylGlide[i] = true;
            }
            else
            {
              PterdactylAnimation[i].CrossFade("PteradactylFlap");
              PterdactylSpeed[i] = PterdactylFlySpeed;
              PterdactylFlap[i] = true;
              PterdactylGlide[i] = false;
            }

          // Within 45 units of a living player, a bird that is not already swooping or attacking
          // starts a swoop at PterdactylSwoopSpeed, with a focus of 0.125 and a scream.
          if ((Vector3.Distance(Pterdactyl[i].position, AssassinKillTransform.position) < 45) && (!PterdactylSwoop[i]) && (!PterdactylAttack[i]) && (!AssassinDie) && (!PterdactylSwoop[i]))
          {
            PterdactylAnimation[i].CrossFade("PteradactylFlap");
            PterdactylAttackFocus = 0.125f;
            PterdactylSwoop[i] = true;
            PterdactylSpeed[i] = PterdactylSwoopSpeed;
            PterdactylFlap[i] = false;
            // The aim point is snapped to the look-at transform first, so the Lerp in the swoop
            // branch starts from where the bird is already pointing rather than from an old
            // target.
            PterdactylFaceJeep[i].position = PterdactylLookAt[i].position;
            PterdactylScreamSound[i].Play();
          }
        }
        // While swooping the bird steers toward the player on each call. It sinks 0.01 per call
        // until it comes within 5 units, then switches to the attack phase.
        if (PterdactylSwoop[i])
        {
          // The attack starts only once: the !PterdactylAttack test keeps the random speed from
          // being picked again on later calls inside 5 units.
          if ((Vector3.Distance(Pterdactyl[i].position, AssassinKillTransform.position) < 5) && (!AssassinDie) && (!PterdactylAttack[i]))
          {
            PterdactylAttack[i] = true;
            PterdactylAnimation[i].CrossFade("PteradactylAttack");
            PterdactylScreamSound[i].Play();
            // The float overload of Random.Range picks any speed from 0.075 to 0.2, so the final
            // approach varies from one swoop to the next.
            PterdactylSpeed[i] = Random.Range(0.075f, 0.2f);
          }
          if (PterdactylAttack[i])
          {
            // During the attack a 1 in 125 roll picks a new speed between 0.16 and 0.3, so the
            // bird lunges and eases unpredictably.
            rndNo = Random.Range(0, 125);
            if (rndNo == 55)
              PterdactylSpeed[i] = Random.Range(0.16f, 0.3f);
            // A separate 1 in 600 roll replays the scream, but only when the previous scream has
            // finished, so the sounds do not overlap.
            rndNo = Random.Range(0, 600);
            if ((rndNo == 75) && (!PterdactylScreamSound[i].isPlaying))
              PterdactylScreamSound[i].Play();
            // Contact under 1.6 units kills the living player: the bird stops, the blood effect is
            // set up, and the death shown depends on where the player is.
            if ((Vector3.Distance(Pterdactyl[i].position, AssassinKillTransform.position) < 1.6f) && (!AssassinDie))
            {
              PterdactylSpeed[i] = 0;
              BloodSplashSetup();
              // On the bike or in the jeep the assassin's own death clip plays; on foot the
              // assassin object is hidden and the pterodactyl kill object is shown in its place.
              if (AssassinOnBike)
                AssassinSubAnimation.CrossFade("AssassinBikeDie");
              else
                if (!AssassinOutofJeep)
                  AssassinSubAnimation.CrossFade("AssassinJeepDie");
                else
                {
                  // SetActiveRecursively switches the whole object hierarchy, so every child of
                  // the assassin is hidden as well.
                  AssassinObj.SetActiveRecursively(false);
                  PterdactylAssassinKillObj.SetActiveRecursively(true);
                }
            }
          }
          else
          {
            // Before the attack phase the swoop loses 0.01 height per call; for example 300 calls
            // drop it 3 units. The terrain clamp below stops the descent about 1.4 above the
            // ground.
            Vector3 TmpPos = Pterdactyl[i].position;
            TmpPos.y = Pterdactyl[i].position.y - 0.01f;
            Pterdactyl[i].position = TmpPos;
          }
          // Steering toward the player stops after the kill, so the bird keeps its last heading.
          if (!AssassinDie)
          {
            // Focus is the Lerp fraction for the aim point: 0.04 inside 8 units, 0.125 otherwise.
            // For a 10 unit gap, 0.125 closes 1.25 units this call and 0.04 only 0.4, so close in
            // the aim follows the player more loosely.
            if (AnimalDistance < 8)
              PterdactylAttackFocus = 0.04f;
            else
              PterdactylAttackFocus = 0.125f;
            // The aim point trails the player rather than jumping to it, which smooths the turn;
            // the look-at transform then points at this smoothed point.
            PterdactylFaceJeep[i].position = Vector3.Lerp(PterdactylFaceJeep[i].position, AssassinKillTransform.position, PterdactylAttackFocus);
            PterdactylLookAt[i].LookAt(PterdactylFaceJeep[i]);
            // The bird copies the look-at pitch and yaw with roll cleared, so it can dive toward
            // the target without banking.
            Pterdactyl[i].rotation = Quaternion.Euler(PterdactylLookAt[i].eulerAngles.x, PterdactylLookAt[i].eulerAngles.y, 0);
          }
        }
        // The ray reaches only 1.4 units down on TerrainLayerMask, so the clamp acts only when the
        // bird is closer than 1.4 to terrain.
        if (Physics.Raycast(Pterdactyl[i].position, -Vector3.up, out RayHitSomething, 1.4f, TerrainLayerMask))
        {
          // The result is negative whenever the clamp runs, so moving along the bird's own down
          // axis by it lifts the bird. A hit at 0.9 gives -0.5, which raises it 0.5, back to 1.4.
          distanceToGround = RayHitSomething.distance - 1.4f;
          Pterdactyl[i].Translate(-Vector3.up * distanceToGround, Space.Self);
        }
      }
      // Dying birds fall by their own PterdactylDieFallSpeed on each call, with no terrain check,
      // until the death animation stops playing.
      if ((!PterdactylDead[i]) && (PterdactylDying[i]))
      {
        float TmpPos = Pterdactyl[i].position.y - PterdactylDieFallSpeed[i];
        Pterdactyl[i].position = new Vector3(Pterdactyl[i].position.x, TmpPos, Pterdactyl[i].position.z);
        // When the death animation ends the bird is marked dead, both shadows are hidden, and the
        // renderer moves to the fade material at full alpha, so the fade-out below starts from 1.
        if (!PterdactylAnimation[i].isPlaying)
        {
          PterdactylDead[i] = true;
          PterdactylDying[i] = false;
          PterdactylShadowObj[i].active = false;
          PterdactylShadowRealObj[i].SetActiveRecursively(false);
          // Fade-out needs a material that supports alpha; the opaque PterdactylMaterial is put
          // back only when the fade-in below reaches 1.
          PterdactylRenderer[i].material = FadePterdactylMaterial[i];
          PterdactylFadeDead[i] = 1;
          float TmpAlpha = PterdactylFadeDead[i];
          Color TmpColor = FadePterdactylMaterial[i].color;
          TmpColor.a = TmpAlpha;
          FadePterdactylMaterial[i].color = TmpColor;
        }
      }
      // Fade-out of a dead bird: alpha drops 0.01 per call from 1, about 100 calls, and is written
      // to the fade material each time.
      if ((PterdactylDead[i]) && (PterdactylRenderer[i].enabled))
      {
        // The decrement stops once the value is no longer positive, so it ends at or just below 0
        // and does not keep falling.
        if (PterdactylFadeDead[i] > 0)
          PterdactylFadeDead[i] -= 0.01f;
        float TmpAlpha = PterdactylFadeDead[i];
        Color TmpColor = FadePterdactylMaterial[i].color;
        TmpColor.a = TmpAlpha;
        FadePterdactylMaterial[i].color = TmpColor;
        // The reset and respawn run once the material's alpha reads 0 or less, which is the end of
        // the fade-out.
        if (FadePterdactylMaterial[i].color.a <= 0)
        {
          // The reset clears every flight and state flag and counter, so the bird comes back with
          // no swoop or attack left over from its last life.
          PterdactylHitCount[i] = 0;
          PterdactylFlap[i] = false;
          PterdactylGlide[i] = false;
          PterdactylAttack[i] = false;
          PterdactylSwoop[i] = false;
          PterdactylFlyLeft[i] = false;
          PterdactylFlyRight[i] = false;
          PterdactylTurnAm[i] = 0;
          PterdactylFlUp[i] = false;
          PterdactylFlyDown[i] = false;
          PterdactylHeightAm[i] = 0;
          PterdactylDying[i] = false;
          PterdactylDead[i] = false;
          // The collider object, the renderer and the shadow for the current quality setting are
          // restored before the bird reappears.
          PterdactylColObj[i].active = true;
          PterdactylRenderer[i].enabled = true;
          if (HighestVersion)
            PterdactylShadowRealObj[i].active = true;
          else
            PterdactylShadowObj[i].active = true;
          // The bird restarts flapping at fly speed, matching the flap clip started with Play.
          PterdactylSpeed[i] = PterdactylFlySpeed;
          PterdactylAnimation[i].Play("PteradactylFlap");
          PterdactylFlap[i] = true;
          // Spawn indices run from 0 to DinoSpawnMax - 1. Points are drawn until one lies at least
          // 50 units from the player, measured before the height is changed below; the loop ends
          // only when such a point is drawn.
          rndNo = Random.Range(0, DinoSpawnMax);
          Pterdactyl[i].position = DinoSpawnTransform[(int)rndNo].position;
          // Each retry moves the bird to the new point, so the distance check always measures the
          // point just drawn.
          while (Vector3.Distance(Pterdactyl[i].position, AssassinKillTransform.position) < 50)
          {
            rndNo = Random.Range(0, DinoSpawnMax);
            Pterdactyl[i].position = DinoSpawnTransform[(int)rndNo].position;
          }
          Pterdactyl[i].position = DinoSpawnTransform[(int)rndNo].position;
          // The spawn height is forced to 14, whatever the height of the spawn point.
          int TmpInt = 14;
          Vector3 TmpPos = Pterdactyl[i].position;
          TmpPos.y = TmpInt;
          Pterdactyl[i].position = TmpPos;
          // A random yaw of 0 to 360 degrees is added to the current heading, keeping pitch and
          // clearing roll, so the bird leaves in a random direction.
          Vector3 TmpEuler = Pterdactyl[i].eulerAngles;
          TmpEuler.y = TmpEuler.y + Random.Range(0f, 360f);
          TmpRotation = Quaternion.Euler(TmpEuler.x, TmpEuler.y, 0);
          Pterdactyl[i].rotation = TmpRotation;
        }
      }
      // Fade-in of a living bird whose fade value is below 1, as it is after a respawn. The bird
      // still moves forward here because the behaviour block above is skipped until the fade
      // reaches 1.
      if ((!PterdactylDead[i]) && (!PterdactylDying[i]) && (!(PterdactylFadeDead[i] >= 1)))
      {
        Pterdactyl[i].position += Pterdactyl[i].TransformDirection(Vector3.forward * PterdactylSpeed[i]);
        // At 0.05 per call the fade from 0 to 1 takes about 20 calls.
        if (PterdactylFadeDead[i] < 1)
          PterdactylFadeDead[i] += 0.05f;
        float TmpAlpha = PterdactylFadeDead[i];
        Color TmpColor = FadePterdactylMaterial[i].color;
        TmpColor.a = TmpAlpha;
        FadePterdactylMaterial[i].color = TmpColor;
        // At full alpha the renderer goes back to the shared opaque material, and this block stops
        // running from the next call because the fade value is now at least 1.
        if (FadePterdactylMaterial[i].color.a >= 1)
          PterdactylRenderer[i].material = PterdactylMaterial;
      }
    }
    //* END OF PTERDACTYL *//
    AnimalDistance = Vector3.Distance(Triceratops[0].position, AssassinKillTransform.position);
    // The triceratops is simulated only inside AnimalActiveDistance while TriceratopsOn is set;
    // otherwise only its shadow is hidden and every other value stays as it was.
    if ((AnimalDistance < AnimalActiveDistance) && (TriceratopsOn))
    {
      // There is one triceratops, so the index is fixed at 0 for the whole section.
      TctLoop = 0;
      // Behaviour block for a fully faded-in, living triceratops: movement, water effects, run and
      // stomp, idle and walk changes, the chase, the kill check and the terrain fit.
      if ((!TriceratopsDead[TctLoop]) && (!TriceratopsDying[TctLoop]) && (!(TriceratopsFadeDead[TctLoop] < 1)))
      {
        // Shadows appear within 60 units, a closer range than the activity range tested above.
        if (AnimalDistance < 60)
        {
          if (HighestVersion)
            TriceratopsShadowRealObj[TctLoop].SetActiveRecursively(true);
          else
            TriceratopsShadowObj[TctLoop].active = true;
          // As for the pterodactyl, the first child of the real shadow is put on layer 14 on every
          // call while it is active.
          if (TriceratopsShadowRealObj[TctLoop].active)
            TriceratopsShadowTrans[TctLoop].GetChild(0).gameObject.layer = 14;
        }
        // HitAhead is reset here for this animal. It becomes true only when the ray under the
        // moving animal hits an object tagged Ocean, and it then drives the turn away further
        // down.
        HitAhead = false;
        // Walking and running raise speed by 0.001 per call toward their caps; a walk starting at
        // 0 reaches a walk speed of, say, 0.05 after 50 calls.
        if ((TriceratopsWalk[TctLoop]) || (TriceratopsRun[TctLoop]))
        {
          if ((TriceratopsWalk[TctLoop]) && (TriceratopsSpeed[TctLoop] < TriceratopsWalkSpeed))
            TriceratopsSpeed[TctLoop] += 0.001f;
          if ((TriceratopsRun[TctLoop]) && (TriceratopsSpeed[TctLoop] < TriceratopsRunSpeed))
            TriceratopsSpeed[TctLoop] += 0.001f;
          // DinosaurFaceAssassin is set true for each moving step and cleared below over ocean, so
          // the chase steering is turned off while HitAhead turns the animal away from the water.
          Triceratops[TctLoop].position += Triceratops[TctLoop].TransformDirection(Vector3.forward * TriceratopsSpeed[TctLoop]);
          DinosaurFaceAssassin = true;
          // This ray has no layer mask and reaches 10 units, so it reports whatever collider is
          // directly below; only its Ocean and Water tags are used here. On a miss the splash
          // objects stay as they were.
          if (Physics.Raycast(Triceratops[TctLoop].position, -Vector3.up, out RayHitSomething, 10))
          {
            // Ocean counts as water for the splash effects as well as blocking the way, so this
            // test comes before the combined water test below.
            if (RayHitSomething.collider.tag == "Ocean")
            {
              HitAhead = true;
              DinosaurFaceAssassin = false;
            }
            // In water the splash objects are placed at the surface; position.y minus the hit
            // distance is the height of the hit point, and the extra 0.01 lifts the splash just
            // above it.
            if ((RayHitSomething.collider.tag == "Water") || (RayHitSomething.collider.tag == "Ocean"))
            {
              // While the animal is not idle the standing splash is on and the moving splash is
              // added only while running; an idle animal gets just the standing splash.
              if (!TriceratopsIdle[TctLoop])
              {
                if (!TriceratopsWaterSplashStanding.active)
                  TriceratopsWaterSplashStanding.SetActiveRecursively(true);
                // The moving splash follows the same surface height as the standing splash, so
                // both sit on the water under the animal.
                if (TriceratopsRun[TctLoop])
                {
                  if (!TriceratopsWaterSplashMove.active)
                    TriceratopsWaterSplashMove.SetActiveRecursively(true);
                  float TmpPos = Triceratops[TctLoop].position.y - RayHitSomething.distance + 0.01f;
                  Vector3 TmpVec = TriceratopsSplashMoveTransform.position;
                  TmpVec.y = TmpPos;
                  TriceratopsSplashMoveTransform.position = TmpVec;
                }
                // The standing splash is placed on every call in water, so it tracks the animal as
                // it moves.
                float TmpPos2 = Triceratops[TctLoop].position.y - RayHitSomething.distance + 0.01f;
                Vector3 TmpVec2 = TriceratopsSplashStandTransform.position;
                TmpVec2.y = TmpPos2;
                TriceratopsSplashStandTransform.position = TmpVec2;
              }
              else
              {
                // An idle animal in water loses the moving splash but keeps the standing one at
                // the surface.
                if (TriceratopsWaterSplashMove.active)
                  TriceratopsWaterSplashMove.SetActiveRecursively(false);
                if (!TriceratopsWaterSplashStanding.active)
                  TriceratopsWaterSplashStanding.SetActiveRecursively(true);
                float TmpPos3 = Triceratops[TctLoop].position.y - RayHitSomething.distance + 0.01f;
                Vector3 TmpVec3 = TriceratopsSplashStandTransform.position;
                TmpVec3.y = TmpPos3;
                TriceratopsSplashStandTransform.position = TmpVec3;
              }
            }
            else
            {
              // Off water both splashes are switched off; testing active first means
              // SetActiveRecursively is called only when the state actually changes.
              if (TriceratopsWaterSplashMove.active)
                TriceratopsWaterSplashMove.SetActiveRecursively(false);
              if (TriceratopsWaterSplashStanding.active)
                TriceratopsWaterSplashStanding.SetActiveRecursively(false);
            }
          }
          // Over ocean a walking triceratops drops to half walk speed on each call; the 0.001 ramp
          // above starts raising it again on the next call.
          if ((HitAhead) && (TriceratopsWalk[TctLoop]))
            TriceratopsSpeed[TctLoop] = (TriceratopsWalkSpeed / 2);
        }
        // Running adds a further 0.0025 per call unless hurt, on top of the 0.001 above, so a run
        // ramps by 0.0035 per call; from 0.05 to a run speed of 0.12 takes 20 calls.
        if (TriceratopsRun[TctLoop])
        {
          if ((TriceratopsSpeed[TctLoop] < TriceratopsRunSpeed) && (!TriceratopsHurt[TctLoop]))
            TriceratopsSpeed[TctLoop] += 0.0025f;
          // During a stomp the triceratops waits for the stomp animation to stop before going back
          // to walking.
          if (TriceratopsAttack[TctLoop])
          {
            // When the stomp ends the run, attack, roar and hurt flags are cleared and the speed
            // returns to walk speed, so the next charge needs the trigger distance again.
            if (!TriceratopsAnimation[TctLoop].isPlaying)
            {
              TriceratopsAnimation[TctLoop].CrossFade("TriceratopsWalk");
              TriceratopsWalk[TctLoop] = true;
              TriceratopsRun[TctLoop] = false;
              TriceratopsIdle[TctLoop] = true;
              TriceratopsWalkLook[TctLoop] = false;
              TriceratopsRunRoar[TctLoop] = false;
              TriceratopsRoar[TctLoop] = false;
              TriceratopsAttack[TctLoop] = false;
              TriceratopsHurt[TctLoop] = false;
              TriceratopsSpeed[TctLoop] = TriceratopsWalkSpeed;
            }
          }
          else
          {
            // Run playback speed climbs 0.01 per call back to 1; the hurt recovery below sets it
            // to 0.25, so full speed returns after 75 calls.
            if (TriceratopsAnimation[TctLoop]["TriceratopsRun"].speed < 1)
              TriceratopsAnimation[TctLoop]["TriceratopsRun"].speed += 0.01f;
            // Within 1.5 units of a living player the stomp starts: the triceratops faces
            // CameraTransform, slows to 0.03 and from the next call takes the stomp branch above.
            if ((Vector3.Distance(Triceratops[TctLoop].position, AssassinKillTransform.position) < 1.5f) && (!AssassinDie))
            {
              TriceratopsAnimation[TctLoop].CrossFade("TriceratopsStomp");
              Triceratops[TctLoop].LookAt(CameraTransform);
              TriceratopsSpeed[TctLoop] = 0.03f;
              TriceratopsAttack[TctLoop] = true;
              TriceratopsDieSound.Play();
            }
            else
            {
              // A hurt triceratops slows by 0.0025 per call and holds at 0; the run ramp above is
              // skipped while hurt, so nothing speeds it up again.
              if (TriceratopsHurt[TctLoop])
              {
                if (TriceratopsSpeed[TctLoop] > 0)
                  TriceratopsSpeed[TctLoop] -= 0.0025f;
                else
                  TriceratopsSpeed[TctLoop] = 0;
                // Recovery waits until the TriceratopsIdle clip's time passes 14.2 seconds, then
                // restarts the run clip at a quarter speed and clears the hurt flag.
                if (TriceratopsAnimation[TctLoop]["TriceratopsIdle"].time > 14.2f)
                {
                  TriceratopsAnimation[TctLoop]["TriceratopsRun"].speed = 0.25f;
                  TriceratopsAnimation[TctLoop].CrossFade("TriceratopsRun");
                  TriceratopsHurt[TctLoop] = false;
                }
              }
              // Otherwise a 1 in 500 roll plays the sound, but only when it is not already
              // playing.
              rndNo = Random.Range(0, 500);
              if ((rndNo == 100) && (!TriceratopsDieSound.isPlaying))
                TriceratopsDieSound.Play();
            }
          }
        }
        // When not running, the counter has to pass 100 before the 1 in 800 roll below can run,
        // and it resets to 0 on a change, so about 100 calls always pass between idle and walk
        // changes.
        if (!TriceratopsRun[TctLoop])
          if (TriceratopsIdleCount[TctLoop] > 100)
          {
            rndIntNo = Random.Range(0, 800);
            // The roll switches whichever way the animal is: idle starts walking at walk speed,
            // and anything else stops into idle.
            if (rndIntNo == 75)
              if (TriceratopsIdle[TctLoop])
              {
                TriceratopsAnimation[TctLoop].CrossFade("TriceratopsWalk");
                TriceratopsIdle[TctLoop] = false;
                TriceratopsRun[TctLoop] = false;
                TriceratopsWalk[TctLoop] = true;
                TriceratopsSpeed[TctLoop] = TriceratopsWalkSpeed;
                TriceratopsIdleCount[TctLoop] = 0;
              }
              else
              {
                TriceratopsAnimation[TctLoop].CrossFade("TriceratopsIdle");
                TriceratopsWalk[TctLoop] = false;
                TriceratopsWalkLook[TctLoop] = false;
                TriceratopsIdle[TctLoop] = true;
                TriceratopsSpeed[TctLoop] = 0;
                TriceratopsIdleCount[TctLoop] = 0;
                // Random.Range(0, 3) gives 0, 1 or 2, which sets the idle turn below: 1 turns one
                // way, 2 the other, 0 holds the heading.
                TriceratopsChooseLeft[TctLoop] = Random.Range(0, 3);
              }
          }
          else
            TriceratopsIdleCount[TctLoop] = TriceratopsIdleCount[TctLoop] + 1;

        // Under 8 units while running the aim Lerp fraction drops to 0.04, so the aim point
        // catches up with the player more slowly at close range.
        if ((AnimalDistance < 8) && (TriceratopsRun[TctLoop]))
          TriceratopsAttackFocus = 0.04f;
        // Each animal has its own trigger distance, rolled from 10 to 34 at respawn. Inside it, a
        // triceratops that is not running hands off to TriceratopsMakeRun, but not once the player
        // is dead.
        if ((AnimalDistance < TriceratopsAttackDist[TctLoop]) && (!TriceratopsRun[TctLoop]) && (!AssassinDie))
          TriceratopsMakeRun();
        // Beyond AnimalSettleDistance a running triceratops calms back to walking at walk speed
        // and clears its attack flag.
        if ((AnimalDistance > AnimalSettleDistance) && (TriceratopsRun[TctLoop]))
        {
          TriceratopsAnimation[TctLoop].CrossFade("TriceratopsWalk");
          TriceratopsRun[TctLoop] = false;
          TriceratopsAttack[TctLoop] = false;
          TriceratopsIdle[TctLoop] = false;
          TriceratopsWalk[TctLoop] = true;
          TriceratopsSpeed[TctLoop] = TriceratopsWalkSpeed;
        }
        // Under 5 units, as measured at the start of this section, the triceratops kills a living
        // player whatever state it is in, after stopping in idle with every action flag cleared
        // and speed 0.
        if ((AnimalDistance < 5) && (!AssassinDie))
        {
          TriceratopsAnimation[TctLoop].CrossFade("TriceratopsIdle");
          TriceratopsWalk[TctLoop] = false;
          TriceratopsRun[TctLoop] = false;
          TriceratopsIdle[TctLoop] = true;
          TriceratopsWalkLook[TctLoop] = false;
          TriceratopsRunRoar[TctLoop] = false;
          TriceratopsRoar[TctLoop] = false;
          TriceratopsAttack[TctLoop] = false;
          TriceratopsHurt[TctLoop] = false;
          TriceratopsSpeed[TctLoop] = 0;
          // The death shown follows the same three cases as the other kills: bike clip, jeep clip,
          // or on foot the assassin swapped for the triceratops kill object.
          BloodSplashSetup();
          if (AssassinOnBike)
            AssassinSubAnimation.CrossFade("AssassinBikeDie");
          else
            if (!AssassinOutofJeep)
              AssassinSubAnimation.CrossFade("AssassinJeepDie");
            else
            {
              AssassinObj.SetActiveRecursively(false);
              TriceratopsAssassinKillObj.SetActiveRecursively(true);
            }
        }
        // Idle animals turn slowly: ChooseLeft 1 adds and 2 subtracts 0.02 degrees per call, which
        // is 1 degree every 50 calls.
        if (TriceratopsIdle[TctLoop])
        {
          if (TriceratopsChooseLeft[TctLoop] == 1)
            TriceratopsDirX[TctLoop] += 0.02f;
          if (TriceratopsChooseLeft[TctLoop] == 2)
            TriceratopsDirX[TctLoop] -= 0.02f;
          // The heading wraps into 0 to 360, for example 359.99 + 0.02 becomes 0.01, so DirX stays
          // a plain yaw angle.
          if (TriceratopsDirX[TctLoop] < 0)
            TriceratopsDirX[TctLoop] += 360;
          if (TriceratopsDirX[TctLoop] > 360)
            TriceratopsDirX[TctLoop] -= 360;
        }
        // Over ocean the heading turns 2.5 degrees per call, so a full 180 degree reversal takes
        // 72 calls with the ray still over ocean.
        if (HitAhead)
        {
          // The turn is always positive, so an animal at the water's edge turns the same way each
          // time.
          TriceratopsDirX[TctLoop] += 2.5f;
          if (TriceratopsDirX[TctLoop] < 0)
            TriceratopsDirX[TctLoop] += 360;
          if (TriceratopsDirX[TctLoop] > 360)
            TriceratopsDirX[TctLoop] -= 360;
        }
        // Chasing runs only while running, not stomping, and not over ocean: the aim point moves
        // toward the player by the focus fraction and the body takes only the look-at yaw, so it
        // stays upright while tracking.
        if ((TriceratopsRun[TctLoop]) && (!TriceratopsAttack[TctLoop]) && (DinosaurFaceAssassin))
        {
          TriceratopsFaceJeep[TctLoop].position = Vector3.Lerp(TriceratopsFaceJeep[TctLoop].position, AssassinKillTransform.position, TriceratopsAttackFocus);
          TriceratopsLookAt[TctLoop].LookAt(TriceratopsFaceJeep[TctLoop]);
          Triceratops[TctLoop].rotation = Quaternion.Euler(0, TriceratopsLookAt[TctLoop].eulerAngles.y, 0);
        }
        // Terrain fit: the masked ray reaches up to 20 units and keeps the body 2.1 above the hit.
        // A hit at 3.0 gives 0.9, which moves it 0.9 along its own down axis.
        if (Physics.Raycast(Triceratops[TctLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
        {
          distanceToGround = RayHitSomething.distance - 2.1f;
          Triceratops[TctLoop].Translate(-Vector3.up * distanceToGround, Space.Self);
          // GrdTilt is the rotation that turns world up onto the surface normal, so applying it to
          // a flat heading leans the body with the slope.
          GrdTilt = Quaternion.FromToRotation(Vector3.up, RayHitSomething.normal);
          // TmpTrans is used only to hold the rotation from before this step, including any chase
          // yaw set above, as the start of the blend.
          TmpTrans.rotation = Triceratops[TctLoop].rotation;
          Triceratops[TctLoop].rotation = Quaternion.Euler(0, TriceratopsDirX[TctLoop], 0);
          // The body blends from the saved rotation toward the DirX yaw tilted by the slope, by
          // Time.deltaTime * GrdSmooth of the way per call; with 0.02 and 5, that is a tenth of
          // the remaining turn.
          Triceratops[TctLoop].rotation = Quaternion.Slerp(TmpTrans.rotation, (GrdTilt * Triceratops[TctLoop].rotation), Time.deltaTime * GrdSmooth);
        }
      }
      // Dying ends when the death animation stops: the triceratops is marked dead, its shadows are
      // hidden and its renderer moves to the fade material at full alpha. Unlike the flyers it
      // neither falls nor follows the ground here.
      if ((!TriceratopsDead[TctLoop]) && (TriceratopsDying[TctLoop]) && (!TriceratopsAnimation[TctLoop].isPlaying))
      {
        TriceratopsDead[TctLoop] = true;
        TriceratopsDying[TctLoop] = false;
        TriceratopsShadowObj[TctLoop].active = false;
        TriceratopsShadowRealObj[TctLoop].SetActiveRecursively(false);
        TriceratopsRenderer[TctLoop].material = FadeTriceratopsMaterial[TctLoop];
        TriceratopsFadeDead[TctLoop] = 1;
        float TmpAlpha = TriceratopsFadeDead[TctLoop];
        Color TmpColor = FadeTriceratopsMaterial[TctLoop].color;
        TmpColor.a = TmpAlpha;
        FadeTriceratopsMaterial[TctLoop].color = TmpColor;
      }
      // Fade-out of a dead triceratops: alpha drops 0.01 per call from 1, about 100 calls, then
      // the reset below runs.
      if ((TriceratopsDead[TctLoop]) && (TriceratopsRenderer[TctLoop].enabled))
      {
        if (TriceratopsFadeDead[TctLoop] > 0)
          TriceratopsFadeDead[TctLoop] -= 0.01f;
        float TmpAlpha = TriceratopsFadeDead[TctLoop];
        Color TmpColor = FadeTriceratopsMaterial[TctLoop].color;
        TmpColor.a = TmpAlpha;
        FadeTriceratopsMaterial[TctLoop].color = TmpColor;
        if (FadeTriceratopsMaterial[TctLoop].color.a <= 0)
        {
          // The reset clears every action flag and the hit counter, so the respawned triceratops
          // starts with no attack or hurt state left over.
          TriceratopsHitCount[TctLoop] = 0;
          TriceratopsWalk[TctLoop] = false;
          TriceratopsRun[TctLoop] = false;
          TriceratopsIdle[TctLoop] = false;
          TriceratopsWalkLook[TctLoop] = false;
          TriceratopsRunRoar[TctLoop] = false;
          TriceratopsRoar[TctLoop] = false;
          TriceratopsAttack[TctLoop] = false;
          TriceratopsHurt[TctLoop] = false;
          TriceratopsDying[TctLoop] = false;
          TriceratopsDead[TctLoop] = false;
          // The collider object and the shadow for the current quality setting are switched back
          // on before the animal reappears.
          if (HighestVersion)
            TriceratopsShadowRealObj[TctLoop].active = true;
          else
            TriceratopsShadowObj[TctLoop].active = true;
          TriceratopsColObj[TctLoop].active = true;
          // The frame speed returns to 1, and the triceratops restarts walking at walk speed with
          // no idle turn direction.
          TriceratopsFrameSpeed[TctLoop] = 1;
          TriceratopsSpeed[TctLoop] = TriceratopsWalkSpeed;
          TriceratopsChooseLeft[TctLoop] = 0;
          TriceratopsAnimation[TctLoop].Play("TriceratopsWalk");
          TriceratopsWalk[TctLoop] = true;
          // Random.Range(10, 35) on integers gives 10 to 34, so the next charge starts at a new
          // distance in that range.
          TriceratopsAttackDist[TctLoop] = Random.Range(10, 35);
          // Spawn points are drawn until one is at least 65 units from the player, further than
          // the 50 used by the other animals.
          rndIntNo = Random.Range(0, DinoSpawnMax);
          Triceratops[TctLoop].position = DinoSpawnTransform[rndIntNo].position;
          // Each retry moves the triceratops to the new point, so the test always measures the
          // point just drawn.
          while (Vector3.Distance(Triceratops[TctLoop].position, AssassinKillTransform.position) < 65)
          {
            rndIntNo = Random.Range(0, DinoSpawnMax);
            Triceratops[TctLoop].position = DinoSpawnTransform[rndIntNo].position;
          }
          Triceratops[TctLoop].position = DinoSpawnTransform[rndIntNo].position;
          // A random yaw is added to the current heading.
          Vector3 TmpEuler = Triceratops[TctLoop].eulerAngles;
          TmpEuler.y = TmpEuler.y + Random.Range(0f, 360f);
          // The new yaw is also stored in DirX, because the terrain fit uses DirX as its target
          // heading; without it the animal would turn back toward its old heading.
          TriceratopsDirX[TctLoop] = TmpEuler.y;
          TmpRotation = Quaternion.Euler(TmpEuler.x, TmpEuler.y, 0);
          Triceratops[TctLoop].rotation = TmpRotation;
        }
      }
      // Fade-in after a respawn: the triceratops moves forward and follows the ground here because
      // the behaviour block is skipped until the fade reaches 1. At 0.05 per call this takes about
      // 20 calls.
      if ((!TriceratopsDead[TctLoop]) && (!TriceratopsDying[TctLoop]) && (!(TriceratopsFadeDead[TctLoop] >= 1)))
      {
        // The same 2.1 offset as the terrain fit keeps the height steady when the behaviour block
        // takes over.
        Triceratops[TctLoop].position += Triceratops[TctLoop].TransformDirection(Vector3.forward * TriceratopsSpeed[TctLoop]);
        if (Physics.Raycast(Triceratops[TctLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
        {
          distanceToGround = RayHitSomething.distance - 2.1f;
          Triceratops[TctLoop].Translate(-Vector3.up * distanceToGround, Space.Self);
        }
        if (TriceratopsFadeDead[TctLoop] < 1)
          TriceratopsFadeDead[TctLoop] += 0.05f;
        float TmpAlpha = TriceratopsFadeDead[TctLoop];
        Color TmpColor = FadeTriceratopsMaterial[TctLoop].color;
        TmpColor.a = TmpAlpha;
        FadeTriceratopsMaterial[TctLoop].color = TmpColor;
        if (FadeTriceratopsMaterial[TctLoop].color.a >= 1)
          TriceratopsRenderer[TctLoop].material = TriceratopsMaterial;
      }
    }
    else if (HighestVersion)
      TriceratopsShadowRealObj[0].SetActiveRecursively(false);
    else
      TriceratopsShadowObj[0].active = false;
    //* END OF TRICERATOPS *//
    AnimalDistance = Vector3.Distance(TRex[0].position, AssassinKillTransform.position);
    // Same gating as the triceratops: the T-rex is simulated only inside AnimalActiveDistance
    // while TRexOn is set, and there is one T-rex at index 0.
    if ((AnimalDistance < AnimalActiveDistance) && (TRexOn))
    {
      TrxLoop = 0;
      // Behaviour block for a fully faded-in, living T-rex; it adds camera shake, roars and a
      // look-walk state to the triceratops pattern.
      if ((!TRexDead[TrxLoop]) && (!TRexDying[TrxLoop]) && (!(TRexFadeDead[TrxLoop] < 1)))
      {
        if (AnimalDistance < 60)
        {
          if (HighestVersion)
            TRexShadowRealObj[TrxLoop].SetActiveRecursively(true);
          else
            TRexShadowObj[TrxLoop].active = true;
          if (TRexShadowRealObj[TrxLoop].active)
            TRexShadowTrans[TrxLoop].GetChild(0).gameObject.layer = 14;
        }
        HitAhead = false;
        // The look-walk state counts as moving, so it also shakes the camera, speeds up and tests
        // for water.
        if ((TRexWalk[TrxLoop]) || (TRexRun[TrxLoop]) || (TRexWalkLook[TrxLoop]))
        {
          // While the T-rex moves within 40 units and AssassinOverallSpeed is under 0.2, the first
          // call starts the shake with its counter at 0 and later calls set intensity to 0.025
          // minus 0.0001 per unit of distance, e.g. 0.023 at 20 units and 0.0215 at 35. Otherwise
          // the shake is switched off.
          if ((AnimalDistance < 40) && (AssassinOverallSpeed < 0.2f))
            if (!CameraShake)
            {
              CameraShake = true;
              CameraShakeCount = 0;
            }
            else
              CameraShakeIntensity = (0.025f - (AnimalDistance * 0.0001f));
          else
            CameraShake = false;
          // Walk, look-walk and run each raise speed by 0.001 per call toward their own caps, as
          // for the triceratops.
          if ((TRexWalk[TrxLoop]) && (TRexSpeed[TrxLoop] < TRexWalkSpeed))
            TRexSpeed[TrxLoop] += 0.001f;
          if ((TRexWalkLook[TrxLoop]) && (TRexSpeed[TrxLoop] < TRexWalkSpeed))
            TRexSpeed[TrxLoop] += 0.001f;
          if ((TRexRun[TrxLoop]) && (TRexSpeed[TrxLoop] < TRexRunSpeed))
            TRexSpeed[TrxLoop] += 0.001f;
          // The forward step comes before the water ray, so the ray tests the ground under the new
          // position.
          TRex[TrxLoop].position += TRex[TrxLoop].TransformDirection(Vector3.forward * TRexSpeed[TrxLoop]);
          DinosaurFaceAssassin = true;
          // Unmasked 10 unit ray used only for the Ocean and Water tags, with the same splash
          // handling as the triceratops; here a T-rex over ocean keeps its speed.
          if (Physics.Raycast(TRex[TrxLoop].position, -Vector3.up, out RayHitSomething, 10))
          {
            if (RayHitSomething.collider.tag == "Ocean")
            {
              HitAhead = true;
              DinosaurFaceAssassin = false;
            }
            if ((RayHitSomething.collider.tag == "Water") || (RayHitSomething.collider.tag == "Ocean"))
            {
              if (!TRexIdle[TrxLoop])
              {
                if (!TRexWaterSplashStanding.active)
                  TRexWaterSplashStanding.SetActiveRecursively(true);
                if (TRexRun[TrxLoop])
                {
                  if (!TRexWaterSplashMove.active)
                    TRexWaterSplashMove.SetActiveRecursively(true);
                  float TmpPos = TRex[TrxLoop].position.y - RayHitSomething.distance + 0.01f;
                  Vector3 TmpVec = TRexSplashMoveTransform.position;
                  TmpVec.y = TmpPos;
                  TRexSplashMoveTransform.position = TmpVec;
                }
                float TmpPos2 = TRex[TrxLoop].position.y - RayHitSomething.distance + 0.01f;
                Vector3 TmpVec2 = TRexSplashStandTransform.position;
                TmpVec2.y = TmpPos2;
                TRexSplashStandTransform.position = TmpVec2;
              }
              else
              {
                if (TRexWaterSplashMove.active)
                  TRexWaterSplashMove.SetActiveRecursively(false);
                if (!TRexWaterSplashStanding.active)
                  TRexWaterSplashStanding.SetActiveRecursively(true);
                float TmpPos3 = TRex[TrxLoop].position.y - RayHitSomething.distance + 0.01f;
                Vector3 TmpVec3 = TRexSplashStandTransform.position;
                TmpVec3.y = TmpPos3;
                TRexSplashStandTransform.position = TmpVec3;
              }
            }
            else
            {
              if (TRexWaterSplashMove.active)
                TRexWaterSplashMove.SetActiveRecursively(false);
              if (TRexWaterSplashStanding.active)
                TRexWaterSplashStanding.SetActiveRecursively(false);
            }
          }
        }
        // Running adds a further 0.0025 per call unless hurt, so with the 0.001 above a run ramps
        // by 0.0035 per call.
        if (TRexRun[TrxLoop])
        {
          if ((TRexSpeed[TrxLoop] < TRexRunSpeed) && (!TRexHurt[TrxLoop]))
            TRexSpeed[TrxLoop] += 0.0025f;
          // During an attack the T-rex kills the player while they are within 10 units and still
          // alive; the 10 unit reach is wider than the 5 units that started the attack.
          if (TRexAttack[TrxLoop])
          {
            // On a kill the walk and run sounds stop, every action flag clears, the T-rex drops to
            // idle at speed 0, and the death animation plays according to where the player is.
            if (Vector3.Distance(TRex[TrxLoop].position, AssassinKillTransform.position) < 10)
            {
              if (!AssassinDie)
              {
                TRexWalkSound.Stop();
                TRexAnimation[TrxLoop].CrossFade("TRexIdle");
                TRexRunSound.Stop();
                TRexWalkSound.Stop();
                TRexWalk[TrxLoop] = false;
                TRexRun[TrxLoop] = false;
                TRexIdle[TrxLoop] = true;
                TRexWalkLook[TrxLoop] = false;
                TRexRunRoar[TrxLoop] = false;
                TRexRoar[TrxLoop] = false;
                TRexAttack[TrxLoop] = false;
                TRexHurt[TrxLoop] = false;
                TRexSpeed[TrxLoop] = 0;
                BloodSlashSetup();
                if (AssassinOnBike)
                  AssassinSubAnimation.CrossFade("AssassinBikeDie");
                else
                  if (!AssassinOutofJeep)
                    AssassinSubAnimation.CrossFade("AssassinJeepDie");
                  else
                  {
                    AssassinObj.SetActiveRecursively(false);
                    TRexAssassinKillObj.SetActiveRecursively(true);
                  }
              }
            }
            // Whether or not a kill happened, once the attack animation stops the run clip resumes
            // and the attack flag clears.
            if (!TRexAnimation[TrxLoop].isPlaying)
            {
              TRexAnimation[TrxLoop].CrossFade("TRexRun");
              TRexAttack[TrxLoop] = false;
            }
          }
          else
          {
            // Run playback speed climbs 0.01 per call back to 1 after the quarter speed set by the
            // hurt recovery, which takes 75 calls.
            if (TRexAnimation[TrxLoop]["TRexRun"].speed < 1)
              TRexAnimation[TrxLoop]["TRexRun"].speed += 0.01f;
            // Within 5 units of a living player a running T-rex starts its attack: it faces
            // CameraTransform, slows to 0.03 and roars, and the attack branch above takes over
            // from the next call.
            if ((Vector3.Distance(TRex[TrxLoop].position, AssassinKillTransform.position) < 5) && (!AssassinDie))
            {
              TRexAnimation[TrxLoop].CrossFade("TRexAttack");
              TRex[TrxLoop].LookAt(CameraTransform);
              TRexSpeed[TrxLoop] = 0.03f;
              TRexAttack[TrxLoop] = true;
              TRexRunRoarSound.Play();
            }
            else
              if (TRexHurt[TrxLoop])
              {
                // A hurt T-rex slows by 0.005 per call, twice the triceratops rate, and holds at 0
                // because the run ramp is skipped while hurt.
                if (TRexSpeed[TrxLoop] > 0)
                  TRexSpeed[TrxLoop] -= 0.005f;
                else
                  TRexSpeed[TrxLoop] = 0;
                // Recovery starts the run clip at quarter speed once TRexRunHurt passes 2.7
                // seconds, then clears the hurt flag.
                if (TRexAnimation[TrxLoop]["TRexRunHurt"].time > 2.7f)
                {
                  TRexAnimation[TrxLoop]["TRexRun"].speed = 0.25f;
                  TRexAnimation[TrxLoop].CrossFade("TRexRun");
                  TRexHurt[TrxLoop] = false;
                }
              }
              else
                if (TRexRunRoar[TrxLoop])
                {
                  // A running roar lasts as long as its sound: when the sound stops the run clip
                  // returns and the roar flag clears.
                  if (!TRexRunRoarSound.isPlaying)
                  {
                    TRexAnimation[TrxLoop].CrossFade("TRexRun");
                    TRexRunRoar[TrxLoop] = false;
                  }
                }
                else
                {
                  // With no roar active, a 1 in 175 roll starts the run-roar clip and its sound,
                  // but not while the sound is still playing.
                  rndIntNo = Random.Range(0, 175);
                  if ((rndIntNo == 100) && (!TRexRunRoarSound.isPlaying))
                  {
                    TRexAnimation[TrxLoop].CrossFade("TRexRunRoar");
                    TRexRunRoar[TrxLoop] = true;
                    TRexRunRoarSound.Play();
                  }
                }
          }
        }
        // State changes for a T-rex that is not running: idle to walk, and walking to idle or
        // between plain and look-walk.
        if (!TRexRun[TrxLoop])
        {
          // An idle T-rex waits for its counter to pass 100 calls, then rolls 1 in 800 to start
          // walking with the walk sound; the counter is reset only when idle is next entered.
          if (TRexIdle[TrxLoop])
            if (TRexIdleCount[TrxLoop] > 100)
            {
              rndIntNo = Random.Range(0, 800);
              if (rndIntNo == 75)
              {
                TRexWalkSound.Play();
                TRexRunSound.Stop();
                TRexAnimation[TrxLoop].CrossFade("TRexWalk");
                TRexIdle[TrxLoop] = false;
                TRexRun[TrxLoop] = false;
                TRexWalk[TrxLoop] = true;
                TRexSpeed[TrxLoop] = TRexWalkSpeed;
              }
            }
            else
              TRexIdleCount[TrxLoop] = TRexIdleCount[TrxLoop] + 1;
          // Walking or look-walking rolls 0 to 799 once per call, and two values are acted on, so
          // each result has a 1 in 800 chance.
          if ((TRexWalk[TrxLoop]) || (TRexWalkLook[TrxLoop]))
          {
            rndIntNo = Random.Range(0, 800);
            // A roll of 75 stops into idle: sounds stop, the counter resets, a new idle turn
            // direction is drawn and the camera shake is switched off.
            if (rndIntNo == 75)
            {
              TRexWalkSound.Stop();
              TRexRunSound.Stop();
              TRexAnimation[TrxLoop].CrossFade("TRexIdle");
              TRexWalk[TrxLoop] = false;
              TRexWalkLook[TrxLoop] = false;
              TRexIdle[TrxLoop] = true;
              TRexSpeed[TrxLoop] = 0;
              TRexIdleCount[TrxLoop] = 0;
              TRexChooseLeft[TrxLoop] = Random.Range(0, 3);
              CameraShake = false;
            }
            // A roll of 76 swaps between plain walking and the look-walk clip; speed is left as it
            // is.
            if (rndIntNo == 76)
              if (TRexWalkLook[TrxLoop])
              {
                TRexAnimation[TrxLoop].CrossFade("TRexWalk");
                TRexWalkLook[TrxLoop] = false;
                TRexWalk[TrxLoop] = true;
                TRexIdleCount[TrxLoop] = 0;
              }
              else
              {
                TRexAnimation[TrxLoop].CrossFade("TRexLookWalk");
                TRexWalkLook[TrxLoop] = true;
                TRexWalk[TrxLoop] = false;
                TRexIdleCount[TrxLoop] = 0;
              }
          }
        }
        // Under 8 units while running the aim Lerp fraction drops to 0.04, as for the triceratops.
        if ((AnimalDistance < 8) && (TRexRun[TrxLoop]))
          TRexAttackFocus = 0.04f;
        // Inside its own 10 to 34 unit trigger distance a T-rex that is not running hands off to
        // TRexMakeRun, but not once the player is dead.
        if ((AnimalDistance < TRexAttackDist[TrxLoop]) && (!TRexRun[TrxLoop]) && (!AssassinDie))
          TRexMakeRun();
        // Beyond AnimalSettleDistance a running T-rex goes back to walking at walk speed.
        if ((AnimalDistance > AnimalSettleDistance) && (TRexRun[TrxLoop]))
        {
          TRexAnimation[TrxLoop].CrossFade("TRexWalk");
          TRexRun[TrxLoop] = false;
          TRexIdle[TrxLoop] = false;
          TRexWalk[TrxLoop] = true;
          TRexSpeed[TrxLoop] = TRexWalkSpeed;
        }
        // Idle turning and the 0 to 360 wrap work as for the triceratops, 0.02 degrees per call.
        if (TRexIdle[TrxLoop])
        {
          if (TRexChooseLeft[TrxLoop] == 1)
            TRexDirX[TrxLoop] += 0.02f;
          if (TRexChooseLeft[TrxLoop] == 2)
            TRexDirX[TrxLoop] -= 0.02f;
          if (TRexDirX[TrxLoop] < 0)
            TRexDirX[TrxLoop] += 360;
          if (TRexDirX[TrxLoop] > 360)
            TRexDirX[TrxLoop] -= 360;
        }
        // Over ocean the T-rex turns 2.5 degrees per call, 72 calls for a full reversal.
        if (HitAhead)
        {
          TRexDirX[TrxLoop] += 2.5f;
          if (TRexDirX[TrxLoop] < 0)
            TRexDirX[TrxLoop] += 360;
          if (TRexDirX[TrxLoop] > 360)
            TRexDirX[TrxLoop] -= 360;
        }
        // The chase aim works as for the triceratops, taking only the look-at yaw so the T-rex
        // stays upright.
        if ((TRexRun[TrxLoop]) && (!TRexAttack[TrxLoop]) && (DinosaurFaceAssassin))
        {
          TRexFaceJeep[TrxLoop].position = Vector3.Lerp(TRexFaceJeep[TrxLoop].position, AssassinKillTransform.position, TRexAttackFocus);
          TRexLookAt[TrxLoop].LookAt(TRexFaceJeep[TrxLoop]);
          TRex[TrxLoop].rotation = Quaternion.Euler(0, TRexLookAt[TrxLoop].eulerAngles.y, 0);
        }
        // Terrain fit keeps the T-rex 2.45 above the masked hit, higher than the triceratops' 2.1.
        if (Physics.Raycast(TRex[TrxLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
        {
          distanceToGround = RayHitSomething.distance - 2.45f;
          TRex[TrxLoop].Translate(-Vector3.up * distanceToGround, Space.Self);
          GrdTilt = Quaternion.FromToRotation(Vector3.up, RayHitSomething.normal);
          // The rotation from before this step is saved as the blend start, and the target is the
          // DirX yaw tilted by the slope, advanced by Time.deltaTime * GrdSmooth per call.
          TmpTrans.rotation = TRex[TrxLoop].rotation;
          TRex[TrxLoop].rotation = Quaternion.Euler(0, TRexDirX[TrxLoop], 0);
          TRex[TrxLoop].rotation = Quaternion.Slerp(TmpTrans.rotation, (GrdTilt * TRex[TrxLoop].rotation), Time.deltaTime * GrdSmooth);
        }
      }
      // A dying T-rex keeps following the ground at 2.45 so it does not float or sink while the
      // death animation plays.
      if ((!TRexDead[TrxLoop]) && (TRexDying[TrxLoop]))
      {
        if (Physics.Raycast(TRex[TrxLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
        {
          distanceToGround = RayHitSomething.distance - 2.45f;
          TRex[TrxLoop].Translate(-Vector3.up * distanceToGround, Space.Self);
        }
        // When the death animation stops the T-rex is marked dead, its shadows are hidden and it
        // moves to the fade material at full alpha.
        if (!TRexAnimation[TrxLoop].isPlaying)
        {
          TRexDead[TrxLoop] = true;
          TRexDying[TrxLoop] = false;
          TRexShadowObj[TrxLoop].active = false;
          TRexShadowRealObj[TrxLoop].SetActiveRecursively(false);
          TRexRenderer[TrxLoop].material = FadeTRexMaterial[TrxLoop];
          TRexFadeDead[TrxLoop] = 1;
          float TmpAlpha = TRexFadeDead[TrxLoop];
          Color TmpColor = FadeTRexMaterial[TrxLoop].color;
          TmpColor.a = TmpAlpha;
          FadeTRexMaterial[TrxLoop].color = TmpColor;
        }
      }
      // Fade-out of a dead T-rex, about 100 calls at 0.01 per call, then the reset below.
      if ((TRexDead[TrxLoop]) && (TRexRenderer[TrxLoop].enabled))
      {
        if (TRexFadeDead[TrxLoop] > 0)
          TRexFadeDead[TrxLoop] -= 0.01f;
        float TmpAlpha = TRexFadeDead[TrxLoop];
        Color TmpColor = FadeTRexMaterial[TrxLoop].color;
        TmpColor.a = TmpAlpha;
        FadeTRexMaterial[TrxLoop].color = TmpColor;
        // The reset runs once the material's alpha reads 0 or less; it clears every action flag
        // and the hit counter and restores the collider object and shadow.
        if (FadeTRexMaterial[TrxLoop].color.a <= 0)
        {
          TRexHitCount[TrxLoop] = 0;
          TRexWalk[TrxLoop] = false;
          TRexRun[TrxLoop] = false;
          TRexIdle[TrxLoop] = false;
          TRexWalkLook[TrxLoop] = false;
          TRexRunRoar[TrxLoop] = false;
          TRexRoar[TrxLoop] = false;
          TRexAttack[TrxLoop] = false;
          TRexHurt[TrxLoop] = false;
          TRexDying[TrxLoop] = false;
          TRexDead[TrxLoop] = false;
          TRexColObj[TrxLoop].active = true;
          if (HighestVersion)
            TRexShadowRealObj[TrxLoop].active = true;
          else
            TRexShadowObj[TrxLoop].active = true;
          // The T-rex restarts walking at walk speed with frame speed 1 and no idle turn
          // direction.
          TRexFrameSpeed[TrxLoop] = 1;
          TRexSpeed[TrxLoop] = TRexWalkSpeed;
          TRexChooseLeft[TrxLoop] = 0;
          TRexAnimation[TrxLoop].Play("TRexWalk");
          TRexWalk[TrxLoop] = true;
          // A new trigger distance from 10 to 34 is rolled for the next charge.
          TRexAttackDist[TrxLoop] = Random.Range(10, 35);
          // Spawn points are drawn until one is at least 50 units from the player.
          rndIntNo = Random.Range(0, DinoSpawnMax);
          TRex[TrxLoop].position = DinoSpawnTransform[rndIntNo].position;
          // Each retry moves the T-rex to the new point, so the test always measures the point
          // just drawn.
          while (Vector3.Distance(TRex[TrxLoop].position, AssassinKillTransform.position) < 50)
          {
            rndIntNo = Random.Range(0, DinoSpawnMax);
            TRex[TrxLoop].position = DinoSpawnTransform[rndIntNo].position;
          }
          TRex[TrxLoop].position = DinoSpawnTransform[rndIntNo].position;
          // The random new yaw is also stored in TRexDirX so the terrain fit turns toward it.
          Vector3 TmpEuler = TRex[TrxLoop].eulerAngles;
          TmpEuler.y = TmpEuler.y + Random.Range(0f, 360f);
          TRexDirX[TrxLoop] = TmpEuler.y;
          TmpRotation = Quaternion.Euler(TmpEuler.x, TmpEuler.y, 0);
          TRex[TrxLoop].rotation = TmpRotation;
        }
      }
      // Fade-in after a respawn: forward motion and the 2.45 ground offset run here until the fade
      // reaches 1, after about 20 calls at 0.05.
      if ((!TRexDead[TrxLoop]) && (!TRexDying[TrxLoop]) && (!(TRexFadeDead[TrxLoop] >= 1)))
      {
        TRex[TrxLoop].position += TRex[TrxLoop].TransformDirection(Vector3.forward * TRexSpeed[TrxLoop]);
        if (Physics.Raycast(TRex[TrxLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
        {
          distanceToGround = RayHitSomething.distance - 2.45f;
          TRex[TrxLoop].Translate(-Vector3.up * distanceToGround, Space.Self);
        }
        if (TRexFadeDead[TrxLoop] < 1)
          TRexFadeDead[TrxLoop] += 0.05f;
        float TmpAlpha = TRexFadeDead[TrxLoop];
        Color TmpColor = FadeTRexMaterial[TrxLoop].color;
        TmpColor.a = TmpAlpha;
        FadeTRexMaterial[TrxLoop].color = TmpColor;
        if (FadeTRexMaterial[TrxLoop].color.a >= 1)
          TRexRenderer[TrxLoop].material = TRexMaterial;
      }
    }
    else if (HighestVersion)
      TRexShadowRealObj[0].SetActiveRecursively(false);
    else
      TRexShadowObj[0].active = false;
    //* END OF TREX *//
    AnimalDistance = Vector3.Distance(Spino[0].position, AssassinKillTransform.position);
    // Spino section, gated like the T-rex and built the same way with its own fields; there is one
    // spino at index 0.
    if ((AnimalDistance < AnimalActiveDistance) && (SpinoOn))
    {
      SpiLoop = 0;
      if ((!SpinoDead[SpiLoop]) && (!SpinoDying[SpiLoop]) && (!(SpinoFadeDead[SpiLoop] < 1)))
      {
        if (AnimalDistance < 60)
        {
          if (HighestVersion)
            SpinoShadowRealObj[SpiLoop].SetActiveRecursively(true);
          else
            SpinoShadowObj[SpiLoop].active = true;
          if (SpinoShadowRealObj[SpiLoop].active)
            SpinoShadowTrans[SpiLoop].GetChild(0).gameObject.layer = 14;
        }
        HitAhead = false;
        // Like the T-rex, any of walk, run or look-walk counts as moving.
        if ((SpinoWalk[SpiLoop]) || (SpinoRun[SpiLoop]) || (SpinoWalkLook[SpiLoop]))
        {
          // The spino writes the same shake fields as the T-rex and runs later in the call, so
          // when both are moving the spino's result is the one left at the end of the call.
          if ((AnimalDistance < 40) && (AssassinOverallSpeed < 0.2f))
            if (!CameraShake)
            {
              CameraShake = true;
              CameraShakeCount = 0;
            }
            else
              CameraShakeIntensity = (0.025f - (AnimalDistance * 0.0001f));
          else
            CameraShake = false;
          if ((SpinoWalk[SpiLoop]) && (SpinoSpeed[SpiLoop] < SpinoWalkSpeed))
            SpinoSpeed[SpiLoop] += 0.001f;
          if ((SpinoWalkLook[SpiLoop]) && (SpinoSpeed[SpiLoop] < SpinoWalkSpeed))
            SpinoSpeed[SpiLoop] += 0.001f;
          if ((SpinoRun[SpiLoop]) && (SpinoSpeed[SpiLoop] < SpinoRunSpeed))
            SpinoSpeed[SpiLoop] += 0.001f;

          // Moving, the water ray and the splash placement follow the T-rex steps.
          Spino[SpiLoop].position += Spino[SpiLoop].TransformDirection(Vector3.forward * SpinoSpeed[SpiLoop]);
          DinosaurFaceAssassin = true;
          if (Physics.Raycast(Spino[SpiLoop].position, -Vector3.up, out RayHitSomething, 10))
          {
            if (RayHitSomething.collider.tag == "Ocean")
            {
              HitAhead = true;
              DinosaurFaceAssassin = false;
            }
            if ((RayHitSomething.collider.tag == "Water") || (RayHitSomething.collider.tag == "Ocean"))
            {
              if (!SpinoIdle[SpiLoop])
              {
                if (!SpinoWaterSplashStanding.active)
                  SpinoWaterSplashStanding.SetActiveRecursively(true);
                if (SpinoRun[SpiLoop])
                {
                  if (!SpinoWaterSplashMove.active)
                    SpinoWaterSplashMove.SetActiveRecursively(true);
                  float TmpPos = Spino[SpiLoop].position.y - RayHitSomething.distance + 0.01f;
                  Vector3 TmpVec = SpinoSplashMoveTransform.position;
                  TmpVec.y = TmpPos;
                  SpinoSplashMoveTransform.position = TmpVec;
                }
                float TmpPos2 = Spino[SpiLoop].position.y - RayHitSomething.distance + 0.01f;
                Vector3 TmpVec2 = SpinoSplashStandTransform.position;
                TmpVec2.y = TmpPos2;
                SpinoSplashStandTransform.position = TmpVec2;
              }
              else
              {
                if (SpinoWaterSplashMove.active)
                  SpinoWaterSplashMove.SetActiveRecursively(false);
                if (!SpinoWaterSplashStanding.active)
                  SpinoWaterSplashStanding.SetActiveRecursively(true);
                float TmpPos3 = Spino[SpiLoop].position.y - RayHitSomething.distance + 0.01f;
                Vector3 TmpVec3 = SpinoSplashStandTransform.position;
                TmpVec3.y = TmpPos3;
                SpinoSplashStandTransform.position = TmpVec3;
              }
            }
            else
            {
              if (SpinoWaterSplashMove.active)
                SpinoWaterSplashMove.SetActiveRecursively(false);
              if (SpinoWaterSplashStanding.active)
                SpinoWaterSplashStanding.SetActiveRecursively(false);
            }
          }
        }
        // Running adds 0.0025 per call unless hurt, so with the 0.001 above a run ramps by 0.0035
        // per call.
        if (SpinoRun[SpiLoop])
        {
          if ((SpinoSpeed[SpiLoop] < SpinoRunSpeed) && (!SpinoHurt[SpiLoop]))
            SpinoSpeed[SpiLoop] += 0.0025f;
          // During an attack the spino kills a living player within 10 units, with the same sound,
          // flag and death-animation steps as the T-rex, and it resumes running when the attack
          // clip stops.
          if (SpinoAttack[SpiLoop])
          {
            if (Vector3.Distance(Spino[SpiLoop].position, AssassinKillTransform.position) < 10)
            {
              if (!AssassinDie)
              {
                SpinoWalkSound.Stop();
                SpinoAnimation[SpiLoop].CrossFade("SpinoIdle");
                SpinoRunSound.Stop();
                SpinoWalkSound.Stop();
                SpinoWalk[SpiLoop] = false;
                SpinoRun[SpiLoop] = false;
                SpinoIdle[SpiLoop] = true;
                SpinoWalkLook[SpiLoop] = false;
                SpinoRunRoar[SpiLoop] = false;
                SpinoRoar[SpiLoop] = false;
                SpinoAttack[SpiLoop] = false;
                SpinoHurt[SpiLoop] = false;
                SpinoSpeed[SpiLoop] = 0;
                BloodSlashSetup();
                if (AssassinOnBike)
                  AssassinSubAnimation.CrossFade("AssassinBikeDie");
                else
                  if (!AssassinOutofJeep)
                    AssassinSubAnimation.CrossFade("AssassinJeepDie");
                  else
                  {
                    AssassinObj.SetActiveRecursively(false);
                    SpinoAssassinKillObj.SetActiveRecursively(true);
                  }
              }
            }
            if (!SpinoAnimation[SpiLoop].isPlaying)
            {
              SpinoAnimation[SpiLoop].CrossFade("SpinoRun");
              SpinoAttack[SpiLoop] = false;
            }
          }
          else
          {
            // Run playback climbs 0.01 per call toward 1 after a hurt recovery, which takes 75
            // calls.
            if (SpinoAnimation[SpiLoop]["SpinoRun"].speed < 1)
              SpinoAnimation[SpiLoop]["SpinoRun"].speed += 0.01f;
            // Within 5 units of a living player the attack starts, facing CameraTransform at 0.03
            // with the run-roar sound.
            if ((Vector3.Distance(Spino[SpiLoop].position, AssassinKillTransform.position) < 5) && (!AssassinDie))
            {
              SpinoAnimation[SpiLoop].CrossFade("SpinoAttack");
              Spino[SpiLoop].LookAt(CameraTransform);
              SpinoSpeed[SpiLoop] = 0.03f;
              SpinoAttack[SpiLoop] = true;
              SpinoRunRoarSound.Play();
            }
            else
              if (SpinoHurt[SpiLoop])
              {
                // Hurt slows the spino by 0.005 per call and holds it at 0.
                if (SpinoSpeed[SpiLoop] > 0)
                  SpinoSpeed[SpiLoop] -= 0.005f;
                else
                  SpinoSpeed[SpiLoop] = 0;
                // Unlike the T-rex, recovery waits on the SpinoRoar clip time passing 3 seconds,
                // then restarts the run clip at quarter speed.
                if (SpinoAnimation[SpiLoop]["SpinoRoar"].time > 3)
                {
                  SpinoAnimation[SpiLoop]["SpinoRun"].speed = 0.25f;
                  SpinoAnimation[SpiLoop].CrossFade("SpinoRun");
                  SpinoHurt[SpiLoop] = false;
                }
              }
              else
                if (SpinoRunRoar[SpiLoop])
                {
                  // A running roar ends when its sound stops, and the run clip returns.
                  if (!SpinoRunRoarSound.isPlaying)
                  {
                    SpinoAnimation[SpiLoop].CrossFade("SpinoRun");
                    SpinoRunRoar[SpiLoop] = false;
                  }
                }
                else
                {
                  // With no roar active, a 1 in 175 roll starts the run-roar, but not while its
                  // sound is still playing.
                  rndIntNo = Random.Range(0, 175);
                  if ((rndIntNo == 100) && (!SpinoRunRoarSound.isPlaying))
                  {
                    SpinoAnimation[SpiLoop].CrossFade("SpinoRunRoar");
                    SpinoRunRoar[SpiLoop] = true;
                    SpinoRunRoarSound.Play();
                  }
                }
          }
        }
        // Idle, walk and look-walk changes for a spino that is not running follow the T-rex: a 100
        // call idle wait, then 1 in 800 rolls.
        if (!SpinoRun[SpiLoop])
        {
          if (SpinoIdle[SpiLoop])
            if (SpinoIdleCount[SpiLoop] > 100)
            {
              rndIntNo = Random.Range(0, 800);
              if (rndIntNo == 75)
              {
                SpinoWalkSound.Play();
                SpinoRunSound.Stop();
                SpinoAnimation[SpiLoop].CrossFade("SpinoWalk");
                SpinoIdle[SpiLoop] = false;
                SpinoRun[SpiLoop] = false;
                SpinoWalk[SpiLoop] = true;
                SpinoSpeed[SpiLoop] = SpinoWalkSpeed;
              }
            }
            else
              SpinoIdleCount[SpiLoop] = SpinoIdleCount[SpiLoop] + 1;
          // Walking rolls 0 to 799 once per call: 75 stops into idle and switches off the camera
          // shake, and 76 swaps between walking and look-walk.
          if ((SpinoWalk[SpiLoop]) || (SpinoWalkLook[SpiLoop]))
          {
            rndIntNo = Random.Range(0, 800);
            if (rndIntNo == 75)
            {
              SpinoWalkSound.Stop();
              SpinoRunSound.Stop();
              SpinoAnimation[SpiLoop].CrossFade("SpinoIdle");
              SpinoWalk[SpiLoop] = false;
              SpinoWalkLook[SpiLoop] = false;
              SpinoIdle[SpiLoop] = true;
              SpinoSpeed[SpiLoop] = 0;
              SpinoIdleCount[SpiLoop] = 0;
              SpinoChooseLeft[SpiLoop] = Random.Range(0, 3);
              CameraShake = false;
            }
            // A swap between walking and look-walk resets the idle counter but leaves the speed
            // unchanged.
            if (rndIntNo == 76)
              if (SpinoWalkLook[SpiLoop])
              {
                SpinoAnimation[SpiLoop].CrossFade("SpinoWalk");
                SpinoWalkLook[SpiLoop] = false;
                SpinoWalk[SpiLoop] = true;
                SpinoIdleCount[SpiLoop] = 0;
              }
              else
              {
                SpinoAnimation[SpiLoop].CrossFade("SpinoLookWalk");
                SpinoWalkLook[SpiLoop] = true;
                SpinoWalk[SpiLoop] = false;
                SpinoIdleCount[SpiLoop] = 0;
              }
          }
        }
        // Under 8 units while running the aim Lerp fraction drops to 0.04.
        if ((AnimalDistance < 8) && (SpinoRun[SpiLoop]))
          SpinoAttackFocus = 0.04f;
        // Inside its own 10 to 34 unit trigger distance a spino that is not running hands off to
        // SpinoMakeRun, but not once the player is dead.
        if ((AnimalDistance < SpinoAttackDist[SpiLoop]) && (!SpinoRun[SpiLoop]) && (!AssassinDie))
          SpinoMakeRun();
        if ((AnimalDistance > AnimalSettleDistance) && (SpinoRun[SpiLoop]))
        {
          SpinoAnimation[SpiLoop].CrossFade("SpinoWalk");
          SpinoRun[SpiLoop] = false;
          SpinoIdle[SpiLoop] = false;
          SpinoWalk[SpiLoop] = true;
          SpinoSpeed[SpiLoop] = SpinoWalkSpeed;
        }
        if (SpinoIdle[SpiLoop])
        {
          if (SpinoChooseLeft[SpiLoop] == 1)
            SpinoDirX[SpiLoop] += 0.02f;
          if (SpinoChooseLeft[SpiLoop] == 2)
            SpinoDirX[SpiLoop] -= 0.02f;
          if (SpinoDirX[SpiLoop] < 0)
            SpinoDirX[SpiLoop] += 360;
          if (SpinoDirX[SpiLoop] > 360)
            SpinoDirX[SpiLoop] -= 360;
        }
        if (HitAhead)
        {
          SpinoDirX[SpiLoop] += 2.5f;
          if (SpinoDirX[SpiLoop] < 0)
            SpinoDirX[SpiLoop] += 360;
          if (SpinoDirX[SpiLoop] > 360)
            SpinoDirX[SpiLoop] -= 360;
        }
        if ((SpinoRun[SpiLoop]) && (!SpinoAttack[SpiLoop])  && (DinosaurFaceAssassin))
        {
          SpinoFaceJeep[SpiLoop].position = Vector3.Lerp(SpinoFaceJeep[SpiLoop].position, AssassinKillTransform.position, SpinoAttackFocus);
          SpinoLookAt[SpiLoop].LookAt(SpinoFaceJeep[SpiLoop]);
          Spino[SpiLoop].rotation = Quaternion.Euler(0, SpinoLookAt[SpiLoop].eulerAngles.y, 0);
        }
        // Terrain fit for the spino keeps it 3.25 above the masked hit, the highest offset in this
        // file.
        if (Physics.Raycast(Spino[SpiLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
        {
          // Subtracting the offset from the hit distance gives the move along the spino's own down
          // axis; a hit at 4.0 moves it 0.75 down.
          distanceToGround = RayHitSomething.distance - 3.25f;
          Spino[SpiLoop].Translate(-Vector3.up * distanceToGround, Space.Self);
          GrdTilt = Quaternion.FromToRotation(Vector3.up, RayHitSomething.normal);
          TmpTrans.rotation = Spino[SpiLoop].rotation;
          Spino[SpiLoop].rotation = Quaternion.Euler(0, SpinoDirX[SpiLoop], 0);
          Spino[SpiLoop].rotation = Quaternion.Slerp(TmpTrans.rotation, (GrdTilt * Spino[SpiLoop].rotation), Time.deltaTime * GrdSmooth);
        }
      }
      // A dying spino keeps following the ground at 3.25 while its death animation plays.
      if ((!SpinoDead[SpiLoop]) && (SpinoDying[SpiLoop]))
      {
        if (Physics.Raycast(Spino[SpiLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
        {
          distanceToGround = RayHitSomething.distance - 3.25f;
          Spino[SpiLoop].Translate(-Vector3.up * distanceToGround, Space.Self);
        }
        // When the death animation stops the spino is marked dead, its shadows are hidden and it
        // moves to the fade material at full alpha.
        if (!SpinoAnimation[SpiLoop].isPlaying)
        {
          SpinoDead[SpiLoop] = true;
          SpinoDying[SpiLoop] = false;
          SpinoShadowObj[SpiLoop].active = false;
          SpinoShadowRealObj[SpiLoop].SetActiveRecursively(false);
          SpinoRenderer[SpiLoop].material = FadeSpinoMaterial[SpiLoop];
          SpinoFadeDead[SpiLoop] = 1;
          float TmpAlpha = SpinoFadeDead[SpiLoop];
          Color TmpColor = FadeSpinoMaterial[SpiLoop].color;
          TmpColor.a = TmpAlpha;
          FadeSpinoMaterial[SpiLoop].color = TmpColor;
        }
      }
      // Fade-out of a dead spino: about 100 calls at 0.01 per call, then the reset.
      if ((SpinoDead[SpiLoop]) && (SpinoRenderer[SpiLoop].enabled))
      {
        if (SpinoFadeDead[SpiLoop] > 0)
          SpinoFadeDead[SpiLoop] -= 0.01f;
        float TmpAlpha = SpinoFadeDead[SpiLoop];
        Color TmpColor = FadeSpinoMaterial[SpiLoop].color;
        TmpColor.a = TmpAlpha;
        FadeSpinoMaterial[SpiLoop].color = TmpColor;
        if (FadeSpinoMaterial[SpiLoop].color.a <= 0)
        {
          // The reset clears every action flag and the hit counter and restores the collider
          // object and the shadow for the current quality setting.
          SpinoHitCount[SpiLoop] = 0;
          SpinoWalk[SpiLoop] = false;
          SpinoRun[SpiLoop] = false;
          SpinoIdle[SpiLoop] = false;
          SpinoWalkLook[SpiLoop] = false;
          SpinoRunRoar[SpiLoop] = false;
          SpinoRoar[SpiLoop] = false;
          SpinoAttack[SpiLoop] = false;
          SpinoHurt[SpiLoop] = false;
          SpinoDying[SpiLoop] = false;
          SpinoDead[SpiLoop] = false;
          SpinoColObj[SpiLoop].active = true;
          if (HighestVersion)
            SpinoShadowRealObj[SpiLoop].active = true;
          else
            SpinoShadowObj[SpiLoop].active = true;
          SpinoFrameSpeed[SpiLoop] = 1;
          SpinoSpeed[SpiLoop] = SpinoWalkSpeed;
          SpinoChooseLeft[SpiLoop] = 0;
          SpinoAnimation[SpiLoop].Play("SpinoWalk");
          SpinoWalk[SpiLoop] = true;
          // A new trigger distance from 10 to 34 is rolled for the next charge.
          SpinoAttackDist[SpiLoop] = Random.Range(10, 35);
          // Spawn points are drawn until one is at least 50 units from the player.
          rndIntNo = Random.Range(0, DinoSpawnMax);
          Spino[SpiLoop].position = DinoSpawnTransform[rndIntNo].position;
          while (Vector3.Distance(Spino[SpiLoop].position, AssassinKillTransform.position) < 50)
          {
            rndIntNo = Random.Range(0, DinoSpawnMax);
            Spino[SpiLoop].position = DinoSpawnTransform[rndIntNo].position;
          }
          Spino[SpiLoop].position = DinoSpawnTransform[rndIntNo].position;
          // A random yaw is added and stored in SpinoDirX so the terrain fit turns toward it.
          Vector3 TmpEuler = Spino[SpiLoop].eulerAngles;
          TmpEuler.y = TmpEuler.y + Random.Range(0f, 360f);
          SpinoDirX[SpiLoop] = TmpEuler.y;
          TmpRotation = Quaternion.Euler(TmpEuler.x, TmpEuler.y, 0);
          Spino[SpiLoop].rotation = TmpRotation;
        }
      }
      // Fade-in after a respawn: forward motion and ground following until the fade reaches 1,
      // about 20 calls at 0.05.
      if ((!SpinoDead[SpiLoop]) && (!SpinoDying[SpiLoop]) && (!(SpinoFadeDead[SpiLoop] >= 1)))
      {
        Spino[SpiLoop].position += Spino[SpiLoop].TransformDirection(Vector3.forward * SpinoSpeed[SpiLoop]);
        if (Physics.Raycast(Spino[SpiLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
        {
          distanceToGround = RayHitSomething.distance - 2.45f;
          Spino[SpiLoop].Translate(-Vector3.up * distanceToGround, Space.Self);
        }
        if (SpinoFadeDead[SpiLoop] < 1)
          SpinoFadeDead[SpiLoop] += 0.05f;
        float TmpAlpha = SpinoFadeDead[SpiLoop];
        Color TmpColor = FadeSpinoMaterial[SpiLoop].color;
        TmpColor.a = TmpAlpha;
        FadeSpinoMaterial[SpiLoop].color = TmpColor;
        if (FadeSpinoMaterial[SpiLoop].color.a >= 1)
          SpinoRenderer[SpiLoop].material = SpinoMaterial;
      }

    }
    else if (HighestVersion)
      SpinoShadowRealObj[0].SetActiveRecursively(false);
    else
      SpinoShadowObj[0].active = false;
    //* END OF SPINO *//
    for (int RapLoop = 0; RapLoop <= 2; RapLoop++)
    {
      // Each of the three raptors is measured, gated and updated on its own, but they die and
      // respawn as a pack at the end of the loop.
      AnimalDistance = Vector3.Distance(Raptor[RapLoop].position, AssassinKillTransform.position);
      // Outside AnimalActiveDistance, or with RaptorOn off, only that raptor's shadow is hidden.
      if ((AnimalDistance < AnimalActiveDistance) && (RaptorOn))
      {
        // Behaviour block for a fully faded-in, living raptor; leaps and lunges replace the roars
        // of the larger animals.
        if ((!RaptorDead[RapLoop]) && (!RaptorDying[RapLoop]) && (!(RaptorFadeDead[RapLoop] < 1)))
        {
          if (AnimalDistance < 60)
          {
            if (HighestVersion)
              RaptorShadowRealObj[RapLoop].SetActiveRecursively(true);
            else
              RaptorShadowObj[RapLoop].active = true;
            if (RaptorShadowRealObj[RapLoop].active)
              RaptorShadowTrans[RapLoop].GetChild(0).gameObject.layer = 14;
          }
          HitAhead = false;
          // Raptor splash objects and transforms are arrays, one per raptor, unlike the single
          // objects of the other species.
          if ((RaptorWalk[RapLoop]) || (RaptorRun[RapLoop]) || (RaptorWalkLook[RapLoop]))
          {
            // While attacking, this general movement is skipped, because the attack branch below
            // moves the raptor at its own slowing speed.
            if (!RaptorAttack[RapLoop])
            {
              if ((RaptorWalk[RapLoop]) && (RaptorSpeed[RapLoop] < RaptorWalkSpeed))
                RaptorSpeed[RapLoop] += 0.001f;
              if ((RaptorWalkLook[RapLoop]) && (RaptorSpeed[RapLoop] < RaptorWalkSpeed))
                RaptorSpeed[RapLoop] += 0.001f;
              if ((RaptorRun[RapLoop]) && (RaptorSpeed[RapLoop] < RaptorRunSpeed))
                RaptorSpeed[RapLoop] += 0.001f;
              Raptor[RapLoop].position += Raptor[RapLoop].TransformDirection(Vector3.forward * RaptorSpeed[RapLoop]);
              DinosaurFaceAssassin = true;
              // Unmasked 10 unit ray used only for the Ocean and Water tags, with the same splash
              // handling as the triceratops.
              if (Physics.Raycast(Raptor[RapLoop].position, -Vector3.up, out RayHitSomething, 10))
              {
                if (RayHitSomething.collider.tag == "Ocean")
                {
                  HitAhead = true;
                  DinosaurFaceAssassin = false;
                }
                if ((RayHitSomething.collider.tag == "Water") || (RayHitSomething.collider.tag == "Ocean"))
                {
                  if (!RaptorIdle[RapLoop])
                  {
                    // Each raptor switches only its own splash objects on and off.
                    if (!RaptorWaterSplashStanding[RapLoop].active)
                      RaptorWaterSplashStanding[RapLoop].SetActiveRecursively(true);
                    if (RaptorRun[RapLoop])
                    {
                      if (!RaptorWaterSplashMove[RapLoop].active)
                        RaptorWaterSplashMove[RapLoop].SetActiveRecursively(true);
                      float TmpPos = Raptor[RapLoop].position.y - RayHitSomething.distance + 0.01f;
                      Vector3 TmpVec = RaptorSplashMoveTransform[RapLoop].position;
                      TmpVec.y = TmpPos;
                      RaptorSplashMoveTransform[RapLoop].position = TmpVec;
                    }
                    float TmpPos2 = Raptor[RapLoop].position.y - RayHitSomething.distance + 0.01f;
                    Vector3 TmpVec2 = RaptorSplashStandTransform[RapLoop].position;
                    TmpVec2.y = TmpPos2;
                    RaptorSplashStandTransform[RapLoop].position = TmpVec2;
                  }
                  else
                  {
                    if (RaptorWaterSplashMove[RapLoop].active)
                      RaptorWaterSplashMove[RapLoop].SetActiveRecursively(false);
                    if (!RaptorWaterSplashStanding[RapLoop].active)
                      RaptorWaterSplashStanding[RapLoop].SetActiveRecursively(true);
                    float TmpPos3 = Raptor[RapLoop].position.y - RayHitSomething.distance + 0.01f;
                    Vector3 TmpVec3 = RaptorSplashStandTransform[RapLoop].position;
                    TmpVec3.y = TmpPos3;
                    RaptorSplashStandTransform[RapLoop].position = TmpVec3;
                  }
                }
                else
                {
                  if (RaptorWaterSplashMove[RapLoop].active)
                    RaptorWaterSplashMove[RapLoop].SetActiveRecursively(false);
                  if (RaptorWaterSplashStanding[RapLoop].active)
                    RaptorWaterSplashStanding[RapLoop].SetActiveRecursively(false);
                }
              }
              // Over ocean a walking raptor drops to half walk speed on each call.
              if ((HitAhead) && (RaptorWalk[RapLoop]))
                RaptorSpeed[RapLoop] = (RaptorWalkSpeed / 2);
            }
          }
          // Running raises speed by 0.0025 per call with no hurt check, on top of the 0.001 above
          // while not attacking.
          if (RaptorRun[RapLoop])
          {
            if (RaptorSpeed[RapLoop] < RaptorRunSpeed)
              RaptorSpeed[RapLoop] += 0.0025f;
            // During a leap the raptor runs on until the leap clip stops playing, then goes back
            // to the run clip.
            if (RaptorRunLeap[RapLoop])
            {
              // After 0.7 seconds of the leap clip the raptor loses 0.001 per call, which partly
              // offsets the run ramp as the leap lands.
              if (RaptorAnimation[RapLoop]["RaptorRunLeap"].time > 0.7f)
                RaptorSpeed[RapLoop] -= 0.001f;
              // Only the end of the clip ends the leap.
              if (!RaptorAnimation[RapLoop].isPlaying)
              {
                RaptorAnimation[RapLoop].CrossFade("RaptorRun");
                RaptorRunLeap[RapLoop] = false;
              }
            }
            else
              if (RaptorAttack[RapLoop])
              {
                // The attack slows the raptor by 0.00075 per call, adds 0.0025 more after half a
                // second of the clip, and stops it at 2.5 seconds.
                RaptorSpeed[RapLoop] -= 0.00075f;
                // Per-call loss after 0.5 seconds is 0.00325 against the 0.0025 run ramp above, a
                // net loss of 0.00075 per call.
                if (RaptorAnimation[RapLoop]["RaptorAttack"].time > 0.5f)
                  RaptorSpeed[RapLoop] -= 0.0025f;
                if (RaptorAnimation[RapLoop]["RaptorAttack"].time > 2.5f)
                  RaptorSpeed[RapLoop] = 0;
                if (RaptorSpeed[RapLoop] <= 0)
                  RaptorSpeed[RapLoop] = 0;
                // The raptor moves here because the general movement is skipped while attacking;
                // it keeps a 1.3 offset above the masked hit.
                Raptor[RapLoop].position += Raptor[RapLoop].TransformDirection(Vector3.forward * RaptorSpeed[RapLoop]);
                // Ground follow runs here as well, so the lunge stays on the terrain.
                if (Physics.Raycast(Raptor[RapLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
                {
                  distanceToGround = RayHitSomething.distance - 1.3f;
                  Raptor[RapLoop].Translate(-Vector3.up * distanceToGround, Space.Self);
                }
                // When the attack clip ends the raptor returns to the run clip and clears its
                // attack flag.
                if (!RaptorAnimation[RapLoop].isPlaying)
                {
                  RaptorAnimation[RapLoop].CrossFade("RaptorRun");
                  RaptorAttack[RapLoop] = false;
                }
              }
              else
                if ((Vector3.Distance(Raptor[RapLoop].position, AssassinKillTransform.position) < 7) && (!AssassinDie))
                {
                  // Within 7 units of a living player a running raptor that is neither leaping nor
                  // attacking rolls 1 in 15 per call to lunge, about every 15 calls on average.
                  rndIntNo = Random.Range(0, 15);
                  if (rndIntNo == 7)
                  {
                    RaptorAnimation[RapLoop].CrossFade("RaptorAttack");
                    RaptorAttack[RapLoop] = true;
                    RaptorCallSound[RapLoop].Play();
                  }
                }
                else
                {
                  // Further out, a 1 in 175 roll starts a leap with the call sound and wakes the
                  // pack.
                  rndIntNo = Random.Range(0, 175);
                  if (rndIntNo == 100)
                  {
                    RaptorAnimation[RapLoop].CrossFade("RaptorRunLeap");
                    RaptorRunLeap[RapLoop] = true;
                    RaptorCallSound[RapLoop].Play();
                    // Every raptor that is not running, dead or dying is switched straight to
                    // running, so one raptor's leap sets the whole pack on the player.
                    for (iLoop = 0; iLoop <= 2; iLoop++)
                      if ((!RaptorRun[iLoop]) && (!RaptorDead[iLoop]) && (!RaptorDying[iLoop]))
                      {
                        RaptorAnimation[iLoop].CrossFade("RaptorRun");
                        RaptorRun[iLoop] = true;
                        RaptorIdle[iLoop] = false;
                        RaptorWalkLook[iLoop] = false;
                        RaptorWalk[iLoop] = false;
                        RaptorRunLeap[iLoop] = false;
                        // Each woken raptor's aim point is snapped to its look-at transform, so
                        // its chase starts from where it is already facing.
                        RaptorFaceJeep[iLoop].position = RaptorLookAt[iLoop].position;
                      }
                  }
                }
          }
          // A raptor that is not running moves between idle, walking and look-walk with the same
          // 100 call idle wait and 1 in 800 rolls as the T-rex, but without sounds.
          if (!RaptorRun[RapLoop])
          {
            if (RaptorIdle[RapLoop])
              if (RaptorIdleCount[RapLoop] > 100)
              {
                rndIntNo = Random.Range(0, 800);
                if (rndIntNo == 75)
                {
                  RaptorAnimation[RapLoop].CrossFade("RaptorWalk");
                  RaptorIdle[RapLoop] = false;
                  RaptorRun[RapLoop] = false;
                  RaptorWalk[RapLoop] = true;
                  RaptorSpeed[RapLoop] = RaptorWalkSpeed;
                }
              }
              else
                RaptorIdleCount[RapLoop] = RaptorIdleCount[RapLoop] + 1;
            // A walking raptor rolls 0 to 799 once per call: 75 stops into idle with a new turn
            // direction, 76 swaps between walking and look-walk.
            if ((RaptorWalk[RapLoop]) || (RaptorWalkLook[RapLoop]))
            {
              rndIntNo = Random.Range(0, 800);
              if (rndIntNo == 75)
              {
                RaptorAnimation[RapLoop].CrossFade("RaptorIdle");
                RaptorWalk[RapLoop] = false;
                RaptorWalkLook[RapLoop] = false;
                RaptorIdle[RapLoop] = true;
                RaptorSpeed[RapLoop] = 0;
                RaptorIdleCount[RapLoop] = 0;
                RaptorChooseLeft[RapLoop] = Random.Range(0, 3);
              }
              if (rndIntNo == 76)
                if (RaptorWalkLook[RapLoop])
                {
                  RaptorAnimation[RapLoop].CrossFade("RaptorWalk");
                  RaptorWalkLook[RapLoop] = false;
                  RaptorWalk[RapLoop] = true;
                  RaptorIdleCount[RapLoop] = 0;
                }
                else
                {
                  RaptorAnimation[RapLoop].CrossFade("RaptorLookWalk");
                  RaptorWalkLook[RapLoop] = true;
                  RaptorWalk[RapLoop] = false;
                  RaptorIdleCount[RapLoop] = 0;
                }
            }
          }
          // Close aim for a running raptor: 0.04 under 8 units, then 0.5 under 5 units.
          if ((AnimalDistance < 8) && (RaptorRun[RapLoop]))
            RaptorAttackFocus = 0.04f;
          // This test comes second, so at 4 units both apply and 0.5 is the value left, which
          // makes the aim close half the gap to the player each call.
          if ((AnimalDistance < 5) && (RaptorRun[RapLoop]))
            RaptorAttackFocus = 0.5f;
          // Inside its own 10 to 34 unit trigger distance a raptor that is not running hands off
          // to RaptorMakeRun; unlike the larger animals, there is no AssassinDie test here.
          if ((AnimalDistance < RaptorAttackDist[RapLoop]) && (!RaptorRun[RapLoop]))
            RaptorMakeRun();
          if ((AnimalDistance > AnimalSettleDistance) && (RaptorRun[RapLoop]))
          {
            RaptorAnimation[RapLoop].CrossFade("RaptorWalk");
            RaptorRun[RapLoop] = false;
            RaptorIdle[RapLoop] = false;
            RaptorWalk[RapLoop] = true;
            RaptorSpeed[RapLoop] = RaptorWalkSpeed;
          }
          // Under 2.5 units, as measured at the start of the step, the raptor kills a living
          // player whatever state it is in, after stopping in idle with every action flag cleared.
          if ((AnimalDistance < 2.5f) && (!AssassinDie))
          {
            RaptorAnimation[RapLoop].CrossFade("RaptorIdle");
            RaptorWalk[RapLoop] = false;
            RaptorRun[RapLoop] = false;
            RaptorIdle[RapLoop] = true;
            RaptorWalkLook[RapLoop] = false;
            RaptorRunLeap[RapLoop] = false;
            RaptorAttack[RapLoop] = false;
            RaptorSpeed[RapLoop] = 0;
            BloodSlashSetup();
            if (AssassinOnBike)
              AssassinSubAnimation.CrossFade("AssassinBikeDie");
            else
              if (!AssassinOutofJeep)
                AssassinSubAnimation.CrossFade("AssassinJeepDie");
              else
              {
                AssassinObj.SetActiveRecursively(false);
                // On foot the assassin is swapped for this raptor's own kill object, one per
                // raptor.
                RaptorAssassinKillObj[RapLoop].SetActiveRecursively(true);
              }
          }
          // Idle turning and the 0 to 360 wrap work as for the other walkers, 0.02 degrees per
          // call.
          if (RaptorIdle[RapLoop])
          {
            if (RaptorChooseLeft[RapLoop] == 1)
              RaptorDirX[RapLoop] += 0.02f;
            if (RaptorChooseLeft[RapLoop] == 2)
              RaptorDirX[RapLoop] -= 0.02f;
            if (RaptorDirX[RapLoop] < 0)
              RaptorDirX[RapLoop] += 360;
            if (RaptorDirX[RapLoop] > 360)
              RaptorDirX[RapLoop] -= 360;
          }
          if (HitAhead)
          {
            RaptorDirX[RapLoop] += 2.5f;
            if (RaptorDirX[RapLoop] < 0)
              RaptorDirX[RapLoop] += 360;
            if (RaptorDirX[RapLoop] > 360)
              RaptorDirX[RapLoop] -= 360;
          }
          // The chase aim uses the raptor's focus and takes only the look-at yaw, and it pauses
          // during a lunge.
          if ((RaptorRun[RapLoop]) && (!RaptorAttack[RapLoop])  && (DinosaurFaceAssassin))
          {
            RaptorFaceJeep[RapLoop].position = Vector3.Lerp(RaptorFaceJeep[RapLoop].position, AssassinKillTransform.position, RaptorAttackFocus);
            RaptorLookAt[RapLoop].LookAt(RaptorFaceJeep[RapLoop]);
            Raptor[RapLoop].rotation = Quaternion.Euler(0, RaptorLookAt[RapLoop].eulerAngles.y, 0);
          }
          // Terrain fit keeps the raptor 1.3 above the masked hit and blends toward its DirX yaw
          // tilted by the slope.
          if (Physics.Raycast(Raptor[RapLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
          {
            distanceToGround = RayHitSomething.distance - 1.3f;
            Raptor[RapLoop].Translate(-Vector3.up * distanceToGround, Space.Self);
            GrdTilt = Quaternion.FromToRotation(Vector3.up, RayHitSomething.normal);
            TmpTrans.rotation = Raptor[RapLoop].rotation;
            Raptor[RapLoop].rotation = Quaternion.Euler(0, RaptorDirX[RapLoop], 0);
            Raptor[RapLoop].rotation = Quaternion.Slerp(TmpTrans.rotation, (GrdTilt * Raptor[RapLoop].rotation), Time.deltaTime * GrdSmooth);
          }
        }
        // A dying raptor keeps following the ground at 1.3 while its death animation plays.
        if ((!RaptorDead[RapLoop]) && (RaptorDying[RapLoop]))
        {
          if (Physics.Raycast(Raptor[RapLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
          {
            distanceToGround = RayHitSomething.distance - 1.3f;
            Raptor[RapLoop].Translate(-Vector3.up * distanceToGround, Space.Self);
          }
          // When the death animation stops the raptor is marked dead, its shadows are hidden and
          // it moves to the fade material at full alpha.
          if (!RaptorAnimation[RapLoop].isPlaying)
          {
            RaptorDead[RapLoop] = true;
            RaptorDying[RapLoop] = false;
            RaptorShadowObj[RapLoop].active = false;
            RaptorShadowRealObj[RapLoop].SetActiveRecursively(false);
            RaptorRenderer[RapLoop].material = FadeRaptorMaterial[RapLoop];
            RaptorFadeDead[RapLoop] = 1;
            float TmpAlpha = RaptorFadeDead[RapLoop];
            Color TmpColor = FadeRaptorMaterial[RapLoop].color;
            TmpColor.a = TmpAlpha;
            FadeRaptorMaterial[RapLoop].color = TmpColor;
          }
        }
        // A dead raptor fades out over about 100 calls at 0.01 per call.
        if ((RaptorDead[RapLoop]) && (RaptorRenderer[RapLoop].enabled))
        {
          if (RaptorFadeDead[RapLoop] > 0)
            RaptorFadeDead[RapLoop] -= 0.01f;
          float TmpAlpha = RaptorFadeDead[RapLoop];
          Color TmpColor = FadeRaptorMaterial[RapLoop].color;
          TmpColor.a = TmpAlpha;
          FadeRaptorMaterial[RapLoop].color = TmpColor;
          // Instead of respawning alone, a faded raptor only disables its renderer; that renderer
          // state is what the pack respawn below tests.
          if (FadeRaptorMaterial[RapLoop].color.a <= 0)
            RaptorRenderer[RapLoop].enabled = false;
        }
        // Fade-in after the pack respawn: forward motion and ground following until the fade
        // reaches 1, about 20 calls.
        if ((!RaptorDead[RapLoop]) && (!RaptorDying[RapLoop]) && (!(RaptorFadeDead[RapLoop] >= 1)))
        {
          Raptor[RapLoop].position += Raptor[RapLoop].TransformDirection(Vector3.forward * RaptorSpeed[RapLoop]);
          if (Physics.Raycast(Raptor[RapLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
          {
            distanceToGround = RayHitSomething.distance - 1.3f;
            Raptor[RapLoop].Translate(-Vector3.up * distanceToGround, Space.Self);
          }
          if (RaptorFadeDead[RapLoop] < 1)
            RaptorFadeDead[RapLoop] += 0.05f;
          float TmpAlpha = RaptorFadeDead[RapLoop];
          Color TmpColor = FadeRaptorMaterial[RapLoop].color;
          TmpColor.a = TmpAlpha;
          FadeRaptorMaterial[RapLoop].color = TmpColor;
          if (FadeRaptorMaterial[RapLoop].color.a >= 1)
            RaptorRenderer[RapLoop].material = RaptorMaterial;
        }
      }
      else if (HighestVersion)
        RaptorShadowRealObj[RapLoop].SetActiveRecursively(false);
      else
        RaptorShadowObj[RapLoop].active = false;
      // The pack respawns only when all three renderers are disabled and all three raptors are
      // dead; this check runs on each pass of the loop, whether or not the raptor is in range.
      if ((!RaptorRenderer[0].enabled) && (!RaptorRenderer[1].enabled) && (!RaptorRenderer[2].enabled))
        if ((RaptorDead[0]) && (RaptorDead[1]) && (RaptorDead[2]))
        {
          // Raptor 0 is moved through spawn points drawn until one is at least 50 units from the
          // player, and that point is used for the whole pack.
          rndIntNo = Random.Range(0, DinoSpawnMax);
          Raptor[0].position = DinoSpawnTransform[rndIntNo].position;
          // Each retry moves raptor 0 to the new point, so the test always measures the point just
          // drawn.
          while (Vector3.Distance(Raptor[0].position, AssassinKillTransform.position) < 50)
          {
            rndIntNo = Random.Range(0, DinoSpawnMax);
            Raptor[0].position = DinoSpawnTransform[rndIntNo].position;
          }
          // This loop reuses RapLoop, which ends at 3, so the enclosing loop also finishes after
          // the respawn.
          for (RapLoop = 0; RapLoop <= 2; RapLoop++)
          {
            RaptorHitCount[RapLoop] = 0;
            RaptorRenderer[RapLoop].enabled = true;
            if (HighestVersion)
              RaptorShadowRealObj[RapLoop].active = true;
            else
              RaptorShadowObj[RapLoop].active = true;
            RaptorColObj[RapLoop].active = true;
            RaptorWalk[RapLoop] = false;
            RaptorRun[RapLoop] = false;
            RaptorIdle[RapLoop] = false;
            RaptorWalkLook[RapLoop] = false;
            RaptorRunLeap[RapLoop] = false;
            RaptorAttack[RapLoop] = false;
            RaptorDying[RapLoop] = false;
            RaptorDead[RapLoop] = false;
            RaptorFrameSpeed[RapLoop] = 1;
            RaptorSpeed[RapLoop] = RaptorWalkSpeed;
            RaptorHitCount[RapLoop] = 0;
            RaptorChooseLeft[RapLoop] = 0;
            RaptorAnimation[RapLoop].Play("RaptorWalk");
            RaptorWalk[RapLoop] = true;
            RaptorAttackDist[RapLoop] = Random.Range(10, 35);
            // All three raptors start at the chosen point, each pushed by a random 0 to 1 unit on
            // x and z so they do not overlap exactly.
            Raptor[RapLoop].position = DinoSpawnTransform[rndIntNo].position;
            Vector3 TmpSpawnPos = Raptor[RapLoop].position;
            // position is a Vector3 struct property, so each axis change is made on a copy and
            // written back.
            TmpSpawnPos.x = Raptor[RapLoop].position.x + Random.Range(-1f, 1f);
            Raptor[RapLoop].position = TmpSpawnPos;
            TmpSpawnPos = Raptor[RapLoop].position;
            TmpSpawnPos.z = Raptor[RapLoop].position.z + Random.Range(-1f, 1f);
            Raptor[RapLoop].position = TmpSpawnPos;
            // Each raptor gets its own random yaw, also stored in RaptorDirX for the terrain fit.
            Vector3 TmpEuler = Raptor[RapLoop].eulerAngles;
            TmpEuler.y = TmpEuler.y + Random.Range(0f, 360f);
            RaptorDirX[RapLoop] = TmpEuler.y;
            TmpRotation = Quaternion.Euler(TmpEuler.x, TmpEuler.y, 0);
            Raptor[RapLoop].rotation = TmpRotation;
          }
        }
    }
    //* END OF RAPTORS *//
    AnimalDistance = Vector3.Distance(Dilophosaurus[0].position, AssassinKillTransform.position);
    // The dilophosaurus runs within a fixed 80 units, with DilophosaurusOn set; its shadow below
    // uses AnimalActiveDistance instead of 60.
    if ((AnimalDistance < 80) && (DilophosaurusOn))
    {
      DilLoop = 0;
      // Behaviour block for a fully faded-in, living dilophosaurus; it follows the raptor pattern
      // with leaps and a poison attack.
      if ((!DilophosaurusDead[DilLoop]) && (!DilophosaurusDying[DilLoop]) && (!(DilophosaurusFadeDead[DilLoop] < 1)))
      {
        // The shadow shows only inside AnimalActiveDistance, which sits inside the 80 unit range
        // tested above.
        if (AnimalDistance < AnimalActiveDistance)
        {
          if (HighestVersion)
            DilophosaurusShadowRealObj[DilLoop].SetActiveRecursively(true);
          else
            DilophosaurusShadowObj[DilLoop].active = true;
          if (DilophosaurusShadowRealObj[DilLoop].active)
            DilophosaurusShadowTrans[DilLoop].GetChild(0).gameObject.layer = 14;
        }
        HitAhead = false;
        // General movement runs for walk, look-walk or run, and is skipped during an attack, which
        // moves the animal itself.
        if ((DilophosaurusWalk[DilLoop]) || (DilophosaurusWalkLook[DilLoop]) || (DilophosaurusRun[DilLoop]))
        {
          // Splash handling and the half walk speed over ocean follow the raptor steps.
          if (!DilophosaurusAttack[DilLoop])
          {
            if ((DilophosaurusWalk[DilLoop]) && (DilophosaurusSpeed[DilLoop] < DilophosaurusWalkSpeed))
              DilophosaurusSpeed[DilLoop] += 0.001f;
            if ((DilophosaurusWalkLook[DilLoop]) && (DilophosaurusSpeed[DilLoop] < DilophosaurusWalkSpeed))
              DilophosaurusSpeed[DilLoop] += 0.001f;
            // Running ramps by 0.002 per call here, twice the rate of the other walkers.
            if ((DilophosaurusRun[DilLoop]) && (DilophosaurusSpeed[DilLoop] < DilophosaurusRunSpeed))
              DilophosaurusSpeed[DilLoop] += 0.002f;

            // The forward step comes before the water ray, so the ray tests the ground under the
            // new position.
            Dilophosaurus[DilLoop].position += Dilophosaurus[DilLoop].TransformDirection(Vector3.forward * DilophosaurusSpeed[DilLoop]);
            DinosaurFaceAssassin = true;
            if (Physics.Raycast(Dilophosaurus[DilLoop].position, -Vector3.up, out RayHitSomething, 10))
            {
              if (RayHitSomething.collider.tag == "Ocean")
              {
                HitAhead = true;
                DinosaurFaceAssassin = false;
              }
              if ((RayHitSomething.collider.tag == "Water") || (RayHitSomething.collider.tag == "Ocean"))
              {
                if (!DilophosaurusIdle[DilLoop])
                {
                  if (!DilophosaurusWaterSplashStanding.active)
                    DilophosaurusWaterSplashStanding.SetActiveRecursively(true);
                  if (DilophosaurusRun[DilLoop])
                  {
                    if (!DilophosaurusWaterSplashMove.active)
                      DilophosaurusWaterSplashMove.SetActiveRecursively(true);
                    float TmpPos = Dilophosaurus[DilLoop].position.y - RayHitSomething.distance + 0.01f;
                    Vector3 TmpVec = DilophosaurusSplashMoveTransform.position;
                    TmpVec.y = TmpPos;
                    DilophosaurusSplashMoveTransform.position = TmpVec;
                  }
                  float TmpPos2 = Dilophosaurus[DilLoop].position.y - RayHitSomething.distance + 0.01f;
                  Vector3 TmpVec2 = DilophosaurusSplashStandTransform.position;
                  TmpVec2.y = TmpPos2;
                  DilophosaurusSplashStandTransform.position = TmpVec2;
                }
                else
                {
                  if (DilophosaurusWaterSplashMove.active)
                    DilophosaurusWaterSplashMove.SetActiveRecursively(false);
                  if (!DilophosaurusWaterSplashStanding.active)
                    DilophosaurusWaterSplashStanding.SetActiveRecursively(true);
                  float TmpPos3 = Dilophosaurus[DilLoop].position.y - RayHitSomething.distance + 0.01f;
                  Vector3 TmpVec3 = DilophosaurusSplashStandTransform.position;
                  TmpVec3.y = TmpPos3;
                  DilophosaurusSplashStandTransform.position = TmpVec3;
                }
              }
              else
              {
                if (DilophosaurusWaterSplashMove.active)
                  DilophosaurusWaterSplashMove.SetActiveRecursively(false);
                if (DilophosaurusWaterSplashStanding.active)
                  DilophosaurusWaterSplashStanding.SetActiveRecursively(false);
              }
            }
            if ((HitAhead) && (DilophosaurusWalk[DilLoop]))
              DilophosaurusSpeed[DilLoop] = (DilophosaurusWalkSpeed / 2);
          }
        }
        // Running adds a further 0.0025 per call, so with the 0.002 above a run ramps by 0.0045
        // per call while not attacking.
        if (DilophosaurusRun[DilLoop])
        {
          if (DilophosaurusSpeed[DilLoop] < DilophosaurusRunSpeed)
            DilophosaurusSpeed[DilLoop] += 0.0025f;
          // A leap runs on until its clip stops, losing 0.001 per call after 0.7 seconds of the
          // clip.
          if (DilophosaurusRunLeap[DilLoop])
          {
            // The loss only partly offsets the run ramp, so speed still rises overall during the
            // leap.
            if (DilophosaurusAnimation[DilLoop]["DilophosaurusRunLeap"].time > 0.7f)
              DilophosaurusSpeed[DilLoop] -= 0.001f;
            if (!DilophosaurusAnimation[DilLoop].isPlaying)
            {
              DilophosaurusAnimation[DilLoop].CrossFade("DilophosaurusRun");
              DilophosaurusRunLeap[DilLoop] = false;
            }
          }
          else
            if (DilophosaurusAttack[DilLoop])
            {
              // The poison object is switched on throughout the attack, until 1.75 seconds into
              // the clip.
              DilophosaurusPosionObj[DilLoop].active = true;
              DilophosaurusSpeed[DilLoop] -= 0.00075f;
              if (DilophosaurusAnimation[DilLoop]["DilophosaurusAttack"].time > 0.5f)
                DilophosaurusSpeed[DilLoop] -= 0.0025f;
              // Later in the same call, past 1.75 seconds, the poison object is switched off
              // again, so it stays off from then on.
              if (DilophosaurusAnimation[DilLoop]["DilophosaurusAttack"].time > 1.75f)
                DilophosaurusPosionObj[DilLoop].active = false;
              // Speed loss follows the raptor attack: 0.00075 per call, more after 0.5 seconds,
              // and 0 from 2.5 seconds, never below 0.
              if (DilophosaurusAnimation[DilLoop]["DilophosaurusAttack"].time > 2.5f)
                DilophosaurusSpeed[DilLoop] = 0;
              if (DilophosaurusSpeed[DilLoop] <= 0)
                DilophosaurusSpeed[DilLoop] = 0;
              Dilophosaurus[DilLoop].position += Dilophosaurus[DilLoop].TransformDirection(Vector3.forward * DilophosaurusSpeed[DilLoop]);
              // This ground ray has no layer mask and a 0.63 offset, unlike the 1.6 terrain offset
              // used elsewhere for this animal.
              if (Physics.Raycast(Dilophosaurus[DilLoop].position, -Vector3.up, out RayHitSomething, 20))
              {
                distanceToGround = RayHitSomething.distance - 0.63f;
                Dilophosaurus[DilLoop].Translate(-Vector3.up * distanceToGround, Space.Self);
              }
              // When the attack clip ends the run clip returns and the poison object is switched
              // off.
              if (!DilophosaurusAnimation[DilLoop].isPlaying)
              {
                DilophosaurusAnimation[DilLoop].CrossFade("DilophosaurusRun");
                DilophosaurusAttack[DilLoop] = false;
                DilophosaurusPosionObj[DilLoop].active = false;
              }
              // A hit under 1 unit during the attack kills the player: the dilophosaurus stops in
              // idle with every action flag cleared and the poison object off.
              if (Vector3.Distance(Dilophosaurus[DilLoop].position, AssassinKillTransform.position) < 1)
              {
                DilophosaurusAnimation[DilLoop].CrossFade("DilophosaurusIdle");
                DilophosaurusPosionObj[DilLoop].active = false;
                DilophosaurusWalk[DilLoop] = false;
                DilophosaurusRun[DilLoop] = false;
                DilophosaurusIdle[DilLoop] = true;
                DilophosaurusWalkLook[DilLoop] = false;
                DilophosaurusRunLeap[DilLoop] = false;
                DilophosaurusAttack[DilLoop] = false;
                DilophosaurusSpeed[DilLoop] = 0;
                // The poison overlay starts fully transparent; BloodPosion is set so it can be
                // shown from there.
                BloodAlpha = 0;
                float TmpAlpha = 0;
                Color TmpColor = BloodPosionImage.color;
                TmpColor.a = TmpAlpha;
                BloodPosionImage.color = TmpColor;
                // The overlay image is reset to a 64 by 64 rectangle at 240, 160 before being
                // shown.
                BloodPosion = true;
                // pixelInset is a Rect struct property, so each field is changed on a copy and
                // written back, one field at a time.
                int TmpInt = 240;
                Rect TmpSize = BloodPosionImage.pixelInset;
                TmpSize.x = TmpInt;
                BloodPosionImage.pixelInset = TmpSize;
                TmpInt = 160;
                TmpSize = BloodPosionImage.pixelInset;
                TmpSize.y = TmpInt;
                BloodPosionImage.pixelInset = TmpSize;
                TmpInt = 64;
                TmpSize = BloodPosionImage.pixelInset;
                TmpSize.width = TmpInt;
                BloodPosionImage.pixelInset = TmpSize;
                TmpInt = 64;
                TmpSize = BloodPosionImage.pixelInset;
                TmpSize.height = TmpInt;
                BloodPosionImage.pixelInset = TmpSize;
                // The poison timer is cleared, the rifle bullet object is hidden and the game
                // camera is switched on before the death animation.
                BloodWait = 0;
                // SetActiveRecursively also hides every child of the rifle bullet object.
                RifleBulletObj.SetActiveRecursively(false);
                GameCamera.enabled = true;
                if (AssassinOnBike)
                  AssassinSubAnimation.CrossFade("AssassinBikeDie");
                else
                  if (!AssassinOutofJeep)
                    AssassinSubAnimation.CrossFade("AssassinJeepDie");
                  else
                  {
                    AssassinObj.SetActiveRecursively(false);
                    DilophosaurusAssassinKillObj.SetActiveRecursively(true);
                  }
                // The driver death sound plays whichever death case applied.
                DriverDieSound.Play();
              }
            }
            else
              if ((Vector3.Distance(Dilophosaurus[DilLoop].position, AssassinKillTransform.position) < 2.5f) && (!AssassinDie))
              {
                // Within 2.5 units of a living player a running dilophosaurus starts its attack
                // with the die sound; the 1 unit check above then decides the kill.
                DilophosaurusAnimation[DilLoop].CrossFade("DilophosaurusAttack");
                DilophosaurusAttack[DilLoop] = true;
                DilophosaurusDieSound.Play();
              }
              else
              {
                // Further out, a 1 in 175 roll starts a leap, with no sound and no pack effect.
                rndIntNo = Random.Range(0, 175);
                if (rndIntNo == 100)
                {
                  DilophosaurusAnimation[DilLoop].CrossFade("DilophosaurusRunLeap");
                  DilophosaurusRunLeap[DilLoop] = true;
                }
              }
        }
        // Idle, walk and look-walk changes follow the raptor pattern: a 100 call idle wait, then 1
        // in 800 rolls.
        if (!DilophosaurusRun[DilLoop])
        {
          if (DilophosaurusIdle[DilLoop])
            if (DilophosaurusIdleCount[DilLoop] > 100)
            {
              rndIntNo = Random.Range(0, 800);
              if (rndIntNo == 75)
              {
                DilophosaurusAnimation[DilLoop].CrossFade("DilophosaurusWalk");
                DilophosaurusIdle[DilLoop] = false;
                DilophosaurusRun[DilLoop] = false;
                DilophosaurusWalk[DilLoop] = true;
                DilophosaurusSpeed[DilLoop] = DilophosaurusWalkSpeed;
              }
            }
            else
              DilophosaurusIdleCount[DilLoop] = DilophosaurusIdleCount[DilLoop] + 1;
          if ((DilophosaurusWalk[DilLoop]) || (DilophosaurusWalkLook[DilLoop]))
          {
            rndIntNo = Random.Range(0, 800);
            if (rndIntNo == 75)
            {
              DilophosaurusAnimation[DilLoop].CrossFade("DilophosaurusIdle");
              DilophosaurusWalk[DilLoop] = false;
              DilophosaurusWalkLook[DilLoop] = false;
              DilophosaurusIdle[DilLoop] = true;
              DilophosaurusSpeed[DilLoop] = 0;
              DilophosaurusIdleCount[DilLoop] = 0;
              DilophosaurusChooseLeft[DilLoop] = Random.Range(0, 3);
            }
            if (rndIntNo == 76)
              if (DilophosaurusWalkLook[DilLoop])
              {
                DilophosaurusAnimation[DilLoop].CrossFade("DilophosaurusWalk");
                DilophosaurusWalkLook[DilLoop] = false;
                DilophosaurusWalk[DilLoop] = true;
                DilophosaurusIdleCount[DilLoop] = 0;
              }
              else
              {
                DilophosaurusAnimation[DilLoop].CrossFade("DilophosaurusLookWalk");
                DilophosaurusWalkLook[DilLoop] = true;
                DilophosaurusWalk[DilLoop] = false;
                DilophosaurusIdleCount[DilLoop] = 0;
              }
          }
        }

        // Distance is measured again here because the dilophosaurus may have moved in this call;
        // the chase and settle checks below use the new value.
        AnimalDistance = Vector3.Distance(Dilophosaurus[DilLoop].position, AssassinKillTransform.position);
        if ((AnimalDistance < 8) && (DilophosaurusRun[DilLoop]))
          DilophosaurusAttackFocus = 0.04f;
        // Inside its own 10 to 34 unit trigger distance a dilophosaurus that is not running hands
        // off to DilophosaurusMakeRun, but not once the player is dead.
        if ((AnimalDistance < DilophosaurusAttackDist[DilLoop]) && (!DilophosaurusRun[DilLoop]) && (!AssassinDie))
          DilophosaurusMakeRun();
        if ((AnimalDistance > AnimalSettleDistance) && (DilophosaurusRun[DilLoop]))
        {
          DilophosaurusAnimation[DilLoop].CrossFade("DilophosaurusWalk");
          DilophosaurusRun[DilLoop] = false;
          DilophosaurusIdle[DilLoop] = false;
          DilophosaurusWalk[DilLoop] = true;
          DilophosaurusSpeed[DilLoop] = DilophosaurusWalkSpeed;
        }
        if (DilophosaurusIdle[DilLoop])
        {
          if (DilophosaurusChooseLeft[DilLoop] == 1)
            DilophosaurusDirX[DilLoop] += 0.02f;
          if (DilophosaurusChooseLeft[DilLoop] == 2)
            DilophosaurusDirX[DilLoop] -= 0.02f;
          if (DilophosaurusDirX[DilLoop] < 0)
            DilophosaurusDirX[DilLoop] += 360;
          if (DilophosaurusDirX[DilLoop] > 360)
            DilophosaurusDirX[DilLoop] -= 360;
        }
        if (HitAhead)
        {
          DilophosaurusDirX[DilLoop] += 2.5f;
          if (DilophosaurusDirX[DilLoop] < 0)
            DilophosaurusDirX[DilLoop] += 360;
          if (DilophosaurusDirX[DilLoop] > 360)
            DilophosaurusDirX[DilLoop] -= 360;
        }
        if ((DilophosaurusRun[DilLoop]) && (!DilophosaurusAttack[DilLoop])  && (DinosaurFaceAssassin))
        {
          DilophosaurusFaceJeep[DilLoop].position = Vector3.Lerp(DilophosaurusFaceJeep[DilLoop].position, AssassinKillTransform.position, DilophosaurusAttackFocus);
          DilophosaurusLookAt[DilLoop].LookAt(DilophosaurusFaceJeep[DilLoop]);
          Dilophosaurus[DilLoop].rotation = Quaternion.Euler(0, DilophosaurusLookAt[DilLoop].eulerAngles.y, 0);
        }
        // Terrain fit keeps the dilophosaurus 1.6 above the masked hit and blends toward its DirX
        // yaw tilted by the slope.
        if (Physics.Raycast(Dilophosaurus[DilLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
        {
          distanceToGround = RayHitSomething.distance - 1.6f;
          Dilophosaurus[DilLoop].Translate(-Vector3.up * distanceToGround, Space.Self);
          GrdTilt = Quaternion.FromToRotation(Vector3.up, RayHitSomething.normal);
          TmpTrans.rotation = Dilophosaurus[DilLoop].rotation;
          Dilophosaurus[DilLoop].rotation = Quaternion.Euler(0, DilophosaurusDirX[DilLoop], 0);
          Dilophosaurus[DilLoop].rotation = Quaternion.Slerp(TmpTrans.rotation, (GrdTilt * Dilophosaurus[DilLoop].rotation), Time.deltaTime * GrdSmooth);
        }
      }
      // A dying dilophosaurus keeps following the ground at 1.6 while its death animation plays.
      if ((!DilophosaurusDead[DilLoop]) && (DilophosaurusDying[DilLoop]))
      {
        if (Physics.Raycast(Dilophosaurus[DilLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
        {
          distanceToGround = RayHitSomething.distance - 1.6f;
          Dilophosaurus[DilLoop].Translate(-Vector3.up * distanceToGround, Space.Self);
        }
        // When the death animation stops it is marked dead, its shadows are hidden and it moves to
        // the fade material at full alpha.
        if (!DilophosaurusAnimation[DilLoop].isPlaying)
        {
          DilophosaurusDead[DilLoop] = true;
          DilophosaurusDying[DilLoop] = false;
          DilophosaurusShadowObj[DilLoop].active = false;
          DilophosaurusShadowRealObj[DilLoop].SetActiveRecursively(false);
          DilophosaurusRenderer[DilLoop].material = FadeDilophosaurusMaterial[DilLoop];
          DilophosaurusFadeDead[DilLoop] = 1;
          float TmpAlpha = DilophosaurusFadeDead[DilLoop];
          Color TmpColor = FadeDilophosaurusMaterial[DilLoop].color;
          TmpColor.a = TmpAlpha;
          FadeDilophosaurusMaterial[DilLoop].color = TmpColor;
        }
      }
      // Fade-out of a dead dilophosaurus, about 100 calls at 0.01 per call, then the reset and
      // respawn.
      if ((DilophosaurusDead[DilLoop]) && (DilophosaurusRenderer[DilLoop].enabled))
      {
        if (DilophosaurusFadeDead[DilLoop] > 0)
          DilophosaurusFadeDead[DilLoop] -= 0.01f;
        float TmpAlpha = DilophosaurusFadeDead[DilLoop];
        Color TmpColor = FadeDilophosaurusMaterial[DilLoop].color;
        TmpColor.a = TmpAlpha;
        FadeDilophosaurusMaterial[DilLoop].color = TmpColor;
        if (FadeDilophosaurusMaterial[DilLoop].color.a <= 0)
        {
          DilophosaurusHitCount[DilLoop] = 0;
          // The reset re-enables the renderer, restores the collider object and the shadow for the
          // current quality setting, and clears every action flag.
          DilophosaurusRenderer[DilLoop].enabled = true;
          if (HighestVersion)
            DilophosaurusShadowRealObj[DilLoop].active = true;
          else
            DilophosaurusShadowObj[DilLoop].active = true;
          DilophosaurusColObj[DilLoop].active = true;
          DilophosaurusWalk[DilLoop] = false;
          DilophosaurusRun[DilLoop] = false;
          DilophosaurusIdle[DilLoop] = false;
          DilophosaurusWalkLook[DilLoop] = false;
          DilophosaurusRunLeap[DilLoop] = false;
          DilophosaurusAttack[DilLoop] = false;
          DilophosaurusDying[DilLoop] = false;
          DilophosaurusDead[DilLoop] = false;
          // The opaque material is restored at the reset, before the animal is moved away.
          DilophosaurusRenderer[DilLoop].material = DilophosaurusMaterial;
          DilophosaurusFrameSpeed[DilLoop] = 1;
          DilophosaurusSpeed[DilLoop] = DilophosaurusWalkSpeed;
          DilophosaurusChooseLeft[DilLoop] = 0;
          DilophosaurusAnimation[DilLoop].Play("DilophosaurusWalk");
          DilophosaurusWalk[DilLoop] = true;
          // A new trigger distance from 10 to 34 is rolled for the next charge.
          DilophosaurusAttackDist[DilLoop] = Random.Range(10, 35);
          // Spawn points are drawn until one is at least 50 units from the player.
          rndIntNo = Random.Range(0, DinoSpawnMax);
          Dilophosaurus[DilLoop].position = DinoSpawnTransform[rndIntNo].position;
          while (Vector3.Distance(Dilophosaurus[DilLoop].position, AssassinKillTransform.position) < 50)
          {
            rndIntNo = Random.Range(0, DinoSpawnMax);
            Dilophosaurus[DilLoop].position = DinoSpawnTransform[rndIntNo].position;
          }
          Dilophosaurus[DilLoop].position = DinoSpawnTransform[rndIntNo].position;
          Vector3 TmpEuler = Dilophosaurus[DilLoop].eulerAngles;
          TmpEuler.y = TmpEuler.y + Random.Range(0f, 360f);
          TmpRotation = Quaternion.Euler(TmpEuler.x, TmpEuler.y, 0);
          Dilophosaurus[DilLoop].rotation = TmpRotation;
        }
      }
      // Fade-in after a respawn: forward motion and ground following at 1.6 until the fade reaches
      // 1, about 20 calls at 0.05.
      if ((!DilophosaurusDead[DilLoop]) && (!DilophosaurusDying[DilLoop]) && (!(DilophosaurusFadeDead[DilLoop] >= 1)))
      {
        Dilophosaurus[DilLoop].position += Dilophosaurus[DilLoop].TransformDirection(Vector3.forward * DilophosaurusSpeed[DilLoop]);
        if (Physics.Raycast(Dilophosaurus[DilLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
        {
          distanceToGround = RayHitSomething.distance - 1.6f;
          Dilophosaurus[DilLoop].Translate(-Vector3.up * distanceToGround, Space.Self);
        }
        if (DilophosaurusFadeDead[DilLoop] < 1)
          DilophosaurusFadeDead[DilLoop] += 0.05f;
        float TmpAlpha = DilophosaurusFadeDead[DilLoop];
        Color TmpColor = FadeDilophosaurusMaterial[DilLoop].color;
        TmpColor.a = TmpAlpha;
        FadeDilophosaurusMaterial[DilLoop].color = TmpColor;
        if (FadeDilophosaurusMaterial[DilLoop].color.a >= 1)
          DilophosaurusRenderer[DilLoop].material = DilophosaurusMaterial;
      }
     
    }
    else if (HighestVersion)
      DilophosaurusShadowRealObj[0].SetActiveRecursively(false);
    else
      DilophosaurusShadowObj[0].active = false;
   
    // The parasaurolohus section follows the triceratops pattern: one animal at index 0, with no
    // attack state changes of its own in this file.
    AnimalDistance = Vector3.Distance(Parasaurolohus[0].position, AssassinKillTransform.position);
    // It is simulated only inside AnimalActiveDistance while ParasaurolohusOn is set; otherwise
    // its shadow is hidden.
    if ((AnimalDistance < AnimalActiveDistance) && (ParasaurolohusOn))
    {
      ParLoop = 0;
      // Behaviour block for a fully faded-in, living parasaurolohus: movement, water effects, idle
      // and walk changes, the chase and the terrain fit.
      if ((!ParasaurolohusDead[ParLoop]) && (!ParasaurolohusDying[ParLoop]) && (!(ParasaurolohusFadeDead[ParLoop] < 1)))
      {
        if (AnimalDistance < 60)
        {
          if (HighestVersion)
            ParasaurolohusShadowRealObj[ParLoop].SetActiveRecursively(true);
          else
            ParasaurolohusShadowObj[ParLoop].active = true;
          if (ParasaurolohusShadowRealObj[ParLoop].active)
            ParasaurolohusShadowTrans[ParLoop].GetChild(0).gameObject.layer = 14;
        }
        HitAhead = false;
        // Only walking and running move it; each raises speed by 0.001 per call toward its cap,
        // with no extra run ramp as the other walkers have.
        if ((ParasaurolohusWalk[ParLoop]) || (ParasaurolohusRun[ParLoop]))
        {
          if ((ParasaurolohusWalk[ParLoop]) && (ParasaurolohusSpeed[ParLoop] < ParasaurolohusWalkSpeed))
            ParasaurolohusSpeed[ParLoop] += 0.001f;
          if ((ParasaurolohusRun[ParLoop]) && (ParasaurolohusSpeed[ParLoop] < ParasaurolohusRunSpeed))
            ParasaurolohusSpeed[ParLoop] += 0.001f;

          Parasaurolohus[ParLoop].position += Parasaurolohus[ParLoop].TransformDirection(-Vector3.forward * ParasaurolohusSpeed[ParLoop]);
          DinosaurFaceAssassin = true;
          // Unmasked 10 unit ray used only for the Ocean and Water tags, with the same splash
          // handling as the triceratops.
          if (Physics.Raycast(Parasaurolohus[ParLoop].position, -Vector3.up, out RayHitSomething, 10))
          {
            if (RayHitSomething.collider.tag == "Ocean")
            {
              HitAhead = true;
              DinosaurFaceAssassin = false;
            }
            if ((RayHitSomething.collider.tag == "Water") || (RayHitSomething.collider.tag == "Ocean"))
            {
              if (!ParasaurolohusIdle[ParLoop])
              {
                if (!ParasaurolohusWaterSplashStanding.active)
                  ParasaurolohusWaterSplashStanding.SetActiveRecursively(true);
                if (ParasaurolohusRun[ParLoop])
                {
                  if (!ParasaurolohusWaterSplashMove.active)
                    ParasaurolohusWaterSplashMove.SetActiveRecursively(true);
                  float TmpPos = Parasaurolohus[ParLoop].position.y - RayHitSomething.distance + 0.01f;
                  Vector3 TmpVec = ParasaurolohusSplashMoveTransform.position;
                  TmpVec.y = TmpPos;
                  ParasaurolohusSplashMoveTransform.position = TmpVec;
                }
                float TmpPos2 = Parasaurolohus[ParLoop].position.y - RayHitSomething.distance + 0.01f;
                Vector3 TmpVec2 = ParasaurolohusSplashStandTransform.position;
                TmpVec2.y = TmpPos2;
                ParasaurolohusSplashStandTransform.position = TmpVec2;
              }
              else
              {
                if (ParasaurolohusWaterSplashMove.active)
                  ParasaurolohusWaterSplashMove.SetActiveRecursively(false);
                if (!ParasaurolohusWaterSplashStanding.active)
                  ParasaurolohusWaterSplashStanding.SetActiveRecursively(true);
                float TmpPos3 = Parasaurolohus[ParLoop].position.y - RayHitSomething.distance + 0.01f;
                Vector3 TmpVec3 = ParasaurolohusSplashStandTransform.position;
                TmpVec3.y = TmpPos3;
                ParasaurolohusSplashStandTransform.position = TmpVec3;
              }
            }
            else
            {
              if (ParasaurolohusWaterSplashMove.active)
                ParasaurolohusWaterSplashMove.SetActiveRecursively(false);
              if (ParasaurolohusWaterSplashStanding.active)
                ParasaurolohusWaterSplashStanding.SetActiveRecursively(false);
            }
          }
          // Over ocean a walking parasaurolohus drops to half walk speed on each call.
          if ((HitAhead) && (ParasaurolohusWalk[ParLoop]))
            ParasaurolohusSpeed[ParLoop] = (ParasaurolohusWalkSpeed / 2);
        }
        // When not running, the counter has to pass 100 before each 1 in 800 roll switches between
        // idle and walking, and a switch resets it to 0.
        if (!ParasaurolohusRun[ParLoop])
          if (ParasaurolohusIdleCount[ParLoop] > 100)
          {
            // The roll works either way: idle starts walking at walk speed, and anything else
            // stops into idle.
            rndIntNo = Random.Range(0, 800);
            if (rndIntNo == 75)
              if (ParasaurolohusIdle[ParLoop])
              {
                ParasaurolohusAnimation[ParLoop].CrossFade("ParasaurolohusWalk");
                ParasaurolohusIdle[ParLoop] = false;
                ParasaurolohusRun[ParLoop] = false;
                ParasaurolohusWalk[ParLoop] = true;
                ParasaurolohusSpeed[ParLoop] = ParasaurolohusWalkSpeed;
                ParasaurolohusIdleCount[ParLoop] = 0;
              }
              else
              {
                ParasaurolohusAnimation[ParLoop].CrossFade("ParasaurolohusIdle");
                ParasaurolohusWalk[ParLoop] = false;
                ParasaurolohusIdle[ParLoop] = true;
                ParasaurolohusSpeed[ParLoop] = 0;
                ParasaurolohusIdleCount[ParLoop] = 0;
                // Entering idle draws 0, 1 or 2 for the idle turn direction below.
                ParasaurolohusChooseLeft[ParLoop] = Random.Range(0, 3);
              }
          }
          else
            ParasaurolohusIdleCount[ParLoop] = ParasaurolohusIdleCount[ParLoop] + 1;
        // Distance is measured again after the move, so the chase and settle checks use the
        // current position.
        AnimalDistance = Vector3.Distance(Parasaurolohus[ParLoop].position, AssassinKillTransform.position);
        // Under 8 units while running, the aim Lerp fraction is 0.25, a tighter aim than the 0.04
        // of the other walkers.
        if ((AnimalDistance < 8) && (ParasaurolohusRun[ParLoop]))
          ParasaurolohusAttackFocus = 0.25f;
        // Inside its own 10 to 34 unit trigger distance a parasaurolohus that is not running hands
        // off to ParasaurolohusMakeRun, but not once the player is dead.
        if ((AnimalDistance < ParasaurolohusAttackDist[ParLoop]) && (!ParasaurolohusRun[ParLoop]) && (!AssassinDie))
          ParasaurolohusMakeRun();
        // Beyond AnimalSettleDistance a running parasaurolohus goes back to walking at walk speed.
        if ((AnimalDistance > AnimalSettleDistance) && (ParasaurolohusRun[ParLoop]))
        {
          ParasaurolohusAnimation[ParLoop].CrossFade("ParasaurolohusWalk");
          ParasaurolohusRun[ParLoop] = false;
          ParasaurolohusIdle[ParLoop] = false;
          ParasaurolohusWalk[ParLoop] = true;
          ParasaurolohusSpeed[ParLoop] = ParasaurolohusWalkSpeed;
        }
        // Idle turning and the 0 to 360 wrap work as for the other walkers, 0.02 degrees per call.
        if (ParasaurolohusIdle[ParLoop])
        {
          if (ParasaurolohusChooseLeft[ParLoop] == 1)
            ParasaurolohusDirX[ParLoop] += 0.02f;
          if (ParasaurolohusChooseLeft[ParLoop] == 2)
            ParasaurolohusDirX[ParLoop] -= 0.02f;
          if (ParasaurolohusDirX[ParLoop] < 0)
            ParasaurolohusDirX[ParLoop] += 360;
          if (ParasaurolohusDirX[ParLoop] > 360)
            ParasaurolohusDirX[ParLoop] -= 360;
        }
        // Over ocean it turns 2.5 degrees per call, 72 calls for a full reversal.
        if (HitAhead)
        {
          ParasaurolohusDirX[ParLoop] += 2.5f;
          if (ParasaurolohusDirX[ParLoop] < 0)
            ParasaurolohusDirX[ParLoop] += 360;
          if (ParasaurolohusDirX[ParLoop] > 360)
            ParasaurolohusDirX[ParLoop] -= 360;
        }
        // The chase aim takes only the look-at yaw, so the body stays upright while it tracks the
        // player.
        if ((ParasaurolohusRun[ParLoop]) && (!ParasaurolohusAttack[ParLoop])  && (DinosaurFaceAssassin))
        {
          ParasaurolohusFaceJeep[ParLoop].position = Vector3.Lerp(ParasaurolohusFaceJeep[ParLoop].position, AssassinKillTransform.position, ParasaurolohusAttackFocus);
          ParasaurolohusLookAt[ParLoop].LookAt(ParasaurolohusFaceJeep[ParLoop]);
          Parasaurolohus[ParLoop].rotation = Quaternion.Euler(0, ParasaurolohusLookAt[ParLoop].eulerAngles.y, 0);
        }
        // Terrain fit keeps it 2.2 above the masked hit and blends toward its DirX yaw tilted by
        // the slope.
        if (Physics.Raycast(Parasaurolohus[ParLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
        {
          distanceToGround = RayHitSomething.distance - 2.2f;
          Parasaurolohus[ParLoop].Translate(-Vector3.up * distanceToGround, Space.Self);
          GrdTilt = Quaternion.FromToRotation(Vector3.up, RayHitSomething.normal);
          TmpTrans.rotation = Parasaurolohus[ParLoop].rotation;
          Parasaurolohus[ParLoop].rotation = Quaternion.Euler(0, ParasaurolohusDirX[ParLoop], 0);
          Parasaurolohus[ParLoop].rotation = Quaternion.Slerp(TmpTrans.rotation, (GrdTilt * Parasaurolohus[ParLoop].rotation), Time.deltaTime * GrdSmooth);
        }
      }
      // A dying parasaurolohus keeps following the ground at 2.2 until its death animation stops,
      // then moves to the fade material at full alpha.
      if ((!ParasaurolohusDead[ParLoop]) && (ParasaurolohusDying[ParLoop]))
      {
        if (Physics.Raycast(Parasaurolohus[ParLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
        {
          distanceToGround = RayHitSomething.distance - 2.2f;
          Parasaurolohus[ParLoop].Translate(-Vector3.up * distanceToGround, Space.Self);
        }
        if (!ParasaurolohusAnimation[ParLoop].isPlaying)
        {
          ParasaurolohusDead[ParLoop] = true;
          ParasaurolohusDying[ParLoop] = false;
          ParasaurolohusShadowObj[ParLoop].active = false;
          ParasaurolohusShadowRealObj[ParLoop].SetActiveRecursively(false);
          ParasaurolohusRenderer[ParLoop].material = FadeParasaurolohusMaterial[ParLoop];
          ParasaurolohusFadeDead[ParLoop] = 1;
          float TmpAlpha = ParasaurolohusFadeDead[ParLoop];
          Color TmpColor = FadeParasaurolohusMaterial[ParLoop].color;
          TmpColor.a = TmpAlpha;
          FadeParasaurolohusMaterial[ParLoop].color = TmpColor;
        }
      }
      // Fade-out of a dead parasaurolohus, about 100 calls at 0.01 per call, then the reset and
      // respawn.
      if ((ParasaurolohusDead[ParLoop]) && (ParasaurolohusRenderer[ParLoop].enabled))
      {
        if (ParasaurolohusFadeDead[ParLoop] > 0)
          ParasaurolohusFadeDead[ParLoop] -= 0.01f;
        float TmpAlpha = ParasaurolohusFadeDead[ParLoop];
        Color TmpColor = FadeParasaurolohusMaterial[ParLoop].color;
        TmpColor.a = TmpAlpha;
        FadeParasaurolohusMaterial[ParLoop].color = TmpColor;
        if (FadeParasaurolohusMaterial[ParLoop].color.a <= 0)
        {
          // The reset clears the walk, run, idle, dying and dead flags and the hit counter, and
          // restores the collider object and the shadow.
          ParasaurolohusHitCount[ParLoop] = 0;
          ParasaurolohusWalk[ParLoop] = false;
          ParasaurolohusRun[ParLoop] = false;
          ParasaurolohusIdle[ParLoop] = false;
          ParasaurolohusDying[ParLoop] = false;
          ParasaurolohusDead[ParLoop] = false;
          ParasaurolohusColObj[ParLoop].active = true;
          if (HighestVersion)
            ParasaurolohusShadowRealObj[ParLoop].active = true;
          else
            ParasaurolohusShadowObj[ParLoop].active = true;
          ParasaurolohusFrameSpeed[ParLoop] = 1;
          ParasaurolohusSpeed[ParLoop] = ParasaurolohusWalkSpeed;
          ParasaurolohusChooseLeft[ParLoop] = 0;
          ParasaurolohusAnimation[ParLoop].Play("ParasaurolohusWalk");
          ParasaurolohusWalk[ParLoop] = true;
          // A new trigger distance from 10 to 34 is rolled for the next charge.
          ParasaurolohusAttackDist[ParLoop] = Random.Range(10, 35);
          // Spawn points are drawn until one is at least 50 units from the player.
          rndIntNo = Random.Range(0, DinoSpawnMax);
          Parasaurolohus[ParLoop].position = DinoSpawnTransform[rndIntNo].position;
          while (Vector3.Distance(Parasaurolohus[ParLoop].position, AssassinKillTransform.position) < 50)
          {
            rndIntNo = Random.Range(0, DinoSpawnMax);
            Parasaurolohus[ParLoop].position = DinoSpawnTransform[rndIntNo].position;
          }
          Parasaurolohus[ParLoop].position = DinoSpawnTransform[rndIntNo].position;
          Vector3 TmpEuler = Parasaurolohus[ParLoop].eulerAngles;
          TmpEuler.y = TmpEuler.y + Random.Range(0f, 360f);
          // The random new yaw is also stored in ParasaurolohusDirX so the terrain fit turns
          // toward it.
          ParasaurolohusDirX[ParLoop] = TmpEuler.y;
          TmpRotation = Quaternion.Euler(TmpEuler.x, TmpEuler.y, 0);
          Parasaurolohus[ParLoop].rotation = TmpRotation;
        }
      }
      // Fade-in after a respawn: forward motion and ground following at 2.2 until the fade reaches
      // 1, about 20 calls at 0.05, then the opaque material returns.
      if ((!ParasaurolohusDead[ParLoop]) && (!ParasaurolohusDying[ParLoop]) && (!(ParasaurolohusFadeDead[ParLoop] >= 1)))
      {
        Parasaurolohus[ParLoop].position += Parasaurolohus[ParLoop].TransformDirection(Vector3.forward * ParasaurolohusSpeed[ParLoop]);
        if (Physics.Raycast(Parasaurolohus[ParLoop].position, -Vector3.up, out RayHitSomething, 20, TerrainLayerMask))
        {
          distanceToGround = RayHitSomething.distance - 2.2f;
          Parasaurolohus[ParLoop].Translate(-Vector3.up * distanceToGround, Space.Self);
        }
        if (ParasaurolohusFadeDead[ParLoop] < 1)
          ParasaurolohusFadeDead[ParLoop] += 0.05f;
        float TmpAlpha = ParasaurolohusFadeDead[ParLoop];
        Color TmpColor = FadeParasaurolohusMaterial[ParLoop].color;
        TmpColor.a = TmpAlpha;
        FadeParasaurolohusMaterial[ParLoop].color = TmpColor;
        if (FadeParasaurolohusMaterial[ParLoop].color.a >= 1)
          ParasaurolohusRenderer[ParLoop].material = ParasaurolohusMaterial;
      }
    }
    else if (HighestVersion)
      ParasaurolohusShadowRealObj[0].SetActiveRecursively(false);
    else
      ParasaurolohusShadowObj[0].active = false;
    //* END OF PARASAUROLOHUS *//
  }
}
