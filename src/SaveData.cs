using UnityEngine;
using App.Text;

/// <summary>
/// The player's progress and the game's settings, kept in PlayerPrefs.
/// </summary>
public static class SaveData
{
	// Level 0 is the start scene, so the first level is the next one.
	public const int FirstLevel = 1;
	const int StartLives = 3;
	const int LevelsPerWorld = 4;

	/// <summary>
	/// ALL clears the progress: with value true everything, the level reached too; with false the
	/// level is kept, so the game continues from it. Extra_Config sets double jump to value.
	/// </summary>
	public static void Reset (GameConstants.eResetType type, bool value)
	{
		if (type == GameConstants.eResetType.Extra_Config) {
			PlayerPrefs.SetInt (StringTable.DoubleJumpKey (), value ? 1 : 0);
			return;
		}
		if (value) {
			PlayerPrefs.DeleteKey (StringTable.CurrentLevelKey ());
		}
		PlayerPrefs.DeleteKey (StringTable.LifeKey ());
		PlayerPrefs.DeleteKey (StringTable.ScoreKey ());
		PlayerPrefs.DeleteKey (StringTable.NumCoinKey ());
	}

	public static void SetDefinition (GameConstants.eDefinition definition)
	{
		PlayerPrefs.SetInt (StringTable.DefinitionKey (), (int)definition);
	}

	public static int GetCurrentLevel ()
	{
		return PlayerPrefs.GetInt (StringTable.CurrentLevelKey (), FirstLevel);
	}

	public static void SetCurrentLevel (int level)
	{
		PlayerPrefs.SetInt (StringTable.CurrentLevelKey (), level);
	}

	public static int GetMarioLife ()
	{
		return PlayerPrefs.GetInt (StringTable.LifeKey (), StartLives);
	}

	public static void SetMarioLife (int lives)
	{
		PlayerPrefs.SetInt (StringTable.LifeKey (), lives);
	}

	public static int GetScore ()
	{
		return PlayerPrefs.GetInt (StringTable.ScoreKey ());
	}

	public static void AddScore (int points)
	{
		PlayerPrefs.SetInt (StringTable.ScoreKey (), GetScore () + points);
	}

	public static int GetNumCoin ()
	{
		return PlayerPrefs.GetInt (StringTable.NumCoinKey ());
	}

	public static void AddNumCoin (int coins)
	{
		PlayerPrefs.SetInt (StringTable.NumCoinKey (), GetNumCoin () + coins);
	}

	/// <summary>
	/// The world a level belongs to, four levels a world: levels 1 to 4 are world 1.
	/// </summary>
	public static int GetWorldInfo (int level)
	{
		return (level - FirstLevel) / LevelsPerWorld + 1;
	}
}
