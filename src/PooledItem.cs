using UnityEngine;

/// <summary>
/// A pooled item: keeps its transform in cachedTransform, and OnReused runs when the pool reuses it.
/// </summary>
public class PooledItem : MonoBehaviour
{
	public Transform cachedTransform;

	public void Awake ()
	{
		cachedTransform = transform;
	}

	public virtual void OnReused ()
	{
	}
}
