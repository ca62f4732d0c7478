// Stage play, the tutorial and the ending, played from the menu through the host's scenes.
using System.Linq;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

/// <summary>
/// Each fact starts from the fresh state Play sets up and reaches its stage through the menu, as a
/// player would.
/// </summary>
public class StageTests : Play
{
	// Enters stage sector-stage from the menu as the player does; setup runs in the menu first.
	static void Enter(int sector = 0, int stage = 0, System.Action setup = null)
	{
		// Two frames let the menu start before the selection is written.
		Load("game_main");
		Frames(2);
		gg.sel_sector = sector;
		gg.sel_stage = stage;
		// setup runs after the sector and stage are set, so it can override them or tap menu
		// buttons.
		if (setup != null) setup();
		Tap("main_manager", "select_stage_boutton");
		// Ten frames cover the loading scene. Anything other than back_stage fails here, before
		// the fact's own assertions.
		Frames(10);
		Assert.Equal("back_stage", Engine.Scene);
	}

	/// <summary>
	/// Read fresh each time, because the body is destroyed on death and returns on a continue.
	/// </summary>
	static Rigidbody Ship { get { return Find<Rigidbody>("body"); } }

	static state_controll Control { get { return Find<state_controll>("game_manager"); } }

	// A finger on the joystick, dragged from one point to another. The first touch starts the clock.
	static void Drag(float x0, float y0, float x1, float y1)
	{
		// OD opens the joystick. The second touch is set without a frame, so the caller decides
		// when the move is read.
		Tap("game_manager", "OD");
		Input.SetTouch(new Vector2(x0, y0));
		Frames(1);
		Input.SetTouch(new Vector2(x1, y1));
	}

	static void Release()
	{
		// The touch is cleared before OU, so the joystick no longer sees a finger when it is
		// released.
		Input.SetTouch();
		Tap("game_manager", "OU");
	}

	static void Jump()
	{
		Tap("game_manager", "press_jump_b");
		Frames(1);
	}

	/// <summary>
	/// Advances one second per step, so n steps are n seconds of stage time for the oxygen and
	/// play-time counts.
	/// </summary>
	static void Steps(int seconds) { for (int i = 0; i < seconds; i++) Engine.Step(1f); }

	/// <summary>
	/// The first four entries follow Die's causes, so Counters()[cause] is the counter that cause
	/// raises. The last two are the selected stage's deaths and play time.
	/// </summary>
	static int[] Counters() { return new[] { gg.d_crash, gg.d_fall, gg.d_o2, gg.d_dethb, gg.p_stage_info[0, gg.sel_sector, gg.sel_stage].deth_count, gg.p_stage_info[0, gg.sel_sector, gg.sel_stage].play_time }; }

	// Each cause of death, as the ship meets it: 0 a block at speed, 1 the plane, 2 no oxygen, 3 a death block.
	static void Die(int cause)
	{
		if (cause == 0)
		{
			// Fifteen speed-block contacts build enough speed that the nose hitting a block counts
			// as a crash.
			for (int i = 0; i < 15; i++) Hit("body", "OnTriggerStay", "speed_block");
			Frames(1);
			Hit("head", "OnTriggerEnter", "block");
		}
		else if (cause == 1) Hit("body", "OnCollisionEnter", "plane");
		else if (cause == 3) Hit("body", "OnTriggerEnter", "deth_b");
		else
		{
			// Touching starts the clock, and the loop steps up to 200 seconds until the body is
			// gone.
			Drag(100, 100, 100, 100);
			for (int i = 0; i < 200 && Shown("body"); i++) Engine.Step(1f);
		}
	}

	[Fact]
	public void Selecting_a_stage_loads_it_with_the_chosen_ship()
	{
		Load("game_main");
		Frames(2);
		// Sets the ship parts directly in the menu before choosing sector 1 stage b.
		gg.sp_event[0] = true;
		gg.sel_head = 2;
		gg.sel_body = 1;
		Tap("main_manager", "st1");
		Tap("main_manager", "stage_b");
		Tap("main_manager", "select_stage_boutton");
		Assert.Equal("loading", Engine.Scene);
		Frames(10);
		Assert.Equal("back_stage", Engine.Scene);
		// The stage prefab for the choice is the only child of game_manager.
		Assert.Equal("stage1-1", GameObject.Find("game_manager").transform.Cast<Transform>().Single().name);
		Assert.False(Shown("stage_temp"));
		Transform particles = GameObject.Find("particle_f").transform;
		// Of particle_f's children, the first is inactive and the second active.
		Assert.False(particles.GetChild(0).gameObject.activeSelf);
		Assert.True(particles.GetChild(1).gameObject.activeSelf);
		Assert.Equal(new[] { "head", "lwing", "rwing", "m_body" }, Ship.transform.Cast<Transform>().Select(t => t.name));
		Assert.Equal("head_i2", Find<MeshFilter>("m_head").mesh.name);
		Assert.Equal("head_i2", Find<MeshCollider>("head").sharedMesh.name);
		Assert.Equal("body_i1", Find<MeshCollider>("body").sharedMesh.name);
		// The bulb sprite set on entry reads bulb_bulb_3.
		Assert.Equal("bulb_bulb_3", Control.blub.spriteName);
	}

