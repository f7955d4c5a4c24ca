// Stand-ins for the vehicle plug-in scripts: the jeep (CarMain, its CarControl input and
// CarWheel wheels) and the older loop's jeep and bike (JCar, JBike). They drive their object
// straight by OurAccel and turn it by OurSteer while driving is allowed (on the PC and Mac builds
// from the keys' axes), through their rigidbody's velocity when one moves them; no suspension.
using UnityEngine;

public class CarControl : MonoBehaviour { }

public class CarWheel : MonoBehaviour
{
	public bool CanJeepDrive;
}

public class Vehicle : MonoBehaviour
{
	public bool IpadVersion, IphoneVersion, FreeVersion, PCVersion, PCFreeVersion, MacVersion, MacFreeVersion, AndroidVersion, AndroidFreeVersion;
	public float OurSteer;
	public float OurAccel;

	// Top speed 20 units a second.
	internal void Drive()
	{
		if (PCVersion || MacVersion)
		{
			OurSteer = Input.GetAxis("Horizontal");
			OurAccel = Input.GetAxis("Vertical");
		}
		// It turns as it moves, up to 60 degrees a second at top speed.
		transform.rotation = transform.rotation * Quaternion.Euler(0, OurSteer * OurAccel * 60 * Time.deltaTime, 0);
		if (rigidbody != null && !rigidbody.isKinematic) rigidbody.velocity = transform.forward * OurAccel * 20;
		else transform.Translate(Vector3.forward * OurAccel * 20 * Time.deltaTime);
	}
}

// The jeep's input: the game sends it once with the handbrake set or released; from then on it
// sends its input every frame, on the desktop from the keys (Horizontal, Vertical), on a handheld
// from the OurSteer and OurAccel the game gives it. Driving moves the jeep by its rigidbody's
// velocity, so the game reads the jeep's speed there; the handbrake stops it, and a kinematic
// body stays put.
public class CarMain : Vehicle
{
	public bool CanJeepDrive;
	public float handbrakeValue;
	CarControl car;

	public virtual void Update()
	{
		if (car != null) SendInput(car);
	}

	public virtual void SendInput(CarControl control)
	{
		car = control;
		if (!CanJeepDrive || handbrakeValue != 0 || rigidbody.isKinematic) rigidbody.velocity = Vector3.zero;
		else Drive();
	}
}

public class JCar : Vehicle
{
	public bool CanJeepDrive;

	public virtual void Update()
	{
		if (CanJeepDrive) Drive();
	}
}

public class JBike : Vehicle
{
	public bool CanBikeDrive;
	public bool OverideAccelNow;
	public bool BikeIsGrounded = true;

	public virtual void Update()
	{
		if (CanBikeDrive) Drive();
	}
}
