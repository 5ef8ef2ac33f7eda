/*
 * Drives MyChartboost through reflection and the stub clock, then counts lines written by the stub
 * SDK to a captured console to check interstitial timing, reward payouts and the RemoveAds switch.
 * Preferences, pending coroutines and coins are static and outlive each test, so coin checks are
 * relative to a starting value.
 */
using System;
using System.IO;
using System.Reflection;
using ChartboostSDK;
using UnityEngine;
using Xunit;

public class Tests
{
	StringWriter console = new StringWriter();
	MyChartboost ads = new MyChartboost();

	public Tests()
	{
		Console.SetOut(console);
		// Each test starts with ads enabled, because a previous test may have left RemoveAds at 1.
		PlayerPrefs.SetInt("RemoveAds", 0);
	}

	int Count(string line)
	{
		// Splitting on the text gives one more piece than there are matches: "a X b X" split on
		// "X" gives 3 pieces, so 2.
		return console.ToString().Split(line).Length - 1;
	}

	void Send(string message)
	{
		typeof(MyChartboost).GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ads, null);
	}

	[Fact]
	public void StartShowsEightInterstitials()
	{
		PlayerPrefs.SetInt("RemoveAds", 1);
		Send("Start");
		PlayerPrefs.SetInt("RemoveAds", 0);
		Send("Awake");
		Send("Start");
		Assert.Same(ads, MyChartboost.Instance);
		Assert.Equal(2, Count("interstitial cached at Default"));
		for (int second = 1; second <= 1200; second++)
		{
			MonoBehaviour.Tick(1f);
			// One interstitial every 120 seconds, capped at eight: second 359 expects 2, second
			// 1200 expects min(10, 8) = 8.
			Assert.Equal(Math.Min(second / 120, 8), Count("interstitial shown at Default"));
		}
	}

	[Fact]
	public void ShowinterstitalRunsAnotherSequence()
	{
		ads.showinterstital();
		ads.showinterstital();
		PlayerPrefs.SetInt("RemoveAds", 1);
		ads.showinterstital();
		for (int i = 0; i < 10; i++)
			MonoBehaviour.Tick(120f);
		// Two sequences begun with ads on give eight shows each, so 16, and the call made after
		// RemoveAds is set adds none.
		Assert.Equal(16, Count("interstitial shown"));
	}

	[Fact]
	public void ShowInterstialShowsThenCaches()
	{
		Assert.True(MyChartboost.ShowInterstial());
		// The pattern is anchored at the end, so caching must come after the show and be the last
		// line written.
		Assert.Matches("shown at Default\\s+Chartboost: interstitial cached at Default\\s+$", console.ToString());
	}

	[Fact]
	public void ShowRewardedVideoPaysAndSaves()
	{
		int coins = Game.noOfCoinsLeft;
		Chartboost.rewardedVideoLoaded = true;
		Assert.True(ads.isChartboostVideoAvaliable());
		ads.ShowRewardedVideo();
		Assert.False(ads.isChartboostVideoAvaliable());
		// No video is loaded any more, so this call must pay nothing.
		ads.ShowRewardedVideo();
		Assert.Equal(coins + 10000, Game.noOfCoinsLeft);
		Assert.Equal(Game.noOfCoinsLeft, PlayerPrefs.GetInt("noOfCoinsLeft"));
		PlayerPrefs.SetInt("RemoveAds", 1);
		Chartboost.rewardedVideoLoaded = true;
		// With ads removed, a loaded video must not play, so coins and the show count stay the
		// same.
		ads.ShowRewardedVideo();
		Assert.Equal(coins + 10000, Game.noOfCoinsLeft);
		Assert.Equal(1, Count("rewarded video shown"));
	}

	[Fact]
	public void ShowRewardedAdPaysOncePerVideo()
	{
		int coins = Game.noOfCoinsLeft;
		ads.ShowRewardedAd();
		Assert.Equal(coins + 5000, Game.noOfCoinsLeft);
		Chartboost.watchedToEnd = false;
		// With completion off, this still pays 5000.
		ads.ShowRewardedAd();
		Assert.Equal(coins + 10000, Game.noOfCoinsLeft);
		// Restores the static flag for later tests.
		Chartboost.watchedToEnd = true;
		ads.ShowRewardedAd();
		Assert.Equal(coins + 15000, Game.noOfCoinsLeft);
		Assert.Equal(3, Count("rewarded video shown"));
	}
}
