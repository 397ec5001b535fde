// Stand-in for DOTween (DG.Tweening): tweens that move a transform over their duration and
// sequences that run their steps and callbacks in order, advanced by the engine's frames.
// As in DOTween's safe mode, a tween whose transform is destroyed is killed with its sequence.
// A tween linked to a GameObject (SetLink) is killed when that object is destroyed.
// Every ease runs as linear: nothing in the game rests on the shape of the curve.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback ();

	public enum Ease { Linear, InCirc, OutQuad, InOutElastic }

	public class Tween
	{
		internal float duration, elapsed;
		internal TweenCallback onComplete;
		internal GameObject link;

		/// <summary>Runs dt more; answers the time left over once done, or -1 while running.</summary>
		internal virtual float Advance (float dt)
		{
			elapsed += dt;
			if (elapsed < duration) {
				Apply (elapsed / duration);
				return -1;
			}
			Apply (1);
			if (onComplete != null)
				onComplete ();
			return elapsed - duration;
		}

		internal virtual void Apply (float t) {}
	}

	public class Tweener : Tween
	{
		internal Transform target;
		internal Func<Vector3, Vector3> end;
		Vector3 from, to;
		bool begun;

		internal override float Advance (float dt)
		{
			return target == null ? float.NaN : base.Advance (dt);
		}

		internal override void Apply (float t)
		{
			if (!begun) {
				begun = true;
				from = target.position;
				to = end (from);
			}
			target.position = t >= 1 ? to : from + (to - from) * t;
		}
	}

	public class Sequence : Tween
	{
		readonly List<Tween> steps = new List<Tween> ();
		int index;

		public Sequence Append (Tween t)
		{
			DOTween.running.Remove (t);
			steps.Add (t);
			return this;
		}

		public Sequence AppendInterval (float interval)
		{
			steps.Add (new Tween { duration = interval });
			return this;
		}

		public Sequence AppendCallback (TweenCallback callback)
		{
			steps.Add (new Tween { onComplete = callback });
			return this;
		}

		internal override float Advance (float dt)
		{
			for (; index < steps.Count; index++) {
				dt = steps [index].Advance (dt);
				if (!(dt >= 0))
					return dt;
			}
			if (onComplete != null)
				onComplete ();
			return dt;
		}
	}

	public static class DOTween
	{
		internal static readonly List<Tween> running = new List<Tween> ();

		public static Sequence Sequence ()
		{
			return Add (new Sequence ());
		}

		internal static T Add<T> (T t) where T : Tween
		{
			running.Add (t);
			return t;
		}

		/// <summary>The engine's frame: finished and killed tweens leave the list.</summary>
		internal static void Update (float dt)
		{
			foreach (Tween t in running.ToList ())
				if (t.link is GameObject g && g == null || !(t.Advance (dt) < 0))
					running.Remove (t);
		}
	}

	public static class TweenExtensions
	{
		public static T SetEase<T> (this T t, Ease ease) where T : Tween
		{
			return t;
		}

		public static T SetLink<T> (this T t, GameObject gameObject) where T : Tween
		{
			t.link = gameObject;
			return t;
		}

		public static T OnComplete<T> (this T t, TweenCallback action) where T : Tween
		{
			t.onComplete = action;
			return t;
		}

		public static Tweener DOMove (this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return DOTween.Add (new Tweener { target = target, duration = duration, end = from => endValue });
		}

		public static Tweener DOMoveY (this Transform target, float endValue, float duration, bool snapping = false)
		{
			return DOTween.Add (new Tweener { target = target, duration = duration, end = from => new Vector3 (from.x, endValue, from.z) });
		}
	}
}
