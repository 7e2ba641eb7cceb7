// Stand-in for the Unity engine. Showing or hiding an object prints it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	/// <summary>
	/// Only null is false here; Unity also counts a destroyed object as false.
	/// </summary>
	public static implicit operator bool(Object o) => o != null;
}

public class GameObject : Object
{
	static readonly List<GameObject> _all = new();
	public string name, tag = "Untagged";
	public bool activeSelf;
	public readonly Transform transform = new();
	internal readonly List<Component> Components = new();
	internal readonly List<Coroutine> Coroutines = new();

	public GameObject(string name, bool active = true)
	{
		this.name = name;
		activeSelf = active;
		transform.gameObject = this;
		_all.Add(this);
	}

	/// <summary>
	/// Inactive objects are found too here, unlike Unity's Find and FindWithTag, which skip them.
	/// </summary>
	public static GameObject Find(string name) => _all.Find(o => o.name == name);
	public static GameObject FindWithTag(string tag) => _all.Find(o => o.tag == tag);
	public void SendMessage(string message) => Components.ForEach(c => c.Send(message));

	public T AddComponent<T>() where T : Component, new()
	{
		T component = new() { gameObject = this };
		Components.Add(component);
		if (activeSelf)
			component.Enable();
		return component;
	}

	public void SetActive(bool value)
	{
		if (value == activeSelf)
			return;
		Debug.Log(name + (value ? " shown" : " hidden"));
		activeSelf = value;
		if (value)
			Components.ForEach(c => c.Enable());
	}

	public static void RunFrame(float seconds)
	{
		Time.deltaTime = seconds;
		Time.time += seconds;
		GameObject[] active = _all.Where(o => o.activeSelf).ToArray();
		foreach (Component component in active.SelectMany(o => o.Components).Where(c => c.enabled))
		{
			if (!component.Started)
				component.Send("Start");
			component.Started = true;
			component.Send("Update");
		}
		// Coroutines of hidden objects are kept and resume when shown again; Unity stops them on
		// deactivation.
		foreach (GameObject o in active)
			o.Coroutines.RemoveAll(c => c.Due && !c.Step());
	}
}

public class Component : Object
{
	public GameObject gameObject;
	public bool enabled = true;
	internal bool Started;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.Components.OfType<T>().FirstOrDefault();

	internal void Send(string message) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

	internal void Enable()
	{
		// Awake is sent on each activation here, while Unity calls it once per component.
		Send("Awake");
		Send("OnEnable");
	}
}

public class MonoBehaviour : Component
{
	public Coroutine StartCoroutine(IEnumerator routine)
	{
		Coroutine coroutine = new(routine);
		if (coroutine.Step())
			gameObject.Coroutines.Add(coroutine);
		return coroutine;
	}

	public void StopCoroutine(Coroutine coroutine) => gameObject.Coroutines.Remove(coroutine);
}

public class Coroutine(IEnumerator routine)
{
	internal bool Due => Time.time >= ((routine.Current as WaitForSeconds)?.Until ?? 0);
	internal bool Step() => routine.MoveNext();
}

public class WaitForSeconds(float seconds)
{
	internal float Until = Time.time + seconds;
}

public record AudioClip(string name, float length);

public class Transform : Component
{
	public Vector3 position, localEulerAngles;
	readonly List<Transform> _children = new();
	public int childCount => _children.Count;
	public Transform GetChild(int index) => _children[index];
	public void SetParent(Transform parent) => parent._children.Add(this);

	/// <summary>
	/// Only the yaw is set here, unlike Unity's full rotation.
	/// </summary>
	public void LookAt(Transform target) => localEulerAngles.y = MathF.Atan2(target.position.x - position.x, target.position.z - position.z) * 180 / MathF.PI;
}

// Flies straight to its destination.
public class NavMeshAgent : Component
{
	public float speed = 3.5f, stoppingDistance;
	Vector3 _destination;
	public float remainingDistance => (_destination - transform.position).magnitude;
	public void SetDestination(Vector3 target) => _destination = target;
	public void Stop() => enabled = false;
	void Update() => transform.position = _destination - (_destination - transform.position) * MathF.Max(0, 1 - speed * Time.deltaTime / remainingDistance);
}

public class Rigidbody : Component
{
	public bool isKinematic;
	/// <summary>
	/// Applies no force here, unlike Unity.
	/// </summary>
	public void AddExplosionForce(float force, Vector3 position, float radius) { }
}

public class Animator : Component;

public class Animation : Component
{
	public void Stop() { }
}

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class RequireComponent : Attribute
{
	public RequireComponent(Type type) { }
}

public record struct Vector3(float x, float y, float z)
{
	public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
	public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
}

public static class Time
{
	public static float time, deltaTime;
}

public static class Random
{
	public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Debug
{
	public static void Log(object message) => Console.WriteLine(message);
}

public static class Application
{
	public static void OpenURL(string url) => Console.WriteLine("Opening " + url);
}
