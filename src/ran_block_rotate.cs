/*
 * Rotates the object through the target Euler angles in order, one step per go_tri call after an
 * invo_time delay, wrapping from the last entry to index 0.
 */
using UnityEngine;

public class ran_block_rotate : MonoBehaviour {

	public Vector3[] target;
	private int wari = 0;
	public float time_d;
	public LeanTweenType anim_type;
	public float invo_time = 0.1f;

	public void go_tri2(){
	
		if (wari < target.Length - 1) {
		
			wari++;
		
			LeanTween.rotate (gameObject, target [wari], time_d).setFrom (transform.rotation.eulerAngles).setEase (anim_type);
		
		}else{
		
			
			wari = 0;
			
			LeanTween.rotate (gameObject, target [0], time_d).setFrom (transform.rotation.eulerAngles).setEase (anim_type);
		
		
		
		}
	
	}
	
	public void go_tri() {
	
		Invoke ("go_tri2" , invo_time);
	
	}
}
