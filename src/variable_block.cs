/*
 * Grows and shrinks the object's scale along y, or along x when w_h_sw is set, between min_size
 * and max_size. With rand_time_sw it takes one step only each time a fixed random interval
 * elapses.
 */
using UnityEngine;

public class variable_block : MonoBehaviour {
	
	public float max_size=5.0f;//変化のMAXサイズ
	public float min_size=1.0f;//変化のサイズ
	public float variable_speed=1.0f;//変化の速度
	public bool rand_time_sw=false;//ランダム時間変化
	public float temp_random_range = 3;//ランダム変化の間隔の大きさ
	public bool w_h_sw = false;//変化させる向き
	private float s_ran;
	private float elapsed;

	private bool max_s=true;

	// Use this for initialization
	void Start () {
		// The interval is uniform from 0 to temp_random_range seconds and is picked once per
		// object; for example, a draw of 5000 with range 3 gives 1.5 seconds.
		s_ran = Random.Range (0f, 10000f) * temp_random_range / 10000;
	}
	
	// Update is called once per frame
	void Update () {
		if (rand_time_sw) {
			elapsed+=Time.deltaTime;
			if(s_ran<=elapsed){
				if(w_h_sw==false){
					v_block();
				}else{v2_block();}
				elapsed=0;
			}
		} else {
			if(w_h_sw==false){
				v_block();
			}else{v2_block();}
		}
	}
	void v_block(){
		if (max_s == true) {
			// Each step is 0.1*variable_speed, scaled by timeScale so it stops while paused.
			// Direction flips only once a limit is passed, so the scale can overshoot by up to one
			// step.
			transform.localScale += new Vector3 (0, 0.1f*variable_speed*Time.timeScale, 0);
			if (transform.localScale.y >= max_size) {
				max_s = false;
			}
		} else {
			transform.localScale -= new Vector3 (0,0.1f*variable_speed*Time.timeScale, 0);
			if (transform.localScale.y <= min_size) {
				max_s = true;
			}
		}
	}
	void v2_block(){
		if (max_s == true) {
			transform.localScale += new Vector3 (0.1f*variable_speed*Time.timeScale, 0, 0);
			if (transform.localScale.x >= max_size) {
				max_s = false;
			}
		} else {
			transform.localScale -= new Vector3 (0.1f*variable_speed*Time.timeScale, 0, 0);
			if (transform.localScale.x <= min_size) {
				max_s = true;
			}
		}
	}

}
