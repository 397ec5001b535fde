// Stand-in for NGUI: the widgets this project calls and their event lists. An EventDelegate
// built from the same callback equals the one added, so Remove finds it.
using System.Collections.Generic;
using UnityEngine;

public class UIRoot : MonoBehaviour {}

public class UISprite : MonoBehaviour
{
	public string spriteName;
}

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate> ();
}

public class UIToggle : MonoBehaviour
{
	public List<EventDelegate> onChange = new List<EventDelegate> ();
}

public class UIEventTrigger : MonoBehaviour
{
	public List<EventDelegate> onPress = new List<EventDelegate> ();
}

public class UITweener : MonoBehaviour
{
	public List<EventDelegate> onFinished = new List<EventDelegate> ();
}

public class EventDelegate
{
	public delegate void Callback ();

	readonly Callback callback;

	public EventDelegate (Callback call)
	{
		callback = call;
	}

	public override bool Equals (object other)
	{
		EventDelegate d = other as EventDelegate;
		return d != null && Equals (d.callback, callback);
	}

	public override int GetHashCode ()
	{
		return callback.GetHashCode ();
	}

	/// <summary>What the widget does when clicked, changed, pressed or finished.</summary>
	public static void Execute (List<EventDelegate> list)
	{
		foreach (EventDelegate d in list.ToArray ())
			d.callback ();
	}
}
