/*
 * Runs the ending of stage 12 once the ship body enters this trigger. It records the time,
 * disables player control and flies the ship through four target points. Then it sways the camera
 * and types a five-line dialog with a flapping mouth sprite, which the next button erases and
 * advances. After that it animates the spaceman, marks the clear and reports achievements, and
 * shakes the camera with vibration before showing the final labels. The steps are chained by tween
 * descriptors stored in the delay fields, which Update turns into completion handlers.
 */
using UnityEngine;
using System.Collections;

public partial class ending_s : MonoBehaviour {
	public GameObject last_p;
	public GameObject last_labe;
	public GameObject last_labe1;
	public GameObject particle_ending;
	public GameObject camera_stage;
	/// <summary>
	/// Flips on every typed character so the mouth sprite alternates between open and shut.
	/// </summary>
	bool tset;
	public GameObject space_man;
	float shaking_speed;
	public GameObject end_ship;
	/// <summary>
	/// Seconds per removed character in typeoff; each dialog line sets its own value.
	/// </summary>
	float counter = 0.01f;
	public GameObject audi;
	public GameObject ending_p;
	public GameObject nex_butt;
	string first_dia;
	public GameObject stage_m;
	public GameObject shipboy;
	public GameObject target_position_obj;
	public GameObject target_position_obj1;
	public GameObject target_position_obj2;
	public GameObject target_position_obj3;
	public GameObject stage_pp;
	public UILabel dialog;
	public UISprite mouse;
	/// <summary>
	/// Current dialog line: 0 is the text set in Start, 1 to 4 are later lines, and reaching 5 ends
	/// the dialog.
	/// </summary>
	int dialog_sq;
	bool flag;
	/// <summary>
	/// Descriptors of tweens whose completion must start the next step; Update attaches the handler
	/// and clears the field, so each one is hooked only once.
	/// </summary>
	LTDescr delay;
	LTDescr delay2;
	LTDescr delay3;
	LTDescr delay4;
	LTDescr delay5;
	LTDescr delay6;
	int iddd;
	int id;
	int id2;
	int spaceman_move_id;
	int rotate_id;
	int spaceman_up_id;
	//wait time	
	float wait_time= 0.07f;
	public LeanTweenType easeType;
	// Use this for initialization
	void Start () {
		first_dia = "finally i found the ship";		
	}

	/// <summary>
	/// Destroys root_object and resets s_time before loading the loading scene.
	/// </summary>
	public void load_main(){
		Object.Destroy(GameObject.Find ("root_object"));
		game_global.Instance.s_time = 0;
		Application.LoadLevel("loading");
	}
	void camera_shake(){	
		// Runs when the spaceman's last drop finishes: marks entry [0,12,2] cleared, stores the
		// selected ship parts as its last build, and saves settings further down.
		game_global.Instance. p_stage_info [0, 12, 2].is_clear = true;
		Debug.Log (game_global.Instance. p_stage_info [0, 12, 2].is_clear);
		game_global.Instance.dc++;
		game_global.Instance.p_stage_info[0,12,2].last_body = game_global.Instance.sel_body ;
		game_global.Instance.p_stage_info[0,12,2].last_engine =game_global.Instance.sel_engine ;
		game_global.Instance.p_stage_info[0,12,2].last_head =  game_global.Instance.sel_head;
		game_global.Instance.p_stage_info[0,12,2].last_wing = game_global.Instance.sel_wing;
			// The Invoke delays below count in scaled time, so the time scale is set back to 1
			// first.
			Time.timeScale = 1;
		game_global.Instance.event_ch ();
		game_global.Instance.sp_event [12] = true;
		PlayerPrefs.SetInt ("load_flg", 1);

		string ID = "ACHIEVEMENT_ID_HARD";//hard 
		double Progress = 100d;
		//ReportProgress コールバック＃1
		Social.ReportProgress(ID, Progress,(bool result) => {
		});
		
		//ReportProgress コールバック＃2
		ID = "ACHIEVEMENT_ID_END";//end	
		Progress = 100d;
		Social.ReportProgress(ID, Progress,(bool result) => {
		});
		ID = "ACHIEVEMENT_ID_AIR_PRESS";//air_perss
	
		// The no-death achievement is reported only when the death counts of the three [0,12,*]
		// entries add up to zero.
		if (game_global.Instance.p_stage_info [0, 12, 0].deth_count + game_global.Instance.p_stage_info [0, 12, 1].deth_count+ game_global.Instance.p_stage_info [0, 12, 2].deth_count == 0) {
			Progress = 100d;
			Social.ReportProgress(ID, Progress,(bool result) => {
			});
		}
		
		game_global.Instance.setting_game_informaion_save();
		space_man.SetActive(false);
		if (game_global.Instance.is_vibrate) {
			StartCoroutine("vibehke");
		}
	// Every 0.06 s the camera rig is pushed to x -0.07 and then to 0.07. The -1 repeat keeps this
	// going until remove_shake cancels all tweens on the rig.
	LeanTween.delayedCall(camera_stage, 0.06f, () => {
			LeanTween.moveX(camera_stage,-0.07f,0.05f);
			LeanTween.moveX(camera_stage,0.07f,0.01f).setDelay(0.05f);
			}).setOnCompleteOnStart(true).setRepeat(-1);
		// Sound plays at 0.9 s and particles start at 1 s. The shake is removed a second after
		// that, and the final screen follows 2.2 s later.
		Invoke ("particle_on",1f);
		Invoke ("sound_p",0.9f);
	}
	/// <summary>
	/// Vibrates for 15 ms every 0.1 s without end. It is started by name so that
	/// StopCoroutine("vibehke") in remove_shake can stop it.
	/// </summary>
	public IEnumerator vibehke(){
		while (true) {
			VibrationManager.Vibrate(15);
			yield return new WaitForSeconds(0.1f);
		}
	}

