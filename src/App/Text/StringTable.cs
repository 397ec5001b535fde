/*
 * Gives the game one shared spelling for its tags, prefab names, PlayerPrefs keys, sound names and
 * message targets. Most methods return their own identifier through nameof, so each value is fixed
 * when compiled and follows a rename of that method. The two method-name keys instead return a
 * literal or the name of a member on another type.
 */
namespace App.Text
{
	/// <summary>
	/// The game's table of hidden strings. Each key answers its own name, so every key is distinct
	/// and stable; a key that names a method in the code (for Invoke) answers that method's name.
	/// </summary>
	public static class StringTable
	{
		public static string AdExtraKey () => nameof (AdExtraKey);
		public static string AdExtraValue () => nameof (AdExtraValue);
		public static string AdKeyword () => nameof (AdKeyword);
		/// <summary>
		/// A literal, not a nameof, so renaming this method leaves the value as it is, and a method
		/// it is meant to reach has to keep that exact spelling.
		/// </summary>
		public static string AutoReleaseMethod () => "OnAutoRelease";
		public static string BonusCoin () => nameof (BonusCoin);
		/// <summary>
		/// GamePrefabs uses this one value twice, as the prefab's Resources name and as the tag it
		/// sets on that prefab, so both change together.
		/// </summary>
		public static string BonusItem () => nameof (BonusItem);
		public static string Brick () => nameof (Brick);
		public static string ButtonClick () => nameof (ButtonClick);
		public static string Coins () => nameof (Coins);
		public static string Complete () => nameof (Complete);
		public static string CurrentActivity () => nameof (CurrentActivity);
		public static string FireFlower () => nameof (FireFlower);
		public static string GameDomainKey () => nameof (GameDomainKey);
		public static string GetPackageNameMethod () => nameof (GetPackageNameMethod);
		public static string InvincibleStar () => nameof (InvincibleStar);
		public static string Kick () => nameof (Kick);
		/// <summary>
		/// nameof on a member access yields only the simple name "_LoadGameScene_", without the
		/// type, and renaming that member on SceneLoader changes this value with it.
		/// </summary>
		public static string LoadGameSceneMethod () => nameof (SceneLoader._LoadGameScene_);
		public static string MenuMusic () => nameof (MenuMusic);
		public static string MusicOff () => nameof (MusicOff);
		public static string MusicOn () => nameof (MusicOn);
		public static string OneSignalAppId () => nameof (OneSignalAppId);
		public static string OneSignalProjectNumber () => nameof (OneSignalProjectNumber);
		public static string PackageName () => nameof (PackageName);
		/// <summary>
		/// ActorBase compares a collider's tag with this value and with Fireball, Platform and
		/// KoopaRoot, so these have to match the tags set on the scene objects.
		/// </summary>
		public static string Player () => nameof (Player);
		public static string PrepareScene () => nameof (PrepareScene);
		public static string RateUrl () => nameof (RateUrl);
		public static string ShellHit () => nameof (ShellHit);
		public static string SoundOff () => nameof (SoundOff);
		public static string SoundOn () => nameof (SoundOn);
		public static string SpringJump () => nameof (SpringJump);
		public static string StartScene () => nameof (StartScene);
		public static string TestDevice1 () => nameof (TestDevice1);
		public static string TestDevice2 () => nameof (TestDevice2);
		public static string UnityPlayerClass () => nameof (UnityPlayerClass);
		public static string 꾧꾵 () => nameof (꾧꾵);
		public static string 꾧꾷 () => nameof (꾧꾷);
		public static string 꾧꾹 () => nameof (꾧꾹);
		public static string 꾧꾺 () => nameof (꾧꾺);
		public static string 꾧꿆 () => nameof (꾧꿆);
		public static string 꾧꿇 () => nameof (꾧꿇);
		public static string 꾧꿋 () => nameof (꾧꿋);
		public static string 꾧꿜 () => nameof (꾧꿜);
		public static string 꾧꿞 () => nameof (꾧꿞);
		public static string 꾧꿡 () => nameof (꾧꿡);
		public static string 꾧꿣 () => nameof (꾧꿣);
		public static string 꾧꿧 () => nameof (꾧꿧);
		public static string 꾧꿷 () => nameof (꾧꿷);
		public static string 꾧꿺 () => nameof (꾧꿺);
		public static string 꾧뀁 () => nameof (꾧뀁);
		public static string 꾧뀅 () => nameof (꾧뀅);
		public static string 꾧뀉 () => nameof (꾧뀉);
		public static string 꾧뀌 () => nameof (꾧뀌);
		public static string 꾧뀑 () => nameof (꾧뀑);
		public static string 꾧뀔 () => nameof (꾧뀔);
		public static string 꾧뀗 () => nameof (꾧뀗);
		public static string 꾧뀢 () => nameof (꾧뀢);
		public static string 꾭 () => nameof (꾭);
		public static string 꿆 () => nameof (꿆);
		public static string 꿎 () => nameof (꿎);
		public static string 꿐 () => nameof (꿐);
		/// <summary>
		/// GamePrefabs registers the ScorePopup prefab under this key.
		/// </summary>
		public static string 뀒 () => nameof (뀒);
		public static string 뀖 () => nameof (뀖);
		/// <summary>
		/// SoundManager reads SoundKey and MusicKey with a default of 1, so a device with no saved
		/// setting starts with sound and music on.
		/// </summary>
		public static string SoundKey () => nameof (SoundKey);
		public static string MusicKey () => nameof (MusicKey);
		/// <summary>
		/// SaveData.Reset deletes this key only for ALL with value true, and GetCurrentLevel then
		/// falls back to FirstLevel.
		/// </summary>
		public static string CurrentLevelKey () => nameof (CurrentLevelKey);
		public static string LifeKey () => nameof (LifeKey);
		public static string ScoreKey () => nameof (ScoreKey);
		public static string NumCoinKey () => nameof (NumCoinKey);
		public static string DefinitionKey () => nameof (DefinitionKey);
		public static string DoubleJumpKey () => nameof (DoubleJumpKey);
		public static string BestScoreKey () => nameof (BestScoreKey);
		public static string ConfigKey () => nameof (ConfigKey);
		public static string Fireball () => nameof (Fireball);
		public static string Platform () => nameof (Platform);
		public static string KoopaRoot () => nameof (KoopaRoot);
		/// <summary>
		/// ObjectPool passes this value to SendMessage, so it has to stay equal to the name of
		/// ActorBase's OnRespawn method. Here nameof names this table's own method, whose
		/// identifier is also "OnRespawn".
		/// </summary>
		public static string OnRespawn () => nameof (OnRespawn);
		/// <summary>
		/// AdManager.GetApiLevel passes this value as the Java class name and SdkInt as the static
		/// field it reads.
		/// </summary>
		public static string BuildVersionClass () => nameof (BuildVersionClass);
		public static string SdkInt () => nameof (SdkInt);
	}
}
