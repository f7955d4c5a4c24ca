/*
 * Resets and respawns three kinds of dinosaur: three raptors, one dilophosaurus and one
 * parasaurolohus, each guarded by its own On flag. Each activate method clears the creature's
 * per-index state arrays, restores its material and objects, and picks a shadow object according
 * to HighestVersion. It then starts the walk animation, places the creature near a spawn transform
 * with random jitter and yaw, and raycasts down to seat it on the terrain. The three methods reuse
 * shared scratch fields (rndIntNo, angles, x, y, rndNo, rotation, RayHitSomething,
 * distanceToGround, GrdTilt, TmpTrans). Each method writes these before reading them, so the
 * methods can be called in any order.
 */
using System;
using UnityEngine;

public partial class AssassinMainLoopBackUp : MonoBehaviour
{

    /// <summary>
    /// Puts raptors 0 to 2 back into a fresh walking state. It does nothing when RaptorOn is false,
    /// and then every Raptor array keeps its previous values.
    /// </summary>
    public virtual void RaptorActivate()
    {
        if (RaptorOn)
        {
            // Random spawn points for raptors start
            rndIntNo = UnityEngine.Random.Range(0, DinoSpawnMax);
            // The spawn point is drawn once, before the loop, so all three raptors start around
            // the same spawn transform. The int overload of Random.Range excludes its upper bound,
            // so the index runs from 0 to DinoSpawnMax - 1. DinoSpawnTransform must therefore hold
            // at least DinoSpawnMax entries.
            int RTmpSpawnPoint = rndIntNo;
            // The fixed count of 3 means every Raptor array indexed here must hold at least three
            // elements.
            for (int ObjCount = 0; ObjCount < 3; ObjCount++)
            {
                // note the following line need not change for multiple dino's
                RaptorHitCount[ObjCount] = 0;
                // Clearing every behaviour flag first leaves RaptorWalk, set after the animation
                // starts, as the only active state.
                RaptorWalk[ObjCount] = false;
                RaptorRun[ObjCount] = false;
                RaptorIdle[ObjCount] = false;
                RaptorWalkLook[ObjCount] = false;
                RaptorRunLeap[ObjCount] = false;
                RaptorAttack[ObjCount] = false;
                RaptorDying[ObjCount] = false;
                RaptorDead[ObjCount] = false;
                // A fade value of 1.0 together with the reassigned RaptorMaterial restores the
                // normal look after a death fade.
                RaptorFadeDead[ObjCount] = 1.0f;
                RaptorRenderer[ObjCount].material = RaptorMaterial;
                RaptorObj[ObjCount].active = true;
                RaptorColObj[ObjCount].active = true;
                RaptorBodyObj[ObjCount].active = true;
                RaptorRenderer[ObjCount].enabled = true;
                RaptorShadowObj[ObjCount].active = false;
                if (HighestVersion)
                    RaptorShadowRealObj[ObjCount].active = true;
                else
                    RaptorShadowObj[ObjCount].active = true;
                // This reads the real shadow's current active flag. When HighestVersion is false
                // that flag was not set here, so it keeps whatever state it had before. When the
                // flag is on, the shadow's first child is moved onto layer 14.
                if (RaptorShadowRealObj[ObjCount].active)
                    RaptorShadowTrans[ObjCount].GetChild(0).gameObject.layer = 14;


                // This is the int overload, so the attack distance is a whole number from 10 to
                // 34.
                RaptorAttackDist[ObjCount] = UnityEngine.Random.Range(10, 35);
                RaptorFrameSpeed[ObjCount] = 1.0f;
                RaptorSpeed[ObjCount] = RaptorWalkSpeed;


                // note something for dino use only ( choose left front or right front )
                RaptorChooseLeft[ObjCount] = 0;

                RaptorIdleCount[ObjCount] = 0;
                RaptorAnimation[ObjCount].Play("RaptorWalk");
                RaptorWalk[ObjCount] = true;


                // Each raptor is offset independently by up to 4 units on x and z from the shared
                // spawn point. For example, a spawn at (100, 0, 50) could put one raptor at
                // (102.5, 0, 47.1).
                Raptor[ObjCount].position = DinoSpawnTransform[RTmpSpawnPoint].position;
                Vector3 TmpPos = Raptor[ObjCount].position;
                TmpPos.x = TmpPos.x + UnityEngine.Random.Range(-4.0f, 4.0f);
                Raptor[ObjCount].position = TmpPos;
                TmpPos = Raptor[ObjCount].position;
                TmpPos.z = TmpPos.z + UnityEngine.Random.Range(-4.0f, 4.0f);
                Raptor[ObjCount].position = TmpPos;
                // The current pitch and yaw are kept, a random 0 to 360 degree turn is added to
                // the yaw, and the roll is dropped. For example, a yaw of 30 plus a roll of 100
                // gives 130.
                angles = Raptor[ObjCount].eulerAngles;
                x = angles.y;
                y = angles.x;
                rndNo = UnityEngine.Random.Range(0.0f, 360.0f);
                x += rndNo;
                rotation = Quaternion.Euler(y, x, 0);
                Raptor[ObjCount].rotation = rotation;


                // Ground control start 
                if (Physics.Raycast(Raptor[ObjCount].position, -Vector3.up, out RayHitSomething, 20.0f, TerrainLayerMask))
                {
                    // The ray only looks 20 units down on TerrainLayerMask. If it misses, the
                    // raptor keeps its unadjusted height and rotation. On a hit 5.0 units below,
                    // distanceToGround is 3.7, so the raptor is moved down 3.7 and its pivot ends
                    // 1.3 units above the terrain.
                    distanceToGround = RayHitSomething.distance - 1.3f;
                    Raptor[ObjCount].Translate(-Vector3.up * distanceToGround, Space.World);
                    // make dino turn with ground angle
                    GrdTilt = Quaternion.FromToRotation(Vector3.up, RayHitSomething.normal);
                    // TmpTrans keeps the random-yaw rotation as the Slerp start. The target is the
                    // yaw from RaptorDirX tilted by the ground normal. Because this runs once, the
                    // rotation moves only a fraction Time.deltaTime * GrdSmooth of the way toward
                    // the target; with 0.02 and 5 that is 10%.
                    TmpTrans.rotation = Raptor[ObjCount].rotation;
                    Raptor[ObjCount].rotation = Quaternion.Euler(0.0f, RaptorDirX[ObjCount], 0.0f);
                    Raptor[ObjCount].rotation = Quaternion.Slerp(TmpTrans.rotation, GrdTilt * Raptor[ObjCount].rotation, Time.deltaTime * GrdSmooth);
                }
                // Ground control end 

            }

        }
    }

