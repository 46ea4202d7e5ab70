using UnityEngine;

// Plays the sound effects Resources/Sound/se<n> on a few channels.
public class MusicManager : MonoBehaviour
{
	const int CHANNELS = 4;

	static MusicManager _instance;

	AudioSource[] _channels;

	public static MusicManager GetInstance()
	{
		return _instance;
	}

	void Awake()
	{
		_instance = this;
		_channels = new AudioSource[CHANNELS];
		for (int i = 0; i < CHANNELS; i++)
			_channels[i] = gameObject.AddComponent<AudioSource>();
	}

	// volume is in percent.
	public void PlaySE(int se, float volume, int channel)
	{
		AudioClip clip = Resources.Load("Sound/se" + se) as AudioClip;
		_channels[channel].PlayOneShot(clip, volume / 100.0f);
	}
}
