/*
 * Sets up a level for this partial MonoBehaviour. SceneSetUp picks one standing shack and one
 * standing supply tent out of 11 each, collapses the rest, and places seven gas-can and gun-clip
 * pickups on free spawn points. Start runs per-session setup: quality, screen scaling, camera
 * alignment, and awards and XP read from PlayerPrefs, then it calls VersionUpdate and VarInit;
 * GameRestart repeats only VarInit. GameEquipItems reads equipment flags from PlayerPrefs and
 * shows or hides the horse, bike, jeep and spear. It places the bike using the ShackActiveNo index
 * that SceneSetUp sets.
 */
using UnityEngine;
using Boo.Lang.Runtime;

public partial class AssassinMainLoopBackUp : MonoBehaviour
{
	/// <summary>
	/// Rebuilds the randomized layout on each call: all structures collapsed, one shack and one
	/// tent restored, and every pickup slot cleared before new ones are drawn.
	/// </summary>
	public virtual void SceneSetUp()
	{
		if((ArcadePlay))
		{
			this.GasCanPickUpsOn = true;
		}
		// Activates the whole shack and tent hierarchies, so every child starts active before the
		// loops below switch each index to its intact or collapsed variant.
		this.ShackAllObj.SetActiveRecursively(true);
		this.SupplyTentAllObj.SetActiveRecursively(true);
		this.iLoop = 0;
		while((this.iLoop < 11))
		{
			this.ShackObj[this.iLoop].active = false;
			this.ShackBarrelColObj[this.iLoop].active = false;
			this.ShackBaseColObj[this.iLoop].active = false;
			this.ShackBoxesColObj[this.iLoop].active = false;
			this.ShackMainColObj[this.iLoop].active = false;
			this.ShackPolLeftColObj[this.iLoop].active = false;
			this.ShackPolRightColObj[this.iLoop].active = false;
			this.ShackCollapseObj[this.iLoop].active = true;
			this.ShackCollapseColObj[this.iLoop].active = true;
			this.iLoop++;
		}
		// The integer Random.Range excludes its upper bound, so the index is 0 to 10, which
		// matches the 11 entries of each shack array.
		this.rndIntNo = UnityEngine.Random.Range(0, 11);
		// Kept so GameEquipItems can use the bike spawn point paired with the standing shack.
		this.ShackActiveNo = this.rndIntNo;
		this.ShackObj[this.rndIntNo].active = true;
		this.ShackBarrelColObj[this.rndIntNo].active = true;
		this.ShackBaseColObj[this.rndIntNo].active = true;
		this.ShackBoxesColObj[this.rndIntNo].active = true;
		this.ShackMainColObj[this.rndIntNo].active = true;
		this.ShackPolLeftColObj[this.rndIntNo].active = true;
		this.ShackPolRightColObj[this.rndIntNo].active = true;
		this.ShackCollapseObj[this.rndIntNo].active = false;
		this.ShackCollapseColObj[this.rndIntNo].active = false;
		this.iLoop = 0;
		while((this.iLoop < 11))
		{
			this.SupplyTentObj[this.iLoop].active = false;
			this.SupplyTentLayer1Obj[this.iLoop].active = false;
			this.SupplyTentLayer2Obj[this.iLoop].active = false;
			this.SupplyTentRightColObj[this.iLoop].active = false;
			this.SupplyTentLeftColObj[this.iLoop].active = false;
			this.SupplyTentCollapseObj[this.iLoop].active = true;
			this.SupplyCollapseRightColObj[this.iLoop].active = true;
			this.SupplyCollapseLeftColObj[this.iLoop].active = true;
			this.iLoop++;
		}
		this.rndIntNo = UnityEngine.Random.Range(0, 11);
		this.SupplyTentActiveNo = this.rndIntNo;
		this.SupplyTentObj[this.rndIntNo].active = true;
		this.SupplyTentLayer1Obj[this.rndIntNo].active = true;
		this.SupplyTentLayer2Obj[this.rndIntNo].active = true;
		this.SupplyTentRightColObj[this.rndIntNo].active = true;
		this.SupplyTentLeftColObj[this.rndIntNo].active = true;
		this.SupplyTentCollapseObj[this.rndIntNo].active = false;
		this.SupplyCollapseRightColObj[this.rndIntNo].active = false;
		this.SupplyCollapseLeftColObj[this.rndIntNo].active = false;
		this.iLoop = 0;
		// Hides all 55 shack-area pickup objects and marks each spawn point as free for the draws
		// below.
		while((this.iLoop < 55))
		{
			this.ShackCollapseGasCanObj[this.iLoop].active = false;
			this.ShackCollapseGunClipObj[this.iLoop].active = false;
			this.ShackPickUpPoUsed[this.iLoop] = false;
			this.iLoop++;
		}
		this.iLoop = 0;
		// The same reset for the 77 tent-area spawn points.
		while((this.iLoop < 77))
		{
			this.SupplyTentGasCanObj[this.iLoop].active = false;
			this.SupplyTentGunClipObj[this.iLoop].active = false;
			this.TentPickUpPoUsed[this.iLoop] = false;
			this.iLoop++;
		}
		this.iLoop = 0;
		while((this.iLoop < 44))
		{
			this.ShackQuestPlaceObj[this.iLoop].active = false;
			this.SupplyTentQuestPlaceObj[this.iLoop].active = false;
			this.iLoop++;
		}
		this.iLoop = 0;
		// Places seven pickup pairs. Each pair's gas can and gun clip go to the same kind of
		// structure, and their chosen slot numbers are recorded for later use.
		while((this.iLoop < 7))
		{
			this.PickUpGasCanActive[this.iLoop] = true;
			this.PickUpGunClipActive[this.iLoop] = true;
			this.PickUpGasCanIsTent[this.iLoop] = false;
			this.PickUpGunClipIsTent[this.iLoop] = false;
			// A draw of 0 to 10 below 5 sends the pair to tents (5 in 11 cases); 5 to 10 sends it
			// to the shacks.
			this.rndIntNo = UnityEngine.Random.Range(0, 11);
			if((this.rndIntNo < 5))
			{
				this.PickUpGasCanIsTent[this.iLoop] = true;
				this.PickUpGunClipIsTent[this.iLoop] = true;
				if((this.GasCanPickUpsOn))
				{
					// Rejection sampling: redraws until it hits an unused tent slot. At most 14 of
					// the 77 slots can be taken by seven pairs, so a free slot always remains.
					this.rndIntNo = UnityEngine.Random.Range(0, 77);
					while(this.TentPickUpPoUsed[this.rndIntNo])
					{
						this.rndIntNo = UnityEngine.Random.Range(0, 77);
					}
					this.SupplyTentGasCanObj[this.rndIntNo].active = true;
					this.TentPickUpPoUsed[this.rndIntNo] = true;
					this.PickUpGasCanActiveNo[this.iLoop] = this.rndIntNo;
					// Moves this pair's gas-can transform onto the chosen spawn point, so the
					// pickup sits where the visible object was turned on.
					this.GasCanTrans[this.iLoop].position = this.SupplyTentGasCanTrans[this.rndIntNo].position;
				}
				// The gun clip is placed even when gas-can pickups are off, so each pair always
				// gets a clip.
				this.rndIntNo = UnityEngine.Random.Range(0, 77);
				while(this.TentPickUpPoUsed[this.rndIntNo])
				{
					this.rndIntNo = UnityEngine.Random.Range(0, 77);
				}
				this.SupplyTentGunClipObj[this.rndIntNo].active = true;
				this.TentPickUpPoUsed[this.rndIntNo] = true;
				this.PickUpGunClipActiveNo[this.iLoop] = this.rndIntNo;
				this.GunClipTrans[this.iLoop].position = this.SupplyTentGunClipTrans[this.rndIntNo].position;
			}
			else
			{
				this.PickUpGasCanIsTent[this.iLoop] = false;
				this.PickUpGunClipIsTent[this.iLoop] = false;
				if((this.GasCanPickUpsOn))
				{
					// Shack slots use the same retry loop. Seven pairs use at most 14 of the 55,
					// so the loop ends.
					this.rndIntNo = UnityEngine.Random.Range(0, 55);
					while(this.ShackPickUpPoUsed[this.rndIntNo])
					{
						this.rndIntNo = UnityEngine.Random.Range(0, 55);
					}
					this.ShackCollapseGasCanObj[this.rndIntNo].active = true;
					this.ShackPickUpPoUsed[this.rndIntNo] = true;
					this.PickUpGasCanActiveNo[this.iLoop] = this.rndIntNo;
					this.GasCanTrans[this.iLoop].position = this.ShackCollapseGasCanTrans[this.rndIntNo].position;
				}
				this.rndIntNo = UnityEngine.Random.Range(0, 55);
				while(this.ShackPickUpPoUsed[this.rndIntNo])
				{
					this.rndIntNo = UnityEngine.Random.Range(0, 55);
				}
				this.ShackCollapseGunClipObj[this.rndIntNo].active = true;
				this.ShackPickUpPoUsed[this.rndIntNo] = true;
				this.PickUpGunClipActiveNo[this.iLoop] = this.rndIntNo;
				this.GunClipTrans[this.iLoop].position = this.ShackCollapseGunClipTrans[this.rndIntNo].position;
			}
			this.iLoop++;
		}
		this.JeepRifle.Play("RifleInJeep");
		this.rndIntNo = UnityEngine.Random.Range(0, 16);
		this.AssassinShadowTransform.GetChild(0).gameObject.layer = 8;
		{
			// Starts the horizontal look angle at the assassin's current yaw and resets the
			// vertical angle to level.
			Vector3 assassinAngles = this.AssassinTransform.eulerAngles;
			this.angleH = assassinAngles.y;
		}
		this.angleV = 0;
		this.AssassinKillTransform = this.AssassinTransform;
		this.AssassinMotionEnable();
		this.AssassinMotionUnPause();
		this.SnowObj.active = false;
		this.CameraShakeIntensity = 0.015f;
		// Puts the camera two units above the assassin. pos and smoothPlayerPos get the same
		// height, so smoothing starts without a vertical jump.
		float cameraY = this.AssassinTransform.position.y + 2;
		{
			Vector3 cameraPos = this.CameraTransform.position;
			cameraPos.y = cameraY;
			this.CameraTransform.position = cameraPos;
		};
		this.pos.y = this.AssassinTransform.position.y + 2;
		this.smoothPlayerPos.y = this.AssassinTransform.position.y + 2;
	}
	
