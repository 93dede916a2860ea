// Stand-in for the kit's bullet and the base of its hit handlers: the bullet carries damage and
// force; a hitter knows its root object and plays one of its sounds at a hit.
using UnityEngine;

public class AS_Bullet : MonoBehaviour
{
	public int Damage;
	public float HitForce;
}

public class AS_BulletHiter : MonoBehaviour
{
	public GameObject RootObject;
	public AudioClip[] Sounds;

	void Awake()
	{
		if (!RootObject) RootObject = transform.root.gameObject;
	}

	public virtual void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
	}

	public void AddAudio(Vector3 point)
	{
		if (Sounds == null || Sounds.Length == 0) return;
		AudioSource source = GetComponent<AudioSource>();
		if (!source) source = gameObject.AddComponent<AudioSource>();
		source.PlayOneShot(Sounds[Random.Range(0, Sounds.Length)]);
	}
}