	[Fact]
	public void Keys_and_the_joystick_set_the_ship_velocity()
	{
		Enter();
		Input.SetKey(KeyCode.UpArrow, true);
		Frames(10);
		Input.SetKey(KeyCode.UpArrow, false);
		// Ten frames of the up key give 0.3 forward. A single frame of left gives a full -5
		// sideways.
		Assert.Equal(0.3f, Ship.velocity.z, 3);
		Input.SetKey(KeyCode.LeftArrow, true);
		Frames(1);
		Input.SetKey(KeyCode.LeftArrow, false);
		Assert.Equal(-5f, Ship.velocity.x);
		Drag(100, 100, 100, 300);
		Frames(5);
		// A 200-pixel upward drag gives 1.9 forward with no sideways speed, and the speed keeps
		// rising to 2.3 after release.
		Assert.Equal(1.9f, Ship.velocity.z, 3);
		Assert.Equal(0f, Ship.velocity.x);
		Assert.True(Shown("joy_off_ball"));
		Release();
		Frames(2);
		Assert.Equal(2.3f, Ship.velocity.z, 3);
		Assert.False(Shown("joy_off_ball"));
		// A drag right, then the finger held still, keeps its origin.
		Drag(300, 100, 500, 100);
		Frames(5);
		Assert.Equal(5f, Ship.velocity.x);
		Release();
		// With torch_mouse off, the sideways speed from a drag lasts while the finger is down and
		// goes back to 0 once it lifts.
		Find<joystic>("game_manager").torch_mouse = false;
		Drag(100, 100, 300, 100);
		Frames(2);
		Assert.Equal(5f, Ship.velocity.x);
		Release();
		Frames(2);
		Assert.Equal(0f, Ship.velocity.x);
		// With two fingers down, the one nearest the origin steers, the first one too.
		Find<joystic>("game_manager").torch_mouse = true;
		Drag(100, 100, 100, 100);
		// Two fingers are put down, then swapped between slots. The one near (100, 100) keeps
		// steering in either slot, giving +5.
		Input.SetTouch(new Vector2(900, 900), new Vector2(100, 105));
		Frames(1);
		Input.SetTouch(new Vector2(105, 100), new Vector2(900, 900));
		Frames(3);
		Assert.Equal(5f, Ship.velocity.x);
	}

	// Two presses from the ground, then a moment of falling (gravity is the test's part here).
	[Theory]
	[InlineData(0, -2.6f, true)]
	[InlineData(1, -1.8f, true)]
	[InlineData(2, -0.8692f, true)]
	[InlineData(3, -4.6f, false)]
	[InlineData(4, -3.8f, false)]
	public void Jumps_follow_the_wing_type(int wing, float fall, bool gravity)
	{
		Enter(setup: () => gg.sel_wing = wing);
		// The block collision puts the ship on the ground, so both presses count as jumps from
		// there.
		Hit("body", "OnCollisionEnter", "block");
		Jump();
		Jump();
		// Pushing 6 down before a frame shows each wing's fall speed. Wings 3 and 4 also turn
		// gravity off until the next landing.
		Ship.velocity -= new Vector3(0, 6, 0);
		Frames(1);
		Assert.Equal(fall, Ship.velocity.y, 3);
		Assert.Equal(gravity, Ship.useGravity);
		Hit("body", "OnCollisionEnter", "block");
		Assert.True(Ship.useGravity);
	}