	/// <summary>
	/// Loads 17 award counters from keys AwardsDataAmount0 through AwardsDataAmount16.
	/// PlayerPrefs.GetInt returns 0 for a missing key, so unsaved awards read as zero.
	/// </summary>
	public virtual void OfflineAwards()
	{
		this.GetAwardsData[0] = 0;
		this.GetAwardsData[0] = PlayerPrefs.GetInt("AwardsDataAmount0");
		this.GetAwardsData[1] = 0;
		this.GetAwardsData[1] = PlayerPrefs.GetInt("AwardsDataAmount1");
		this.GetAwardsData[2] = 0;
		this.GetAwardsData[2] = PlayerPrefs.GetInt("AwardsDataAmount2");
		this.GetAwardsData[3] = 0;
		this.GetAwardsData[3] = PlayerPrefs.GetInt("AwardsDataAmount3");
		this.GetAwardsData[4] = 0;
		this.GetAwardsData[4] = PlayerPrefs.GetInt("AwardsDataAmount4");
		this.GetAwardsData[5] = 0;
		this.GetAwardsData[5] = PlayerPrefs.GetInt("AwardsDataAmount5");
		this.GetAwardsData[6] = 0;
		this.GetAwardsData[6] = PlayerPrefs.GetInt("AwardsDataAmount6");
		this.GetAwardsData[7] = 0;
		this.GetAwardsData[7] = PlayerPrefs.GetInt("AwardsDataAmount7");
		this.GetAwardsData[8] = 0;
		this.GetAwardsData[8] = PlayerPrefs.GetInt("AwardsDataAmount8");
		this.GetAwardsData[9] = 0;
		this.GetAwardsData[9] = PlayerPrefs.GetInt("AwardsDataAmount9");
		this.GetAwardsData[10] = 0;
		this.GetAwardsData[10] = PlayerPrefs.GetInt("AwardsDataAmount10");
		this.GetAwardsData[11] = 0;
		this.GetAwardsData[11] = PlayerPrefs.GetInt("AwardsDataAmount11");
		this.GetAwardsData[12] = 0;
		this.GetAwardsData[12] = PlayerPrefs.GetInt("AwardsDataAmount12");
		this.GetAwardsData[13] = 0;
		this.GetAwardsData[13] = PlayerPrefs.GetInt("AwardsDataAmount13");
		this.GetAwardsData[14] = 0;
		this.GetAwardsData[14] = PlayerPrefs.GetInt("AwardsDataAmount14");
		this.GetAwardsData[15] = 0;
		this.GetAwardsData[15] = PlayerPrefs.GetInt("AwardsDataAmount15");
		this.GetAwardsData[16] = 0;
		this.GetAwardsData[16] = PlayerPrefs.GetInt("AwardsDataAmount16");
	}
	
