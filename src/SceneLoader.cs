/*
 * After five seconds, invokes a method by name; _LoadGameScene_ loads the saved level.
 */
using UnityEngine;
using App.Text;

public class SceneLoader : MonoBehaviour {

	void Start () {
		Invoke(StringTable.LoadGameSceneMethod(), 5.0f);
	}
	public void _LoadGameScene_() {
		Application.LoadLevel (SaveData.GetCurrentLevel());
	}
}
