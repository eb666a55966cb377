// Unity engine stand-in: AudioSource; keeps clip, loop and what plays, with no sound device.
namespace UnityEngine;

public class AudioSource : Behaviour {
	public AudioClip clip;
	public bool loop;
	internal AudioClip playing;
	public bool isPlaying => playing;

	public void Play () {
		playing = clip;
	}
	public void PlayOneShot (AudioClip shot) {
		playing = shot;
	}
	public void Stop () {
		playing = null;
	}
}
