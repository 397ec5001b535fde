namespace App.Text
{
	/// <summary>
	/// The game's table of hidden strings. Each key answers its own name, so every key is distinct
	/// and stable; a key that names a method in the code (for Invoke) answers that method's name.
	/// </summary>
	public static class StringTable
	{
		public static string AdExtraKey () { return nameof (AdExtraKey); }
		public static string AdExtraValue () { return nameof (AdExtraValue); }
		public static string AdKeyword () { return nameof (AdKeyword); }
		public static string AutoReleaseMethod () { return "OnAutoRelease"; }
		public static string BonusCoin () { return nameof (BonusCoin); }
		public static string BonusItem () { return nameof (BonusItem); }
		public static string Brick () { return nameof (Brick); }
		public static string ButtonClick () { return nameof (ButtonClick); }
		public static string Coins () { return nameof (Coins); }
		public static string Complete () { return nameof (Complete); }
		public static string CurrentActivity () { return nameof (CurrentActivity); }
		public static string FireFlower () { return nameof (FireFlower); }
		public static string GameDomainKey () { return nameof (GameDomainKey); }
		public static string GetPackageNameMethod () { return nameof (GetPackageNameMethod); }
		public static string InvincibleStar () { return nameof (InvincibleStar); }
		public static string Kick () { return nameof (Kick); }
		public static string LoadGameSceneMethod () { return nameof (SceneLoader._LoadGameScene_); }
		public static string MenuMusic () { return nameof (MenuMusic); }
		public static string MusicOff () { return nameof (MusicOff); }
		public static string MusicOn () { return nameof (MusicOn); }
		public static string OneSignalAppId () { return nameof (OneSignalAppId); }
		public static string OneSignalProjectNumber () { return nameof (OneSignalProjectNumber); }
		public static string PackageName () { return nameof (PackageName); }
		public static string Player () { return nameof (Player); }
		public static string PrepareScene () { return nameof (PrepareScene); }
		public static string RateUrl () { return nameof (RateUrl); }
		public static string ShellHit () { return nameof (ShellHit); }
		public static string SoundOff () { return nameof (SoundOff); }
		public static string SoundOn () { return nameof (SoundOn); }
		public static string SpringJump () { return nameof (SpringJump); }
		public static string StartScene () { return nameof (StartScene); }
		public static string TestDevice1 () { return nameof (TestDevice1); }
		public static string TestDevice2 () { return nameof (TestDevice2); }
		public static string UnityPlayerClass () { return nameof (UnityPlayerClass); }
		public static string 꾧꾵 () { return nameof (꾧꾵); }
		public static string 꾧꾷 () { return nameof (꾧꾷); }
		public static string 꾧꾹 () { return nameof (꾧꾹); }
		public static string 꾧꾺 () { return nameof (꾧꾺); }
		public static string 꾧꿆 () { return nameof (꾧꿆); }
		public static string 꾧꿇 () { return nameof (꾧꿇); }
		public static string 꾧꿋 () { return nameof (꾧꿋); }
		public static string 꾧꿜 () { return nameof (꾧꿜); }
		public static string 꾧꿞 () { return nameof (꾧꿞); }
		public static string 꾧꿡 () { return nameof (꾧꿡); }
		public static string 꾧꿣 () { return nameof (꾧꿣); }
		public static string 꾧꿧 () { return nameof (꾧꿧); }
		public static string 꾧꿷 () { return nameof (꾧꿷); }
		public static string 꾧꿺 () { return nameof (꾧꿺); }
		public static string 꾧뀁 () { return nameof (꾧뀁); }
		public static string 꾧뀅 () { return nameof (꾧뀅); }
		public static string 꾧뀉 () { return nameof (꾧뀉); }
		public static string 꾧뀌 () { return nameof (꾧뀌); }
		public static string 꾧뀑 () { return nameof (꾧뀑); }
		public static string 꾧뀔 () { return nameof (꾧뀔); }
		public static string 꾧뀗 () { return nameof (꾧뀗); }
		public static string 꾧뀢 () { return nameof (꾧뀢); }
		public static string 꾭 () { return nameof (꾭); }
		public static string 꿆 () { return nameof (꿆); }
		public static string 꿎 () { return nameof (꿎); }
		public static string 꿐 () { return nameof (꿐); }
		public static string 뀒 () { return nameof (뀒); }
		public static string 뀖 () { return nameof (뀖); }
		public static string SoundKey () { return nameof (SoundKey); }
		public static string MusicKey () { return nameof (MusicKey); }
		public static string CurrentLevelKey () { return nameof (CurrentLevelKey); }
		public static string LifeKey () { return nameof (LifeKey); }
		public static string ScoreKey () { return nameof (ScoreKey); }
		public static string NumCoinKey () { return nameof (NumCoinKey); }
		public static string DefinitionKey () { return nameof (DefinitionKey); }
		public static string DoubleJumpKey () { return nameof (DoubleJumpKey); }
		public static string BestScoreKey () { return nameof (BestScoreKey); }
		public static string ConfigKey () { return nameof (ConfigKey); }
		public static string Fireball () { return nameof (Fireball); }
		public static string Platform () { return nameof (Platform); }
		public static string KoopaRoot () { return nameof (KoopaRoot); }
		public static string OnRespawn () { return nameof (OnRespawn); }
		public static string BuildVersionClass () { return nameof (BuildVersionClass); }
		public static string SdkInt () { return nameof (SdkInt); }
	}
}
