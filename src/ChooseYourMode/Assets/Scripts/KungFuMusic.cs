using UnityEngine;

/**
 * This chillin in the Music Object.
 */
public class KungFuMusic : MonoBehaviour {
	//Track indexes in our array. Set a constant up top here for each index and that way folks can guarantee an index.
	public const int TRACK_GAMEMUSIC = 0;
	public const int TRACK_STORYMODE = 1;
	public const int TRACK_FIGHTMUSC = 2;
 	/// <summary>
 	/// Indexed by the TRACK_* constants. An index outside the array throws.
 	/// </summary>
 	public AudioClip[] tracks;
	private void Start() {
		Globals.MUSIC = this;
		// Survives scene loads, so Globals.MUSIC keeps pointing at a live object.
		DontDestroyOnLoad(this);
		ChangeTrack(TRACK_GAMEMUSIC);
	}
	public void ChangeTrack(int newTrack) {
		audio.clip = tracks[newTrack];
		audio.Play();
	}
	public void Play() {
		audio.Play();
	}
	public void Stop() {
		audio.Stop();
	}
}
