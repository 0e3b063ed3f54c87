using UnityEngine;

/// <summary>
/// Plays the music, effects and run loop on three AudioSources it adds to itself. Clips come from
/// Resources/Sounds. Nothing plays while UserPrefs.isSound is off.
/// </summary>
public class SoundManager : SingeltonBase<SoundManager>
{
	public AudioSource BackgroundSoundSource;
	AudioSource effectSource;
	AudioSource runSource;

	protected override void Awake ()
	{
		base.Awake ();
		if (Instance != this)
			return;
		BackgroundSoundSource = gameObject.AddComponent<AudioSource> ();
		BackgroundSoundSource.loop = true;
		effectSource = gameObject.AddComponent<AudioSource> ();
		runSource = gameObject.AddComponent<AudioSource> ();
		runSource.loop = true;
	}

	void Play (AudioSource source, string clip)
	{
		if (!UserPrefs.isSound)
			return;
		source.clip = Resources.Load<AudioClip> ("Sounds/" + clip);
		source.Play ();
	}

	/// <summary>
	/// The level's music, looped on the background source.
	/// </summary>
	public void setGameLevelSounds (GameManager.SoundState state)
	{
		Play (BackgroundSoundSource, state.ToString ());
	}

	public void playSound (GameManager.SoundState state)
	{
		Play (effectSource, state.ToString ());
	}

	/// <summary>
	/// index is one of the AnimalSounds.
	/// </summary>
	public void playAnimalSound (int index)
	{
		Play (effectSource, "Animal" + index);
	}

	public void playCollectibleSound (int index)
	{
		Play (effectSource, "Collectible" + index);
	}

	public void playRunSound ()
	{
		if (!runSource.isPlaying)
			Play (runSource, "Run");
	}

	public void stopRunSound ()
	{
		runSource.Stop ();
	}

	public void MuteMusic ()
	{
		SetMute (true, true);
	}

	public void muteMusicExceptEffectSource ()
	{
		SetMute (true, false);
	}

	public void UnMuteMusic ()
	{
		SetMute (false, false);
	}

	void SetMute (bool mute, bool effects)
	{
		BackgroundSoundSource.mute = mute;
		runSource.mute = mute;
		effectSource.mute = mute && effects;
	}
}
