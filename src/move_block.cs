/*
 * Moves an object back and forth with LeanTween between its starting local position and target
 * while rooptri is set. Each new tween's descriptor is stored, and the next Update attaches
 * rooping as its completion callback. rooping starts the next leg, which keeps the chain going.
 * When is_triger is set, the block waits for s_triger instead of starting in Start.
 */
using UnityEngine;

public class move_block : MonoBehaviour {

	public bool is_triger =false;
	public Vector3 target;
	public float time_d;

	private Vector3 obj_o_position;

	private int descrptionor;
	private LTDescr descrptionr;
	private bool rooping_tri = false;
	public LeanTweenType anim_type;
	public bool rooptri= true;


	// Use this for initialization
	void Start () {

		obj_o_position = transform.localPosition;

		if (is_triger == false) {
		
			descrptionor = LeanTween.moveLocal (gameObject, target, time_d).setFrom (transform.localPosition).setEase (anim_type).id;
		
			descrptionr = LeanTween.descr (descrptionor);

		
		}

		
		
	}

	// Update is called once per frame
	void Update () {

		if (descrptionr != null) {

			descrptionr.setOnComplete (rooping);
			descrptionr = null;
		
		
		}
		
	}

	void rooping(){
	
		// rooping_tri false means the last leg ended at target, so this leg returns to the origin.
		if (rooping_tri == false && rooptri == true) {
		
			descrptionor = LeanTween.moveLocal (gameObject, obj_o_position, time_d).setFrom (target).setEase (anim_type).id;
			descrptionr = LeanTween.descr (descrptionor);

			rooping_tri = true;
		
		
		}else if (rooping_tri == true && rooptri == true){
		
			descrptionor = LeanTween.moveLocal (gameObject, target, time_d).setFrom (transform.localPosition).setEase (anim_type).id;
			descrptionr = LeanTween.descr (descrptionor);

			rooping_tri = false;
		
		}
	
	}


	public void s_triger(){

		descrptionor = LeanTween.moveLocal (gameObject, target, time_d).setFrom (transform.localPosition).setEase (anim_type).id;
		descrptionr = LeanTween.descr (descrptionor);

	
	}
}
