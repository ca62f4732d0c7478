/*
 * Drives the main menu scene. Awake prepares ads, encrypted preferences and the shared tables in
 * game_global, and Start restores the ship, audio and sign-in state. Pressing start counts the
 * title bar down in star_value, and frame_c then chains two LeanTween camera moves through
 * tesetingcamera, movef2 and movef3, ending on the stage menu. Panels open from the menu through
 * menu_click, menu_bc and menu_bcancle, and bool flags record which overlay is open so quit_ch can
 * close the innermost one on the Android back key. After a stage, clear_save runs event_manager
 * and the leaderboard reports before saving, and view_AD unlocks a sector after a finished
 * rewarded video.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using UnityEngine.Advertisements;

/// <summary>
/// Main menu controller. It runs the title-to-menu camera transition, the menu and build panels,
/// the settings, credits and quit dialogs, post-stage saving and leaderboard reports, and rewarded
/// ads. Most state lives in game_global.Instance; the bool fields here track which overlay is open so
/// Escape can close the right one.
/// </summary>
public class main_manager : MonoBehaviour
{
    /// <summary>
    /// Runs before Start. s_time is set to 1 here, while reset_go sets it to 0 and
    /// tutorial_mode_yes sets it to 100.
    /// </summary>
    void Awake()
    {
        game_global.Instance.s_time=1; //광고 게임 종료 판단 0이면 00 1이면 광고
        Advertisement.Initialize("UNITY_ADS_GAME_ID", false);
        // The key array is assigned before any of the load calls below run.
        EncryptedPlayerPrefs.keys = new string[]{"ENCRYPTION_KEY_1","ENCRYPTION_KEY_2","ENCRYPTION_KEY_3","ENCRYPTION_KEY_4","ENCRYPTION_KEY_5"};
        // The three create calls run before the two load calls; keep that order when adding
        // tables.
        game_global.Instance.pl_table_create();
        game_global.Instance.create_event_table();
        game_global.Instance.setting_game_informaion_load();
        game_global.Instance.hash_table_create();
        game_global.Instance.hash_table_load();
    }
    /// <summary>
    /// First-run setup: it resets the selected ship parts to the first variation and marks the
    /// tutorial as pending. Audio defaults are written only when pt_time is 0, so a player's
    /// settings survive later calls.
    /// </summary>
    void goto_beginning()
    {
        // These are the asset paths of the first variation of each part, and the sel_ indexes are
        // reset to 0 to match them.
        game_global.Instance.cl_body = "variation/s#1_body";
        game_global.Instance.cl_head = "variation/s#1_head";
        game_global.Instance.cl_lwing = "variation/s#1_Lwing";
        game_global.Instance.cl_rwing = "variation/s#1_Rwing";
        game_global.Instance.cl_engine = "variation/s#1_engine";

        game_global.Instance.sel_body = 0;
        game_global.Instance.sel_head = 0;
        game_global.Instance.sel_wing = 0;
        game_global.Instance.sel_engine = 0;

        begin_temp = true;

        game_global.Instance.time_gate++;

        if (game_global.Instance.pt_time == 0)
        {
            game_global.Instance.is_useJoystic = false;
            game_global.Instance.se_val = 0.5f;
            game_global.Instance.is_music = true;

            game_global.Instance.is_sound = true;
            game_global.Instance.is_vibrate = true;
            game_global.Instance.is_stage_camera_hero = true;	
        }
        // pt_time counts calls here, and the save right after persists it together with the
        // defaults.
        game_global.Instance.pt_time += 1;
        game_global.Instance.setting_game_informaion_save();
    }
	void Start ()
    {
        // The recording flag starts off on every menu load; rec_on_click toggles it.
        game_global.Instance.sp_flag = false;
        // Cached from sp_event[17]. movef3 uses it to schedule the first move_dlp pass, and
        // event_manager sets it if the event turns on later.
        always_key = game_global.Instance.sp_event[17];
        
        // Removing the UIAnchor components under b_p_del keeps those widgets where they are
        // instead of letting NGUI re-anchor them.
        UIAnchor[] anchors = b_p_del.GetComponentsInChildren<UIAnchor>();
        for (int i = 0; i < anchors.Length; i++)
        {
            Destroy(anchors[i]);
        }

        // This is the resting x of the slide-in menu; menu_click tweens relative to this value.
        menu_rest_x = menu_window.transform.localPosition.x;
        bulid_p.gameObject.SetActive(false);
        // Snapshot of the star field's live particles. bulid_c and bulid_back edit this array and
        // write it back with SetParticles.
        particles = new ParticleSystem.Particle[star.particleCount];
        star.GetParticles(particles);

        //지피직 로그인 메니져
        if (!Singleton<GPGSMng>.Instance.Authenticated)
        {
            Singleton<GPGSMng>.Instance.InitializeGPGS();
            Singleton<GPGSMng>.Instance.LoginGPGS();
        }

        // An uncleared first stage of sector 0 is treated as a fresh start, so part choices are
        // reset and movef3 will show the tutorial prompt.
        if (!game_global.Instance.p_stage_info[0, 0, 0].is_clear)
        {
            begin_temp = true;
            goto_beginning();
        }

        game_global.Instance.event_ch();
        GetComponent<button_manager>().rest();
        item_plane.GetComponent<buliding_scroll>().restart_sc();

        ship_obj.GetComponent<int_setting_ship>().int_itemsetting();
        ship_obj.GetComponent<int_setting_ship>().re_paint();

        //audio on off
        if (game_global.Instance.is_music == true)
        {
            audiomanager.GetComponent<audio_manager>().on_audio();
        }
        else
        {
            audiomanager.GetComponent<audio_manager>().off_audio();
        }

        //더미 업적
        if (game_global.Instance.sp_event[14] == true)
        {
            p_1.gameObject.SetActive(false);
            main_b_p.gameObject.SetActive(false);
            achvment_a.SetActive(true);
        }
        // Starts the retry loop for ads and sign-in.
        internetconect();  
	}
    public void internetconect()
    {
        // Rechecks ad initialization and sign-in through GPGSMng, then reschedules itself with
        // Invoke every 3.5 seconds. A player who comes online later is therefore signed in without
        // the scene restarting.
        if(!Advertisement.isInitialized)
        {
            Advertisement.Initialize("UNITY_ADS_GAME_ID", false);
        }

        if (!Singleton<GPGSMng>.Instance.Authenticated)
        {
            Singleton<GPGSMng>.Instance.InitializeGPGS();
            Singleton<GPGSMng>.Instance.LoginGPGS();
        }
        Invoke("internetconect", 3.5f);
    }
    /// <summary>
    /// Polls the back key, then advances the title transition, once per frame.
    /// </summary>
    void Update()
    {
        quit_ch();
        frame_c();
    }
    void quit_ch()
    {
        // On Android the back button arrives as KeyCode.Escape.
        if ( Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            // When no menu, settings, credits or stage popup is open, the back key toggles the
            // quit dialog.
            if (key_c == false && setting_s == false && credt_s == false && key_laysou == false)
            {
                if (quite_ts == true)
                {
                    q_cancle();
                }
                else if (quite_ts == false)
                {
                    q_key();
                }
            }
            // A stage popup is cancelled here, and the checks below still run in the same frame.
            if (key_laysou == true)
            {
                GetComponent<layder_manager>().stage_click_cancle();
            }
            // re_re stays true until movef3 finishes the title transition, so settings or credits
            // opened from the title close here.
            if (setting_s == true && re_re == true)
            {
                setting_off();
            }
            else if (credt_s == true && re_re == true)
            {
                credit_off();
            }
            else if (key_c == true)
            {
                // Once the menu is open, the back key closes the first open panel in this order.
                // If no panel is open, it closes the menu itself.
                if (setting_s == true)
                {
                    setting_off();
                }
                else if (credt_s == true)
                {
                    credit_off();
                }
                else if (setting_2==true)
                {
                    setting2_off();
                }
                else if (bulid_s == true)
                {
                    bulid_back();
                }
                else if (state_p_s == true)
                {
                    state_b_cancle();
                }
                else if (rec_s == true)
                {
                    rec_click();
                }
                else
                {
                    menu_click();
                }
            }
        }
    }
    public void app_end()
    {
        Application.Quit();
    }

    //project
    public float particle_alpha = 0.7f;

    public float speed_m_c = 1f;
    public GameObject quston_man;

    public GameObject rec_cancle;

    public GameObject dlp_sp;

    /// <summary>
    /// setcot_p sets this to "end". setcot_p_c shows the settle panel only while it still holds
    /// that value, then sets it to null.
    /// </summary>
    string star_s = "end";
    public GameObject new_label;
    public GameObject engine_part;
    public GameObject achvment_a;
	public GameObject rec_on;
	public bool rec_on_t = false;
	public GameObject rec_child;
    public GameObject rec_button;
    public GameObject audiomanager;
	public GameObject	b_p_del;
    public GameObject game_quit; //게임 종료 창
    bool quite_ts = false; // 게임 종료 판별

    /// <summary>
    /// True until movef3 runs at the end of the title transition. quit_ch uses it to tell
    /// title-level dialogs from menu-level ones.
    /// </summary>
    bool re_re = true;

    public UIScrollBar jstic_sen;
    /// <summary>
    /// movef3 schedules move_dlp only when this is true; event_manager sets it when it starts the
    /// loop itself.
    /// </summary>
    bool always_key;
    public GameObject new_item_manager;
    public GameObject state_p;
    public GameObject main_setting_button;
    public UIProgressBar title_val;
    public GameObject menu_b;
    public GameObject menu_cancle;
    public GameObject menu_me;
    public GameObject menu_window;
    /// <summary>
    /// Resting x of menu_window, read once in Start.
    /// </summary>
    float menu_rest_x;
    /// <summary>
    /// menu_click refills this with the child colliders of menu_window each time it opens the menu.
    /// menu_bc and menu_bcancle index it, so the menu must have been opened at least once before
    /// they run. The build, state, recording, settings and credits panels keep indexes 0, 1, 4, 5
    /// and 6.
    /// </summary>
    BoxCollider[] menu_colider;
    public GameObject menu_cancle_b;

    public GameObject root_object;
    public GameObject sub_root_object;

    public GameObject ship_obj;

    public GameObject tutorial_obj;

    public UIButton p1_bt;

    public UICamera ui_c;
    public Camera main_c;
    public UICamera ui_3d_c;
    public GameObject p_sec;
    public GameObject p_blu;
    public GameObject p_swip;
    public GameObject p_settle;

    public UIButton sec_1_jaea;

    public GameObject top_a_3d;
    public GameObject item_plane;
    public UIPanel p_1;
    public UIPanel stage_select_p;
    public UIPanel bulid_p;
    public UIPanel black_p;
    public UIPanel main_b_p;
    public UIPanel scrl_parent_p;

    public GameObject reset_but;
    public GameObject reset_but2;
    public UIAnchor a1;
    public UIAnchor a2;
    public UIAnchor a3;
    public UIScrollView stage_scroll;
    public UIButton[] scr_b;
    public UIButton build_but;
    public GameObject setting_p;
    public GameObject setting_p2;
    public GameObject credit_p;

    ParticleSystem.Particle[] particles;
    public ParticleSystem star;
    
    public GameObject reset_close;
    public GameObject reset_close2;

    public GameObject loadinganimation;
    public GameObject copy_light;
   
    /// <summary>
    /// LeanTween ids and descriptors of the two camera tweens. While a descriptor is non-null,
    /// frame_c attaches the next step to it.
    /// </summary>
    int star_anim;
    int main_animmove;
    LTDescr star_del;
    LTDescr main_del;

    /// <summary>
    /// Set when the first stage is not cleared; movef3 then shows the tutorial prompt.
    /// </summary>
    public bool begin_temp = false;

    public UIButton start_b;

    /// <summary>
    /// Scratch array reused by the dialogs that toggle a group of colliders.
    /// </summary>
    BoxCollider[] widgets_off;

    /// <summary>
    /// Open-overlay flags read by quit_ch. setting_s is settings opened from the title, setting_2
    /// is settings from the menu, credt_s is credits, bulid_s is the build panel, state_p_s is the
    /// state panel, rec_s is the recording panel, key_c is the slide-in menu and key_laysou is a
    /// stage popup.
    /// </summary>
    bool setting_s = false;
    bool setting_2 = false;
    bool credt_s = false;

    bool credt_s_2 = false;

    bool bulid_s = false;

    /// <summary>
    /// While this is true, frame_c calls star_value every frame.
    /// </summary>
    bool star_on = false;

    bool state_p_s = false;

    /// <summary>
    /// Set by movef3. credit_off restores the menu colliders only once this is true.
    /// </summary>
    bool b_b_animation = false;

    bool key_c = false;

    bool key_laysou = false;

    bool rec_s = false;

    /// <summary>
    /// Called every frame while star_on is set. It lowers title_val by Time.deltaTime until the
    /// value is no more than 0.021, then starts the camera move. At 60 fps, starting from 0.5 takes
    /// about 29 frames, roughly half a second.
    /// </summary>
    public void star_value()
    {
        star_on = true;
        main_b_p.gameObject.SetActive(false);
        start_b.isEnabled = false;
        if (title_val.value >0.021f )
        {
            title_val.value -= Time.deltaTime;
        }
        else
        {
            star_on = false;
            tesetingcamera();
        }
    }
    /// <summary>
    /// First camera step. It pushes the 3D UI camera to z -1000 over 0.2 s with motion blur on, and
    /// stores the descriptor in star_del so frame_c can attach movef2 as its completion callback.
    /// </summary>
    public void tesetingcamera()
    {
        main_b_p.gameObject.SetActive(false);
        start_b.isEnabled = false;
        star_anim = LeanTween.moveLocalZ(ui_3d_c.gameObject, -1000f, 0.2f).setEase(LeanTweenType.linear).id;
        ui_c.GetComponent<MotionBlur>().enabled = true;
        star_del = LeanTween.descr(star_anim);
    }
    /// <summary>
    /// Second step, run when the first tween ends. It swaps to the a2/a3 anchors, moves settings
    /// panel 2 under a2, hides the title panel, and moves the UI camera to z -700 and the 3D UI
    /// camera to z -182 over 0.5 s. Clearing star_del stops frame_c from re-attaching movef2.
    /// </summary>
    void movef2()
    {
        top_a_3d.SetActive(true);
        a1.gameObject.SetActive(false);
        a2.gameObject.SetActive(true);
        a3.gameObject.SetActive(true);
        setting_p2.transform.parent = a2.transform;
        p_1.gameObject.SetActive(false);

        main_animmove = LeanTween.moveLocalZ(ui_c.gameObject, -700f, 0.5f).setEase(LeanTweenType.linear).id;
        LeanTween.moveLocalZ(ui_3d_c.gameObject, -182f, 0.5f).setEase(LeanTweenType.linear);
        main_del = LeanTween.descr(main_animmove);
        star_del = null;
    }
    /// <summary>
    /// Last step. It starts the stage music, turns motion blur off, makes the UI camera
    /// orthographic and shows the menu button. Clearing main_del ends the chain.
    /// </summary>
    void movef3()
    {
        audiomanager.GetComponent<audio_manager>().stage1_play();
        main_del = null;
        key_c = false;
        re_re = false;
        b_b_animation = true;
        menu_b.SetActive(true);
        ui_c.GetComponent<MotionBlur>().enabled = false;
        ui_c.GetComponent<Camera>().orthographic = true;

        // A first-time player gets the tutorial prompt, scaled in after 0.2 s. The stage scroll
        // and build buttons stay disabled until the player answers.
        if (begin_temp == true)
        {
            tutorial_obj.SetActive(true);
            LeanTween.scale(tutorial_obj, new Vector3(1, 1, 1), 0.2f).setFrom(new Vector3(0, 0, 0)).setDelay(0.2f);

            stage_scroll.enabled = false;
            build_but.enabled = false;
            p1_bt.enabled = false;
        }
        if (always_key == true)
        {
            // The first drifting sprite pass comes after 60 to 299 seconds, because Unity's int
            // Random.Range excludes the maximum.
            Invoke("move_dlp", Random.Range(60, 300));
        }
    }
	// Update is called once per frame
	void frame_c ()
    {
        // Advances the title countdown, then keeps the completion callback of each pending camera
        // tween pointed at the next step. setOnComplete is set again on every frame while a
        // descriptor is non-null.
        if (star_on == true)
        {
            star_value();
        }
        if (star_del != null)
        {
            star_del.setOnComplete(movef2).setEase(LeanTweenType.linear);
        }
        if (main_del != null)
        {
            main_del.setOnComplete(movef3).setEase(LeanTweenType.linear);
        }
	}
    /// <summary>
    /// Keeps root_object alive across the scene change and hides the menu root before the loading
    /// scene is loaded.
    /// </summary>
    public void select_stage_boutton()
    {
        DontDestroyOnLoad(root_object);
        sub_root_object.SetActive(false);
        Application.LoadLevel("loading");
    }
    /// <summary>
    /// Opens the build panel. Only menu entry 0 stays clickable, and the ship moves under a2 and is
    /// tweened to a close-up. The stars are dimmed, a dark overlay fades to 0.85 and the panel
    /// slides down from y 1300. bulid_back reverses each of these steps.
    /// </summary>
    public void bulid_c()
    {
        build_but.GetComponent<TweenScale>().enabled = false;
        build_but.gameObject.transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
        menu_bc(0);
        menu_me.GetComponent<BoxCollider>().enabled = false;
        menu_cancle.GetComponent<BoxCollider>().enabled = false;

        bulid_s = true;

        p_blu.SetActive( false );

        ship_obj.GetComponent<ship_animator_c>().buliding_run();
        LeanTween.moveLocal(ship_obj, new Vector3(0, 0, -140), 0.2f);
        LeanTween.scale(ship_obj, new Vector3(80, 80, 80), 0.2f);
        LeanTween.rotateX(ship_obj, -90, 0.2f);

        // Layer 5 is Unity's built-in UI layer. Layer and parent change together so the close-up
        // ship renders with the UI; bulid_back restores layer 9 and scrl_parent_p.
        ship_obj.layer = 5;

        for (int i = 0; i < ship_obj.transform.childCount; i++)
        {
            ship_obj.transform.GetChild(i).gameObject.layer = 5; 
        }

        ship_obj.transform.parent = a2.transform;
        bulid_p.gameObject.SetActive(true);

        // The alpha is lowered on the emitter's start color for new particles and on the cached
        // snapshot for existing ones, then written back. For example, a star at alpha 1 drops to
        // 0.3 here and returns to 1 in bulid_back.
        star.startColor -= new Color(0, 0, 0, particle_alpha);
        for (int i = 0; i < particles.Length; i++)
        {
            particles[i].color -= new Color(0, 0, 0, particle_alpha);
        }
        star.SetParticles(particles, star.particleCount);

        stage_scroll.enabled = false;
        build_but.isEnabled = false;

        black_p.GetComponent<TweenAlpha>().from = 0;
        black_p.GetComponent<TweenAlpha>().to = 0.85f;
        black_p.GetComponent<TweenAlpha>().duration = 0.5f;
        black_p.GetComponent<TweenAlpha>().ResetToBeginning();
        black_p.GetComponent<TweenAlpha>().PlayForward();

        bulid_p.GetComponent<TweenPosition>().from = new Vector3(0, 1300, 0);
        bulid_p.GetComponent<TweenPosition>().to = new Vector3(0, 0, 0);
        bulid_p.GetComponent<TweenPosition>().ResetToBeginning();
        bulid_p.GetComponent<TweenPosition>().PlayForward();

        // With sp_event[13] set, the engine effect for the selected engine index is shown, and its
        // particles take their color from particle_return. bulid_back hides every engine child
        // again.
        if (game_global.Instance.sp_event[13] == true)
        {
            engine_part.transform.GetChild(game_global.Instance.sel_engine).gameObject.SetActive(true);
            ParticleSystem[] particleSystems = engine_part.transform.GetChild(game_global.Instance.sel_engine).GetComponentsInChildren<ParticleSystem>();
            for (int i = 0; i < particleSystems.Length; i++)
            {
                particleSystems[i].startColor = game_global.Instance.particle_return();
            }
        }
    }
    /// <summary>
    /// Closes the build panel and saves the settings, so part choices made in the panel persist.
    /// </summary>
    void bulid_back()
    {
        new_label.SetActive( false );
        for (int i = 0; i < engine_part.transform.childCount; i++)
        {
            engine_part.transform.GetChild(i).gameObject.SetActive(false);
        }

        menu_me.GetComponent<BoxCollider>().enabled = true;
        menu_cancle.GetComponent<BoxCollider>().enabled = true;
        menu_bcancle();
        bulid_s = false;

        game_global.Instance.setting_game_informaion_save();

        ship_obj.layer = 9;

        for (int i = 0; i < ship_obj.transform.childCount; i++)
        {
            ship_obj.transform.GetChild(i).gameObject.layer = 9;
        }

        ship_obj.transform.parent = scrl_parent_p.transform;
        // The ship scales from 60 back to the menu scale of 20 and returns to its fixed menu pose.
        LeanTween.scale(ship_obj, new Vector3(20, 20, 20), 0.05f).setFrom(new Vector3(60, 60, 60));
        ship_obj.transform.localPosition = new Vector3(0, -131, -140);
        ship_obj.transform.rotation = new Quaternion( 0,0,0,0);
        ship_obj.GetComponent<ship_animator_c>().idle_run();

        star.startColor += new Color(0, 0, 0, particle_alpha);
        for (int i = 0; i < particles.Length; i++)
        {
            particles[i].color += new Color(0, 0, 0, particle_alpha);
        }
        star.SetParticles(particles, star.particleCount);

        black_p.GetComponent<TweenAlpha>().from = 0.85f;
        black_p.GetComponent<TweenAlpha>().to = 0;
        black_p.GetComponent<TweenAlpha>().duration = 0.5f;
        black_p.GetComponent<TweenAlpha>().ResetToBeginning();
        black_p.GetComponent<TweenAlpha>().PlayForward();

        stage_scroll.enabled = true;
        build_but.isEnabled = true;

        bulid_p.GetComponent<TweenPosition>().from = new Vector3(0, 0, 0);
        bulid_p.GetComponent<TweenPosition>().to = new Vector3(0, 1300, 0);
        bulid_p.GetComponent<TweenPosition>().ResetToBeginning();
        bulid_p.GetComponent<TweenPosition>().PlayForward();
    }
    /// <summary>
    /// Opens settings from the title. The settings button collider stays disabled until
    /// setting_off.
    /// </summary>
    public void setting_on()
    {
        main_setting_button.GetComponent<BoxCollider>().enabled = false;
        setting_s = true;
        LeanTween.scale(setting_p, new Vector3(0.75f, 0.75f, 0), 0.2f).setFrom(new Vector3(0, 0, 0));
    }
    /// <summary>
    /// Settings opened from the title (setting_s) and from the menu (setting_2) share one panel.
    /// The slider value is copied into se_val on either close.
    /// </summary>
    public void setting_off()
    {
        if (setting_s == true)
        {
            main_setting_button.GetComponent<BoxCollider>().enabled = true;
            setting_s = false;
        }
        else if (setting_2 == true)
        {
            menu_bcancle();
            setting_2 = false;
        }
        game_global.Instance.se_val = jstic_sen.value;

        LeanTween.scale(setting_p, new Vector3(0, 0, 0), 0.2f).setFrom(new Vector3(0.75f, 0.75f, 0));
    }
    /// <summary>
    /// Opens settings from the menu, keeping menu entry 5 clickable while the panel is open.
    /// </summary>
    public void setting2_on()
    {
        setting_2 = true;
        menu_bc(5);
        LeanTween.scale(setting_p, new Vector3(0.75f, 0.75f, 0), 0.2f).setFrom(new Vector3(0, 0, 0));
    }
    /// <summary>
    /// Menu-side close, which quit_ch uses when key_c is set. Like setting_off, it stores the
    /// slider value.
    /// </summary>
    public void setting2_off()
    {
        menu_bcancle();
        setting_2 = false;
        game_global.Instance.se_val = jstic_sen.value;
        
        LeanTween.scale(setting_p, new Vector3(0, 0, 0), 0.2f).setFrom(new Vector3(0.75f, 0.75f, 0));
    }

    /// <summary>
    /// Opens credits from the title. credit_on2 opens the same panel from the menu, keeps entry 6
    /// clickable and moves the panel to y 128.
    /// </summary>
    public void credit_on()
    {
        credt_s = true;
        LeanTween.scale(credit_p, new Vector3(0.75f, 0.75f, 0.75f), 0.2f).setFrom(new Vector3(0, 0, 0));
        main_setting_button.GetComponent<BoxCollider>().enabled = false;
    }
    public void credit_on2()
    {
        menu_bc(6);
        credt_s = true;
        credit_p.transform.localPosition = new Vector3(0, 128, 0);
        LeanTween.scale(credit_p, new Vector3(0.75f, 0.75f, 0.75f), 0.2f).setFrom(new Vector3(0, 0, 0));
    }
    /// <summary>
    /// After the title transition (b_b_animation set), this also restores the menu colliders, since
    /// credits may then have been opened from the menu.
    /// </summary>
    public void credit_off()
    {
        if (credt_s == true)
        {
            main_setting_button.GetComponent<BoxCollider>().enabled = true; ;
            credt_s = false;
            
            if (b_b_animation == true)
            {
                menu_bcancle();
            }
            
        }
        else if (credt_s_2 == true)
        {
            menu_bcancle();
            credt_s = false;
        }
        LeanTween.scale(credit_p, new Vector3(0, 0, 0), 0.2f).setFrom(new Vector3(0.75f, 0.75f, 0.75f));
    }
    /// <summary>
    /// Works like credit_off, except that it does not restore the menu colliders when credt_s is
    /// set.
    /// </summary>
    public void credit_off22()
    {
        if (credt_s == true)
        {
            main_setting_button.GetComponent<BoxCollider>().enabled = true; ;
            credt_s = false;
        }
        else if (credt_s_2 == true)
        {
            menu_bcancle();
            credt_s = false;
        }
        LeanTween.scale(credit_p, new Vector3(0, 0, 0), 0.2f).setFrom(new Vector3(0.75f, 0.75f, 0.75f));
    }
    /// <summary>
    /// Opens the quit dialog. Every collider under sub_root_object is disabled first, then the
    /// dialog's own colliders are enabled, so the second loop wins for any collider that is in both
    /// sets.
    /// </summary>
    public void q_key()
    {
        quite_ts = true;
        LeanTween.scale(game_quit, new Vector3(1, 1, 1), 0.2f).setFrom(new Vector3(0, 0, 0));
        widgets_off =  sub_root_object.GetComponentsInChildren<BoxCollider>();
        for (int i = 0; i < widgets_off.Length; i++)
        {
            widgets_off[i].enabled = false;
        }
        widgets_off = game_quit.GetComponentsInChildren<BoxCollider>();
        for (int i = 0; i < widgets_off.Length; i++)
        {
            widgets_off[i].enabled = true;
        }
    }
    /// <summary>
    /// Closing the dialog enables every collider under sub_root_object.
    /// </summary>
    public void q_cancle()
    {
        quite_ts = false;
        widgets_off = sub_root_object.GetComponentsInChildren<BoxCollider>();
        for (int i = 0; i < widgets_off.Length; i++)
        {
            widgets_off[i].enabled = true;
        }
        LeanTween.scale(game_quit, new Vector3(0, 0, 0), 0.2f).setFrom(new Vector3(1, 1, 1));
    }
    /// <summary>
    /// The state panel keeps menu entry 1 clickable while it is open.
    /// </summary>
    public void state_b_click()
    {
        state_p_s = true;
        menu_bc(1);
        state_p.SetActive(true);
        LeanTween.scale(state_p, new Vector3(1, 1, 1), 0.2f).setFrom(new Vector3(0, 0, 0));
    }
    public void state_b_cancle()
    {
        state_p_s = false;
        menu_bcancle();
        LeanTween.scale(state_p,new Vector3( 0,0,0),0.2f).setFrom(new Vector3(1,1,1));
    }

    /// <summary>
    /// Refreshes scr_b from the stage scroll's buttons and disables them. scroll_b_true re-enables
    /// the same cached set, so it must come after a call to this method.
    /// </summary>
    void scroll_b_false()
    {
        scr_b = stage_scroll.GetComponentsInChildren<UIButton>();
        for (int i = 0; i < scr_b.Length; i++)
        {
            scr_b[i].enabled = false;
        }      
    }
    void scroll_b_true()
    {
        for (int i = 0; i < scr_b.Length; i++)
        {
            scr_b[i].enabled = true;
        }      
    }

    /// <summary>
    /// Tutorial state after its first step: only p1_bt responds, and the ship returns to its menu
    /// pose.
    /// </summary>
    public void clear_tutorial()
    {
        stage_scroll.enabled = false;
        build_but.enabled = false;
        p1_bt.enabled = true;
            
        ship_obj.transform.localPosition = new Vector3(0, -131, -140);
        ship_obj.transform.rotation = new Quaternion(0, 0, 0, 0);
    }

    //스테이지 끝난후 세이브 로딩
    public void clear_save( bool newitme ,string item_type , int item_num)
    {
        // Cancels any stage popup, satellite or shake state in layder_manager before the result is
        // shown.
        GetComponent<layder_manager>().satellite_click_cancle();
        GetComponent<layder_manager>().moce_shake_cancle();
        GetComponent<layder_manager>().stage_click_cancle();
        // A new item disables the stage buttons and pops up the item window after 2 s;
        // close_newitem turns the buttons back on.
        if (newitme == true)
        {
            scroll_b_false();
            new_item_manager.SetActive(true);
            new_item_manager.GetComponent<new_item>().refsh(item_type, item_num);
            new_label.SetActive(true);
            LeanTween.scale(new_item_manager, new Vector3(0.75f, 0.75f, 0.75f), 0.24f).setFrom(new Vector3(0, 0, 0)).setDelay(2f);
        }
        ship_obj.transform.localPosition = new Vector3(0, -131, -140);
        ship_obj.transform.rotation = new Quaternion(0, 0, 0, 0);

        // The order matters. event_ch refreshes the events, event_manager may advance ls_num and
        // num_version_up and unlock parts, and the leaderboards read the stage table. Only then is
        // everything saved and the build scroll rebuilt.
        game_global.Instance.event_ch();
        event_manager();
        lederbord_manager();
        game_global.Instance.setting_game_informaion_save();
        item_plane.GetComponent<buliding_scroll>().restart_sc();
    }
    /// <summary>
    /// True only when all three stages of every sector are cleared. With max_sector 0 it returns
    /// true.
    /// </summary>
    bool all_cl()
    {
        for (int j = 0; j < game_global.Instance.max_sector; j++)
        {
            for (int k = 0; k < 3; k++)
            {
                if (game_global.Instance.p_stage_info[0, j, k].is_clear == false)
                {                    
                    return false;
                }
            }
        }
        return true;
    }
    /// <summary>
    /// When all three stages of sector lpl_ch are cleared, reports the sector's summed deaths and
    /// clear times. The times are added before the int cast, so 12.4 + 10.3 + 8.9 = 31.6 reports
    /// 31. Only sectors 0 to 12 have leaderboards; any other index reports nothing.
    /// </summary>
    void leder_point_sector(int lpl_ch)
    {
        if (game_global.Instance.p_stage_info[0, lpl_ch, 0].is_clear == true && game_global.Instance.p_stage_info[0, lpl_ch, 1].is_clear == true && game_global.Instance.p_stage_info[0, lpl_ch, 2].is_clear == true)
        {
            int all_ddc = 0 ;
            int all_ctc = 0 ;
            all_ddc = game_global.Instance.p_stage_info[0, lpl_ch, 0].deth_count + game_global.Instance.p_stage_info[0, lpl_ch, 1].deth_count + game_global.Instance.p_stage_info[0, lpl_ch, 2].deth_count;
            all_ctc =(int) (game_global.Instance.p_stage_info[0, lpl_ch, 0].min_clear_time + game_global.Instance.p_stage_info[0, lpl_ch, 1].min_clear_time + game_global.Instance.p_stage_info[0, lpl_ch, 2].min_clear_time);
            if (lpl_ch == 0)
            {
                // The result callbacks are empty, so a failed report is not retried.
                Social.ReportScore(all_ddc, "LEADERBOARD_SECTOR_0_DEATHS", (bool rc) => { });
                Social.ReportScore(all_ctc, "LEADERBOARD_SECTOR_0_TIME", (bool rc) => { });
            }
            else if (lpl_ch == 1)
            {
                Social.ReportScore(all_ddc, "LEADERBOARD_SECTOR_1_DEATHS", (bool rc) => { });
                Social.ReportScore(all_ctc, "LEADERBOARD_SECTOR_1_TIME", (bool rc) => { });
            }
            else if (lpl_ch == 2)
            {
                Social.ReportScore(all_ddc, "LEADERBOARD_SECTOR_2_DEATHS", (bool rc) => { });
                Social.ReportScore(all_ctc, "LEADERBOARD_SECTOR_2_TIME", (bool rc) => { });
            }
            else if (lpl_ch == 3)
            {
                Social.ReportScore(all_ddc, "LEADERBOARD_SECTOR_3_DEATHS", (bool rc) => { });
                Social.ReportScore(all_ctc, "LEADERBOARD_SECTOR_3_TIME", (bool rc) => { });
            }
            else if (lpl_ch == 4)
            {
                Social.ReportScore(all_ddc, "LEADERBOARD_SECTOR_4_DEATHS", (bool rc) => { });
                Social.ReportScore(all_ctc, "LEADERBOARD_SECTOR_4_TIME", (bool rc) => { });
            }
            else if (lpl_ch == 5)
            {
                Social.ReportScore(all_ddc, "LEADERBOARD_SECTOR_5_DEATHS", (bool rc) => { });
                Social.ReportScore(all_ctc, "LEADERBOARD_SECTOR_5_TIME", (bool rc) => { });
            }
            else if (lpl_ch == 6)
            {
                Social.ReportScore(all_ddc, "LEADERBOARD_SECTOR_6_DEATHS", (bool rc) => { });
                Social.ReportScore(all_ctc, "LEADERBOARD_SECTOR_6_TIME", (bool rc) => { });
            }
            else if (lpl_ch == 7)
            {
                Social.ReportScore(all_ddc, "LEADERBOARD_SECTOR_7_DEATHS", (bool rc) => { });
                Social.ReportScore(all_ctc, "LEADERBOARD_SECTOR_7_TIME", (bool rc) => { });
            }
            else if (lpl_ch == 8)
            {
                Social.ReportScore(all_ddc, "LEADERBOARD_SECTOR_8_DEATHS", (bool rc) => { });
                Social.ReportScore(all_ctc, "LEADERBOARD_SECTOR_8_TIME", (bool rc) => { });
            }
            else if (lpl_ch == 9)
            {
                Social.ReportScore(all_ddc, "LEADERBOARD_SECTOR_9_DEATHS", (bool rc) => { });
                Social.ReportScore(all_ctc, "LEADERBOARD_SECTOR_9_TIME", (bool rc) => { });
            }
            else if (lpl_ch == 10)
            {
                Social.ReportScore(all_ddc, "LEADERBOARD_SECTOR_10_DEATHS", (bool rc) => { });
                Social.ReportScore(all_ctc, "LEADERBOARD_SECTOR_10_TIME", (bool rc) => { });
            }
            else if (lpl_ch == 11)
            {
                Social.ReportScore(all_ddc, "LEADERBOARD_SECTOR_11_DEATHS", (bool rc) => { });
                Social.ReportScore(all_ctc, "LEADERBOARD_SECTOR_11_TIME", (bool rc) => { });
            }else if (lpl_ch == 12)
            {
                Social.ReportScore(all_ddc, "LEADERBOARD_SECTOR_12_DEATHS", (bool rc) => { });
                Social.ReportScore(all_ctc, "LEADERBOARD_SECTOR_12_TIME", (bool rc) => { });
            }
        }
    }
    /// <summary>
    /// Once every sector is cleared, reports the totals over all sectors. Here each stage time is
    /// cast before adding, so the times above give 12 + 10 + 8 = 30 rather than 31. The current
    /// sector's report runs in either case.
    /// </summary>
    void lederbord_manager()
    {
        if (all_cl() == true)
        {

            int all_d = 0;
            int all_c = 0;
            for (int k = 0; k < game_global.Instance.max_sector; k++)
            {
                for (int j = 0; j < 3; j++)
                {
                    all_d += game_global.Instance.p_stage_info[0, k, j].deth_count;
                    all_c += (int)game_global.Instance.p_stage_info[0, k, j].min_clear_time;
                }
            }
            Social.ReportScore(all_d, "LEADERBOARD_TOTAL_DEATHS", (bool rc) => { });
            Social.ReportScore(all_c, "LEADERBOARD_TOTAL_TIME", (bool rc) => { });
        }
        leder_point_sector(game_global.Instance.sel_sector);

    }
    /// <summary>
    /// Re-enables the stage buttons that clear_save disabled, then lets new_item close itself.
    /// </summary>
    public void close_newitem()
    {
        scroll_b_true();
        new_item_manager.GetComponent<new_item>().cls();
    }
    /// <summary>
    /// Reset confirmation. Every settings collider is disabled while the two reset buttons and
    /// their close buttons are shown.
    /// </summary>
    public void open_reset_but()
    {
        widgets_off = setting_p.GetComponentsInChildren<BoxCollider>();
        for (int i = 0; i < widgets_off.Length; i++)
        {
            widgets_off[i].enabled = false;
        }

        reset_but.gameObject.SetActive(true);
        reset_but2.gameObject.SetActive(true);
        reset_close.gameObject.SetActive(true);
        reset_close2.gameObject.SetActive(true);

    }
    public void close_reset_but()
    {
        widgets_off = setting_p.GetComponentsInChildren<BoxCollider>();
        for (int i = 0; i < widgets_off.Length; i++)
        {
            widgets_off[i].enabled = true;
        }

        reset_but.gameObject.SetActive(false);
        reset_but2.gameObject.SetActive(false);
        reset_close.gameObject.SetActive(false);
        reset_close2.gameObject.SetActive(false);
    }
    /// <summary>
    /// Deletes every PlayerPrefs key, then hands teardown to sub_root.destroy_object.
    /// </summary>
    public void reset_go()
    {
        game_global.Instance.s_time = 0; //광고 게임 종료 판단 0이면 00 1이면 광고
        PlayerPrefs.DeleteAll();
        transform.GetComponentInParent<sub_root>().destroy_object();

    }


    /// <summary>
    /// Toggles the slide-in menu. Opening cancels any running slide, slides the menu in from 300
    /// units right of its resting x over 0.5 s and refreshes menu_colider. Closing slides it 1800
    /// units to the right over 3 s. Stage buttons are disabled while the menu is open.
    /// </summary>
    public void menu_click()
    {

        if (key_c == false)
        {
            scroll_b_false();
            menu_cancle_b.SetActive(true);
            LeanTween.cancel(menu_window);
            LeanTween.moveLocalX(menu_window, menu_rest_x, 0.5f).setFrom(menu_rest_x + 300);
            menu_window.SetActive(true);
            key_c = true;
            menu_colider = menu_window.GetComponentsInChildren<BoxCollider>();
        }
        else
        {
            LeanTween.cancel(menu_window);
            LeanTween.moveLocalX(menu_window, menu_rest_x + 1800, 3f).setFrom(menu_rest_x);
            menu_cancle_b.SetActive(false);
            scroll_b_true();
            key_c = false;
        }
    }

    /// <summary>
    /// Disables every menu collider except index keep_index, leaving only that entry clickable while its
    /// panel is open.
    /// </summary>
    void menu_bc(int keep_index)
    {
        for (int i = 0; i < menu_colider.Length; i++)
        {
            if (keep_index == i)
            {
                continue;
            }
            menu_colider[i].enabled = false;
        }
        menu_cancle.SetActive(false);
    }
    /// <summary>
    /// Undoes menu_bc by enabling every menu collider and the cancel object.
    /// </summary>
    void menu_bcancle()
    {
        for (int i = 0; i < menu_colider.Length; i++)
        {
            menu_colider[i].enabled = true;
        }
        menu_cancle.SetActive(true);
    }

    /// <summary>
    /// Opens the Everyplay interface.
    /// </summary>
    public void ever_click()
    {
        Everyplay.Show();
    }
    /// <summary>
    /// Toggles the recording panel. Opening keeps menu entry 4 clickable, enables the children's
    /// colliders and slides the panel to x -41. Closing slides it back to 376 and restores the
    /// menu.
    /// </summary>
    public void rec_click()
    {
        if (rec_s == false)
		{
			menu_bc(4);
			BoxCollider[] rec_childs_col = rec_child.GetComponentsInChildren<BoxCollider>();
			for (int i = 0; i < rec_childs_col.Length; i++)
			{
				rec_childs_col[i].enabled = true;
			}
			LeanTween.moveLocalX(rec_child, -41, 0.3f);
			rec_button.transform.GetChild(0).GetComponent<UISprite>().spriteName = "rec_select";
			rec_s = true;
			rec_cancle.GetComponent<BoxCollider>().enabled = true; ;
			rec_cancle.SetActive(true);
        }
        else
        {
            menu_bcancle();
            LeanTween.moveLocalX(rec_child, 376, 0.3f);
            rec_button.transform.GetChild(0).GetComponent<UISprite>().spriteName = "rec_idle";
            rec_s = false;
			rec_cancle.SetActive(false);
        }
    }
	/// <summary>
	/// Toggles sp_flag together with the on indicator; Start clears the flag on each menu load.
	/// </summary>
	public void rec_on_click()
	{
		if (rec_on_t == false)
		{
			game_global.Instance.sp_flag = true;
			rec_on.SetActive(true);
			rec_on_t = true;
		}
		else
		{
			game_global.Instance.sp_flag = false;
			rec_on.SetActive(false);
			rec_on_t = false;
		}
	}
    /// <summary>
    /// After 0.3 s, activates the first child of the object named root_object. GameObject.Find
    /// returns null if no active object has that name.
    /// </summary>
    public void view_main()
    {
        Invoke("wait_view", 0.3f);
    }

    void wait_view()
    {
        GameObject.Find("root_object").transform.GetChild(0).gameObject.SetActive(true);
    }

    /// <summary>
    /// Resets the ship pose and saves the settings.
    /// </summary>
    public void stage_na_cl()
    {
        ship_obj.transform.localPosition = new Vector3(0, -131, -140);
        ship_obj.transform.rotation = new Quaternion(0, 0, 0, 0);

        game_global.Instance.setting_game_informaion_save();
    }

    /// <summary>
    /// Accepting the tutorial records sp_comp "yes", saves, keeps root_object across the load, sets
    /// s_time to 100 and loads the loading scene. sp_comp "yes" later enables the build and swipe
    /// hints in event_manager.
    /// </summary>
    public void tutorial_mode_yes()
    {
        stage_scroll.enabled = true;
        build_but.enabled = true;

        audiomanager.GetComponent<audio_manager>().trans_music(13);
        game_global.Instance.sp_comp = "yes";
        game_global.Instance.setting_game_informaion_save();
        DontDestroyOnLoad(root_object);
        sub_root_object.SetActive(false);
        tutorial_obj.SetActive(false);
        game_global.Instance.s_time = 100;
        Application.LoadLevel("loading");
    }
    /// <summary>
    /// Declining the tutorial re-enables the stage controls and stores sp_comp "no", which turns
    /// off those hints.
    /// </summary>
    public void tutorial_mode_no()
    {
        stage_scroll.enabled = true;
        build_but.enabled = true;
        sec_1_jaea.enabled = true;
        LeanTween.scale(tutorial_obj, new Vector3(0, 0, 0), 0.2f).setFrom(new Vector3(1, 1, 1));        
        game_global.Instance.sp_comp = "no";
        game_global.Instance.setting_game_informaion_save();
    }
    public void setcot_p()
    {
        p_sec.SetActive(true);
        star_s = "end";
    }
    /// <summary>
    /// Closing p_sec shows the settle panel only while the player is at stage 0 of sector 0 (ls_num
    /// and num_version_up both 0) and star_s still holds "end". setcot_p resets star_s on every
    /// opening.
    /// </summary>
    public void setcot_p_c()
    {
        p_sec.SetActive(false);
        if (star_s == "end")
        {
            if (game_global.Instance.ls_num == 0)
            {
                if (game_global.Instance.num_version_up == 0)
                {
                    star_s = null;
                    p_settle.SetActive(true);
                }
            }
        }
    }
    public void settle_p_c()
    {
        p_settle.SetActive(false);
    }
    public void swip_c()
    {
        p_swip.SetActive(false);
    }
    public void lay_click()
    {
        // Marks a stage popup as open, so quit_ch cancels it on the back key.
        key_laysou = true;
    }
    public void lay_cancle()
    {
        key_laysou = false;
    }

    public void ShowUnityAds()
    {
        // The rewarded placement is shown only when the device has carrier or LAN reachability and
        // the placement is ready; otherwise nothing happens.
        if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
            Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            if (Advertisement.isReady("rewardedVideo"))
            {
                var options = new ShowOptions { resultCallback = OnShowResult };
                Advertisement.Show("rewardedVideo", options);
            }
        }
    }

    private void OnShowResult(ShowResult result)
    {
        // Only a finished view grants the reward; skipped and failed views are ignored.
        switch (result)
        {
            case ShowResult.Finished:
                view_AD();
                break;
            case ShowResult.Skipped:
                break;
            case ShowResult.Failed:
                break;
        }
    }
    /// <summary>
    /// Rewarded unlock of the next sector. The cap lets num_version_up grow to 14 at most, and the save
    /// and music change run even at the cap.
    /// </summary>
    public void view_AD()
    {
        if (game_global.Instance.num_version_up <= 13)
        {
            game_global.Instance.num_version_up++;

            // Setting ls_num to 0 puts the player on the first stage of the newly unlocked sector
            // before the scroll is repositioned and refreshed.
            game_global.Instance.ls_num = 0;
            stage_scroll.GetComponent<scroll_c>().move_p_temp();
            stage_scroll.GetComponent<scroll_c>().ad_re_fs_sc();
        }
        game_global.Instance.setting_game_informaion_save();
        audiomanager.GetComponent<audio_manager>().trans_music(game_global.Instance.num_version_up);
    }

    /// <summary>
    /// Sends dlp_sp across the screen at a random height between -600 and 600, from x 3500 to
    /// -3500, over 10 to 29 whole seconds, then schedules the next pass. For example, a 15 s
    /// crossing plus a 120 s wait starts the next pass 135 s later.
    /// </summary>
    void move_dlp()
    {
        dlp_sp.SetActive(true);
        dlp_sp.transform.localPosition = new Vector3(dlp_sp.transform.localPosition.x, Random.Range(-600f, 600f), dlp_sp.transform.localPosition.z);
        float cross_time = Random.Range(10, 30);
        LeanTween.moveLocalX(dlp_sp, -3500, cross_time).setFrom(3500);
        Invoke("move_dlp", cross_time + Random.Range(60, 300));
    }

    void event_manager()
    {
        // Starts the drifting sprite loop once, the first time sp_event[17] is found set.
        if (always_key == false && game_global.Instance.sp_event[17] == true)
        {
            move_dlp();
            always_key = true;
        }
        // fromstage_timewarp is cleared here, so quston_man is shown once per return from a stage.
        if (game_global.Instance.sp_event[15] == true && game_global.Instance.fromstage_timewarp == true)
        {
            game_global.Instance.fromstage_timewarp = false;
            quston_man.SetActive(true);
        }

        // Unlocks the part tied to the stage just played, but only when that stage is the
        // frontier. Example: frontier at sector 0 stage 1 with item type "wing", num 2 and
        // max_i_wing 2: max_i_wing becomes 3 and ls_num moves to 2. Replaying an earlier stage
        // changes neither value. The max only grows, and an unknown type still advances ls_num.
        if (game_global.Instance.num_version_up == game_global.Instance.sel_sector && game_global.Instance.ls_num == game_global.Instance.sel_stage)
        {
            int temp = game_global.Instance.item_hash[ 0 , game_global.Instance.sel_sector, game_global.Instance.sel_stage].num;
            if (game_global.Instance.item_hash[0, game_global.Instance.sel_sector, game_global.Instance.sel_stage].type == "body" && game_global.Instance.max_i_body <= temp)
            {
                game_global.Instance.max_i_body = temp + 1;
            }
            else if (game_global.Instance.item_hash[0, game_global.Instance.sel_sector, game_global.Instance.sel_stage].type == "wing" && game_global.Instance.max_i_wing <= temp)
            {
                game_global.Instance.max_i_wing = temp + 1;
            }
            else if (game_global.Instance.item_hash[0, game_global.Instance.sel_sector, game_global.Instance.sel_stage].type == "head" && game_global.Instance.max_i_head <= temp)
            {
                game_global.Instance.max_i_head = temp + 1;
            }
            else if (game_global.Instance.item_hash[0, game_global.Instance.sel_sector, game_global.Instance.sel_stage].type == "engine" && game_global.Instance.max_i_engine <= temp)
            {
                game_global.Instance.max_i_engine = temp + 1;
            }
            game_global.Instance.ls_num++;
        }
        
        // Tutorial hints for players who accepted the tutorial. After the first stage of sector 0,
        // the build button is highlighted and the scroll is locked; after the third stage, the
        // swipe hint shows.
        if (game_global.Instance.ls_num == 1 && game_global.Instance.num_version_up == 0 && game_global.Instance.sp_comp == "yes")
        {
            sec_1_jaea.enabled = false;
            build_but.enabled = true;
            stage_scroll.enabled = false;
            build_but.gameObject.GetComponent<TweenScale>().enabled = true;
            p_blu.SetActive(true);
        }
        if (game_global.Instance.ls_num == 3 && game_global.Instance.num_version_up == 0 && game_global.Instance.sp_comp == "yes")
        {
            p_swip.SetActive(true);
        }
        // Three cleared stages finish a sector. Sectors 0 and 1 unlock the next sector
        // automatically; from sector 2 on, ls_num stays at 3 until view_AD runs.
        if (game_global.Instance.ls_num == 3)
        {
            stage_scroll.GetComponent<scroll_c>().move_p_temp();
            stage_scroll.GetComponent<scroll_c>().re_fs_sc();
        }
        if (game_global.Instance.ls_num == 3 && game_global.Instance.num_version_up < 2)
        {
            game_global.Instance.num_version_up++;
            game_global.Instance.ls_num = 0;

        }
    }

    /// <summary>
    /// Marks stages 0 to stages - 1 of sectors 0 to sectors - 1 as cleared. Both must stay within the bounds of
    /// p_stage_info.
    /// </summary>
    void leder_point_clear_all(int sectors , int stages)
    {
        for (int i = 0; i < sectors; i++)
        {
            for (int j = 0; j < stages; j++)
            {
                game_global.Instance.p_stage_info[0, i, j ].is_clear = true;
            }
        }
    }
    void event_all_clear()
    {
        // Sets every entry of sp_event to true.
        for (int i = 0; i < game_global.Instance.sp_event.Length; i++)
        {
            game_global.Instance.sp_event[i] = true;
        }
    }
}