	/// <summary>
	/// Per-session setup. Everything here runs before VarInit, which also runs on every restart.
	/// </summary>
	public virtual void Start()
	{
		this.ControlsCanHaveGyro = false;
		if(!(this.IpadVersion) && !(this.IphoneVersion) && !(this.AndroidVersion))
		{
			this.HighestVersion = true;
		}
		if((this.AndroidVersion))
		{
			QualitySettings.SetQualityLevel(2, false);
			this.HighestVersion = false;
		}
		// Quality level 2 and HighestVersion false are applied on every platform, after the checks
		// above.
		QualitySettings.SetQualityLevel(2, false);
		this.HighestVersion = false;
		int iLoop;
		if((this.HighestVersion))
		{
			this.MammothShadowRealObj[0].active = true;
			this.MegalocerosShadowRealObj[0].active = true;
			this.SabertoothShadowRealObj[0].active = true;
			this.WoolyRhinoShadowRealObj[0].active = true;
			this.TRexShadowRealObj[0].active = true;
			iLoop = 0;
			while((iLoop < 3))
			{
				this.RaptorShadowRealObj[iLoop].active = true;
				iLoop++;
			}
			this.TriceratopsShadowRealObj[0].active = true;
			this.PterdactylShadowRealObj[0].active = true;
			this.DilophosaurusShadowRealObj[0].active = true;
			this.ParasaurolohusShadowRealObj[0].active = true;
			this.ElephantShadowRealObj[0].active = true;
			this.RhinoShadowRealObj[0].active = true;
			this.GiraffeShadowRealObj[0].active = true;
			this.LionessShadowRealObj[0].active = true;
			this.ReedBuckShadowRealObj[0].active = true;
			this.ZebraShadowRealObj[0].active = true;
			this.WildeBeastShadowRealObj[0].active = true;
		}
		// Fixed step length from the target frame rate; for example, a frameRate of 30 gives about
		// 0.0333 seconds.
		this.deltaTime = 1f / this.frameRate;
		this.oldTime = Time.realtimeSinceStartup;
		// Builds the rotation that looks along ForwardVector, then inverts it. Applying
		// alignCorrection therefore turns ForwardVector back to the world forward axis.
		this.alignCorrection = new Quaternion();
		this.alignCorrection.SetLookRotation(this.ForwardVector, Vector3.up);
		this.alignCorrection = Quaternion.Inverse(this.alignCorrection);
		this.smoothPlayerPos = this.player.position;
		this.TimeSinceLastPlay = Time.time;
		this.OurScreenHeight = Screen.height;
		this.OurScreenWidth = Screen.width;
		// Scale factors against a 480 by 320 base layout; for example, a 960 by 640 screen gives 2
		// on both axes.
		this.TScreenY = this.OurScreenHeight;
		this.TScreenY /= 320;
		this.TScreenX = this.OurScreenWidth;
		this.TScreenX /= 480;
		if((this.IpadVersion || (this.OurScreenWidth == 1024)))
		{
			this.TouchDist = 250;
		}
		// Checked after the iPad test, so a build that matches both conditions ends with a
		// TouchDist of 175.
		if((this.IphoneVersion || (this.OurScreenWidth == 480)))
		{
			this.TouchDist = 175;
		}
		this.OurMenuScriptObj = GameObject.Find("AssasinMenuMainLoop");
		this.OfflineAwards();
		// The saved XP value is both the gauge's pixel width and its label; for example, 40 gives
		// a 40-pixel bar and the text "40%".
		this.XPBarNo = PlayerPrefs.GetInt("XPBarNoAmount");
		{
			var gaugeInset = this.XPGaugeImage.pixelInset;
			gaugeInset.width = this.XPBarNo;
			this.XPGaugeImage.pixelInset = gaugeInset;
		}
		this.XPTextImage.text = RuntimeServices.op_Addition((this.XPBarNo).ToString("f0"), "%");
		this.VersionUpdate();
		this.VarInit();
	}
	
