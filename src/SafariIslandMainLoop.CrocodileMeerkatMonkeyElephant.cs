/*
 * Runs the per-call behaviour, spawning and death handling for a crocodile, a meerkat, a monkey
 * and an elephant. Each Update method first writes the animal's distance to the player into the
 * shared AnimalDistance field. Beyond AnimalActiveDistance it does nothing except hide shadows.
 * Living animals switch between idle, walk and flee states through animation crossfades and, for
 * the crocodile and elephant, NavMeshAgent destinations; those two can also cut HealthBarNo and
 * the health gauge. A Die method records awards, quest counts and XP and sets a Dying flag. The
 * Update then swaps to a fade material, lowers its alpha each call, and at zero calls the Activate
 * method to reset and respawn the animal. Meerkat, monkey and elephant use arrays, but only index
 * 0.
 */
using System;
using UnityEngine;


public partial class SafariIslandMainLoop : MonoBehaviour
{
	public virtual void CrocodileUpdate()
	{
		AnimalDistance = Vector3.Distance(Crocodile.position, AssassinKillTransform.position);
		if (!(AnimalDistance >= AnimalActiveDistance) && CrocodileOn)
		{
			// A CrocodileFadeDead below 1 means a fade is under way, so movement and attacks pause
			// until it is back to 1. The death and fade blocks further down run outside this
			// check.
			if (!CrocodileDead && !CrocodileDying && !(CrocodileFadeDead < 1))
			{
				// Shadows are only switched on within 62 units, and HighestVersion picks the full
				// shadow object over the simple one. Once on, they stay on at longer range and are
				// hidden only when the crocodile leaves AnimalActiveDistance or dies.
				if (!(AnimalDistance >= 62f))
				{
					if (HighestVersion)
					{
						CrocodileShadowRealObj.SetActiveRecursively(true);
					}
					else
					{
						CrocodileShadowObj.active = true;
					}
					if (CrocodileShadowRealObj.active)
					{
						CrocodileShadowTrans.GetChild(0).gameObject.layer = 14;
					}
				}
				// Probes 15 units down from the water transform. A Water hit re-crossfades the
				// swim animation every call and clears the land states. A non-water hit after
				// swimming sends the crocodile walking toward a new destination. A miss leaves the
				// state as it was.
				if (Physics.Raycast(CrocodileWaterTransform.position, -Vector3.up, out RayHitSomething, 15f))
				{
					if (RayHitSomething.collider.tag == "Water")
					{
						CrocodileSwimming = true;
						CrocodileAnimation.CrossFade("CrocodileSlowSwim");
						CrocodileIdle = false;
						CrocodileRun = false;
						CrocodileWalk = false;
					}
					else if (CrocodileSwimming)
					{
						CrocodileSwimming = false;
						CrocodileAnimation.CrossFade("CrocodileWalk");
						CrocodileIdle = false;
						CrocodileRun = false;
						CrocodileWalk = true;
						CrocodileIdleCount = 0;
						CrocodileNewDest();
						CrocodileNavAgent.speed = CrocodileWalkSpeed;
						CrocodileNavAgent.Resume();
					}
				}
				// Idle/walk toggling only applies on land while not fleeing or hurt. The counter
				// climbs to 101 over 101 calls; after that, each call draws 0 to 799 and toggles
				// only on 75, a 1 in 800 chance per call.
				if (!CrocodileSwimming && !CrocodileRun && !CrocodileHurt)
				{
					if (CrocodileIdleCount > 100)
					{
						rndNo = UnityEngine.Random.Range(0, 800);
						if (rndNo == 75)
						{
							if (CrocodileIdle)
							{
								CrocodileAnimation.CrossFade("CrocodileWalk");
								CrocodileIdle = false;
								CrocodileRun = false;
								CrocodileWalk = true;
								CrocodileIdleCount = 0;
								CrocodileNewDest();
								CrocodileNavAgent.speed = CrocodileWalkSpeed;
								CrocodileNavAgent.Resume();
							}
							else
							{
								CrocodileAnimation.CrossFade("CrocodileIdle");
								CrocodileWalk = false;
								CrocodileIdle = true;
								CrocodileIdleCount = 0;
								CrocodileNavAgent.Stop();
							}
						}
					}
					else
					{
						CrocodileIdleCount += 1;
					}
				}
				// Once the hit animation has finished, the crocodile stops being hurt and flees
				// through CrocodileMakeRun.
				if (CrocodileHurt && !CrocodileAnimation.IsPlaying("CrocodileHit"))
				{
					CrocodileHurt = false;
					CrocodileMakeRun();
				}
				// An attack resolves only when its animation ends. Damage lands if the jaws are
				// then within 1.5 units of a player who is out of the jeep and alive; either way
				// the crocodile turns to flee.
				if (CrocodileAttack)
				{
					if (!CrocodileAnimation.IsPlaying("CrocodileAttack"))
					{
						if (!(Vector3.Distance(CrocodileJawsTransform.position, AssassinKillTransform.position) >= 1.5f) && AssassinOutofJeep && !AssassinDie)
						{
							if (!HumanHitSound.isPlaying)
							{
								HumanHitSound.Play();
							}
							// Health and gauge width are clamped separately. Example: HealthBarNo
							// 50 becomes 20, then -10 clamped to 0, which triggers death; a
							// 40-pixel gauge goes to 10, then -20 clamped to 0.
							HealthBarNo -= 30;
							if (HealthBarNo < 0)
							{
								HealthBarNo = 0;
							}
							float healthGaugeWidth = HealthGaugeImage.pixelInset.width - 30;
							Rect healthGaugeInset = HealthGaugeImage.pixelInset;
							healthGaugeInset.width = healthGaugeWidth;
							HealthGaugeImage.pixelInset = healthGaugeInset;
							if (!(HealthGaugeImage.pixelInset.width >= 0f))
							{
								healthGaugeWidth = 0f;
								healthGaugeInset = HealthGaugeImage.pixelInset;
								healthGaugeInset.width = healthGaugeWidth;
								HealthGaugeImage.pixelInset = healthGaugeInset;
							}
							// Setting AssassinDie makes the damage condition above false, so the
							// death steps run once.
							if (HealthBarNo <= 0)
							{
								OurRagdollInstantiator.Die();
								BloodSplashSetup();
								AssassinDie = true;
							}
						}
						CrocodileAttack = false;
						CrocodileMakeRun();
					}
				}
				else if (CrocodileRun || CrocodileWalk)
				{
					// With the player on foot the crocodile chases. Inside 6 units it heads for
					// CrocodileAttackTransform and the player's NavMeshAgent is switched off;
					// farther out it heads for the player and that agent is switched back on.
					// Without a chase it wanders, picking a new destination when under 12 units
					// remain.
					if (AssassinOutofJeep && AssassinCanRun)
					{
						if (!(AnimalDistance >= 6f))
						{
							CrocodileNavAgent.destination = CrocodileAttackTransform.position;
							PlayerNavAgent.enabled = false;
						}
						else
						{
							CrocodileNavAgent.destination = AssassinKillTransform.position;
							PlayerNavAgent.enabled = true;
						}
					}
					else if (!(CrocodileNavAgent.remainingDistance >= 12f))
					{
						CrocodileNewDest();
					}
					// Closing within 3 units starts an attack, which the CrocodileAttack branch
					// resolves once the animation stops.
					if (!(AnimalDistance >= 3f) && !CrocodileAttack)
					{
						CrocodileAttack = true;
						CrocodileAnimation.CrossFade("CrocodileAttack");
						CrocodileNavAgent.destination = CrocodileAttackTransform.position;
					}
				}
				// Flee trigger: closer than the random CrocodileAttackDist and not already
				// running, unless the player is both slow and near. Example: with
				// CrocodileAttackDist 20, a player 10 units away triggers a run at any speed,
				// while one 3 units away triggers it only at speed 1.23 or more.
				if (!(AnimalDistance >= CrocodileAttackDist) && !CrocodileRun && (AssassinOverallSpeed >= 1.23f || AnimalDistance >= 4f))
				{
					CrocodileMakeRun();
				}
				// Beyond AnimalSettleDistance a running crocodile drops back to walking; its
				// destination is kept.
				if (!(AnimalDistance <= AnimalSettleDistance) && CrocodileRun)
				{
					CrocodileAnimation.CrossFade("CrocodileWalk");
					CrocodileRun = false;
					CrocodileIdle = false;
					CrocodileWalk = true;
					CrocodileNavAgent.speed = CrocodileWalkSpeed;
				}
				if (CrocodileWalk || CrocodileRun)
				{
					// The run clip's speed is agent speed divided by 3.5, held at 0.4 below 2
					// units per second (speed/5 under 0.4). Example: speed 1 gives 0.4, speed 7
					// gives 2.
					if (!(CrocodileNavAgent.velocity.magnitude / 5f >= 0.4f))
					{
						CrocodileAnimation["CrocodileRun"].speed = 0.4f;
					}
					else
					{
						CrocodileAnimation["CrocodileRun"].speed = CrocodileNavAgent.velocity.magnitude / 3.5f;
					}
					// Coming within 5 units of the destination picks another, so a walking or
					// running crocodile keeps moving.
					if (!(CrocodileNavAgent.remainingDistance >= 5f))
					{
						CrocodileNewDest();
					}
				}
			}
			// Dying ends when no animation is playing. The crocodile then becomes dead, loses its
			// shadows and switches to the fade material at full alpha.
			if (!CrocodileDead && CrocodileDying && !CrocodileAnimation.isPlaying)
			{
				CrocodileDead = true;
				CrocodileDying = false;
				CrocodileShadowObj.active = false;
				CrocodileShadowRealObj.SetActiveRecursively(false);
				CrocodileRenderer.material = FadeCrocodileMaterial;
				CrocodileFadeDead = 1f;
				float fadeAlpha = CrocodileFadeDead;
				Color fadeColor = FadeCrocodileMaterial.color;
				fadeColor.a = fadeAlpha;
				FadeCrocodileMaterial.color = fadeColor;
			}
			// Each call lowers alpha by 0.01 until it is no longer positive, about 100 calls from
			// 1, then CrocodileActivate respawns the crocodile. A disabled renderer halts the
			// fade.
			if (CrocodileDead && CrocodileRenderer.enabled)
			{
				if (!(CrocodileFadeDead <= 0f))
				{
					CrocodileFadeDead -= 0.01f;
				}
				float fadeAlpha = CrocodileFadeDead;
				Color fadeColor = FadeCrocodileMaterial.color;
				fadeColor.a = fadeAlpha;
				FadeCrocodileMaterial.color = fadeColor;
				if (!(FadeCrocodileMaterial.color.a > 0f))
				{
					CrocodileActivate();
				}
			}
			// While alive with CrocodileFadeDead under 1, alpha rises 0.05 a call (about 20 calls
			// from 0). The opaque CrocodileMaterial is put back once alpha reaches 1.
			if (!CrocodileDead && !CrocodileDying && !(CrocodileFadeDead >= 1f))
			{
				if (!(CrocodileFadeDead >= 1f))
				{
					CrocodileFadeDead += 0.05f;
				}
				float fadeAlpha = CrocodileFadeDead;
				Color fadeColor = FadeCrocodileMaterial.color;
				fadeColor.a = fadeAlpha;
				FadeCrocodileMaterial.color = fadeColor;
				if (!(FadeCrocodileMaterial.color.a < 1f))
				{
					CrocodileRenderer.material = CrocodileMaterial;
				}
			}
		}
		else if (HighestVersion)
		{
			// Out of range or switched off, only the shadow is hidden; behaviour, dying and fades
			// do not advance.
			CrocodileShadowRealObj.SetActiveRecursively(false);
		}
		else
		{
			CrocodileShadowObj.active = false;
		}
	}

