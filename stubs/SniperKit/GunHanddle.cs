// Stand-in for the sniper kit's gun handler on the Player: fires the current gun along the main
// camera's view, hands a hit to the hitters on the hit object and on each object above it, zooms,
// and switches between the guns the player owns.
using UnityEngine;

public class GunHanddle : MonoBehaviour
{
	public Gun[] Guns;
	int current;

	void Start()
	{
		Gun.isFired = false;
	}

	/// <summary>
	/// Makes a bullet, tells the scene's action preset, and on a hit calls every AS_BulletHiter on
	/// the hit object, then on each object above it up to the root.
	/// </summary>
	public void Shoot()
	{
		Gun gun = Guns[current];
		if (!gun.gameObject.activeInHierarchy || !gun.enabled) return;
		Gun.isFired = true;
		Transform view = Camera.main.transform;
		var bulletObject = new GameObject("Bullet");
		bulletObject.transform.position = view.position;
		bulletObject.transform.rotation = view.rotation;
		AS_Bullet bullet = bulletObject.AddComponent<AS_Bullet>();
		bullet.Damage = gun.Damage;
		bullet.HitForce = gun.HitForce;
		Destroy(bulletObject, 3);
		AS_ActionPreset preset = FindObjectOfType<AS_ActionPreset>();
		if (preset) preset.Shoot(bulletObject);
		RaycastHit hit;
		if (!Physics.Raycast(view.position, view.forward, out hit, 2000f)) return;
		AS_BulletHiter target = hit.collider.GetComponent<AS_BulletHiter>();
		if (!target) return;
		if (preset)
		{
			preset.FirstDetected(bullet, target, hit.point);
			preset.TargetDetected(bullet, target, hit.point);
			preset.TargetHited(bullet, target, hit.point);
		}
		for (Transform t = hit.collider.transform; t != null; t = t.parent)
			foreach (Component c in t.gameObject.components.ToArray())
				if (c is AS_BulletHiter && !c.destroyed) (c as AS_BulletHiter).OnHit(hit, bullet);
	}

	public void Zoom()
	{
		Guns[current].Zooming = !Guns[current].Zooming;
	}

	public void ZoomOff()
	{
		Guns[current].Zooming = false;
	}

	/// <summary>Shows the next gun the player owns: the first always, another once bought.</summary>
	public void SwitchGun()
	{
		int next = current;
		do
		{
			next = (next + 1) % Guns.Length;
		} while (next != 0 && PlayerPrefs.GetInt(Guns[next].name + "Available", 0) != 1);
		if (next == current) return;
		Guns[current].Zooming = false;
		Guns[current].gameObject.SetActive(false);
		current = next;
		Guns[current].gameObject.SetActive(true);
	}
}
