/*
 * Checks the three seagulls frame by frame. Each flies a path from Core.waypointList at its own
 * speed, turning a little each frame and moving through its waypoints in order. Reflection reads
 * each bird's private path and waypoint index. The show command reads a bird's position as
 * printed. A second test places the weapon beside and then behind a gull and clicks. A miss leaves
 * it flying; a hit drops the bird count and stops its animation, and the bird falls straight down
 * until it is gone.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SeagullTests
{
	static Transform Gull(int n) { return GameObject.Find("Seagull" + n).transform; }

	/// <summary>
	/// Reads a non-public instance field of SeagullAI by name; a wrong name gives no field and the
	/// call throws.
	/// </summary>
	static T Private<T>(SeagullAI ai, string field)
	{
		return (T)typeof(SeagullAI).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ai);
	}

	/// <summary>
	/// Takes the text after " at (" up to ")" and splits it on commas, parsed with the invariant
	/// culture. For example "at (1.5, 2, -3)" gives (1.5, 2, -3).
	/// </summary>
	static Vector3 Shown(string show)
	{
		float[] v = show.Substring(show.IndexOf(" at (") + 5).Split(')')[0].Split(',').Select(x => float.Parse(x, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
		return new Vector3(v[0], v[1], v[2]);
	}

	[Fact]
	public void GullsFlyTheirRandomPathsInOrderAtTheirSpeedTurningSmoothly()
	{
		Session s = new Session("PCVersion");
		s.Play<SafariIslandMainLoop>("click");
		Assert.Equal(3, Core.BirdOnScene);
		// pathOf holds, for each gull, the index of the very array it flies; IndexOf matches by
		// reference.
		Transform[][] paths = Enumerable.Range(0, Core.waypointList.length).Select(i => (Transform[])Core.waypointList[i]).ToArray();
		Dictionary<int, int> pathOf = new Dictionary<int, int>();
		for (int g = 1; g <= 3; g++)
		{
			Transform gull = Gull(g);
			SeagullAI ai = gull.gameObject.GetComponent<SeagullAI>();
			Transform[] path = Private<Transform[]>(ai, "waypoints");
			pathOf[g] = System.Array.IndexOf(paths, path);
			Assert.InRange(ai.moveSpeed, 6, 11);
			int wraps = 0;
			for (int frame = 0; frame < 1500; frame++)
			{
				Vector3 p = gull.position, f = gull.forward;
				int k = Private<int>(ai, "currentWaypoint");
				s.Run("frames 1");
				// One frame is a sixtieth of a second, so a gull at speed 9 moves 0.15 a frame.
				Assert.Equal(ai.moveSpeed / 60, Vector3.Distance(p, gull.position), 3);
				Assert.InRange(Vector3.Angle(f, gull.forward), 0, 15.01f);
				// It moves on to the next waypoint, wrapping to the first, when within 10 units.
				int now = Private<int>(ai, "currentWaypoint");
				Assert.Equal(Vector3.Distance(p, path[k].position) < 10 ? (k + 1) % path.Length : k, now);
				// The index only goes down when it wraps from the last waypoint to the first; 1500
				// frames must hold at least one full lap.
				if (now < k) wraps++;
			}
			Assert.True(wraps > 0);
		}
		// Two gulls on different paths, seen with show: each near its own path's waypoints.
		int a = 1, b = Enumerable.Range(2, 2).First(g => pathOf[g] != pathOf[1]);
		foreach (int g in new[] { a, b })
		{
			Vector3 at = Shown(s.Run("show Seagull" + g));
			Assert.InRange(paths[pathOf[g]].Min(w => Vector3.Distance(w.position, at)), 0, 45);
		}
	}

	[Fact]
	public void AShotGullStopsFallsGoesQuietAndIsGoneTwoSecondsLaterAMissLeavesItFlying()
	{
		Session s = new Session("PCVersion");
		s.Play<SafariIslandMainLoop>("click");
		// The shot is the weapon's: a click fires it along its own forward (+z) line.
		s.Run("frames 60\nmouse 512 384\nframes 1");
		Transform gull = Gull(2);
		Animation anim = gull.GetChild(0).gameObject.animation;
		Vector3 p = gull.position;
		// Three to the side and 20 behind: the +z shot passes the gull.
		s.Run("place OurWeaponStateController " + (p.x + 3) + " " + p.y + " " + (p.z - 20) + "\nclick 512 384");
		Assert.NotEqual(p, gull.position);
		Assert.True(anim.IsPlaying("fly"));
		Assert.Equal(3, Core.BirdOnScene);
		p = gull.position;
		s.Run("place OurWeaponStateController " + p.x + " " + p.y + " " + (p.z - 20) + "\nclick 512 384");
		Assert.Equal(2, Core.BirdOnScene);
		Assert.False(anim.isPlaying);
		for (int frame = 0; frame < 118; frame++)
		{
			s.Run("frames 1");
			Assert.Equal(p.x, gull.position.x, 3);
			Assert.Equal(p.z, gull.position.z, 3);
			// With x and z held fixed, each frame must drop it at least 10/60, allowing 1e-4.
			Assert.True(p.y - gull.position.y >= 10f / 60 - 1e-4f);
			p = gull.position;
		}
		// After these 118 frames it is still there; two frames later, 120 in all, it is gone and
		// the count stays 2.
		Assert.StartsWith("Seagull2 active True", s.Run("show Seagull2"));
		Assert.Contains("Seagull2 not found", s.Run("frames 2\nshow Seagull2"));
		Assert.Equal(2, Core.BirdOnScene);
	}
}
