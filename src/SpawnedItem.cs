using UnityEngine;
using DG.Tweening;
using App.Common;

/// <summary>
/// An item that comes out of a block: it rises one block, and may last only some seconds.
/// </summary>
public class SpawnedItem : MonoBehaviour
{
	public SpawnedItem Execute ()
	{
		transform.DOMoveY (transform.position.y + 0.46f, 0.2f);
		return this;
	}

	public void Execute (float seconds)
	{
		GameUtils.DelayCall (seconds, () => {
			ObjectPool.Despawn (transform);
		});
	}
}
