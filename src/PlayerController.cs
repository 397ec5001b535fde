using UnityEngine;

/// <summary>
/// The player as the level objects see it: hurt, thrown, stopped, and where it stands.
/// </summary>
public class PlayerController : MonoBehaviour
{
	public GameConstants.StateType bodyState;
	// True while the player has a star.
	public bool invincible;
	public SceneTrigger standingPoint;

	public bool IsRunning ()
	{
		return GameConstants.GameState.current == GameConstants.GameState.STATE.RUNNING;
	}

	/// <summary>
	/// A hurt player loses a life.
	/// </summary>
	public void OnDangerousCollide ()
	{
		SaveData.SetMarioLife (SaveData.GetMarioLife () - 1);
	}

	public void ChangeStandingCollideablePoint (SceneTrigger trigger)
	{
		standingPoint = trigger;
	}

	public void JumpIntoAutomatic (Vector2 force)
	{
		GetComponent<Rigidbody2D> ().velocity = force;
	}

	public void ForceStopOnMoveOutPipe ()
	{
		GetComponent<Rigidbody2D> ().velocity = Vector2.zero;
	}
}
