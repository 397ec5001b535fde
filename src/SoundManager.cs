using UnityEngine;
using App.Text;

/// <summary>
/// Plays the music and the sound effects, as far as the saved sound and music settings allow.
/// </summary>
public class SoundManager : MonoBehaviour
{
	private static SoundManager instance;
	public float sfxVolume = 1f;
	private AudioSource music, effects;

	public static SoundManager Instance ()
	{
		// Kept on the game's lasting object, so the music goes on across scenes.
		if (instance == null) {
			instance = GameManager2.Instance.gameObject.AddComponent<SoundManager> ();
		}
		return instance;
	}

	void Awake ()
	{
		music = gameObject.AddComponent<AudioSource> ();
		effects = gameObject.AddComponent<AudioSource> ();
	}

	/// <summary>
	/// The clip is kept while music is off, so turning music on plays it.
	/// </summary>
	public void PlayMusic (string name)
	{
		music.clip = Clip (name);
		if (IsMusicEnable ()) {
			music.Play ();
		}
	}

	public void PlayEffect (string name)
	{
		PlayEffect (name, sfxVolume, SoundChannel.Effect);
	}

	public void PlayEffect (string name, float volume, SoundChannel channel)
	{
		if (IsSoundEnable ()) {
			effects.PlayOneShot (Clip (name), volume);
		}
	}

	static AudioClip Clip (string name)
	{
		return AudioClip.Create (name, 1, 1, 44100, false);
	}

	public static bool IsSoundEnable ()
	{
		return PlayerPrefs.GetInt (StringTable.SoundKey (), 1) == 1;
	}

	public static bool IsMusicEnable ()
	{
		return PlayerPrefs.GetInt (StringTable.MusicKey (), 1) == 1;
	}

	public static void ToggleSound ()
	{
		PlayerPrefs.SetInt (StringTable.SoundKey (), IsSoundEnable () ? 0 : 1);
	}

	public static void ToggleMusic ()
	{
		PlayerPrefs.SetInt (StringTable.MusicKey (), IsMusicEnable () ? 0 : 1);
		if (IsMusicEnable ()) {
			Instance ().music.Play ();
		} else {
			Instance ().music.Stop ();
		}
	}
}

/// <summary>
/// The channel a sound effect plays on.
/// </summary>
public enum SoundChannel { Effect }
