using UnityEngine;

/// <summary>
/// A pooled item: keeps its transform in oz, and 꾧 runs when the pool reuses it.
/// </summary>
public class PooledItem : MonoBehaviour
{
	public Transform oz;

	public virtual void Awake ()
	{
		oz = transform;
	}

	public virtual void 꾧 ()
	{
	}
}
