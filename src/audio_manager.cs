using UnityEngine;

/// <summary>
/// The menu and stage music, on root_object's child 1 beside its AudioSource. tracks holds one
/// clip per sector (0 to 12), then the tutorial's (13) and any after it. Nothing plays before
/// stage1_play or while the music is off.
/// </summary>
public class audio_manager : MonoBehaviour {

	public AudioClip[] tracks;
	public AudioClip goal;

	bool music_on;
	bool started;
	int track;

	public void on_audio(){
		music_on = true;
		if (started) {
			play (track_clip (), true);
		}
	}
	public void off_audio(){
		music_on = false;
		GetComponent<AudioSource> ().Stop ();
	}
	/// <summary>
	/// Starts the music once the title intro is over.
	/// </summary>
	public void stage1_play(){
		started = true;
		play (track_clip (), true);
	}
	/// <summary>
	/// n past the last track plays the last one.
	/// </summary>
	public void trans_music(int n){
		track = n < tracks.Length ? n : tracks.Length - 1;
		if (started) {
			play (track_clip (), true);
		}
	}
	public void goal_music(){
		play (goal, false);
	}
	public void goal_music_end(){
		play (track_clip (), true);
	}

	AudioClip track_clip(){
		return tracks [track];
	}
	// The clip already playing is left to go on.
	void play(AudioClip clip, bool loop){
		AudioSource source = GetComponent<AudioSource> ();
		if (!music_on || (source.clip == clip && source.isPlaying)) {
			return;
		}
		source.clip = clip;
		source.loop = loop;
		source.Play ();
	}
}
