using UnityEngine;

/// <summary>
/// A level object with an action that starts once, when the level starts the object.
/// </summary>
public class ActiveActionBase : MonoBehaviour
{
	protected virtual void Start ()
	{
		DoActiveAction ();
	}

	public virtual void DoActiveAction ()
	{
	}
}
