/*
 * Runs the quest scroll and the map scroll, using state fields shared across the partial class.
 * QuestScriptureSetup picks a random unlocked animal and one of three tiers. It then sets the
 * quest text, the XP reward and how many of that animal must be killed, and leaves the kill count
 * at zero. SetUpQuestOpen and SetUpQuestClose only set flags, place the scroll and play sounds.
 * ScrollQuestUpdate, called per frame, then raises, animates, reveals or lowers the scroll step by
 * step. ScrollMapUpdate does the same per-frame work for the map: it fades the map in, places
 * markers for the player, jeep and quest animals, and on close hands control back to the jeep or
 * rifle.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

public partial class SafariIslandMainLoop : MonoBehaviour
{
	/// <summary>
	/// Starts a new quest. Every per-animal target is reset first so that only the picked animal's
	/// target is non-zero afterwards, which lets the total computed below equal that target. Both
	/// the animal index and the tier come from Unity's integer Random.Range, whose upper bound is
	/// exclusive.
	/// </summary>
	public virtual void QuestScriptureSetup(){
		QuestCrocodileNo = 0;
		QuestLionessNo = 0;
		QuestElephantNo = 0;
		QuestLionNo = 0;
		QuestGiraffeNo = 0;
		QuestZebraNo = 0;
		QuestWildeBeestNo = 0;
		QuestReedBuckNo = 0;
		QuestRhinoNo = 0;
		QuestScarabsNo = 0;
		QuestMeerkatNo = 0;
		QuestMonkeyNo = 0;
		
		// Draws indices 0 to 11 until one has a false QuestAnimalLocked entry, so a locked animal
		// is never offered; the loop ends only when such an index is drawn.
		while (true)
		{
			QuestChosenNo = UnityEngine.Random.Range(0, 12);
			
			if (!QuestAnimalLocked[QuestChosenNo])
			{
				break;
			}
		}
		
		
		
//	=========		ReedBuck		 ===========//		
		if (QuestChosenNo == 0)
		{			
			// The tier, 1, 2 or 3, selects the scroll text, the XP label and the kill target. Each
			// animal block below repeats this pattern and differs only in its fields and target
			// numbers.
			QuestAmNo = UnityEngine.Random.Range(1, 4);
			
			if (QuestAmNo == 1){
				Quest1_1Text.text = QuestReedBuck_1TextStr;
				// "f0" formats the XP value with no decimal places, so 150 shows as "150 XP".
				QuestStoryXPText.text = QuestReedBuck_1XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 2){
				Quest1_1Text.text = QuestReedBuck_2TextStr;
				QuestStoryXPText.text = QuestReedBuck_2XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 3){
				Quest1_1Text.text = QuestReedBuck_3TextStr;
				QuestStoryXPText.text = QuestReedBuck_3XPValue.ToString("f0") + " XP";
			}
			
			// The tier also sets how many ReedBuck must be killed: 1, 3 or 5. QuestXpValueNo keeps
			// the reward equal to the XP shown on the scroll.
			if (QuestAmNo == 1){
				QuestReedBuckNo = 1;
				QuestXpValueNo = QuestReedBuck_1XPValue;
			}
			
			if (QuestAmNo == 2){
				QuestReedBuckNo = 3;
				QuestXpValueNo = QuestReedBuck_2XPValue;
			}
			
			if (QuestAmNo == 3){
				QuestReedBuckNo = 5;
				QuestXpValueNo = QuestReedBuck_3XPValue;
			}
		}
		
		
//	=========		Lioness		 ===========//		
		
		if (QuestChosenNo == 1)
		{			
			QuestAmNo = UnityEngine.Random.Range(1, 4);
			
			if (QuestAmNo == 1){
				Quest1_1Text.text = QuestLioness_1TextStr;
				QuestStoryXPText.text = QuestLioness_1XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 2){
				Quest1_1Text.text = QuestLioness_2TextStr;
				QuestStoryXPText.text = QuestLioness_2XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 3){
				Quest1_1Text.text = QuestLioness_3TextStr;
				QuestStoryXPText.text = QuestLioness_3XPValue.ToString("f0") + " XP";
			}
			
			if (QuestAmNo == 1){
				QuestLionessNo = 1;
				QuestXpValueNo = QuestLioness_1XPValue;
			}
			
			if (QuestAmNo == 2){
				QuestLionessNo = 3;
				QuestXpValueNo = QuestLioness_2XPValue;
			}
			
			if (QuestAmNo == 3){
				QuestLionessNo = 5;
				QuestXpValueNo = QuestLioness_3XPValue;
			}
		}
		
		
//	=========		WildeBeast		 ===========//		
		
		if (QuestChosenNo == 2)
		{			
			QuestAmNo = UnityEngine.Random.Range(1, 4);
			
			if (QuestAmNo == 1){
				Quest1_1Text.text = QuestWildeBeast_1TextStr;
				QuestStoryXPText.text = QuestWildeBeast_1XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 2){
				Quest1_1Text.text = QuestWildeBeast_2TextStr;
				QuestStoryXPText.text = QuestWildeBeast_2XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 3){
				Quest1_1Text.text = QuestWildeBeast_3TextStr;
				QuestStoryXPText.text = QuestWildeBeast_3XPValue.ToString("f0") + " XP";
			}
			
			if (QuestAmNo == 1){
				QuestWildeBeestNo = 1;
				QuestXpValueNo = QuestWildeBeast_1XPValue;
			}
			
			if (QuestAmNo == 2){
				QuestWildeBeestNo = 3;
				QuestXpValueNo = QuestWildeBeast_2XPValue;
			}
			
			if (QuestAmNo == 3){
				// Wildebeest targets are 1, 3 and 6. The count field is spelled QuestWildeBeestNo,
				// while the text and XP fields use WildeBeast.
				QuestWildeBeestNo = 6;
				QuestXpValueNo = QuestWildeBeast_3XPValue;
			}
		}
		
		
//	=========		Giraffe		 ===========//		
		
		if (QuestChosenNo == 3)
		{			
			QuestAmNo = UnityEngine.Random.Range(1, 4);
			
			if (QuestAmNo == 1){
				Quest1_1Text.text = QuestGiraffe_1TextStr;
				QuestStoryXPText.text = QuestGiraffe_1XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 2){
				Quest1_1Text.text = QuestGiraffe_2TextStr;
				QuestStoryXPText.text = QuestGiraffe_2XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 3){
				Quest1_1Text.text = QuestGiraffe_3TextStr;
				QuestStoryXPText.text = QuestGiraffe_3XPValue.ToString("f0") + " XP";
			}
			
			if (QuestAmNo == 1){
				QuestGiraffeNo = 1;
				QuestXpValueNo = QuestGiraffe_1XPValue;
			}
			
			if (QuestAmNo == 2){
				QuestGiraffeNo = 3;
				QuestXpValueNo = QuestGiraffe_2XPValue;
			}
			
			if (QuestAmNo == 3){
				QuestGiraffeNo = 5;
				QuestXpValueNo = QuestGiraffe_3XPValue;
			}
		}
		
		
//	=========		Rhino		 ===========//		
		
		if (QuestChosenNo == 4)
		{			
			QuestAmNo = UnityEngine.Random.Range(1, 4);
			
			if (QuestAmNo == 1){
				Quest1_1Text.text = QuestRhino_1TextStr;
				QuestStoryXPText.text = QuestRhino_1XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 2){
				Quest1_1Text.text = QuestRhino_2TextStr;
				QuestStoryXPText.text = QuestRhino_2XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 3){
				Quest1_1Text.text = QuestRhino_3TextStr;
				QuestStoryXPText.text = QuestRhino_3XPValue.ToString("f0") + " XP";
			}
			
			if (QuestAmNo == 1){
				// Rhino needs at least 2 kills even at tier 1, then 3 or 6.
				QuestRhinoNo = 2;
				QuestXpValueNo = QuestRhino_1XPValue;
			}
			
			if (QuestAmNo == 2){
				QuestRhinoNo = 3;
				QuestXpValueNo = QuestRhino_2XPValue;
			}
			
			if (QuestAmNo == 3){
				QuestRhinoNo = 6;
				QuestXpValueNo = QuestRhino_3XPValue;
			}
		}
		
		
//	=========		Scarabs		 ===========//		
		
		if (QuestChosenNo == 5)
		{			
			QuestAmNo = UnityEngine.Random.Range(1, 4);
			
			if (QuestAmNo == 1){
				Quest1_1Text.text = QuestScarabs_1TextStr;
				QuestStoryXPText.text = QuestScarabs_1XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 2){
				Quest1_1Text.text = QuestScarabs_2TextStr;
				QuestStoryXPText.text = QuestScarabs_2XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 3){
				Quest1_1Text.text = QuestScarabs_3TextStr;
				QuestStoryXPText.text = QuestScarabs_3XPValue.ToString("f0") + " XP";
			}
			
			if (QuestAmNo == 1){
				// Scarabs use much larger targets than the other animals: 8, 15 or 25.
				QuestScarabsNo = 8;
				QuestXpValueNo = QuestScarabs_1XPValue;
			}
			
			if (QuestAmNo == 2){
				QuestScarabsNo = 15;
				QuestXpValueNo = QuestScarabs_2XPValue;
			}
			
			if (QuestAmNo == 3){
				QuestScarabsNo = 25;
				QuestXpValueNo = QuestScarabs_3XPValue;
			}
		}
		
		
//	=========		Meerkat		 ===========//		
		
		if (QuestChosenNo == 6)
		{			
			QuestAmNo = UnityEngine.Random.Range(1, 4);
			
			if (QuestAmNo == 1){
				Quest1_1Text.text = QuestMeerkat_1TextStr;
				QuestStoryXPText.text = QuestMeerkat_1XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 2){
				Quest1_1Text.text = QuestMeerkat_2TextStr;
				QuestStoryXPText.text = QuestMeerkat_2XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 3){
				Quest1_1Text.text = QuestMeerkat_3TextStr;
				QuestStoryXPText.text = QuestMeerkat_3XPValue.ToString("f0") + " XP";
			}
			
			if (QuestAmNo == 1){
				QuestMeerkatNo = 1;
				QuestXpValueNo = QuestMeerkat_1XPValue;
			}
			
			if (QuestAmNo == 2){
				// Meerkat targets are 1, 2 and 4.
				QuestMeerkatNo = 2;
				QuestXpValueNo = QuestMeerkat_2XPValue;
			}
			
			if (QuestAmNo == 3){
				QuestMeerkatNo = 4;
				QuestXpValueNo = QuestMeerkat_3XPValue;
			}
		}
		
		
//	=========		Lion		 ===========//		
		
		if (QuestChosenNo == 7)
		{			
			QuestAmNo = UnityEngine.Random.Range(1, 4);
			
			if (QuestAmNo == 1){
				Quest1_1Text.text = QuestLion_1TextStr;
				QuestStoryXPText.text = QuestLion_1XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 2){
				Quest1_1Text.text = QuestLion_2TextStr;
				QuestStoryXPText.text = QuestLion_2XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 3){
				Quest1_1Text.text = QuestLion_3TextStr;
				QuestStoryXPText.text = QuestLion_3XPValue.ToString("f0") + " XP";
			}
			
			if (QuestAmNo == 1){
				QuestLionNo = 1;
				QuestXpValueNo = QuestLion_1XPValue;
			}
			
			if (QuestAmNo == 2){
				QuestLionNo = 3;
				QuestXpValueNo = QuestLion_2XPValue;
			}
			
			if (QuestAmNo == 3){
				QuestLionNo = 5;
				QuestXpValueNo = QuestLion_3XPValue;
			}
		}
		
		
//	=========		Zebra		 ===========//		
		
		if (QuestChosenNo == 8)
		{			
			QuestAmNo = UnityEngine.Random.Range(1, 4);
			
			if (QuestAmNo == 1){
				Quest1_1Text.text = QuestZebra_1TextStr;
				QuestStoryXPText.text = QuestZebra_1XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 2){
				Quest1_1Text.text = QuestZebra_2TextStr;
				QuestStoryXPText.text = QuestZebra_2XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 3){
				Quest1_1Text.text = QuestZebra_3TextStr;
				QuestStoryXPText.text = QuestZebra_3XPValue.ToString("f0") + " XP";
			}
			
			if (QuestAmNo == 1){
				QuestZebraNo = 1;
				QuestXpValueNo = QuestZebra_1XPValue;
			}
			
			if (QuestAmNo == 2){
				QuestZebraNo = 5;
				QuestXpValueNo = QuestZebra_2XPValue;
			}
			
			if (QuestAmNo == 3){
				QuestZebraNo = 7;
				QuestXpValueNo = QuestZebra_3XPValue;
			}
		}

//	=========		Monkey		 ===========//		
		
		if (QuestChosenNo == 9)
		{			
			QuestAmNo = UnityEngine.Random.Range(1, 4);
			
			if (QuestAmNo == 1){
				Quest1_1Text.text = QuestMonkey_1TextStr;
				QuestStoryXPText.text = QuestMonkey_1XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 2){
				Quest1_1Text.text = QuestMonkey_2TextStr;
				QuestStoryXPText.text = QuestMonkey_2XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 3){
				Quest1_1Text.text = QuestMonkey_3TextStr;
				QuestStoryXPText.text = QuestMonkey_3XPValue.ToString("f0") + " XP";
			}
			
			if (QuestAmNo == 1){
				QuestMonkeyNo = 1;
				QuestXpValueNo = QuestMonkey_1XPValue;
			}
			
			if (QuestAmNo == 2){
				QuestMonkeyNo = 4;
				QuestXpValueNo = QuestMonkey_2XPValue;
			}
			
			if (QuestAmNo == 3){
				QuestMonkeyNo = 8;
				QuestXpValueNo = QuestMonkey_3XPValue;
			}
		}
		
		
//	=========		Elephant		 ===========//		
		
		if (QuestChosenNo == 10)
		{			
			QuestAmNo = UnityEngine.Random.Range(1, 4);
			
			if (QuestAmNo == 1){
				Quest1_1Text.text = QuestElephant_1TextStr;
				QuestStoryXPText.text = QuestElephant_1XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 2){
				Quest1_1Text.text = QuestElephant_2TextStr;
				QuestStoryXPText.text = QuestElephant_2XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 3){
				Quest1_1Text.text = QuestElephant_3TextStr;
				QuestStoryXPText.text = QuestElephant_3XPValue.ToString("f0") + " XP";
			}
			
			if (QuestAmNo == 1){
				QuestElephantNo = 1;
				QuestXpValueNo = QuestElephant_1XPValue;
			}
			
			if (QuestAmNo == 2){
				QuestElephantNo = 3;
				QuestXpValueNo = QuestElephant_2XPValue;
			}
			
			if (QuestAmNo == 3){
				QuestElephantNo = 6;
				QuestXpValueNo = QuestElephant_3XPValue;
			}
		}
		
//	=========		Crocodile		 ===========//		
		
		if (QuestChosenNo == 11)
		{			
			QuestAmNo = UnityEngine.Random.Range(1, 4);
			
			if (QuestAmNo == 1){
				Quest1_1Text.text = QuestCrocodile_1TextStr;
				QuestStoryXPText.text = QuestCrocodile_1XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 2){
				Quest1_1Text.text = QuestCrocodile_2TextStr;
				QuestStoryXPText.text = QuestCrocodile_2XPValue.ToString("f0") + " XP";
			}
			if (QuestAmNo == 3){
				Quest1_1Text.text = QuestCrocodile_3TextStr;
				QuestStoryXPText.text = QuestCrocodile_3XPValue.ToString("f0") + " XP";
			}
			
			if (QuestAmNo == 1){
				QuestCrocodileNo = 2;
				QuestXpValueNo = QuestCrocodile_1XPValue;
			}
			
			if (QuestAmNo == 2){
				QuestCrocodileNo = 4;
				QuestXpValueNo = QuestCrocodile_2XPValue;
			}
			
			if (QuestAmNo == 3){
				QuestCrocodileNo = 7;
				QuestXpValueNo = QuestCrocodile_3XPValue;
			}
		}

//	=========	 calculate Animal No		========//
		
		QuestAnimalsCount = 0;
		// Only one count is non-zero, so the sum is the picked animal's target. For example,
		// Scarabs at tier 2 gives 0 from every other animal plus 15, for a total of 15.
		QuestAnimalsCount += QuestCrocodileNo;
		QuestAnimalsCount += QuestLionessNo;
		QuestAnimalsCount += QuestElephantNo;
		QuestAnimalsCount += QuestLionNo;
		QuestAnimalsCount += QuestGiraffeNo;
		QuestAnimalsCount += QuestZebraNo;
		QuestAnimalsCount += QuestWildeBeestNo;
		QuestAnimalsCount += QuestReedBuckNo;
		QuestAnimalsCount += QuestRhinoNo;
		QuestAnimalsCount += QuestScarabsNo;
		QuestAnimalsCount += QuestMeerkatNo;
		QuestAnimalsCount += QuestMonkeyNo;
		
		QuestTextKilledNeededNo = QuestAnimalsCount;
		
		QuestTextKilledGotNo = 0;
		
		// The bare quest text is kept in QuestTextStr. SetUpQuestOpen and ScrollQuestUpdate later
		// rebuild the display as the current kill count followed by this text; here the count
		// starts as "0".
		QuestTextStr = Quest1_1Text.text;
		
		Quest1_1Text.text = "0"+ QuestTextStr;
		Quest1_1SmText.text = "0"+ QuestTextStr;
		
		// Small screens have separate text fields that need their own copy of the level and XP text.
		if (IphoneVersion || OurScreenWidth == 480)
		{
			QuestStoryLevelSmText.text = QuestStoryLevelText.text;
			QuestStoryXPSmText.text = QuestStoryXPText.text;
		}
	}
	
	
	
	
	
	/// <summary>
	/// Per-frame map handling in two phases, flagged by ScrollMapOpen and ScrollMapClose. The
	/// opening setup runs once, and the closing cleanup runs once after the close animation.
	/// </summary>
	public virtual void ScrollMapUpdate(){			
		if (ScrollMapOpen){
			// While the map opens, the handbrake is set and sent to the car on every call, so the
			// jeep stays still behind the map.
			OurCar.handbrakeValue = 1;
			OurCar.SendInput(Cars[0]);
			
			// The map image is switched on only once the "ScrollOpen" animation has run past 0.2
			// seconds.
			if (!ScrollMapImage.enabled && ScrollMapAnimation["ScrollOpen"].time > 0.2f){
				ScrollMapImage.enabled = true;
			}
			
			if (ScrollMapImage.enabled){
				// Alpha rises by 0.025 per call, so from 0 it takes about 21 calls to pass 0.5.
				// Clearing ScrollMapOpen then makes the marker setup below run only once.
				if (ScrollMapImage.color.a > 0.5){
					ScrollMapOpen = false;
					
					// Each marker copies its target's world position and is then given a fixed
					// height: assassin 45, jeep 44, elephant 43, giraffe 42, rhino 41, lioness 40.
					// Only the first Elephant, Giraffe, Rhino and Lioness are tracked.
					MapGCAssassinTransform.position = AssassinKillTransform.position;
					int assassinMapHeight = 45;
					Vector3 assassinMapPos = MapGCAssassinTransform.position;
					assassinMapPos.y = assassinMapHeight;
					MapGCAssassinTransform.position = assassinMapPos;
					
					MapGCJeepTransform.position = JeepTrans.position;
					int jeepMapHeight = 44;
					Vector3 jeepMapPos = MapGCJeepTransform.position;
					jeepMapPos.y = jeepMapHeight;
					MapGCJeepTransform.position = jeepMapPos;
					
					MapGCElephantTransform.position = Elephant[0].position;
					int elephantMapHeight = 43;
					Vector3 elephantMapPos = MapGCElephantTransform.position;
					elephantMapPos.y = elephantMapHeight;
					MapGCElephantTransform.position = elephantMapPos;
					
					MapGCGiraffeTransform.position = Giraffe[0].position;
					int giraffeMapHeight = 42;
					Vector3 giraffeMapPos = MapGCGiraffeTransform.position;
					giraffeMapPos.y = giraffeMapHeight;
					MapGCGiraffeTransform.position = giraffeMapPos;
					
					MapGCRhinoTransform.position = Rhino[0].position;
					int rhinoMapHeight = 41;
					Vector3 rhinoMapPos = MapGCRhinoTransform.position;
					rhinoMapPos.y = rhinoMapHeight;
					MapGCRhinoTransform.position = rhinoMapPos;
					
					MapGCLionessTransform.position = Lioness[0].position;
					int lionessMapHeight = 40;
					Vector3 lionessMapPos = MapGCLionessTransform.position;
					lionessMapPos.y = lionessMapHeight;
					MapGCLionessTransform.position = lionessMapPos;
					
					iLoop = 0;
					 
					// One marker per active ReedBuck, with heights counting down from 39 by index,
					// so index 2 sits at 37. These stay above the zebra heights, which start at
					// 33, while ReedBuckOnNo is at most 6. Zebras, from 33 down, stay above
					// wildebeest at 28 while ZebraOnNo is at most 5.
					while (iLoop < ReedBuckOnNo){
						MapGCReedBuckTransform[iLoop].position = ReedBuck[iLoop].position;
						int reedBuckMapHeight = 39;
						Vector3 reedBuckMapPos = MapGCReedBuckTransform[iLoop].position;
						reedBuckMapPos.y = reedBuckMapHeight - (iLoop);
						MapGCReedBuckTransform[iLoop].position = reedBuckMapPos;
						
						
						// Markers are moved for every active animal, but shown only when that
						// species is on and the current quest targets it. Otherwise a marker keeps
						// whatever active state it already had.
						if (ReedBuckOn && QuestReedBuckNo > 0){
							MapGCReedBuckObj[iLoop].active = true;
						}
						
						iLoop++;
					}
					
					iLoop = 0;
					while (iLoop < ZebraOnNo){
						MapGCZebraTransform[iLoop].position = Zebra[iLoop].position;
						int zebraMapHeight = 33;
						Vector3 zebraMapPos = MapGCZebraTransform[iLoop].position;
						zebraMapPos.y = zebraMapHeight - (iLoop);
						MapGCZebraTransform[iLoop].position = zebraMapPos;
						
						
						if (ZebraOn && QuestZebraNo > 0){
							MapGCZebraObj[iLoop].active = true;
						}
					
						iLoop++;
					}
					
					iLoop = 0;
					while (iLoop < WildeBeastOnNo){
						MapGCWildeBeastTransform[iLoop].position = WildeBeast[iLoop].position;
						int wildeBeastMapHeight = 28;
						Vector3 wildeBeastMapPos = MapGCWildeBeastTransform[iLoop].position;
						wildeBeastMapPos.y = wildeBeastMapHeight - (iLoop);
						MapGCWildeBeastTransform[iLoop].position = wildeBeastMapPos;
						 
						if (WildeBeastOn && QuestWildeBeestNo > 0){
							MapGCWildeBeastObj[iLoop].active = true;
						}
					
						iLoop++;
					}
					
					// The player and jeep markers are always shown. The four single animals follow
					// the same rule as the herds: species on and targeted by the quest.
					MapCamera.active = true;
					MapGCAssassinObj.active = true;
					MapGCJeepObj.active = true;
					
					if (LionessOn && QuestLionessNo > 0){
						MapGCLionessObj.active = true;
					}
					
					if (ElephantOn && QuestElephantNo > 0){
						MapGCElephantObj.active = true;
					}
					
					if (GiraffeOn && QuestGiraffeNo > 0){
						MapGCGiraffeObj.active = true;
					}
					
					if (RhinoOn && QuestRhinoNo > 0){
						MapGCRhinoObj.active = true;
					}
					
					ScrollMapCompassImage.enabled = true;
					
					// The music-off overlay follows MusicOn, so the map's music button shows the
					// current setting.
					if (MusicOn){
						MusicOffImage.enabled = false;
					}
					else{
						MusicOffImage.enabled = true;
					}
					
					MusicImage.enabled = true;
					
					MusicButtonImage.enabled = true;
					MapHomeImage.enabled = true;
					MapQuestImage.enabled = true;
					
					JoyReset();
				
				}
				else{
					float fadeInAlpha = ScrollMapImage.color.a + 0.025f;
					Color fadeInColor = ScrollMapImage.color;
					fadeInColor.a = fadeInAlpha;
					ScrollMapImage.color = fadeInColor;
				}
			}
		}

		// Closing fades the map out by 0.05 per call, twice the fade-in rate, for as long as alpha
		// is above zero.
		if (ScrollMapClose){
			if (ScrollMapImage.color.a > 0){
				float fadeOutAlpha = ScrollMapImage.color.a - 0.05f;
				Color fadeOutColor = ScrollMapImage.color;
				fadeOutColor.a = fadeOutAlpha;
				ScrollMapImage.color = fadeOutColor;
			}
			
			// Cleanup waits until the "ScrollClose" animation is no longer playing. It then clears
			// ScrollMapClose so it does not repeat.
			if (!ScrollMapAnimation.IsPlaying("ScrollClose")){
				ScrollMapShow = false;
				ScrollMapClose = false;
				ScrollMapImage.enabled = false;
				ScrollMapObj.SetActiveRecursively(false);
				
				AssassinMotionUnPause();
				
				// In rifle view the field of view goes back to 60 and ZoomOldLength is synced to
				// ZoomLength. Otherwise the gun sight returns only if GunAimWasOn is set.
				if (InJeepRifleCam){
					ZoomOldLength = ZoomLength;
					GameCamera.fieldOfView = 60;
				}
				else if (GunAimWasOn){
					GunSightImage.enabled = true;
				}
				
				// The handbrake is released and jeep physics are restored only when the player is
				// driving. Out of the jeep or in rifle view, the jeep is left as it is.
				if (!AssassinOutofJeep && !InJeepRifleCam){
					OurCar.handbrakeValue = 0;
					OurCar.SendInput(Cars[0]);
					
					JeepRigidBody.WakeUp();
					JeepRigidBody.isKinematic = false;
					JeepOnObj.active = true;
				}
				
				JeepEngineSound.volume = 0.8f;
			}
		}
	}
	/// <summary>
	/// Per-frame motion of the quest scroll. Opening raises the scroll, then plays the open
	/// animation, then shows the text. Closing waits for the close animation and then lowers the
	/// scroll.
	/// </summary>
	public virtual void ScrollQuestUpdate(){
		// While not closing, the scroll climbs 0.01 local units per call until it reaches
		// QuestOpenHeight. From the start height of -0.345, that takes about (QuestOpenHeight +
		// 0.345) / 0.01 calls.
		if (!ScrollQuestClose){
			if (!(ScrollQuestTransform.localPosition.y >= QuestOpenHeight)){
				float raisedHeight = ScrollQuestTransform.localPosition.y + 0.01f;
				Vector3 raisedPos = ScrollQuestTransform.localPosition;
				raisedPos.y = raisedHeight;
				ScrollQuestTransform.localPosition = raisedPos;
			}
		}
		
		// The open animation and sound start only once the scroll is fully up and FadeOutImage is
		// off. Clearing ScrollIntoQuest makes this fire once per opening.
		if (!FadeOutImage.enabled && ScrollIntoQuest){
			if (ScrollQuestTransform.localPosition.y >= QuestOpenHeight){
				ScrollQuestOpen = true;
				ScrollQuestAnimation.CrossFade("ScrollQuestOpen");
				ScrollQuestSound.Play();
				ScrollIntoQuest = false;
			}
		}
		
		// When the open animation ends, the text appears. iPhone or 480-wide screens use the
		// small-screen fields, and other screens use the regular ones. A finished quest shows the
		// completion message in place of the quest text and leaves the level and XP hidden.
		if (ScrollQuestOpen && !ScrollQuestAnimation.IsPlaying("ScrollQuestOpen")){
			if (IphoneVersion || OurScreenWidth == 480){
				QuestWordSmText.enabled = true;
				Quest1_1SmText.enabled = true;
				
				if (QuestComplete){
					Quest1_1SmText.text = "Complete!!\nFind a new\nQuest Scroll";
				}
				else{
					QuestStoryXPSmText.enabled = true;
					QuestStoryLevelSmText.enabled = true;
				}
			}
			else{
				QuestWordText.enabled = true;
				Quest1_1Text.enabled = true;
				
				if (QuestComplete){
					Quest1_1Text.text = "Complete!!\nFind a new\nQuest Scroll";
				}
				else{
					QuestStoryLevelText.enabled = true;
					QuestStoryXPText.enabled = true;
				}
			}
			
			// ScrollQuestCloseReopen is cleared here. A reopen request must therefore be set after
			// the scroll has opened to affect the next close.
			ScrollQuestOpen = false;
			ScrollQuestCloseReopen = false;
		}
 
		// Lowering starts only after the close animation has finished. The scroll drops 0.01 per
		// call until it is below -0.345, the same height an opening starts from.
		if (ScrollQuestClose && !ScrollQuestAnimation.IsPlaying("ScrollQuestClose")){
			float loweredHeight = ScrollQuestTransform.localPosition.y - 0.01f;
			Vector3 loweredPos = ScrollQuestTransform.localPosition;
			loweredPos.y = loweredHeight;
			ScrollQuestTransform.localPosition = loweredPos;
			
			if (ScrollQuestTransform.localPosition.y < -0.345f){
				ScrollQuestClose = false;
				
				// If ScrollQuestCloseReopen is set, the scroll is set up to open again from the
				// bottom with a refreshed count; for example, 3 kills shows "3" followed by
				// QuestTextStr. This repeats SetUpQuestOpen's work, except for its sound.
				if (ScrollQuestCloseReopen){
					ScrollQuestShow = true;
					ScrollIntoQuest = true;
					ScrollQuestObj.SetActiveRecursively(true);
					
					Quest1_1Text.text = QuestTextKilledGotNo.ToString("f0") + QuestTextStr;
					Quest1_1SmText.text = QuestTextKilledGotNo.ToString("f0") + QuestTextStr;
					
					float startHeight = -0.345f;
					Vector3 startPos = ScrollQuestTransform.localPosition;
					startPos.y = startHeight;
					ScrollQuestTransform.localPosition = startPos;
				}
				else{
					ScrollQuestShow = false;
					ScrollQuestObj.SetActiveRecursively(false);
					
					// In rifle view, the zoom is reset to 60 and the rifle is set up again once
					// the scroll is hidden.
					if (InJeepRifleCam){
						ZoomLength = 60;
						ZoomRifleUpdate();
						
						RifleBulletSetup();
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Starts opening the quest scroll; ScrollQuestUpdate does the raising and the reveal on later
	/// frames. The start height of -0.345 matches the height at which a close finishes.
	/// </summary>
	public virtual void SetUpQuestOpen(){
		ScrollQuestShow = true;
		ScrollIntoQuest = true;
		ScrollQuestObj.SetActiveRecursively(true);
		
		float startHeight = -0.345f;
		Vector3 startPos = ScrollQuestTransform.localPosition;
		startPos.y = startHeight;
		ScrollQuestTransform.localPosition = startPos;
		
		// The text is rebuilt from the live kill count, so it shows progress since
		// QuestScriptureSetup set the count to 0.
		Quest1_1Text.text = QuestTextKilledGotNo.ToString("f0") + QuestTextStr;
		Quest1_1SmText.text = QuestTextKilledGotNo.ToString("f0") + QuestTextStr;
		
		ScrollQuestCompleteSound.Play();
	}
	
	/// <summary>
	/// Starts closing; ScrollQuestUpdate lowers the scroll once the close animation has played. The
	/// quest text fields of both the regular and the small-screen sets are hidden now, so none of
	/// them shows during the animation.
	/// </summary>
	public virtual void SetUpQuestClose(){
		ScrollQuestClose = true;

		ScrollQuestAnimation.CrossFade("ScrollQuestClose");
		if (InJeepRifleCam){
			ScrollCloseInJeepRifleCam();
		}

		ScrollQuestSound.Play();
		
		QuestStoryXPText.enabled = false;
		QuestStoryQuestText.enabled = false;
		QuestStoryText.enabled = false;
		QuestStoryLevelText.enabled = false;
		
		QuestStoryXPSmText.enabled = false;
		QuestStoryLevelSmText.enabled = false;
		
		QuestWordText.enabled = false;
		QuestXCloseText.enabled = false;
		QuestStoryXPText.enabled = false;
		QuestStoryQuestText.enabled = false;
		QuestStoryText.enabled = false;
		Quest1_1Text.enabled = false;

		QuestWordSmText.enabled = false;
		QuestXCloseSmText.enabled = false;
		Quest1_1SmText.enabled = false;
	}
}
