using System;
using UnityEngine;
using App.Common;
using App.Text;

/// <summary>
/// The running game: the level's player, the bonuses won, and the moves between levels.
/// </summary>
public class GameManager
{
	private static readonly GameManager instance = new GameManager ();

	public static GameManager Instance ()
	{
		return instance;
	}

	public PlayerController GetLevelInfo ()
	{
		return UnityEngine.Object.FindObjectOfType<PlayerController> ();
	}

	public void AcceptBonus (int coins)
	{
		SaveData.AddNumCoin (coins);
	}

	public static void SelectFirstLevel ()
	{
		SaveData.SetCurrentLevel (SaveData.FirstLevel);
		Application.LoadLevel (SaveData.FirstLevel);
	}

	public static void ShowCheckPopup ()
	{
		GameUtils.ShowMessagePopup (null);
	}

	/// <summary>
	/// Keeps the best score reached.
	/// </summary>
	public static void SaveUserStats ()
	{
		PlayerPrefs.SetInt (StringTable.BestScoreKey (), Math.Max (PlayerPrefs.GetInt (StringTable.BestScoreKey ()), SaveData.GetScore ()));
	}

	/// <summary>
	/// Clears the progress but the level reached, and plays that level again.
	/// </summary>
	public static void ClearGameData ()
	{
		SaveData.Reset (GameConstants.eResetType.ALL, false);
		Application.LoadLevel (SaveData.GetCurrentLevel ());
	}
}
