/*
 * Flies a bird along a looping waypoint path chosen at random from Core.waypointList. Each frame
 * it turns smoothly toward the current waypoint while moving forward. Start raises
 * Core.BirdOnScene and ApplyDamage lowers it; ApplyDamage also drops the bird and destroys it
 * after 2 seconds.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SeagullAI : MonoBehaviour
{
	/// <summary>
	/// The route is set in Start and indexed by currentWaypoint in LateUpdate.
	/// </summary>
	private Transform[] waypoints;

	private int currentWaypoint;

	public float rotateSpeed;

	public float moveSpeed;

	public float magnitudeMax;

	public bool dead;

	public GameObject anim;

	public AudioClip[] sounds;

	public float soundFrequency;

	public SeagullAI()
	{
		rotateSpeed = 5f;
		moveSpeed = 1f;
		magnitudeMax = 10f;
		sounds = new AudioClip[0];
		soundFrequency = 1f;
	}

	public virtual void Start()
	{
		int length = Core.waypointList.length;
		SeagullAI seagullAI = this;
		// A non-array entry is coerced to a Transform array; the integer Range excludes its upper
		// bound, so the speed is a whole number from 6 to 11.
		object path = Core.waypointList[UnityEngine.Random.Range(0, length)];
		if (!(path is Transform[]))
		{
			path = RuntimeServices.Coerce(path,typeof(Transform[]));
		}
		seagullAI.waypoints = (Transform[])path;
		moveSpeed = UnityEngine.Random.Range(6,12);
		Core.BirdOnScene++;
	}

	public virtual void LateUpdate()
	{
		if (!dead)
		{
			Vector3 localTarget = transform.InverseTransformPoint(new Vector3(waypoints[currentWaypoint].position.x,waypoints[currentWaypoint].position.y,waypoints[currentWaypoint].position.z));
			float x = waypoints[currentWaypoint].position.x;
			float y = waypoints[currentWaypoint].position.y;
			Vector3 position = waypoints[currentWaypoint].position;
			Vector3 target = new Vector3(x,y,position.z);
			Quaternion targetRotation = Quaternion.LookRotation(target - transform.position);
			// Slerp by deltaTime times rotateSpeed turns a fraction of the remaining angle each
			// frame, so steering eases in rather than snapping.
			transform.rotation = Quaternion.Slerp(transform.rotation,targetRotation,UnityEngine.Time.deltaTime * rotateSpeed);
			Vector3 forward = transform.TransformDirection(Vector3.forward);
			transform.position = transform.position + forward * moveSpeed * UnityEngine.Time.deltaTime;
			// Within 10 local units the bird moves on to the next waypoint, wrapping to index 0
			// after the last one, so the path repeats.
			if (!(localTarget.magnitude >= 10))
			{
				currentWaypoint++;
				if (currentWaypoint >= waypoints.Length)
				{
					currentWaypoint = 0;
				}
			}
		}
	}

	/// <summary>
	/// Setting dead stops LateUpdate from steering the bird; gravity and a downward speed of 10
	/// drop it, its animation stops, and it is destroyed 2 seconds later.
	/// </summary>
	public virtual void ApplyDamage()
	{
		dead = true;
		rigidbody.useGravity = true;
		Vector3 velocity = rigidbody.velocity;
		velocity.y = -10;
		rigidbody.velocity = velocity;
		anim.animation.Stop();
		UnityEngine.Object.Destroy(gameObject,2);
		Core.BirdOnScene--;
	}

	public virtual void Main()
	{
	}
}
