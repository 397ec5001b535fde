/*
 * Launches the player with force when the player enters, and again when the spring animation
 * reaches frame 3.
 */
using UnityEngine;
using App.Text;

public class Spring : Bricklable {
	public Vector2 force;
	private string soundCommand = StringTable.SpringJump();
	public override void DoStart ()
	{
		// Subscribing here routes animation events to the three-argument overload, which calls the
		// public OnSpringFinish at frame 3.
		animator.AnimationEventTriggered += OnSpringFinish;
	}
	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.CompareTag(StringTable.Player()) && IsActiveTrigger(col)) {
			animator.Play (soundCommand);
			PlayerController currentLevel = GameManager.Instance ().GetLevelInfo ();
			currentLevel.JumpIntoAutomatic (force);
		}
	}

	public void OnSpringFinish()
	{
		PlayerController currentLevel = GameManager.Instance ().GetLevelInfo ();
		currentLevel.JumpIntoAutomatic (force);
	}

	private void OnSpringFinish(tk2dSpriteAnimator spriteAnimator, tk2dSpriteAnimationClip clip, int frame){
		if (frame == 3) {
			OnSpringFinish();
		}
	}
}