	/// <summary>
	/// Does nothing unless CrocodileOn. Clears every state flag, resets the fade to 1 with the
	/// normal material and draws a new flee radius of 8 to 35 units. It then shows the crocodile
	/// walking from the spot chosen by CrocodileNewSpawn.
	/// </summary>
	public virtual void CrocodileActivate()
	{
		if (CrocodileOn)
		{
			CrocodileHitCount = 0;
			CrocodileWalk = false;
			CrocodileRun = false;
			CrocodileIdle = false;
			CrocodileSwimming = false;
			CrocodileAttack = false;
			CrocodileHurt = false;
			CrocodileDying = false;
			CrocodileDead = false;
			CrocodileFadeDead = 1f;
			CrocodileRenderer.material = CrocodileMaterial;
			// Both shadows are switched off first, so only the one chosen by HighestVersion ends
			// up active.
			CrocodileShadowObj.active = false;
			CrocodileShadowRealObj.active = false;
			CrocodileAttackDist = UnityEngine.Random.Range(8f, 35f);
			CrocodileAnimation.Stop();
			CrocodileObj.active = true;
			CrocodileColObj.active = true;
			CrocodileBodyObj.active = true;
			CrocodileRenderer.enabled = true;
			if (HighestVersion)
			{
				CrocodileShadowRealObj.active = true;
			}
			else
			{
				CrocodileShadowObj.active = true;
			}
			if (CrocodileShadowRealObj.active)
			{
				CrocodileShadowTrans.GetChild(0).gameObject.layer = 14;
			}
			CrocodileIdleCount = 0;
			CrocodileAnimation.Play("CrocodileWalk");
			CrocodileWalk = true;
			CrocodileNewSpawn();
			CrocodileNavAgent.enabled = true;
			CrocodileNavAgent.Resume();
			CrocodileNewDest();
			CrocodileNavAgent.speed = CrocodileWalkSpeed;
			// Adds a random 0 to 360 degree yaw. angles.y feeds x and angles.x feeds y, so
			// Euler(y, x, 0) keeps the pitch, turns the heading and zeroes the roll. angles, x, y,
			// rndNo and rotation are shared fields overwritten here.
			angles = Crocodile.eulerAngles;
			x = angles.y;
			y = angles.x;
			rndNo = UnityEngine.Random.Range(0f, 360f);
			x += rndNo;
			rotation = Quaternion.Euler(y, x, 0f);
			Crocodile.rotation = rotation;
		}
	}

