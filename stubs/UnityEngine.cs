// Stand-in for the Unity engine: what MyChartboost calls; Tick stands in for frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		static float clock;
		static List<(float due, IEnumerator routine)> routines = new List<(float, IEnumerator)>();

		/// <summary>
		/// Finds only non-public instance methods and accepts only WaitForSeconds yields, unlike
		/// Unity.
		/// </summary>
		public void StartCoroutine(string methodName)
		{
			Resume((IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null));
		}

		static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((clock + ((WaitForSeconds)routine.Current).seconds, routine));
		}

		public static void Tick(float seconds)
		{
			clock += seconds;
			foreach (var waiting in routines.ToArray())
				if (waiting.due <= clock)
				{
					routines.Remove(waiting);
					Resume(waiting.routine);
				}
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return ints.GetValueOrDefault(key, defaultValue);
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		/// <summary>
		/// Writes nothing here; Unity flushes preferences to disk.
		/// </summary>
		public static void Save()
		{
		}
	}
}

namespace UnityEngine.UI
{
}