	void sound_p(){
		
		audi.GetComponent<stage_audio> ().play_sound (4);
	}
	void particle_on(){
		particle_ending.SetActive (true);
		Invoke ("remove_shake", 1f);
	}
	void remove_shake(){
		if (game_global.Instance.is_vibrate) {
			StopCoroutine("vibehke");
		}
		LeanTween.cancel (camera_stage);
		end_ship.SetActive (false);
		// The pull back along z and the camera child's tilt both wait 2.4 s, just after go_end
		// shows the final panel at 2.2 s.
		LeanTween.moveZ (camera_stage,camera_stage.transform.localPosition.z+20f,5f).setDelay (2.4f);
		LeanTween.rotate (camera_stage.transform.GetChild(0).gameObject,new Vector3(-38f,0,0),10f).setDelay(2.4f);
		Invoke ("go_end", 2.2f);
	}
	void go_end(){
		last_p.SetActive (true);
		last_p.GetComponent<TweenAlpha> ().enabled = true;
		last_labe.SetActive (true);
		// The label grows from zero to full size over 5 s after a 0.5 s wait. Its descriptor in
		// delay6 lets Update hook exit_end to its end.
		id2 = LeanTween.scale (last_labe, new Vector3 (1, 1, 1), 5f).setFrom (new Vector3 (0, 0, 0)).setEase(LeanTweenType.easeInCirc).setDelay(0.5f).id;
		delay6 = LeanTween.descr (id2);
	}
	void exit_end(){
		last_labe.GetComponent<TweenAlpha> ().enabled = true;
	}
	public void exit_end2(){
		last_labe.SetActive (false);
		last_labe1.SetActive (true);
	}
	/// <summary>
	/// Runs after rotateman's spin. It spins the spaceman again, regrows it from zero and hops it
	/// up to y 2, then down to 0. The descriptor of that last drop, held in delay5, starts
	/// camera_shake.
	/// </summary>
	void trans_spaceman(){
		LeanTween.rotate(space_man,new Vector3(720,0,0),0.4f).setRepeat(3);
		LeanTween.scale(space_man, new Vector3 (1,1,1),0.4f).setFrom(new Vector3(0,0,0)).setDelay(0.5f);
		LeanTween.moveY (space_man, 2,0.1f).setFrom(space_man.transform.position.y).setDelay(0.3f);
		spaceman_move_id = LeanTween.moveY (space_man, 0, 0.4f).setDelay (0.45f).id;
		LeanTween.moveZ (space_man,space_man.transform.position.z+5,0.8f).setFrom(space_man.transform.position.z);
		delay5 = LeanTween.descr(spaceman_move_id);
	}

