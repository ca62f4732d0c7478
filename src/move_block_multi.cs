/*
 * Steps an object through the target_m local positions with LeanTween, pausing inc_time between
 * legs. Update hooks each new tween's completion to rooping2, which schedules rooping, which picks
 * the next index. With rooptri set, the path wraps from the last element back to index 0. Without
 * it, movement stops at the last element.
 */
using UnityEngine;

public class move_block_multi : MonoBehaviour {

	public Vector3[] target_m;
	private int wari = 0;
	public float d_time = 1.0f;
	public float inc_time;

	private int descrptionor;
	private LTDescr descrptionr;
	public bool is_triger;
	
	public LeanTweenType anim_type;

	public bool rooptri = true;

	// Use this for initialization
	void Start () {
	
		if (is_triger == false) {
		
			// The first leg goes to index 1, so index 0 is only reached after wrapping.
			wari++;
	
			descrptionor = LeanTween.moveLocal (gameObject, target_m [wari], d_time).setFrom (transform.localPosition).setEase (anim_type).id;
			
				descrptionr = LeanTween.descr (descrptionor);
		
			}


	}
	
	// Update is called once per frame
	void Update () {
	
		if (descrptionr != null) {

			descrptionr.setOnComplete (rooping2);
			descrptionr = null;
		
		
		}
		
	}


	void rooping2(){
		
		Invoke ("rooping", inc_time);
		
		
	}


	void rooping(){

		// Example with three targets: legs go to 1, then 2, then wrap to 0, then 1 again.
		if (rooptri == true && wari < target_m.Length -1) {

			wari++;
		
			descrptionor = LeanTween.moveLocal (gameObject, target_m [wari], d_time).setFrom (transform.localPosition).setEase (anim_type).id;
			descrptionr = LeanTween.descr (descrptionor);
		
		}else if(rooptri == true && wari == target_m.Length -1){

			wari = 0;

			descrptionor = LeanTween.moveLocal (gameObject, target_m [0], d_time).setFrom (transform.localPosition).setEase (anim_type).id;
			descrptionr = LeanTween.descr (descrptionor);
		
		}

		if (rooptri == false && wari < target_m.Length -1) {
			wari++;

			
			descrptionor = LeanTween.moveLocal (gameObject, target_m [wari], d_time).setFrom (transform.localPosition).setEase (anim_type).id;
			descrptionr = LeanTween.descr (descrptionor);
			

			
		}

	}


	public void s_triger(){

		wari++;
		
		
		descrptionor = LeanTween.moveLocal (gameObject, target_m [wari], d_time).setFrom (transform.localPosition).setEase (anim_type).id;
		descrptionr = LeanTween.descr (descrptionor);
		
		


	}

}
