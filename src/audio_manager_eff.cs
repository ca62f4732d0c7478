using UnityEngine;

/// <summary>
/// The menu's button sound effects: off disables their AudioSource, so nothing it is asked to
/// play is heard.
/// </summary>
public class audio_manager_eff : MonoBehaviour {

	public void on_eff(){
		GetComponent<AudioSource> ().enabled = true;
	}
	public void off_eff(){
		GetComponent<AudioSource> ().enabled = false;
	}
}
