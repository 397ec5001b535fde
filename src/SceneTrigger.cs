/*
 * Tracks the player standing on this trigger. On entry, CUSTOM entries need a left or right
 * background and others need DoReadActiveTrigger; it then registers itself with the level, and
 * leaving clears that to null. IsActiveTrigger repeats the entry test. EnableGround and
 * DisableGround swap the layer, restoring the one saved in DoStart.
 */
using UnityEngine;
using App.Text;

public class SceneTrigger : ActorBase {
	
	public GameConstants.eContentType entry;
	private int originalLayer;
	
	public override void DoStart()
	{
		originalLayer = gameObject.layer;
		needActiveTrigger = true;
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.CompareTag (StringTable.Player())) {
			if (entry == GameConstants.eContentType.CUSTOM) {
				if (HasLeftBackground (col) || HasRightBackground (col)) {
					GameManager.Instance ().GetLevelInfo ().ChangeStandingCollideablePoint (this);
				}
			} else if (DoReadActiveTrigger (col)) {
				GameManager.Instance ().GetLevelInfo ().ChangeStandingCollideablePoint (this);
			}
		}
	}

	protected override void DoTriggerExit (Collider2D col, bool hasLeftBackground, bool hasRightBackground)
	{
		if (col.CompareTag (StringTable.Player())) {
			GameManager.Instance ().GetLevelInfo ().ChangeStandingCollideablePoint (null);
		}
	}
	
	public bool IsActiveTrigger (Collider2D col)
	{
		if (entry == GameConstants.eContentType.CUSTOM) {
			if (HasLeftBackground (col) || HasRightBackground (col)) {
				return true;
			}
		} else if (DoReadActiveTrigger (col)) {
			return true;
		}
		return false;
	}
	
	public void EnableGround()
	{
		gameObject.layer = LayerMask.NameToLayer (StringTable.Player());
	}
	
	public void DisableGround()
	{
		// originalLayer comes from DoStart, so DoStart must have run before this is called.
		player.ForceStopOnMoveOutPipe ();
		gameObject.layer = originalLayer;
	}
}
