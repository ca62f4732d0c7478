/*
 * Drives the player ship through one stage. Start reads the selected engine, wing, head and body
 * from game_global and from them sets top speed, jump strength, oxygen and the number of time-slow
 * bulbs. Each Update then runs jumping, animation, touch movement, keyboard input and time-slow in
 * that order. Once touch movement has begun, it also counts play time and drains oxygen. Methods
 * not called inside this class, such as block_collision, value_send_true or speed_b_collision,
 * flip shared flags (isGround, is_head, can_move_left/right, isStBooster) that the per-frame
 * methods read. Death and goal are handed to stage_manager or tutorial_manager.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityStandardAssets.ImageEffects;

public class state_controll : MonoBehaviour {

    /// <summary>
    /// Count of time-slow bulbs still usable. mode_ch sets it to between 1 and 5 from the body
    /// choice, and each spent bulb lowers it by one. Index bet_gage - 1 is always the bulb in use,
    /// so bulbs are spent from the highest index down.
    /// </summary>
    int bet_gage;
    /// <summary>
    /// Wing choice from game_global. It picks jump power, big-jump rate and the double-jump or
    /// glide abilities.
    /// </summary>
    int e_gage;
    int bet_num;
    /// <summary>
    /// Head choice. Value 4 ignores crash_block, 1 ignores deth_b, 2 ignores speed boards and 3
    /// ignores limit boards.
    /// </summary>
    int nav_type;
    int item_type;

    /// <summary>
    /// Touch input vector from value_send_true: x is multiplied by moveside_speed for sideways
    /// speed, and z is added to forward speed each frame. When there is no touch, is_move
    /// overwrites it with the current velocity (x = 0), so key_bord's DownArrow check then sees the
    /// current forward speed.
    /// </summary>
    Vector3 pre_velo_state;

    bool is_touch_move = false;

    Rigidbody rig;

    /// <summary>
    /// Velocity at the end of is_move. While isBFire is set, is_move replays it each frame instead
    /// of reading input.
    /// </summary>
    Vector3 last_velo_state;

    /// <summary>
    /// Stays false until the first value_send_true, so play time and oxygen drain only start once
    /// touch movement has begun.
    /// </summary>
    bool can_run = false;

    /// <summary>
    /// Jump request set by Space or press_jump_b only while grounded; is_jump consumes it and
    /// clears it.
    /// </summary>
    bool is_space_false = false;
    bool isGround = false;
    /// <summary>
    /// Lowest (most negative) vertical velocity since the last landing. block_collision sends it to
    /// the camera and resets it to 0.
    /// </summary>
    float free_f = 0;

	bool is_jumping = false;

    /// <summary>
    /// Jump power as set by mode_ch; jump_b_exit restores jump_power to it after a big-jump pad.
    /// </summary>
    ObscuredFloat ori_j_power;

	public UIButton time_bt;

    bool isTime = false;

    bool[] time_bool_con;

	GameObject[] time_gage;

    UIProgressBar[] time_sl;

    /// <summary>
    /// Once true, time-slow can no longer start and the click handler skips cracking a bulb.
    /// </summary>
    bool timesleep_break = false;

    /// <summary>
    /// Guards the downspeed coroutine so it is started only once per over-speed stretch.
    /// </summary>
    bool is_over_speed = false;

	Animator anim;

	public GameObject stag_audio;

	public UIProgressBar speed_var;

	public UIProgressBar o2_var;
	public UILabel speed_l;
	public UILabel temptiem;
	public UILabel o2gage;
	public UISprite blub;
	public UISprite in_time_gage;
	public UISprite o2sp;
	public UISprite speed_sp;

	public bool is_tutorial = false;

	public float max_move_speed = 10.0f;

    public GameObject temp_time;

	public float up_speed = .03f;

	public GameObject game_obj_ch;

    bool can_move_right = true;

    bool can_move_left = true;

    bool is_head = true;

    bool isBigJump = false;

    /// <summary>
    /// Speed boards may push forward speed up to max_move_speed times this rate, e.g. 35 * 1.8 =
    /// 63.
    /// </summary>
    float speed_board_rate = 1.8f;

    /// <summary>
    /// Drain multiplier for the active bulb. is_time_sleep removes 0.75 * this per second of scaled
    /// time, so with power 1 a bar at 1 empties in about 1.33 s of scaled time, which is about 3.3
    /// s real at timeScale 0.4.
    /// </summary>
    float timesleep_power = 1;

    public float jump_power = 250.0f;

    ObscuredFloat big_jump_rate = 1.5f;

    float timesleepSponePower = 1.0f;

	public float moveside_speed = 5.0f;

    public GameObject engine_o;

    public GameObject particle1;
    public GameObject particle2;

    public GameObject mesh_ship;

    public GameObject camera_manager;

    public Camera main_c;

    /// <summary>
    /// Remaining oxygen in seconds, lowered by frame time in Update. ori_o2 keeps the stage value
    /// before the engine's o2_rate is applied, so the on-screen ratio can start above 100%.
    /// </summary>
    ObscuredFloat o2_distance = 0;

    ObscuredFloat ori_o2 = 0;

    ObscuredBool can_double_jump = false;

    ObscuredBool isJumpWing = false;

    ObscuredBool isJumpB = false;

    ObscuredBool isBFire = false;

    ObscuredBool isStBooster = false;
    ObscuredBool isMagLimit = false;

    /// <summary>
    /// Last frame's deltaTime. It is stored in an Obscured type, so it is cast to float where used.
    /// </summary>
    ObscuredFloat frame_time = 0;

    /// <summary>
    /// Suffix for bulb sprite names (bulb_bulb_cracked_N), matching the body choice.
    /// </summary>
    int bulb_type = 2;

    ObscuredFloat play_time = 0;

    float o2_rate = 1;

    /// <summary>
    /// The order matters: o2_ch sets the stage oxygen, ori_o2 captures it, and only then is o2_rate
    /// applied. With stage 70 and engine rate 1.2, oxygen becomes 84 and the display starts at 120.
    /// </summary>
    void Start () {

        frame_time = UnityEngine.Time.deltaTime;

        mode_ch();

        o2_ch();

        ori_o2 = o2_distance;

        o2_distance = o2_distance * o2_rate;

        // Time.timeScale is global, so it is reset here; a value left by earlier code would
        // otherwise carry into this stage.
        UnityEngine.Time.timeScale = 1;

		// anim and rig are fetched after mode_ch, which does not use them; Update depends on both.
		anim = mesh_ship.GetComponent<Animator> ();

		rig = game_obj_ch.GetComponent<Rigidbody> ();

    }

    /// <summary>
    /// Turns the menu selections into play values. Selections outside 0 to 4 leave the inspector
    /// values and the existing particle fields unchanged.
    /// </summary>
    void mode_ch()
    {
        e_gage = game_global.Instance.sel_wing;
        nav_type = game_global.Instance.sel_head;
        item_type = game_global.Instance.sel_engine;
        bet_num = game_global.Instance.sel_body;

        // Each engine level k uses child pair 2k and 2k+1 as its slow and fast exhaust, with top
        // speed 35 + 5k and oxygen multiplier 1 + 0.05k.
        if(item_type == 0)
        {
            particle1 = engine_o.transform.GetChild(0).gameObject;
            particle2 = engine_o.transform.GetChild(1).gameObject;
            max_move_speed = 35;
            o2_rate = 1;
        }
        else if(item_type == 1)
        {
            particle1 = engine_o.transform.GetChild(2).gameObject;
            particle2 = engine_o.transform.GetChild(3).gameObject;
            max_move_speed = 40;
            o2_rate = 1.05f;
        }
        else if(item_type == 2)
        {
            particle1 = engine_o.transform.GetChild(4).gameObject;
            particle2 = engine_o.transform.GetChild(5).gameObject;
            o2_rate = 1.1f;
            max_move_speed = 45;
        }
        else if(item_type == 3)
        {
            particle1 = engine_o.transform.GetChild(6).gameObject;
            particle2 = engine_o.transform.GetChild(7).gameObject;
            o2_rate = 1.15f;
            max_move_speed = 50;
        }
        else if(item_type == 4)
        {
            particle1 = engine_o.transform.GetChild(8).gameObject;
            particle2 = engine_o.transform.GetChild(9).gameObject;
            max_move_speed = 55;
            o2_rate = 1.2f;
        }

        // Tints every exhaust system and its sub-systems, not only the chosen pair, with the
        // colour game_global returns.
        for (int i = 0; i < engine_o.transform.childCount; i++)
        {
            engine_o.transform.GetChild(i).GetComponent<ParticleSystem>().startColor = game_global.Instance.particle_return();

            ParticleSystem[] particles = engine_o.transform.GetChild(i).GetComponentsInChildren<ParticleSystem>();

            for(int x = 0; x < particles.Length; x++)
            {
                particles[x].startColor = game_global.Instance.particle_return();
            }
        }   

        if(e_gage == 0)
        {
            jump_power = 170;
            big_jump_rate = 1.5f;

        }
        else if(e_gage == 1)
        {
            jump_power = 210.0f;
            big_jump_rate = 1.4f;
        }else if(e_gage == 2)
        {
            jump_power = 145.0f;
            big_jump_rate = 1.5f;
            can_double_jump = true;
        }else if(e_gage == 3)
        {
            jump_power = 170;
            big_jump_rate = 1.5f;
            isJumpWing = true;
        }else if(e_gage == 4)
        {
            big_jump_rate = 1.4f;
            jump_power = 210;
            isJumpWing = true;
        }
        
        
        // Captured after the wing choice so jump_b_exit returns to the wing's power, not to the
        // inspector value.
        ori_j_power = jump_power;

        // The tutorial always uses the two-bulb body.
        if (is_tutorial)
            bet_num = 0;
        if(bet_num == 0)
        {
            temp_time.transform.localPosition = new Vector3(-74.5f, temp_time.transform.localPosition.y, temp_time.transform.localPosition.z);
            blub.spriteName = "bulb_bulb_2";
            in_time_gage.spriteName = "bulb_light_2";
            bet_gage = 2;
            timesleep_power = 1;
            bulb_type = 2;
        }
        else if(bet_num == 1)
        {
            temp_time.transform.localPosition = new Vector3(-114.0f, temp_time.transform.localPosition.y, temp_time.transform.localPosition.z);
            blub.spriteName = "bulb_bulb_3";
            in_time_gage.spriteName = "bulb_light_3";
            bet_gage = 3;
            timesleep_power = 1.5f;
            bulb_type = 3;
        }
        else if(bet_num == 2)
        {
            temp_time.transform.localPosition = new Vector3(-153.6f, temp_time.transform.localPosition.y, temp_time.transform.localPosition.z);
            blub.spriteName = "bulb_bulb_4";
            in_time_gage.spriteName = "bulb_light_4";
            bet_gage = 4;
            timesleep_power = 2;
            bulb_type = 4;
        }
        else if(bet_num == 3)
        {
            temp_time.transform.localPosition = new Vector3(-34f, temp_time.transform.localPosition.y, temp_time.transform.localPosition.z);
            blub.spriteName = "bulb_bulb_1";
            in_time_gage.spriteName = "bulb_light_1";
            bet_gage = 1;
            timesleep_power = 0.3f;
            bulb_type = 1;
        }
        else if(bet_num == 4)
        {
            temp_time.transform.localPosition = new Vector3(-195.4f, temp_time.transform.localPosition.y, temp_time.transform.localPosition.z);
            blub.spriteName = "bulb_bulb_5";
            in_time_gage.spriteName = "bulb_light_5";
            bet_gage = 5;
            timesleep_power = 4;
            bulb_type = 5;
        }

        // The bulb arrays are sized by bet_gage. A body value outside 0 to 4 leaves bet_gage at 0,
        // giving empty arrays, and ch_gage_timesleep then refuses time-slow.
        time_sl = new UIProgressBar[bet_gage];

        time_bool_con = new bool[bet_gage];
        float temp_position = 0;
        time_gage = new GameObject[bet_gage];

        // Clones the template bulb once per bulb. temp_position falls by 80 each step and is
        // negated, so each clone sits 80 units further right; for body 0 the two bulbs are at x
        // -74.5 and 5.5.
        for (int i = 0; i < bet_gage; i++)
        {
            time_bool_con[i] = true;
            time_gage[i] = (GameObject)GameObject.Instantiate(temp_time, temp_time.transform.position, temp_time.transform.rotation);
            time_gage[i].SetActive(true);
            time_gage[i].transform.parent = temp_time.transform.parent;
            time_gage[i].transform.localScale = temp_time.transform.localScale;
            time_gage[i].transform.localPosition = temp_time.transform.localPosition + new Vector3(-temp_position,0,0);
            time_sl[i] = time_gage[i].GetComponent<UIProgressBar>();
            temp_position-= 80;
        }
       
    }


    public float send_p_time()
    {
        return play_time;
    }

    /// <summary>
    /// Triggers are cleared first so only triggers set during this frame fire. is_jump runs before
    /// key_bord, so a jump requested by Space this frame is acted on the next frame.
    /// </summary>
    void Update () {

		anim.ResetTrigger ("m_right");
		anim.ResetTrigger ("m_left");
		anim.ResetTrigger ("m_rl");
		anim.ResetTrigger ("m_lr");
		anim.ResetTrigger ("is_idle");
		anim.ResetTrigger ("is_jump");
		anim.ResetTrigger ("d_jump");
		is_jump ();

		controll_animation ();

		is_move ();

		key_bord ();

        is_time_sleep();

        frame_time = UnityEngine.Time.deltaTime;

        if(!is_tutorial && can_run)
        {
            play_time += (float)frame_time;
            o2_distance -= (float)frame_time;
            // Rounded whole seconds padded to three digits, e.g. 7.6 s shows as 008.
            temptiem.text = Mathf.Round((float)play_time).ToString().PadLeft(3,'0');
        }
        

        // Switches the oxygen icon to its low sprite once under 20% of the stage's base oxygen.
        if(Mathf.Round((float)o2_distance / (float)ori_o2 * 100) < 20)
        {
            o2sp.spriteName = "oxygen_low";
        }


        if((float)o2_distance < 0)
        {
			// Cause code 2 marks death from oxygen running out.
			is_dead (2);
		}

        // Divides by ori_o2, the value before o2_rate, so the gauge can read above 1 at the start.
        float o2_ratio = (float)o2_distance / (float)ori_o2;
        

        o2gage.text = Mathf.Round(o2_ratio * 100).ToString();
        o2_var.value= o2_ratio;

    }



	/// <summary>
	/// Reads the sideways velocity left by the previous frame. The m_left0 and m_right0 bools
	/// record which side pose is held; a change of direction fires m_rl or m_lr instead of a fresh
	/// lean, and an exact 0 sets m_end.
	/// </summary>
	void controll_animation(){

		if (rig.velocity.x <= -0.5f) {
			if (!anim.GetBool ("m_left0") && !anim.GetBool ("m_right0")) {
				anim.ResetTrigger ("m_left");
				anim.SetTrigger ("m_left");
				anim.SetBool ("m_left0", true);
				anim.SetBool ("m_end", false);
				anim.SetBool ("m_right0", false);
			}
			if (anim.GetBool ("m_right0")) {
				anim.SetBool ("m_right0", false);
				anim.SetTrigger ("m_rl");
			}
		}


		if (rig.velocity.x >= 0.5f) {
			if (!anim.GetBool ("m_right0") && !anim.GetBool ("m_left0")) {
				anim.SetTrigger ("m_right");
				anim.SetBool ("m_right0", true);
				anim.SetBool ("m_end", false);
				anim.SetBool ("m_left0", false);
			}
			if (anim.GetBool ("m_left0")) {
				anim.SetBool ("m_left0", false);
				anim.SetTrigger ("m_lr");
			}
		}

		if (rig.velocity.x == 0f) {
			if ((anim.GetBool ("m_left0") || anim.GetBool ("m_right0"))) {
				anim.SetBool ("m_end", true);
				anim.SetBool ("m_left0", false);
				anim.SetBool ("m_right0", false);
			}
		}
			


		// Falling faster than 1 unit/s sets the falling pose; a vertical speed within ±0.05 clears
		// it and fires idle.
		if (rig.velocity.y < -1f) {
			anim.SetBool ("gravity", true);
		}

		if (rig.velocity.y > -0.05f) {
			if (rig.velocity.y < 0.05f) {
				anim.SetBool ("gravity", false);
				anim.SetTrigger ("is_idle");
			}
		}
			


		// Sideways velocity is zeroed every frame, so side movement lasts only while is_move or
		// key_bord set it again later in the same Update. This is also why the x == 0 check sees
		// an exact zero once input stops.
		rig.velocity = new Vector3 (0, rig.velocity.y, rig.velocity.z);

        // Below forward speed 5 the second exhaust effect shows, otherwise the first.
        if(rig.velocity.z < 5)
        {
            particle1.SetActive(false);
            particle2.SetActive(true);
        }
        else
        {
            particle1.SetActive(true);
            particle2.SetActive(false);
        }

    }

	/// <summary>
	/// Keyboard input for the editor or desktop. It runs after is_move in Update, so its changes
	/// stack on the touch result for this frame.
	/// </summary>
	void key_bord(){

		// While the head is against a block, forward speed is held at 0.
		if (!is_head) {
			rig.velocity = new Vector3 (rig.velocity.x, rig.velocity.y, 0f);
		}

        if (Input.GetKey (KeyCode.UpArrow)) {
            // Adds up_speed per frame, not per second, while speed + 0.3 stays under the limit;
            // e.g. 0.03 a frame at 60 fps is about 1.8 a second.
            if (rig.velocity.z + .3f < max_move_speed) {
				rig.velocity += new Vector3 (0, 0,1 * up_speed);
				if (!is_head) {
					rig.velocity = new Vector3(rig.velocity.x, rig.velocity.y, 0f);
				}
            }
        }

        if (Input.GetKey (KeyCode.DownArrow)) {

            // pre_velo_state.z here is normally the current forward speed copied by is_move. Speed
            // is lowered, then clamped to 0 once another step would go negative.
            if (rig.velocity.z + pre_velo_state.z  >= 0) {
				rig.velocity += new Vector3 (0, 0, -1 * up_speed);
				if (rig.velocity.z + -1 * up_speed < 0f) {
					rig.velocity = new Vector3(rig.velocity.x, rig.velocity.y, 0f);
				}
            }
               
		}

        if (Input.GetKey (KeyCode.RightArrow)) {
			if (!can_move_right) {
				rig.velocity = new Vector3 (0, rig.velocity.y, rig.velocity.z);
			} else {
				rig.velocity = new Vector3(moveside_speed, rig.velocity.y, rig.velocity.z);
			}
        }

        if (Input.GetKey (KeyCode.LeftArrow)) {
			if (!can_move_left) {
				rig.velocity = new Vector3 (0, rig.velocity.y, rig.velocity.z);
			} else {
				rig.velocity = new Vector3(-moveside_speed, rig.velocity.y, rig.velocity.z);
			}

        }

        if (Input.GetKey (KeyCode.Space) && isGround) {
			is_space_false = true;
		}
        

		// Toggles with G. Turning it on only enables blur and isTime, leaving timeScale unchanged;
		// turning it off restores normal time.
		if (Input.GetKeyUp (KeyCode.G)) {
            if (!isTime) {
                main_c.GetComponent<MotionBlur>().enabled = true;
                isTime = true;
            } else {
                main_c.GetComponent<MotionBlur>().enabled = false;
                timesleepSponePower = 1;
                UnityEngine.Time.timeScale = 1;
                isTime = false;
            }
		}
        

        // Written after is_move's own speed_l text, so this doubled value is the one shown each
        // frame.
        speed_l.text = Mathf.Round(rig.velocity.z * 2).ToString();

        // Above the limit the speed gauge animates through the downspeed/upspeed loop. Back under
        // the limit, StopAllCoroutines ends that loop (and any other coroutine on this component)
        // and the gauge shows speed/max, e.g. 17.5 / 35 = 0.5.
        if (max_move_speed < rig.velocity.z)
        {
            if (!is_over_speed)
            {
                StartCoroutine("downspeed");
            }
            is_over_speed = true;
        }
        else
        {
            StopAllCoroutines();
            is_over_speed = false;
            speed_var.value = rig.velocity.z / max_move_speed;
        }



        if (rig.velocity.z < max_move_speed)
        {
            speed_sp.spriteName = "speed_meter";
        }
        else
        {
            speed_sp.spriteName = "speed_over";
        }
    }

    /// <summary>
    /// Applies touch input to the rigidbody. Vertical speed is always kept from physics.
    /// </summary>
    void is_move()
    {
        // isBFire is true while on a limit board (isStBooster) or after a jump from one
        // (isMagLimit); in that state velocity is frozen to last_velo_state.
        if (isStBooster || isMagLimit)
        {
            isBFire = true;
        }
        else
        {
            isBFire = false;
        }


        if (is_touch_move && !isBFire)
        {
            // Applies the touch's forward step only if the result stays within 0 to
            // max_move_speed. Sideways speed is zeroed toward a side whose wing is blocked.
            if (rig.velocity.z + pre_velo_state.z < max_move_speed && rig.velocity.z + pre_velo_state.z >= 0)
            {
                rig.velocity += new Vector3(0, 0, pre_velo_state.z);
                if (!can_move_right && pre_velo_state.x > 0 || !can_move_left && pre_velo_state.x < 0)
                {
                    rig.velocity = new Vector3(0, rig.velocity.y, rig.velocity.z);
                }
                else
                {
                    rig.velocity = new Vector3(pre_velo_state.x * moveside_speed, rig.velocity.y, rig.velocity.z);
                }
                // Re-checked after the step was added: if one more step would go below zero,
                // forward speed is set to 0.
                if (rig.velocity.z + pre_velo_state.z < 0)
                {
                    if(!can_move_right && pre_velo_state.x > 0 || !can_move_left && pre_velo_state.x < 0)
                    {
                        rig.velocity = new Vector3(0, rig.velocity.y, 0);
                    }
                    else
                    {
                        rig.velocity = new Vector3(pre_velo_state.x * moveside_speed, rig.velocity.y, 0);
                    }
                   
                }
            }
            else
            {
                // Outside the allowed range only steering applies, except that above the limit a
                // backward touch still slows the ship.
                if (!can_move_right && pre_velo_state.x > 0 || !can_move_left && pre_velo_state.x < 0)
                {
                    rig.velocity = new Vector3(0, rig.velocity.y, rig.velocity.z);
                }
                else if (rig.velocity.z > max_move_speed && pre_velo_state.z < 0)
                {
                    rig.velocity = new Vector3(pre_velo_state.x * moveside_speed, rig.velocity.y, rig.velocity.z);
                    rig.velocity += new Vector3(0, 0, pre_velo_state.z);
                }
                else
                {
                    rig.velocity = new Vector3(pre_velo_state.x * moveside_speed, rig.velocity.y, rig.velocity.z);
                }

            }
            
        }
        else if (isBFire && is_touch_move)
        {
            // On a limit board with touch, the frozen velocity is kept, and only a forward step
            // that stays within range is added to it.
            Vector3 held_velocity = last_velo_state;

            if (rig.velocity.z + pre_velo_state.z < max_move_speed)

                if (rig.velocity.z + pre_velo_state.z >= 0)
            {
                held_velocity += new Vector3(0, 0, pre_velo_state.z);

            }

            held_velocity = new Vector3(held_velocity.x, rig.velocity.y, held_velocity.z);

            rig.velocity = held_velocity;

        }
        else if (isBFire && !is_touch_move)
        {
            // On a limit board without touch, the frozen velocity is replayed. Keyboard changes
            // made after is_move are therefore overwritten on the next frame.
            Vector3 held_velocity = last_velo_state;

            held_velocity = new Vector3(held_velocity.x, rig.velocity.y, held_velocity.z);

            rig.velocity = held_velocity;
        }
        else
        {
            // Without touch, sideways speed stops and pre_velo_state mirrors the current velocity
            // for key_bord's DownArrow check.
            pre_velo_state.x = 0;
            pre_velo_state.y = rig.velocity.y;
            pre_velo_state.z = rig.velocity.z;

            rig.velocity = pre_velo_state;

        }
        // Recorded every frame, so when isBFire turns on the velocity freezes at its value from
        // the frame before.
        last_velo_state = rig.velocity;

        speed_l.text = Mathf.Round(rig.velocity.z).ToString();
    }

    /// <summary>
    /// Compares the rotation quaternion's x component, not an angle; Quaternion.Euler(-55, 0, 0).x
    /// is about -0.462. Each call tilts the object by one degree.
    /// </summary>
    void left_rot()
    {
        if (game_obj_ch.transform.rotation.x < Quaternion.Euler(-55, 0, 0).x)
        {
            game_obj_ch.transform.Rotate(1, 0f, 0f);
        }
    }

    /// <summary>
    /// Same component test as left_rot, with Euler(-115, 0, 0).x about -0.843, tilting one degree
    /// the other way.
    /// </summary>
    void right_rot()
    {
        if (game_obj_ch.transform.rotation.x > Quaternion.Euler(-115, 0, 0).x)
        {
            game_obj_ch.transform.Rotate(-1, 0f, 0f);
        }
    }

    void is_jump()
    {

        // A glide requested while rising waits until the ship starts falling. Then it adds 2 to
        // the downward speed and turns gravity off, so the ship falls at a constant speed until
        // block_collision or timesleep_cancle turns gravity back on.
        if (isJumpB)
        {
            if (rig.velocity.y < 0)
            {
                isJumpB = false;
                rig.velocity = new Vector3(rig.velocity.x, rig.velocity.y - 2, rig.velocity.z);
                rig.useGravity = false;
            }
        }


        // Wing 2's first jump leaves isGround true, so a second Space or press is accepted in the
        // air and handled by the branch below.
        if (is_space_false && isGround && e_gage == 2 && can_double_jump) {
			rig.AddForce (Vector3.up * jump_power);

            if (isBigJump)
                anim.SetBool("big_jump", true);
            else
            {
                anim.SetTrigger("d_jump");
                anim.SetTrigger("is_jump");
            }

            can_double_jump = false;
            is_jumping = true;
            is_space_false = false;
            stag_audio.GetComponent<stage_audio>().play_sound(2);

        } else if (is_space_false && isGround) {
            is_jumping = true;

            // The second jump of wing 2 is weaker while still rising: at y speed between 2.5 and 8
            // it uses power / 1.3 (145 gives 111.5), and above 8 it uses power / 1.7 (about 85.3).
            if (e_gage == 2 && rig.velocity.y > 2.5f && rig.velocity.y < 8)
            {
                rig.AddForce(Vector3.up * jump_power / 1.3f);
            }
            else if (e_gage == 2 && rig.velocity.y > 8)
            {
                rig.AddForce(Vector3.up * jump_power / 1.7f);
            }
            else
            {
                rig.AddForce (Vector3.up * jump_power);
            }

            if (isBigJump)
                anim.SetBool("big_jump", true);
            else
            {
                anim.SetTrigger("d_jump");
                anim.SetTrigger("is_jump");
            }
            isGround = false;
            is_space_false = false;
            stag_audio.GetComponent<stage_audio>().play_sound(2);
        }

        // Keeps the lowest vertical speed seen since the last landing.
        if (free_f > rig.velocity.y)
        {
            free_f = rig.velocity.y;
        }
    }

	/// <summary>
	/// Touch input entry point. It also starts the clock and oxygen drain through can_run.
	/// </summary>
	void value_send_true(Vector3 pre_velo){
		is_touch_move = true;
		can_run = true;
		pre_velo_state = pre_velo;
	}
    

	void value_send_false(){
		is_touch_move = false;
	}


	/// <summary>
	/// Jump button. On the ground it requests a jump, and on a limit board it also sets isMagLimit,
	/// keeping the velocity frozen until the next block_collision.
	/// </summary>
	void press_jump_b(){
		if (isGround) {
			is_space_false = true;

            if (isStBooster)
            {
                isMagLimit = true;
            }
                
		}
		// With a glide wing in the air, a press while falling glides at once; a press while rising
		// defers the glide to is_jump through isJumpB.
		if (!isGround && isJumpWing) {
			if (rig.velocity.y < 0) {
				rig.velocity = new Vector3 (rig.velocity.x, rig.velocity.y - 1, rig.velocity.z);
				rig.useGravity = false;
			} else {
				isJumpB = true;
			}
		}

	}

    /// <summary>
    /// With no bulbs left, it blocks time-slow for good and disables the button.
    /// </summary>
    bool ch_gage_timesleep()
    {
        if (bet_gage > 0)
        {
            return true;
        }
        else
        {
            timesleep_break = true;
            time_bt.enabled = false;
            return false;
        }
    }

    /// <summary>
    /// Drains the active bulb while time is slowed. When it is empty, it restores normal time,
    /// cracks that bulb and drops bet_gage, so the next use takes the bulb below it.
    /// </summary>
    void is_time_sleep()
    {
        if (!timesleep_break && bet_gage > 0)
        {
            
            if (isTime)
                time_sl[bet_gage - 1].value -= (0.75f * timesleep_power *
                    Time.deltaTime);

            if (time_sl[bet_gage - 1].value <= 0 && isTime)
            {
                isTime = false;
                timesleepSponePower = 1;
                UnityEngine.Time.timeScale = 1;
                main_c.GetComponent<MotionBlur>().enabled = false;
                if (bet_gage <= 0)
                {
                    timesleep_break = true;
                }
                else
                {
                    time_gage[bet_gage - 1].transform.GetChild(0).GetComponent<UISprite>().spriteName = "bulb_bulb_cracked_" + bulb_type;
                    time_gage[bet_gage - 1].transform.GetChild(1).gameObject.SetActive(false);
                    bet_gage--;

                }

                time_bt.transform.FindChild("on").gameObject.SetActive(false);
                time_bt.transform.FindChild("off").gameObject.SetActive(true);
            }
        }
         
     }

	/// <summary>
	/// Starts time-slow at timeScale 0.4 if a bulb is left. Pressing again while active ends it and
	/// cracks the current bulb even if its bar is not empty.
	/// </summary>
	void time_b_click(){

        if (!isTime && ch_gage_timesleep() && !timesleep_break)
        {
            game_global.Instance.time_sleep_count++;
            time_bt.transform.FindChild("on").gameObject.SetActive(true);
            time_bt.transform.FindChild("off").gameObject.SetActive(false);
            timesleepSponePower = 0.4f;

			UnityEngine.Time.timeScale = 0.4f;


            LeanTween.moveLocalY(time_gage[bet_gage - 1], -44f, 0.5f).setFrom(time_gage[bet_gage - 1].transform.localPosition.y);
            main_c.GetComponent<MotionBlur>().enabled = true;
            isTime = true;
        }
        else
        {
            time_bt.transform.FindChild("on").gameObject.SetActive(false);
            time_bt.transform.FindChild("off").gameObject.SetActive(true);
            if (!timesleep_break)
            {
                time_gage[bet_gage - 1].transform.GetChild(0).GetComponent<UISprite>().spriteName = "bulb_bulb_cracked_" + bulb_type;
                time_gage[bet_gage - 1].transform.GetChild(1).gameObject.SetActive(false);
                bet_gage--;

            }

            main_c.GetComponent<MotionBlur>().enabled = false;
            timesleepSponePower = 1;
			UnityEngine.Time.timeScale = 1;
            isTime = false;
        }
	}

    /// <summary>
    /// Ends time-slow without spending a bulb, and restores gravity in case a glide had turned it
    /// off.
    /// </summary>
    public void timesleep_cancle()
    {
        time_bt.transform.FindChild("on").gameObject.SetActive(false);
        time_bt.transform.FindChild("off").gameObject.SetActive(true);
        rig.useGravity = true;
        main_c.GetComponent<MotionBlur>().enabled = false;
        timesleepSponePower = 1;
        UnityEngine.Time.timeScale = 1;
		isTime = false;
    }

    void crash_block()
    {
        if (nav_type != 4)
        {
            stag_audio.GetComponent<stage_audio>().play_sound(0);

            is_dead(0);
        }
        
    }

    /// <summary>
    /// Cause codes: 0 block crash, 1 plane, 2 oxygen, 3 deth_b. Time is restored before handing
    /// over to the death handler.
    /// </summary>
    void is_dead(int t)
    {
        UnityEngine.Time.timeScale = 1;
        timesleepSponePower = 1;
        isTime = false;

        if (is_tutorial)
            base.SendMessage("dead");
        else if (!is_tutorial)
            base.GetComponent<stage_manager>().dead(play_time, t);
    }

	/// <summary>
	/// The wing-crash pair blocks steering toward a side while that wing touches something; the
	/// exit methods re-allow it.
	/// </summary>
	void l_wing_crash(){
		can_move_left = false;
	}

	public void l_wing_crash_exit(){
		can_move_left = true;
	}
	void r_wing_crash(){
		can_move_right = false;
	}

	public void r_wing_crash_exit(){
		can_move_right = true;
	}
	void block_exit(){

	}

	/// <summary>
	/// Landing on a block: clears the limit-board jump freeze, restores gravity for glide wings and
	/// re-arms the double jump.
	/// </summary>
	void block_collision(){
        isMagLimit = false;
        if (isJumpWing)
        {
            rig.useGravity = true;
        }

        isGround = true;
        can_double_jump = true;

		// Only the first contact after a jump gives feedback; e.g. a landing at -10 vibrates for
		// 15 before free_f resets.
		if (free_f < 2 && is_jumping) {

            if(game_global.Instance.is_vibrate)
            {

                VibrationManager.Vibrate((int)Mathf.Abs(free_f * 1.5f));
            }
			
			stag_audio.GetComponent<stage_audio>().play_sound(1);
            

            is_jumping = false;
            camera_manager.SendMessage ("get_freefall_v", free_f);
			free_f = 0;
		}
	}



	void goal_collision(){
		stag_audio.GetComponent<stage_audio>().play_sound(3);
		// Finds the audio_manager on child 1 of root_object by name and index, so it depends on
		// the scene's layout.
		GameObject.Find ("root_object").transform.GetChild (1).GetComponent<audio_manager> ().goal_music ();
		base.transform.GetComponent<stage_manager> ().is_clear(play_time);
	}

	void goal_collision_t(){
		stag_audio.GetComponent<stage_audio>().play_sound(3);
		GameObject.Find ("root_object").transform.GetChild (1).GetComponent<audio_manager> ().goal_music ();
		base.transform.GetComponent<tutorial_manager> ().is_clear();
	}

	void plane_collision(){
		stag_audio.GetComponent<stage_audio>().play_sound(0);
		is_dead(1);
	}

	/// <summary>
	/// The head-block pair sets is_head, which key_bord uses to hold forward speed at 0.
	/// </summary>
	public void head_exit_block(){
		is_head = true;
	}

	void head_enter_block(){
		is_head = false;
	}
		
	/// <summary>
	/// Adds 0.7 forward per call while under both max * 1.8 and 75. With engine 4 (max 55) the
	/// board cap is 99, so 75 is the binding limit.
	/// </summary>
	void speed_b_collision(){
		float board_max_speed = max_move_speed * speed_board_rate;
		if (rig.velocity.z < board_max_speed && nav_type != 2) {
			if (rig.velocity.z < 75)
			{
				rig.velocity += new Vector3 (0f, 0f, .7f);
			}
		}
	}

	/// <summary>
	/// Bleeds 0.3 per call off any speed above the normal limit.
	/// </summary>
	void not_speed_b_collision(){

        if (rig.velocity.z > max_move_speed)
            rig.velocity -= new Vector3(0f, 0f, .3f);
    }

	void deth_b(){

        if(nav_type != 1)
        {
            stag_audio.GetComponent<stage_audio>().play_sound(0);
            is_dead(3);
        }
        
	}

	/// <summary>
	/// Multiplies only once per pad visit: once the power is the base times the rate, further
	/// enters leave it, and jump_b_exit restores the base.
	/// </summary>
	void jump_b_collision(){
        // Makes is_jump set the big_jump animator bool instead of the jump triggers.
        isBigJump = true;
        if(jump_power < ori_j_power *  (float)big_jump_rate)
        {
            jump_power = jump_power * (float)big_jump_rate;
        }
	}

	public void jump_b_exit(){
        jump_power = ori_j_power;
        isBigJump = false;
        anim.SetBool ("big_jump", false);
	}

    /// <summary>
    /// Refills by half the stage's base oxygen, without o2_rate; e.g. 20 left on a stage of 70
    /// becomes 55.
    /// </summary>
    public void time_reset()
    {
        float per = 0;
		per = (float)o2_distance;
		o2_ch ();
        o2_distance = per + (float)o2_distance * 0.5f;
    }

    void limit_b_collision()
    {
        if (nav_type != 3)
            isStBooster = true;
    }

    public void limit_b_exit()
    {
        isStBooster = false;
    }
   

	/// <summary>
	/// Sets base oxygen from the sector and stage; any stage other than 0 or 1 takes the third
	/// value. Sectors outside 0 to 12 use the last value.
	/// </summary>
	void o2_ch(){

       if(game_global.Instance.sel_sector == 0)
        {
            if (game_global.Instance.sel_stage == 0)
            {
                o2_distance = 70;

            }
            else if (game_global.Instance.sel_stage == 1)
            {
                o2_distance = 77;
            }
            else
                o2_distance = 65;

        }
        else if (game_global.Instance.sel_sector == 1)
        {
            if (game_global.Instance.sel_stage == 0)
            {
                o2_distance = 73;
            }
            else if (game_global.Instance.sel_stage == 1)
            {
                o2_distance = 80;
            }
            else
                o2_distance = 73;

        }
        else if (game_global.Instance.sel_sector == 2)
        {
            if (game_global.Instance.sel_stage == 0)
            {
                o2_distance = 58;

            }
            else if (game_global.Instance.sel_stage == 1)
            {
                o2_distance = 47;
            }
            else
            {
                o2_distance = 65;
            }

        }
        else if (game_global.Instance.sel_sector == 3)
        {
            if (game_global.Instance.sel_stage == 0)
            {
                o2_distance = 66;

            }
            else if (game_global.Instance.sel_stage == 1)
            {
                o2_distance = 60;
            }
            else
            {
                o2_distance = 63;
            }

        }
        else if (game_global.Instance.sel_sector == 4)
        {
            if (game_global.Instance.sel_stage == 0)
            {
                o2_distance = 70;

            }
            else if (game_global.Instance.sel_stage == 1)
            {
                o2_distance = 68;
            }
            else
            {
                o2_distance = 69;
            }

        }
        else if (game_global.Instance.sel_sector == 5)
        {
            if (game_global.Instance.sel_stage == 0)
            {
                o2_distance = 55;

            }
            else if (game_global.Instance.sel_stage == 1)
            {
                o2_distance = 55;
            }
            else
            {
                o2_distance = 57;
            }

        }
        else if (game_global.Instance.sel_sector == 6)
        {
            if (game_global.Instance.sel_stage == 0)
            {
                o2_distance = 78;

            }
            else if (game_global.Instance.sel_stage == 1)
            {
                o2_distance = 60;
            }
            else
            {
                o2_distance = 53;
            }

        }
        else if (game_global.Instance.sel_sector == 7)
        {
            if (game_global.Instance.sel_stage == 0)
            {
                o2_distance = 63;

            }
            else if (game_global.Instance.sel_stage == 1)
            {
                o2_distance = 62;
            }
            else
            {
                o2_distance = 70;
            }

        }
        else if (game_global.Instance.sel_sector == 8)
        {
            if (game_global.Instance.sel_stage == 0)
            {
                o2_distance = 68;

            }
            else if (game_global.Instance.sel_stage == 1)
            {
                o2_distance = 84;
            }
            else
            {
                o2_distance = 95;
            }

        }
        else if (game_global.Instance.sel_sector == 9)
        {
            if (game_global.Instance.sel_stage == 0)
            {
                o2_distance = 68;

            }
            else if (game_global.Instance.sel_stage == 1)
            {
                o2_distance = 78;
            }
            else
            {
                o2_distance = 70;
            }

        }
        else if (game_global.Instance.sel_sector == 10)
        {
            if (game_global.Instance.sel_stage == 0)
            {
                o2_distance = 69;

            }
            else if (game_global.Instance.sel_stage == 1)
            {
                o2_distance = 80;
            }
            else
            {
                o2_distance = 83;
            }

        }
        else if (game_global.Instance.sel_sector == 11)
        {
            if (game_global.Instance.sel_stage == 0)
            {
                o2_distance = 72;

            }
            else if (game_global.Instance.sel_stage == 1)
            {
                o2_distance = 105;
            }
            else
            {
                o2_distance = 58;
            }

        }
        else if (game_global.Instance.sel_sector == 12)
        {
            if (game_global.Instance.sel_stage == 0)
            {
                o2_distance = 85;

            }
            else if (game_global.Instance.sel_stage == 1)
            {
                o2_distance = 65;
            }
            else
            {
                o2_distance = 95;
            }

        }
        else
            o2_distance = 161.29033f;

    }

    /// <summary>
    /// Eases the speed gauge down to a random point, 0.15 per step, then hands off to upspeed; e.g.
    /// from 1.0 to a target of 0.3 it steps 0.85, 0.7, 0.55, 0.4, 0.25. The near-zero wait gives
    /// about one step per frame.
    /// </summary>
    public IEnumerator downspeed()
    {
        float target = Random.Range(0.05f, 0.4f);

        while (speed_var.value > target)
        {
            speed_var.value -= 0.15f;

            yield return new WaitForSeconds(0.0001f);
        }

        StartCoroutine("upspeed");
    }

    /// <summary>
    /// The rising half of the loop. Both are started by name so StopAllCoroutines in key_bord can
    /// end the loop.
    /// </summary>
    public IEnumerator upspeed()
    {
        float target = Random.Range(0.6f, 1f);

        while (speed_var.value < target)
        {
            speed_var.value += 0.15f;

            yield return new WaitForSeconds(0.0001f);
        }

        StartCoroutine("downspeed");
    }

}