	/// <summary>
	/// Swaps the spaceman's first child for the second and spins it three times; through delay4 the
	/// spin's end starts trans_spaceman.
	/// </summary>
	void rotateman(){
		space_man.transform.GetChild(0).gameObject.SetActive(false);
		space_man.transform.GetChild(1).gameObject.SetActive(true);
		rotate_id = LeanTween.rotate(space_man,new Vector3(720,0,0),0.5f).setRepeat(3).id;
		delay4 = LeanTween.descr(rotate_id); 
	}
	void Update() {
		// While flag is set, the ship's velocity is zeroed every frame so physics does not push
		// against the move tweens.
		if(flag){
shipboy.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
		}
		// Chain order: end of the ship path, then move_camera_e, whose camera return leads to
		// view_dailog. After the dialog, the spaceman rise leads to rotateman, then
		// trans_spaceman, then camera_shake. The final label's growth leads to exit_end.
		if(delay != null) {
			delay.setOnComplete(move_camera_e).setEase(LeanTweenType.linear);
			delay = null;
		}
		if(delay2 != null) {
			delay2.setOnComplete(view_dailog).setEase(LeanTweenType.linear);
			delay2 = null;
		}
		if(delay4 != null){
			delay4.setOnComplete(trans_spaceman).setEase(LeanTweenType.linear);
			delay4 = null;
		}
		if(delay3 != null){
			delay3.setOnComplete(rotateman).setEase(LeanTweenType.linear);
			delay3 = null;
		}
		if(delay5 != null){
			delay5.setOnComplete(camera_shake).setEase(LeanTweenType.linear);
			delay5 = null;
		}
		if(delay6 != null){
			delay6.setOnComplete(exit_end);
			delay6 = null;
		}

	}
	void move_camera_e(){
		camera_stage.GetComponent<stage_camera>().enabled = false;
		// The starting local position and rotation are read before any tween runs. The second
		// pair, delayed 2.7 s (0.7 + 2), brings the camera back to where it began.
		Vector3 first_pr = camera_stage.transform.GetChild (0).localPosition;
		GameObject cam = camera_stage.transform.GetChild (0).gameObject;
		LeanTween.moveLocalX (cam,cam.transform.localPosition.x+5,2f).setDelay(0.7f);
		LeanTween.moveLocalX (cam,cam.transform.localPosition.x,2f).setDelay(2.7f);
		LeanTween.moveLocalZ (camera_stage.transform.GetChild (0).gameObject,first_pr.z+7,2f).setDelay(0.7f);
		// The end of the z return starts view_dailog through delay2.
		iddd =	LeanTween.moveLocalZ (camera_stage.transform.GetChild (0).gameObject, first_pr.z, 2f).setFrom(first_pr.z+7).setDelay(2.7f).id;
		delay2 = LeanTween.descr (iddd);
		LeanTween.rotate (cam,new Vector3(19.04545f,-41.52884f,-0.0002054815f),2f).setDelay(0.7f);
		LeanTween.rotate (cam,cam.transform.rotation.eulerAngles,2f).setDelay(2.7f);
	}
	
