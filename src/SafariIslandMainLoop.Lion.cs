/*
 * Drives one lion through a state machine built from the flags LionIdle, LionWalk, LionRun,
 * LionAttack, LionHurt, LionDying and LionDead, which are shared with the rest of the partial
 * class. LionUpdate acts only while LionOn is set and the lion is within AnimalActiveDistance of
 * AssassinKillTransform. On each call it switches shadows, flips between idle and walk at random,
 * starts chases through LionMakeRun, applies bite damage to the health bar, and keeps splash
 * objects on water surfaces. LionDie starts a death animation, after which LionUpdate fades the
 * lion out and calls LionActivate, which resets the flags and respawns it through LionNewSpawn and
 * LionNewDest.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class SafariIslandMainLoop : MonoBehaviour
{
	public virtual void LionUpdate()
	{
		// Every range check below uses this distance: active range, shadow range, chase, settle,
		// attack and bite.
		AnimalDistance = Vector3.Distance(Lion.position,AssassinKillTransform.position);
		if (!(AnimalDistance >= AnimalActiveDistance) && LionOn)
		{
			// Live behaviour needs the lion to be neither dead nor dying and LionFadeDead to be at
			// 1 or above; below 1, only the fade block near the end runs.
			if (!LionDead && !LionDying && !(LionFadeDead < 1))
			{
				// Shadows are switched on only within 62 units; they are hidden again only on
				// leaving the active range or on death.
				if (!(AnimalDistance >= 62))
				{
					if (HighestVersion)
					{
						LionShadowRealObj.SetActiveRecursively(true);
					}
					else
					{
						LionShadowObj.active = true;
					}
					if (LionShadowRealObj.active)
					{
						LionShadowTrans.GetChild(0).gameObject.layer = 14;
					}
				}
				if (!LionRun)
				{
					// After more than 100 calls without running, each call has a 1 in 800 chance
					// to toggle between idle and walking, and a toggle resets the counter.
					if (LionIdleCount > 100)
					{
						rndNo = UnityEngine.Random.Range(0, 800);
						if (rndNo == 75)
						{
							if (LionIdle)
							{
								LionAnimation.CrossFade("LionWalk");
								LionIdle = false;
								LionRun = false;
								LionWalk = true;
								LionIdleCount = 0;
								LionNewDest();
								LionNavAgent.speed = LionWalkSpeed;
								LionNavAgent.Resume();
							}
							else
							{
								LionAnimation.CrossFade("LionIdle");
								LionWalk = false;
								LionIdle = true;
								LionIdleCount = 0;
								LionNavAgent.Stop();
							}
						}
					}
					else
					{
						LionIdleCount++;
					}
				}
				// A chase starts inside LionAttackDist, which is rolled between 8 and 35, when the
				// player moves at 1.23 or faster or is 4 or more units away.
				if (!(AnimalDistance >= LionAttackDist) && !LionRun && (AssassinOverallSpeed >= 1.23f || AnimalDistance >= 4))
				{
					LionMakeRun();
				}
				// Beyond AnimalSettleDistance the chase drops back to walking, with the hooves
				// silenced and walk speed restored.
				if (!(AnimalDistance <= AnimalSettleDistance) && LionRun)
				{
					LionAnimation.CrossFade("LionWalk");
					LionRun = false;
					LionIdle = false;
					LionWalk = true;
					LionHoofSound.Stop();
					LionNavAgent.speed = LionWalkSpeed;
				}
				// Once the hit animation has finished, the lion goes back to running at run speed.
				if (LionHurt && !LionAnimation.IsPlaying("LionHit"))
				{
					LionHurt = false;
					LionAnimation.CrossFade("LionRun", 2);
					LionNavAgent.speed = LionRunSpeed;
				}
				if (LionAttack)
				{
					// This block runs on every call while the attack flag is set, so each call
					// within 1.5 units takes 75 health and shrinks the gauge by 75 pixels, with
					// both clamped at 0.
					if (!(AnimalDistance >= 1.5f) && AssassinOutofJeep && !AssassinDie)
					{
						if (!HumanHitSound.isPlaying)
						{
							HumanHitSound.Play();
						}
						HealthBarNo -= 75;
						if (HealthBarNo < 0)
						{
							HealthBarNo = 0;
						}
						float healthGaugeWidth = HealthGaugeImage.pixelInset.width;
						Rect healthGaugeInset = HealthGaugeImage.pixelInset;
						healthGaugeWidth -= 75;
						healthGaugeInset.width = healthGaugeWidth;
						HealthGaugeImage.pixelInset = healthGaugeInset;
						if (!(HealthGaugeImage.pixelInset.width >= 0))
						{
							healthGaugeInset = HealthGaugeImage.pixelInset;
							healthGaugeInset.width = 0;
							HealthGaugeImage.pixelInset = healthGaugeInset;
						}
						// At zero health the ragdoll and blood effects run, and AssassinDie blocks
						// any further bites.
						if (HealthBarNo <= 0)
						{
							OurRagdollInstantiator.Die();
							BloodSplashSetup();
							AssassinDie = true;
						}
					}
					// When the attack animation ends, LionAttack is cleared, so the next call
					// takes the walk/run branch again.
					if (!LionAnimation.IsPlaying("LionAttack"))
					{
						LionAttack = false;
						LionAnimation.CrossFade("LionRun");
						LionNavAgent.speed = LionRunSpeed;
						LionHoofSound.Play();
					}
				}
				else if (LionWalk || LionRun)
				{
					// Animation speed tracks the agent's real speed: 5 units per second plays at
					// the normal rate, and 2.5 plays at half.
					LionAnimation["LionRun"].speed = LionNavAgent.velocity.magnitude / 5;
					if (AssassinOutofJeep && AssassinCanRun)
					{
						// Beyond 6 units the lion heads for the player's position and the player's
						// agent stays on; closer in, it heads for LionAttackTransform and the
						// player's agent is disabled.
						if (AnimalDistance >= 6)
						{
							LionNavAgent.destination = AssassinKillTransform.position;
							PlayerNavAgent.enabled = true;
						}
						else
						{
							LionNavAgent.destination = LionAttackTransform.position;
							PlayerNavAgent.enabled = false;
						}
					}
					else if (!(LionNavAgent.remainingDistance >= 12))
					{
						// While the player is in the jeep or can't run, the lion wanders, picking
						// a new spawn-point destination once fewer than 12 units remain.
						LionNewDest();
					}
					// An attack starts once within 4 units, and LionAttack then gates the bite
					// block above until the attack animation stops.
					if (!(AnimalDistance >= 4) && !LionAttack)
					{
						LionAttack = true;
						LionHoofSound.Stop();
						if (!LionDieSound.isPlaying)
						{
							LionDieSound.Play();
						}
						LionNavAgent.destination = LionAttackTransform.position;
						LionAnimation.CrossFade("LionAttack");
					}
				}
				// A 10-unit downward ray decides the splash effects; if it misses, they are left
				// as they were.
				if (Physics.Raycast(Lion.position,-Vector3.up,out RayHitSomething,10))
				{
					if (RayHitSomething.collider.tag == "Water")
					{
						if (!LionIdle)
						{
							if (!LionWaterSplashStanding.active)
							{
								LionWaterSplashStanding.SetActiveRecursively(true);
							}
							if (LionRun)
							{
								if (!LionWaterSplashMove.active)
								{
									LionWaterSplashMove.SetActiveRecursively(true);
								}
								// Splashes sit 0.01 above the hit point: with the lion at y 5 and
								// a hit distance of 1.2, the splash goes to y 3.81.
								float moveSplashY = Lion.position.y - RayHitSomething.distance + 0.01f;
								Vector3 moveSplashPosition = LionSplashMoveTransform.position;
								moveSplashPosition.y = moveSplashY;
								LionSplashMoveTransform.position = moveSplashPosition;
							}
							float standSplashY = Lion.position.y - RayHitSomething.distance + 0.01f;
							Vector3 standSplashPosition = LionSplashStandTransform.position;
							standSplashPosition.y = standSplashY;
							LionSplashStandTransform.position = standSplashPosition;
						}
						else
						{
							// An idle lion in water shows only the standing splash.
							if (LionWaterSplashMove.active)
							{
								LionWaterSplashMove.SetActiveRecursively(false);
							}
							if (!LionWaterSplashStanding.active)
							{
								LionWaterSplashStanding.SetActiveRecursively(true);
							}
							float standSplashY = Lion.position.y - RayHitSomething.distance + 0.01f;
							Vector3 standSplashPosition = LionSplashStandTransform.position;
							standSplashPosition.y = standSplashY;
							LionSplashStandTransform.position = standSplashPosition;
						}
					}
					else
					{
						// On ground that isn't water, both splash objects are hidden.
						if (LionWaterSplashMove.active)
						{
							LionWaterSplashMove.SetActiveRecursively(false);
						}
						if (LionWaterSplashStanding.active)
						{
							LionWaterSplashStanding.SetActiveRecursively(false);
						}
					}
				}
			}
			// Once the death animation started by LionDie has stopped, the lion is marked dead and
			// switched to the fade material at full alpha.
			if (!LionDead && LionDying && !LionAnimation.isPlaying)
			{
				LionDead = true;
				LionDying = false;
				LionShadowObj.active = false;
				LionShadowRealObj.SetActiveRecursively(false);
				LionRenderer.material = FadeLionMaterial;
				LionFadeDead = 1;
				float fadeAlpha = LionFadeDead;
				Color fadeColor = FadeLionMaterial.color;
				fadeColor.a = fadeAlpha;
				FadeLionMaterial.color = fadeColor;
			}
			// Alpha drops by 0.01 per call, so it takes roughly 100 calls to go from 1 to 0; it
			// then calls LionActivate, which respawns the lion.
			if (LionDead && LionRenderer.enabled)
			{
				if (!(LionFadeDead <= 0))
				{
					LionFadeDead -= 0.01f;
				}
				float fadeAlpha = LionFadeDead;
				Color fadeColor = FadeLionMaterial.color;
				fadeColor.a = fadeAlpha;
				FadeLionMaterial.color = fadeColor;
				if (!(FadeLionMaterial.color.a > 0))
				{
					LionActivate();
				}
			}
			// While alive and below 1, alpha rises by 0.05 per call, roughly 20 calls from 0, and
			// the normal material comes back once alpha reaches 1.
			if (!LionDead && !LionDying && !(LionFadeDead >= 1))
			{
				if (!(LionFadeDead >= 1))
				{
					LionFadeDead += 0.05f;
				}
				float fadeAlpha = LionFadeDead;
				Color fadeColor = FadeLionMaterial.color;
				fadeColor.a = fadeAlpha;
				FadeLionMaterial.color = fadeColor;
				if (!(FadeLionMaterial.color.a < 1))
				{
					LionRenderer.material = LionMaterial;
				}
			}
		}
		else if (HighestVersion)
		{
			// Out of the active range or switched off, the shadow for the current quality setting
			// is hidden.
			LionShadowRealObj.SetActiveRecursively(false);
		}
		else
		{
			LionShadowObj.active = false;
		}
	}

	/// <summary>
	/// Sounds and the health UI are turned on at every call, but the state change and a new
	/// LionAttackDist roll happen only if the lion is not already running.
	/// </summary>
	public virtual void LionMakeRun()
	{
		if (!LionDieSound.isPlaying)
		{
			LionDieSound.Play();
		}
		if (!LionHoofSound.isPlaying)
		{
			LionHoofSound.Play();
		}
		if (AssassinOutofJeep)
		{
			HealthBarImage.enabled = true;
			HealthGaugeImage.enabled = true;
		}
		if (!LionRun)
		{
			LionAnimation.CrossFade("LionRun", 2);
			LionAttackDist = UnityEngine.Random.Range(8f, 35f);
			LionRun = true;
			LionIdle = false;
			LionWalk = false;
			// A player on foot who can run is chased directly; otherwise the lion runs to a random
			// spawn point.
			if (AssassinOutofJeep && AssassinCanRun)
			{
				LionNavAgent.destination = AssassinKillTransform.position;
			}
			else
			{
				LionNewDest();
			}
			LionNavAgent.speed = LionRunSpeed;
			LionNavAgent.Resume();
		}
	}

	/// <summary>
	/// Retries random picks from the first SafariSpawnMax spawn points until it finds one at least
	/// 10 units from the lion, so at least one of them must be that far away.
	/// </summary>
	public virtual void LionNewDest()
	{
		LionNavDestination = SafariSpawnTransform[UnityEngine.Random.Range(0, SafariSpawnMax)].position;
		while (Vector3.Distance(LionNavDestination, Lion.position) < 10)
		{
			LionNavDestination = SafariSpawnTransform[UnityEngine.Random.Range(0, SafariSpawnMax)].position;
		}
		LionNavAgent.destination = LionNavDestination;
	}

	/// <summary>
	/// Places the lion at a random spawn point 65 or more units from the player, retrying until one
	/// qualifies, which puts it beyond the 62-unit shadow range.
	/// </summary>
	public virtual void LionNewSpawn()
	{
		Lion.position = SafariSpawnTransform[UnityEngine.Random.Range(0, SafariSpawnMax)].position;
		while (Vector3.Distance(AssassinKillTransform.position, Lion.position) < 65)
		{
			Lion.position = SafariSpawnTransform[UnityEngine.Random.Range(0, SafariSpawnMax)].position;
		}
	}

	/// <summary>
	/// Resets the lion's flags, counters and material, respawns it far from the player, nudges it
	/// up to 1 unit on x and z, sets it walking toward a new destination and gives it a random
	/// heading. The player's agent is re-enabled even when LionOn is false.
	/// </summary>
	public virtual void LionActivate()
	{
		PlayerNavAgent.enabled = true;
		if (LionOn)
		{
			LionHitCount = 0;
			LionWalk = false;
			LionRun = false;
			LionIdle = false;
			LionHurt = false;
			LionAttack = false;
			LionDying = false;
			LionDead = false;
			LionFadeDead = 1;
			LionRenderer.material = LionMaterial;
			LionShadowObj.active = false;
			LionAttackDist = UnityEngine.Random.Range(8f, 35f);
			LionAnimation.Stop();
			LionObj.active = true;
			LionColObj.active = true;
			LionBodyObj.active = true;
			LionRenderer.enabled = true;
			if (HighestVersion)
			{
				LionShadowRealObj.active = true;
			}
			else
			{
				LionShadowObj.active = true;
			}
			if (LionShadowRealObj.active)
			{
				LionShadowTrans.GetChild(0).gameObject.layer = 14;
			}
			LionIdleCount = 0;
			LionAnimation.Play("LionWalk");
			LionWalk = true;
			LionNewSpawn();
			float newX = Lion.position.x + UnityEngine.Random.Range(-1f, 1f);
			Vector3 lionPosition = Lion.position;
			lionPosition.x = newX;
			Lion.position = lionPosition;
			float newZ = Lion.position.z + UnityEngine.Random.Range(-1f, 1f);
			lionPosition = Lion.position;
			lionPosition.z = newZ;
			Lion.position = lionPosition;
			LionNavAgent.enabled = true;
			LionNavAgent.Resume();
			LionNewDest();
			LionNavAgent.speed = LionWalkSpeed;
			// Yaw gets a random offset from 0 to 360 degrees, pitch is kept, and roll is set to
			// zero.
			angles = Lion.eulerAngles;
			x = angles.y;
			y = angles.x;
			rndNo = UnityEngine.Random.Range(0f, 360f);
			x += rndNo;
			rotation = Quaternion.Euler(y,x,0);
			Lion.rotation = rotation;
		}
	}

	/// <summary>
	/// Counts the kill in award slot 7 and saves it, and picks the rolling death if the lion was
	/// running. It also disables the collider, stops the agent, lowers the quest count without
	/// going below zero, grants 5 XP and hides the health UI. LionUpdate completes the death once
	/// the animation stops.
	/// </summary>
	public virtual void LionDie()
	{
		GetAwardsData[7]++;
		PlayerPrefs.SetInt("AwardsDataAmount7",GetAwardsData[7]);
		if (LionRun)
		{
			LionAnimation.CrossFade("LionRollDie");
		}
		else
		{
			LionAnimation.CrossFade("LionStandDie");
		}
		LionDying = true;
		LionHoofSound.Stop();
		if (!LionDieSound.isPlaying)
		{
			LionDieSound.Play();
		}
		LionColObj.active = false;
		LionNavAgent.Stop(true);
		if (QuestLionNo > 0)
		{
			QuestLionNo--;
		}
		QuestEndCheck();
		BulletHitSomething = true;
		XpAddValue = 5;
		XpAddon();
		HealthBarImage.enabled = false;
		HealthGaugeImage.enabled = false;
	}

	public virtual void Main()
	{
	}
}
