// Stand-in for the seagull flock asset's Core script: before any gull starts, it lists each of
// its waypoint groups' children, in order, as one path in waypointList, and it counts the gulls
// on the scene (BirdOnScene, which the gulls raise and lower).
using UnityEngine;
using UnityScript.Lang;

public class Core : MonoBehaviour
{
	public static Array waypointList;
	public static int BirdOnScene;
	internal Transform[] waypointGroups;

	public virtual void Awake()
	{
		object[] paths = new object[waypointGroups.Length];
		for (int i = 0; i < paths.Length; i++)
		{
			Transform[] path = new Transform[waypointGroups[i].children.Count];
			for (int j = 0; j < path.Length; j++) path[j] = waypointGroups[i].GetChild(j);
			paths[i] = path;
		}
		waypointList = new Array(paths);
		BirdOnScene = 0;
	}
}