	void view_dailog(){
		ending_p.SetActive (true);
		ending_p.GetComponent<TweenAlpha> ().enabled = true;
		StartCoroutine ("typein");
	}
	void OnTriggerEnter(Collider col){
		// Only a collider tagged ch and named body starts the ending.
		if (col.transform.tag == "ch") {
			if (col.transform.name.ToString () == "body") {
				// The timer is stored as it is, and added to the play time cut to whole
				// seconds.
				game_global.Instance. p_stage_info [0, 12, 2].min_clear_time = stage_m.GetComponent<state_controll> ().send_p_time ();
				game_global.Instance. p_stage_info [0, 12, 2].play_time += (int)stage_m.GetComponent<state_controll> ().send_p_time ();
				Vector3 first_position = target_position_obj.transform.position;
				Vector3 second_position = target_position_obj1.transform.position;
				Vector3 third_position = target_position_obj2.transform.position;
				Vector3 last_position = target_position_obj3.transform.position;
				flag = true;
				// Four chained moves: the delays 1.3 and 2.8 equal the sum of the durations before
				// each, and the last move starts at 6 s (2.8 + 3.2), ending at 10.3 s.
				LeanTween.move (shipboy, first_position, 1.3f);
				LeanTween.move (shipboy, second_position, 1.5f).setDelay (1.3f);
				LeanTween.move (shipboy, third_position, 3.2f).setDelay (2.8f);
				id = LeanTween.move (shipboy, last_position, 4.3f).setDelay (6).setEase (easeType).id;
				delay = LeanTween.descr (id);
				// Input, the stage timer and the stage manager are switched off so nothing
				// disturbs the scripted ride.
				stage_m.GetComponent<joystic> ().enabled = false;
				stage_m.GetComponent<state_controll> ().enabled = false;
				stage_m.GetComponent<stage_manager> ().enabled = false;
				stage_pp.GetComponent<TweenAlpha> ().enabled = true;
				shipboy.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
				shipboy.GetComponent<Rigidbody> ().useGravity = false;
			}
		}
	}
	public void nextbutton(){
		nex_butt.SetActive (false);
		StartCoroutine ("typeoff");
	}
	void next_dialog_veiw(){
		dialog_sq ++;
		if (dialog_sq < 5) {
			if (dialog_sq == 1) {
				first_dia = "it  looks   so   humble   and   terrifies   me   to   think it   has   some   cracked   hole   somewhere   in   that   ship   trying   to   suck   me   up   to   nearly   universe"; 
			wait_time = 0f;
			counter = 0.005f; 
			shaking_speed = 0.04f;
			}else if(dialog_sq == 2){
				first_dia = "anyway,   now   i   am   fully   ready   to   travel   the   hardmode   though"; 
				wait_time = 0.05f;
				counter = 0.009f; 
				shaking_speed = 0.02f;
			}else if(dialog_sq == 3){
				first_dia = "as   long   as   developers   move   their   ass   fast   and   hard   so   give   me   some   enjoyable   stages"; 
				wait_time = 0f;
				counter = 0.005f; 
				shaking_speed = 0.05f;
			}else if(dialog_sq == 4){
				first_dia = "take   this   ship"; 
				wait_time = 0.1f;
				counter = 0.01f; 
				shaking_speed = 0f;
			}
			StartCoroutine ("typein");
		}else{
			LeanTween.scale (ending_p,new Vector3(0,0,0),0.3f);
			space_man.transform.position = shipboy.transform.position;
			space_man.transform.GetChild(0).gameObject.SetActive(true);
			LeanTween.scale(space_man, new Vector3 (1,1,1),0.4f).setFrom(new Vector3(0,0,0));
			LeanTween.moveY (space_man, 6,0.4f).setDelay(0.15f);
			LeanTween.moveZ (space_man,space_man.transform.position.z+3.5f,0.8f).setFrom(space_man.transform.position.z);
			// This short move's end, through delay3, starts rotateman.
			spaceman_up_id = LeanTween.moveY (space_man, 4, 0.1f).setFrom(space_man.transform.position.y).id;
			delay3 = LeanTween.descr(spaceman_up_id); 
		}
	}
	public IEnumerator typein(){ 
		// i runs up to Length inclusive, so the last step shows the whole string. Each character
		// waits shaking_speed plus wait_time; for the Start text that is 0 + 0.07 s, since
		// shaking_speed is still unset.
		for (int i = 0; i <= first_dia.Length; i++) {
			dialog.text = first_dia.Substring(0,i);
			if(!tset){
				mouse.spriteName = "mouth_open";
				tset =true;
				yield return new WaitForSeconds(shaking_speed);
			}else{
				mouse.spriteName = "mouth_shut";
				tset = false;
				yield return new WaitForSeconds(shaking_speed);
			}
			yield return new WaitForSeconds(wait_time);
		}
		// Only the last line ends with a smile; the next button then appears so the player can
		// advance.
		if(dialog_sq == 4){
			mouse.spriteName = "mouth_smile";
		}else{			
			mouse.spriteName = "mouth_shut";
		}
		nex_butt.SetActive (true);
	}
	public IEnumerator typeoff(){ 

		// Erases from the full text down to empty at counter seconds per character, then moves on
		// to the next line.
		for (int i = first_dia.Length; i >= 0; i--) {
			dialog.text = first_dia.Substring(0,i);
			yield return new WaitForSeconds(counter);
		}next_dialog_veiw ();
		
	}
}
