/*
 * Runs the tutorial scene: it pages through intro panels, then pauses the game at trigger-named
 * events to show hints. Each hint resumes either on its button or when the player's Rigidbody
 * passes a speed test. Controls under ui_controll are disabled while a hint is up. Clearing the
 * tutorial reports progress and notifies main_manager, while a death reloads the scene. A ground
 * plane follows the player at a fixed height 20 below its start.
 */
using UnityEngine;

public class tutorial_manager : MonoBehaviour {
	
	public AudioClip[] back1;
	public GameObject timeslp;
	public GameObject jmpimage;
	public GameObject redimage;
	public GameObject greenimage;
	public GameObject time_img;
	public GameObject bigb;
	public GameObject limitb;
	public GameObject p4;
	public GameObject p3;
	public GameObject p2;
	public GameObject p1;
	public GameObject arrive;
	public GameObject end_button;
	public GameObject ch_ter; 
	public UIPanel stage_p; 
	UIButton[] ui_bu;
	UIButtonMessage[] ui_bu_m;
	BoxCollider[] cols;
	public GameObject boomparticle; 
	public GameObject plane;
	public GameObject ui_controll;
	Rigidbody p_rigid;
	int pa_p=2;
	bool temp_t1;
	bool temp_t2;
	bool temp_t3;

	/// <summary>
	/// Receives names from tutorial_triger objects, pauses with timeScale 0 and calls OU on
	/// joystic. Events 1 and 2 reuse p4 with a new sprite and arm a speed check, while 3 to 8
	/// disable controls and wait for a touch handler.
	/// </summary>
	void event_tr(string event_name){
		if(event_name=="1"){//傾き
			p4.SetActive(true);
			p4.GetComponent<UnityEngine.UI.Image>().sprite=Resources.Load<Sprite>("speed_down_tutorial");
			Time.timeScale=0;
			temp_t2=true;
			GetComponent<joystic>().OU();
		}
		else if(event_name=="2"){
			p4.SetActive(true);
			p4.GetComponent<UnityEngine.UI.Image>().sprite=Resources.Load<Sprite>("move_side_tutorial");
			Time.timeScale=0;
			temp_t3=true;
			GetComponent<joystic>().OU();
		}
		else if(event_name=="3"){
			bu_off();
			Time.timeScale=0;
			jmpimage.SetActive(true);
			GetComponent<joystic>().OU();
		}
		else if(event_name=="4"){
			bu_off();
			Time.timeScale=0;
			redimage.SetActive(true);
			GetComponent<joystic>().OU();
		}
		else if(event_name=="5"){
			bu_off();
			Time.timeScale=0;
			greenimage.SetActive(true);
			GetComponent<joystic>().OU();
		}
		else if(event_name=="6"){
			bu_off();
			timeslp.SetActive (true);
			time_img.SetActive(true);
			Time.timeScale=0;
			GetComponent<joystic>().OU();
		}
		else if(event_name=="7"){
			bu_off();
			bigb.SetActive (true);
			Time.timeScale=0;
			GetComponent<joystic>().OU();
		}
		else if(event_name=="8"){
			bu_off();
			limitb.SetActive (true);
			Time.timeScale=0;
			GetComponent<joystic>().OU();
		}
	}
	/// <summary>
	/// Polled from Update, which still runs while timeScale is 0, so the checks keep going during
	/// the pause. Only one flag is tested per frame, in the order t1, t2, t3. Each test releases
	/// the pause and hides p4 once it passes; for example, t2 needs forward z speed below 5.
	/// </summary>
	void is_trig(){
		if(temp_t1){
			if(p_rigid.velocity.z>20){
				temp_t1=false;
				Time.timeScale=1;
				p4.SetActive(false);
			}
		}else if(temp_t2){
			if(p_rigid.velocity.z<5){
				temp_t2=false;
				Time.timeScale=1;
				p4.SetActive(false);
			}
		}else if(temp_t3){
			if(Mathf.Abs(p_rigid.velocity.x)>5){
				temp_t3=false;
				Time.timeScale=1;
				p4.SetActive(false);
			}
		}
	}
	
	void Start () {
		// Child 1 of root_object is used as the music source; clip 0 plays during the tutorial and
		// clip 1 plays on return.
		GameObject.Find("root_object").transform.GetChild(1).GetComponent<AudioSource>().clip=back1[0];
		GameObject.Find("root_object").transform.GetChild(1).GetComponent<AudioSource>().Play();
		// The plane starts 20 units below the character; Update then tracks only its x and z.
		plane.transform.position =new Vector3(ch_ter.transform.position.x,ch_ter.transform.position.y-20,ch_ter.transform.position.z);
		p_rigid = ch_ter.GetComponent<Rigidbody> ();
		// The control components are cached once here, and bu_off and the bu_on variants toggle
		// exactly these arrays.
		ui_bu = ui_controll.GetComponentsInChildren<UIButton> ();
		ui_bu_m = ui_controll.GetComponentsInChildren<UIButtonMessage> ();
		cols = ui_controll.GetComponentsInChildren<BoxCollider> ();
		bu_off ();
	}
	
	// Update is called once per frame
	void Update () {
		plane.transform.position =new Vector3(ch_ter.transform.position.x,plane.transform.position.y,ch_ter.transform.position.z);
		is_trig ();
	}

