// Stand-ins for the character plug-in scripts that the main loops hold in inspector fields: the
// character motor and locomotion system (CharacterMotor, NormalCharacterMotor, LegController,
// LegAnimator, AlignmentTracker, HeadLookController, ArmIK, ExecutionOrderController, GunAimer)
// and the ragdoll spawner. The game only pauses them and asks the ragdoll to die; they do no more.
using UnityEngine;

public class CharacterMotor : MonoBehaviour { }
public class LegController : MonoBehaviour { }
public class AlignmentTracker : MonoBehaviour { }
public class HeadLookController : MonoBehaviour { }
public class ArmIK : MonoBehaviour { }
public class ExecutionOrderController : MonoBehaviour { }
public class GunAimer : MonoBehaviour { }

public class NormalCharacterMotor : MonoBehaviour
{
	public bool BePaused;
}

public class LegAnimator : MonoBehaviour
{
	public bool BePaused;
}

// The ragdoll: Die shows it in place of the character, DestroyDie takes it away.
public class RagdollInstantiator : MonoBehaviour
{
	public virtual void Die()
	{
		gameObject.SetActiveRecursively(true);
	}

	public virtual void DestroyDie()
	{
		gameObject.SetActiveRecursively(false);
	}
}
