/*
 * Resolves a fired shot against the scene's animals, scares animals near where a shot landed,
 * pulses tutorial hints and turns nearby cages. HitSomething reads the hit already stored in the
 * shared RayHitSomething field and compares its transform with each species' collider transforms
 * in a fixed order. It handles only the first match and then returns, so only a shot that matches
 * no animal, including one that kills a scarab, reaches OnFireNearMiss with the same hit. Hit
 * counts, the Dying, Dead, Run and Hurt flags, quest counters and GetAwardsData are class fields
 * shared with the run, die and quest methods called here, so their values carry over from shot to
 * shot. HintsTutorial and Cages each do one step per call and keep their progress in class
 * counters and transforms.
 */
using UnityEngine;

public partial class AssassinMainLoopBackUp : MonoBehaviour {

	/// <summary>
	/// Expects RayHitSomething to hold the shot's ray hit before the call. Every species block
	/// follows one pattern. It skips an animal already dying or dead and spawns HitParticles at the
	/// hit point. Then it either kills the animal or counts the hit and reacts. GunType 2 kills
	/// outright for every species except the T-Rex and Spino, which instead add 3 to their hit
	/// count.
	/// </summary>
	public virtual void  HitSomething (){					
		int loop = 0;
		// Holds each spawned particle instance for whichever species was hit; it is only used to
		// reparent that instance.
		GameObject MammothObj;
		// Most of these loops stop after index 0, so each of those species is treated as one
		// animal; only the raptor loop below covers three.
		while(loop < 1){	
			 // Animals already flagged dying or dead are skipped, so another shot during a death
			 // animation cannot count a second kill or award.
			 if(!MammothDead[loop] && !MammothDying[loop]){
				if(RayHitSomething.transform == MammothColTrans[loop].transform){	// Mammoth CODE
					MammothObj = null;
					MammothObj = Instantiate(HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation) as GameObject;
					// Parenting the particles under the collider transform makes the effect move
					// with the animal.
					MammothObj.transform.parent = MammothColTrans[loop].transform;
					// kills the Mammoth in 5 shots or by using the Assassin
					if(MammothHitCount[loop] >= 5 || GunType == 2){
						// Kill tallies persist through PlayerPrefs under AwardsDataAmount plus the
						// slot number. The slots are raptor 0, T-Rex 1, triceratops 2,
						// Dilophosaurus 3, Parasaurolohus 4, Pterdactyl 5, mammoth 6, Megaloceros
						// 7, Sabertooth 8 and wooly rhino 9.
						GetAwardsData[6] = GetAwardsData[6] + 1;
	PlayerPrefs.SetInt("AwardsDataAmount6", GetAwardsData[6]);	
						MammothAnimation[loop].CrossFade("MammothDie");
						MammothDying[loop] = true;
						if(!MammothDieSound.isPlaying){
							MammothDieSound.Play();
						}
						// Disabling the collider object stops later rays from matching this animal
						// while its death animation plays.
						MammothColObj[loop].active = false;
						// The quest counter is floored at 0, so kills past the quest target leave
						// it at 0. QuestEndCheck still runs after every kill, whether or not the
						// counter moved.
						if(QuestMammouthNo > 0){
							QuestMammouthNo -= 1;
						}
						QuestEndCheck();			
						// XpAddValue is set just before every XpAddon call in this method. It is 4
						// here, 3 for Megaloceros and Pterdactyl, 5 for wooly rhino, T-Rex and
						// Spino, and 0.1 for a scarab.
						BulletHitSomething = true;
						XpAddValue = 4;
						XpAddon();
					}
					// the Mammoth runs, or is hurt if it is already running
					else{
						// The die sound doubles as the pain sound for a running mammoth, and the
						// isPlaying guard keeps it from restarting mid-clip on rapid hits.
						MammothHitCount[loop] = MammothHitCount[loop] + 1;					
						if(!MammothRun[loop]){
							MammothMakeRun();
						}
						else{
							if(!MammothDieSound.isPlaying){
								MammothDieSound.Play();
							}
							MammothHurt[loop] = true;
							MammothAnimation[loop].CrossFade("MammothShot");
						}																		
					}
					// Returning here ends the method, so OnFireNearMiss is not reached for a shot
					// that struck a mammoth; the same holds for every species block below.
					return;
				}
			}
			loop += 1;
		}
		//------------------------------------------------------------------------------------------
		loop = 0;
		while(loop < 1){	
			 if(!MegalocerosDead[loop] && !MegalocerosDying[loop]){
				// The Megaloceros uses the same pattern as the mammoth, with a threshold of 3 and
				// award slot 7.
				if(RayHitSomething.transform == MegalocerosColTrans[loop].transform){	// Megaloceros CODE
					MammothObj = Instantiate(HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation) as GameObject;
					MammothObj.transform.parent = MegalocerosColTrans[loop].transform;
					// kills the Megaloceros in 3 shots or by using the Assassin
					if(MegalocerosHitCount[loop] >= 3 || GunType == 2){
						GetAwardsData[7] = GetAwardsData[7] + 1;
	PlayerPrefs.SetInt("AwardsDataAmount7", GetAwardsData[7]);					
						// The death clip depends on whether the animal was running when killed: a
						// run-die clip if running, a stand-die clip otherwise.
						if(MegalocerosRun[loop]){
							MegalocerosAnimation[loop].CrossFade("MegalocerosRunDie");
						}
						else{
							MegalocerosAnimation[loop].CrossFade("MegalocerosStandDie");
						}
						MegalocerosDying[loop] = true;
						if(!MegalocerosDieSound.isPlaying){
							MegalocerosDieSound.Play();
						}
						MegalocerosColObj[loop].active = false;
						if(QuestMegalocerosNo > 0){
							QuestMegalocerosNo -= 1;
						}
						QuestEndCheck();					
						BulletHitSomething = true;
						XpAddValue = 3;
						XpAddon();
					}
					// the Megaloceros runs, or is hurt if it is already running
					else{
						MegalocerosHitCount[loop] = MegalocerosHitCount[loop] + 1;								
						if(!MegalocerosRun[loop]){
							MegalocerosMakeRun();
						}
						else{
							if(!MegalocerosDieSound.isPlaying){
								MegalocerosDieSound.Play();
							}
							MegalocerosHurt[loop] = true;
							MegalocerosAnimation[loop].CrossFade("MegalocerosShot");							
						}																				
					}
					return;
				}
			}
			loop += 1;
		}
		//------------------------------------------------------------------------------------------
		loop = 0;
		while(loop < 1){	
			 if(!SabertoothDead[loop] && !SabertoothDying[loop]){
				// The Sabertooth threshold is 4, and its death clip is a roll-die when running.
				if(RayHitSomething.transform == SabertoothColTrans[loop].transform){	// Sabertooth CODE
					MammothObj = Instantiate(HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation) as GameObject;
					MammothObj.transform.parent = SabertoothColTrans[loop].transform;
					// kills the Sabertooth in 4 shots or by using the Assassin
					if(SabertoothHitCount[loop] >= 4 || GunType == 2){
						GetAwardsData[8] = GetAwardsData[8] + 1;
	PlayerPrefs.SetInt("AwardsDataAmount8", GetAwardsData[8]);					
						if(SabertoothRun[loop]){
							SabertoothAnimation[loop].CrossFade("SabertoothRollDie");
						}
						else{
							SabertoothAnimation[loop].CrossFade("SabertoothDie");
						}
						SabertoothDying[loop] = true;
						if(!SabertoothDieSound.isPlaying){
							SabertoothDieSound.Play();
						}
						SabertoothColObj[loop].active = false;
						if(QuestSabertoothNo > 0){
							QuestSabertoothNo -= 1;
						}
						QuestEndCheck();						
						BulletHitSomething = true;
						XpAddValue = 4;
						XpAddon();
					}
					// sabertooth runs if it survives a shot
					else{
						// Every surviving hit calls SabertoothMakeRun, even if it is already
						// running, because there is no hurt state or shot clip for this species.
						SabertoothHitCount[loop] = SabertoothHitCount[loop] + 1;				
						SabertoothMakeRun();
					}
					return;
				}
			}
			loop += 1;
		}
		//------------------------------------------------------------------------------------------
		loop = 0;
		while(loop < 1){	
			 if(!WoolyRhinoDead[loop] && !WoolyRhinoDying[loop]){
				// The wooly rhino threshold is 4, and it gives the highest XP of the kill-in-one
				// species at 5.
				if(RayHitSomething.transform == WoolyRhinoColTrans[loop].transform){	// Wooly Rhino CODE
					MammothObj = Instantiate(HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation) as GameObject;
					MammothObj.transform.parent = WoolyRhinoColTrans[loop].transform;
					// kills the Wooly Rhino in 4 shots or by using the Assassin
					if(WoolyRhinoHitCount[loop] >= 4 || GunType == 2){
						GetAwardsData[9] = GetAwardsData[9] + 1;
	PlayerPrefs.SetInt("AwardsDataAmount9", GetAwardsData[9]);							
						WoolyRhinoAnimation[loop].CrossFade("WoolyRhinoDie");
						if(!WoolyRhinoDieSound.isPlaying){
							WoolyRhinoDieSound.Play();
						}
						WoolyRhinoDying[loop] = true;
						WoolyRhinoColObj[loop].active = false;
						if(QuestWoolyRhinoNo > 0){
							QuestWoolyRhinoNo -= 1;
						}
						QuestEndCheck();						
						BulletHitSomething = true;
						XpAddValue = 5;
						XpAddon();
					}
					// the Wooly Rhino runs, or is hurt if it is already running
					else{
						WoolyRhinoHitCount[loop] = WoolyRhinoHitCount[loop] + 1;								
						if(!WoolyRhinoRun[loop]){
							WoolyRhinoMakeRun();
						}
						else{
							if(!WoolyRhinoDieSound.isPlaying){
								WoolyRhinoDieSound.Play();
							}
							WoolyRhinoHurt[loop] = true;
							WoolyRhinoAnimation[loop].CrossFade("WoolyRhinoShot");							
						}																				
					}
					return;
				}
			}
			loop += 1;
		}
		//------------------------------------------------------------------------------------------
		loop = 0;
		while(loop < 1){	
			 // Besides the dying and dead checks, a Pterdactyl can only be hit once its
			 // PterdactylFadeDead value has reached 1 or more.
			 if(!PterdactylDead[loop] && !PterdactylDying[loop] && PterdactylFadeDead[loop] >= 1){
				if(RayHitSomething.transform == PterdactylColTrans[loop].transform){	// Pterdactyl CODE
					MammothObj = Instantiate(HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation) as GameObject;
					MammothObj.transform.parent = PterdactylColTrans[loop].transform;
					// kills the Pterdactyl in 3 shots or by using the Assassin
					if(PterdactylHitCount[loop] >= 3 || GunType == 2){
						GetAwardsData[5] = GetAwardsData[5] + 1;
	PlayerPrefs.SetInt("AwardsDataAmount5", GetAwardsData[5]);
						// A downward ray of up to 50 units against TerrainLayerMask sets the fall
						// speed to the ground distance over 50; for example, 25 units gives 0.5.
						// If no terrain lies within 50 units, the previous fall speed stays. The
						// ray writes into RayHitSomething, so after this line that field holds the
						// ground hit, not the shot hit.
						if(Physics.Raycast(Pterdactyl[loop].position, -Vector3.up, out RayHitSomething, 50f, TerrainLayerMask)){
							PterdactylDieFallSpeed[loop] = RayHitSomething.distance / 50;
						}
						PterdactylAnimation[loop].CrossFade("PteradactylDie");
						PterdactylDying[loop] = true;
						// The scream sound is per Pterdactyl and is played without an isPlaying
						// guard.
						PterdactylScreamSound[loop].Play();
						PterdactylColObj[loop].active = false;
						if(QuestPteradactylNo > 0){
							QuestPteradactylNo -= 1;
						}
						QuestEndCheck();							
						BulletHitSomething = true;
						XpAddValue = 3;
						XpAddon();
					}
					else{
						// A surviving hit only adds to the count; the Pterdactyl is neither sent
						// running nor marked hurt.
						PterdactylHitCount[loop] = PterdactylHitCount[loop] + 1;
					}
					return;
				}
			}
			loop += 1;
		}
		//------------------------------------------------------------------------------------------
		loop = 0;
		// All three raptors are compared, and the one whose collider matches is handled by its
		// index; die and call sounds are kept per raptor.
		while(loop < 3){	
			 if(!RaptorDead[loop] && !RaptorDying[loop]){
				if(RayHitSomething.transform == RaptorColTrans[loop].transform){	// Raptor CODE
					MammothObj = Instantiate(HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation) as GameObject;
					MammothObj.transform.parent = RaptorColTrans[loop].transform;
					// kills the raptor in 3 shots or by using the Assassin
					if(RaptorHitCount[loop] >= 3 || GunType == 2){
						GetAwardsData[0] = GetAwardsData[0] + 1;
	PlayerPrefs.SetInt("AwardsDataAmount0", GetAwardsData[0]);
						if(RaptorRun[loop]){
							RaptorAnimation[loop].CrossFade("RaptorRollDie");
						}
						else{
							RaptorAnimation[loop].CrossFade("RaptorDie");
						}
						RaptorDying[loop] = true;
						if(!RaptorDieSound[loop].isPlaying){
							RaptorDieSound[loop].Play();
						}
						// A dying raptor plays its call sound as well as its die sound, each
						// guarded separately.
						if(!RaptorCallSound[loop].isPlaying){
							RaptorCallSound[loop].Play();
						}
						RaptorColObj[loop].active = false;
						if(QuestRaptorNo > 0){
							QuestRaptorNo -= 1;
						}
						QuestEndCheck();					
						BulletHitSomething = true;
						XpAddValue = 4;
						XpAddon();
						// RaptorMakeRun takes no index and is called on both branches, so a kill
						// triggers it just as a surviving hit does.
						RaptorMakeRun();
					}
					// raptor runs if it survives a shot
					else{
						RaptorHitCount[loop] = RaptorHitCount[loop] + 1;				
						RaptorMakeRun();
					}
					return;
				}
			}
			loop += 1;
		}	
		//------------------------------------------------------------------------------------------
		loop = 0;
		while(loop < 1){	
			 // The Dilophosaurus threshold is 3; a running one gets a roll-die clip when killed.
			 if(!DilophosaurusDead[loop] && !DilophosaurusDying[loop]){
				if(RayHitSomething.transform == DilophosaurusColTrans[loop].transform){	// Dilophosaurus CODE
					MammothObj = Instantiate(HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation) as GameObject;
					MammothObj.transform.parent = DilophosaurusColTrans[loop].transform;
					// kills the Dilophosaurus in 3 shots or by using the Assassin
					if(DilophosaurusHitCount[loop] >= 3 || GunType == 2){
						GetAwardsData[3] = GetAwardsData[3] + 1;
	PlayerPrefs.SetInt("AwardsDataAmount3", GetAwardsData[3]);					
						if(DilophosaurusRun[loop]){
							DilophosaurusAnimation[loop].CrossFade("DilophosaurusRollDie");
						}
						else{
							DilophosaurusAnimation[loop].CrossFade("DilophosaurusDie");
						}
						DilophosaurusDying[loop] = true;
						if(!DilophosaurusDieSound.isPlaying){
							DilophosaurusDieSound.Play();
						}
						// Its poison object is disabled together with the collider when it starts
						// dying.
						DilophosaurusPosionObj[loop].active = false;
						DilophosaurusColObj[loop].active = false;
						if(QuestDilophosaurusNo > 0){
							QuestDilophosaurusNo -= 1;
						}
						QuestEndCheck();						
						BulletHitSomething = true;
						XpAddValue = 4;
						XpAddon();
					}
					else{
						DilophosaurusHitCount[loop] = DilophosaurusHitCount[loop] + 1;				
						// A running Dilophosaurus answers a surviving hit with its run-attack clip
						// and the die sound. Only a standing one is sent running, unlike the other
						// species.
						if(DilophosaurusRun[loop]){
							if(!DilophosaurusDieSound.isPlaying){
								DilophosaurusDieSound.Play();
							}
							DilophosaurusAnimation[loop].CrossFade("DilophosaurusRunAttack");
						}
						else{
							DilophosaurusMakeRun();
						}
					}
					return;
				}
			}
			loop += 1;
		}
		//------------------------------------------------------------------------------------------
		loop = 0;
		while(loop < 1){	
			 if(!TriceratopsDead[loop] && !TriceratopsDying[loop]){
				if(RayHitSomething.transform == TriceratopsColTrans[loop].transform){	// triceratops CODE
					MammothObj = Instantiate(HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation) as GameObject;
					MammothObj.transform.parent = TriceratopsColTrans[loop].transform;
					// kills the triceratops in 4 shots or by using the Assassin
					if(TriceratopsHitCount[loop] >= 4 || GunType == 2){
						GetAwardsData[2] = GetAwardsData[2] + 1;
	PlayerPrefs.SetInt("AwardsDataAmount2", GetAwardsData[2]);
						TriceratopsAnimation[loop].CrossFade("TriceratopsDie");
						TriceratopsDying[loop] = true;
						if(!TriceratopsDieSound.isPlaying){
							TriceratopsDieSound.Play();
						}
						TriceratopsColObj[loop].active = false;
						// The dead triceratops is raised by 0.1 on world y. The position is
						// copied, its y is edited and the copy is assigned back, because
						// Transform.position returns a struct that cannot be changed in place.
						float terVal = Triceratops[loop].position.y + 0.1f;
						Vector3 terPos = Triceratops[loop].position;
						terPos.y = terVal;
						Triceratops[loop].position = terPos;
						if(QuestTricertopsNo > 0){
							QuestTricertopsNo -= 1;
						}
						QuestEndCheck();						
						BulletHitSomething = true;
						XpAddValue = 4;
						XpAddon();
					}
					// triceratops runs, or is hurt if it is already running
					else{
						TriceratopsHitCount[loop] = TriceratopsHitCount[loop] + 1;
						if(!TriceratopsRun[loop]){
							TriceratopsMakeRun();
						}
						else{
							if(!TriceratopsDieSound.isPlaying){
								TriceratopsDieSound.Play();
							}	
							// There is no separate shot clip here. The idle clip is started at
							// 11.1 seconds and crossfaded in, and TriceratopsHurt is raised.
							TriceratopsAnimation[loop]["TriceratopsIdle"].time = 11.1f;
							TriceratopsAnimation[loop].CrossFade("TriceratopsIdle");
							TriceratopsHurt[loop] = true;
						}
					}
					return;
				}
			}
			loop += 1;
		}		
		//------------------------------------------------------------------------------------------
		loop = 0;
		while(loop < 1){	
			 if(!TRexDead[loop] && !TRexDying[loop]){
				if(RayHitSomething.transform == TRexColTrans[loop].transform){	// trex CODE
					MammothObj = Instantiate(HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation) as GameObject;
					MammothObj.transform.parent = TRexColTrans[loop].transform;
					// kills the T-REX in 5 shots, the Assassin counts as 3
					if(TRexHitCount[loop] >= 5){
						GetAwardsData[1] = GetAwardsData[1] + 1;
	PlayerPrefs.SetInt("AwardsDataAmount1", GetAwardsData[1]);
						TRexAnimation[loop].CrossFade("TRexDie");
						// The T-Rex's run and walk sounds are stopped so they do not keep playing
						// under its death sound.
						TRexRunSound.Stop();
						TRexWalkSound.Stop();
						if(!TRexDieSound.isPlaying){
							TRexDieSound.Play();
						}	
						TRexDying[loop] = true;
						TRexColObj[loop].active = false;
						// The dead T-Rex is lifted 0.1 on y the same way as the triceratops.
						float TrexVal = TRex[loop].position.y + 0.1f;
						Vector3 TrexPos = TRex[loop].position;
						TrexPos.y = TrexVal;
						TRex[loop].position = TrexPos;
						if(QuestTRexNo > 0){
							QuestTRexNo -= 1;
						}
						QuestEndCheck();					
						BulletHitSomething = true;
						XpAddValue = 5;
						XpAddon();
					}
					// T-REX runs if it survives a shot
					else{
						if(GunType == 2){
							TRexHitCount[loop] = TRexHitCount[loop] + 3;
						}
						else{
							TRexHitCount[loop] = TRexHitCount[loop] + 1;
						}
						if(!TRexRun[loop]){
							TRexMakeRun();
						}
						else{
							// A running T-Rex that survives a hit roars, crossfades to its
							// run-hurt clip and sets TRexHurt.
							if(!TRexRunRoarSound.isPlaying){
								TRexRunRoarSound.Play();
							}
							TRexAnimation[loop].CrossFade("TRexRunHurt");
							TRexHurt[loop] = true;
						}
					}
					return;
				}
			}
			loop += 1;
		}
		//------------------------------------------------------------------------------------------
		loop = 0;
		while(loop < 1){	
			 if(!SpinoDead[loop] && !SpinoDying[loop]){
				if(RayHitSomething.transform == SpinoColTrans[loop].transform){	// Spino CODE
					MammothObj = Instantiate(HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation) as GameObject;
					MammothObj.transform.parent = SpinoColTrans[loop].transform;
					// kills the Spino in 5 shots, the Assassin counts as 3
					if(SpinoHitCount[loop] >= 5){
						SpinoAnimation[loop].CrossFade("SpinoDie");
						SpinoRunSound.Stop();
						SpinoWalkSound.Stop();
						if(!SpinoDieSound.isPlaying){
							SpinoDieSound.Play();
						}	
						SpinoDying[loop] = true;
						SpinoColObj[loop].active = false;
						float SpinoVal = Spino[loop].position.y + 0.1f;
						Vector3 SpinoPos = Spino[loop].position;
						SpinoPos.y = SpinoVal;
						Spino[loop].position = SpinoPos;
						if(QuestSpinoNo > 0){
							QuestSpinoNo -= 1;
						}
						QuestEndCheck();					
						BulletHitSomething = true;
						XpAddValue = 5;
						XpAddon();
					}
					// Spino runs if it survives a shot
					else{
						if(GunType == 2){
							SpinoHitCount[loop] = SpinoHitCount[loop] + 3;
						}
						else{
							SpinoHitCount[loop] = SpinoHitCount[loop] + 1;
						}
						if(!SpinoRun[loop]){
							SpinoMakeRun();
						}
						else{
							if(!SpinoRunRoarSound.isPlaying){
								SpinoRunRoarSound.Play();
							}
							// An already running Spino answers a surviving hit with its roar clip
							// and sets SpinoHurt.
							SpinoAnimation[loop].CrossFade("SpinoRoar");
							SpinoHurt[loop] = true;
						}
					}
					return;
				}
			}
			loop += 1;
		}		
		//------------------------------------------------------------------------------------------
		loop = 0;
		while(loop < 1){	
			 if(!ParasaurolohusDead[loop] && !ParasaurolohusDying[loop]){
				if(RayHitSomething.transform == ParasaurolohusColTrans[loop].transform){	// Parasaurolohus CODE
					MammothObj = Instantiate(HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation) as GameObject;
					MammothObj.transform.parent = ParasaurolohusColTrans[loop].transform;
					// kills the Parasaurolohus in 4 shots or by using the Assassin
					if(ParasaurolohusHitCount[loop] >= 4 || GunType == 2){
						GetAwardsData[4] = GetAwardsData[4] + 1;
	PlayerPrefs.SetInt("AwardsDataAmount4", GetAwardsData[4]);
						ParasaurolohusAnimation[loop].CrossFade("ParasaurolohusDie");
						ParasaurolohusDying[loop] = true;
						ParasaurolohusColObj[loop].active = false;
						if(!ParasaurolohusDieSound.isPlaying){
							ParasaurolohusDieSound.Play();
						}
						if(QuestParasaurolohusNo > 0){
							QuestParasaurolohusNo -= 1;
						}
						QuestEndCheck();							
						BulletHitSomething = true;
						XpAddValue = 4;
						XpAddon();
					}
					// Parasaurolohus runs if it survives a shot
					else{
						ParasaurolohusHitCount[loop] = ParasaurolohusHitCount[loop] + 1;
						ParasaurolohusMakeRun();
					}
					return;
				}
			}
			loop += 1;
		}		
		//------------------------------------------------------------------------------------------
		loop = 0;
		while(loop < 1){	
			if(!ElephantDead[loop] && !ElephantDying[loop]){
				if(RayHitSomething.transform == ElephantColTrans[loop].transform){	// Elephant CODE
					MammothObj = Instantiate(HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation) as GameObject;
					MammothObj.transform.parent = ElephantColTrans[loop].transform;
					// kills the Elephant in 4 shots or by using the Assassin
					if(ElephantHitCount[loop] >= 4 || GunType == 2){
						ElephantDie();
					}
					// Elephant runs if it survives a shot
					else{
						ElephantHitCount[loop] = ElephantHitCount[loop] + 1;
						ElephantMakeRun();
					}
					return;
				}
			}
			loop += 1;
		}		
		//------------------------------------------------------------------------------------------
		loop = 0;
		while(loop < 1){	
			if(!LionessDead[loop] && !LionessDying[loop]){
				if(RayHitSomething.transform == LionessColTrans[loop].transform){	// Lioness CODE
					MammothObj = Instantiate(HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation) as GameObject;
					MammothObj.transform.parent = LionessColTrans[loop].transform;
					// kills the Lioness in 3 shots or by using the Assassin
					if(LionessHitCount[loop] >= 3 || GunType == 2){
						LionessDie();
					}
					// Lioness runs if it survives a shot
					else{
						LionessHitCount[loop] = LionessHitCount[loop] + 1;
						LionessMakeRun();
					}
					return;
				}
			}
			loop += 1;
		}		
		//------------------------------------------------------------------------------------------
		loop = 0;
		while(loop < 1){	
			if(!RhinoDead[loop] && !RhinoDying[loop]){
				if(RayHitSomething.transform == RhinoColTrans[loop].transform){	// Rhino CODE
					MammothObj = Instantiate(HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation) as GameObject;
					MammothObj.transform.parent = RhinoColTrans[loop].transform;
					// kills the Rhino in 4 shots or by using the Assassin
					if(RhinoHitCount[loop] >= 4 || GunType == 2){
						RhinoDie();
					}
					// Rhino runs if it survives a shot
					else{
						RhinoHitCount[loop] = RhinoHitCount[loop] + 1;
						RhinoMakeRun();
					}
					return;
				}
			}
			loop += 1;
		}		
		//------------------------------------------------------------------------------------------
		loop = 0;
		while(loop < 1){	
			if(!GiraffeDead[loop] && !GiraffeDying[loop]){
				if(RayHitSomething.transform == GiraffeColTrans[loop].transform){	// Giraffe CODE
					MammothObj = Instantiate(HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation) as GameObject;
					MammothObj.transform.parent = GiraffeColTrans[loop].transform;
					// kills the Giraffe in 3 shots or by using the Assassin
					if(GiraffeHitCount[loop] >= 3 || GunType == 2){
						GiraffeDie();
					}
					// Giraffe runs if it survives a shot
					else{
						GiraffeHitCount[loop] = GiraffeHitCount[loop] + 1;
						GiraffeMakeRun();
					}
					return;
				}
			}
			loop += 1;
		}		
		//------------------------------------------------------------------------------------------
		loop = 0;
		while(loop < 1){	
			if(!ReedBuckDead[loop] && !ReedBuckDying[loop]){
				if(RayHitSomething.transform == ReedBuckColTrans[loop].transform){	// ReedBuck CODE
					MammothObj = Instantiate(HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation) as GameObject;
					MammothObj.transform.parent = ReedBuckColTrans[loop].transform;
					// kills the ReedBuck in 2 shots or by using the Assassin
					if(ReedBuckHitCount[loop] >= 2 || GunType == 2){
						ReedBuckDie();
					}
					// ReedBuck runs if it survives a shot
					else{
						ReedBuckHitCount[loop] = ReedBuckHitCount[loop] + 1;
						ReedBuckMakeRun();
					}
					return;
				}
			}
			loop += 1;
		}		
		//------------------------------------------------------------------------------------------
		loop = 0;
		while(loop < 1){	
			if(!ZebraDead[loop] && !ZebraDying[loop]){
				if(RayHitSomething.transform == ZebraColTrans[loop].transform){	// Zebra CODE
					MammothObj = Instantiate(HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation) as GameObject;
					MammothObj.transform.parent = ZebraColTrans[loop].transform;
					// kills the Zebra in 2 shots or by using the Assassin
					if(ZebraHitCount[loop] >= 2 || GunType == 2){
						ZebraDie();
					}
					// Zebra runs if it survives a shot
					else{
						ZebraHitCount[loop] = ZebraHitCount[loop] + 1;
						ZebraMakeRun();
					}
					return;
				}
			}
			loop += 1;
		}		
		//------------------------------------------------------------------------------------------
		loop = 0;
		while(loop < 1){	
			if(!WildeBeastDead[loop] && !WildeBeastDying[loop]){
				if(RayHitSomething.transform == WildeBeastColTrans[loop].transform){	// WildeBeast CODE
					MammothObj = Instantiate(HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation) as GameObject;
					MammothObj.transform.parent = WildeBeastColTrans[loop].transform;
					// kills the WildeBeast in 2 shots or by using the Assassin
					if(WildeBeastHitCount[loop] >= 2 || GunType == 2){
						WildeBeastDie();
					}
					// WildeBeast runs if it survives a shot
					else{
						WildeBeastHitCount[loop] = WildeBeastHitCount[loop] + 1;
						WildeBeastMakeRun();
					}
					return;
				}
			}
			loop += 1;
		}			
		//------------------------------------------------------------------------------------------		
		if(ScarabsComingOut){
			ScLoop = 0;
			while (ScLoop < ScarabsHowMany){ // Scarab code
				if(!ScarabDead[ScLoop]){
					if(!ScarabDying[ScLoop]){
						// This loop keeps no hit count and does not return, so a matching scarab
						// dies at once and the shot still goes on to OnFireNearMiss.
						if(RayHitSomething.transform == ScarabColTrans[ScLoop].transform){							
							 // kills the scarab with one shot
							ScarabDying[ScLoop] = true;
							// Play starts the death clip immediately instead of crossfading into
							// it.
							ScarabAnimation[ScLoop].Play("ScarabDie");
							XpAddValue = 0.1f;
							XpAddon();
							ScarabColObj[ScLoop].active = false;
						}
					}
				}
				ScLoop += 1;
			}			
		}

		// do a scare check for miss fires
		OnFireNearMiss(RayHitSomething);
	}
	
