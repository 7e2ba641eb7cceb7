/*
 * Runs an enemy plane that plays looping sounds while alive and explodes after Health hits. Start
 * sets health, caches the Animator and starts the sounds. The hit that brings health to zero
 * disables the Animator, shows the explosion and flames, raises kill events, and freezes the body
 * again 3 s later.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(Animator))]
[RequireComponent(typeof(Rigidbody))]
public class EnemyPlane : MonoBehaviour
{
	public int Health = 3;

	public GameObject Explosion;
	public GameObject Flames;

	public string SoundFXGroup;

	int _currentHealth;
	Animator _anim;

	#region "Unity messages"

	void Start()
	{
		_currentHealth = Health;

		_anim = GetComponent<Animator>();

		StartCoroutine(PlaySounds());
	}

	IEnumerator PlaySounds()
	{	
		// Each pass plays a group clip and a random "plane" clip, then waits the group clip's
		// length plus 3 s.
		while (_currentHealth > 0)
		{
			AudioClip clip = SoundManager.LoadFromGroup(SoundFXGroup);
			SoundManager.PlaySFX(gameObject, clip);
				
			SoundManager.PlaySFX("plane" + NGUITools.RandomRange(1, 2));
	
			yield return new WaitForSeconds(clip.length + 3.0f);
		}
	}

	#endregion

	#region "Public methods"

	public void Kill()
	{
		Debug.Log("HIT!");
		
		_currentHealth--;

		// Only the exact hit reaching zero triggers this; later hits just lower the count.
		if (_currentHealth == 0)
		{
			// With the Animator off and the Rigidbody non-kinematic, physics takes over the fall.
			_anim.enabled = false;

			Explosion.SetActive(true);
			Flames.SetActive(true);

			GetComponent<Rigidbody>().isKinematic = false;

			StartCoroutine(Kinematic());

			GameEvents.AnimalKilled();
			GameEvents.TruckKilled();

			SoundManager.PlaySFX("explosion4");
		}
	}

	IEnumerator Kinematic()
	{
		yield return new WaitForSeconds(3.0f);

		GetComponent<Rigidbody>().isKinematic = true;
	}

	#endregion
}
