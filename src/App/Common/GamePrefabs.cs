using UnityEngine;
using App.Text;

namespace App.Common
{
	/// <summary>
	/// The game's prefabs in Resources, each in its plainest form (the component and the parts its
	/// code uses) under its StringTable key. The host registers them once, at start.
	/// </summary>
	public static class GamePrefabs
	{
		public static void Register ()
		{
			Resources.Prefab (StringTable.꾧꿺 ()).AddComponent<WaitingPopup> ();
			GameObject message = Resources.Prefab (StringTable.꾧꿷 ());
			message.AddComponent<MessagePopup> ().content = message.AddComponent<UILabel> ();
			Resources.Prefab (StringTable.꾧꿇 ()).AddComponent<SettingPopup> ();
			Resources.Prefab (StringTable.꾧꿆 ()).AddComponent<RewardDialog> ();
			Resources.Prefab (StringTable.꾧꾺 ()).AddComponent<FailPopup> ();
			Resources.Prefab (StringTable.꾧뀌 ()).AddComponent<StorePopup> ();
			Resources.Prefab (StringTable.꾧꾵 ()).AddComponent<LoginPopup> ();
			Resources.Prefab (StringTable.꾧꿡 ()).AddComponent<ExitPopup> ();

			Resources.Prefab (StringTable.BonusCoin ()).AddComponent<SpawnedItem> ();
			Resources.Prefab (StringTable.InvincibleStar ()).AddComponent<SpawnedItem> ();
			Resources.Prefab (StringTable.FireFlower ()).AddComponent<SpawnedItem> ();
			GameObject bonusItem = Resources.Prefab (StringTable.BonusItem ());
			bonusItem.tag = StringTable.BonusItem ();
			bonusItem.AddComponent<CoinPickup> ().animator = bonusItem.AddComponent<tk2dSpriteAnimator> ();
			GameObject value = Resources.Prefab (StringTable.뀒 ());
			value.AddComponent<ScorePopup> ().label = value.AddComponent<tk2dTextMesh> ();
		}
	}
}
