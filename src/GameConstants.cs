using App.Common;

/// <summary>
/// The game's shared kinds and states.
/// </summary>
public class GameConstants
{
	public enum BuildMode { GLOBAL, MODERN, CLASSIC }
	public enum eDefinition { CLASSIC, MODERN }
	public enum eResetType { ALL, Extra_Config }
	public enum BonusType { COIN, STAR, INVINCIBLE_STAR, EVOLVE_BONUS }
	public enum BonusState { UNREADY, NOREADY }
	public enum StateType { SMALL, BIG }
	// A popup's choice. The first value is the default one, the choice the exit popup quits on.
	public enum EmotionState { SUCCEED, INVITE, CANCEL, VIDEO }
	public enum eContentType { PIPE, CUSTOM }

	public class GameState
	{
		public enum STATE { NONE, RUNNING }

		public static STATE current;

		public static void Set (STATE state)
		{
			current = state;
		}
	}

	public class BackButton
	{
		/// <summary>
		/// The back key asks before the game quits.
		/// </summary>
		public static void Press ()
		{
			GameUtils.ShowExitPopup ();
		}
	}
}
