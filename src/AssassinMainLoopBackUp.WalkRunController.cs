using UnityEngine;

public partial class AssassinMainLoopBackUp : MonoBehaviour
{
	/// <summary>
	/// Moves the player on foot (out of the jeep, off the bike, free to run) from the keys' axes on
	/// the PC and Mac builds or from the joystick knob on touch builds, relative to the camera's
	/// heading (angleH), and turns the player to that heading. Shift swaps walk and run
	/// (DefaultIsWalk picks which one needs no key); a walk is WalkMultiplier of the run. A full run
	/// is 2.4 units a second, so the character controller's speed that WaterSplashUpdate reads into
	/// AssassinOverallSpeed startles the safari animals (1.23 or more) while a walk of 1.2 does not.
	/// </summary>
	public virtual void WalkRunController()
	{
		if (!AssassinOutofJeep || AssassinOnBike || !AssassinCanRun || AssassinDie)
		{
			return;
		}
		if (PCVersion || MacVersion)
		{
			AssassinDirectionVector = new Vector3(Input.GetAxis("Horizontal"), 0f, Input.GetAxis("Vertical"));
		}
		else
		{
			// The knob's offset from its rest rect, as the jeep reads it: -1 to 1 on each axis.
			if (IpadVersion)
			{
				position.x = (Joystick128Image.pixelInset.x + guiTouchOffset.x - guiCenter.x) / guiTouchOffset.x;
				position.y = (Joystick128Image.pixelInset.y + guiTouchOffset.y - guiCenter.y) / guiTouchOffset.y;
			}
			else
			{
				position.x = (JoystickImage.pixelInset.x + guiTouchOffset.x - guiCenter.x) / guiTouchOffset.x;
				position.y = (JoystickImage.pixelInset.y + guiTouchOffset.y - guiCenter.y) / guiTouchOffset.y;
			}
			AssassinDirectionVector = new Vector3(Mathf.Clamp(position.x, -1f, 1f), 0f, Mathf.Clamp(position.y, -1f, 1f));
		}
		if (AssassinDirectionVector.magnitude > 1f)
		{
			AssassinDirectionVector = AssassinDirectionVector / AssassinDirectionVector.magnitude;
		}
		if (DefaultIsWalk != (Input.GetKey("left shift") || Input.GetKey("right shift")))
		{
			AssassinDirectionVector = AssassinDirectionVector * WalkMultiplier;
		}
		Quaternion heading = Quaternion.Euler(0f, angleH, 0f);
		velocity = heading * AssassinDirectionVector * 2.4f;
		AssassinTransform.position = AssassinTransform.position + velocity * Time.deltaTime;
		AssassinTransform.rotation = heading * alignCorrection;
	}
}
