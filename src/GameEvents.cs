/*
 * Static hub for three kill events; each raise method does nothing while no handler is subscribed.
 */
using System;

public static class GameEvents
{
	public static event Action OnAnimalKilled, OnHelicopterKilled, OnTruckKilled;

	public static void AnimalKilled() => OnAnimalKilled?.Invoke();
	public static void HelicopterKilled() => OnHelicopterKilled?.Invoke();
	public static void TruckKilled() => OnTruckKilled?.Invoke();
}
