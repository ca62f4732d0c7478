/*
 * Plays sound effects by index through the object's AudioSource and fades clip 3 in as a loop;
 * separately, it destroys a parent object and returns to the opening scene.
 */
using UnityEngine;
using System.Collections;

public class stage_audio : MonoBehaviour {

	public AudioClip[] eff;

	// Use this for initialization
	void Start () {
		if(game_global.Instance.is_sound==false){//サウンドオフ
			GetComponent<AudioSource>().enabled=false;
		}
	}
	public void play_sound(int n){
		// Clip 3 starts silent and looping, and overlap then raises its volume by 0.05 every 0.1
		// seconds, reaching full volume after about 20 steps, roughly 2 seconds.
		if (n == 3) {
			GetComponent<AudioSource>().volume=0;
			GetComponent<AudioSource>().loop=true;
			StartCoroutine ("overlap");
		} else {
			GetComponent<AudioSource>().loop=false;
		}
		GetComponent<AudioSource>().clip = eff[n];
		GetComponent<AudioSource>().Play ();

	}
	//前の曲の途中から重ねて鳴らす
	public IEnumerator overlap(){
		while (GetComponent<AudioSource>().volume < 1.0f) {
			GetComponent<AudioSource>().volume += 0.05f;
			yield return new WaitForSeconds(0.1f);
		}
	}
	public void button_cli(){
		GetComponent<AudioSource>().clip = eff[5];
		GetComponent<AudioSource>().Play ();
	}
}

public class sub_root : MonoBehaviour {

	public void destroy_object(){
		Destroy((transform.parent.gameObject));
		System.GC.Collect();
		Application.LoadLevel("opening");
	}
}
