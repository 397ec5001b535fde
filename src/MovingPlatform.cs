/*
 * After startDelay, tweens the platform to toPos and back to fromPos, repeating while repeat is
 * set. Touching the player reports a dangerous collision.
 */
using UnityEngine;
using DG.Tweening;
using App.Text;

public class MovingPlatform : ActiveActionBase {
	public Vector3 fromPos, toPos;
	public float speed;
	public bool isHoritiontal;
	public float startDelay = 0;
	public bool repeat = true;

	public override void DoActiveAction ()
	{
		DOTween.Sequence ().AppendInterval (startDelay).AppendCallback (() => {
			MoveToTarget ();
		});
	}

	public void MoveToTarget()
	{
		// Duration is distance over speed, so speed is in units per second: 4 units at speed 2
		// takes 2 seconds.
		transform.DOMove(toPos, Vector3.Distance(transform.position, toPos)/speed).SetEase(Ease.InOutElastic).OnComplete(MoveToSrc);
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.CompareTag(StringTable.Player())) {
			GameManager.Instance ().GetLevelInfo ().OnDangerousCollide ();
		}
	}

	private void MoveToSrc()
	{
		transform.DOMove(fromPos, Vector3.Distance(transform.position, fromPos)/speed).SetEase(Ease.InOutElastic).OnComplete(OnCompleteReachDestination);
	}

	private void OnCompleteReachDestination()
	{
		if (repeat) {
			MoveToTarget ();
		}
	}
}
