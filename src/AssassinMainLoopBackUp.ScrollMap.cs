/*
 * Runs the scroll map and the quest scroll as one-shot steps that are driven by flags, advancing
 * one step per call. When ScrollQuestShow is set while the quest scroll is neither opening nor
 * closing, it starts the quest scroll closing and hides its text labels. While ScrollMapOpen is
 * set, the map image appears once the ScrollOpen clip passes 0.2 seconds, then fades in, and then
 * the markers are placed once from world positions and shown. While ScrollMapClose is set, the
 * image fades out, and when the map animation stops the map is hidden and motion, vehicle physics,
 * aim and zoom are restored.
 */
using UnityEngine;

public partial class AssassinMainLoopBackUp : MonoBehaviour
{
/// <summary>
/// Progress between calls is kept in the ScrollQuest and ScrollMap flags and in the map image's
/// alpha, so each branch below clears its own flag to keep from repeating.
/// </summary>
public void ScrollMapUpdate()
{
	if (ScrollQuestShow && ScrollQuestShow)
	{
	// ScrollQuestClose is set at once, so this runs only once: later calls skip it while either
	// flag stays true.
	if (!ScrollQuestOpen && !ScrollQuestClose)
	{
	    ScrollQuestClose = true;

	    // CrossFade blends into the close clip from whatever clip is playing instead of cutting to
	    // it.
	    if (ScrollQuestAnimation != null)
	    ScrollQuestAnimation.CrossFade("ScrollClose");

	    if (ScrollQuestSound != null)
	    ScrollQuestSound.Play();

	    // Each quest label, large and Sm alike, is turned off on its own; the null checks let
	    // absent labels be skipped.
	    if (QuestStoryXPText != null)
		QuestStoryXPText.enabled = false;
	    if (QuestStoryQuestText != null)
		QuestStoryQuestText.enabled = false;
	    if (QuestStoryText != null)
		QuestStoryText.enabled = false;
	    if (QuestStoryLevelText != null)
		QuestStoryLevelText.enabled = false;
	    if (QuestWordText != null)
		QuestWordText.enabled = false;
	    if (QuestXCloseText != null)
		QuestXCloseText.enabled = false;
	    if (Quest1_1Text != null)
		Quest1_1Text.enabled = false;
	    if (Quest2_1Text != null)
		Quest2_1Text.enabled = false;
	    if (Quest2_2Text != null)
		Quest2_2Text.enabled = false;
	    if (Quest3_1Text != null)
		Quest3_1Text.enabled = false;
	    if (Quest3_2Text != null)
		Quest3_2Text.enabled = false;
	    if (Quest3_3Text != null)
		Quest3_3Text.enabled = false;


	    if (QuestWordSmText != null)
		QuestWordSmText.enabled = false;
	    if (QuestXCloseSmText != null)
		QuestXCloseSmText.enabled = false;
	    if (Quest1_1SmText != null)
		Quest1_1SmText.enabled = false;
	    if (Quest2_1SmText != null)
		Quest2_1SmText.enabled = false;
	    if (Quest2_2SmText != null)
		Quest2_2SmText.enabled = false;
	    if (Quest3_1SmText != null)
		Quest3_1SmText.enabled = false;
	    if (Quest3_2SmText != null)
		Quest3_2SmText.enabled = false;
	    if (Quest3_3SmText != null)
		Quest3_3SmText.enabled = false;


	}
	}

	if (ScrollMapOpen)
	{
	if (ScrollMapImage != null)
	{
	// The image is switched on only after the ScrollOpen clip has played past 0.2 seconds, so the
	// map does not show at the very start of that clip.
	if (!ScrollMapImage.enabled && ScrollMapAnimation["ScrollOpen"].time > 0.2f)
	ScrollMapImage.enabled = true;
	}

	if (ScrollMapImage != null)
	{
	if (ScrollMapImage.enabled)
	{
	// This is the fade-in gate: below 0.5 alpha the else branch adds 0.025 per call, so from alpha
	// 0 it takes about 21 calls (0.025 × 21 = 0.525) before this branch runs.
	if (ScrollMapImage.color.a > 0.5f)
	{
	    // The flag is cleared first, so placing and showing the markers happens once per opening;
	    // markers are not moved again while the map stays up.
	    ScrollMapOpen = false;

		// iPad-sized layout: world x and z become pixelInset x and y by an offset and a divide. A
		// unit at x = 0, z = 0 lands at about (603.5, 377.8), since 685 / 1.135 ≈ 603.5 and 442 /
		// 1.17 ≈ 377.8. Each animal marker reads only the first element of its array.
		if (IpadVersion || OurScreenWidth == 1024)
		{
	    if (MapDilophosaurusImage != null)
	    {
	    Rect inset = MapDilophosaurusImage.pixelInset;
	    inset.x = (Dilophosaurus[0].position.x+370+315) / 1.135f;
	    inset.y = (Dilophosaurus[0].position.z+260+182) / 1.17f;
	    MapDilophosaurusImage.pixelInset = inset;
	    }
	    if (MapPterdactylImage != null)
	    {
	    Rect inset = MapPterdactylImage.pixelInset;
	    inset.x = (Pterdactyl[0].position.x+370+315) / 1.135f;
	    inset.y = (Pterdactyl[0].position.z+260+182) / 1.17f;
	    MapPterdactylImage.pixelInset = inset;
	    }
	    if (MapTriceratopsImage != null)
	    {
	    Rect inset = MapTriceratopsImage.pixelInset;
	    inset.x = (Triceratops[0].position.x+370+315) / 1.135f;
	    inset.y = (Triceratops[0].position.z+260+182) / 1.17f;
	    MapTriceratopsImage.pixelInset = inset;
	    }

	    if (MapParasaurolohusImage != null)
	    {
	    Rect inset = MapParasaurolohusImage.pixelInset;
	    inset.x = (Parasaurolohus[0].position.x+370+315) / 1.135f;
	    inset.y = (Parasaurolohus[0].position.z+260+182) / 1.17f;
	    MapParasaurolohusImage.pixelInset = inset;
	    }

		// TREX
	    if (MapTRexImage != null)
	    {
	    Rect inset = MapTRexImage.pixelInset;
	    inset.x = (TRex[0].position.x+370+315) / 1.135f;
	    inset.y = (TRex[0].position.z+260+182) / 1.17f;
	    MapTRexImage.pixelInset = inset;
	    }

		//SPINO
	    if (MapSpinoImage != null)
	    {
	    Rect inset = MapSpinoImage.pixelInset;
	    inset.x = (Spino[0].position.x+370+315) / 1.135f;
	    inset.y = (Spino[0].position.z+260+182) / 1.17f;
	    MapSpinoImage.pixelInset = inset;
	    }

		//RAPTOR
	    if (MapRaptorImage != null)
	    {
	    Rect inset = MapRaptorImage.pixelInset;
	    inset.x = (Raptor[0].position.x+370+315) / 1.135f;
	    inset.y = (Raptor[0].position.z+260+182) / 1.17f;
	    MapRaptorImage.pixelInset = inset;
	    }

	    if (MapMammothImage != null)
	    {
	    Rect inset = MapMammothImage.pixelInset;
	    inset.x = (Mammoth[0].position.x+370+315) / 1.135f;
	    inset.y = (Mammoth[0].position.z+260+182) / 1.17f;
	    MapMammothImage.pixelInset = inset;
	    }

	    if (MapMegalocerosImage != null)
	    {
	    Rect inset = MapMegalocerosImage.pixelInset;
	    inset.x = (Megaloceros[0].position.x+370+315) / 1.135f;
	    inset.y = (Megaloceros[0].position.z+260+182) / 1.17f;
	    MapMegalocerosImage.pixelInset = inset;
	    }

	    if (MapSabertoothImage != null)
	    {
	    Rect inset = MapSabertoothImage.pixelInset;
	    inset.x = (Sabertooth[0].position.x+370+315) / 1.135f;
	    inset.y = (Sabertooth[0].position.z+260+182) / 1.17f;
	    MapSabertoothImage.pixelInset = inset;
	    }

	    if (MapWoolyRhinoImage != null)
	    {
	    Rect inset = MapWoolyRhinoImage.pixelInset;
	    inset.x = (WoolyRhino[0].position.x+370+315) / 1.135f;
	    inset.y = (WoolyRhino[0].position.z+260+182) / 1.17f;
	    MapWoolyRhinoImage.pixelInset = inset;
	    }

	    if (MapElephantImage != null)
	    {
	    Rect inset = MapElephantImage.pixelInset;
	    inset.x = (Elephant[0].position.x+370+315) / 1.135f;
	    inset.y = (Elephant[0].position.z+260+182) / 1.17f;
	    MapElephantImage.pixelInset = inset;
	    }

	    if (MapLionImage != null)
	    {
	    Rect inset = MapLionImage.pixelInset;
	    inset.x = (Lioness[0].position.x+370+315) / 1.135f;
	    inset.y = (Lioness[0].position.z+260+182) / 1.17f;
	    MapLionImage.pixelInset = inset;
	    }

	    if (MapGiraffeImage != null)
	    {
	    Rect inset = MapGiraffeImage.pixelInset;
	    inset.x = (Giraffe[0].position.x+370+315) / 1.135f;
	    inset.y = (Giraffe[0].position.z+260+182) / 1.17f;
	    MapGiraffeImage.pixelInset = inset;
	    }

	    if (MapZebraImage != null)
	    {
	    Rect inset = MapZebraImage.pixelInset;
	    inset.x = (Zebra[0].position.x+370+315) / 1.135f;
	    inset.y = (Zebra[0].position.z+260+182) / 1.17f;
	    MapZebraImage.pixelInset = inset;
	    }

	    if (MapWildeBeastImage != null)
	    {
	    Rect inset = MapWildeBeastImage.pixelInset;
	    inset.x = (WildeBeast[0].position.x+370+315) / 1.135f;
	    inset.y = (WildeBeast[0].position.z+260+182) / 1.17f;
	    MapWildeBeastImage.pixelInset = inset;
	    }


	    if (MapReedBuckImage != null)
	    {
	    Rect inset = MapReedBuckImage.pixelInset;
	    inset.x = (ReedBuck[0].position.x+370+315) / 1.135f;
	    inset.y = (ReedBuck[0].position.z+260+182) / 1.17f;
	    MapReedBuckImage.pixelInset = inset;
	    }

	    if (MapRhinoImage != null)
	    {
	    Rect inset = MapRhinoImage.pixelInset;
	    inset.x = (Rhino[0].position.x+370+315) / 1.135f;
	    inset.y = (Rhino[0].position.z+260+182) / 1.17f;
	    MapRhinoImage.pixelInset = inset;
	    }

	    // The player marker follows AssassinKillTransform rather than an animal array.
	    if (MapAssassinImage != null)
	    {
	    Rect inset = MapAssassinImage.pixelInset;
	    inset.x = (AssassinKillTransform.position.x+370+315) / 1.135f;
	    inset.y = (AssassinKillTransform.position.z+260+182) / 1.17f;
	    MapAssassinImage.pixelInset = inset;
	    }

	// Bike, horse and jeep markers follow their own transforms and are placed whether or not the
	// vehicle is in use; whether they show is decided further down.
	if (MapBikeImage != null)
    {
	    Rect inset = MapBikeImage.pixelInset;
	    inset.x = (BikeTransform.position.x+370+315) / 1.135f;
	    inset.y = (BikeTransform.position.z+260+182) / 1.17f;
	    MapBikeImage.pixelInset = inset;
	}

		// Horse
	    if (MapHorseImage != null)
	    {
	    Rect inset = MapHorseImage.pixelInset;
	    inset.x = (HorseTrans.position.x+370+315) / 1.135f;
	    inset.y = (HorseTrans.position.z+260+182) / 1.17f;
	    MapHorseImage.pixelInset = inset;
	    }

		// Jeep
	    if (MapJeepImage != null)
	    {
	    Rect inset = MapJeepImage.pixelInset;
	    inset.x = (JeepTrans.position.x+370+315) / 1.135f;
	    inset.y = (JeepTrans.position.z+260+182) / 1.17f;
	    MapJeepImage.pixelInset = inset;
	    }
		}

		// Phone-sized layout. This is a separate if, not an else: when both conditions hold, these
		// values overwrite the iPad ones, and when neither holds the insets keep their old values.
		// For x = 0, z = 0 this gives 515 / 3 + 100 ≈ 271.7 and 330 / 3 + 48 = 158.
		if (IphoneVersion || OurScreenWidth == 480)
		{
	    if (MapDilophosaurusImage != null)
	    {
	    Rect inset = MapDilophosaurusImage.pixelInset;
	    inset.x = ((Dilophosaurus[0].position.x+370+145) / 3)+100;
	    inset.y = ((Dilophosaurus[0].position.z+260+70) / 3)+48;
	    MapDilophosaurusImage.pixelInset = inset;
	    }
	    if (MapPterdactylImage != null)
	    {
	    Rect inset = MapPterdactylImage.pixelInset;
	    inset.x = ((Pterdactyl[0].position.x+370+145) / 3)+100;
	    inset.y = ((Pterdactyl[0].position.z+260+70) / 3)+48;
	    MapPterdactylImage.pixelInset = inset;
	    }
	    if (MapTriceratopsImage != null)
	    {
	    Rect inset = MapTriceratopsImage.pixelInset;
	    inset.x = ((Triceratops[0].position.x+370+145) / 3)+100;
	    inset.y = ((Triceratops[0].position.z+260+70) / 3)+48;
	    MapTriceratopsImage.pixelInset = inset;
	    }

	    if (MapParasaurolohusImage != null)
	    {
	    Rect inset = MapParasaurolohusImage.pixelInset;
	    inset.x = ((Parasaurolohus[0].position.x+370+145) / 3)+100;
	    inset.y = ((Parasaurolohus[0].position.z+260+70) / 3)+48;
	    MapParasaurolohusImage.pixelInset = inset;
	    }

		// TREX
	    if (MapTRexImage != null)
	    {
	    Rect inset = MapTRexImage.pixelInset;
	    inset.x = ((TRex[0].position.x+370+145) / 3)+100;
	    inset.y = ((TRex[0].position.z+260+70) / 3)+48;
	    MapTRexImage.pixelInset = inset;
	    }

		//SPINO
	    if (MapSpinoImage != null)
	    {
	    Rect inset = MapSpinoImage.pixelInset;
	    inset.x = ((Spino[0].position.x+370+145) / 3)+100;
	    inset.y = ((Spino[0].position.z+260+70) / 3)+48;
	    MapSpinoImage.pixelInset = inset;
	    }

		//RAPTOR
	    if (MapRaptorImage != null)
	    {
	    Rect inset = MapRaptorImage.pixelInset;
	    inset.x = ((Raptor[0].position.x+370+145) / 3)+100;
	    inset.y = ((Raptor[0].position.z+260+70) / 3)+48;
	    MapRaptorImage.pixelInset = inset;
	    }

	    if (MapMammothImage != null)
	    {
	    Rect inset = MapMammothImage.pixelInset;
	    inset.x = ((Mammoth[0].position.x+370+145) / 3)+100;
	    inset.y = ((Mammoth[0].position.z+260+70) / 3)+48;
	    MapMammothImage.pixelInset = inset;
	    }

	    if (MapMegalocerosImage != null)
	    {
	    Rect inset = MapMegalocerosImage.pixelInset;
	    inset.x = ((Megaloceros[0].position.x+370+145) / 3)+100;
	    inset.y = ((Megaloceros[0].position.z+260+70) / 3)+48;
	    MapMegalocerosImage.pixelInset = inset;
	    }

	    if (MapSabertoothImage != null)
	    {
	    Rect inset = MapSabertoothImage.pixelInset;
	    inset.x = ((Sabertooth[0].position.x+370+145) / 3)+100;
	    inset.y = ((Sabertooth[0].position.z+260+70) / 3)+48;
	    MapSabertoothImage.pixelInset = inset;
	    }

	    if (MapWoolyRhinoImage != null)
	    {
	    Rect inset = MapWoolyRhinoImage.pixelInset;
	    inset.x = ((WoolyRhino[0].position.x+370+145) / 3)+100;
	    inset.y = ((WoolyRhino[0].position.z+260+70) / 3)+48;
	    MapWoolyRhinoImage.pixelInset = inset;
	    }

	    if (MapElephantImage != null)
	    {
	    Rect inset = MapElephantImage.pixelInset;
	    inset.x = ((Elephant[0].position.x+370+145) / 3)+100;
	    inset.y = ((Elephant[0].position.z+260+70) / 3)+48;
	    MapElephantImage.pixelInset = inset;
	    }

	    if (MapLionImage != null)
	    {
	    Rect inset = MapLionImage.pixelInset;
	    inset.x = ((Lioness[0].position.x+370+145) / 3)+100;
	    inset.y = ((Lioness[0].position.z+260+70) / 3)+48;
	    MapLionImage.pixelInset = inset;
	    }

	    if (MapGiraffeImage != null)
	    {
	    Rect inset = MapGiraffeImage.pixelInset;
	    inset.x = ((Giraffe[0].position.x+370+145) / 3)+100;
	    inset.y = ((Giraffe[0].position.z+260+70) / 3)+48;
	    MapGiraffeImage.pixelInset = inset;
	    }

	    if (MapZebraImage != null)
	    {
	    Rect inset = MapZebraImage.pixelInset;
	    inset.x = ((Zebra[0].position.x+370+145) / 3)+100;
	    inset.y = ((Zebra[0].position.z+260+70) / 3)+48;
	    MapZebraImage.pixelInset = inset;
	    }

	    if (MapWildeBeastImage != null)
	    {
	    Rect inset = MapWildeBeastImage.pixelInset;
	    inset.x = ((WildeBeast[0].position.x+370+145) / 3)+100;
	    inset.y = ((WildeBeast[0].position.z+260+70) / 3)+48;
	    MapWildeBeastImage.pixelInset = inset;
	    }

	    if (MapReedBuckImage != null)
	    {
	    Rect inset = MapReedBuckImage.pixelInset;
	    inset.x = ((ReedBuck[0].position.x+370+145) / 3)+100;
	    inset.y = ((ReedBuck[0].position.z+260+70) / 3)+48;
	    MapReedBuckImage.pixelInset = inset;
	    }

	    if (MapRhinoImage != null)
	    {
	    Rect inset = MapRhinoImage.pixelInset;
	    inset.x = ((Rhino[0].position.x+370+145) / 3)+100;
	    inset.y = ((Rhino[0].position.z+260+70) / 3)+48;
	    MapRhinoImage.pixelInset = inset;
	    }

	    if (MapAssassinImage != null)
	    {
	    Rect inset = MapAssassinImage.pixelInset;
	    inset.x = ((AssassinKillTransform.position.x+370+145) / 3)+100;
	    inset.y = ((AssassinKillTransform.position.z+260+70) / 3)+48;
	    MapAssassinImage.pixelInset = inset;
	    }

	if (MapBikeImage != null)
    {
	    Rect inset = MapBikeImage.pixelInset;
	    inset.x = ((BikeTransform.position.x+370+145) / 3)+100;
	    inset.y = ((BikeTransform.position.z+260+70) / 3)+48;
	    MapBikeImage.pixelInset = inset;
	}

		// Horse
	    if (MapHorseImage != null)
	    {
	    Rect inset = MapHorseImage.pixelInset;
	    inset.x = ((HorseTrans.position.x+370+145) / 3)+100;
	    inset.y = ((HorseTrans.position.z+260+70) / 3)+48;
	    MapHorseImage.pixelInset = inset;
	    }

		// Jeep
	    if (MapJeepImage != null)
	    {
	    Rect inset = MapJeepImage.pixelInset;
	    inset.x = ((JeepTrans.position.x+370+145) / 3)+100;
	    inset.y = ((JeepTrans.position.z+260+70) / 3)+48;
	    MapJeepImage.pixelInset = inset;
	    }
		}



		    // Markers are placed whenever the image exists, but they are shown only where
		    // AnimalQuestAlive is true. Indices 1 to 17 are read and index 0 is not, so the array
		    // needs at least 18 entries, and the index order differs from the placement order
		    // above.
		    if (AnimalQuestAlive[1])
		    if (MapMammothImage != null)
		    MapMammothImage.enabled = true;

		    if (AnimalQuestAlive[2])
		    if (MapSabertoothImage != null)
		    MapSabertoothImage.enabled = true;

		    if (AnimalQuestAlive[3])
		    if (MapWoolyRhinoImage != null)
		    MapWoolyRhinoImage.enabled = true;

		    if (AnimalQuestAlive[4])
		    if (MapMegalocerosImage != null)
		    MapMegalocerosImage.enabled = true;

		    if (AnimalQuestAlive[5])
		    if (MapPterdactylImage != null)
		    MapPterdactylImage.enabled = true;

		    if (AnimalQuestAlive[6])
		    if (MapTRexImage != null)
		    MapTRexImage.enabled = true;

		    if (AnimalQuestAlive[7])
		    if (MapRaptorImage != null)
		    MapRaptorImage.enabled = true;

		    if (AnimalQuestAlive[8])
		    if (MapTriceratopsImage != null)
		    MapTriceratopsImage.enabled = true;

		    if (AnimalQuestAlive[9])
		    if (MapDilophosaurusImage != null)
		    MapDilophosaurusImage.enabled = true;

		    if (AnimalQuestAlive[10])
		    if (MapParasaurolohusImage != null)
		    MapParasaurolohusImage.enabled = true;

		    if (AnimalQuestAlive[11])
		    if (MapElephantImage != null)
		    MapElephantImage.enabled = true;

		    if (AnimalQuestAlive[12])
		    if (MapLionImage != null)
		    MapLionImage.enabled = true;

		    if (AnimalQuestAlive[13])
		    if (MapGiraffeImage != null)
		    MapGiraffeImage.enabled = true;

		    if (AnimalQuestAlive[14])
		    if (MapZebraImage != null)
		    MapZebraImage.enabled = true;

		    if (AnimalQuestAlive[15])
		    if (MapWildeBeastImage != null)
		    MapWildeBeastImage.enabled = true;

		    if (AnimalQuestAlive[16])
		    if (MapReedBuckImage != null)
		    MapReedBuckImage.enabled = true;

		    if (AnimalQuestAlive[17])
		    if (MapRhinoImage != null)
		    MapRhinoImage.enabled = true;


	    // The player marker is always shown; the vehicle markers depend on BikeOn, HorseOn and
	    // JeepOn.
	    if (MapAssassinImage != null)
	    MapAssassinImage.enabled = true;

	    if (BikeOn)
	    if (MapBikeImage != null)
	    MapBikeImage.enabled = true;

	    if (HorseOn)
	    if (MapHorseImage != null)
	    MapHorseImage.enabled = true;

	    if (JeepOn)
	    if (MapJeepImage != null)
	    MapJeepImage.enabled = true;


	    if (ScrollMapCompassImage != null)
	    ScrollMapCompassImage.enabled = true;

	    // JoyReset runs once, at the end of the opening sequence, after the markers are set.
	    JoyReset();

	}
	else
	{
	// Still at or below the 0.5 gate: add 0.025 to alpha and check again on the next call.
	if (ScrollMapImage != null)
	{
	Color color = ScrollMapImage.color;
	color.a += 0.025f;
	ScrollMapImage.color = color;
	}
	}
	}
	}
	}

	if (ScrollMapClose)
	{
	if (ScrollMapImage != null)
	{
	// Alpha falls by 0.05 per call while it is above zero, so from 0.5 it takes about 10 calls.
	// The last step can leave it just below zero, e.g. 0.02 − 0.05 = −0.03, which stops further
	// fading.
	if (ScrollMapImage.color.a > 0)
	{
	Color color = ScrollMapImage.color;
	color.a = color.a-0.05f;
	ScrollMapImage.color = color;
	}
	}

	if (ScrollMapAnimation != null)
	{
	// Teardown waits for the map animation to stop, not for the fade to finish; if the clip ends
	// first, the image is disabled at whatever alpha it has. With no ScrollMapAnimation this
	// branch never runs, and ScrollMapClose stays set.
	if (!ScrollMapAnimation.isPlaying)
	{
	ScrollMapShow = false;
	ScrollMapClose = false;

	if (ScrollMapImage != null)
	ScrollMapImage.enabled = false;

	if (ScrollMapObj != null)
	{
	// SetActiveRecursively(false) turns off the map object together with all its children.
	ScrollMapObj.SetActiveRecursively(false);
	}

	// The gun sight comes back only if GunAimWasOn records that it was showing before.
	if (GunAimWasOn)
	    if (GunSightImage != null)
	    GunSightImage.enabled = true;

	AssassinMotionUnPause();

	if (InJeepRifleCam)
	{
	// In the jeep rifle camera, the zoom kept in ZoomOldLength is put back into ZoomLength, and
	// ZoomRifleUpdate is then run with it.
	ZoomLength = ZoomOldLength;
	ZoomRifleUpdate();
	}

	    // Bike physics resumes: WakeUp together with isKinematic = false lets the rigidbody
	    // respond to forces again.
	    if (AssassinOnBike)
	    if (BikeRideRigidBody != null)
	    {
	    BikeRideRigidBody.WakeUp();
	    BikeRideRigidBody.isKinematic = false;
	    }

	if (AssassinOnBike)
	    if (BikeTyreMarkRenderer != null)
	    BikeTyreMarkRenderer.enabled = true;

	    // The jeep body is released only when the player is inside the jeep and not in the rifle
	    // camera; the same condition turns JeepOnObj back on below.
	    if (!AssassinOutofJeep && !InJeepRifleCam)
	    if (JeepRigidBody != null)
	    {
	    JeepRigidBody.WakeUp();
	    JeepRigidBody.isKinematic = false;
	    }

	    if (!AssassinOutofJeep && !InJeepRifleCam)
	    if (JeepOnObj != null)
	    {
	    JeepOnObj.active = true;
	    }

	// Engine volume is set to 0.6 on each close, whether or not the player is in the jeep.
	JeepEngineSound.volume = 0.6f;
	}
	}
	}
}

}
