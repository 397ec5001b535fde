/*
 * Shows the end-of-level results: on start it plays a sound, fills four text meshes from SaveData
 * and saves user stats. The buttons replay by clearing game data, or load the start scene.
 */
using UnityEngine;
using App.Text;

public class ResultPanel : MonoBehaviour {

	public tk2dTextMesh marioLife, score, coin, worldInfoAbove;

	void Start () {
		SoundManager.Instance().PlayEffect (StringTable.Complete());
		// Concatenating with string.Empty turns each number into text.
		marioLife.text = string.Empty + SaveData.GetMarioLife ();
		score.text =  string.Empty + SaveData.GetScore ();
		coin.text =  string.Empty + SaveData.GetNumCoin ();
		worldInfoAbove.text =  string.Empty + SaveData.GetWorldInfo (SaveData.GetCurrentLevel ());
		GameManager.SaveUserStats ();
	}

	public void OnReplayClick()
	{
		SoundManager.Instance ().PlayEffect (StringTable.ButtonClick());
		GameManager.ClearGameData();
	}

	public void OnHomeClick()
	{
		SoundManager.Instance ().PlayEffect (StringTable.ButtonClick());
		Application.LoadLevel (StringTable.StartScene());
	}
}
