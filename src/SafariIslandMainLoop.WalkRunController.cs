using UnityEngine;

public partial class SafariIslandMainLoop : MonoBehaviour
{
    /// <summary>
    /// Moves the player on foot from the keys' axes (desktop) or the joystick knob (touch), relative
    /// to the camera's heading (angleH), and turns the player to that heading. Shift swaps walk and run
    /// (DefaultIsWalk picks which one is held by default); a walk is WalkMultiplier of the run. A
    /// full run is 2.4 units a second, so the character controller's speed that WaterSplashUpdate
    /// reads into AssassinOverallSpeed startles the animals (1.23 or more) while a walk of 1.2 does
    /// not.
    /// </summary>
    public virtual void WalkRunController ()
    {
        if ( ! AssassinOutofJeep || ! AssassinCanRun || AssassinDie ) return;
        if ( PCVersion || MacVersion ) AssassinDirectionVector = new Vector3 ( Input.GetAxis ( "Horizontal" ), 0, Input.GetAxis ( "Vertical" ) );
        else
        {
            // The knob's offset from its rest rect, as the jeep reads it: -1 to 1 on each axis.
            if ( IpadVersion )
            {
                position.x = ( Joystick128Image.pixelInset.x + guiTouchOffset.x - guiCenter.x ) / guiTouchOffset.x;
                position.y = ( Joystick128Image.pixelInset.y + guiTouchOffset.y - guiCenter.y ) / guiTouchOffset.y;
            }
            else
            {
                position.x = ( JoystickImage.pixelInset.x + guiTouchOffset.x - guiCenter.x ) / guiTouchOffset.x;
                position.y = ( JoystickImage.pixelInset.y + guiTouchOffset.y - guiCenter.y ) / guiTouchOffset.y;
            }
            AssassinDirectionVector = new Vector3 ( Mathf.Clamp ( position.x, - 1, 1 ), 0, Mathf.Clamp ( position.y, - 1, 1 ) );
        }
        if ( AssassinDirectionVector.magnitude > 1 ) AssassinDirectionVector = AssassinDirectionVector / AssassinDirectionVector.magnitude;
        if ( DefaultIsWalk != ( Input.GetKey ( "left shift" ) || Input.GetKey ( "right shift" ) ) ) AssassinDirectionVector = AssassinDirectionVector * WalkMultiplier;
        Quaternion heading = Quaternion.Euler ( 0, angleH, 0 );
        velocity = heading * AssassinDirectionVector * 2.4f;
        AssassinTransform.position = AssassinTransform.position + velocity * Time.deltaTime;
        AssassinTransform.rotation = heading * alignCorrection;
    }
}