	[Fact]
	public void Speed_boards_jump_pads_boosters_and_death_blocks()
	{
		Enter();
		Hit("body", "OnTriggerEnter", "speed_block");
		Hit("body", "OnTriggerStay", "speed_block");
		// Entering and then staying on a speed board gives 1.4 forward.
		Assert.Equal(1.4f, Ship.velocity.z, 3);
		Hit("body", "OnTriggerEnter", "jump_block");
		Hit("body", "OnTriggerEnter", "jump_block");
		// Each jump pad is counted, and two raise the jump power to 255. Leaving a pad sets it to
		// 170.
		Assert.Equal(255f, Control.jump_power);
		Hit("body", "OnCollisionEnter", "block");
		Jump();
		// A jump with raised power rises at 5.1 and sets the big_jump flag.
		Assert.Equal(5.1f, Ship.velocity.y, 3);
		Assert.True(Find<Animator>("m_body").GetBool("big_jump"));
		Hit("body", "OnTriggerExit", "jump_block");
		Assert.Equal(170f, Control.jump_power);
		Drag(100, 100, 300, 100);
		Frames(2);
		float side = Ship.velocity.x;
		Assert.True(side > 0);
		// While inside limit_b, the sideways speed stays as it was after release, and it falls to
		// 0 one frame after leaving.
		Hit("body", "OnTriggerEnter", "limit_b");
		Release();
		Frames(3);
		Assert.Equal(side, Ship.velocity.x);
		Hit("body", "OnTriggerExit", "limit_b");
		Frames(1);
		Assert.Equal(0f, Ship.velocity.x);
		// A death block kills at once: it counts d_dethb, removes the body and shows gameover_p.
		Hit("body", "OnTriggerEnter", "deth_b");
		Assert.Equal(1, gg.d_dethb);
		Assert.False(Shown("body"));
		Assert.True(Shown("gameover_p"));
	}

	[Fact]
	public void The_nose_holds_the_ship_and_the_wings_block_their_side()
	{
		Enter();
		Frames(1);
		Input.SetKey(KeyCode.UpArrow, true);
		Frames(10);
		// The nose on a block stops forward speed. After it leaves, ten frames of the key bring it
		// back to 0.3.
		Hit("head", "OnTriggerEnter", "block");
		Frames(5);
		Assert.Equal(0f, Ship.velocity.z);
		Hit("head", "OnTriggerExit", "block");
		Frames(10);
		Input.SetKey(KeyCode.UpArrow, false);
		Assert.Equal(0.3f, Ship.velocity.z, 3);
		// A wing on a block stops movement toward that side only. Left is blocked until the left
		// wing leaves, and right is blocked by the right wing.
		Hit("lwing", "OnTriggerEnter", "block");
		Hit("rwing", "OnTriggerStay", "block");
		Input.SetKey(KeyCode.LeftArrow, true);
		Frames(1);
		Assert.Equal(0f, Ship.velocity.x);
		Hit("lwing", "OnTriggerExit", "block");
		Frames(1);
		Assert.Equal(-5f, Ship.velocity.x);
		Input.SetKey(KeyCode.LeftArrow, false);
		Input.SetKey(KeyCode.RightArrow, true);
		Frames(1);
		Assert.Equal(0f, Ship.velocity.x);
		Die(0);
		Assert.Equal(1, gg.d_crash);
		Assert.False(Shown("body"));
	}

	[Fact]
	public void Oxygen_drains_once_the_ship_runs_and_runs_out()
	{
		Enter();
		// Without a touch the clock has not started, so five seconds leave the gauge at 100.
		Steps(5);
		Assert.Equal("100", Control.o2gage.text);
		Drag(100, 100, 100, 100);
		Steps(56);
		Assert.Equal("20", Control.o2gage.text);
		Assert.NotEqual("oxygen_low", Control.o2sp.spriteName);
		Steps(1);
		Assert.Equal("19", Control.o2gage.text);
		// The low sprite comes on as the gauge passes below 20. The timer shows the 57 seconds
		// since the touch, zero-padded to three digits.
		Assert.Equal("oxygen_low", Control.o2sp.spriteName);
		Assert.Equal("057", Control.temptiem.text);
		// The ship survives to 70 seconds and the oxygen death comes at 71.
		Steps(13);
		Assert.True(Shown("body"));
		Steps(1);
		Assert.Equal(1, gg.d_o2);
		Assert.False(Shown("body"));
	}

