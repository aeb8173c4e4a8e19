using UnityEngine;

/// <summary>
/// Plays the game's sounds through this object's AudioSource. The indicator/reverse beep loops from
/// REVERSESTART until REVERSESTOP.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class SoundManager : MonoBehaviour {

	// one clip for each GameManager.SoundState, in the enum's order
	public AudioClip[] stateSounds = new AudioClip[7];
	public AudioClip doorOpenSound;
	public AudioClip doorCloseSound;

	public void PlaySound(GameManager.SoundState sound) {
		AudioSource source = GetComponent<AudioSource>();
		if (sound == GameManager.SoundState.REVERSESTART) {
			source.clip = stateSounds[(int)sound];
			source.loop = true;
			source.Play();
		} else if (sound == GameManager.SoundState.REVERSESTOP) {
			source.Stop();
		} else {
			source.PlayOneShot(stateSounds[(int)sound]);
		}
	}

	public void VehicleDoorOpenSound() {
		GetComponent<AudioSource>().PlayOneShot(doorOpenSound);
	}

	public void VehicleDoorCloseSound() {
		GetComponent<AudioSource>().PlayOneShot(doorCloseSound);
	}
}