	/// <summary>
	/// Kills are counted in award slot 11 and saved at once to PlayerPrefs. The quest count never
	/// drops below 0.
	/// </summary>
	public virtual void CrocodileDie()
	{
		GetAwardsData[11] = GetAwardsData[11] + 1;
		PlayerPrefs.SetInt("AwardsDataAmount11", GetAwardsData[11]);
		CrocodileAnimation.CrossFade("CrocodileDie");
		CrocodileDying = true;
		if (!CrocodileDieSound.isPlaying)
		{
			CrocodileDieSound.Play();
		}
		// Disabling the collider object keeps the dying body from being hit again. CrocodileUpdate
		// turns CrocodileDying into death once the die animation stops.
		CrocodileColObj.active = false;
		CrocodileNavAgent.Stop(true);
		if (QuestCrocodileNo > 0)
		{
			QuestCrocodileNo--;
		}
		QuestEndCheck();
		BulletHitSomething = true;
		// XpAddValue is 4 here, against 2 in MeerkatDie and MonkeyDie.
		XpAddValue = 4;
		XpAddon();
		// Both health HUD images are hidden on this kill; the other Die methods here leave them as
		// they are.
		HealthBarImage.enabled = false;
		HealthGaugeImage.enabled = false;
	}

	/// <summary>
	/// Does nothing unless MeerkatOn, and the loop covers index 0 only. Resets flags and the fade,
	/// starts the pop-up animation in the Up state, and draws a flee radius of 5 to 25 units before
	/// placing the meerkat with MeerkatNewSpawn.
	/// </summary>
	public virtual void MeerkatActivate()
	{
		if (MeerkatOn)
		{
			for (int i = 0; i < 1; i++)
			{
				MeerkatDying[i] = false;
				MeerkatDead[i] = false;
				MeerkatFadeDead[i] = 1f;
				MeerkatRenderer[i].material = MeerkatMaterial;
				MeerkatAnimation[i].Stop();
				MeerkatObj[i].active = true;
				MeerkatBodyObj[i].active = true;
				MeerkatColObj[i].active = true;
				MeerkatIdle[i] = false;
				MeerkatDown[i] = false;
				MeerkatUp[i] = true;
				MeerkatRenderer[i].enabled = true;
				MeerkatAnimation[i].Play("MeerkatUp");
				MeerkatAttackDist[i] = UnityEngine.Random.Range(5f, 25f);
				MeerkatNewSpawn();
			}
		}
	}

