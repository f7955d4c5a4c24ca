using UnityEngine;

public partial class AssassinMainLoopBackUp : MonoBehaviour {
	
	/// <summary>
	/// Empty: this class runs no per-tick safari behaviour here.
	/// </summary>
	public virtual void SafariBehaviourUpdate () {
	}
	
	
	
}
