/*
 * Resolves rifle hits on the island's animals, scares animals near a missed shot, blinks tutorial
 * hints, switches the HUD between on-foot and driving sets, and steps the jeep's enter, drive and
 * exit states. HitSomething and OnFireNearMiss read the hit stored in the shared RayHitSomething
 * field. Jeep also writes that field with its water raycast, so it holds whichever raycast ran
 * last. Jeep moves through the JeepCutSceneOn, JeepExit, AssassinOutofJeep and entry-counter flags
 * across calls. It uses RemoveGUI, JeepEnterGUI and JeeExitEnableGUI to match the HUD to each
 * state.
 */
using UnityEngine;


public partial class SafariIslandMainLoop : MonoBehaviour {
 
/// <summary>
/// Tests the hit against animals in a fixed order: elephant, lioness, rhino, giraffe, reedbucks,
/// zebras, wildebeests, lion, monkey, meerkat, crocodile. The first live, non-dying match gets a
/// HitParticles instance parented to its collider so the effect moves with it, and is then killed
/// or wounded; GunType 2 always kills. Scarab checks and OnFireNearMiss run only when none of these
/// animals matched.
/// </summary>
public virtual void HitSomething (){
// CHECK IN ELEPHANT FIRST
for (var i = 0; i < 1; i++) {
if (!ElephantDead[i] && !ElephantDying[i] && RayHitSomething.rigidbody == ElephantRigidbody[i]) {
GameObject Particle = (GameObject)Instantiate (HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation);
Particle.transform.parent=ElephantColTrans[i].transform;  // attach it to the animal
if (ElephantHitCount[i] >= 3 || GunType == 2) {
ElephantDie();
} else {
ElephantHitCount[i] += 1;
ElephantMakeRun();
}
return;
}
}

// A limit of 2 means the lioness dies on the third hit.
for (var i = 0; i < 1; i++) {
if (!LionessDead[i] && !LionessDying[i] && RayHitSomething.rigidbody == LionessRigidbody[i]) {
GameObject Particle = (GameObject)Instantiate (HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation);
Particle.transform.parent=LionessColTrans[i].transform;  // attach it to the animal
if (LionessHitCount[i] >= 2 || GunType == 2) {
LionessDie();
} else {
LionessHitCount[i] += 1;
LionessMakeRun();
}
return;
}
}

// Like the elephant, the rhino dies on the fourth hit.
for (var i = 0; i < 1; i++) {
if (!RhinoDead[i] && !RhinoDying[i] && RayHitSomething.rigidbody == RhinoRigidbody[i]) {
GameObject Particle = (GameObject)Instantiate (HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation);
Particle.transform.parent=RhinoColTrans[i].transform;  // attach it to the animal
if (RhinoHitCount[i] >= 3 || GunType == 2) {
RhinoDie();
} else {
RhinoHitCount[i] += 1;
RhinoMakeRun();
}
return;
}
}

// The giraffe dies on the third hit.
for (var i = 0; i < 1; i++) {
if (!GiraffeDead[i] && !GiraffeDying[i] && RayHitSomething.rigidbody == GiraffeRigidbody[i]) {
GameObject Particle = (GameObject)Instantiate (HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation);
Particle.transform.parent=GiraffeColTrans[i].transform;  // attach it to the animal
if (GiraffeHitCount[i] >= 2 || GunType == 2) {
GiraffeDie();
} else {
GiraffeHitCount[i] += 1;
GiraffeMakeRun();
}
return;
}
}

// RbLoop is a class field, not a local. A limit of 1 means a reedbuck dies on the second hit. The
// matched index is stored in AnimalNo right before the argument-less Die or MakeRun call; zebras
// and wildebeests do the same.
for (RbLoop = 0; RbLoop < ReedBuckOnNo; RbLoop++) {
if (!ReedBuckDead[RbLoop] && !ReedBuckDying[RbLoop] && RayHitSomething.rigidbody == ReedBuckRigidbody[RbLoop]) {
GameObject Particle = (GameObject)Instantiate (HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation);
Particle.transform.parent=ReedBuckColTrans[RbLoop].transform;  // attach it to the animal
if (ReedBuckHitCount[RbLoop] >= 1 || GunType == 2) {
AnimalNo = RbLoop;
ReedBuckDie();
} else {
ReedBuckHitCount[RbLoop] += 1;
AnimalNo = RbLoop;
ReedBuckMakeRun();
}
return;
}
}

for (var i = 0; i < ZebraOnNo; i++) {
if (!ZebraDead[i] && !ZebraDying[i] && RayHitSomething.rigidbody == ZebraRigidbody[i]) {
GameObject Particle = (GameObject)Instantiate (HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation);
Particle.transform.parent=ZebraColTrans[i].transform;  // attach it to the animal
if (ZebraHitCount[i] >= 1 || GunType == 2) {
AnimalNo = i;
ZebraDie();
} else {
ZebraHitCount[i] += 1;
AnimalNo = i;
ZebraMakeRun();
}
return;
}
}

for (var i = 0; i < WildeBeastOnNo; i++) {
if (!WildeBeastDead[i] && !WildeBeastDying[i] && RayHitSomething.rigidbody == WildeBeastRigidbody[i]) {
GameObject Particle = (GameObject)Instantiate (HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation);
Particle.transform.parent=WildeBeastColTrans[i].transform;  // attach it to the animal
if (WildeBeastHitCount[i] >= 1 || GunType == 2) {
AnimalNo = i;
WildeBeastDie();
} else {
WildeBeastHitCount[i] += 1;
AnimalNo = i;
WildeBeastMakeRun();
}
return;
}
}

// The lion is wounded inline: its nav agent drops to speed 1, LionHit crossfades, LionHurt is set
// and LionDieSound plays unless already playing. It dies on the third hit. There is no return
// here; the else chain is what stops the later checks after a lion hit.
if (!LionDead && !LionDying && RayHitSomething.rigidbody == LionRigidbody) {
GameObject Particle = (GameObject)Instantiate (HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation);
Particle.transform.parent=LionColTrans;  // attach it to the animal
if (LionHitCount >= 2 || GunType == 2) {
LionDie();
} else {
LionHitCount++;
LionNavAgent.speed=1;
LionAnimation.CrossFade("LionHit");
LionHurt=true;
if (!LionDieSound.isPlaying)LionDieSound.Play();
}
} else {

for (var i = 0; i < 1; i++) {
// The monkey and meerkat are matched by collider transform instead of rigidbody, and any hit kills
// them, whatever the gun.
if (!MonkeyDead[i] && !MonkeyDying[i] && RayHitSomething.transform == MonkeyColTrans[i].transform) {
GameObject Particle = (GameObject)Instantiate (HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation);
Particle.transform.parent=MonkeyColTrans[i].transform;  // attach it to the animal
MonkeyDie();
return;
}
}

for (var i = 0; i < 1; i++) {
if (!MeerkatDead[i] && !MeerkatDying[i] && RayHitSomething.transform == MeerkatColTrans[i].transform) {
GameObject Particle = (GameObject)Instantiate (HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation);
Particle.transform.parent=MeerkatColTrans[i].transform;  // attach it to the animal
MeerkatDie();
return;
}
}

// The crocodile is wounded like the lion but with no sound, and dies on the third hit.
if (!CrocodileDead && !CrocodileDying && RayHitSomething.rigidbody == CrocodileRigidbody) {
GameObject Particle = (GameObject)Instantiate (HitParticles, RayHitSomething.transform.position, RayHitSomething.transform.rotation);
Particle.transform.parent=CrocodileColTrans.transform;  // attach it to the animal
if (CrocodileHitCount >= 2 || GunType == 2) {
CrocodileDie();
} else {
CrocodileHitCount++;
CrocodileNavAgent.speed=1;
CrocodileAnimation.CrossFade("CrocodileHit");
CrocodileHurt=true;
}
} else {
// Scarab checks run only while ScarabsComingOut is set. The loop does not stop at a match. Each
// hit scarab is marked dying, plays ScarabDie, adds 0.1 XP and loses its collider object, so it
// can't be hit again.
if (ScarabsComingOut) {
for (ScLoop = 0; ScLoop < ScarabsHowMany; ScLoop++){
if (!ScarabDead[ScLoop]) {
if (!ScarabDying[ScLoop])
if (RayHitSomething.rigidbody == ScarabRigidbody[ScLoop]) {
ScarabDying[ScLoop]=true;
ScarabAnimation[ScLoop].Play("ScarabDie");
XpAddValue = 0.1f;
XpAddon();
ScarabColObj[ScLoop].active=false;
}
}
}
}
// Runs whether or not a scarab was hit, passing the same hit.
OnFireNearMiss(RayHitSomething);
}
}
}

/// <summary>
/// Every animal within NearMissDistance of the hit point reacts, not just the first one. An animal
/// already running, dying or dead is skipped, so its run is not restarted. Single animals use index
/// 0; herds loop through shared loop fields and AnimalNo.
/// </summary>
public virtual void OnFireNearMiss (RaycastHit RayHit){
// CHECK FOR NEAR MISSES AND MAKE ANIMALS RUN
if (Vector3.Distance(Elephant[0].position, RayHit.point) < NearMissDistance)
if (!ElephantRun[0] && !ElephantDying[0] && !ElephantDead[0]) ElephantMakeRun();

if (Vector3.Distance(Lioness[0].position, RayHit.point) < NearMissDistance)
if (!LionessRun[0] && !LionessDying[0] && !LionessDead[0]) LionessMakeRun();

if (Vector3.Distance(Rhino[0].position, RayHit.point) < NearMissDistance)
if (!RhinoRun[0] && !RhinoDying[0] && !RhinoDead[0]) RhinoMakeRun();

if (Vector3.Distance(Giraffe[0].position, RayHit.point) < NearMissDistance)
if (!GiraffeRun[0] && !GiraffeDying[0] && !GiraffeDead[0]) GiraffeMakeRun();

for (RbLoop = 0; RbLoop < ReedBuckOnNo; RbLoop++){
if (Vector3.Distance(ReedBuck[RbLoop].position, RayHit.point) < NearMissDistance)
if (!ReedBuckRun[RbLoop] && !ReedBuckDying[RbLoop] && !ReedBuckDead[RbLoop]) {
AnimalNo = RbLoop;
ReedBuckMakeRun();
}
}

for (ZeLoop = 0; ZeLoop < ZebraOnNo; ZeLoop++){
if (Vector3.Distance(Zebra[ZeLoop].position, RayHit.point) < NearMissDistance)
if (!ZebraRun[ZeLoop] && !ZebraDying[ZeLoop] && !ZebraDead[ZeLoop]) {
AnimalNo = ZeLoop;
ZebraMakeRun();
}
}

for (WiLoop = 0; WiLoop < WildeBeastOnNo; WiLoop++){
if (Vector3.Distance(WildeBeast[WiLoop].position, RayHit.point) < NearMissDistance)
if (!WildeBeastRun[WiLoop] && !WildeBeastDying[WiLoop] && !WildeBeastDead[WiLoop]) {
AnimalNo = WiLoop;
WildeBeastMakeRun();
}
}

if (Vector3.Distance(Crocodile.position, RayHit.point) < NearMissDistance)
if (!CrocodileRun && !CrocodileDying && !CrocodileDead) CrocodileMakeRun();

if (Vector3.Distance(Lion.position, RayHit.point) < NearMissDistance)
if (!LionRun && !LionDying && !LionDead) LionMakeRun();

// The meerkat has no run. A near miss sets MeerkatDown and crossfades MeerkatDown instead, and the
// MeerkatDown flag also keeps it from repeating.
if (Vector3.Distance(Meerkat[0].position, RayHit.point) < NearMissDistance)
if (!MeerkatDown[0] && !MeerkatDying[0] && !MeerkatDead[0]) {
MeerkatDown[MeLoop]=true;
MeerkatAnimation[MeLoop].CrossFade("MeerkatDown");
}
}

/// <summary>
/// Each call steps both blink counters. After the increment, counts 1–15 show the flash colour and
/// 16–31 the normal one; 31 resets to 0, so one cycle is 31 calls.
/// </summary>
public virtual void HintsTutorial (){
// MAP HINT FLASHING
if (HintMapPress) {
HintMapCount++;
if (HintMapCount > 15) {
RadarMaterial.SetColor ("_TintColor", RadarNormalColour);
}else {
RadarMaterial.SetColor ("_TintColor", RadarFlashColour);
}
if (HintMapCount > 30) HintMapCount = 0;
}
if (HintWalkSlow) {
// The walk-slow hint waits for the first scare and for the quest scroll to be closed. Clearing
// HintWalkSlow makes it show only once. It opens the quest scroll with the hint text at local y
// -0.345.
if (HintFirstScare) {
if (!ScrollQuestShow) {
HintWalkSlow=false;
QuestStoryText.text = "Kill 1 Reedbuck\nHint - Walk Slowly\nGets you closer";
ScrollQuestShow=true;
ScrollIntoQuest=true;
ScrollQuestObj.SetActiveRecursively(true);
Vector3 scrollQuestPosition = ScrollQuestTransform.localPosition;
scrollQuestPosition.y = -0.345f;
ScrollQuestTransform.localPosition = scrollQuestPosition;
}
}
}

// The fire button blinks on the same 31-call cycle as the radar.
if (HintShoot) {
HintGunCount++;
if (HintGunCount > 15) {
FireButton128Image.color = GunNormalColour;
}else {
FireButton128Image.color = GunFlashColour;
}
if (HintGunCount > 30) HintGunCount = 0;
}
}

/// <summary>
/// Hides both size variants of every on-foot and driving HUD element. Jeep calls it when the entry
/// cutscene starts, and JeepEnterGUI restores the driving set once the cutscene ends.
/// </summary>
public virtual void RemoveGUI (){
// REMOVE ALL GUI
GasLevelImage.enabled = false;
GasLevelNoText.enabled = false;
GasCansNoText.enabled = false;

GasLevel128Image.enabled = false;
GasLevelNo128Text.enabled = false;
GasCansNo128Text.enabled = false;

GunClipImage.enabled = false;
GunClip128Image.enabled = false;
GunClipNoText.enabled = false;
GunClipNo128Text.enabled = false;

JoystickOuterImage.enabled = false;
JoystickImage.enabled = false;
JoystickOuter128Image.enabled = false;
Joystick128Image.enabled = false;

GunBulletsImage.enabled = false;
GunSightImage.enabled = false;

HealthBarImage.enabled = false;
HealthGaugeImage.enabled = false;

XPBarImage.enabled = false;
XPGaugeImage.enabled = false;
XPTextImage.enabled = false;
}

/// <summary>
/// Uses the small HUD set on iPhone or at screen width 480, and the 128 set otherwise; the 128
/// joystick shows only on iPad. While driving, the clip button shows GetOFfBikeTex, and Jeep swaps
/// it back to FireButtonTex on exit.
/// </summary>
public virtual void JeepEnterGUI (){
if (IphoneVersion || OurScreenWidth == 480) {
GunClipImage.texture = GetOFfBikeTex;
GunClipImage.enabled = true;

JoystickOuterImage.enabled = true;
JoystickImage.enabled = true;

GasLevelNoText.enabled = true;
GasCansNoText.enabled=true;
GasLevelImage.enabled=true;
}else {
GunClip128Image.texture = GetOFfBikeTex;
GunClip128Image.enabled = true;

if (IpadVersion) {
JoystickOuter128Image.enabled = true;
Joystick128Image.enabled = true;
}

GasLevelNo128Text.enabled = true;
GasCansNo128Text.enabled=true;
GasLevel128Image.enabled=true;
}

// On touch builds, the zoom icon moves to y 170 on iPad or 120 otherwise, and the separate zoom
// buttons are hidden.
if (!MacVersion && !PCVersion) {
if (IpadVersion) {
Rect zoomIconInset = ZoomIcon128Image.pixelInset;
zoomIconInset.y = 170;
ZoomIcon128Image.pixelInset = zoomIconInset;
}else {
Rect zoomIconInset = ZoomIcon128Image.pixelInset;
zoomIconInset.y = 120;
ZoomIcon128Image.pixelInset = zoomIconInset;
}
ZoomIcon128Image.enabled = true;
ZoomInOut128Image.enabled = false;
ZoomInButtonImage.enabled = false;
ZoomOutButtonImage.enabled = false;
}
}

/// <summary>
/// Restores the on-foot HUD for the current platform; the health bar appears only while
/// ScarabsComingOut is set. Both gas sets are then hidden on every platform.
/// </summary>
public virtual void JeeExitEnableGUI (){
GunBulletsImage.enabled = true;

if (ScarabsComingOut) {
HealthBarImage.enabled = true;
HealthGaugeImage.enabled = true;
}

XPBarImage.enabled = true;
XPGaugeImage.enabled = true;
XPTextImage.enabled = true;

if (IphoneVersion || OurScreenWidth == 480) {
GunClipImage.enabled = true;
GunClipNoText.enabled = true;

JoystickOuterImage.enabled = true;
JoystickImage.enabled = true;
}else {
GunClip128Image.enabled = true;
GunClipNo128Text.enabled = true;

if (IpadVersion) {
JoystickOuter128Image.enabled = true;
Joystick128Image.enabled = true;
}
}

// INVISIBLE OUT OF JEEP
GasLevelImage.enabled = false;
GasLevelNoText.enabled = false;
GasCansNoText.enabled=false;

GasLevel128Image.enabled = false;
GasLevelNo128Text.enabled = false;
GasCansNo128Text.enabled=false;
}

/// <summary>
/// Falling to y -3.2 or below kills the player with a ragdoll and blood splash. The same test
/// repeats in the exit branch.
/// </summary>
public virtual void Jeep() {
if (AssassinTransform.position.y <= -3.2f) {
OurRagdollInstantiator.Die();
BloodSplashSetup();
AssassinDie=true;
}

// JEEP
if (JeepOn) {
// FOLLOW THE JEEP-NAV-MESH
if (!AssassinOutofJeep && JeepOnObj.active) {

// Each call pins the nav-mesh child back to the jeep's local origin.
JeepNavMeshTransform.localPosition=new Vector3(0,0,0);
// PC
// BUTTON MOVEMENT
if (!JeepExit) {
// Desktop builds take steering from the Horizontal axis, and only the touch branch writes OurCar's
// steer and accel. Touch input is skipped while the map or quest scroll is open. The knob offset
// is normalised by guiTouchOffset: when pixelInset.x + guiTouchOffset.x equals guiCenter.x the
// result is 0, one offset to the right gives 1, and both axes are clamped to [-1, 1].
if (MacVersion || PCVersion) {
JeepSteer = Input.GetAxis("Horizontal");
}else {
if (!ScrollMapShow && !ScrollQuestShow) {
if (IpadVersion) {
position.x = (Joystick128Image.pixelInset.x + guiTouchOffset.x - guiCenter.x) / guiTouchOffset.x;
position.y = (Joystick128Image.pixelInset.y + guiTouchOffset.y - guiCenter.y) / guiTouchOffset.y;
}else {
position.x = (JoystickImage.pixelInset.x + guiTouchOffset.x - guiCenter.x) / guiTouchOffset.x;
position.y = (JoystickImage.pixelInset.y + guiTouchOffset.y - guiCenter.y) / guiTouchOffset.y;
}
JeepSteer=Mathf.Clamp(position.x, -1, 1);
position.y=Mathf.Clamp(position.y, -1, 1);
OurCar.OurSteer=JeepSteer;
OurCar.OurAccel=position.y;
}
}

// WHEELS STEER LEFT AND RIGHT
if (!CameraJeepZoomOut && !CameraJeepZoom) {
if (JeepSteer > 0) {
if (!AssassinSubAnimation.IsPlaying("AssassinSteerRight")) {AssassinSubAnimation.CrossFade("AssassinSteerRight");AssassinSubAnimation["AssassinSteerRight"].normalizedTime=0.4f;}
if (AssassinSubAnimation["AssassinSteerRight"].normalizedTime > 0.1f) {
AssassinSubAnimation["AssassinSteerRight"].speed=-1f;
} else {
AssassinSubAnimation["AssassinSteerRight"].normalizedTime=0.1f;
AssassinSubAnimation["AssassinSteerRight"].speed=0;
}
}
if (JeepSteer < 0) {
if (!AssassinSubAnimation.IsPlaying("AssassinSteerRight")) {AssassinSubAnimation.CrossFade("AssassinSteerRight");AssassinSubAnimation["AssassinSteerRight"].normalizedTime=0.4f;}
if (AssassinSubAnimation["AssassinSteerRight"].normalizedTime < 0.9f) {
AssassinSubAnimation["AssassinSteerRight"].speed=1f;
} else {
AssassinSubAnimation["AssassinSteerRight"].normalizedTime=0.9f;
AssassinSubAnimation["AssassinSteerRight"].speed=0;
}
}
}
}

// SPLASH EFFECTS
if (Physics.Raycast(JeepWaterDetectTrans.position, -Vector3.up, out RayHitSomething, 2)) {
if (RayHitSomething.collider.tag == "Water" || RayHitSomething.collider.tag == "Ocean") {
if (JeepRigidBody.velocity.magnitude > 0.3f) {
if (!JeepWaterSplashStanding.active)
JeepWaterSplashStanding.SetActiveRecursively(true);
if (!JeepWaterSplashMove.active)
JeepWaterSplashMove.SetActiveRecursively(true);
Vector3 moveSplashPos = JeepSplashMoveTransform.position;
moveSplashPos.y = JeepWaterDetectTrans.position.y-RayHitSomething.distance+0.01f;
JeepSplashMoveTransform.position = moveSplashPos;
Vector3 standSplashPos = JeepSplashStandTransform.position;
standSplashPos.y = JeepWaterDetectTrans.position.y-RayHitSomething.distance+0.01f;
JeepSplashStandTransform.position = standSplashPos;
}else{
if (JeepWaterSplashMove.active)
JeepWaterSplashMove.SetActiveRecursively(false);
if (!JeepWaterSplashStanding.active)
JeepWaterSplashStanding.SetActiveRecursively(true);
Vector3 standSplashPos = JeepSplashStandTransform.position;
standSplashPos.y = JeepWaterDetectTrans.position.y-RayHitSomething.distance+0.01f;
JeepSplashStandTransform.position = standSplashPos;
}
}else{
if (JeepWaterSplashMove.active)
JeepWaterSplashMove.SetActiveRecursively(false);

if (JeepWaterSplashStanding.active)
JeepWaterSplashStanding.SetActiveRecursively(false);
}
}
}

// IN JEEP RIFLE ZOOM
if (InJeepRifleCam && !RifleBulletFire) {
// ZOOM IN SENSOR TIMER
if (ZoomInHeldDown) {
ZoomOldLength=ZoomLength;
if (ZoomLength <= 2) {
ZoomLength=2;
ZoomSound.Stop();
ZoomSfx=false;
}else{
ZoomLength-=1;
if (!ZoomSfx) {
ZoomSfx=true;
ZoomSound.Play();
}
}
ZoomRifleUpdate();
}
// ZOOM OUT
if (ZoomOutHeldDown) {
ZoomOldLength=ZoomLength;
if (ZoomLength >= 60) {
ZoomLength=60;
ZoomSound.Stop();
ZoomSfx=false;
}else{
ZoomLength+=1;
if (!ZoomSfx) {
ZoomSfx=true;
ZoomSound.Play();
}
}
ZoomRifleUpdate();
}
// STOP ZOOM SOUND
if (!ZoomInHeldDown && !ZoomOutHeldDown) {
ZoomSound.Stop();
ZoomSfx=false;
}
}

// JEEP CUT SCENE
if (JeepCutSceneOn) {
AssassinSubTransform.position=JeepAssassinTrans.position;
AssassinSubTransform.rotation=JeepAssassinTrans.rotation;
if (!FadeOutImage.enabled && !AssassinSubAnimation.IsPlaying("AssassinEnterJeep")) {
JeepOnObj.active=true;
OurCarWheel1.CanJeepDrive = true;
OurCarWheel2.CanJeepDrive = true;
OurCarWheel3.CanJeepDrive = true;
OurCarWheel4.CanJeepDrive = true;
OurCar.CanJeepDrive = true;

JeepCutSceneOn = false;
CameraJeepZoom=false;
SmoothFollowJeepHeight=2;
SmoothFollowJeepDistance=7;
OurCar.handbrakeValue=0;
OurCar.SendInput(Cars[0]);
JeepEnterGUI();
}
}else if (JeepExit) {
OurCar.handbrakeValue=1;
OurCar.SendInput(Cars[0]);

if (AssassinTransform.position.y <= -3.2f) {
OurRagdollInstantiator.Die();
BloodSplashSetup();
AssassinDie=true;
}

if (!AssassinSubAnimation.IsPlaying("AssassinExitJeep")) {

if (AssassinTransform.position.y <= -3.2f) {
OurRagdollInstantiator.Die();
BloodSplashSetup();
AssassinDie=true;
}
JeepExit=false;
JeepOnObj.active=false;
JeepSmokeObj.active=false;
verticalAimingSpeed = 200;
horizontalAimingSpeed = 200;

AssassinSubAnimation.Stop();
AssassinKillTransform=AssassinTransform;
AssassinTransform.position=JeepAssassinExitTrans.position;
angles = AssassinTransform.eulerAngles;
angleH= angles.y;
angleV=0;
AssassinMotionEnable();
cam.LookAt(AssassinResetAimTransform);
// SET CAMERA TO AIM UPDATE ROTATION
aimRotation = cam.rotation;

AssassinSubObj.SetActiveRecursively(false);

//  ASSASSIN SPAWN COUNTER
JeepEnterCounterObj.SetActiveRecursively(true);
JeepEnterCounterNo=5;
JeepEnterCounterWait=0;
JeepEnterCounterRenderer.material.mainTexture=SpinCountNosTexture[JeepEnterCounterNo];
JeepEnterCounterTrans.LookAt(CameraTransform, Vector3.up);
JeepSmokeObj.active=false;

AssassinOutofJeep = true;
GunClipImage.texture = FireButtonTex;
GunClip128Image.texture = FireButtonTex;
ZoomIcon128Image.enabled = false;
JeeExitEnableGUI();
}
}else {

// JEEP SPAWN COUNTER
if (JeepEnterCounterObj.active) {
JeepEnterCounterTrans.LookAt(CameraTransform, Vector3.up);
JeepEnterCounterWait++;
// The count drops once every 21 calls; the wait rises to 21, then resets. The texture updates for
// 4 to 1; at 0 the engine sound stops and the counter hides.
if (JeepEnterCounterWait > 20) {
JeepEnterCounterWait=0;
JeepEnterCounterNo--;
if (JeepEnterCounterNo > 0) JeepEnterCounterRenderer.material.mainTexture=SpinCountNosTexture[JeepEnterCounterNo];
if (JeepEnterCounterNo == 0) {
JeepEngineSound.volume=0.8f;
JeepEngineSound.Stop();
JeepEnterCounterObj.SetActiveRecursively(false);
}
}
}

// OUT OF JEEP
if (AssassinOutofJeep && AssassinCanRun) {

// ASSASSIN WITHIN RADIUS
AssassinDistance = Vector3.Distance(JeepTrans.position, AssassinTransform.position);

// DISABLE COUNTER
if (AssassinDistance > 5) JeepEnterCounterObj.SetActiveRecursively(false);
// ENABLE OR DISABLE CAR
if (!JeepEnterCounterObj.active) {
// Within 2 units, empty cans and an empty tank show the gas HUD as a warning and hide XP.
// Otherwise entry starts: player motion is disabled, the model is seated, the door and engine
// start, the rigidbody wakes as non-kinematic, the HUD clears and the fade begins. Later calls
// then go through the JeepCutSceneOn branch.
if (AssassinDistance < 2) {
if ((GasCansNo == 0) && (GasLevelNo == 0)) {
// GAS WARNING
if (IpadVersion || OurScreenWidth == 1024) {
GasLevel128Image.enabled = true;
GasLevelNo128Text.enabled = true;
GasCansNo128Text.enabled = true;
}
if (IphoneVersion || OurScreenWidth == 480) {
GasLevelImage.enabled = true;
GasLevelNoText.enabled = true;
GasCansNoText.enabled = true;
}

XPBarImage.enabled = false;
XPGaugeImage.enabled = false;
XPTextImage.enabled = false;
}else {
// JEEP
AssassinOutofJeep=false;
JeepGrounded=true;
JeepCutSceneOn=true;
AssassinMotionDisable();
AssassinSubTransform.position=JeepAssassinTrans.position;
AssassinSubTransform.rotation=JeepAssassinTrans.rotation;
AssassinKillTransform=AssassinSubTransform;
AssassinSubAnimation.CrossFade("AssassinEnterJeep");
JeepDoorAnimation.Play("DoorEnter");
JeepEngineStartClip.Play();
JeepEngineSound.volume=0.8f;
JeepRigidBody.WakeUp();
JeepRigidBody.isKinematic = false;
JeepSmokeObj.active=true;
RemoveGUI();
FadeCutSceneInSetup();
}
}else {
// At 2 units or more, this undoes the gas warning once: XP shows and gas hides. XPBarImage being
// disabled is what marks the warning as still showing.
if (!XPBarImage.enabled) {
XPBarImage.enabled = true;
XPGaugeImage.enabled = true;
XPTextImage.enabled = true;

GasLevelImage.enabled = false;
GasLevelNoText.enabled = false;
GasCansNoText.enabled = false;

GasLevel128Image.enabled = false;
GasLevelNo128Text.enabled = false;
GasCansNo128Text.enabled = false;
}
}
}
}
}
}
}
}
