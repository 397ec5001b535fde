using UnityEngine;
using DG.Tweening;

/// <summary>
/// The value popup: shows the points won, adds them to the score, floats up and goes back to the
/// pool.
/// </summary>
public class ScorePopup : MonoBehaviour
{
	public tk2dTextMesh label;

	public void Show (int value)
	{
		label.text = string.Empty + value;
		SaveData.AddScore (value);
		transform.DOMoveY (transform.position.y + 0.5f, 0.5f).OnComplete (() => {
			ObjectPool.Despawn (transform);
		});
	}
}
