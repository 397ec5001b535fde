/*
 * An enemy that, after startDelay, loops through three steps: it moves up by heigh over delay
 * seconds, moves down by heigh over delay seconds, then waits delay before rising again, so delay
 * 0.5 gives a 1.5 s cycle. Touching it from above hurts the player, while a star player or a
 * fireball destroys it.
 */
using UnityEngine;
using DG.Tweening;
using App.Text;

public class EnemyHopper : ActorBase
{
	public float delay;
	public float startDelay;
	void FireUp()
	{
		// SetLink ties each sequence to this GameObject, so destroying the enemy kills the pending
		// hop instead of leaving it to move a destroyed transform.
		DOTween.Sequence ().Append (base.GetTransform ().DOMoveY (base.GetTransform ().position.y + this.heigh, this.delay, false).SetEase (Ease.Linear)).AppendCallback (this.OnFireUpComplete).SetLink (this.gameObject);
	}
	void FireDown()
	{
		DOTween.Sequence ().Append (base.GetTransform ().DOMoveY (base.GetTransform ().position.y - this.heigh, this.delay, false).SetEase (Ease.Linear)).AppendInterval (this.delay).AppendCallback (delegate {
			this.FireUp();
		}).SetLink (this.gameObject);
	}
	public override void DoActiveAction ()
	{
		DOTween.Sequence ().AppendInterval (this.startDelay).AppendCallback (delegate {
			this.FireUp();
		}).SetLink (this.gameObject);
	}
	public override void OnAboveCollideWithPlayer (Collider2D col)
	{
		this.player.OnDangerousCollide ();
	}
	public override void OnCollideWithStarPlayer (Collider2D col)
	{
		SoundManager.Instance().PlayEffect(StringTable.꿆());
		Object.Destroy (this.gameObject);
	}
	public override void OnCollideWithFireball (Collider2D col)
	{
		SoundManager.Instance().PlayEffect(StringTable.꿆());
		Object.Destroy (this.gameObject);
	}
	void OnFireUpComplete()
	{
		this.FireDown ();
	}
}
