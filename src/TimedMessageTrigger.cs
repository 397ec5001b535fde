/*
 * On the player's first entry, shows message 0 once per times entry and schedules each message
 * after cumulative delays.
 */
using UnityEngine;
using App.Text;

public class TimedMessageTrigger : MonoBehaviour {

	public string[] message;
	public float[] times;
	private bool triggered;

	void OnTriggerEnter2D(Collider2D col)
	{
		if (!triggered && col.CompareTag(StringTable.Player()))
		{
			triggered = true;
			ShowMessages ();
		}
	}
	
	private void ShowMessages()
	{
		MessageDisplay talkable = FindObjectOfType<MessageDisplay> ();
		DG.Tweening.Sequence sequence = DG.Tweening.DOTween.Sequence ();
		for (int i = 0; i < times.Length; i++) {
			// Copy per iteration so each callback keeps its own index; for example, times {1,2}
			// shows message 1 at 3 seconds.
			int index = i;
			talkable.Talk (message [0]);
			sequence.AppendInterval (times [i]).AppendCallback (() => {
				talkable.Talk (message [index]);
			});
		}
	}
}
