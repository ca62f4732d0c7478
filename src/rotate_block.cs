/*
 * Rotates an object back and forth with LeanTween between its starting Euler angles and target
 * while rooptri is set. Update hooks each new tween's completion to rooping2, which waits
 * invoc_time before rooping starts the next leg and flips rooping_tri. When is_triger is set,
 * nothing moves until s_triger, which also waits invoc_time.
 */
using UnityEngine;

public class rotate_block : MonoBehaviour {






	public bool is_triger =false;
	public Vector3 target;
	public float time_d;
	public float invoc_time = 0.0f;
	private Vector3 obj_o_rotation;

	private int descrptionor;
	private LTDescr descrptionr;
	private bool rooping_tri = false;
	public LeanTweenType anim_type;
	public bool rooptri=true;
	
	// Use this for initialization
	void Start () {

		obj_o_rotation = transform.rotation.eulerAngles;

		if (is_triger == false) {
			
			descrptionor = LeanTween.rotate (gameObject, target, time_d).setFrom (transform.rotation.eulerAngles).setEase (anim_type).id;
			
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
	
	
		Invoke ("rooping", invoc_time);
	
	}

	void rooping(){
		
		// rooping_tri false means the last leg reached target, so this one goes back to the
		// starting angles.
		if (rooping_tri == false && rooptri == true) {
			
			descrptionor = LeanTween.rotate (gameObject, obj_o_rotation, time_d).setFrom (target).setEase (anim_type).id;
			descrptionr = LeanTween.descr (descrptionor);
			
			rooping_tri = true;
			
			
		}else if (rooping_tri == true && rooptri == true){


			descrptionor = LeanTween.rotate (gameObject, target, time_d).setFrom (transform.rotation.eulerAngles).setEase (anim_type).id;
			descrptionr = LeanTween.descr (descrptionor);
			
			rooping_tri = false;
			
		}
		
	}
	
	
	public void s_triger(){

		// Invoke looks the method up by name, so s_triger2 must keep this name.
		Invoke ("s_triger2", invoc_time);


	}

	public void s_triger2(){
		
		descrptionor = LeanTween.rotate (gameObject, target, time_d).setFrom (transform.rotation.eulerAngles).setEase (anim_type).id;
		descrptionr = LeanTween.descr (descrptionor);
		
		
	}
}
