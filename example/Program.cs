// Does the engine's part: Awake, Start, then 960 seconds.
using System.Reflection;
using UnityEngine;

MyChartboost chartboost = new MyChartboost();
foreach (string message in new[] { "Awake", "Start" })
	typeof(MyChartboost).GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(chartboost, null);
for (int second = 0; second < 960; second++)
	MonoBehaviour.Tick(1f);
