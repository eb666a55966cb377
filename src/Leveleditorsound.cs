/*
 * Plays clips from the Sounds array on the object's AudioSource: either one short shot that is
 * stopped after half a second, or a looping clip, each started only if nothing is already playing.
 */
using UnityEngine;

public class Leveleditorsound : MonoBehaviour {
public AudioClip[] Sounds;

	// Use this for initialization
	void Start () {
	
	}
void Checksound(int Number)  {
		GetComponent<AudioSource>().clip = Sounds [Number];
		// If the source is busy the clip is only assigned, yet Stopsound is still scheduled and
		// will cut the sound already playing.
		if (!GetComponent<AudioSource> ().isPlaying) {
						GetComponent<AudioSource> ().PlayOneShot (Sounds [Number]);
				}
		GetComponent <AudioSource> ().loop = false;
		Invoke ("Stopsound", 0.5f);

}
void Checksoundloop(int Number)  {
		GetComponent<AudioSource> ().clip = Sounds [Number];
		if (!GetComponent<AudioSource> ().isPlaying) {
			GetComponent<AudioSource> ().Play ();
				}
		GetComponent <AudioSource> ().loop = true;
	
}
void Stopsound()
{
	GetComponent<AudioSource> ().Stop ();

}
}
