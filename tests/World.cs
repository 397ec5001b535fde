/*
 * Serves as the base for test classes. The static constructor registers the game's prefabs once,
 * and each instance constructor resets the shared static Engine before a test. The helpers then
 * build objects, colliders, players and menus. Parallel runs are turned off because every test
 * uses the one Engine.
 */
using UnityEngine;
using App.Common;
using App.Text;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts in a new, empty world that has the game's prefabs.</summary>
public class World
{
	static World () { GamePrefabs.Register (); }

	public World () { Engine.Reset (); }

	protected static void Frames (float seconds)
	{
		// Turns seconds into a count of 0.02-second steps and rounds it, so 0.9 gives 45 steps and
		// float error cannot drop one.
		for (int i = 0; i < System.Math.Round (seconds / 0.02f); i++)
			Engine.Step (0.02f);
	}

	protected static T Add<T> (float x = 0, float y = 0) where T : Component, new()
	{
		GameObject go = new GameObject (typeof (T).Name);
		go.transform.position = new Vector3 (x, y, 0);
		return go.AddComponent<T> ();
	}

	protected static Collider2D Tagged (string tag, float x, float y)
	{
		Collider2D col = Add<BoxCollider2D> (x, y);
		col.gameObject.tag = tag;
		return col;
	}

	protected static PlayerController Player (float x, float y)
	{
		Collider2D col = Tagged (StringTable.Player (), x, y);
		col.gameObject.AddComponent<Rigidbody2D> ();
		return col.gameObject.AddComponent<PlayerController> ();
	}

	protected static void Touch (Component target, Component by, bool exit = false)
	{
		// Sends the trigger message by name with the other object's collider, so no physics step
		// is needed.
		target.gameObject.SendMessage (exit ? "OnTriggerExit2D" : "OnTriggerEnter2D", by.GetComponent<Collider2D> ());
	}

	protected static MainMenu Menu ()
	{
		Add<UIRoot> ();
		MainMenu menu = Add<MainMenu> ();
		menu.toggleMusic = Add<UISprite> ();
		menu.toggleSound = Add<UISprite> ();
		return menu;
	}

	protected static bool Logged (string what) { return Engine.log.Contains (what); }
}
