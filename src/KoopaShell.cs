/*
 * Drives a thrown shell: ThrowObject sets its launch velocity and stores a bounce velocity,
 * platform hits bounce or end it, and any other hit ends it. Ending plays an animation, zeroes the
 * velocity and, after a short delay, returns the shell to ObjectPool. OnRespawn clears the stopped
 * state so the shell can be reused.
 */
using UnityEngine;
using App.Text;

public class KoopaShell : ActorBase {
	Vector2 force;
	public Vector2 forceDownLeft;
	public Vector2 forceUpLeft;
	public Vector2 forceDownRight;
	public Vector2 forceUpRight;
	bool isStopped =false;
	string sound = StringTable.ShellHit();

	public override void DoStart ()
	{
		needActiveTrigger = true;
		spriteCurrent = GetComponent <tk2dSprite>();
	}

	/// <summary>
	/// flipX picks the left vectors; the down vector is applied now, and the up vector is kept for
	/// each bounce.
	/// </summary>
	public void ThrowObject (bool flipX)
	{
		if (flipX) {
			force = forceUpLeft;
			GetComponent<Rigidbody2D>().velocity = new Vector2 (forceDownLeft.x, forceDownLeft.y);
			
		} else {
			force = forceUpRight;
			GetComponent<Rigidbody2D>().velocity = new Vector2 (forceDownRight.x, forceDownRight.y);
		}
		isStopped = false;
		SoundManager.Instance().PlayEffect(StringTable.Kick());
	}

	public override void OnCollideWithPlatform (Collider2D col)
	{
		// isStopped keeps a dying shell from bouncing or dying again during its release delay.
		if (!isStopped) {
			StopSpeed();
			if (CanBounce(col)) {
				GetComponent<Rigidbody2D>().velocity = force;
			} else {
				Die();
			}
		}
	}

	public override void OnCollideWithKoopaRoot (Collider2D col)
	{
		Die();

	}

	public override void OnCollideWithSomething (Collider2D col)
	{
		Die();
	}

	private void Die()
	{
		// Makes Die run once per life, even if several collisions call it.
		if (isStopped) {
			return;
		}
		isStopped = true;
		animator.Play(sound);
		StopSpeed();
		Invoke(StringTable.AutoReleaseMethod(), 0.1f);
	}

	private void OnAutoRelease()
	{
		ObjectPool.Despawn (transform);
	}

	private void StopSpeed()
	{
		GetComponent<Rigidbody2D> ().velocity = Vector2.zero;
	}

	protected override void OnRespawn ()
	{
		isStopped = false;
		if (animator != null)
		{
			animator.Stop ();
		}
		if (spriteCurrent != null)
		{
			spriteCurrent.SetSprite (StringTable.Kick());
		}
	}
}
