using UnityEngine;
using App.Text;

/// <summary>
/// An enemy that is knocked out when the block under it is hit.
/// </summary>
public class Enemy : MonoBehaviour
{
	public void Hit ()
	{
		SoundManager.Instance ().PlayEffect (StringTable.Kick ());
		Object.Destroy (gameObject);
	}
}
