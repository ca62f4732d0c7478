/*
 * Runs one stage of the game. Awake activates the level object named for the selected sector and
 * stage. Start builds the checkpoint tables, sets up recording and particle effects, and begins
 * retrying ad and game-service sign-in. is_clear and dead end a run: both disable the
 * state_controll component, hide the player and write to the stage's record in game_global. After
 * a death, a finished rewarded ad from ShowUnityAdsa reaches continue_game, which undoes the
 * death's bookkeeping and respawns the player at the checkpoint that distance picks; the remaining
 * public methods leave the stage by loading another scene.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class stage_manager : MonoBehaviour {

	public GameObject offr;
	public GameObject resetar;
	public GameObject video_send;
	public GameObject rec_sp;
	public GameObject continu_b;

	public bool is_continu_click = false;

	/// <summary>
	/// Sets the third dimension of the three checkpoint tables; distance scans every slot up to
	/// this count.
	/// </summary>
	private int const_num = 5; // 체크포인트 갯수

	private ObscuredFloat best_score = 0;

	private ObscuredInt death_type = 0;

	/// <summary>
	/// temp1, temp2 and temp3 hold the x, y and z of each checkpoint, indexed [sector, stage,
	/// slot]; Start allocates them and ch_point_create fills them.
	/// </summary>
	float[,,] temp1;
	float[,,] temp2;
	float[,,] temp3;

	/// <summary>
	/// Update multiplies space by this every frame to scale get_it, so paint's space of 3.2 shows
	/// at 3.2 * 9.4 = 30.08.
	/// </summary>
	public float rate = (float)9.4;

	public GameObject paint_temp;
	public GameObject stage_temp;
	public GameObject ship_temp;

	public GameObject boomparticle;
	public GameObject boomparticle1;
	public GameObject arrive;
	public GameObject item_ef;
	public GameObject get_it;
	public GameObject end_button;

	/// <summary>
	/// Kept between calls to transscale, so a part or ship name that matches no case returns the
	/// previous size, or 0 on the first call.
	/// </summary>
	private float size;

	public GameObject plane;

	public GameObject ch_ter;

	public UIPanel stage_p;
	public UIPanel gameover_p;
	public UILabel over_text;

	private ObscuredFloat stage_time ;

	/// <summary>
	/// Zero until is_clear sets it, so Update keeps get_it at zero scale before a clear.
	/// </summary>
	private Vector3 space;

	/// <summary>
	/// Chooses the "dead" or "clear" state written to the video metadata in click_video_sendd.
	/// </summary>
	private bool dead_check = false;

	public GameObject particle_f;
	/// <summary>
	/// stage_on must run first: it moves the chosen stage object out of stage_temp, so destroying
	/// stage_temp afterwards removes only the unused stages.
	/// </summary>
	void Awake() {

		stage_on ();
		Destroy (stage_temp);
	}
	// Use this for initialization
	void Start () {
		if (Everyplay.IsRecording ()) {
			Everyplay.StopRecording ();
		}
		// Puts the plane 20 units below the player; Update then follows x and z only, so this
		// height stays.
		plane.transform.position = new Vector3 (ch_ter.transform.position.x,ch_ter.transform.position.y-20,ch_ter.transform.position.z);
		// Sized 13 sectors by 3 stages, matching the loops in ch_point_create.
		temp1 = new float[13,3,const_num];
		temp2 = new float[13,3,const_num];
		temp3 = new float[13,3,const_num];

		ch_point_create ();

		// With sp_flag set, the run is recorded and the recording indicator is shown.
		if (game_global.Instance.sp_flag) {
			Everyplay.StartRecording();
			rec_sp.SetActive(true);
		}

		// Only the particle child matching the current sector is switched on, and only if its
		// sp_event flag (sector - 1) is set. Child 0 is the default effect.
		for (int i=0; i<12; i++) {
			if(game_global.Instance.sp_event[i] && game_global.Instance.sel_sector == i+1){
				particle_f.transform.GetChild(0).gameObject.SetActive(false);
				particle_f.transform.GetChild(i+1).gameObject.SetActive(true);
			}
		}
		// This swaps the explosion object before any death can happen, so dead() always uses the
		// replacement once sp_event[16] is set.
		if (game_global.Instance.sp_event [16]) {
			boomparticle = boomparticle1;
		}
		internetconect ();
	}

	/// <summary>
	/// Re-arms itself through Invoke every 3.5 seconds for as long as this object lives, so ad
	/// initialization and GPGS login are retried until each reports success.
	/// </summary>
	public void internetconect(){
		if (!Advertisement.isInitialized) {
			Advertisement.Initialize ("YOUR_GAME_ID");
		}
		if (!Singleton<GPGSMng>.Instance.Authenticated) { 
			Singleton<GPGSMng>.Instance.InitializeGPGS();
			Singleton<GPGSMng>.Instance.LoginGPGS();
		}
		Invoke ("internetconect", 3.5f);
	}
	// Update is called once per frame
	void Update () {
		// Keeps the plane under the player in x and z while leaving the height set in Start.
		plane.transform.position = new Vector3 (ch_ter.transform.position.x,plane.transform.position.y,ch_ter.transform.position.z);
		get_it.transform.localScale = space * rate;
	}

	void stage_on(){
		// For sector 3, stage 1 this builds "stage3-1".
		string ch = "stage" + game_global.Instance.sel_sector.ToString () + "-" + game_global.Instance.sel_stage.ToString ();
		// Once sector 12, stage 2 has been cleared, the "stage12-2temp" variant is loaded in its
		// place.
		if (game_global.Instance.p_stage_info [0, 12, 2].is_clear == true && game_global.Instance.sel_sector == 12 && game_global.Instance.sel_stage == 2) {
			ch = ch + "temp";
		}
		// Activation happens while the child is still under stage_temp; the next line reparents it
		// to this object so it survives the Destroy in Awake.
		stage_temp.transform.FindChild (ch).gameObject.SetActive (true);
		stage_temp.transform.FindChild (ch).parent = transform;
	}

	/// <summary>
	/// Recording is stopped before the metadata is set; sector and stage are reported one above
	/// their stored indices, so sel_sector 3 is sent as 4.
	/// </summary>
	public void click_video_sendd(){
		Everyplay.StopRecording ();
		string namesend = "Stars road";
		Everyplay.SetMetadata ("name", namesend);
		Everyplay.SetMetadata ("sector", game_global.Instance.sel_sector+1);
		Everyplay.SetMetadata ("settle", game_global.Instance.sel_stage+1);
		if (dead_check) {
			namesend = "dead";
		} else {
			namesend = "clear";
		}
		Everyplay.SetMetadata ("state", namesend);
		Everyplay.ShowSharingModal ();
	}
	public void is_clear(float times){
		if (game_global.Instance.sp_flag) {
			video_send.SetActive(true);
			video_send.GetComponent<TweenAlpha>().enabled = true;
			StartCoroutine("sie");
			// Shifts the end button 568 units along local x.
			end_button.transform.localPosition = end_button.transform.localPosition + new Vector3(568,0,0);
		}
		dead_check = false;
		stage_time = times;
		// On a first clear the time is stored without comparison; afterwards it is replaced only
		// when faster, e.g. a best of 42.5 becomes 40.1 but stays when the new time is 45.
		if(game_global.Instance.p_stage_info[0,game_global.Instance.sel_sector,game_global.Instance.sel_stage].is_clear == false){
			game_global.Instance.p_stage_info[0,game_global.Instance.sel_sector,game_global.Instance.sel_stage].min_clear_time = stage_time;
		}
		else if(game_global.Instance.p_stage_info[0,game_global.Instance.sel_sector,game_global.Instance.sel_stage].min_clear_time > stage_time ){
			game_global.Instance.p_stage_info[0,game_global.Instance.sel_sector,game_global.Instance.sel_stage].min_clear_time = stage_time;
		}

		// The cast truncates, so a 12.9 second run adds 12.
		game_global.Instance.p_stage_info [0, game_global.Instance.sel_sector, game_global.Instance.sel_stage].play_time += (int)stage_time;
		game_global.Instance.p_stage_info[0,game_global.Instance.sel_sector,game_global.Instance.sel_stage].is_clear = true;
		// Records which ship parts were selected for this clear.
		game_global.Instance.p_stage_info [0, game_global.Instance.sel_sector, game_global.Instance.sel_stage].last_body = game_global.Instance.sel_body;
		game_global.Instance.p_stage_info [0, game_global.Instance.sel_sector, game_global.Instance.sel_stage].last_engine = game_global.Instance.sel_engine;
		game_global.Instance.p_stage_info [0, game_global.Instance.sel_sector, game_global.Instance.sel_stage].last_head = game_global.Instance.sel_head;
		game_global.Instance.p_stage_info [0, game_global.Instance.sel_sector, game_global.Instance.sel_stage].last_wing = game_global.Instance.sel_wing;
		if (game_global.Instance.is_vibrate) {
			Handheld.Vibrate ();
		}
		GetComponent<state_controll> ().enabled = false;
		Time.timeScale = 1;
		ch_ter.SetActive (false);
		stage_p.GetComponent<TweenAlpha> ().enabled = true;
		// Set only when this clear hands out the stage's item; it is passed to clear_save.
		bool re_no = false;
		Time.timeScale = 1;

		arrive.SetActive (true);
		end_button.SetActive (true);

		// The item is given only if it has not been shown before (beffect false) and its type is
		// not "none".
		if (game_global.Instance.item_hash [0,game_global.Instance.sel_sector,game_global.Instance.sel_stage].beffect == false && game_global.Instance.item_hash [0,game_global.Instance.sel_sector,game_global.Instance.sel_stage].type != "none") {
			re_no = true;
			// Paint raises point and tints the mesh by num 1 to 8; any other num keeps the
			// material colour copied from paint_temp.
			if (game_global.Instance.item_hash [0,game_global.Instance.sel_sector,game_global.Instance.sel_stage].type == "paint") {
				game_global.Instance.point++;
				get_it.transform.GetComponent<MeshFilter>().mesh = paint_temp.GetComponent<MeshFilter>().mesh;
				get_it.transform.GetComponent<MeshRenderer>().material = paint_temp.GetComponent<MeshRenderer>().material;
				if(game_global.Instance.item_hash[0,game_global.Instance.sel_sector,game_global.Instance.sel_stage].num == 1){
					get_it.transform.GetComponent<MeshRenderer>().material.color = new Color(1,173.0f/255.0f,173.0f/255.0f,1);
				}
				if(game_global.Instance.item_hash[0,game_global.Instance.sel_sector,game_global.Instance.sel_stage].num == 2){
					get_it.transform.GetComponent<MeshRenderer>().material.color = new Color(1,208.0f/255.0f,67.0f/255.0f,1);
				}
				if(game_global.Instance.item_hash[0,game_global.Instance.sel_sector,game_global.Instance.sel_stage].num == 3){
					get_it.transform.GetComponent<MeshRenderer>().material.color = new Color(173.0f/255.0f,48.0f/255.0f,0.0f,1);
				}
				if(game_global.Instance.item_hash[0,game_global.Instance.sel_sector,game_global.Instance.sel_stage].num == 4){
					get_it.transform.GetComponent<MeshRenderer>().material.color = new Color(1,105.0f/255.0f,239.0f/255.0f,1);
				}
				if(game_global.Instance.item_hash[0,game_global.Instance.sel_sector,game_global.Instance.sel_stage].num == 5){
					get_it.transform.GetComponent<MeshRenderer>().material.color = new Color(160.0f/255.0f,227.0f/255.0f,1.0f,1);
				}
				if(game_global.Instance.item_hash[0,game_global.Instance.sel_sector,game_global.Instance.sel_stage].num == 6){
					get_it.transform.GetComponent<MeshRenderer>().material.color = new Color(244.0f/255.0f,1.0f,86.0f/255.0f,1);
				}
				if(game_global.Instance.item_hash[0,game_global.Instance.sel_sector,game_global.Instance.sel_stage].num == 7){
					get_it.transform.GetComponent<MeshRenderer>().material.color = new Color(86.0f/255.0f,93.0f/255.0f,1,1);
				}
				if(game_global.Instance.item_hash[0,game_global.Instance.sel_sector,game_global.Instance.sel_stage].num == 8){
					get_it.transform.GetComponent<MeshRenderer>().material.color = new Color(108.0f/255.0f,66.0f/255.0f,0,1);
				}
				space = new Vector3(3.2f,3.2f,3.2f);
			}
			else{
				// Any other type is a ship part name looked up under "ship#N" in ship_temp; num 2
				// with type "wing" finds ship#2/wing and transscale gives 9.
				string si = "ship#" + game_global.Instance.item_hash[0,game_global.Instance.sel_sector,game_global.Instance.sel_stage].num.ToString();
				string name = game_global.Instance.item_hash[0,game_global.Instance.sel_sector,game_global.Instance.sel_stage].type;
				space = transscale(si , name);
				get_it.transform.GetComponent<MeshFilter>().mesh = ship_temp.transform.Find(si).transform.Find(name).GetComponent<MeshFilter>().mesh;
				get_it.transform.GetComponent<MeshRenderer>().material = ship_temp.transform.Find(si).transform.Find(name).GetComponent<MeshRenderer>().material;
				// Update replaces this scale with space * rate on the next frame.
				get_it.transform.localScale = space;
			}
			item_ef.SetActive(true);
			// Marks the item as given, so later clears of this stage take the else branch.
			game_global.Instance.item_hash [0, game_global.Instance.sel_sector, game_global.Instance.sel_stage].beffect = true;
		} else {
			arrive.transform.localPosition = new Vector3(0,0,0);
		}


		// main_manager is reached by path from the first child of root_object; clear_save receives
		// the item's type and num even when re_no is false.
		Transform manager = GameObject.Find ("root_object").transform.GetChild (0).transform.FindChild ("main_manager");
		manager.GetComponent<main_manager>().clear_save (re_no , game_global.Instance.item_hash [0,game_global.Instance.sel_sector,game_global.Instance.sel_stage].type, game_global.Instance.item_hash [0,game_global.Instance.sel_sector,game_global.Instance.sel_stage].num);
	}


	/// <summary>
	/// Alternates the video button between two sprites every 0.3 seconds and restarts itself by
	/// name, which lets StopCoroutine("sie") in continue_game end the blinking.
	/// </summary>
	public IEnumerator sie() { 
		video_send.GetComponent<UISprite>().spriteName= "video_recorded_1";
		yield return new WaitForSeconds(0.3f);
		video_send.GetComponent<UISprite>().spriteName= "video_recorded_0";
		yield return new WaitForSeconds(0.3f);
		StartCoroutine("sie");
	}
	/// <summary>
	/// time is the run length and type the cause of death: 0 to 3 each raise one counter, and any
	/// other value raises only deth_count.
	/// </summary>
	public void dead(float time , int type){

		if (game_global.Instance.sp_flag) {
			video_send.SetActive(true);
			video_send.GetComponent<TweenAlpha>().enabled = true;
			StartCoroutine("sie");
		}
		dead_check = true;
		// After a continue has been used, the continue button is hidden and the other two buttons
		// are moved, so a second death offers no continue.
		if (is_continu_click) {
			offr.transform.localPosition = new Vector3(0,-188,0);
			resetar.transform.localPosition = new Vector3(0,14,0);
			continu_b.SetActive(false);
		}

		// Stored so continue_game can undo exactly the counter and time added here.
		death_type = type;
		stage_time = time;
		if (death_type == 0) {
			game_global.Instance.d_crash++;
		}
		else if (death_type == 1) {
			game_global.Instance.d_fall++;
		}
		else if(death_type == 2){
			game_global.Instance.d_o2++;
		}
		else if(death_type == 3){
			game_global.Instance.d_dethb++;
		}
		game_global.Instance.p_stage_info [0, game_global.Instance.sel_sector,game_global.Instance.sel_stage].deth_count ++;
		game_global.Instance.p_stage_info [0, game_global.Instance.sel_sector, game_global.Instance.sel_stage].play_time += (int)stage_time;
		if (game_global.Instance.is_vibrate) {
			Handheld.Vibrate ();
		}
		boomparticle.transform.position = ch_ter.transform.position;
		// Places the explosion 1 unit above and 1 unit behind the player in z.
		boomparticle.transform.position = new Vector3 (boomparticle.transform.position.x, boomparticle.transform.position.y + 1, boomparticle.transform.position.z-1);
		boomparticle.SetActive (true);
		GetComponent<state_controll> ().enabled = false;
		Time.timeScale = 1;
		ch_ter.SetActive (false);
		over_text.gameObject.SetActive (true);
		stage_p.GetComponent<TweenAlpha> ().enabled = true;	
		gameover_p.gameObject.SetActive (true);	
		gameover_p.GetComponent<TweenAlpha> ().enabled = true;	
		// Persists the death counters and stage record just changed.
		game_global.Instance.setting_game_informaion_save();
	}
	/// <summary>
	/// Shows the rewarded video only with a network connection and a ready "rewardedVideo"
	/// placement; in every other case nothing happens.
	/// </summary>
	public void ShowUnityAdsa()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			//인터넷 없을 떄
		} 
		else if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork ||
			Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork) {
			if (Advertisement.isReady ("rewardedVideo")) {
				// Recording is paused during the ad and resumed in OnShowResulta or continue_game.
				if(game_global.Instance.sp_flag)
					Everyplay.PauseRecording ();
				var options = new ShowOptions { resultCallback = OnShowResulta };
				Advertisement.Show ("rewardedVideo", options);
			} else if (Advertisement.isReady (null)) {

			}
		}
	}

	/// <summary>
	/// Only a fully watched ad grants the continue. Skipped and failed results only resume the
	/// recording.
	/// </summary>
	void OnShowResulta(ShowResult result){
		if (result != ShowResult.Finished && game_global.Instance.sp_flag)
			Everyplay.ResumeRecording ();
		switch (result) {
		case ShowResult.Finished:
			//광고 보여주고 나옴 (지급)
			continue_game();
			break;

		case ShowResult.Skipped:
			//광고 보여주다가 스킵 스킵
			break;

		case ShowResult.Failed:
			//광고 실패
			break;

		default:
			//이것도 실패
			break;

		}
	}
	/// <summary>
	/// Reverses dead: the same death_type picks the counter to lower, and the same truncated
	/// stage_time is taken back off play_time.
	/// </summary>
	public void continue_game(){
		is_continu_click = true;
		if (game_global.Instance.sp_flag) {
			Everyplay.ResumeRecording ();
			video_send.SetActive(false);
			StopCoroutine("sie");
		}
		if (death_type == 0) {
			game_global.Instance.d_crash--;
		}
		else if (death_type == 1) {
			game_global.Instance.d_fall--;
		}
		else if(death_type == 2){
			game_global.Instance.d_o2--;
		}
		else if(death_type == 3){
			game_global.Instance.d_dethb--;
		}
		

		game_global.Instance.p_stage_info [0, game_global.Instance.sel_sector,game_global.Instance.sel_stage].deth_count --;
		game_global.Instance.p_stage_info [0, game_global.Instance.sel_sector, game_global.Instance.sel_stage].play_time -= (int)stage_time;
		boomparticle.SetActive (false);
		// Respawns at the checkpoint chosen by distance with zero velocity, then clears
		// state_controll's crash and timer states before enabling it again.
		int long_index = distance ();
		ch_ter.transform.position = new Vector3 (temp1 [game_global.Instance.sel_sector, game_global.Instance.sel_stage, long_index], temp2 [game_global.Instance.sel_sector, game_global.Instance.sel_stage, long_index], temp3 [game_global.Instance.sel_sector, game_global.Instance.sel_stage, long_index]);	
		ch_ter.SetActive (true);	
		ch_ter.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
		GetComponent<state_controll> ().head_exit_block ();
		GetComponent<state_controll> ().l_wing_crash_exit ();
		GetComponent<state_controll> ().r_wing_crash_exit ();
		GetComponent<state_controll> ().jump_b_exit ();
		GetComponent<state_controll> ().limit_b_exit ();
		GetComponent<state_controll> ().time_reset ();
		GetComponent<state_controll> ().timesleep_cancle ();
		// dead started this panel's fade, so full alpha is restored before it is shown again.
		stage_p.alpha = (float)1;
		stage_p.gameObject.SetActive(true);
		GetComponent<state_controll> ().enabled = true;	
		gameover_p.gameObject.SetActive (false);	
		over_text.gameObject.SetActive (false);	
	}
	public void stage_close(){
		stage_p.gameObject.SetActive(false);
	}
	/// <summary>
	/// Stops any recording, then loads "back_stage".
	/// </summary>
	public void retry_c(){
		if (Everyplay.IsRecording ()) {
			Everyplay.StopRecording ();
		}
		Application.LoadLevel ("back_stage");
	}
	/// <summary>
	/// Ends the goal music and returns main_manager to the main view before loading "null_scene".
	/// </summary>
	public void comeback_stage(){
		if (Everyplay.IsRecording ()) {
			Everyplay.StopRecording ();
		}
		game_global.Instance.event_ch ();
		GameObject.Find ("root_object").transform.GetChild (1).GetComponent<audio_manager>().goal_music_end();
		Transform manager = GameObject.Find ("root_object").transform.GetChild (0).transform.FindChild ("main_manager");
		manager.GetComponent<main_manager> ().view_main ();
		manager.GetComponent<layder_manager> ().moce_shake_ ();
		Application.LoadLevel ("null_scene");
	}
	/// <summary>
	/// Like comeback_stage but calls stage_na_cl and leaves the music and shake call out.
	/// </summary>
	public void comeback_stage_not_clear(){
		if (Everyplay.IsRecording ()) {
			Everyplay.StopRecording ();
		}
		game_global.Instance.event_ch ();
		Transform manager = GameObject.Find ("root_object").transform.GetChild (0).transform.FindChild ("main_manager");
		manager.GetComponent<main_manager> ().stage_na_cl ();
		manager.GetComponent<main_manager> ().view_main ();
		Application.LoadLevel ("null_scene");
	}

	/// <summary>
	/// Does the same switch as the Start loop, for sector 1 only.
	/// </summary>
	void back_ground_particle(){
		if (game_global.Instance.sel_sector == 1 && game_global.Instance.sp_event [0]) {
			particle_f.transform.GetChild(0).gameObject.SetActive(false);
			particle_f.transform.GetChild(1).gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Looks up a display scale by part and ship; ship#4 with "engine" gives 9.4, returned as (9.4,
	/// 9.4, 9.4).
	/// </summary>
	private Vector3 transscale(string ship_name, string part_name){
		int select_type = 0;
		int select_type1 = 0;
		if ("head" == part_name) {
			select_type = 1;
		} else if ("body" == part_name) {
			select_type = 2;
		} else if ("wing" == part_name) {
			select_type = 3;
		} else if ("engine" == part_name) {
			select_type = 4;
		}
		if ("ship#1" == ship_name) {
			select_type1 = 0;
		} else if("ship#2" == ship_name){
			select_type1 = 1;
		} else if("ship#3" == ship_name){
			select_type1 = 2;
		} else if("ship#4" == ship_name){
			select_type1 = 3;
		} else if("ship#5" == ship_name){
			select_type1 = 4;
		} 
		if (select_type == 1) {
			if (select_type1 == 0) {
				size = (float)7;
			} else if (select_type1 == 1) {
				size = (float)5.93;
			} else if (select_type1 == 2) {
				size = (float)7;
			} else if (select_type1 == 3) {
				size = (float)6.5;
			} else if (select_type1 == 4) {
				size = (float)4.9;
			}
		} else if (select_type == 2) {
			if (select_type1 == 0) {
				size = (float)4.9;
			} else if (select_type1 == 1) {
				size = (float)4.36;
			} else if (select_type1 == 2) {
				size = (float)5.5;
			} else if (select_type1 == 3) {
				size = (float)5.92;
			} else if (select_type1 == 4) {
				size = (float)5.52;
			}
		} else if (select_type == 3) {
			if (select_type1 == 0) {
				size = (float)5.52;
			} else if (select_type1 == 1) {
				size = (float)9;
			} else if (select_type1 == 2) {
				size = (float)7.12;
			} else if (select_type1 == 3) {
				size = (float)5.5;
			} else if (select_type1 == 4) {
				size = (float)5.64;
			}
		} else if (select_type == 4) {
			if (select_type1 == 0) {
				size = (float)5.64;
			} else if (select_type1 == 1) {
				size = (float)10;
			} else if (select_type1 == 2) {
				size = (float)11;
			} else if (select_type1 == 3) {
				size = (float)9.4;
			} else if (select_type1 == 4) {
				size = (float)8.6;
			}
		}
		return new Vector3 (size, size, size);
	}
	/// <summary>
	/// Every slot starts at (0, 2, 0); the assignments below set z, and for some checkpoints x or
	/// y, for each [sector, stage, slot].
	/// </summary>
	public void ch_point_create(){
		for (int i=0; i<13; i++) {
			for(int j = 0; j<3; j++){
				for(int h=0; h < const_num; h++){
					temp1[i,j,h] = 0;
					temp2[i,j,h] = 2;
					temp3[i,j,h] = 0;
				}
			}
		}
		// Unassigned slots keep z 0, which distance treats as a checkpoint at the start line.
		temp3 [0, 0, 0] = 215;
		temp3 [0, 0, 1] = 390;
		temp3 [0, 1, 0] = 121;
		temp3 [0, 1, 1] = 314;
		temp3 [0, 1, 2] = 494;

		temp3 [0, 2, 0] = 86;
		temp2 [0, 2, 0] = 3;
		temp3 [0, 2, 1] = 351;
		temp2 [0, 2, 1] = 3;
		
		temp3 [1, 0, 0] = 207;
		temp3 [1, 0, 1] = 597;

		temp3 [1, 1, 0] = 314;
		temp3 [1, 1, 1] = 579;
		
		temp3 [1, 2, 0] = 164;
		temp3 [1, 2, 1] = 269;
		temp3 [1, 2, 3] = 524;
		
		temp3 [2, 0, 0] = 376;

		temp3 [2, 1, 0] = 418;
		temp1 [2, 1, 0] = 2.5f;
		temp3 [2, 1, 1] = 570;

		temp3 [2, 2, 0] = 224;
		temp3 [2, 2, 1] = 561;
		
		temp3 [3, 0, 0] = 305;
		
		temp3 [3, 1, 0] = 430;
		
		temp3 [3, 2, 0] = 570;
		
		temp3 [4, 0, 0] = 192;
		temp3 [4, 0, 1] = 696;
		
		temp3 [4, 1, 0] = 191;
		temp3 [4, 1, 1] = 471;
		
		temp3 [4, 2, 0] = 189;
		temp1 [4, 2, 0] = 5f;
		temp3 [4, 2, 1] = 494;
		temp3 [4, 2, 2] = 651;
		temp1 [4, 2, 2] = -5f;
		
		temp3 [5, 0, 0] = 376;
		temp3 [5, 0, 1] = 809;
		temp2 [5, 0, 1] = 3;
		temp3 [5, 1, 0] = 240;
		
		temp3 [5, 2, 0] = 867;
		
		temp3 [6, 0, 0] = 345;
		temp3 [6, 0, 1] = 1115;
		
		temp3 [6, 1, 0] = 447;
		
		temp3 [6, 2, 0] = 207;
		temp1 [6, 2, 0] = -5f;
		temp2 [6, 2, 0] = 3;
		
		temp3 [7, 0, 0] = 397;
		
		temp3 [7, 1, 0] = 460;
		
		temp3 [8, 0, 0] = 770;
		temp3 [8, 0, 1] = 395;
		
		temp3 [8, 1, 0] = 358;
		temp1 [8, 1, 0] = -2.5f;
		temp3 [8, 1, 1] = 910;

		temp3 [8, 2, 0] = 365;
		
		temp3 [9, 0, 0] = 285;
		temp3 [9, 0, 1] = 605;
		
		temp3 [9, 1, 0] = 493;
		temp3 [9, 1, 1] = 785;

		temp3 [9, 2, 0] = 1093;
		temp1 [9, 2, 0] = 2.5f;
		temp2 [9, 2, 0] = 3;
		
		temp3 [10, 0, 0] = 675;
		temp1 [10, 0, 0] = -5;
		
		temp3 [10, 1, 0] = 494;
		temp3 [10, 1, 1] = 855;
		
		temp3 [11, 1, 0] = 825;
		temp2 [11, 1, 0] = 3;
		
		temp3 [12, 0, 0] = 365;
		temp3 [12, 1, 0] = 327;
	}

	/// <summary>
	/// Returns the slot with the smallest non-negative z gap to the player, i.e. the nearest
	/// checkpoint at or behind it; slots need not be sorted by z, and on equal gaps the later slot
	/// wins.
	/// </summary>
	private int distance(){
		float min_gap = 0;
		int reset_index = const_num-1;
		for (int i = 0; i < const_num; i++) {
			if(i == 0){
				// The starting gap comes from the last slot. For sector 1, stage 0 (z 207, 597,
				// then zeros) and a player at z 400, the start is 400, slot 0 lowers it to 193 and
				// wins; at z 100, slots 0 and 1 are ahead and the zero slots tie at 100, so slot 4
				// is returned.
				min_gap = this.ch_ter.transform.position.z - temp3[game_global.Instance.sel_sector, game_global.Instance.sel_stage, const_num-1];	
			}
			if(this.ch_ter.transform.position.z - temp3[game_global.Instance.sel_sector, game_global.Instance.sel_stage, i] >= 0){
				if(min_gap >= this.ch_ter.transform.position.z - temp3[game_global.Instance.sel_sector, game_global.Instance.sel_stage, i]){
					min_gap = this.ch_ter.transform.position.z - temp3[game_global.Instance.sel_sector, game_global.Instance.sel_stage, i];
					reset_index = i;
				}
				
			}
		}
		return reset_index;
	}
}