	/// <summary>
	/// Random.Range with ints excludes the upper bound, so spawn indices 1 to 39 are drawn. It
	/// redraws until the point is at least 65 units from the player, so at least one such point
	/// must exist for the loop to end.
	/// </summary>
	public virtual void MeerkatNewSpawn()
	{
		MeerkatSpawnChoice[0] = UnityEngine.Random.Range(1, 40);
		Meerkat[0].position = MeerkatSpawns[MeerkatSpawnChoice[0]].position;
		Meerkat[0].rotation = MeerkatSpawns[MeerkatSpawnChoice[0]].rotation;
		while (Vector3.Distance(AssassinKillTransform.position, Meerkat[0].position) < 65f)
		{
			MeerkatSpawnChoice[0] = UnityEngine.Random.Range(1, 40);
			Meerkat[0].position = MeerkatSpawns[MeerkatSpawnChoice[0]].position;
			Meerkat[0].rotation = MeerkatSpawns[MeerkatSpawnChoice[0]].rotation;
		}
		// Lifts the meerkat 0.1 units above the spawn point.
		float raisedY = Meerkat[0].position.y + 0.1f;
		Vector3 meerkatPosition = Meerkat[0].position;
		meerkatPosition.y = raisedY;
		Meerkat[0].position = meerkatPosition;
		// Adds a random yaw of 0 to 360 degrees while keeping the spawn's pitch and roll.
		angles = Meerkat[0].eulerAngles;
		x = angles.y;
		y = angles.x;
		z = angles.z;
		rndNo = UnityEngine.Random.Range(0f, 360f);
		x += rndNo;
		rotation = Quaternion.Euler(y, x, z);
		Meerkat[0].rotation = rotation;
	}

	/// <summary>
	/// Same shape as CrocodileUpdate but with no movement or shadows: the living meerkat cycles Up,
	/// Idle and Down in place. Out of range nothing happens at all.
	/// </summary>
	public virtual void MeerkatUpdate()
	{
		AnimalDistance = Vector3.Distance(Meerkat[0].position, AssassinKillTransform.position);
		if (!(AnimalDistance >= AnimalActiveDistance) && MeerkatOn)
		{
			MeLoop = 0;
			if (!MeerkatDead[MeLoop] && !MeerkatDying[MeLoop] && !(MeerkatFadeDead[MeLoop] < 1f))
			{
				// Up ends when its animation finishes; the meerkat then idles.
				if (MeerkatUp[MeLoop] && !MeerkatAnimation[MeLoop].IsPlaying("MeerkatUp"))
				{
					MeerkatUp[MeLoop] = false;
					MeerkatIdle[MeLoop] = true;
					MeerkatAnimation[MeLoop].CrossFade("MeerkatIdle");
				}
				// After ducking down, the meerkat is moved to a new spawn and pops up there; its
				// flee radius is not redrawn.
				if (MeerkatDown[MeLoop] && !MeerkatAnimation[MeLoop].IsPlaying("MeerkatDown"))
				{
					MeerkatDown[MeLoop] = false;
					MeerkatUp[MeLoop] = true;
					MeerkatNewSpawn();
					MeerkatAnimation[MeLoop].CrossFade("MeerkatUp");
				}
				// Ducks only from Idle. Example: with MeerkatAttackDist 15, a player 10 units away
				// makes it duck at any speed, while one 6 units away does so only at speed 1.23 or
				// more.
				if (!(AnimalDistance >= MeerkatAttackDist[MeLoop]) && !MeerkatUp[MeLoop] && !MeerkatDown[MeLoop] && (AssassinOverallSpeed >= 1.23f || AnimalDistance >= 8f))
				{
					MeerkatDown[MeLoop] = true;
					MeerkatAnimation[MeLoop].CrossFade("MeerkatDown");
				}
			}
			// Death handling matches the crocodile's: fade material at alpha 1, minus 0.01 a call,
			// then MeerkatActivate; a fade-in below 1 rises 0.05 a call.
			if (!MeerkatDead[MeLoop] && MeerkatDying[MeLoop] && !MeerkatAnimation[MeLoop].isPlaying)
			{
				MeerkatDead[MeLoop] = true;
				MeerkatDying[MeLoop] = false;
				MeerkatRenderer[MeLoop].material = FadeMeerkatMaterial[MeLoop];
				MeerkatFadeDead[MeLoop] = 1f;
				float fadeAlpha = MeerkatFadeDead[MeLoop];
				Color fadeColor = FadeMeerkatMaterial[MeLoop].color;
				fadeColor.a = fadeAlpha;
				FadeMeerkatMaterial[MeLoop].color = fadeColor;
			}
			if (MeerkatDead[MeLoop] && MeerkatRenderer[MeLoop].enabled)
			{
				if (!(MeerkatFadeDead[MeLoop] <= 0f))
				{
					MeerkatFadeDead[MeLoop] = MeerkatFadeDead[MeLoop] - 0.01f;
				}
				float fadeAlpha = MeerkatFadeDead[MeLoop];
				Color fadeColor = FadeMeerkatMaterial[MeLoop].color;
				fadeColor.a = fadeAlpha;
				FadeMeerkatMaterial[MeLoop].color = fadeColor;
				if (!(FadeMeerkatMaterial[MeLoop].color.a > 0f))
				{
					MeerkatActivate();
				}
			}
			if (!MeerkatDead[MeLoop] && !MeerkatDying[MeLoop] && !(MeerkatFadeDead[MeLoop] >= 1f))
			{
				if (!(MeerkatFadeDead[MeLoop] >= 1f))
				{
					MeerkatFadeDead[MeLoop] = MeerkatFadeDead[MeLoop] + 0.05f;
				}
				float fadeAlpha = MeerkatFadeDead[MeLoop];
				Color fadeColor = FadeMeerkatMaterial[MeLoop].color;
				fadeColor.a = fadeAlpha;
				FadeMeerkatMaterial[MeLoop].color = fadeColor;
				if (!(FadeMeerkatMaterial[MeLoop].color.a < 1f))
				{
					MeerkatRenderer[MeLoop].material = MeerkatMaterial;
				}
			}
		}
	}