    /// <summary>
    /// Same reset as for raptors, for a single dilophosaurus guarded by DilophosaurusOn.
    /// </summary>
    public virtual void DilophosaurusActivate()
    {
        if (DilophosaurusOn)
        {
            for (int ObjCount = 0; ObjCount < 1; ObjCount++)
            {
                // note the following line need not change for multiple dino's
                DilophosaurusHitCount[ObjCount] = 0;
                DilophosaurusWalk[ObjCount] = false;
                DilophosaurusRun[ObjCount] = false;
                DilophosaurusIdle[ObjCount] = false;
                DilophosaurusWalkLook[ObjCount] = false;
                DilophosaurusRunLeap[ObjCount] = false;
                DilophosaurusAttack[ObjCount] = false;
                // The poison object is hidden so that no attack effect stays visible after a
                // respawn.
                DilophosaurusPosionObj[ObjCount].active = false;
                DilophosaurusDying[ObjCount] = false;
                DilophosaurusDead[ObjCount] = false;
                DilophosaurusFadeDead[ObjCount] = 1.0f;
                DilophosaurusRenderer[ObjCount].material = DilophosaurusMaterial;
                DilophosaurusObj[ObjCount].active = true;
                DilophosaurusColObj[ObjCount].active = true;
                DilophosaurusBodyObj[ObjCount].active = true;
                DilophosaurusRenderer[ObjCount].enabled = true;
                DilophosaurusShadowObj[ObjCount].active = false;
                if (HighestVersion)
                    DilophosaurusShadowRealObj[ObjCount].active = true;
                else
                    DilophosaurusShadowObj[ObjCount].active = true;
                if (DilophosaurusShadowRealObj[ObjCount].active)
                    DilophosaurusShadowTrans[ObjCount].GetChild(0).gameObject.layer = 14;

                DilophosaurusAttackDist[ObjCount] = UnityEngine.Random.Range(10, 35);
                DilophosaurusFrameSpeed[ObjCount] = 1.0f;
                DilophosaurusSpeed[ObjCount] = DilophosaurusWalkSpeed;


                // note something for dino use only ( choose left front or right front )

                DilophosaurusChooseLeft[ObjCount] = 0;


                DilophosaurusAnimation[ObjCount].Play("DilophosaurusWalk");
                DilophosaurusWalk[ObjCount] = true;

                rndIntNo = UnityEngine.Random.Range(0, DinoSpawnMax);
                rndIntNo = 14;
                Dilophosaurus[ObjCount].position = DinoSpawnTransform[rndIntNo].position;
                // The spread here is up to 10 units on x and z, wider than the raptors' 4.
                Vector3 TmpPos = Dilophosaurus[ObjCount].position;
                TmpPos.x = TmpPos.x + UnityEngine.Random.Range(-10.0f, 10.0f);
                Dilophosaurus[ObjCount].position = TmpPos;
                TmpPos = Dilophosaurus[ObjCount].position;
                TmpPos.z = TmpPos.z + UnityEngine.Random.Range(-10.0f, 10.0f);
                Dilophosaurus[ObjCount].position = TmpPos;
                angles = Dilophosaurus[ObjCount].eulerAngles;
                x = angles.y;
                y = angles.x;
                rndNo = UnityEngine.Random.Range(0.0f, 360.0f);
                x += rndNo;
                rotation = Quaternion.Euler(y, x, 0);
                Dilophosaurus[ObjCount].rotation = rotation;

                // Ground control start 
                if (Physics.Raycast(Dilophosaurus[ObjCount].position, -Vector3.up, out RayHitSomething, 20.0f, TerrainLayerMask))
                {
                    // The pivot is seated 1.6 units above the hit point. For a hit 5.0 units
                    // below, that means moving down 3.4.
                    distanceToGround = RayHitSomething.distance - 1.6f;
                    Dilophosaurus[ObjCount].Translate(-Vector3.up * distanceToGround, Space.World);
                    // make dino turn with ground angle
                    GrdTilt = Quaternion.FromToRotation(Vector3.up, RayHitSomething.normal);
                    TmpTrans.rotation = Dilophosaurus[ObjCount].rotation;
                    Dilophosaurus[ObjCount].rotation = Quaternion.Euler(0.0f, DilophosaurusDirX[ObjCount], 0.0f);
                    Dilophosaurus[ObjCount].rotation = Quaternion.Slerp(TmpTrans.rotation, GrdTilt * Dilophosaurus[ObjCount].rotation, Time.deltaTime * GrdSmooth);
                }
                // Ground control end 

            }

        }
    }