	// The gauge counts against the engine's unscaled base; a continue keeps what was left and adds half a base.
	[Fact]
	public void The_engine_stretches_the_oxygen_and_a_continue_refills_half()
	{
		Enter(0, 1, () => gg.sel_engine = 2);
		Frames(1);
		// Engine 2 shows 110 at the start.
		Assert.Equal("110", Control.o2gage.text);
		Die(2);
		// The gauge ran out after 85 seconds of play.
		Assert.Equal(85, gg.p_stage_info[0, 0, 1].play_time);
		Tap("game_manager", "ShowUnityAdsa");
		Frames(1);
		// Nothing was left, so the continue gives half of the base of 100: 50.
		Assert.Equal("50", Control.o2gage.text);
	}

	[Fact]
	public void A_slow_time_bulb_slows_the_game_until_it_is_spent()
	{
		Enter();
		Tap("game_manager", "time_b_click");
		// A bulb sets time scale 0.4, turns the blur on and counts one use.
		Assert.Equal(0.4f, Time.timeScale);
		Assert.True(Find<MotionBlur>("main_camera").enabled);
		Assert.Equal(1, gg.time_sleep_count);
		Assert.True(Shown("on"));
		// At 199 frames the slowdown still holds, and by 201 it has ended.
		Frames(199);
		Assert.Equal(0.4f, Time.timeScale);
		Frames(2);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Find<MotionBlur>("main_camera").enabled);
		// The last bulb, the third child, is spent first and shows cracked.
		Transform last = GameObject.Find("time_gages").transform.GetChild(2);
		Assert.Equal("bulb_bulb_cracked_2", last.GetChild(0).GetComponent<UISprite>().spriteName);
		Assert.False(last.GetChild(1).gameObject.activeSelf);
		Assert.True(Shown("off"));
	}

	// Turning a bulb off early still spends it; with none left the button dies. G only toggles the blur.
	[Fact]
	public void Each_use_spends_a_bulb_and_then_the_button_stops()
	{
		Enter();
		for (int i = 0; i < 2; i++)
		{
			Tap("game_manager", "time_b_click");
			Frames(10);
			Tap("game_manager", "time_b_click");
			Assert.Equal(1f, Time.timeScale);
		}
		Transform gages = GameObject.Find("time_gages").transform;
		// Two early stops crack the second and third bulbs.
		Assert.All(new[] { 1, 2 }, i => Assert.Equal("bulb_bulb_cracked_2", gages.GetChild(i).GetChild(0).GetComponent<UISprite>().spriteName));
		Tap("game_manager", "time_b_click");
		// The third tap finds no bulb left: the button is disabled, the count stays at 2 and time
		// is not slowed.
		Assert.False(Control.time_bt.enabled);
		Assert.Equal(2, gg.time_sleep_count);
		Assert.Equal(1f, Time.timeScale);
		Input.SetKey(KeyCode.G, true);
		Frames(1);
		Input.SetKey(KeyCode.G, false);
		Frames(1);
		Assert.True(Find<MotionBlur>("main_camera").enabled);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void Over_top_speed_the_gauge_jitters_and_the_meter_turns()
	{
		Enter();
		// Fifty-one speed contacts pass top speed. The gauge then shows speed_over and jitters
		// within its range.
		for (int i = 0; i < 51; i++) Hit("body", "OnTriggerStay", "speed_block");
		Frames(4);
		Assert.Equal("speed_over", Control.speed_sp.spriteName);
		Assert.InRange(Control.speed_var.value, 0.01f, 0.99f);
		Hit("body", "OnCollisionStay", "block");
		// Ground contact over top speed leaves 35.7 forward.
		Assert.Equal(35.7f, Ship.velocity.z, 3);
		Hit("body", "OnTriggerExit", "speed_block");
		for (int i = 0; i < 3; i++) Hit("body", "OnCollisionStay", "block");
		Frames(1);
		Assert.Equal("speed_meter", Control.speed_sp.spriteName);
		// Below top speed the meter reads speed over 35, so 34.8 gives about 0.994.
		Assert.Equal(34.8f / 35f, Control.speed_var.value, 3);
	}

	[Fact]
	public void The_camera_follows_switches_and_shakes_on_a_hard_landing()
	{
		Enter();
		Transform cam = GameObject.Find("main_camera").transform;
		float behind = cam.position.z - Ship.transform.position.z;
		for (int i = 0; i < 15; i++) Hit("body", "OnTriggerStay", "speed_block");
		Frames(60);
		// While speeding up, the camera keeps its distance behind within 0.2.
		Assert.InRange(cam.position.z - Ship.transform.position.z - behind, -0.2f, 0f);
		Tap("camera_manager", "camera_sw_c");
		Assert.Equal("camera_b", Find<UISprite>("camera_button").spriteName);
		Assert.False(gg.is_stage_camera_hero);
		Hit("body", "OnCollisionEnter", "block");
		Jump();
		// A fall at 10 onto a block counts as a hard landing. The camera dips 0.05 and a vibration
		// of 15 is sent.
		Ship.velocity = new Vector3(0, -10, 0);
		Frames(1);
		float y = cam.position.y;
		Hit("body", "OnCollisionEnter", "block");
		Frames(1);
		Assert.Equal(y - 0.05f, cam.position.y, 3);
		Assert.Contains(15, VibrationManager.Vibrations);
	}

	[Fact]
	public void Triggers_set_the_blocks_moving_and_warps_carry_the_ship()
	{
		// A fixed seed keeps the random blocks and warp colours the same on every run.
		Random.seed = 1;
		Enter();
		Transform grows = GameObject.Find("variable_block").transform;
		float y = grows.localScale.y;
		Frames(1);
		// variable_block grows 0.1 each frame.
		Assert.Equal(y + 0.1f, grows.localScale.y, 3);
		Hit("triger_move", "OnTriggerEnter", "body");
		Hit("triger_mm", "OnTriggerEnter", "body");
		Hit("triger_rotate", "OnTriggerEnter", "body");
		Hit("ran_triger", "OnTriggerEnter", "body");
		Frames(60);
		// triger_move removes its component once it has fired.
		Assert.Null(Find<triger_move>("triger_move"));
		// After 60 frames move_block is at 5 and the rotating blocks are at 90 degrees. After 60
		// more, move_block is back at 0, and the multi block reaches (5, 5, 0) 35 frames later.
		Assert.Equal(5f, GameObject.Find("move_block").transform.localPosition.y, 3);
		Assert.Equal(new Vector3(5, 0, 0), GameObject.Find("move_block_multi").transform.localPosition);
		Assert.Equal(90f, GameObject.Find("rotate_block").transform.eulerAngles.z, 1);
		Assert.Equal(90f, GameObject.Find("ran_block0").transform.eulerAngles.z, 1);
		Frames(60);
		Assert.Equal(0f, GameObject.Find("move_block").transform.localPosition.y, 3);
		Frames(35);
		Assert.Equal(new Vector3(5, 5, 0), GameObject.Find("move_block_multi").transform.localPosition);
		GameObject gate = GameObject.Find("warp_in0"), exit = GameObject.Find("warp_in0").GetComponent<warp>().target_position;
		// A warp and its exit share a colour taken from shop_colors, and entering puts the ship
		// exactly at the exit.
		Assert.Equal(gate.GetComponent<MeshRenderer>().material.color, exit.GetComponent<MeshRenderer>().material.color);
		Assert.Contains(gate.GetComponent<MeshRenderer>().material.color, gg.shop_colors);
		Hit("warp_in0", "OnTriggerEnter", "body");
		Assert.Equal(exit.transform.position, Ship.transform.position);
		Tap("jump_button", "botton_csd");
		Frames(1);
		Assert.True(Find<TweenAlpha>("jump_button").enabled);
		// In random-interval mode the block waits its whole interval again after each step.
		Find<variable_block>("variable_block").rand_time_sw = true;
		int steps = 0;
		for (int i = 0; i < 600; i++)
		{
			y = grows.localScale.y;
			Frames(1);
			if (grows.localScale.y != y) steps++;
		}
		// Six hundred frames must hold between 2 and 300 size changes, so the block neither stalls
		// nor changes on every frame.
		Assert.InRange(steps, 2, 300);
	}

	[Fact]
	public void The_goal_records_the_clear_grants_the_reward_and_returns_to_the_menu()
	{
		// The other two stages of sector 0 are marked cleared before entry.
		Enter(0, 0, () => { gg.p_stage_info[0, 0, 1].is_clear = gg.p_stage_info[0, 0, 2].is_clear = true; });
		Drag(100, 100, 100, 100);
		Steps(10);
		Hit("body", "OnCollisionEnter", "goal");
		player_inf.p_stage_inf record = gg.p_stage_info[0, 0, 0];
		Assert.True(record.is_clear);
		// The clear time is the 10 seconds since the touch, recorded as the best time and as play
		// time.
		Assert.Equal(10f, record.min_clear_time, 3);
		Assert.Equal(10, record.play_time);
		Assert.True(gg.item_hash[0, 0, 0].beffect);
		Assert.Equal("head", Find<MeshFilter>("get_it").mesh.name);
		Assert.True(Shown("item_ef") && Shown("arrive") && Shown("end_button"));
		// The reward opens slot [0, 0, 0] and raises max_i_head to 2. ls_num becomes 1 and sector
		// 0's time score is reported.
		Assert.Equal(2, gg.max_i_head);
		Assert.Equal(1, gg.ls_num);
		Assert.Contains("ReportScore LEADERBOARD_SECTOR_0_TIME 10", Social.Reports);
		GameObject menu = GameObject.Find("root_object").transform.GetChild(0).gameObject;
		// The hidden menu, child 0 of root_object, already marks the new item before the return.
		Assert.True(menu.transform.Find("new_item").gameObject.activeSelf);
		Tap("end_button", "button_delete");
		Assert.False(Find<BoxCollider>("end_button").enabled);
		Tap("game_manager", "comeback_stage");
		Frames(30);
		// The return goes through null_scene, and the menu kept under root_object becomes active
		// again.
		Assert.Equal("null_scene", Engine.Scene);
		Assert.True(menu.activeSelf);
	}

	[Fact]
	public void A_death_counts_and_a_watched_ad_continues_from_the_checkpoint()
	{
		Enter(1, 0);
		// The ship is moved to z 400, past the checkpoint at 207, before it dies.
		Ship.transform.position = new Vector3(3, 1, 400);
		Die(1);
		Assert.Equal(new[] { 0, 1, 0, 0, 1, 0 }, Counters());
		Assert.True(Shown("gameover_p") && Shown("over_text") && Shown("boomparticle"));
		// The blast appears one unit above and one unit behind the ship.
		Assert.Equal(new Vector3(3, 2, 399), GameObject.Find("boomparticle").transform.position);
		Tap("game_manager", "ShowUnityAdsa");
		// The continue puts every counter back and respawns at the checkpoint.
		Assert.Equal(new[] { 0, 0, 0, 0, 0, 0 }, Counters());
		Assert.Equal(new Vector3(0, 2, 207), Ship.transform.position);
		Assert.False(Shown("gameover_p"));
		Die(3);
		// After a continue has been used, the next death shows no continue button. retry_c brings
		// it back.
		Assert.False(Shown("continu_b"));
		Assert.Equal(new Vector3(0, -188, 0), GameObject.Find("offr").transform.localPosition);
		Tap("game_manager", "retry_c");
		Assert.True(Find<stage_manager>("game_manager").continu_b.activeSelf);
		Tap("game_manager", "comeback_stage_not_clear");
		Frames(30);
		Assert.Equal("null_scene", Engine.Scene);
		// Only the second death is kept, because the continue undid the first one.
		Assert.Equal(1, gg.p_stage_info[0, 1, 0].deth_count);
	}

	// A continue undoes exactly what the death counted, whatever the cause.
	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void A_continue_undoes_the_death_counters(int cause)
	{
		Enter(2, 1);
		int[] before = Counters();
		Die(cause);
		// The cause's own counter is the one that becomes 1.
		Assert.Equal(1, Counters()[cause]);
		Tap("game_manager", "ShowUnityAdsa");
		Assert.Equal(before, Counters());
		Assert.True(Shown("body"));
	}

	// The respawn is the nearest checkpoint behind the ship, with its x and y.
	[Theory]
	[InlineData(1, 0, 400, 0, 2, 207)]
	[InlineData(1, 0, 207, 0, 2, 207)]
	[InlineData(1, 0, 100, 0, 2, 0)]
	[InlineData(1, 2, 300, 0, 2, 269)]
	[InlineData(1, 2, 600, 0, 2, 524)]
	[InlineData(4, 2, 200, 5, 2, 189)]
	[InlineData(0, 2, 100, 0, 3, 86)]
	public void The_respawn_point_is_the_last_checkpoint_passed(int sector, int stage, float z, float x, float y, float at)
	{
		Enter(sector, stage);
		// x is set to 1 and y to 1, so the respawn's x and y come from the checkpoint, not from
		// the ship.
		Ship.transform.position = new Vector3(1, 1, z);
		Die(1);
		Tap("game_manager", "ShowUnityAdsa");
		Assert.Equal(new Vector3(x, y, at), Ship.transform.position);
	}

	[Fact]
	public void The_tutorial_pauses_at_its_events_and_its_clear_returns_to_the_menu()
	{
		Load("game_main");
		Frames(2);
		Tap("main_manager", "tutorial_mode_yes");
		Frames(10);
		Assert.Equal("tutorial", Engine.Scene);
		AudioSource music = GameObject.Find("root_object").transform.GetChild(1).GetComponent<AudioSource>();
		// The music source is the second child of root_object. It starts on tutorial_music0 and
		// switches to tutorial_music1 on the return.
		Assert.Equal("tutorial_music0", music.clip.name);
		Tap("game_manager", "next_b1");
		for (int i = 0; i < 5; i++) Tap("game_manager", "next_b2");
		Assert.Equal("tutorial_page_7", Find<UnityEngine.UI.Image>("p2").sprite.name);
		// The seventh page ends the book and shows p3, with the jump button still disabled.
		Tap("game_manager", "next_b2");
		Assert.True(Shown("p3"));
		Assert.False(Find<BoxCollider>("jump_button").enabled);
		// bu_on freezes time until 29 speed contacts resume it.
		Tap("game_manager", "bu_on");
		Assert.Equal(0f, Time.timeScale);
		for (int i = 0; i < 29; i++) Hit("body", "OnTriggerStay", "speed_block");
		Frames(1);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Shown("p4"));
		// Trigger 1 pauses until a downward drag plays. Trigger 2 does not pause during a sideways
		// drag.
		Hit("1", "OnTriggerEnter", "body");
		Assert.Equal(0f, Time.timeScale);
		Drag(100, 300, 100, 100);
		Frames(30);
		Assert.Equal(1f, Time.timeScale);
		Release();
		Hit("2", "OnTriggerEnter", "body");
		Drag(100, 100, 300, 100);
		Frames(3);
		Assert.Equal(1f, Time.timeScale);
		Release();
		Hit("3", "OnTriggerEnter", "body");
		Assert.True(Shown("jmpimage"));
		Assert.False(Find<BoxCollider>("jump_button").enabled);
		// Trigger 3 pauses with the jump hint. j_touch resumes time and enables the jump button.
		Tap("game_manager", "j_touch");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Find<BoxCollider>("jump_button").enabled);
		// A fall in the tutorial keeps the tutorial scene and shows p1 again, without a game-over.
		Hit("body", "OnCollisionEnter", "plane");
		Frames(1);
		Assert.Equal("tutorial", Engine.Scene);
		Assert.True(Shown("p1"));
		Frames(2);
		Hit("body", "OnCollisionEnter", "goal");
		Assert.Contains("ReportProgress ACHIEVEMENT_ID_TUTORIAL 100", Social.Reports);
		Assert.True(Shown("arrive"));
		Tap("game_manager", "comeback_stage");
		// The return sets s_time to 1.
		Assert.Equal(1, gg.s_time);
		Assert.Equal("tutorial_music1", music.clip.name);
		Frames(30);
		Assert.Equal("null_scene", Engine.Scene);
	}

	[Fact]
	public void The_last_stage_ends_with_the_captured_ship_the_dialog_and_the_achievements()
	{
		// Every other stage is cleared, and an earlier death in 12-2 took 5 seconds.
		Enter(12, 2, () =>
		{
			// Every stage is cleared except sector 12 stage 2.
			for (int s = 0; s < gg.max_sector; s++) for (int j = 0; j < 3; j++) gg.p_stage_info[0, s, j].is_clear = s < 12 || j < 2;
			gg.p_stage_info[0, 12, 2].play_time = 5;
		});
		Drag(100, 100, 100, 100);
		Steps(30);
		Hit("ending", "OnTriggerEnter", "body");
		Assert.False(Control.enabled);
		// Thirty more seconds on top of the earlier 5 gives 35, recorded as the ending starts.
		Assert.Equal(35, gg.p_stage_info[0, 12, 2].play_time);
		Frames(620);
		// After 620 frames the ship sits at capture3 and the stage camera is off.
		Assert.Equal(GameObject.Find("capture3").transform.position, Ship.transform.position);
		Assert.False(Find<stage_camera>("camera_manager").enabled);
		ending_s ending = Find<ending_s>("ending");
		for (int line = 0; line < 5; line++)
		{
			while (!Shown("nex_butt")) Frames(10);
			if (line == 0) Assert.Equal("finally i found the ship", ending.dialog.text);
			Tap("ending", "nextbutton");
		}
		Assert.Equal("mouth_smile", ending.mouse.spriteName);
		Frames(450);
		// The clear, the two achievements and load_flg all come within 450 frames after the
		// dialog.
		Assert.True(gg.p_stage_info[0, 12, 2].is_clear);
		Assert.Contains("ReportProgress ACHIEVEMENT_ID_END 100", Social.Reports);
		Assert.Contains("ReportProgress ACHIEVEMENT_ID_AIR_PRESS 100", Social.Reports);
		Assert.Equal(1, PlayerPrefs.GetInt("load_flg"));
		Assert.True(Shown("last_p"));
		Tap("ending", "exit_end2");
		Assert.True(Shown("last_labe1"));
		Tap("ending", "load_main");
		Frames(1);
		// load_main removes root_object before game_main loads.
		Assert.False(Shown("root_object"));
		Frames(10);
		Assert.Equal("game_main", Engine.Scene);
		Tap("main_manager", "star_value");
		Frames(120);
		Tap("main_manager", "menu_click");
		Assert.True(Shown("menu_window"));
		// The all-clear is reported once, even after the ending and the menu run its checks again.
		Assert.Single(Social.Reports, r => r.EndsWith("_ALL_CLEAR 100"));
	}

	[Fact]
	public void The_stage_loader_shows_its_progress()
	{
		Enter();
		UILabel shown = Scenes.Label("load_num", null);
		// Puts a load_manager with its own label into the running stage.
		Scenes.Make<load_manager>("load_manager").load_num = shown;
		System.Collections.Generic.List<string> seen = new System.Collections.Generic.List<string>();
		for (int i = 0; i < 6; i++) { Frames(1); seen.Add(shown.text); }
		Assert.Equal("back_stage", Engine.Scene);
		Assert.False(Shown("load_manager"));
		// The label counts up in steps of 25 per frame, and back_stage loads again without the
		// manager.
		Assert.Equal(new[] { "0", "25", "50" }, seen.Take(3));
	}

	[Fact]
	public void A_recorded_stage_is_paused_for_the_ad_and_shared_after_the_clear()
	{
		// rec_on_click in the menu starts recording before the stage loads.
		Enter(setup: () => Tap("main_manager", "rec_on_click"));
		Assert.True(Everyplay.IsRecording());
		Assert.True(Shown("rec_sp"));
		Die(1);
		Assert.True(Shown("video_send"));
		// The ad pauses the recording, which is running again afterwards, and the share button
		// stays hidden.
		Tap("game_manager", "ShowUnityAdsa");
		Assert.Contains("Everyplay.PauseRecording", Engine.Services);
		Assert.False(Everyplay.IsPaused());
		Assert.False(Shown("video_send"));
		Hit("body", "OnCollisionEnter", "goal");
		Frames(20);
		Assert.Equal("video_recorded_0", Find<UISprite>("video_send").spriteName);
		Tap("game_manager", "click_video_sendd");
		Assert.False(Everyplay.IsRecording());
		// Sending stops the recording and opens sharing with the stage name, sector, settle and
		// clear state.
		Assert.Contains("Everyplay.ShowSharingModal name=Stars road sector=1 settle=1 state=clear", Engine.Services);
		Tap("game_manager", "comeback_stage");
		Frames(30);
		Tap("main_manager", "ever_click");
		Assert.Equal("Everyplay.Show", Engine.Services.Last());
	}

	[Fact]
	public void The_goal_sound_fades_in_the_goal_music_plays_and_sound_off_mutes_the_stage()
	{
		Enter();
		AudioSource sound = Find<AudioSource>("stage_audio"), music = GameObject.Find("root_object").transform.GetChild(1).GetComponent<AudioSource>();
		Hit("body", "OnCollisionEnter", "goal");
		// The goal sound loops eff3 and fades in to 0.15 within 13 frames, while the music
		// switches to goal.
		Assert.Equal("eff3", sound.clip.name);
		Assert.True(sound.loop);
		Frames(13);
		Assert.Equal(0.15f, sound.volume, 3);
		Assert.Equal("goal", music.clip.name);
		Tap("game_manager", "comeback_stage");
		Frames(30);
		// Back in the menu, the music returns to looping track0.
		Assert.Equal("track0", music.clip.name);
		Assert.True(music.loop);
		// Sound off in the menu carries into the next stage: stage_audio is disabled and nothing
		// plays.
		Tap("main_manager", "cheak_s_c");
		Tap("main_manager", "select_stage_boutton");
		Frames(10);
		sound = Find<AudioSource>("stage_audio");
		Tap("stage_audio", "button_cli");
		Assert.False(sound.enabled);
		Assert.Empty(sound.played);
	}
}
