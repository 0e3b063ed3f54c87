// Stands in for UnityEngine's AudioSource and AudioClip: they keep the playing state; no sound is made.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length; // seconds; 0 (a blank clip) plays until stopped
	}

	public class AudioSource : Behaviour
	{
		bool playing;
		float endTime;
		public AudioClip clip;
		public float volume = 1f;
		public bool mute, loop;
		// A clip with a length stops by itself when it is not looping.
		public bool isPlaying => playing && (loop || clip == null || clip.length <= 0 || Time.time < endTime);
		public void Play() { playing = true; endTime = Time.time + (clip == null ? 0 : clip.length); }
		public void Stop() { playing = false; }
		public void PlayOneShot(AudioClip clip, float volumeScale = 1f) { }
	}
}
