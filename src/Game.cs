/*
 * Keeps the coin count, read once from preferences when the type first initializes, and writes it
 * back on save.
 */
using UnityEngine;

public class Game
{
	public static int noOfCoinsLeft = PlayerPrefs.GetInt("noOfCoinsLeft");

	public static void SaveGameSettings()
	{
		PlayerPrefs.SetInt("noOfCoinsLeft", noOfCoinsLeft);
		PlayerPrefs.Save();
	}
}
