/*
 * Finishes the pause scroll's open and close animations: once open, it swaps in the plain scroll
 * texture and shows the pause and music buttons; once closed, it hides the scroll and restores
 * motion, vehicle physics, gun sight and engine volume. Each branch waits until
 * ScrollPauseAnimation stops playing, then clears its own flag so it acts once.
 */
using UnityEngine;

public partial class AssassinMainLoopBackUp : MonoBehaviour
{
	public virtual void ScrollPauseUpdate()
	{
		if(ScrollPauseOpen && !ScrollPauseAnimation.isPlaying)
		{
			ScrollRenderer.material.mainTexture = ScrollPlainTex;
			PauseResumeImage.enabled = true;
			PauseQuestImage.enabled = true;
			PauseQuitImage.enabled = true;
			PauseResumeTex.enabled = true;
			PauseQuestTex.enabled = true;
			PauseQuitTex.enabled = true;
			// The music-off overlay is shown only while music is off.
			if(MusicOn)
				MusicOffImage.enabled = false;
			else
				MusicOffImage.enabled = true;
			MusicImage.enabled = true;
			MusicButtonImage.enabled = true;
			ScrollPauseOpen = false;
		}
		
		if(ScrollPauseClose && !ScrollPauseAnimation.isPlaying)
		{
			ScrollPauseShow = false;
			ScrollPauseClose = false;
			ScrollPauseObj.SetActiveRecursively(false);
			if(AssassinOnBike)
			{
				BikeRideRigidBody.WakeUp();
				BikeRideRigidBody.isKinematic = false;
				BikeTyreMarkRenderer.enabled = true;
			}
			JoyReset();
			AssassinMotionUnPause();
			if(InJeepRifleCam)
			{
				// With the quest scroll up, sight and zoom stay hidden.
				if(!ScrollQuestShow)
				{
					if(GunAimWasOn)
						GunSightImage.enabled = true;
					// The saved zoom length is put back before ZoomRifleUpdate applies it.
					ZoomLength = ZoomOldLength;
					ZoomRifleUpdate();
				}
			}
			else
			{
				if(GunAimWasOn)
					GunSightImage.enabled = true;
			}
			if(AssassinOnBike)
			{
				BikeRideRigidBody.WakeUp();
				BikeRideRigidBody.isKinematic = false;
				BikeTyreMarkRenderer.enabled = true;
			}
			// Jeep physics resume only while the assassin is still in the jeep and not in the
			// rifle view.
			if(!AssassinOutofJeep && !InJeepRifleCam)
			{
				JeepRigidBody.WakeUp();
				JeepRigidBody.isKinematic = false;
				JeepOnObj.active = true;
			}
			JeepEngineSound.volume = 0.6f;
		}
	}
	
}
