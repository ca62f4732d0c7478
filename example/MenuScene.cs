/*
 * Builds the main menu scene as one tree of placeholder objects and fills in the public fields of
 * the menu scripts that use them. The helpers Make, Button, Sprite, Label, Tween, Model and
 * Children come from the other part of Scenes, while Hidden, Check and Eye are defined below.
 * Sections run in a fixed order because later ones hang objects on ones made earlier, such as
 * m.p_1, m.setting_p2, sp, parts and m.bulid_p. Moving a section above the one that creates its
 * parent would pass a null parent or field. Objects made with false start inactive, and Hidden
 * ones start active but at zero scale.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public static partial class Scenes
{
	// The main menu. root_object holds the menu (child 0, with sub_root) and the music (child 1); main_manager
	// keeps it across loads when a stage starts. GPGSMng is a root of its own and keeps itself.
	static void GameMain()
	{
		// Made with no parent, so it is a scene root apart from root_object.
		Make<GPGSMng>("GPGSMng");
		// Each Make with a parent appends the new object to that parent's children, so menu
		// becomes child 0 and music child 1. Swapping these two declarations would swap those
		// indices.
		GameObject root = Make("root_object"), menu = Make("menu", root), music = Make("music", root);
		menu.AddComponent<sub_root>();
		music.AddComponent<AudioSource>();
		// audio_manager looks up the AudioSource on its own object, so it must share this object
		// with the AudioSource added above.
		audio_manager am = music.AddComponent<audio_manager>();
		// This makes fifteen clips, track0 to track14. trans_music clamps any larger index to
		// track14.
		am.tracks = Clips("track", 15);
		am.goal = Clip("goal");
		GameObject mm = Make("main_manager", menu);
		main_manager m = mm.AddComponent<main_manager>();
		layder_manager l = mm.AddComponent<layder_manager>();
		button_manager b = mm.AddComponent<button_manager>();
		m.root_object = root;
		m.sub_root_object = menu;
		// main_manager and button_manager both get the one music object, so they drive the same
		// audio_manager.
		m.audiomanager = b.audio_manager = music;
		// Sound effects get their own object and AudioSource, separate from the music source.
		b.audio_manager_eff = Make("sound_eff", menu);
		b.audio_manager_eff.AddComponent<AudioSource>();
		b.audio_manager_eff.AddComponent<audio_manager_eff>();

		// Cameras, anchors and the title.
		GameObject uc = Make("ui_camera", menu);
		uc.AddComponent<Camera>();
		// The blur component is present but starts disabled.
		uc.AddComponent<MotionBlur>().enabled = false;
		m.ui_c = uc.AddComponent<UICamera>();
		m.ui_3d_c = Make<UICamera>("ui_3d_camera", menu);
		m.a1 = Make<UIAnchor>("anchor_title", menu);
		// The menu and top anchors start inactive, while the title anchor a1 stays active.
		m.a2 = Make<UIAnchor>("anchor_menu", menu, false);
		m.a3 = Make<UIAnchor>("anchor_top", menu, false);
		m.top_a_3d = Make("top_anchor_3d", menu, false);
		m.p_1 = Make<UIPanel>("title", menu);
		m.title_val = Make<UIProgressBar>("title_bar", m.p_1.gameObject);
		m.main_b_p = Make<UIPanel>("main_buttons", menu);
		m.start_b = Button("start", m.main_b_p.gameObject);
		// The title screen's settings sit under the title anchor. The three check buttons with a 2
		// suffix in the settings section go here.
		m.setting_p2 = Make("setting_panel2", m.a1.gameObject);
		m.main_setting_button = Button("setting_button", m.setting_p2).gameObject;
		m.b_p_del = Make("bottom_panel", menu);
		Make<UIAnchor>("bottom_anchor", m.b_p_del);
		m.star = Make<ParticleSystem>("stars", menu);
		// Seeds the star system's particle list with three white particles.
		for (int i = 0; i < 3; i++) m.star.particles.Add(new ParticleSystem.Particle { color = Color.white });
		// Hidden leaves the object active at zero scale, and the next line also deactivates it.
		m.tutorial_obj = Hidden("tutorial_ask", menu);
		m.tutorial_obj.SetActive(false);
		m.quston_man = Make("question_man", menu, false);
		m.dlp_sp = Make("dlp", menu, false);
		m.achvment_a = Make("achievement_a", menu, false);
		m.p_sec = Make("p_sec", menu, false);
		m.p_blu = Make("p_blu", menu, false);
		m.p_swip = Make("p_swip", menu, false);
		m.p_settle = Make("p_settle", menu, false);

		const_position cp = Make<const_position>("title_intro", menu);
		cp.mainmanag = mm;
		cp.chil = Make("title_bg", menu);
		// Tween makes the named object with a disabled TweenAlpha; the UIPanel is added to that
		// same object afterwards.
		cp.panels = Tween<TweenAlpha>("intro_panel", menu).gameObject;
		cp.panels.AddComponent<UIPanel>();
		cp.menu_panels = Tween<TweenAlpha>("menu_panels", menu).gameObject;
		cp.menu_panels.AddComponent<UIPanel>();
		// The rainbow, logo and ship sprite go under the title panel p_1, each with a disabled
		// position tween.
		cp.rainbow_p = Tween<TweenPosition>("rainbow", m.p_1.gameObject).gameObject;
		cp.title = Tween<TweenPosition>("title_logo", m.p_1.gameObject).gameObject;
		cp.shipsprite = Tween<TweenPosition>("ship_sprite", m.p_1.gameObject).gameObject;
		cp.copyri = Make("copyright", m.p_1.gameObject);

		main_camera_move mc = Make<main_camera_move>("camera_move", menu);
		mc.main_camera = m.ui_3d_c;
		mc.ss = Make<UIScrollView>("view_scroll", menu);
		mc.ss.horizontalScrollBar = Make<UIScrollBar>("view_scroll_bar", menu);
		// The three eyes differ only in their Y rotation: 60, 300 and 0 degrees. For example,
		// eye_stage at 300 faces 60 degrees to the other side of eye_setting.
		mc.main_camera1 = Eye("eye_setting", menu, 60);
		mc.main_camera2 = Eye("eye_stage", menu, 300);
		mc.main_camera3 = Eye("eye_return", menu, 0);

		// The side menu: menu_bc keeps one of the first seven colliders on, by index.
		m.menu_b = m.menu_me = Button("menu_button", menu, false).gameObject;
		l.menu = m.menu_b.GetComponent<UIButton>();
		m.menu_window = Make("menu_window", menu, false);
		UIButton[] items = new UIButton[8];
		string[] names = { "menu_build", "menu_state", "menu_achieve", "menu_rank", "menu_rec", "menu_setting", "menu_credit", "menu_close" };
		// items follows the order of names, so items[0] is menu_build, items[4] is menu_rec and
		// items[7] is menu_close. Reordering names changes which buttons the lines below wire.
		for (int i = 0; i < names.Length; i++) items[i] = Button(names[i], m.menu_window);
		m.build_but = l.bulid = items[0];
		// The build button gets a disabled scale tween toward 0.9 on every axis.
		Tween<TweenScale>(items[0].gameObject).to = new Vector3(0.9f, 0.9f, 0.9f);
		m.rec_button = items[4].gameObject;
		Sprite("rec_sprite", m.rec_button);
		m.menu_cancle = items[7].gameObject;
		m.menu_cancle_b = Make("menu_cancel_area", menu, false);
		m.rec_child = Make("rec_child", menu);
		Button("rec_toggle", m.rec_child);
		Button("rec_show", m.rec_child);
		m.rec_on = Make("rec_on", m.rec_child, false);
		m.rec_cancle = Button("rec_cancel", menu, false).gameObject;
		m.credit_p = Hidden("credit_panel", menu);
		m.game_quit = Hidden("quit_dialog", menu);
		Button("quit_yes", m.game_quit);
		Button("quit_no", m.game_quit);
		state_label st = Make<state_label>("state_p", menu, false);
		m.state_p = st.gameObject;
		// Makes 26 labels under state_p: deaths0 to deaths12 and time0 to time12, interleaved.
		// None is stored in a field here.
		for (int i = 0; i < 13; i++) { Label("deaths" + i, m.state_p); Label("time" + i, m.state_p); }
		st.bump = Label("bump", m.state_p);
		st.fall = Label("fall", m.state_p);
		st.ox = Label("ox", m.state_p);
		st.redblo = Label("redblo", m.state_p);
		st.timeusage = Label("timeusage", m.state_p);
		st.total_deth = Label("total_deth", m.state_p);
		st.total_time = Label("total_time", m.state_p);

		// Settings: one panel for the title and the menu; each check button's child 0 is its mark.
		m.setting_p = Hidden("setting_panel", menu);
		// Check adds an inactive NAME_mark child to each button. Button gives the object no
		// children, so the mark is child 0.
		b.cheak_sound = Check("sound", m.setting_p);
		b.cheak_music = Check("music_check", m.setting_p);
		b.cheak_vibrate = Check("vibrate", m.setting_p);
		b.cheak_joystic = Check("joystick", m.setting_p);
		// The title copy has no joystick check; only sound, music and vibrate are mirrored.
		b.cheak_sound2 = Check("sound2", m.setting_p2);
		b.cheak_music2 = Check("music_check2", m.setting_p2);
		b.cheak_vibrate2 = Check("vibrate2", m.setting_p2);
		// The sensitivity bar is shared by main_manager and button_manager.
		m.jstic_sen = b.joysenti = Make<UIScrollBar>("sensitivity", m.setting_p);
		Button("reset_open", m.setting_p);
		// The reset confirm and cancel buttons start inactive, while reset_open is active.
		m.reset_but = Button("reset_yes", m.setting_p, false).gameObject;
		m.reset_but2 = Button("reset_yes2", m.setting_p, false).gameObject;
		m.reset_close = Button("reset_no", m.setting_p, false).gameObject;
		m.reset_close2 = Button("reset_no2", m.setting_p, false).gameObject;

		// The sector scroll: a reversed vertical grid, "locked" first, and the holding object for the rest.
		m.scrl_parent_p = Make<UIPanel>("scroll_parent", menu);
		GameObject sp = m.scrl_parent_p.gameObject;
		m.p1_bt = Button("p1_button", sp);
		// main_manager and layder_manager get the same scroll view.
		UIScrollView sv = m.stage_scroll = l.scroll_en = Make<UIScrollView>("stage_scroll", sp);
		sv.movement = UIScrollView.Movement.Vertical;
		sv.gameObject.AddComponent<UIPanel>();
		scroll_c sc = sv.gameObject.AddComponent<scroll_c>();
		sc.audio_m = music;
		sc.main_m = mm;
		sc.sector_title = Sprite("sector_title", m.top_a_3d);
		sc.p_temp_obj = Make("sector_store", menu, false);
		UIGrid grid = Make<UIGrid>("sector_grid", sv.gameObject);
		grid.arrangement = UIGrid.Arrangement.Vertical;
		// The grid stacks vertically with 720-unit cells.
		grid.cellHeight = 720f;
		// locked is made first, so it is the grid's child 0.
		GameObject locked = Make("locked", grid.gameObject);
		Make("locked_sprite", locked);
		Make("next_hint", locked, false);
		// The loop counts down, so the grid's order becomes locked, sector12, sector11 … sector0.
		// m.sec_1_jaea is overwritten on each pass and ends as sector0's button.
		for (int i = 12; i >= 0; i--) m.sec_1_jaea = Button("sector" + i, grid.gameObject);

		// The stage panel: the marks, the bouncing sprites and the two cancel buttons.
		l.layder_p = Hidden("stage_panel", menu).AddComponent<UIPanel>();
		GameObject lp = l.layder_p.gameObject;
		Button("cancle_b", lp);
		Button("cancle_b1", lp);
		l.nomal_but = Button("normal_button", lp).gameObject;
		l.nomal_but_img = Sprite("normal_img", l.nomal_but).gameObject;
		// Makes mark0, mark1 and mark2, all inactive.
		l.sc = Children(lp, "mark", 3, false);
		l.s1 = Sprite("s1", lp);
		l.s2 = Sprite("s2", lp);
		l.s3 = Sprite("s3", lp);
		l.settellite_title = Sprite("satellite_title", lp);
		l.select_sprite = Sprite("select_sprite", lp);

		// The part models that the builder, the ship and the new-item preview copy from.
		GameObject parts = Make("part_models", menu, false);
		// Models makes five objects per kind, for example head0 to head4, each with a mesh and
		// material of that name.
		GameObject[] heads = Models("head", parts), bodies = Models("body", parts), lwings = Models("lwing", parts);
		GameObject[] rwings = Models("rwing", parts), engines = Models("engine", parts);
		// The displayed ship hangs under the scroll parent, at a fixed offset and twentyfold
		// scale.
		m.ship_obj = Make("ship", sp);
		m.ship_obj.transform.localPosition = new Vector3(0, -131, -140);
		m.ship_obj.transform.localScale = new Vector3(20, 20, 20);
		// Makes one model per part, named plainly head, body, rwing, lwing and engine.
		foreach (string p in new[] { "head", "body", "rwing", "lwing", "engine" }) Model(p, m.ship_obj);
		int_setting_ship ship = m.ship_obj.AddComponent<int_setting_ship>();
		// These are the same arrays the builder gets below, so both scripts index the same model
		// objects.
		ship.head_i = heads;
		ship.body_i = bodies;
		ship.lwing_i = lwings;
		ship.rwing_i = rwings;
		ship.engine_i = engines;
		m.ship_obj.AddComponent<Animator>();
		ship_animator_c sa = m.ship_obj.AddComponent<ship_animator_c>();
		// The animator controllers are empty placeholders that carry only a name.
		sa.idle = new RuntimeAnimatorController { name = "idle" };
		sa.bulidng_ani = new RuntimeAnimatorController { name = "bulidng_ani" };

		// The ship builder.
		m.bulid_p = Make<UIPanel>("build_panel", menu, false);
		// The build panel slides with a disabled half-second position tween.
		Tween<TweenPosition>(m.bulid_p.gameObject).duration = 0.5f;
		m.black_p = Make<UIPanel>("black_panel", menu);
		// The black panel starts fully transparent, and its alpha tween is added disabled.
		m.black_p.alpha = 0f;
		Tween<TweenAlpha>(m.black_p.gameObject);
		m.new_label = Make("new_label", menu, false);
		// item_plane carries both buliding_scroll and bulidng_infor, with their sprites as its
		// children.
		GameObject ip = m.item_plane = Make("item_plane", m.bulid_p.gameObject);
		buliding_scroll bs = ip.AddComponent<buliding_scroll>();
		bs.modify_ship_able = m.ship_obj;
		bs.particle_obj = Make("flame_colors", ip, false);
		bs.engine_par = m.engine_part = Make("engine_flames", ip);
		// Makes five inactive flames, flame0 to flame4, each with a ParticleSystem.
		foreach (GameObject f in Children(bs.engine_par, "flame", 5, false)) f.AddComponent<ParticleSystem>();
		bs.paint_obj = Make("paint_colors", ip);
		// Makes nine inactive paint children, paint0 to paint8. The array is not kept.
		Children(bs.paint_obj, "paint", 9, false);
		bs.shipp_bot = Make("ship_color_tab", ip, false);
		bs.enginepp_bot = Make("flame_color_tab", ip, false);
		bs.a_head = new RuntimeAnimatorController { name = "a_head" };
		bs.a_body = new RuntimeAnimatorController { name = "a_body" };
		bs.a_wing = new RuntimeAnimatorController { name = "a_wing" };
		bs.a_engine = new RuntimeAnimatorController { name = "a_engine" };
		bs.left_t = Make("left_t", ip);
		bs.center_t = Make("center_t", ip);
		bs.right_t = Make("right_t", ip);
		bs.head_item = heads;
		bs.body_item = bodies;
		// The builder gets only the left-wing models as its wing list.
		bs.wing_item = lwings;
		bs.engine_item = engines;
		bs.part = Sprite("part", ip);
		bs.paintname = Sprite("paint_name", ip);
		bs.pointerlabel = Label("pointer", ip);
		bulidng_infor bi = ip.AddComponent<bulidng_infor>();
		bi.info_head = Sprite("info_head", ip);
		bi.info_body = Sprite("info_body", ip);
		bi.info_wing = Sprite("info_wing", ip);
		bi.info_engine = Sprite("info_engine", ip);
		bi.state_head = Sprite("state_head", ip);
		bi.state_body = Sprite("state_body", ip);
		bi.state_wing = Sprite("state_wing", ip);
		bi.state_engine = Sprite("state_engine", ip);

		// The new-item popup after a stage clear: ship__temp's child c holds body, engine, head and wing.
		new_item ni = Make<new_item>("new_item", menu, false);
		m.new_item_manager = ni.gameObject;
		ni.paintmesh = Model("paint_model", parts);
		// ship_models sits under the inactive part_models root.
		ni.ship__temp = Make("ship_models", parts);
		for (int i = 0; i < 5; i++)
		{
			GameObject v = Make("ship" + i, ni.ship__temp);
			// Each shipN gets four children in a fixed order: body, engine, head, wing. For
			// example, child 2 of ship3 is head_of_3.
			foreach (string p in new[] { "body", "engine", "head", "wing" }) Model(p + "_of_" + i, v);
		}
		ni.nwi = Model("new_item_model", ni.gameObject);
		// The five info sprites start inactive, while item_label stays active.
		ni.body_inf = Sprite("body_inf", ni.gameObject, false);
		ni.head_inf = Sprite("head_inf", ni.gameObject, false);
		ni.engine_inf = Sprite("engine_inf", ni.gameObject, false);
		ni.wing_inf = Sprite("wing_inf", ni.gameObject, false);
		ni.paint_inf = Sprite("paint_inf", ni.gameObject, false);
		ni.item_label = Sprite("item_label", ni.gameObject);
	}

	// A panel that the game opens by scaling it up from nothing.
	static GameObject Hidden(string name, GameObject parent)
	{
		GameObject go = Make(name, parent);
		// Zero scale keeps the object active, so scripts can still find it while it is invisible.
		go.transform.localScale = Vector3.zero;
		return go;
	}

	// A settings check button with a NAME_mark child.
	static UIButton Check(string name, GameObject parent)
	{
		UIButton b = Button(name, parent);
		// Made inactive, so the mark starts hidden.
		Make(name + "_mark", b.gameObject, false);
		return b;
	}

	/// <summary>
	/// Sets the object's world rotation to yaw degrees about the vertical axis, with no pitch or
	/// roll.
	/// </summary>
	static GameObject Eye(string name, GameObject parent, float yaw)
	{
		GameObject go = Make(name, parent);
		go.transform.eulerAngles = new Vector3(0, yaw, 0);
		return go;
	}
}
