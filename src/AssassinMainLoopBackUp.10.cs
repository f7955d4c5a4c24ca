using UnityEngine;

[System.Serializable]
public partial class AssassinMainLoopBackUp : AssassinMainLoop {
	
	/// <summary>
	/// Empty override: this subclass never runs the base per-tick behaviour.
	/// </summary>
	public override void SafariBehaviourUpdate () {
	}
	
	
	
}
