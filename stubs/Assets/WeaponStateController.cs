// Stand-in for the weapon plug-in's WeaponStateController (a hand gun with a magazine of 7).
// Fire takes a shot when not paused and a bullet is left: one bullet less, ApplyDamage to what its
// ray hits, OnFire to the main loop; an empty magazine (after the shot, or found on the trigger, as
// after a clip is picked up) is refilled (GunReload) unless the main loop has said it is out of
// ammo. UnHolsterGun ends in UnholsterGun on the main loop.
using UnityEngine;

public class WeaponStateController : MonoBehaviour
{
	public bool BePaused;
	public bool GameStartSkipFire;
	public int bullets = 7;
	bool OutOfAmmo;

	public virtual void Fire()
	{
		if (BePaused || OutOfAmmo) return;
		if (bullets > 0)
		{
			bullets--;
			RaycastHit hit;
			if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit, 1000))
				hit.transform.gameObject.SendMessage("ApplyDamage", null);
			MainLoop().SendMessage("OnFire", null);
		}
		if (bullets <= 0 && !OutOfAmmo)
		{
			bullets = 7;
			MainLoop().SendMessage("GunReload", null);
		}
	}

	public virtual void UnHolsterGun()
	{
		MainLoop().SendMessage("UnholsterGun", null);
	}

	public virtual void ChangeOutOfAmmoTrue()
	{
		OutOfAmmo = true;
	}

	public virtual void ChangeOutOfAmmoFalse()
	{
		OutOfAmmo = false;
	}

	GameObject MainLoop()
	{
		return GameObject.Find("SafariMainLoop");
	}
}
