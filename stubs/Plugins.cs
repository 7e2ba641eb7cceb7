// Stand-ins for the sound plug-in, which prints what plays, and the UI plug-ins.
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.UI { }

namespace UnityEngine.Advertisements { }

public static class SoundManager
{
	public static readonly Dictionary<string, AudioClip[]> Groups = new();

	public static AudioClip LoadFromGroup(string group) => Groups[group][Random.Range(0, Groups[group].Length)];
	public static void PlaySFX(GameObject source, AudioClip clip) => Debug.Log(source.name + " plays " + clip.name);
	public static void PlaySFX(string clip) => Debug.Log("plays " + clip);
}

public static class NGUITools
{
	public static int RandomRange(int min, int max) => Random.Range(min, max + 1);
}