	/// <summary>
	/// Runs only VarInit, not SceneSetUp or the one-time settings from Start.
	/// </summary>
	public virtual void GameRestart()
	{
		this.VarInit();
	}
	
	/// <summary>
	/// Sets EquipmentChecked and turns stored equipment flags into active or inactive vehicles and
	/// items. Any stored value above zero counts as owned.
	/// </summary>
	public virtual void GameEquipItems()
	{
		this.EquipmentChecked = true;
		this.EquipmentPrefAmount = 0;
		this.EquipmentPrefAmount = PlayerPrefs.GetInt("BikeOnAmount");
		this.BikeOn = false;
		if((this.EquipmentPrefAmount > 0))
		{
			this.BikeOn = true;
		}
		this.EquipmentPrefAmount = 0;
		this.EquipmentPrefAmount = PlayerPrefs.GetInt("JeepOnAmount");
		this.JeepOn = false;
		if((this.EquipmentPrefAmount > 0))
		{
			this.JeepOn = true;
		}
		this.JeepOn = true;
		// Arcade mode overrides the stored flags: it turns the bike off even if owned and switches
		// every creature type on.
		if((this.ArcadePlay))
		{
			this.GasCanPickUpsOn = true;
			this.BikeOn = false;
			this.OctopusOn = true;
			this.ScarabsOn = true;
			this.ReedBuckOn = true;
			this.ElephantOn = true;
			this.RhinoOn = true;
			this.GiraffeOn = true;
			this.LionOn = true;
			this.WildeBeastOn = true;
			this.ZebraOn = true;
			this.PterdactylOn = true;
			this.TRexOn = true;
			this.RaptorOn = true;
			this.TriceratopsOn = true;
			this.SpinoOn = true;
			this.DilophosaurusOn = true;
			this.ParasaurolohusOn = true;
			this.MammothOn = true;
			this.SabertoothOn = true;
			this.WoolyRhinoOn = true;
			this.MegalocerosOn = true;
		}
		// HorseOn is not set in this method, so it keeps whatever value it had before the call.
		if((this.HorseOn))
		{
			this.AssassinCanMountHorse = true;
			this.HorseIdle = true;
			this.HorseObj.SetActiveRecursively(true);
			this.HorseAnimation.CrossFade("HorseIdle");
			this.HorseShadowTrans.GetChild(0).gameObject.layer = 8;
		}
		else
		{
			this.HorseObj.SetActiveRecursively(false);
			this.AssassinCanMountHorse = false;
		}
		if((this.BikeOn))
		{
			this.BikeObj.SetActiveRecursively(true);
			this.BikeOnObj.active = false;
			this.OurJBike.OverideAccelNow = false;
			this.BikeAnimation.CrossFade("BikeGround");
			// Kinematic, so physics does not move the parked bike. The physics wheels are hidden
			// and the animated wheels are shown.
			this.BikeRideRigidBody.isKinematic = true;
			this.BikeRideWheelsObj.SetActiveRecursively(false);
			this.BikeAniFrontWheelObj.active = true;
			this.BikeAniBackWheelObj.active = true;
			this.BikeEnterCounterObj.SetActiveRecursively(false);
			this.BikeRideWaterSplashMove.SetActiveRecursively(false);
			this.BikeRideWaterSplashStanding.SetActiveRecursively(false);
			this.BikeRideShadowTrans.GetChild(0).gameObject.layer = 8;
			// Places both the parked bike and its ride copy at the spawn point indexed by
			// ShackActiveNo, so SceneSetUp must have set that index first.
			this.BikeTransform.position = this.BikeSpawnTransform[this.ShackActiveNo].position;
			this.BikeTransform.rotation = this.BikeSpawnTransform[this.ShackActiveNo].rotation;
			this.BikeRideTransform.position = this.BikeSpawnTransform[this.ShackActiveNo].position;
			// Raises the ride copy by a fixed offset above the spawn point's height.
			float rideY = this.BikeRideTransform.position.y + 0.513167F;
			{
				Vector3 ridePos = this.BikeRideTransform.position;
				ridePos.y = rideY;
				this.BikeRideTransform.position = ridePos;
			};
			this.BikeRideTransform.rotation = this.BikeSpawnTransform[this.ShackActiveNo].rotation;
			this.BikeRideRigidBody.isKinematic = true;
			this.BikeAniFrontWheelObj.active = true;
			this.BikeAniBackWheelObj.active = true;
			this.BikeReversing = false;
			this.BikeRideWheelsObj.SetActiveRecursively(false);
			this.BikeRideRealShadow.SetActiveRecursively(true);
			this.BikeOnObj.active = false;
		}
		else
		{
			this.BikeAllObj.SetActiveRecursively(false);
		}
		// JeepOn is set true just above, so this branch runs on every call.
		if((this.JeepOn))
		{
			this.AssassinOutofJeep = true;
			this.JeepOnObj.active = false;
			this.JeepObj.SetActiveRecursively(true);
			this.JeepOnObj.active = false;
			this.JeepSmokeObj.active = false;
			this.JeepEngineSound.volume = 0.6F;
			this.JeepTyreLeftMark.active = false;
			this.JeepTyreRightMark.active = false;
			this.JeepEnterCounterObj.SetActiveRecursively(false);
			// Wakes the jeep's rigidbody so it takes part in the physics simulation right away.
			this.JeepRigidBody.WakeUp();
			this.JeepWaterSplashMove.SetActiveRecursively(false);
			this.JeepWaterSplashStanding.SetActiveRecursively(false);
		}
		else
		{
			// AssassinOutofJeep is set true in both branches, so every equip pass starts with the
			// assassin on foot.
			this.AssassinOutofJeep = true;
			this.JeepObj.SetActiveRecursively(false);
		}
		if((this.SpearOn))
		{
			this.SpearObj.active = true;
		}
		else
		{
			this.SpearObj.active = false;
		}
	}
}
