// The engine's part, in one-second frames.
using UnityEngine;

GameEvents.OnAnimalKilled += () => Debug.Log("AnimalKilled");
GameEvents.OnHelicopterKilled += () => Debug.Log("HelicopterKilled");
GameEvents.OnTruckKilled += () => Debug.Log("TruckKilled");
// With one clip in the group, any random pick from it is this clip.
SoundManager.Groups["engine"] = new[] { new AudioClip("engine", 1) };
new GameObject("Player") { tag = "Player" };
Transform waypoints = new GameObject("Waypoints").transform;
foreach (Vector3 point in new Vector3[] { new(0, 10, 0), new(10, 10, 0), new(10, 10, 10) })
	new GameObject("Waypoint") { transform = { position = point } }.transform.SetParent(waypoints);

// Created hidden, so its components get no Awake until it is shown in the first second, after all
// their fields below are set.
GameObject helicopterObject = new("Helicopter", false);
// At 10 units a second in one-second frames, the agent covers 10 units per frame, the length of
// each of the first two waypoint gaps.
helicopterObject.AddComponent<NavMeshAgent>().speed = 10;
Rigidbody helicopterBody = helicopterObject.AddComponent<Rigidbody>();
EnemyHelicopter helicopter = helicopterObject.AddComponent<EnemyHelicopter>();
helicopter.WaypointsParentObjectName = "Waypoints";
helicopter.SoundFXGroup = "engine";
helicopter.MuzzleParticle = new("Helicopter flash", false);
helicopter.Explosion = new("Helicopter explosion", false);
helicopter.Flames = new("Helicopter flames", false);

// This object is active, so each AddComponent sends Awake and OnEnable at once, before the later
// components and fields exist.
EnemyPlane plane = new GameObject("Plane").AddComponent<EnemyPlane>();
Animator animator = plane.gameObject.AddComponent<Animator>();
Rigidbody planeBody = plane.gameObject.AddComponent<Rigidbody>();
planeBody.isKinematic = true;
plane.SoundFXGroup = "engine";
plane.Explosion = new("Plane explosion", false);
plane.Flames = new("Plane flames", false);

RotateOverTime prop = new GameObject("Prop").AddComponent<RotateOverTime>();
prop.RotationFactor = 10;
for (int second = 1; second <= 14; second++)
{
	// The helicopter is on, save in the twelfth second; then it has no sound group.
	helicopterObject.SetActive(second != 12);
	if (second == 12)
		helicopter.SoundFXGroup = "";
	// The and pattern binds tighter than or, so this matches seconds 6, 7, 8 and 10; the next test
	// matches 6 to 9, 13 and 14.
	if (second is > 5 and < 9 or 10)
		plane.Kill();
	if (second is > 5 and < 10 or > 12)
		helicopter.Kill();
	// Each call advances Time.time by one second.
	GameObject.RunFrame(1);
	Debug.Log($"{second}s: helicopter {helicopterObject.tag} at {helicopter.transform.position} facing {helicopter.transform.localEulerAngles.y:0}, kinematic {helicopterBody.isKinematic}; "
		+ $"plane animator {animator.enabled}, kinematic {planeBody.isKinematic}; prop at {prop.transform.localEulerAngles.y}");
}
new GameObject("Privacy").AddComponent<privacy_click>().gameObject.SendMessage("OnClick");