	/// <summary>
	/// Indexes with MeLoop, which is assigned only in MeerkatUpdate, where it is set to 0. Award
	/// slot 6 is saved to PlayerPrefs at once, the quest count stops at 0, and XpAddValue is 2.
	/// </summary>
	public virtual void MeerkatDie()
	{
		GetAwardsData[6] = GetAwardsData[6] + 1;
		PlayerPrefs.SetInt("AwardsDataAmount6", GetAwardsData[6]);
		MeerkatAnimation[MeLoop].CrossFade("MeerkatDie");
		MeerkatDying[MeLoop] = true;
		if (!MeerkatDieSound.isPlaying)
		{
			MeerkatDieSound.Play();
		}
		MeerkatColObj[MeLoop].active = false;
		if (QuestMeerkatNo > 0)
		{
			QuestMeerkatNo--;
		}
		QuestEndCheck();
		BulletHitSomething = true;
		XpAddValue = 2;
		XpAddon();
	}

	/// <summary>
	/// Does nothing unless MonkeyOn, and the loop covers index 0 only. Resets flags and the fade,
	/// then shows the monkey idling at a spot from MonkeyNewSpawn.
	/// </summary>
	public virtual void MonkeyActivate()
	{
		if (MonkeyOn)
		{
			for (int i = 0; i < 1; i++)
			{
				MonkeyIdle[i] = false;
				MonkeyDying[i] = false;
				MonkeyDead[i] = false;
				MonkeyFadeDead[i] = 1f;
				MonkeyRenderer[i].material = MonkeyMaterial;
				MonkeyAnimation[i].Stop();
				MonkeyObj[i].active = true;
				MonkeyBodyObj[i].active = true;
				MonkeyColObj[i].active = true;
				MonkeyRenderer[i].enabled = true;
				MonkeyAnimation[i].Play("MonkeyIdle");
				MonkeyIdle[i] = true;
				MonkeyNewSpawn();
			}
		}
	}

	/// <summary>
	/// Draws spawn indices 0 to 41 until one is at least 65 units from the player. Position and
	/// rotation are copied from the spawn, with no height lift or random yaw as the meerkat gets.
	/// </summary>
	public virtual void MonkeyNewSpawn()
	{
		MonkeySpawnChoice[0] = UnityEngine.Random.Range(0, 42);
		Monkey[0].position = MonkeySpawns[MonkeySpawnChoice[0]].position;
		Monkey[0].rotation = MonkeySpawns[MonkeySpawnChoice[0]].rotation;
		while (Vector3.Distance(AssassinKillTransform.position, Monkey[0].position) < 65f)
		{
			MonkeySpawnChoice[0] = UnityEngine.Random.Range(0, 42);
			Monkey[0].position = MonkeySpawns[MonkeySpawnChoice[0]].position;
			Monkey[0].rotation = MonkeySpawns[MonkeySpawnChoice[0]].rotation;
		}
	}

