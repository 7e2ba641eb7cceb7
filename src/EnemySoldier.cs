/*
 * Base for enemies that patrol with a NavMeshAgent: Awake caches the agent and the Player-tagged
 * object, and Update, skipped once DEAD, runs the subclass hook and retargets on arrival.
 */
using UnityEngine;

public enum SoldierState
{
	RUNNING,
	DEAD
}

public abstract class EnemySoldier : MonoBehaviour
{
	public GameObject[] Targets;
	public GameObject MuzzleParticle;
	public string SoundFXGroup;

	protected SoldierState _soldierState;
	protected NavMeshAgent _agent;
	protected GameObject _player;
	int _target;

	protected void Awake()
	{
		_agent = GetComponent<NavMeshAgent>();
		_player = GameObject.FindWithTag("Player");
	}

	protected void Update()
	{
		if (_soldierState == SoldierState.DEAD)
			return;
		CustomUpdate();
		if (_agent.remainingDistance <= _agent.stoppingDistance)
			ReachedGoal();
	}

	protected virtual void CustomUpdate()
	{
	}

	protected virtual void ReachedGoal()
	{
		ChangeTarget();
	}

	public void ChangeTarget()
	{
		_agent.SetDestination(Targets[_target].transform.position);
		// The destination is set before the index advances, so targets are visited in array order
		// and wrap around; with three targets the index runs 0, 1, 2, 0.
		_target = (_target + 1) % Targets.Length;
	}

	public abstract void Kill();
}