	// OnFireNearMiss Code
	public virtual void  OnFireNearMiss ( RaycastHit RayHit  ){
		// The negated >= test passes when the animal is strictly closer than NearMissDistance to
		// the hit point. Within that radius, an animal that is standing, not dying and not dead is
		// sent running, while one already running is left alone. Only index 0 is checked for each
		// species except the raptors, and no Pterdactyl or scarab is checked.
		if( !(Vector3.Distance(Mammoth[0].position, RayHit.point) >= NearMissDistance)){
			if(!MammothRun[0] && !MammothDying[0] && !MammothDead[0]){	// Mammoth CODE
				MammothMakeRun();
			}
		}
		if( !(Vector3.Distance(Megaloceros[0].position, RayHit.point) >= NearMissDistance)){
			if(!MegalocerosRun[0] && !MegalocerosDying[0] && !MegalocerosDead[0]){	// Megaloceros CODE
				MegalocerosMakeRun();
			}
		}
		if( !(Vector3.Distance(Sabertooth[0].position, RayHit.point) >= NearMissDistance)){
			if(!SabertoothRun[0] && !SabertoothDying[0] && !SabertoothDead[0]){	// Sabertooth CODE
				SabertoothMakeRun();
			}
		}
		if( !(Vector3.Distance(WoolyRhino[0].position, RayHit.point) >= NearMissDistance)){
			if(!WoolyRhinoRun[0] && !WoolyRhinoDying[0] && !WoolyRhinoDead[0]){	// Wooly Rhino CODE
				WoolyRhinoMakeRun();
			}
		}
		// no miss scare for a dying or dead raptor
		int loop = 0;
		// All three raptors are measured, but RaptorMakeRun takes no index. The loop only decides
		// whether it is called, up to three times for one shot.
		while(loop < 3){	
			if( !(Vector3.Distance(Raptor[loop].position, RayHit.point) >= NearMissDistance)){
				if(!RaptorRun[loop] && !RaptorDying[loop] && !RaptorDead[loop]){	// raptor CODE
					RaptorMakeRun();
				}
			}
			loop += 1;
		}		
		if( !(Vector3.Distance(Dilophosaurus[0].position, RayHit.point) >= NearMissDistance)){
			if(!DilophosaurusRun[0] && !DilophosaurusDying[0] && !DilophosaurusDead[0]){	// Dilophosaurus CODE
				DilophosaurusMakeRun();
			}
		}
		if( !(Vector3.Distance(Triceratops[0].position, RayHit.point) >= NearMissDistance)){
			if(!TriceratopsRun[0] && !TriceratopsDying[0] && !TriceratopsDead[0]){	// triceratops CODE
				TriceratopsMakeRun();
			}
		}
		// A near miss can send even the T-Rex and Spino running, since these checks do not depend
		// on hit counts.
		if( !(Vector3.Distance(TRex[0].position, RayHit.point) >= NearMissDistance)){
			if(!TRexRun[0] && !TRexDying[0] && !TRexDead[0]){	// trex CODE
				TRexMakeRun();
			}
		}
		if( !(Vector3.Distance(Spino[0].position, RayHit.point) >= NearMissDistance)){
			if(!SpinoRun[0] && !SpinoDying[0] && !SpinoDead[0]){	// Spino CODE
				SpinoMakeRun();
			}
		}
		if( !(Vector3.Distance(Parasaurolohus[0].position, RayHit.point) >= NearMissDistance)){
			if(!ParasaurolohusRun[0] && !ParasaurolohusDying[0] && !ParasaurolohusDead[0]){	// Parasaurolohus CODE
				ParasaurolohusMakeRun();
			}
		}
		// The Elephant through WildeBeast reuse the same standing, not dying, not dead test before
		// their MakeRun calls.
		if( !(Vector3.Distance(Elephant[0].position, RayHit.point) >= NearMissDistance)){
			if(!ElephantRun[0] && !ElephantDying[0] && !ElephantDead[0]){	// Elephant CODE
				ElephantMakeRun();
			}
		}
		if( !(Vector3.Distance(Lioness[0].position, RayHit.point) >= NearMissDistance)){
			if(!LionessRun[0] && !LionessDying[0] && !LionessDead[0]){	// Lioness CODE
				LionessMakeRun();
			}
		}		
		if( !(Vector3.Distance(Rhino[0].position, RayHit.point) >= NearMissDistance)){
			if(!RhinoRun[0] && !RhinoDying[0] && !RhinoDead[0]){	// Rhino CODE
				RhinoMakeRun();
			}
		}		
		if( !(Vector3.Distance(Giraffe[0].position, RayHit.point) >= NearMissDistance)){
			if(!GiraffeRun[0] && !GiraffeDying[0] && !GiraffeDead[0]){	// Giraffe CODE
				GiraffeMakeRun();
			}
		}
		if( !(Vector3.Distance(ReedBuck[0].position, RayHit.point) >= NearMissDistance)){
			if(!ReedBuckRun[0] && !ReedBuckDying[0] && !ReedBuckDead[0]){	// ReedBuck CODE
				ReedBuckMakeRun();
			}
		}		
		if( !(Vector3.Distance(Zebra[0].position, RayHit.point) >= NearMissDistance)){
			if(!ZebraRun[0] && !ZebraDying[0] && !ZebraDead[0]){	// Zebra CODE
				ZebraMakeRun();
			}
		}	
		if( !(Vector3.Distance(WildeBeast[0].position, RayHit.point) >= NearMissDistance)){
			if(!WildeBeastRun[0] && !WildeBeastDying[0] && !WildeBeastDead[0]){	// WildeBeast CODE
				WildeBeastMakeRun();
			}
		}		
	}
	
