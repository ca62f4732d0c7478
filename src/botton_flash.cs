using UnityEngine;

public class botton_flash : MonoBehaviour {

	public UIButton ob1;

	bool is_touched;
	TweenAlpha tween;
	// Use this for initialization
	void Start () {
	
		// A TweenAlpha on this object is required, because Update plays it.
		tween = GetComponent<TweenAlpha> ();
	
	}
	
	// Update is called once per frame
	void Update () {

		if (is_touched) {
		
			is_touched = false;

			tween.PlayForward ();

		
		}
		
	}

	/// <summary>
	/// Only sets a flag. The alpha tween plays on the next Update.
	/// </summary>
	void botton_csd (){

		is_touched = true;

	
	}

}
