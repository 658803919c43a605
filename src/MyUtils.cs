/*
 * Static extension helpers: a random pick from any collection, name-, empty- and idle-based
 * lookups in AudioSource collections, colour blends for UI Images, and bools stored in PlayerPrefs
 * as 0 or 1 ints.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public static class MyUtils
{
    public static T RandomElement<T>(this ICollection<T> list)
    {
        // An empty collection returns default(T), which is null for reference types. The int
        // overload of Random.Range excludes its max, so the index lies in 0..Count-1.
        if (list.Count < 1)
            return default(T);
        return list.ElementAt(Random.Range(0, list.Count));
    }

	public static AudioSource GetElementAtName(this ICollection<AudioSource> list, string name)
	{
		if (list.Count < 1)
			return null;
		return list.FirstOrDefault(s => s.clip != null && s.clip.name == name);
	}

	public static AudioSource GetEmptySrc(this ICollection<AudioSource> list)
	{
		if (list.Count < 1)
			return null;
		return list.FirstOrDefault(s => s.clip == null);
	}

	public static AudioSource GetNotPlaying(this ICollection<AudioSource> list)
	{
		if (list.Count < 1)
			return null;
		return list.FirstOrDefault(s => !s.isPlaying);
	}

	public static void ToGray(this Image img,float time)
	{
		// Time is the weight of the current colour: 0 gives gray and 1 keeps the colour, so 0.25
		// moves three quarters of the way to gray. Calling it every frame converges on gray.
		img.color = Color.Lerp (Color.gray, img.color, time);
	}
	public static void ToWhite(this Image img,float time)
	{
		img.color = Color.Lerp (Color.white, img.color, time);
	}
	public static void ToColor(this Image img, Color color, float time)
	{
		img.color = Color.Lerp (color, img.color, time);
	}
    public static void SaveBool(string name, bool value)
    {

        PlayerPrefs.SetInt(name, value ? 1 : 0);
    }
    public static bool LoadBool(string name)
    {
        // A missing key is saved as false so later reads find it. Any stored int other than 1
        // reads as false.
        if (!PlayerPrefs.HasKey(name))
        {
            SaveBool(name, false);
            return false;
        }
        else
        {
            return PlayerPrefs.GetInt(name) == 1;
        }
    }
}