    /// <summary>
    /// Same reset for a single parasaurolohus guarded by ParasaurolohusOn. Its loop counter is the
    /// field ParLoop rather than a local, so ParLoop is left at 1 after this method runs. Unlike
    /// the other two, it does not clear WalkLook, RunLeap or Attack flags.
    /// </summary>
    public virtual void ParasaurolohusActivate()
    {
        if (ParasaurolohusOn)
        {
            ParLoop = 0;
            while (ParLoop < 1)
            {
                // note the following line need not change for multiple dino's
                ParasaurolohusHitCount[ParLoop] = 0;
                ParasaurolohusWalk[ParLoop] = false;
                ParasaurolohusRun[ParLoop] = false;
                ParasaurolohusIdle[ParLoop] = false;
                ParasaurolohusDying[ParLoop] = false;
                ParasaurolohusDead[ParLoop] = false;
                ParasaurolohusFadeDead[ParLoop] = 1.0f;
                ParasaurolohusRenderer[ParLoop].material = ParasaurolohusMaterial;
                ParasaurolohusObj[ParLoop].active = true;
                ParasaurolohusColObj[ParLoop].active = true;
                ParasaurolohusBodyObj[ParLoop].active = true;
                ParasaurolohusRenderer[ParLoop].enabled = true;
                ParasaurolohusShadowObj[ParLoop].active = false;
                if (HighestVersion)
                    ParasaurolohusShadowRealObj[ParLoop].active = true;
                else
                    ParasaurolohusShadowObj[ParLoop].active = true;
                if (ParasaurolohusShadowRealObj[ParLoop].active)
                    ParasaurolohusShadowTrans[ParLoop].GetChild(0).gameObject.layer = 14;

                ParasaurolohusAttackDist[ParLoop] = UnityEngine.Random.Range(10, 35);
                ParasaurolohusFrameSpeed[ParLoop] = 1.0f;
                ParasaurolohusSpeed[ParLoop] = ParasaurolohusWalkSpeed;


                // note something for dino use only ( choose left front or right front )

                ParasaurolohusChooseLeft[ParLoop] = 0;


                ParasaurolohusAnimation[ParLoop].Play("ParasaurolohusWalk");
                ParasaurolohusWalk[ParLoop] = true;

                // Unlike the raptors, this draws its own spawn index inside the loop. The valid
                // range is the same, 0 to DinoSpawnMax - 1.
                rndIntNo = UnityEngine.Random.Range(0, DinoSpawnMax);
                Parasaurolohus[ParLoop].position = DinoSpawnTransform[rndIntNo].position;
                Vector3 TmpPos = Parasaurolohus[ParLoop].position;
                TmpPos.x = TmpPos.x + UnityEngine.Random.Range(-10.0f, 10.0f);
                Parasaurolohus[ParLoop].position = TmpPos;
                TmpPos = Parasaurolohus[ParLoop].position;
                TmpPos.z = TmpPos.z + UnityEngine.Random.Range(-10.0f, 10.0f);
                Parasaurolohus[ParLoop].position = TmpPos;
                angles = Parasaurolohus[ParLoop].eulerAngles;
                x = angles.y;
                y = angles.x;
                rndNo = UnityEngine.Random.Range(0.0f, 360.0f);
                x += rndNo;
                rotation = Quaternion.Euler(y, x, 0);
                Parasaurolohus[ParLoop].rotation = rotation;

                // Ground control start 
                if (Physics.Raycast(Parasaurolohus[ParLoop].position, -Vector3.up, out RayHitSomething, 20.0f, TerrainLayerMask))
                {
                    // The pivot is seated 2.2 units above the terrain, the highest of the three
                    // offsets. For a hit 5.0 units below, it moves down 2.8.
                    distanceToGround = RayHitSomething.distance - 2.2f;
                    Parasaurolohus[ParLoop].Translate(-Vector3.up * distanceToGround, Space.World);
                    // make dino turn with ground angle
                    GrdTilt = Quaternion.FromToRotation(Vector3.up, RayHitSomething.normal);
                    TmpTrans.rotation = Parasaurolohus[ParLoop].rotation;
                    Parasaurolohus[ParLoop].rotation = Quaternion.Euler(0.0f, ParasaurolohusDirX[ParLoop], 0.0f);
                    Parasaurolohus[ParLoop].rotation = Quaternion.Slerp(TmpTrans.rotation, GrdTilt * Parasaurolohus[ParLoop].rotation, Time.deltaTime * GrdSmooth);
                }
                // Ground control end 

                ParLoop += 1;
            }

        }
    }

    /// <summary>
    /// The body is empty, so calling Main has no effect.
    /// </summary>
    public virtual void Main()
    {
    }
}
