/*
 * Drives an enemy helicopter that flies between waypoints taken from a named scene object's
 * children, can keep facing the player, and is destroyed after a set number of hits. OnEnable
 * resets health and state, builds the waypoint array, picks a target through the inherited
 * ChangeTarget, and starts the shooting and sound coroutines. Kill counts hits. The hit that
 * brings health to zero stops shooting and navigation, hands the body to physics with an explosion
 * push, and freezes it again four seconds later.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(Animator))]
[RequireComponent(typeof(NavMeshAgent))]
public class EnemyHelicopter : EnemySoldier
{
	public int Health = 3;
	public bool LookAtTargetAtAllTimes = true;

	public GameObject Explosion;
	public GameObject Flames;

	//Name of the game object whose children are the waypoint transforms
	public string WaypointsParentObjectName;

	/// <summary>
	/// Reset from Health on every enable. Kill checks it against exactly zero, so hits after death
	/// only push it negative.
	/// </summary>
	int CurrentHealth;

	Coroutine _shootRoutine;

	#region "Unity messages"

	void OnEnable()
	{
		gameObject.tag = "Enemy";

		CurrentHealth = Health;

		GetComponent<Rigidbody>().isKinematic = true;

		_soldierState = SoldierState.RUNNING;

		_agent.enabled = true;

		GameObject waypointsParentObject = GameObject.Find(WaypointsParentObjectName);

		// A new array is built on each enable, in the children's hierarchy order.
		Targets = new GameObject[waypointsParentObject.transform.childCount];
		for (int i = 0; i < waypointsParentObject.transform.childCount; i++)
		{
			Targets[i] = waypointsParentObject.transform.GetChild(i).gameObject;
		}

		ChangeTarget();

		_shootRoutine = StartCoroutine(Shoot());
		StartCoroutine(PlaySounds());
	}

	IEnumerator Shoot()
	{
		// Random.Range with ints excludes the maximum, so the muzzle effect turns on after 2 to 5
		// whole seconds and stays on until Kill.
		yield return new WaitForSeconds(Random.Range(2, 6));

		if (MuzzleParticle)
		{
			MuzzleParticle.SetActive(true);
		}
	}

	IEnumerator PlaySounds()
	{
		if (!string.IsNullOrEmpty(SoundFXGroup))
		{
			// Each pass waits the clip length plus 3 s, e.g. a 2 s clip repeats every 5 s, until
			// health reaches zero.
			while (CurrentHealth > 0)
			{
				AudioClip clip = SoundManager.LoadFromGroup(SoundFXGroup);
				SoundManager.PlaySFX(gameObject, clip);
				yield return new WaitForSeconds(clip.length + 3.0f);
			}
		}
	}

	protected override void CustomUpdate()
	{
		if (LookAtTargetAtAllTimes)
			this.transform.LookAt(_player.transform);
	}

	protected override void ReachedGoal()
	{
		base.ReachedGoal();
	}

	#endregion

	#region "Public methods"

	public override void Kill()
	{
		CurrentHealth--;

		// With Health 3, the third hit brings 3 to 0 and runs this block once.
		if (CurrentHealth == 0)
		{
			if (_shootRoutine != null)
			{
				StopCoroutine(_shootRoutine);
			}

			_agent.Stop();
			_soldierState = SoldierState.DEAD;
			gameObject.tag = "Untagged";

			if (MuzzleParticle)
			{
				MuzzleParticle.SetActive(false);
			}

			GetComponent<Rigidbody>().isKinematic = false;

			Animation anim = GetComponent<Animation>();
			if (anim)
			{
				anim.Stop();
			}

			_agent.enabled = false;

			GetComponent<Rigidbody>().AddExplosionForce(5.0f, transform.position * 1.13f, 10.0f);

			// Physics moves the wreck only for these 4 s before it is frozen in place.
			StartCoroutine(KinematicAfterSeconds(4.0f));

			Explosion.SetActive(true);
			Flames.SetActive(true);

			GameEvents.AnimalKilled();
			GameEvents.HelicopterKilled();

			SoundManager.PlaySFX("explosion4");
		}
	}

	IEnumerator KinematicAfterSeconds(float secs)
	{
		yield return new WaitForSeconds(secs);

		GetComponent<Rigidbody>().isKinematic = true;
	}

	#endregion
}