	/// <summary>
	/// The monkey has no living behaviour here. After the range check, only the death-to-fade step,
	/// the fade-out ending in MonkeyActivate and the fade-in run.
	/// </summary>
	public virtual void MonkeyUpdate()
	{
		AnimalDistance = Vector3.Distance(Monkey[0].position, AssassinKillTransform.position);
		if (!(AnimalDistance < AnimalActiveDistance) || !MonkeyOn)
		{
			return;
		}
		MoLoop = 0;
		if (!MonkeyDead[MoLoop] && MonkeyDying[MoLoop] && !MonkeyAnimation[MoLoop].isPlaying)
		{
			MonkeyDead[MoLoop] = true;
			MonkeyDying[MoLoop] = false;
			MonkeyRenderer[MoLoop].material = FadeMonkeyMaterial[MoLoop];
			MonkeyFadeDead[MoLoop] = 1f;
			float fadeAlpha = MonkeyFadeDead[MoLoop];
			Color fadeColor = FadeMonkeyMaterial[MoLoop].color;
			fadeColor.a = fadeAlpha;
			FadeMonkeyMaterial[MoLoop].color = fadeColor;
		}
		if (MonkeyDead[MoLoop] && MonkeyRenderer[MoLoop].enabled)
		{
			if (!(MonkeyFadeDead[MoLoop] <= 0f))
			{
				MonkeyFadeDead[MoLoop] = MonkeyFadeDead[MoLoop] - 0.01f;
			}
			float fadeAlpha = MonkeyFadeDead[MoLoop];
			Color fadeColor = FadeMonkeyMaterial[MoLoop].color;
			fadeColor.a = fadeAlpha;
			FadeMonkeyMaterial[MoLoop].color = fadeColor;
			if (!(FadeMonkeyMaterial[MoLoop].color.a > 0f))
			{
				MonkeyActivate();
			}
		}
		// Fade-in rises 0.05 a call and restores MonkeyMaterial once alpha reaches 1.
		if (!MonkeyDead[MoLoop] && !MonkeyDying[MoLoop] && !(MonkeyFadeDead[MoLoop] >= 1f))
		{
			if (!(MonkeyFadeDead[MoLoop] >= 1f))
			{
				MonkeyFadeDead[MoLoop] = MonkeyFadeDead[MoLoop] + 0.05f;
			}
			float fadeAlpha = MonkeyFadeDead[MoLoop];
			Color fadeColor = FadeMonkeyMaterial[MoLoop].color;
			fadeColor.a = fadeAlpha;
			FadeMonkeyMaterial[MoLoop].color = fadeColor;
			if (!(FadeMonkeyMaterial[MoLoop].color.a < 1f))
			{
				MonkeyRenderer[MoLoop].material = MonkeyMaterial;
			}
		}
	}

	/// <summary>
	/// Indexes with MoLoop, which is assigned only in MonkeyUpdate. Award slot 9 is saved at once,
	/// the quest count stops at 0, and XpAddValue is 2.
	/// </summary>
	public virtual void MonkeyDie()
	{
		GetAwardsData[9] = GetAwardsData[9] + 1;
		PlayerPrefs.SetInt("AwardsDataAmount9", GetAwardsData[9]);
		MonkeyAnimation[MoLoop].CrossFade("MonkeyDie");
		MonkeyDying[MoLoop] = true;
		if (!MonkeyDieSound.isPlaying)
		{
			MonkeyDieSound.Play();
		}
		MonkeyColObj[MoLoop].active = false;
		if (QuestMonkeyNo > 0)
		{
			QuestMonkeyNo--;
		}
		QuestEndCheck();
		BulletHitSomething = true;
		XpAddValue = 2;
		XpAddon();
	}