	public void next_b1(){
		p1.SetActive (false);
		p2.SetActive (true);
	}
	/// <summary>
	/// pa_p selects tutorial_page_N sprites from 2 to 7; stepping below 2 returns to p1 and
	/// stepping above 7 moves on to p3.
	/// </summary>
	public void back_b1(){
		if(pa_p>2){
			pa_p--;
			string img="tutorial_page_"+pa_p.ToString();
			p2.GetComponent<UnityEngine.UI.Image>().sprite=Resources.Load<Sprite>(img);
		}else{
			p2.SetActive (false);
			p1.SetActive (true);
		}
	}
	public void next_b2(){
		if(pa_p<7){
			pa_p++;
			string img="tutorial_page_"+pa_p.ToString();
			p2.GetComponent<UnityEngine.UI.Image>().sprite=Resources.Load<Sprite>(img);
		}else{
			p2.SetActive (false);
			p3.SetActive (true);
		}
	}
	public void back_b2(){
		p3.SetActive (false);
		p2.SetActive (true);
	}
	/// <summary>
	/// Resets timeScale to 1 because a hint pause may still be active, then shows the arrival panel
	/// and the end button.
	/// </summary>
	public void is_clear(){
		if (game_global.Instance.is_vibrate) {
			Handheld.Vibrate();
		}
		GetComponent <state_controll>().enabled=false;
		Time.timeScale=1;
		ch_ter.SetActive (false);
		stage_p.GetComponent<TweenAlpha>().enabled=true;
		Time.timeScale=1;
		arrive.SetActive (true);
		end_button.SetActive (true);
		Social.ReportProgress ("ACHIEVEMENT_ID_TUTORIAL",100,a=>{});
		// Child 0 of root_object holds main_manager, which is notified through clear_tutorial.
		GameObject.Find("root_object").transform.GetChild(0).transform.FindChild("main_manager").GetComponent<main_manager>().clear_tutorial();
	}
	void dead(){
		if (game_global.Instance.is_vibrate)
			Handheld.Vibrate();
		boomparticle.transform.position = ch_ter.transform.position;
		// The burst is placed 1 unit up and 1 unit back from the character before the scene
		// reloads.
		boomparticle.transform.position=new Vector3(boomparticle.transform.position.x,boomparticle.transform.position.y+1,boomparticle.transform.position.z-1);
		boomparticle.SetActive (true);
		GetComponent <state_controll>().enabled=false;
		Time.timeScale=1;
		ch_ter.SetActive (false);
		// A death restarts the tutorial by reloading its scene rather than respawning the player.
		Application.LoadLevel("tutorial");
	}
	public void stage_close(){
		stage_p.gameObject.SetActive (false);
	}
	public void comeback_stage(){
		// Sets s_time back to 1, switches the music to clip 1 and shows the main view before
		// loading null_scene.
		game_global.Instance.s_time = 1;
		GameObject.Find("root_object").transform.GetChild(1).GetComponent<audio_manager>().goal_music_end ();
		GameObject.Find("root_object").transform.GetChild(1).GetComponent<AudioSource>().clip=back1[1];
		GameObject.Find("root_object").transform.GetChild(1).GetComponent<AudioSource>().Play();
		GameObject.Find("root_object").transform.GetChild(0).transform.FindChild("main_manager").GetComponent<main_manager>().view_main ();
		GameObject.Find("root_object").transform.GetChild(0).transform.FindChild("main_manager").GetComponent<main_manager>().setcot_p ();
		Application.LoadLevel("null_scene");
	}
	public void bu_off(){
		for(int i=0;i<ui_bu.Length;i++){
			ui_bu[i].enabled=false;
		}
		for(int i=0;i<ui_bu_m.Length;i++){
			ui_bu_m[i].enabled=false;
		}
		for(int i=0;i<cols.Length;i++){
				cols[i].enabled=false;
			}
	}
	/// <summary>
	/// Ends the intro pages: it re-enables controls, shows p4 and pauses with t1 armed, so play
	/// resumes once forward z speed exceeds 20.
	/// </summary>
	public void bu_on(){
		for(int i=0;i<ui_bu.Length;i++){
			ui_bu[i].enabled=true;
		}
		for(int i=0;i<ui_bu_m.Length;i++){
			ui_bu_m[i].enabled=true;
		}
		for(int i=0;i<cols.Length;i++){
				cols[i].enabled=true;
		}
		p1.SetActive(false);
		p2.SetActive(false);
		p3.SetActive(false);
		p4.SetActive(true);
		Time.timeScale=0;
		temp_t1=true;
	}
	/// <summary>
	/// Re-enables controls but keeps the pause; each touch handler calls this, hides its image and
	/// then sets timeScale to 1.
	/// </summary>
	public void bu_on2(){
		for(int i=0;i<ui_bu.Length;i++){
			ui_bu[i].enabled=true;
		}
		for(int i=0;i<ui_bu_m.Length;i++){
			ui_bu_m[i].enabled=true;
		}
		for(int i=0;i<cols.Length;i++){
				cols[i].enabled=true;
		}
		Time.timeScale=0;
	}
	public void j_touch(){
		bu_on2 ();
		jmpimage.SetActive(false);
		Time.timeScale=1;
	}
	public void r_touch(){
		bu_on2 ();
		redimage.SetActive(false);
		Time.timeScale=1;
	}
	public void g_touch(){
		bu_on2 ();
		greenimage.SetActive(false);
		Time.timeScale=1;
	}
	public void t_touch(){
		bu_on2 ();
		time_img.SetActive(false);
		Time.timeScale=1;
	}
	public void big_touch(){
		bu_on2 ();
		bigb.SetActive(false);
		Time.timeScale=1;
	}
	public void limit_touch(){
		bu_on2 ();
		limitb.SetActive(false);
		Time.timeScale=1;
	}
	public void end_tweein(){
		stage_p.gameObject.SetActive(false);
	}
}