	/// <summary>
	/// Each call advances every active hint by one step. The counters and flags live on the class,
	/// so the flashing continues only for as long as this method keeps being called.
	/// </summary>
	public virtual void  HintsTutorial (){
		// map light up points
		if(HintMapPress){
			// After the increment, counts 1 to 15 show the flash tint and 16 to 31 the normal
			// tint. On reaching 31 the count resets to 0, so one cycle spans 31 calls: 15 flashing
			// and 16 normal.
			HintMapCount += 1;
			if(HintMapCount > 15){
				RadarMaterial.SetColor ("_TintColor", RadarNormalColour);		
			}
			else{
				RadarMaterial.SetColor ("_TintColor", RadarFlashColour);		
			}			
			if(HintMapCount > 30){
				HintMapCount = 0;
			}
		}
		// display mission text as a tutorial
		if(HintWalkSlow){
			// The walk-slow hint waits until HintFirstScare is set and no quest scroll is showing.
			// Clearing HintWalkSlow first makes the text appear only once.
			if(HintFirstScare){
				if(!ScrollQuestShow){
					HintWalkSlow = false;
					QuestStoryText.text = "Kill 1 Reedbuck\nHint - Walk Slowly\nGets you closer";
					ScrollQuestShow = true;
					ScrollIntoQuest = true;
					ScrollQuestObj.SetActiveRecursively(true);
					 // The scroll is placed at local y -0.345 by copying localPosition, editing y
					 // and writing it back.
					 float ScrollQuestVal = -0.345f;
					 Vector3 ScrollQuestPos = ScrollQuestTransform.localPosition;
					ScrollQuestPos.y = ScrollQuestVal;
					ScrollQuestTransform.localPosition = ScrollQuestPos;
				}
			}
		}
		// light up the weapon / gun icon to make it pulsate
		if(HintShoot){
			// This uses the same 31-call cycle as the map hint, applied to the fire button image
			// colour.
			HintGunCount += 1;
			if(HintGunCount > 15){
				FireButton128Image.color = GunNormalColour;		
			}
			else{
				FireButton128Image.color = GunFlashColour;		
			}			
			if(HintGunCount > 30){
				HintGunCount = 0;
			}
		}	
	}
	
	/// <summary>
	/// All 16 cage pairs are checked on every call. The distance is measured from the feed cage
	/// alone, and the medical cage with the same index turns whenever its feed cage does.
	/// </summary>
	public virtual void  Cages (){
		// turn the cages near the camera to face the assassin kill transform
		iLoop = 0;
		while(iLoop < 16){	
			AssassinDistance = Vector3.Distance(CageFeedTrans[iLoop].position, CameraTransform.position);
			// The negated test turns only cages strictly closer than 45 units to the camera;
			// farther ones keep their last facing.
			if( !(AssassinDistance >= 45)){
				// Using LookAt with Vector3.up as the up hint points each cage's forward axis at
				// AssassinKillTransform while keeping it upright.
				CageFeedTrans[iLoop].LookAt(AssassinKillTransform, Vector3.up);
				CageMedicalTrans[iLoop].LookAt(AssassinKillTransform, Vector3.up);
			}
			iLoop += 1;
		}	
	}
}
