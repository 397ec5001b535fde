/*
 * Holds data only: whether this ends the game, and the next scene's name.
 */
using UnityEngine;

public class LevelEndMarker : MonoBehaviour {
	public bool isEndGame;
	public string nextSceneName;
}
