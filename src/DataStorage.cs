/*
 * Reports ads as available until the RemoveAds preference holds a nonzero value.
 */
using UnityEngine;

public class DataStorage
{
	public static bool IsAdAvailable()
	{
		return PlayerPrefs.GetInt("RemoveAds", 0) == 0;
	}
}
