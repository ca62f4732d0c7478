// The stage scenes. back_stage holds every "stage<sector>-<stage>" course under stage_temp (stage_manager
// keeps the selected one), the ship, its camera, the HUD and, for stage 12-2, the ending. tutorial holds
// the tutorial course with its event triggers 1 to 8. Both rely on the menu's root_object being kept.
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public static partial class Scenes
{
	/// <summary>
	/// Builds the stage scene by adding the stage_manager's pieces on top of what Stage shares with
	/// the tutorial.
	/// </summary>
	static void BackStage()
	{
		GameObject gm = Make("game_manager");
		stage_manager sm = gm.AddComponent<stage_manager>();
		// stage_manager and state_controll share the game_manager object with the joystick that
		// Stage adds.
		state_controll sc = gm.AddComponent<state_controll>();
		GameObject body = Stage(gm, sc, false);
		// Both objects depend on Stage having run first. ui is found as the parent of stage_audio,
		// which Stage makes under ui_root.
		GameObject cam = sc.camera_manager, ui = sc.stag_audio.transform.parent.gameObject;
		// speed_l is a child of the HUD panel, so the search upward returns stage_p.
		sm.stage_p = sc.speed_l.GetComponentInParent<UIPanel>();
		GameObject hud = sm.stage_p.gameObject;
		sm.ch_ter = body;
		// Stage created the plane active at the scene root, so Find can see it.
		sm.plane = GameObject.Find("plane");
		sm.particle_f = Make("particle_f");
		// Makes particle0 to particle12, all inactive, and then turns particle0 on.
		Children(sm.particle_f, "particle", 13, false)[0].SetActive(true);
		sm.boomparticle = Make("boomparticle", null, false);
		sm.boomparticle1 = Make("boomparticle1", null, false);
		sm.paint_temp = Model("paint_temp", null);
		sm.get_it = Model("get_it", null);
		sm.ship_temp = Make("ship_temp", null, false);
		// These copies are numbered ship#1 to ship#5 and hold head, body, wing and engine models.
		for (int i = 1; i <= 5; i++)
		{
			GameObject v = Make("ship#" + i, sm.ship_temp);
			foreach (string part in new[] { "head", "body", "wing", "engine" }) Model(part, v);
		}
		sm.arrive = Make("arrive", ui, false);
		sm.item_ef = Make("item_ef", ui, false);
		sm.end_button = Button("end_button", ui, false).gameObject;
		sm.end_button.AddComponent<thisdelet>();
		sm.rec_sp = Sprite("rec_sp", hud, false).gameObject;
		sm.video_send = Fade(Sprite("video_send", ui, false).gameObject, 0, 1);
		sm.gameover_p = Make<UIPanel>("gameover_p", ui, false);
		// The game-over panel starts inactive with a disabled fade-in from 0 to 1. Its three
		// buttons below are active children, so they show when the panel does.
		Fade(sm.gameover_p.gameObject, 0, 1);
		sm.over_text = Label("over_text", ui, false);
		sm.continu_b = Button("continu_b", sm.gameover_p.gameObject).gameObject;
		sm.offr = Button("offr", sm.gameover_p.gameObject).gameObject;
		sm.resetar = Button("resetar", sm.gameover_p.gameObject).gameObject;
		sm.stage_temp = Make("stage_temp");
		// Makes thirteen sectors of three stages, stage0-0 to stage12-2: 39 inactive courses, all
		// built by Course.
		for (int s = 0; s <= 12; s++)
			for (int t = 0; t <= 2; t++) Course(Make("stage" + s + "-" + t, sm.stage_temp, false), body);
		// A fortieth course, stage12-2temp, is added apart from the grid of stages.
		Course(Make("stage12-2temp", sm.stage_temp, false), body);
		// The ending: its trigger in stage 12-2, its panels in the UI.
		GameObject last = sm.stage_temp.transform.Find("stage12-2").gameObject;
		ending_s e = Solid("ending", last).AddComponent<ending_s>();
		e.stage_m = gm;
		e.shipboy = body;
		e.camera_stage = cam;
		e.audi = sc.stag_audio;
		e.stage_pp = hud;
		e.end_ship = Make("end_ship", last);
		e.space_man = Make("space_man", last);
		Children(e.space_man, "spaceman", 2, false);
		e.particle_ending = Make("particle_ending", last, false);
		GameObject[] to = Children(last, "capture", 4);
		// Places the four capture points rising and receding: (0,3,20), (0,4,30), (0,5,40),
		// (0,6,50).
		for (int i = 0; i < to.Length; i++) to[i].transform.localPosition = new Vector3(0, 3 + i, 20 + 10 * i);
		e.target_position_obj = to[0];
		e.target_position_obj1 = to[1];
		e.target_position_obj2 = to[2];
		e.target_position_obj3 = to[3];
		e.ending_p = Fade(Make<UIPanel>("ending_p", ui, false).gameObject, 0, 1);
		e.dialog = Label("dialog", e.ending_p);
		e.mouse = Sprite("mouse", e.ending_p);
		e.nex_butt = Button("nex_butt", e.ending_p, false).gameObject;
		e.last_p = Fade(Make<UIPanel>("last_p", ui, false).gameObject, 0, 1);
		// last_labe fades from 1 to 0, the reverse of the panels' fade-ins.
		e.last_labe = Fade(Label("last_labe", ui, false).gameObject, 1, 0);
		e.last_labe1 = Label("last_labe1", ui, false).gameObject;
	}

	/// <summary>
	/// Builds the tutorial scene: the shared Stage pieces plus tutorial_manager, a single course
	/// and eight event triggers.
	/// </summary>
	static void Tutorial()
	{
		GameObject gm = Make("game_manager");
		tutorial_manager tm = gm.AddComponent<tutorial_manager>();
		state_controll sc = gm.AddComponent<state_controll>();
		// Only the controller's flag is set here; ship_body gets its own flag through Stage's
		// tutorial argument.
		sc.is_tutorial = true;
		// Event 2 waits for a side speed beyond 5, which full tilt reaches only above the script's default 5.
		sc.moveside_speed = 7;
		GameObject body = Stage(gm, sc, true);
		GameObject ui = sc.stag_audio.transform.parent.gameObject;
		// Two clips, tutorial_music0 and tutorial_music1.
		tm.back1 = Clips("tutorial_music", 2);
		tm.ch_ter = body;
		tm.plane = GameObject.Find("plane");
		tm.stage_p = sc.speed_l.GetComponentInParent<UIPanel>();
		tm.ui_controll = tm.stage_p.gameObject;
		tm.timeslp = sc.time_bt.gameObject;
		// The time button is deactivated in the tutorial.
		tm.timeslp.SetActive(false);
		tm.boomparticle = Make("boomparticle", null, false);
		tm.arrive = Make("arrive", ui, false);
		tm.end_button = Button("end_button", ui, false).gameObject;
		// The Image components are uGUI; p1 starts shown, while p2 to p4 start hidden.
		tm.p1 = Make<Image>("p1", ui).gameObject;
		tm.p2 = Make<Image>("p2", ui, false).gameObject;
		tm.p3 = Make<Image>("p3", ui, false).gameObject;
		tm.p4 = Make<Image>("p4", ui, false).gameObject;
		tm.jmpimage = Make("jmpimage", ui, false);
		tm.redimage = Make("redimage", ui, false);
		tm.greenimage = Make("greenimage", ui, false);
		tm.time_img = Make("time_img", ui, false);
		tm.bigb = Make("bigb", ui, false);
		tm.limitb = Make("limitb", ui, false);
		// The tutorial course is its own active scene root, not a child of stage_temp.
		GameObject course = Make("tutorial_course");
		Course(course, body);
		// Makes triggers named "1" to "8", each pointing at the game manager.
		for (int i = 1; i <= 8; i++) Solid(i.ToString(), course).AddComponent<tutorial_triger>().manager_s = gm;
	}

	// What both scenes share: the ship built by define_ship, the joystick, the camera, the HUD that
	// state_controll drives, the stage sounds and the plane below. Returns the ship's body.
	static GameObject Stage(GameObject gm, state_controll sc, bool tutorial)
	{
		// The joystick sits on the caller's game_manager beside state_controll.
		joystic js = gm.AddComponent<joystic>();
		GameObject ship = Make("ship");
		ship.transform.position = new Vector3(0, 1, 0);
		define_ship ds = ship.AddComponent<define_ship>();
		// The part model lists hang under an inactive root.
		GameObject parts = Make("ship_parts", null, false);
		ds.head_i = Models("head_i", parts);
		ds.body_i = Models("body_i", parts);
		ds.rwing_i = Models("rwing_i", parts);
		ds.lwing_i = Models("lwing_i", parts);
		ds.engine_i = Models("engine_i", parts);
		ds.get_item = Model("get_item", parts);
		Model("m_head", ship);
		// The head carries a MeshCollider, and the next line adds a BoxCollider to the same
		// object.
		Model("head", ship).AddComponent<MeshCollider>();
		ship.transform.Find("head").gameObject.AddComponent<BoxCollider>();
		GameObject body = Model("body", ship);
		// The body is the physics piece: it is tagged "ch" and has a collider, a Rigidbody and
		// ship_body.
		body.tag = "ch";
		body.AddComponent<MeshCollider>();
		body.AddComponent<Rigidbody>();
		body.AddComponent<ship_body>().is_tutorial = tutorial;
		// m_body is the mesh that the controller animates.
		sc.mesh_ship = Model("m_body", ship);
		sc.mesh_ship.AddComponent<Animator>().runtimeAnimatorController = new RuntimeAnimatorController { name = "ship_animator" };
		// Each wing gets a visual m_ model plus a same-named model with a MeshCollider.
		foreach (string n in new[] { "rwing", "lwing" }) { Model("m_" + n, ship); Model(n, ship).AddComponent<MeshCollider>(); }
		Model("engine", ship);
		sc.engine_o = Make("engine_o", ship);
		// Makes ten active flames, flame0 to flame9, each with a ParticleSystem.
		foreach (GameObject flame in Children(sc.engine_o, "flame", 10)) flame.AddComponent<ParticleSystem>();
		sc.game_obj_ch = body;

		GameObject cm = Make("camera_manager");
		stage_camera cc = cm.AddComponent<stage_camera>();
		cc.main_camera = Make<Camera>("main_camera", cm);
		// The camera starts 5 units above and 10 behind the ship's start at (0,1,0).
		cc.main_camera.transform.position = new Vector3(0, 6, -10);
		cc.main_camera.gameObject.AddComponent<MotionBlur>().enabled = false;
		cc.playerObject = body;
		sc.camera_manager = cm;
		sc.main_c = cc.main_camera;

		GameObject ui = Make("ui_root");
		js.came = Make("ui_camera", ui);
		js.came.AddComponent<Camera>();
		js.came.AddComponent<UICamera>();
		// The HUD panel's alpha tween runs from 1 to 0, unlike the fade-ins elsewhere.
		GameObject hud = Fade(Make<UIPanel>("stage_p", ui).gameObject, 1, 0);
		sc.speed_var = Make<UIProgressBar>("speed_var", hud);
		sc.o2_var = Make<UIProgressBar>("o2_var", hud);
		sc.speed_l = Label("speed_l", hud);
		sc.temptiem = Label("temptiem", hud);
		sc.o2gage = Label("o2gage", hud);
		sc.blub = Sprite("blub", hud);
		sc.in_time_gage = Sprite("in_time_gage", hud);
		sc.o2sp = Sprite("o2sp", hud);
		sc.speed_sp = Sprite("speed_sp", hud);
		cc.button_c = Sprite("camera_button", hud);
		// The camera button is a sprite with a BoxCollider but no UIButton.
		cc.button_c.gameObject.AddComponent<BoxCollider>();
		sc.time_bt = Button("time_button", hud);
		Make("on", sc.time_bt.gameObject, false);
		Make("off", sc.time_bt.gameObject);
		// temp_time sits inside a new time_gages object and starts inactive.
		sc.temp_time = Make("temp_time", Make("time_gages", hud), false);
		sc.temp_time.AddComponent<UIProgressBar>();
		Sprite("bulb", sc.temp_time);
		Sprite("light", sc.temp_time);
		UIButton jump = Button("jump_button", hud);
		// Fade returns the button's object. botton_flash is added to it with the button as ob1,
		// beside an alpha tween from 0.5 to 1.
		Fade(jump.gameObject, 0.5f, 1).AddComponent<botton_flash>().ob1 = jump;
		js.j1 = Make("joystick", hud, false);
		js.j2 = Make("joystick_free", hud, false);
		// Both joystick variants get the same stick and stick_back children.
		foreach (GameObject j in new[] { js.j1, js.j2 }) { Make("stick", j); Make("stick_back", j); }
		js.joy_off_back = Make("joy_off_back", hud, false);
		js.joy_off_ball = Make("joy_off_ball", hud, false);
		js.radius = 60;
		js.torch_mouse = true;
		Button("joystick_pad", hud);
		sc.stag_audio = Make("stage_audio", ui);
		sc.stag_audio.AddComponent<AudioSource>();
		sc.stag_audio.AddComponent<stage_audio>().eff = Clips("eff", 6);
		// The plane is tagged "plane" and sits at y -19, 20 units below the ship's start.
		Solid("plane", null, "plane").transform.position = new Vector3(0, -19, 0);
		return body;
	}

	// One of each block kind, with the triggers that set them off, the warps and the goal.
	static void Course(GameObject stage, GameObject body)
	{
		// Course gives each stage one of every block kind, tagged so collisions can be told apart:
		// "block", "block_t" or "goal".
		Solid("block", stage, "block");
		foreach (string n in new[] { "speed_block", "jump_block", "limit_b", "deth_b" }) Solid(n, stage, "block_t");
		// The goal is 500 units ahead along z.
		Solid("goal", stage, "goal").transform.localPosition = new Vector3(0, 0, 500);
		move_block mb = Solid("move_block", stage, "block").AddComponent<move_block>();
		mb.is_triger = true;
		mb.target = new Vector3(0, 5, 0);
		mb.time_d = 1;
		// Each mover is paired with a trigger object whose target array holds just that mover.
		Solid("triger_move", stage).AddComponent<triger_move>().target = new[] { mb.gameObject };
		move_block_multi mm = Solid("move_block_multi", stage, "block").AddComponent<move_block_multi>();
		mm.is_triger = true;
		// The multi-step mover visits three points: the origin, 5 along x, then 5 up.
		mm.target_m = new[] { Vector3.zero, new Vector3(5, 0, 0), new Vector3(5, 5, 0) };
		mm.inc_time = 0.5f;
		Solid("triger_mm", stage).AddComponent<triger_mm>().target = new[] { mm.gameObject };
		rotate_block rb = Solid("rotate_block", stage, "block").AddComponent<rotate_block>();
		rb.is_triger = true;
		rb.target = new Vector3(0, 0, 90);
		rb.time_d = 1;
		Solid("triger_rotate", stage).AddComponent<triger_rotate>().target = new[] { rb.gameObject };
		GameObject ran = Make("ran_blocks", stage);
		foreach (GameObject r in Children(ran, "ran_block", 2))
		{
			// These are not made with Solid, so their tag and collider are set by hand.
			r.tag = "block";
			r.AddComponent<BoxCollider>();
			ran_block_rotate br = r.AddComponent<ran_block_rotate>();
			br.target = new[] { Vector3.zero, new Vector3(0, 0, 90), new Vector3(0, 0, 180) };
			br.time_d = 0.5f;
		}
		// The random trigger is a child of ran_blocks, left Untagged, and knows the ship's body.
		Solid("ran_triger", ran).AddComponent<ran_triger>().ship_p = body;
		Solid("variable_block", stage, "block").AddComponent<variable_block>();
		wrap_manager wm = Make<wrap_manager>("wrap_manager", stage);
		wm.in_obj = Children(wm.gameObject, "warp_in", 2);
		// Children makes the in set before the out set. Both have length 2, so the loop indexes
		// them together.
		wm.out_obj = Children(wm.gameObject, "warp_out", 2);
		for (int i = 0; i < wm.in_obj.Length; i++)
		{
			wm.in_obj[i].AddComponent<MeshRenderer>();
			wm.in_obj[i].AddComponent<BoxCollider>();
			wm.out_obj[i].AddComponent<MeshRenderer>();
			// Exits sit 2 up, at z 100 and z 150.
			wm.out_obj[i].transform.localPosition = new Vector3(0, 2, 100 + 50 * i);
		}
	}

	static GameObject Solid(string name, GameObject parent, string tag = "Untagged")
	{
		GameObject go = Make(name, parent);
		// The tag must be one the engine accepts; the default is "Untagged".
		go.tag = tag;
		go.AddComponent<BoxCollider>();
		return go;
	}

	// An NGUI alpha tween, off until the game plays it.
	static GameObject Fade(GameObject go, float from, float to)
	{
		TweenAlpha t = Tween<TweenAlpha>(go);
		t.from = from;
		t.to = to;
		// Every fade takes half a second.
		t.duration = 0.5f;
		return go;
	}
}
