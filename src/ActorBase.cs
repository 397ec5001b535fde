using UnityEngine;
using App.Text;

/// <summary>
/// A level object that sorts what touches it and hands each kind to its own handler.
/// </summary>
public class ActorBase : ActiveActionBase
{
	public bool needActiveTrigger;
	public tk2dSprite spriteCurrent;
	public tk2dSpriteAnimator animator;
	public float heigh;

	protected PlayerController player {
		get { return GameManager.Instance ().GetLevelInfo (); }
	}

	protected override void Start ()
	{
		DoStart ();
		base.Start ();
	}

	public Transform GetTransform ()
	{
		return transform;
	}

	public virtual void DoStart () {}
	protected virtual void OnRespawn () {}
	public virtual void OnAboveCollideWithPlayer (Collider2D col) {}
	public virtual void OnCollideWithStarPlayer (Collider2D col) {}
	public virtual void OnCollideWithFireball (Collider2D col) {}
	public virtual void OnCollideWithPlatform (Collider2D col) {}
	public virtual void OnCollideWithKoopaRoot (Collider2D col) {}
	public virtual void OnCollideWithSomething (Collider2D col) {}
	protected virtual void DoTriggerExit (Collider2D col, bool hasLeftBackground, bool hasRightBackground) {}

	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.CompareTag (StringTable.Player ())) {
			// A star player wins from any side; otherwise only a touch from above counts.
			if (player.invincible) {
				OnCollideWithStarPlayer (col);
			} else if (DoReadActiveTrigger (col)) {
				OnAboveCollideWithPlayer (col);
			}
		} else if (col.CompareTag (StringTable.Fireball ())) {
			OnCollideWithFireball (col);
		} else if (col.CompareTag (StringTable.Platform ())) {
			OnCollideWithPlatform (col);
		} else if (col.CompareTag (StringTable.KoopaRoot ())) {
			OnCollideWithKoopaRoot (col);
		} else {
			OnCollideWithSomething (col);
		}
	}

	void OnTriggerExit2D (Collider2D col)
	{
		DoTriggerExit (col, HasLeftBackground (col), HasRightBackground (col));
	}

	/// <summary>
	/// True when col is above this object, as a player standing on it.
	/// </summary>
	protected bool DoReadActiveTrigger (Collider2D col)
	{
		return col.transform.position.y > transform.position.y;
	}

	protected bool HasLeftBackground (Collider2D col)
	{
		return col.transform.position.x < transform.position.x;
	}

	protected bool HasRightBackground (Collider2D col)
	{
		return col.transform.position.x > transform.position.x;
	}

	/// <summary>
	/// Only a landing on top of a platform bounces; a side hit does not.
	/// </summary>
	protected bool CanBounce (Collider2D col)
	{
		return transform.position.y > col.transform.position.y;
	}
}
