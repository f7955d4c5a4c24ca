/*
 * Sets up the quest about to be played. It first zeroes the seventeen per-animal quest counters
 * and the AnimalQuestAlive flags. It then fills them in from the story step (XPLevelNo) or, in
 * arcade play, from the pair LevelNo and QuestNo. Counters and flags move in step, one flag index
 * per counter, so each animal a quest names gets a count above zero and a true flag. In arcade
 * play it also writes the quest text into one to three labels, picking small or full-size labels
 * by device and screen width, and records the line count in QuestShowsNo. It reads ArcadePlay,
 * XPLevelNo, LevelNo and QuestNo as they stand, so those need to be set before it is called.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class AssassinMainLoopBackUp : MonoBehaviour
{
		/// <summary>
		/// Takes no arguments and returns nothing. It works only through fields and methods of the
		/// partial class, so its result is the state it leaves in the counters, the
		/// AnimalQuestAlive array, the story fields and the quest labels. Each branch below is a
		/// plain if rather than else-if. Because QuestNo or XPLevelNo can equal only one value at a
		/// time, at most one branch of each chain takes effect.
		/// </summary>
		public virtual void QuestScriptureSetup ()
		{
				// The counters are reset in the same order as their flag indexes in
				// AnimalQuestAlive. Mammouth pairs with 1, Sabertooth 2, WoolyRhino 3, Megaloceros
				// 4, Pteradactyl 5, TRex 6, Raptor 7, Tricertops 8, Dilophosaurus 9,
				// Parasaurolohus 10, Elephant 11, Lion 12, Giraffe 13, Zebra 14, WildeBeest 15,
				// ReedBuck 16 and Rhino 17. Every branch below keeps to this pairing.
				QuestMammouthNo = 0;
				QuestSabertoothNo = 0;
				QuestWoolyRhinoNo = 0;
				QuestMegalocerosNo = 0;
				QuestPteradactylNo = 0;
				QuestTRexNo = 0;
				QuestRaptorNo = 0;
				QuestTricertopsNo = 0;
				QuestDilophosaurusNo = 0;
				QuestParasaurolohusNo = 0;
				QuestElephantNo = 0;
				QuestLionNo = 0;
				QuestGiraffeNo = 0;
				QuestZebraNo = 0;
				QuestWildeBeestNo = 0;
				QuestReedBuckNo = 0;
				QuestRhinoNo = 0;
				// iLoop is a field, not a local, so the loop leaves it at 18 after it runs. Any
				// other code that uses iLoop sees that value afterwards.
				iLoop = 0;
				// Clears indexes 0 to 17, so AnimalQuestAlive needs at least 18 entries. Index 0
				// is cleared here but no branch of this method ever sets it true. Without this
				// reset, flags from the previous quest would stay set and mix with the new one.
				for (; iLoop < 18; iLoop++) {
						AnimalQuestAlive [iLoop] = false;
				}
				// Story play is chosen by XPLevelNo and arcade play by LevelNo and QuestNo. Story
				// play never touches the quest labels or QuestShowsNo; only the else branch below
				// does.
				if (!ArcadePlay) {
						// Story step 1 grants 100 XP. The text becomes "100 XP", because
						// ToString("f0") prints the number with no decimal places before " XP" is
						// appended. An XPLevelNo outside 1 to 4 matches no branch, so only the
						// resets above take effect. StoryLevelXPNo and the story texts then keep
						// whatever they held before.
						if (XPLevelNo == 1) {
								StoryLevelXPNo = 100;
                                QuestStoryText.text = Quest_1_TextStr;
                                // RuntimeServices.op_Addition joins the formatted number and the
                                // suffix as one string. The XP label text is rebuilt from
                                // StoryLevelXPNo, so it must be assigned after StoryLevelXPNo on
                                // the line above.
                                QuestStoryXPText.text = RuntimeServices.op_Addition(StoryLevelXPNo.ToString("f0"), " XP");
								// Both hint flags are set only for story step 1. This method never
								// sets them back to false, so they stay true after a later step
								// runs it.
								HintMapPress = true;
								HintWalkSlow = true;
								QuestReedBuckNo = 1;
								// Index 16 is the ReedBuck flag, matching QuestReedBuckNo = 1 just
								// above. Step 2 below sets the same pair with a different XP value
								// and text.
								AnimalQuestAlive [16] = true;
						}
						if (XPLevelNo == 2) {
								// Steps 2 to 4 each grant 50 XP, which shows as "50 XP" through
								// the same formatting as step 1.
								StoryLevelXPNo = 50;
                                QuestStoryText.text = Quest_2_TextStr;
                                QuestStoryXPText.text = RuntimeServices.op_Addition(StoryLevelXPNo.ToString("f0"), " XP");
								QuestReedBuckNo = 1;
								AnimalQuestAlive [16] = true;
						}
						if (XPLevelNo == 3) {
								StoryLevelXPNo = 50;
                                QuestStoryText.text = Quest_3_TextStr;
                                QuestStoryXPText.text = RuntimeServices.op_Addition(StoryLevelXPNo.ToString("f0"), " XP");
								// Steps 3 and 4 both ask for one lion, counter QuestLionNo with
								// flag index 12. They differ in what else they switch on.
								QuestLionNo = 1;
								AnimalQuestAlive [12] = true;
								// LionOn is set before LionessActivate is called, so the flag is
								// already true while that call runs.
								LionOn = true;
								LionessActivate();
						}
						if (XPLevelNo == 4) {
								StoryLevelXPNo = 50;
                                QuestStoryText.text = Quest_4_TextStr;
                                QuestStoryXPText.text = RuntimeServices.op_Addition(StoryLevelXPNo.ToString("f0"), " XP");
								QuestLionNo = 1;
								AnimalQuestAlive [12] = true;
								// Step 4 sets BikeOn before calling BikeActivate, in the same
								// order as step 3 uses for the lion. This method never clears
								// LionOn or BikeOn.
								BikeOn = true;
								BikeActivate ();
						}
				} else {
						// Arcade level 1 sets counters here and the matching flags in the separate
						// LevelNo == 1 block below. Adding or changing a quest means editing both
						// blocks with the same animals, or a counter will be above zero with its
						// flag left false. Quests 1 to 7 each name one animal, 8 to 13 two, and 14
						// to 18 three.
						if (LevelNo == 1) {
								// QuestNo is compared through RuntimeServices.EqualityOperator,
								// the Boo runtime's late-bound equality, and not with ==. The same
								// comparison is used for every QuestNo and OurScreenWidth test in
								// this method. A QuestNo outside 1 to 18 matches nothing, so every
								// counter stays 0.
								if (RuntimeServices.EqualityOperator (QuestNo, 1)) {
										QuestReedBuckNo = 1;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 2)) {
										QuestZebraNo = 1;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 3)) {
										QuestWildeBeestNo = 1;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 4)) {
										QuestLionNo = 1;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 5)) {
										QuestGiraffeNo = 1;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 6)) {
										QuestRhinoNo = 1;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 7)) {
										QuestElephantNo = 1;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 8)) {
										// Quest 8 repeats the animals of quests 1 and 2 together,
										// reedbuck and zebra. Each two-animal quest here reuses
										// single-animal counters from quests 1 to 7.
										QuestReedBuckNo = 1;
                                        QuestZebraNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 9))
								{
                                    QuestRhinoNo = 1;
                                    QuestElephantNo = 1;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 10)) {
										QuestWildeBeestNo = 1;
                                        QuestGiraffeNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 11))
								{
                                    QuestLionNo = 1;
                                    QuestReedBuckNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 12))
								{
                                    QuestWildeBeestNo = 1;
                                    QuestZebraNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 13))
								{
                                    QuestLionNo = 1;
                                    QuestRhinoNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 14))
								{
                                    // Quests 14 to 16 name three animals, each with a count of 1.
                                    // Their flags are set by the matching branches of the block
                                    // below, at indexes 11, 16 and 14 for quest 14.
                                    QuestElephantNo = 1;
                                    QuestReedBuckNo = 1;
                                    QuestZebraNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 15))
								{
                                    QuestWildeBeestNo = 1;
                                    QuestLionNo = 1;
                                    QuestGiraffeNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 16))
								{
                                    QuestRhinoNo = 1;
                                    QuestElephantNo = 1;
                                    QuestReedBuckNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 17))
								{
                                    // The count can be above 1: quest 17 asks for 2 lions. The
                                    // flag array only records that an animal is in the quest, so
                                    // index 12 is still just set true below, with no count.
                                    QuestLionNo = 2;
                                    QuestZebraNo = 1;
                                    QuestWildeBeestNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 18))
								{
                                    // Quest 18 sets counts of 3, 1 and 2. These are the largest
                                    // level 1 numbers, and they live only in the counters.
                                    QuestGiraffeNo = 3;
                                    QuestReedBuckNo = 1;
                                    QuestRhinoNo = 2;
								}
						}
						// The condition repeats the one at the top of the counter block. This
						// block turns each named animal's counter into its flag: reedbuck 16,
						// zebra 14, wildebeest 15, lion 12, giraffe 13, rhino 17 and elephant 11.
						// It has no effect unless LevelNo is 1.
						if (LevelNo == 1) {
								if (RuntimeServices.EqualityOperator (QuestNo, 1)) {
										AnimalQuestAlive [16] = true;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 2)) {
										AnimalQuestAlive [14] = true;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 3)) {
										AnimalQuestAlive [15] = true;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 4)) {
										AnimalQuestAlive [12] = true;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 5)) {
										AnimalQuestAlive [13] = true;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 6)) {
										AnimalQuestAlive [17] = true;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 7)) {
										AnimalQuestAlive [11] = true;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 8)) {
										// Two flags for the two animals of quest 8, in the same
										// pairing as the counters. The order of assignments within
										// a branch does not matter, since each only sets a flag
										// true.
										AnimalQuestAlive [16] = true;
                                        AnimalQuestAlive [14] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 9))
								{
                                    AnimalQuestAlive[17] = true;
                                    AnimalQuestAlive[11] = true;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 10)) {
										AnimalQuestAlive [15] = true;
                                        AnimalQuestAlive [13] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 11))
								{
                                    AnimalQuestAlive[12] = true;
                                    AnimalQuestAlive[16] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 12))
								{
                                    AnimalQuestAlive[15] = true;
                                    AnimalQuestAlive[14] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 13))
								{
                                    AnimalQuestAlive[12] = true;
                                    AnimalQuestAlive[17] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 14))
								{
                                    AnimalQuestAlive[11] = true;
                                    AnimalQuestAlive[16] = true;
                                    AnimalQuestAlive[14] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 15))
								{
                                    AnimalQuestAlive[15] = true;
                                    AnimalQuestAlive[12] = true;
                                    AnimalQuestAlive[13] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 16))
								{
                                    AnimalQuestAlive[17] = true;
                                    AnimalQuestAlive[11] = true;
                                    AnimalQuestAlive[16] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 17))
								{
                                    // Quest 17 sets flags 12, 14 and 15 for lion, zebra and
                                    // wildebeest. The lion count of 2 set above has no counterpart
                                    // here.
                                    AnimalQuestAlive[12] = true;
                                    AnimalQuestAlive[14] = true;
                                    AnimalQuestAlive[15] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 18))
								{
                                    // Quest 18 sets flags 13, 16 and 17 for giraffe, reedbuck and
                                    // rhino. That ends the level 1 flags.
                                    AnimalQuestAlive[13] = true;
                                    AnimalQuestAlive[16] = true;
                                    AnimalQuestAlive[17] = true;
								}
						}
						// Arcade level 2 uses only the six counters paired with flag indexes 5 to
						// 10. Quests 1 to 6 name one animal each, 7 to 12 two, and 13 to 18 three.
						if (LevelNo == 2) {
								if (RuntimeServices.EqualityOperator (QuestNo, 1)) {
										QuestParasaurolohusNo = 1;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 2)) {
										QuestRaptorNo = 1;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 3)) {
										QuestTricertopsNo = 1;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 4)) {
										QuestDilophosaurusNo = 1;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 5)) {
										QuestPteradactylNo = 1;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 6)) {
										QuestTRexNo = 1;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 7)) {
										// Quest 7 pairs the animals of quests 1 and 2. Quests 8 to
										// 12 keep stepping through the single-animal order, each
										// pairing one animal with the next.
										QuestParasaurolohusNo = 1;
                                        QuestRaptorNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 8))
								{
                                    QuestRaptorNo = 1;
                                    QuestTricertopsNo = 1;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 9)) {
										QuestTricertopsNo = 1;
                                        QuestDilophosaurusNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 10))
								{
                                    QuestDilophosaurusNo = 1;
                                    QuestPteradactylNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 11))
								{
                                    QuestPteradactylNo = 1;
                                    QuestTRexNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 12))
								{
                                    QuestTRexNo = 1;
                                    QuestParasaurolohusNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 13))
								{
                                    QuestParasaurolohusNo = 1;
                                    QuestRaptorNo = 1;
                                    QuestTricertopsNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 14))
								{
                                    QuestTricertopsNo = 1;
                                    QuestDilophosaurusNo = 1;
                                    QuestPteradactylNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 15))
								{
                                    QuestPteradactylNo = 1;
                                    QuestTRexNo = 1;
                                    QuestParasaurolohusNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 16))
								{
                                    QuestTRexNo = 1;
                                    QuestRaptorNo = 1;
                                    QuestDilophosaurusNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 17))
								{
                                    // Quest 17 asks for 2 of the animal counted by
                                    // QuestTricertopsNo, and one each of two others. Its flag,
                                    // index 8, is set below without a count.
                                    QuestTricertopsNo = 2;
                                    QuestTRexNo = 1;
                                    QuestParasaurolohusNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 18))
								{
                                    // Quest 18 sets counts of 3, 2 and 2, the largest level 2
                                    // numbers. The block below sets their flags at 7, 6 and 5.
                                    QuestRaptorNo = 3;
                                    QuestTRexNo = 2;
                                    QuestPteradactylNo = 2;
								}
						}
						// The flags that go with the level 2 counters: Parasaurolohus 10, Raptor
						// 7, Tricertops 8, Dilophosaurus 9, Pteradactyl 5 and TRex 6. As at level
						// 1, this block and the counter block above must name the same animals for
						// each quest.
						if (LevelNo == 2) {
								if (RuntimeServices.EqualityOperator (QuestNo, 1)) {
										AnimalQuestAlive [10] = true;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 2)) {
										AnimalQuestAlive [7] = true;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 3)) {
										AnimalQuestAlive [8] = true;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 4)) {
										AnimalQuestAlive [9] = true;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 5)) {
										AnimalQuestAlive [5] = true;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 6)) {
										AnimalQuestAlive [6] = true;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 7)) {
										// Quest 7 sets flags 10 and 7, matching the two counters
										// it set above.
										AnimalQuestAlive [10] = true;
                                        AnimalQuestAlive [7] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 8))
								{
                                    AnimalQuestAlive[7] = true;
                                    AnimalQuestAlive[8] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 9))
								{
                                    AnimalQuestAlive[8] = true;
                                    AnimalQuestAlive[9] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 10))
								{
                                    AnimalQuestAlive[9] = true;
                                    AnimalQuestAlive[5] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 11))
								{
                                    AnimalQuestAlive[5] = true;
                                    AnimalQuestAlive[6] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 12))
								{
                                    AnimalQuestAlive[6] = true;
                                    AnimalQuestAlive[10] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 13))
								{
                                    // Quests 13 to 18 each set three flags, one for every counter
                                    // the matching counter branch set above.
                                    AnimalQuestAlive[10] = true;
                                    AnimalQuestAlive[7] = true;
                                    AnimalQuestAlive[8] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 14))
								{
                                    AnimalQuestAlive[8] = true;
                                    AnimalQuestAlive[9] = true;
                                    AnimalQuestAlive[5] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 15))
								{
                                    AnimalQuestAlive[5] = true;
                                    AnimalQuestAlive[6] = true;
                                    AnimalQuestAlive[10] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 16))
								{
                                    AnimalQuestAlive[6] = true;
                                    AnimalQuestAlive[7] = true;
                                    AnimalQuestAlive[9] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 17))
								{
                                    AnimalQuestAlive[8] = true;
                                    AnimalQuestAlive[6] = true;
                                    AnimalQuestAlive[10] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 18))
								{
                                    AnimalQuestAlive[7] = true;
                                    AnimalQuestAlive[6] = true;
                                    AnimalQuestAlive[5] = true;
								}
						}
						// Arcade level 3 has its own four counters, paired with flags 1 to 4. From
						// quest 10 on, it also uses counters from the level 1 and level 2 sets.
						// Quests 1 to 4 name one animal, 5 to 7 two, and 8 to 18 three.
						if (LevelNo == 3) {
								if (RuntimeServices.EqualityOperator (QuestNo, 1)) {
										QuestMegalocerosNo = 1;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 2)) {
										QuestSabertoothNo = 1;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 3)) {
										QuestWoolyRhinoNo = 1;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 4)) {
										QuestMammouthNo = 1;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 5)) {
										QuestMegalocerosNo = 1;
                                        QuestSabertoothNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 6))
								{
                                    QuestSabertoothNo = 1;
                                    QuestWoolyRhinoNo = 1;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 7)) {
										QuestWoolyRhinoNo = 1;
                                        QuestMammouthNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 8))
								{
                                    // Quest 8 names all of quest 5's animals plus the mammouth, so
                                    // three counters are set to 1.
                                    QuestMammouthNo = 1;
                                    QuestMegalocerosNo = 1;
                                    QuestSabertoothNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 9))
								{
                                    QuestSabertoothNo = 1;
                                    QuestWoolyRhinoNo = 1;
                                    QuestMammouthNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 10))
								{
                                    QuestMegalocerosNo = 1;
                                    QuestSabertoothNo = 1;
                                    // The first mixed quest adds the lion, counter QuestLionNo
                                    // with flag 12, beside two of this level's own animals. Quests
                                    // 11 to 18 each mix one or two animals from the other levels
                                    // in the same way.
                                    QuestLionNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 11))
								{
                                    QuestReedBuckNo = 1;
                                    QuestParasaurolohusNo = 1;
                                    QuestMegalocerosNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 12))
								{
                                    QuestZebraNo = 1;
                                    QuestRaptorNo = 1;
                                    QuestSabertoothNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 13))
								{
                                    QuestWildeBeestNo = 1;
                                    QuestTricertopsNo = 1;
                                    QuestWoolyRhinoNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 14))
								{
                                    QuestLionNo = 1;
                                    QuestDilophosaurusNo = 1;
                                    QuestMammouthNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 15))
								{
                                    QuestGiraffeNo = 1;
                                    QuestPteradactylNo = 1;
                                    QuestMegalocerosNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 16))
								{
                                    QuestRhinoNo = 1;
                                    QuestTRexNo = 1;
                                    QuestMegalocerosNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 17))
								{
                                    // Quest 17 asks for 2 of the animal counted by
                                    // QuestElephantNo, flag 11.
                                    QuestElephantNo = 2;
                                    QuestParasaurolohusNo = 1;
                                    QuestWoolyRhinoNo = 1;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 18))
								{
                                    // Quest 18 sets counts of 3, 1 and 2, with flags 6, 12 and 1
                                    // set in the block below.
                                    QuestTRexNo = 3;
                                    QuestLionNo = 1;
                                    QuestMammouthNo = 2;
								}
						}
						// Flags for level 3. Indexes 1 to 4 cover this level's own animals, and
						// the other indexes follow the pairing listed at the top of the method for
						// the animals borrowed from other levels.
						if (LevelNo == 3) {
								if (RuntimeServices.EqualityOperator (QuestNo, 1)) {
										AnimalQuestAlive [4] = true;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 2)) {
										AnimalQuestAlive [2] = true;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 3)) {
										AnimalQuestAlive [3] = true;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 4)) {
										AnimalQuestAlive [1] = true;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 5)) {
										AnimalQuestAlive [4] = true;
                                        AnimalQuestAlive [2] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 6))
								{
                                    AnimalQuestAlive[2] = true;
                                    AnimalQuestAlive[3] = true;
								}
								if (RuntimeServices.EqualityOperator (QuestNo, 7)) {
										AnimalQuestAlive [3] = true;
                                        AnimalQuestAlive [1] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 8))
								{
                                    AnimalQuestAlive[1] = true;
                                    AnimalQuestAlive[4] = true;
                                    AnimalQuestAlive[2] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 9))
								{
                                    AnimalQuestAlive[2] = true;
                                    AnimalQuestAlive[3] = true;
                                    AnimalQuestAlive[1] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 10))
								{
                                    AnimalQuestAlive[4] = true;
                                    AnimalQuestAlive[2] = true;
                                    // Index 12 is the lion flag, matching QuestLionNo in quest 10
                                    // above. Both the counter branch and this flag branch have to
                                    // change together if the borrowed animal changes.
                                    AnimalQuestAlive[12] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 11))
								{
                                    AnimalQuestAlive[16] = true;
                                    AnimalQuestAlive[10] = true;
                                    AnimalQuestAlive[4] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 12))
								{
                                    AnimalQuestAlive[14] = true;
                                    AnimalQuestAlive[7] = true;
                                    AnimalQuestAlive[2] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 13))
								{
                                    AnimalQuestAlive[15] = true;
                                    AnimalQuestAlive[8] = true;
                                    AnimalQuestAlive[3] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 14))
								{
                                    AnimalQuestAlive[12] = true;
                                    AnimalQuestAlive[9] = true;
                                    AnimalQuestAlive[1] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 15))
								{
                                    AnimalQuestAlive[13] = true;
                                    AnimalQuestAlive[5] = true;
                                    AnimalQuestAlive[4] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 16))
								{
                                    AnimalQuestAlive[17] = true;
                                    AnimalQuestAlive[6] = true;
                                    AnimalQuestAlive[4] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 17))
								{
                                    AnimalQuestAlive[11] = true;
                                    AnimalQuestAlive[10] = true;
                                    AnimalQuestAlive[3] = true;
								}
                                if (RuntimeServices.EqualityOperator(QuestNo, 18))
								{
                                    // Quest 18 sets flags 6, 12 and 1, matching the TRex, lion and
                                    // mammouth counters set above.
                                    AnimalQuestAlive[6] = true;
                                    AnimalQuestAlive[12] = true;
                                    AnimalQuestAlive[1] = true;
								}
						}
						// Only the six full-size labels are disabled. The Sm labels are left as
						// they are. The code below may write text into the full-size labels, but
						// this method never enables them again.
						Quest1_1Text.enabled = false;
						Quest2_1Text.enabled = false;
						Quest2_2Text.enabled = false;
						Quest3_1Text.enabled = false;
						Quest3_2Text.enabled = false;
						Quest3_3Text.enabled = false;
						// The number of text lines for a level 1 quest is looked up in
						// QuestLevel1Amounts, using QuestNo directly as the index, so the table
						// must reach index 18. Each count is tested separately. If the entry is
						// not 1, 2 or 3, no text is written and QuestShowsNo keeps the value it
						// had before this call, since it is not reset at the start.
						if (LevelNo == 1) {
								if (RuntimeServices.EqualityOperator (QuestLevel1Amounts [QuestNo], 1)) {
										// QuestShowsNo records that the one-line layout applies.
										// Each one-line quest writes only Quest1_1SmText or
										// Quest1_1Text.
										QuestShowsNo = 1;
										// The small labels are used on the iPhone build or when
										// OurScreenWidth equals exactly 480. For example, a width
										// of 480 picks the Sm labels even when IphoneVersion is
										// false. A width of 1024 with IphoneVersion false picks
										// the full-size ones.
										if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
												// The one-line texts only cover quests 1 to 7, so
												// the amount table has to give 1 for those quests
												// for their text to appear.
												if (RuntimeServices.EqualityOperator (QuestNo, 1)) {
														Quest1_1SmText.text = Quest1_1TextStr;
												}
												if (RuntimeServices.EqualityOperator (QuestNo, 2)) {
														Quest1_1SmText.text = Quest1_2TextStr;
												}
												if (RuntimeServices.EqualityOperator (QuestNo, 3)) {
														Quest1_1SmText.text = Quest1_3TextStr;
												}
												if (RuntimeServices.EqualityOperator (QuestNo, 4)) {
														Quest1_1SmText.text = Quest1_4TextStr;
												}
												if (RuntimeServices.EqualityOperator (QuestNo, 5)) {
														Quest1_1SmText.text = Quest1_5TextStr;
												}
												if (RuntimeServices.EqualityOperator (QuestNo, 6)) {
														Quest1_1SmText.text = Quest1_6TextStr;
												}
                                                if (RuntimeServices.EqualityOperator(QuestNo, 7))
												{
                                                    Quest1_1SmText.text = Quest1_7TextStr;
												}
										} else {
												// The same seven texts go to the full-size label
												// that was disabled above. Only the label used
												// changes, not the text chosen.
												if (RuntimeServices.EqualityOperator (QuestNo, 1)) {
														Quest1_1Text.text = Quest1_1TextStr;
												}
												if (RuntimeServices.EqualityOperator (QuestNo, 2)) {
														Quest1_1Text.text = Quest1_2TextStr;
												}
												if (RuntimeServices.EqualityOperator (QuestNo, 3)) {
														Quest1_1Text.text = Quest1_3TextStr;
												}
												if (RuntimeServices.EqualityOperator (QuestNo, 4)) {
														Quest1_1Text.text = Quest1_4TextStr;
												}
												if (RuntimeServices.EqualityOperator (QuestNo, 5)) {
														Quest1_1Text.text = Quest1_5TextStr;
												}
												if (RuntimeServices.EqualityOperator (QuestNo, 6)) {
														Quest1_1Text.text = Quest1_6TextStr;
												}
                                                if (RuntimeServices.EqualityOperator(QuestNo, 7))
												{
                                                    Quest1_1Text.text = Quest1_7TextStr;
												}
										}
								}
								// Two-line text is written only for quests 8 to 13. If the amount
								// table gave 2 for any other quest, QuestShowsNo would become 2
								// and the labels would keep their old text.
								if (RuntimeServices.EqualityOperator (QuestLevel1Amounts [QuestNo], 2)) {
										QuestShowsNo = 2;
										if (RuntimeServices.EqualityOperator (QuestNo, 8)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														// Each two-line quest fills two labels of the chosen
														// size, first line then second.
														Quest2_1SmText.text = Quest1_8_1TextStr;
														Quest2_2SmText.text = Quest1_8_2TextStr;
												} else {
														Quest2_1Text.text = Quest1_8_1TextStr;
														Quest2_2Text.text = Quest1_8_2TextStr;
												}
										}
                                        if (RuntimeServices.EqualityOperator(QuestNo, 9))
										{
                                            if (IphoneVersion || RuntimeServices.EqualityOperator(OurScreenWidth, 480))
											{
											    Quest2_1SmText.text = Quest1_9_1TextStr;
											    Quest2_2SmText.text = Quest1_9_2TextStr;
											}
											else 
											{
											    Quest2_1Text.text = Quest1_9_1TextStr;
											    Quest2_2Text.text = Quest1_9_2TextStr;
											}
										}
										if (RuntimeServices.EqualityOperator (QuestNo, 10)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest2_1SmText.text = Quest1_10_1TextStr;
														Quest2_2SmText.text = Quest1_10_2TextStr;
												} else {
														Quest2_1Text.text = Quest1_10_1TextStr;
														Quest2_2Text.text = Quest1_10_2TextStr;
												}
										}
										if (RuntimeServices.EqualityOperator (QuestNo, 11)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest2_1SmText.text = Quest1_11_1TextStr;
														Quest2_2SmText.text = Quest1_11_2TextStr;
												} else {
														Quest2_1Text.text = Quest1_11_1TextStr;
														Quest2_2Text.text = Quest1_11_2TextStr;
												}
										}
                                        if (RuntimeServices.EqualityOperator(QuestNo, 12))
										{
                                            if (IphoneVersion || RuntimeServices.EqualityOperator(OurScreenWidth, 480))
											{
											    Quest2_1SmText.text = Quest1_12_1TextStr;
											    Quest2_2SmText.text = Quest1_12_2TextStr;
											}
											else 
											{
											    Quest2_1Text.text = Quest1_12_1TextStr;
											    Quest2_2Text.text = Quest1_12_2TextStr;
											}
										}
										if (RuntimeServices.EqualityOperator (QuestNo, 13)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest2_1SmText.text = Quest1_13_1TextStr;
														Quest2_2SmText.text = Quest1_13_2TextStr;
												} else {
														Quest2_1Text.text = Quest1_13_1TextStr;
														Quest2_2Text.text = Quest1_13_2TextStr;
												}
										}
								}
								// Three-line text covers quests 14 to 18, the three-animal quests
								// of level 1. Each writes three labels of the chosen size.
								if (RuntimeServices.EqualityOperator (QuestLevel1Amounts [QuestNo], 3)) {
										QuestShowsNo = 3;
										if (RuntimeServices.EqualityOperator (QuestNo, 14)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest3_1SmText.text = Quest1_14_1TextStr;
														Quest3_2SmText.text = Quest1_14_2TextStr;
														Quest3_3SmText.text = Quest1_14_3TextStr;
												} else {
														Quest3_1Text.text = Quest1_14_1TextStr;
														Quest3_2Text.text = Quest1_14_2TextStr;
														Quest3_3Text.text = Quest1_14_3TextStr;
												}
										}
										if (RuntimeServices.EqualityOperator (QuestNo, 15)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest3_1SmText.text = Quest1_15_1TextStr;
														Quest3_2SmText.text = Quest1_15_2TextStr;
														Quest3_3SmText.text = Quest1_15_3TextStr;
												} else {
														Quest3_1Text.text = Quest1_15_1TextStr;
														Quest3_2Text.text = Quest1_15_2TextStr;
														Quest3_3Text.text = Quest1_15_3TextStr;
												}
										}
										if (RuntimeServices.EqualityOperator (QuestNo, 16)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest3_1SmText.text = Quest1_16_1TextStr;
														Quest3_2SmText.text = Quest1_16_2TextStr;
														Quest3_3SmText.text = Quest1_16_3TextStr;
												} else {
														Quest3_1Text.text = Quest1_16_1TextStr;
														Quest3_2Text.text = Quest1_16_2TextStr;
														Quest3_3Text.text = Quest1_16_3TextStr;
												}
										}
										// Quest 17 fills the three small or three full-size
										// labels, depending on the same size test as every other
										// branch.
										if (RuntimeServices.EqualityOperator (QuestNo, 17)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest3_1SmText.text = Quest1_17_1TextStr;
														Quest3_2SmText.text = Quest1_17_2TextStr;
														Quest3_3SmText.text = Quest1_17_3TextStr;
												} else {
														Quest3_1Text.text = Quest1_17_1TextStr;
														Quest3_2Text.text = Quest1_17_2TextStr;
														Quest3_3Text.text = Quest1_17_3TextStr;
												}
										}
                                        if (RuntimeServices.EqualityOperator(QuestNo, 18))
										{
                                            if (IphoneVersion || RuntimeServices.EqualityOperator(OurScreenWidth, 480))
											{
											    Quest3_1SmText.text = Quest1_18_1TextStr;
											    Quest3_2SmText.text = Quest1_18_2TextStr;
											    Quest3_3SmText.text = Quest1_18_3TextStr;
											}
											else 
											{
											    Quest3_1Text.text = Quest1_18_1TextStr;
											    Quest3_2Text.text = Quest1_18_2TextStr;
											    Quest3_3Text.text = Quest1_18_3TextStr;
											}
										}
								}
						}
						// Level 2 uses its own QuestLevel2Amounts table, again indexed directly by
						// QuestNo. The text branches cover quests 1 to 6 for one line, 7 to 12 for
						// two and 13 to 18 for three. These ranges match how many animals each
						// level 2 quest names above.
						if (LevelNo == 2) {
								if (RuntimeServices.EqualityOperator (QuestLevel2Amounts [QuestNo], 1)) {
										QuestShowsNo = 1;
										// The size test is the same as at level 1: iPhone build or
										// a screen width of exactly 480 picks the Sm label.
										if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
												if (RuntimeServices.EqualityOperator (QuestNo, 1)) {
														Quest1_1SmText.text = Quest2_1TextStr;
												}
												if (RuntimeServices.EqualityOperator (QuestNo, 2)) {
														Quest1_1SmText.text = Quest2_2TextStr;
												}
												if (RuntimeServices.EqualityOperator (QuestNo, 3)) {
														Quest1_1SmText.text = Quest2_3TextStr;
												}
												if (RuntimeServices.EqualityOperator (QuestNo, 4)) {
														Quest1_1SmText.text = Quest2_4TextStr;
												}
												if (RuntimeServices.EqualityOperator (QuestNo, 5)) {
														Quest1_1SmText.text = Quest2_5TextStr;
												}
                                                if (RuntimeServices.EqualityOperator(QuestNo, 6))
												{
                                                    Quest1_1SmText.text = Quest2_6TextStr;
												}
										} else {
												if (RuntimeServices.EqualityOperator (QuestNo, 1)) {
														Quest1_1Text.text = Quest2_1TextStr;
												}
												if (RuntimeServices.EqualityOperator (QuestNo, 2)) {
														Quest1_1Text.text = Quest2_2TextStr;
												}
												if (RuntimeServices.EqualityOperator (QuestNo, 3)) {
														Quest1_1Text.text = Quest2_3TextStr;
												}
												if (RuntimeServices.EqualityOperator (QuestNo, 4)) {
														Quest1_1Text.text = Quest2_4TextStr;
												}
												if (RuntimeServices.EqualityOperator (QuestNo, 5)) {
														Quest1_1Text.text = Quest2_5TextStr;
												}
                                                if (RuntimeServices.EqualityOperator(QuestNo, 6))
												{
                                                    Quest1_1Text.text = Quest2_6TextStr;
												}
										}
								}
								// Two-line level 2 text covers quests 7 to 12. Any other quest
								// with an amount of 2 would set QuestShowsNo without writing text.
								if (RuntimeServices.EqualityOperator (QuestLevel2Amounts [QuestNo], 2)) {
										QuestShowsNo = 2;
										if (RuntimeServices.EqualityOperator (QuestNo, 7)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest2_1SmText.text = Quest2_7_1TextStr;
														Quest2_2SmText.text = Quest2_7_2TextStr;
												} else {
														Quest2_1Text.text = Quest2_7_1TextStr;
														Quest2_2Text.text = Quest2_7_2TextStr;
												}
										}
										if (RuntimeServices.EqualityOperator (QuestNo, 8)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest2_1SmText.text = Quest2_8_1TextStr;
														Quest2_2SmText.text = Quest2_8_2TextStr;
												} else {
														Quest2_1Text.text = Quest2_8_1TextStr;
														Quest2_2Text.text = Quest2_8_2TextStr;
												}
										}
										if (RuntimeServices.EqualityOperator (QuestNo, 9)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest2_1SmText.text = Quest2_9_1TextStr;
														Quest2_2SmText.text = Quest2_9_2TextStr;
												} else {
														Quest2_1Text.text = Quest2_9_1TextStr;
														Quest2_2Text.text = Quest2_9_2TextStr;
												}
										}
                                        if (RuntimeServices.EqualityOperator(QuestNo, 10))
										{
                                            if (IphoneVersion || RuntimeServices.EqualityOperator(OurScreenWidth, 480))
											{
											    Quest2_1SmText.text = Quest2_10_1TextStr;
											    Quest2_2SmText.text = Quest2_10_2TextStr;
											}
											else 
											{
											    Quest2_1Text.text = Quest2_10_1TextStr;
											    Quest2_2Text.text = Quest2_10_2TextStr;
											}
										}
										if (RuntimeServices.EqualityOperator (QuestNo, 11)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest2_1SmText.text = Quest2_11_1TextStr;
														Quest2_2SmText.text = Quest2_11_2TextStr;
												} else {
														Quest2_1Text.text = Quest2_11_1TextStr;
														Quest2_2Text.text = Quest2_11_2TextStr;
												}
										}
										if (RuntimeServices.EqualityOperator (QuestNo, 12)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest2_1SmText.text = Quest2_12_1TextStr;
														Quest2_2SmText.text = Quest2_12_2TextStr;
												} else {
														Quest2_1Text.text = Quest2_12_1TextStr;
														Quest2_2Text.text = Quest2_12_2TextStr;
												}
										}
								}
								// Three-line level 2 text covers quests 13 to 18. Each writes the
								// three labels of the chosen size with that quest's three strings.
								if (RuntimeServices.EqualityOperator (QuestLevel2Amounts [QuestNo], 3)) {
										QuestShowsNo = 3;
										if (RuntimeServices.EqualityOperator (QuestNo, 13)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest3_1SmText.text = Quest2_13_1TextStr;
														Quest3_2SmText.text = Quest2_13_2TextStr;
														Quest3_3SmText.text = Quest2_13_3TextStr;
												} else {
														Quest3_1Text.text = Quest2_13_1TextStr;
														Quest3_2Text.text = Quest2_13_2TextStr;
														Quest3_3Text.text = Quest2_13_3TextStr;
												}
										}
										if (RuntimeServices.EqualityOperator (QuestNo, 14)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest3_1SmText.text = Quest2_14_1TextStr;
														Quest3_2SmText.text = Quest2_14_2TextStr;
														Quest3_3SmText.text = Quest2_14_3TextStr;
												} else {
														Quest3_1Text.text = Quest2_14_1TextStr;
														Quest3_2Text.text = Quest2_14_2TextStr;
														Quest3_3Text.text = Quest2_14_3TextStr;
												}
										}
										if (RuntimeServices.EqualityOperator (QuestNo, 15)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest3_1SmText.text = Quest2_15_1TextStr;
														Quest3_2SmText.text = Quest2_15_2TextStr;
														Quest3_3SmText.text = Quest2_15_3TextStr;
												} else {
														Quest3_1Text.text = Quest2_15_1TextStr;
														Quest3_2Text.text = Quest2_15_2TextStr;
														Quest3_3Text.text = Quest2_15_3TextStr;
												}
										}
										if (RuntimeServices.EqualityOperator (QuestNo, 16)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest3_1SmText.text = Quest2_16_1TextStr;
														Quest3_2SmText.text = Quest2_16_2TextStr;
														Quest3_3SmText.text = Quest2_16_3TextStr;
												} else {
														Quest3_1Text.text = Quest2_16_1TextStr;
														Quest3_2Text.text = Quest2_16_2TextStr;
														Quest3_3Text.text = Quest2_16_3TextStr;
												}
										}
										if (RuntimeServices.EqualityOperator (QuestNo, 17)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest3_1SmText.text = Quest2_17_1TextStr;
														Quest3_2SmText.text = Quest2_17_2TextStr;
														Quest3_3SmText.text = Quest2_17_3TextStr;
												} else {
														Quest3_1Text.text = Quest2_17_1TextStr;
														Quest3_2Text.text = Quest2_17_2TextStr;
														Quest3_3Text.text = Quest2_17_3TextStr;
												}
										}
                                        if (RuntimeServices.EqualityOperator(QuestNo, 18))
										{
                                            if (IphoneVersion || RuntimeServices.EqualityOperator(OurScreenWidth, 480))
											{
											    Quest3_1SmText.text = Quest2_18_1TextStr;
											    Quest3_2SmText.text = Quest2_18_2TextStr;
											    Quest3_3SmText.text = Quest2_18_3TextStr;
											}
											else 
											{
											    Quest3_1Text.text = Quest2_18_1TextStr;
											    Quest3_2Text.text = Quest2_18_2TextStr;
											    Quest3_3Text.text = Quest2_18_3TextStr;
											}
										}
								}
						}
						// Level 3 uses QuestLevel3Amounts, indexed by QuestNo. Its text ranges are
						// 1 to 4 for one line, 5 to 7 for two and 8 to 18 for three. These match
						// the level 3 counter branches, where quests 8 to 18 each name three
						// animals.
						if (LevelNo == 3) {
								if (RuntimeServices.EqualityOperator (QuestLevel3Amounts [QuestNo], 1)) {
										QuestShowsNo = 1;
										if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
												if (RuntimeServices.EqualityOperator (QuestNo, 1)) {
														Quest1_1SmText.text = Quest3_1TextStr;
												}
												if (RuntimeServices.EqualityOperator (QuestNo, 2)) {
														Quest1_1SmText.text = Quest3_2TextStr;
												}
												if (RuntimeServices.EqualityOperator (QuestNo, 3)) {
														Quest1_1SmText.text = Quest3_3TextStr;
												}
                                                if (RuntimeServices.EqualityOperator(QuestNo, 4))
												{
                                                    Quest1_1SmText.text = Quest3_4TextStr;
												}
										} else {
												if (RuntimeServices.EqualityOperator (QuestNo, 1)) {
														Quest1_1Text.text = Quest3_1TextStr;
												}
												if (RuntimeServices.EqualityOperator (QuestNo, 2)) {
														Quest1_1Text.text = Quest3_2TextStr;
												}
												if (RuntimeServices.EqualityOperator (QuestNo, 3)) {
														Quest1_1Text.text = Quest3_3TextStr;
												}
                                                if (RuntimeServices.EqualityOperator(QuestNo, 4))
												{
                                                    Quest1_1Text.text = Quest3_4TextStr;
												}
										}
								}
								// Two-line level 3 text covers only quests 5 to 7, the three
								// two-animal quests of this level.
								if (RuntimeServices.EqualityOperator (QuestLevel3Amounts [QuestNo], 2)) {
										QuestShowsNo = 2;
										if (RuntimeServices.EqualityOperator (QuestNo, 5)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest2_1SmText.text = Quest3_5_1TextStr;
														Quest2_2SmText.text = Quest3_5_2TextStr;
												} else {
														Quest2_1Text.text = Quest3_5_1TextStr;
														Quest2_2Text.text = Quest3_5_2TextStr;
												}
										}
										if (RuntimeServices.EqualityOperator (QuestNo, 6)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest2_1SmText.text = Quest3_6_1TextStr;
														Quest2_2SmText.text = Quest3_6_2TextStr;
												} else {
														Quest2_1Text.text = Quest3_6_1TextStr;
														Quest2_2Text.text = Quest3_6_2TextStr;
												}
										}
                                        if (RuntimeServices.EqualityOperator(QuestNo, 7))
										{
                                            if (IphoneVersion || RuntimeServices.EqualityOperator(OurScreenWidth, 480))
											{
											    Quest2_1SmText.text = Quest3_7_1TextStr;
											    Quest2_2SmText.text = Quest3_7_2TextStr;
											}
											else 
											{
											    Quest2_1Text.text = Quest3_7_1TextStr;
											    Quest2_2Text.text = Quest3_7_2TextStr;
											}
										}
								}
								// Three-line text covers quests 8 to 18, eleven quests in all.
								// This includes the quests that mix in animals from the other
								// levels.
								if (RuntimeServices.EqualityOperator (QuestLevel3Amounts [QuestNo], 3)) {
										QuestShowsNo = 3;
										if (RuntimeServices.EqualityOperator (QuestNo, 8)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest3_1SmText.text = Quest3_8_1TextStr;
														Quest3_2SmText.text = Quest3_8_2TextStr;
														Quest3_3SmText.text = Quest3_8_3TextStr;
												} else {
														Quest3_1Text.text = Quest3_8_1TextStr;
														Quest3_2Text.text = Quest3_8_2TextStr;
														Quest3_3Text.text = Quest3_8_3TextStr;
												}
										}
										if (RuntimeServices.EqualityOperator (QuestNo, 9)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest3_1SmText.text = Quest3_9_1TextStr;
														Quest3_2SmText.text = Quest3_9_2TextStr;
														Quest3_3SmText.text = Quest3_9_3TextStr;
												} else {
														Quest3_1Text.text = Quest3_9_1TextStr;
														Quest3_2Text.text = Quest3_9_2TextStr;
														Quest3_3Text.text = Quest3_9_3TextStr;
												}
										}
										if (RuntimeServices.EqualityOperator (QuestNo, 10)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest3_1SmText.text = Quest3_10_1TextStr;
														Quest3_2SmText.text = Quest3_10_2TextStr;
														Quest3_3SmText.text = Quest3_10_3TextStr;
												} else {
														Quest3_1Text.text = Quest3_10_1TextStr;
														Quest3_2Text.text = Quest3_10_2TextStr;
														Quest3_3Text.text = Quest3_10_3TextStr;
												}
										}
										if (RuntimeServices.EqualityOperator (QuestNo, 11)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest3_1SmText.text = Quest3_11_1TextStr;
														Quest3_2SmText.text = Quest3_11_2TextStr;
														Quest3_3SmText.text = Quest3_11_3TextStr;
												} else {
														Quest3_1Text.text = Quest3_11_1TextStr;
														Quest3_2Text.text = Quest3_11_2TextStr;
														Quest3_3Text.text = Quest3_11_3TextStr;
												}
										}
                                        if (RuntimeServices.EqualityOperator(QuestNo, 12))
										{
                                            if (IphoneVersion || RuntimeServices.EqualityOperator(OurScreenWidth, 480))
											{
											    Quest3_1SmText.text = Quest3_12_1TextStr;
											    Quest3_2SmText.text = Quest3_12_2TextStr;
											    Quest3_3SmText.text = Quest3_12_3TextStr;
											}
											else 
											{
											    Quest3_1Text.text = Quest3_12_1TextStr;
											    Quest3_2Text.text = Quest3_12_2TextStr;
											    Quest3_3Text.text = Quest3_12_3TextStr;
											}
										}
										if (RuntimeServices.EqualityOperator (QuestNo, 13)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest3_1SmText.text = Quest3_13_1TextStr;
														Quest3_2SmText.text = Quest3_13_2TextStr;
														Quest3_3SmText.text = Quest3_13_3TextStr;
												} else {
														Quest3_1Text.text = Quest3_13_1TextStr;
														Quest3_2Text.text = Quest3_13_2TextStr;
														Quest3_3Text.text = Quest3_13_3TextStr;
												}
										}
										if (RuntimeServices.EqualityOperator (QuestNo, 14)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest3_1SmText.text = Quest3_14_1TextStr;
														Quest3_2SmText.text = Quest3_14_2TextStr;
														Quest3_3SmText.text = Quest3_14_3TextStr;
												} else {
														Quest3_1Text.text = Quest3_14_1TextStr;
														Quest3_2Text.text = Quest3_14_2TextStr;
														Quest3_3Text.text = Quest3_14_3TextStr;
												}
										}
                                        if (RuntimeServices.EqualityOperator(QuestNo, 15))
										{
                                            if (IphoneVersion || RuntimeServices.EqualityOperator(OurScreenWidth, 480))
											{
											    Quest3_1SmText.text = Quest3_15_1TextStr;
											    Quest3_2SmText.text = Quest3_15_2TextStr;
											    Quest3_3SmText.text = Quest3_15_3TextStr;
											}
											else 
											{
											    Quest3_1Text.text = Quest3_15_1TextStr;
											    Quest3_2Text.text = Quest3_15_2TextStr;
											    Quest3_3Text.text = Quest3_15_3TextStr;
											}
										}
                                        if (RuntimeServices.EqualityOperator(QuestNo, 16))
										{
                                            if (IphoneVersion || RuntimeServices.EqualityOperator(OurScreenWidth, 480))
											{
											    Quest3_1SmText.text = Quest3_16_1TextStr;
											    Quest3_2SmText.text = Quest3_16_2TextStr;
											    Quest3_3SmText.text = Quest3_16_3TextStr;
											}
											else 
											{
											    Quest3_1Text.text = Quest3_16_1TextStr;
											    Quest3_2Text.text = Quest3_16_2TextStr;
											    Quest3_3Text.text = Quest3_16_3TextStr;
											}
										}
										if (RuntimeServices.EqualityOperator (QuestNo, 17)) {
												if (IphoneVersion || RuntimeServices.EqualityOperator (OurScreenWidth, 480)) {
														Quest3_1SmText.text = Quest3_17_1TextStr;
														Quest3_2SmText.text = Quest3_17_2TextStr;
														Quest3_3SmText.text = Quest3_17_3TextStr;
												} else {
														Quest3_1Text.text = Quest3_17_1TextStr;
														Quest3_2Text.text = Quest3_17_2TextStr;
														Quest3_3Text.text = Quest3_17_3TextStr;
												}
										}
                                        // The last three-line quest. If LevelNo is not 1, 2 or 3,
                                        // none of the text blocks run: the full-size labels stay
                                        // disabled, and the labels and QuestShowsNo keep their
                                        // previous values.
                                        if (RuntimeServices.EqualityOperator(QuestNo, 18))
										{
                                            if (IphoneVersion || RuntimeServices.EqualityOperator(OurScreenWidth, 480))
											{
											    Quest3_1SmText.text = Quest3_18_1TextStr;
											    Quest3_2SmText.text = Quest3_18_2TextStr;
											    Quest3_3SmText.text = Quest3_18_3TextStr;
											}
											else 
											{
											    Quest3_1Text.text = Quest3_18_1TextStr;
											    Quest3_2Text.text = Quest3_18_2TextStr;
											    Quest3_3Text.text = Quest3_18_3TextStr;
											}
										}
								}
						}
				}

		}
}
