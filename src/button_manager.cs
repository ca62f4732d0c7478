/*
 * Drives the settings screen: toggles for sound, music, vibration and joystick use, plus a
 * joystick sensitivity bar. rest loads the four flags from game_global.Instance and turns on the
 * check marks of the enabled settings. Each toggle handler flips its flag, shows or hides the
 * check mark on its button or buttons, and writes the new flag back to the global. The sound and
 * music handlers also switch the matching audio manager on or off. The last two handlers open the
 * platform's achievement and leaderboard screens through Unity's Social API.
 */
using UnityEngine;

/// <summary>
/// Holds the settings toggles. Each flag mirrors a value in game_global.Instance and is
/// written back on every toggle.
/// </summary>
public class button_manager : MonoBehaviour {


	public GameObject audio_manager;
	public GameObject audio_manager_eff;


	/// <summary>
	/// Sound, music and vibration each have two buttons, and their check marks are always set
	/// together. The joystick has only one.
	/// </summary>
	public UIButton cheak_sound;
	public UIButton cheak_music;

	public UIButton cheak_sound2;
	public UIButton cheak_music2;

	public UIButton cheak_vibrate;
	public UIButton cheak_vibrate2;

	public UIButton cheak_joystic;

	public UIScrollBar joysenti;


	/// <summary>
	/// These are false until rest runs. A toggle pressed before then always turns its setting on,
	/// whatever the stored value is.
	/// </summary>
	bool s_check;
	bool m_check;
	bool v_check;
	bool j_check;


	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Check marks are only switched on here, never off. A setting stored as false keeps whatever
	/// check-mark state its button already had.
	/// </summary>
	public void rest () {
		v_check = game_global.Instance.is_vibrate;
		s_check = game_global.Instance.is_sound;
		m_check = game_global.Instance.is_music;
		j_check = game_global.Instance.is_useJoystic;
		joysenti.value = game_global.Instance.se_val;
		if (v_check) {
			cheak_vibrate.transform.GetChild (0).gameObject.SetActive (true);
			cheak_vibrate2.transform.GetChild (0).gameObject.SetActive (true);

		}
		if (s_check) {
			cheak_sound.transform.GetChild (0).gameObject.SetActive (true);
			cheak_sound2.transform.GetChild (0).gameObject.SetActive (true);
		}
		if (m_check) {
			cheak_music.transform.GetChild (0).gameObject.SetActive (true);
			cheak_music2.transform.GetChild (0).gameObject.SetActive (true);
		}
		if (j_check) {
			cheak_joystic.transform.GetChild (0).gameObject.SetActive (true);
		}
	}

	public void cheak_s_c(){
		if (!s_check) {
			// The check mark is the button's first child, so each toggle button needs at least one
			// child object.
			cheak_sound.transform.GetChild (0).gameObject.SetActive (true);
			cheak_sound2.transform.GetChild (0).gameObject.SetActive (true);
			s_check = true;
			// The flag is set before the effect manager is called, and the global is written after
			// either branch. game_global therefore ends up holding the state just displayed.
			audio_manager_eff.GetComponent<audio_manager_eff> ().on_eff ();
		} else {
			cheak_sound.transform.GetChild (0).gameObject.SetActive (false);
			cheak_sound2.transform.GetChild (0).gameObject.SetActive (false);
			s_check = false;
			audio_manager_eff.GetComponent<audio_manager_eff> ().off_eff ();
		}
		game_global.Instance.is_sound = s_check;
	}

	public void cheak_m_c(){
		if (!m_check) {
			cheak_music.transform.GetChild (0).gameObject.SetActive (true);
			cheak_music2.transform.GetChild (0).gameObject.SetActive (true);
			m_check = true;
			// Music works the same way as sound, but it calls on_audio and off_audio on the
			// audio_manager component.
			audio_manager.GetComponent<audio_manager> ().on_audio ();
		} else {
			cheak_music.transform.GetChild (0).gameObject.SetActive (false);
			cheak_music2.transform.GetChild (0).gameObject.SetActive (false);
			m_check = false;
			audio_manager.GetComponent<audio_manager> ().off_audio ();
		}
		game_global.Instance.is_music = m_check;
	}


	/// <summary>
	/// Vibration changes only the flag, its two check marks and the global. No manager is called.
	/// </summary>
	public void cheak_vb(){
		if (!v_check) {
			cheak_vibrate.transform.GetChild (0).gameObject.SetActive (true);
			cheak_vibrate2.transform.GetChild (0).gameObject.SetActive (true);
			v_check = true;
		} else {
			cheak_vibrate.transform.GetChild (0).gameObject.SetActive (false);
			cheak_vibrate2.transform.GetChild (0).gameObject.SetActive (false);
			v_check = false;
		}
		game_global.Instance.is_vibrate = v_check;
	}

	public void cheak_joys(){
		if (!j_check) {
			cheak_joystic.transform.GetChild (0).gameObject.SetActive (true);
			j_check = true;
		} else {
			cheak_joystic.transform.GetChild (0).gameObject.SetActive (false);
			j_check = false;
		}
		game_global.Instance.is_useJoystic = j_check;
	}

	public void click_history(){
		// These calls use Unity's active social platform to show its built-in screens.
		Social.ShowAchievementsUI ();
	}
	public void click_lederbord(){
		Social.ShowLeaderboardUI ();

	}



}
