// The start: does the host's part and no more. It gives the engine the game's resources, builds
// the start scene (a MainMenu with its two toggle sprites, and a UIRoot for popups), and runs
// frames until the game quits.
using UnityEngine;
using App.Common;

public static class Program
{
	public static void Main ()
	{
		GamePrefabs.Register ();
		new GameObject (nameof (UIRoot)).AddComponent<UIRoot> ();
		MainMenu menu = new GameObject (nameof (MainMenu)).AddComponent<MainMenu> ();
		menu.toggleMusic = new GameObject (nameof (menu.toggleMusic)).AddComponent<UISprite> ();
		menu.toggleSound = new GameObject (nameof (menu.toggleSound)).AddComponent<UISprite> ();
		while (!Engine.quit) {
			Engine.Step (1f / 60f);
		}
	}
}
