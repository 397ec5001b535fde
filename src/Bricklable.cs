using UnityEngine;

/// <summary>
/// A block or spring that the player hits from below or steps on.
/// </summary>
public class Bricklable : ActorBase
{
	protected PlayerController settings {
		get { return player; }
	}

	protected bool IsBricklable (Collider2D col)
	{
		return col.transform.position.y < transform.position.y;
	}

	protected bool IsActiveTrigger (Collider2D col)
	{
		return DoReadActiveTrigger (col);
	}
}