	/// <summary>
	/// Follows the crocodile pattern on index 0 of the elephant arrays, with a single NavMeshAgent,
	/// hoof sound and splash objects. There is no swimming, hurt state or attack animation; instead
	/// the elephant damages the player on contact.
	/// </summary>
	public virtual void ElephantUpdate()
	{
		AnimalDistance = Vector3.Distance(Elephant[0].position, AssassinKillTransform.position);
		if (!(AnimalDistance >= AnimalActiveDistance) && ElephantOn)
		{
			ElLoop = 0;
			if (!ElephantDead[ElLoop] && !ElephantDying[ElLoop] && !(ElephantFadeDead[ElLoop] < 1f))
			{
				if (!(AnimalDistance >= 62f))
				{
					if (HighestVersion)
					{
						ElephantShadowRealObj[ElLoop].SetActiveRecursively(true);
					}
					else
					{
						ElephantShadowObj[ElLoop].active = true;
					}
					if (ElephantShadowRealObj[ElLoop].active)
					{
						ElephantShadowTrans[ElLoop].GetChild(0).gameObject.layer = 14;
					}
				}
				// Same idle/walk toggle as the crocodile: 101 calls of counting, then a 1 in 800
				// chance per call, only while not running.
				if (!ElephantRun[ElLoop])
				{
					if (ElephantIdleCount[ElLoop] > 100)
					{
						rndNo = UnityEngine.Random.Range(0, 800);
						if (rndNo == 75)
						{
							if (ElephantIdle[ElLoop])
							{
								ElephantAnimation[ElLoop].CrossFade("ElephantWalk");
								ElephantIdle[ElLoop] = false;
								ElephantRun[ElLoop] = false;
								ElephantWalk[ElLoop] = true;
								ElephantIdleCount[ElLoop] = 0;
								ElephantNewDest();
								ElephantNavAgent.speed = ElephantWalkSpeed;
								ElephantNavAgent.Resume();
							}
							else
							{
								ElephantAnimation[ElLoop].CrossFade("ElephantIdle");
								ElephantWalk[ElLoop] = false;
								ElephantIdle[ElLoop] = true;
								ElephantIdleCount[ElLoop] = 0;
								ElephantNavAgent.Stop();
							}
						}
					}
					else
					{
						ElephantIdleCount[ElLoop] = ElephantIdleCount[ElLoop] + 1;
					}
				}
				// The flee trigger matches the crocodile's; ElephantAttackDist is redrawn by
				// ElephantMakeRun each time a run starts.
				if (!(AnimalDistance >= ElephantAttackDist[ElLoop]) && !ElephantRun[ElLoop] && (AssassinOverallSpeed >= 1.23f || AnimalDistance >= 4f))
				{
					ElephantMakeRun();
				}
				// Settling back to a walk also stops the hoof sound started by ElephantMakeRun.
				if (!(AnimalDistance <= AnimalSettleDistance) && ElephantRun[ElLoop])
				{
					ElephantAnimation[ElLoop].CrossFade("ElephantWalk");
					ElephantRun[ElLoop] = false;
					ElephantIdle[ElLoop] = false;
					ElephantWalk[ElLoop] = true;
					ElephantHoofSound.Stop();
					ElephantNavAgent.speed = ElephantWalkSpeed;
				}
				// Contact damage repeats every call while within 1 unit, 75 points at a time.
				// Example: HealthBarNo 100 drops to 25, then to -50 clamped to 0 on the next call,
				// killing the player; a 150-pixel gauge goes to 75, then 0.
				if (!(AnimalDistance >= 1f) && AssassinOutofJeep && !AssassinDie)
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
					float healthGaugeWidth = HealthGaugeImage.pixelInset.width - 75;
					Rect healthGaugeInset = HealthGaugeImage.pixelInset;
					healthGaugeInset.width = healthGaugeWidth;
					HealthGaugeImage.pixelInset = healthGaugeInset;
					if (!(HealthGaugeImage.pixelInset.width >= 0f))
					{
						healthGaugeWidth = 0f;
						healthGaugeInset = HealthGaugeImage.pixelInset;
						healthGaugeInset.width = healthGaugeWidth;
						HealthGaugeImage.pixelInset = healthGaugeInset;
					}
					if (HealthBarNo <= 0)
					{
						OurRagdollInstantiator.Die();
						BloodSplashSetup();
						AssassinDie = true;
					}
				}
				if (ElephantWalk[ElLoop] || ElephantRun[ElLoop])
				{
					// Run clip speed is agent speed over 3.5, with no floor unlike the
					// crocodile's. A new destination is picked when under 12 units remain.
					ElephantAnimation[ElLoop]["ElephantRun"].speed = ElephantNavAgent.velocity.magnitude / 3.5f;
					if (!(ElephantNavAgent.remainingDistance >= 12f))
					{
						ElephantNewDest();
					}
					// Probes 10 units down from the elephant. Over water a moving elephant shows
					// the standing splash, a running one also the moving splash, each placed at
					// the hit point plus 0.01. Example: an elephant at y 5 with water 1.2 units
					// below puts the splash at y 3.81. Over other ground both splashes are turned
					// off; a miss leaves them as they were.
					if (Physics.Raycast(Elephant[ElLoop].position, -Vector3.up, out RayHitSomething, 10f))
					{
						if (RayHitSomething.collider.tag == "Water")
						{
							if (!ElephantIdle[ElLoop])
							{
								if (!ElephantWaterSplashStanding.active)
								{
									ElephantWaterSplashStanding.SetActiveRecursively(true);
								}
								if (ElephantRun[ElLoop])
								{
									if (!ElephantWaterSplashMove.active)
									{
										ElephantWaterSplashMove.SetActiveRecursively(true);
									}
									float moveSplashY = Elephant[ElLoop].position.y - RayHitSomething.distance + 0.01f;
									Vector3 moveSplashPosition = ElephantSplashMoveTransform.position;
									moveSplashPosition.y = moveSplashY;
									ElephantSplashMoveTransform.position = moveSplashPosition;
								}
								float standSplashY = Elephant[ElLoop].position.y - RayHitSomething.distance + 0.01f;
								Vector3 standSplashPosition = ElephantSplashStandTransform.position;
								standSplashPosition.y = standSplashY;
								ElephantSplashStandTransform.position = standSplashPosition;
							}
							else
							{
								// An idle elephant in water keeps only the standing splash.
								if (ElephantWaterSplashMove.active)
								{
									ElephantWaterSplashMove.SetActiveRecursively(false);
								}
								if (!ElephantWaterSplashStanding.active)
								{
									ElephantWaterSplashStanding.SetActiveRecursively(true);
								}
								float standSplashY = Elephant[ElLoop].position.y - RayHitSomething.distance + 0.01f;
								Vector3 standSplashPosition = ElephantSplashStandTransform.position;
								standSplashPosition.y = standSplashY;
								ElephantSplashStandTransform.position = standSplashPosition;
							}
						}
						else
						{
							if (ElephantWaterSplashMove.active)
							{
								ElephantWaterSplashMove.SetActiveRecursively(false);
							}
							if (ElephantWaterSplashStanding.active)
							{
								ElephantWaterSplashStanding.SetActiveRecursively(false);
							}
						}
					}
				}
			}
			// Death handling is as for the crocodile, including hiding both shadows, with
			// ElephantActivate as the respawn.
			if (!ElephantDead[ElLoop] && ElephantDying[ElLoop] && !ElephantAnimation[ElLoop].isPlaying)
			{
				ElephantDead[ElLoop] = true;
				ElephantDying[ElLoop] = false;
				ElephantShadowObj[ElLoop].active = false;
				ElephantShadowRealObj[ElLoop].SetActiveRecursively(false);
				ElephantRenderer[ElLoop].material = FadeElephantMaterial[ElLoop];
				ElephantFadeDead[ElLoop] = 1f;
				float fadeAlpha = ElephantFadeDead[ElLoop];
				Color fadeColor = FadeElephantMaterial[ElLoop].color;
				fadeColor.a = fadeAlpha;
				FadeElephantMaterial[ElLoop].color = fadeColor;
			}
			if (ElephantDead[ElLoop] && ElephantRenderer[ElLoop].enabled)
			{
				if (!(ElephantFadeDead[ElLoop] <= 0f))
				{
					ElephantFadeDead[ElLoop] = ElephantFadeDead[ElLoop] - 0.01f;
				}
				float fadeAlpha = ElephantFadeDead[ElLoop];
				Color fadeColor = FadeElephantMaterial[ElLoop].color;
				fadeColor.a = fadeAlpha;
				FadeElephantMaterial[ElLoop].color = fadeColor;
				if (!(FadeElephantMaterial[ElLoop].color.a > 0f))
				{
					ElephantActivate();
				}
			}
			if (!ElephantDead[ElLoop] && !ElephantDying[ElLoop] && !(ElephantFadeDead[ElLoop] >= 1f))
			{
				if (!(ElephantFadeDead[ElLoop] >= 1f))
				{
					ElephantFadeDead[ElLoop] = ElephantFadeDead[ElLoop] + 0.05f;
				}
				float fadeAlpha = ElephantFadeDead[ElLoop];
				Color fadeColor = FadeElephantMaterial[ElLoop].color;
				fadeColor.a = fadeAlpha;
				FadeElephantMaterial[ElLoop].color = fadeColor;
				if (!(FadeElephantMaterial[ElLoop].color.a < 1f))
				{
					ElephantRenderer[ElLoop].material = ElephantMaterial;
				}
			}
		}
		else if (HighestVersion)
		{
			// Out of range, only shadow 0 is hidden.
			ElephantShadowRealObj[0].SetActiveRecursively(false);
		}
		else
		{
			ElephantShadowObj[0].active = false;
		}
	}

	/// <summary>
	/// Plays both sounds whenever they are not already playing, even if the elephant is already
	/// running. The state change happens only from a non-running state: the run animation blends in
	/// over 2 seconds and a new flee radius of 8 to 35 units is drawn.
	/// </summary>
	public virtual void ElephantMakeRun()
	{
		if (!ElephantDieSound.isPlaying)
		{
			ElephantDieSound.Play();
		}
		if (!ElephantHoofSound.isPlaying)
		{
			ElephantHoofSound.Play();
		}
		if (!ElephantRun[0])
		{
			ElephantAnimation[0].CrossFade("ElephantRun", 2f);
			ElephantAttackDist[0] = UnityEngine.Random.Range(8f, 35f);
			ElephantRun[0] = true;
			ElephantIdle[0] = false;
			ElephantWalk[0] = false;
			ElephantNewDest();
			ElephantNavAgent.speed = ElephantRunSpeed;
			ElephantNavAgent.Resume();
		}
	}

	/// <summary>
	/// Draws SafariSpawnTransform indices 0 to SafariSpawnMax - 1 until the point is at least 10
	/// units from the elephant, so at least one point must be that far away for the loop to end.
	/// </summary>
	public virtual void ElephantNewDest()
	{
		ElephantNavDestination = SafariSpawnTransform[UnityEngine.Random.Range(0, SafariSpawnMax)].position;
		while (Vector3.Distance(ElephantNavDestination, Elephant[0].position) < 10f)
		{
			ElephantNavDestination = SafariSpawnTransform[UnityEngine.Random.Range(0, SafariSpawnMax)].position;
		}
		ElephantNavAgent.destination = ElephantNavDestination;
	}

	/// <summary>
	/// Uses the same point pool, redrawing until the point is at least 65 units from the player.
	/// Only the position is set; the rotation is kept.
	/// </summary>
	public virtual void ElephantNewSpawn()
	{
		Elephant[0].position = SafariSpawnTransform[UnityEngine.Random.Range(0, SafariSpawnMax)].position;
		while (Vector3.Distance(AssassinKillTransform.position, Elephant[0].position) < 65f)
		{
			Elephant[0].position = SafariSpawnTransform[UnityEngine.Random.Range(0, SafariSpawnMax)].position;
		}
	}
}
