// The boot, the main menu, the ship builder, the achievements, the save and the loading screen, played through
// the host's game_main scene, then the rules they rest on.
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

/// <summary>
/// Each fact starts from the fresh engine, prefs and game_global that the Play constructor sets up,
/// so nothing carries over between facts. The static helpers below all act on that one shared
/// global, reached through gg.
/// </summary>
public class MenuTests : Play
{
	/// <summary>
	/// Plays the first boot as a new player: opening, then the loading scene, which hands over to
	/// game_main within the ten frames.
	/// </summary>
	static void Boot() { Load("opening"); Tap("opening", "next_s"); Frames(10); }

	// A player with a save: the menu starts once, the change is saved, and the game starts again from it.
	static void Saved(Action<game_global> change)
	{
		// One frame lets the menu scene's scripts run once, so gg exists and holds its start
		// values before change edits it.
		Load("game_main");
		Frames(1);
		change(gg);
		// The save has to come before the reload. The second load starts the menu again from what
		// was written, so a change kept only in memory would not be what the assertions see.
		gg.setting_game_informaion_save();
		Load("game_main");
		Frames(1);
	}

	/// <summary>
	/// Taps the title and waits 120 frames for the intro to settle, so the menu buttons that later
	/// facts tap are reachable.
	/// </summary>
	static void Intro() { Tap("main_manager", "star_value"); Frames(120); }

	/// <summary>
	/// Holds the key for exactly one frame. Each Escape press therefore closes one thing, which the
	/// back-key facts rely on when they press it several times in a row.
	/// </summary>
	static void Key(KeyCode key) { Input.SetKey(key, true); Frames(1); Input.SetKey(key, false); }

	/// <summary>
	/// Runs a frame after every tap, so each selection lands before the next tap reads it.
	/// </summary>
	static void Taps(string name, string method, int n) { for (int i = 0; i < n; i++) { Tap(name, method); Frames(1); } }

	/// <summary>
	/// Returns child names in transform order. For a new player, sector_grid gives locked, sector2,
	/// sector1, sector0.
	/// </summary>
	static string[] Names(string name) { return GameObject.Find(name).transform.Cast<Transform>().Select(t => t.name).ToArray(); }

	/// <summary>
	/// Looked up on every read, so it always follows whichever music object exists at the moment.
	/// </summary>
	static AudioSource Music { get { return GameObject.Find("music").GetComponent<AudioSource>(); } }

	/// <summary>
	/// Marks all three stages of a sector cleared for player slot 0, and puts the deaths on stage 0
	/// only. Clear(5, 0) leaves sector 5 deathless, while Clear(6, 1) gives it one death.
	/// </summary>
	static void Clear(int sector, int deaths)
	{
		for (int j = 0; j < 3; j++) gg.p_stage_info[0, sector, j].is_clear = true;
		gg.p_stage_info[0, sector, 0].deth_count = deaths;
	}

	[Fact]
	public void Boot_leads_to_the_menu_and_gives_a_new_player_the_first_run_defaults()
	{
		// Tapping next_s switches to loading at once, and game_main arrives only after frames run.
		Load("opening");
		Tap("opening", "next_s");
		Assert.Equal("loading", Engine.Scene);
		Frames(10);
		Assert.Equal("game_main", Engine.Scene);
		Assert.Equal(1, gg.s_time);
		Assert.True(Find<main_manager>("main_manager").begin_temp);
		// The first-run marker is stored through EncryptedPlayerPrefs, not plain PlayerPrefs.
		Assert.Equal(1f, EncryptedPlayerPrefs.GetFloat("beginning"));
		Assert.True(gg.is_music && gg.is_sound && gg.is_vibrate && !gg.is_useJoystic);
		Assert.True(Social.localUser.authenticated);
		Assert.True(Shown("music_check_mark") && Shown("vibrate2_mark") && !Shown("joystick_mark"));
		// With nothing unlocked beyond the first part, the builder pointer reads one of one.
		Assert.Equal("1  /  1", Find<main_manager>("main_manager").item_plane.GetComponent<buliding_scroll>().pointerlabel.text);
		Assert.Equal("variation/s#1_Lwing", Find<MeshRenderer>("lwing").material.mainTexture.name);
	}

	[Theory]
	[InlineData("main_manager", "star_value")]
	[InlineData("title_intro", "click_star_b")]
	public void The_title_intro_moves_the_cameras_starts_the_music_and_asks_about_the_tutorial(string name, string method)
	{
		Boot();
		Tap(name, method);
		while (!Find<UnityStandardAssets.ImageEffects.MotionBlur>("ui_camera").enabled && Time.time < 3) Frames(1);
		// The further 180 frames let the intro finish. After that the blur is off again, the
		// camera is orthographic and the title is gone.
		Frames(180);
		Assert.False(Shown("title") || Shown("anchor_title"));
		Assert.Equal(-700f, Find<Camera>("ui_camera").transform.localPosition.z);
		Assert.True(Find<Camera>("ui_camera").orthographic);
		Assert.False(Find<UnityStandardAssets.ImageEffects.MotionBlur>("ui_camera").enabled);
		Assert.True(Shown("menu_button") && Shown("tutorial_ask"));
		Assert.False(Find<UIScrollView>("stage_scroll").enabled);
		Assert.Equal("track0", Music.clip.name);
		// setting_on on camera_move turns the 3D camera to 60 degrees over 240 frames and enables
		// view_scroll. return_on disables it again after a single frame.
		Tap("camera_move", "setting_on");
		Frames(240);
		Assert.Equal(60f, Find<Transform>("ui_3d_camera").eulerAngles.y, 0);
		Assert.True(Find<UIScrollView>("view_scroll").enabled);
		Tap("camera_move", "return_on");
		Frames(1);
		Assert.False(Find<UIScrollView>("view_scroll").enabled);
	}

	[Fact]
	public void Settings_copy_the_slider_and_toggle_the_sound_music_vibration_and_joystick()
	{
		Boot();
		Intro();
		// Opening the settings disables setting_button's collider, and closing them enables it
		// again.
		Tap("main_manager", "setting_on");
		Assert.False(Find<BoxCollider>("setting_button").enabled);
		// The slider is written before the panel closes. Closing is what copies its value into
		// se_val.
		Find<UIScrollBar>("sensitivity").value = 0.8f;
		// Each toggle flips once from the first-run defaults: sound, music and vibration go off,
		// and the joystick goes on.
		foreach (string m in new[] { "cheak_s_c", "cheak_m_c", "cheak_vb", "cheak_joys" }) Tap("main_manager", m);
		Tap("main_manager", "setting_off");
		Assert.True(Find<BoxCollider>("setting_button").enabled);
		Assert.Equal(0.8f, gg.se_val);
		Assert.False(gg.is_sound || gg.is_music || gg.is_vibrate);
		Assert.True(gg.is_useJoystic);
		Assert.False(Shown("sound_mark") || Shown("music_check2_mark") || Shown("vibrate_mark"));
		Assert.True(Shown("joystick_mark"));
		Assert.False(Music.isPlaying);
		Assert.False(Find<AudioSource>("sound_eff").enabled);
		// Music turned back on starts playing at once, without a reload.
		Tap("main_manager", "cheak_m_c");
		Assert.True(Music.isPlaying && gg.is_music);
		Tap("main_manager", "menu_click");
		Tap("main_manager", "setting2_on");
		Find<UIScrollBar>("sensitivity").value = 0.3f;
		// Escape closes the second settings route too, and it still copies the slider, here 0.3.
		Key(KeyCode.Escape);
		Assert.Equal(0.3f, gg.se_val);
	}

	[Fact]
	public void The_side_menu_opens_its_panels_and_the_back_key_closes_the_topmost()
	{
		// The seed puts 4 deaths on sector 2 stage 1, 30 seconds of play on stage 2 and 3 falls.
		// The state panel is expected to show these, with the total deaths also at 4.
		Saved(g => { g.p_stage_info[0, 2, 1].deth_count = 4; g.p_stage_info[0, 2, 2].play_time = 30; g.d_fall = 3; });
		Intro();
		// Dismisses the tutorial question, which otherwise sits over the menu for a new player.
		Tap("main_manager", "tutorial_mode_no");
		Tap("main_manager", "menu_click");
		Assert.True(Shown("menu_window") && Shown("menu_cancel_area"));
		Tap("main_manager", "state_b_click");
		Tap("state_p", "restart_table");
		Assert.Equal(new[] { "4", "30", "3", "4" }, new[] { "deaths2", "time2", "fall", "total_deth" }.Select(n => Find<UILabel>(n).text));
		// While the state panel is open, the build button's collider stays off until Escape closes
		// the panel.
		Assert.False(Find<BoxCollider>("menu_build").enabled);
		Key(KeyCode.Escape);
		Assert.True(Find<BoxCollider>("menu_build").enabled);
		Tap("main_manager", "rec_click");
		Assert.Equal("rec_select", Find<UISprite>("rec_sprite").spriteName);
		Key(KeyCode.Escape);
		Assert.Equal("rec_idle", Find<UISprite>("rec_sprite").spriteName);
		Tap("main_manager", "credit_on2");
		Frames(15);
		// The credit panel grows to 0.75 scale over 15 frames, and Escape shrinks it back to 0
		// over the same time.
		Assert.Equal(0.75f, Find<Transform>("credit_panel").localScale.x);
		Key(KeyCode.Escape);
		Frames(15);
		Assert.Equal(0f, Find<Transform>("credit_panel").localScale.x);
		// Escape closes one layer at a time. Here it takes away the menu window itself.
		Key(KeyCode.Escape);
		Assert.False(Shown("menu_cancel_area"));
		// With nothing left open, Escape brings up the quit prompt: menu_button is disabled and
		// quit_yes enabled. The next Escape cancels the prompt.
		Key(KeyCode.Escape);
		Assert.False(Find<BoxCollider>("menu_button").enabled);
		Assert.True(Find<BoxCollider>("quit_yes").enabled);
		Key(KeyCode.Escape);
		Assert.True(Find<BoxCollider>("menu_button").enabled);
		Tap("main_manager", "app_end");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void The_sector_scroll_shows_the_unlocked_sectors_and_follows_the_drag()
	{
		Boot();
		// The grid is already built before the intro: every sector up to the frontier plus a
		// locked entry, newest first.
		Assert.Equal(new[] { "locked", "sector2", "sector1", "sector0" }, Names("sector_grid"));
		Intro();
		Tap("main_manager", "tutorial_mode_no");
		// A 720-pixel upward drag made in one frame and then released. The 61 frames let the
		// scroll settle on sector 1, which switches the title, the music and the scales.
		Input.SetTouch(new Vector2(640, 800));
		Frames(1);
		Input.SetTouch(new Vector2(640, 80));
		Frames(1);
		Input.SetTouch();
		Frames(61);
		Assert.Equal("sector_beta", Find<UISprite>("sector_title").spriteName);
		Assert.Equal("track1", Music.clip.name);
		Assert.Equal(1f, Find<Transform>("sector1").localScale.x);
		Assert.Equal(0.3f, Find<Transform>("sector0").localScale.x, 3);
	}

	[Fact]
	public void The_stage_panel_shows_the_sector_and_stage_and_bounces_its_sprites()
	{
		Boot();
		// Sets the frontier to sector 2 with one stage cleared, straight on gg, without a save.
		gg.num_version_up = 2;
		gg.ls_num = 1;
		layder_manager l = Find<layder_manager>("main_manager");
		// The minimums start at 0, so only a dip below zero is recorded. Each of s1 to s3 must
		// fall below -19 within 180 frames to show it bounces.
		float[] low = new float[3];
		for (int f = 0; f < 180; f++)
		{
			Frames(1);
			for (int i = 0; i < 3; i++) low[i] = Math.Min(low[i], Find<Transform>("s" + (i + 1)).localPosition.y);
		}
		Assert.All(low, y => Assert.True(y < -19f));
		Tap("main_manager", "st2");
		Frames(15);
		// The stage panel opens to 0.7 scale in 15 frames and disables the menu, build and scroll
		// colliders while it is up.
		Assert.Equal(0.7f, Find<Transform>("stage_panel").localScale.x, 3);
		Assert.Equal("gamma_b", l.s2.spriteName);
		Assert.False(l.menu.enabled || l.bulid.enabled || l.scroll_en.enabled);
		Tap("main_manager", "stage_c");
		// stage_c picks the third stage: sel_stage becomes 2 and the satellite title shows.
		Assert.Equal("gamma-c", l.settellite_title.spriteName);
		Assert.Equal(2, gg.sel_stage);
		// Only the satellite's cancel works until it is used, so the panels close in order:
		// satellite first, then stage.
		Assert.False(Find<BoxCollider>("cancle_b").enabled);
		Assert.True(Find<BoxCollider>("cancle_b1").enabled);
		Tap("main_manager", "satellite_click_cancle");
		Assert.True(Find<BoxCollider>("cancle_b").enabled);
		Tap("main_manager", "stage_click_cancle");
		Frames(15);
		Assert.Equal(0f, Find<Transform>("stage_panel").localScale.x);
		Assert.True(l.menu.enabled && l.bulid.enabled && l.scroll_en.enabled);
	}

	[Fact]
	public void Select_stage_keeps_the_menu_aside_and_loads_the_stage()
	{
		Boot();
		Tap("main_manager", "st0");
		// stage_b sets sel_stage to 1, which the stage scene keeps after loading.
		Tap("main_manager", "stage_b");
		Tap("main_manager", "select_stage_boutton");
		Assert.Equal("loading", Engine.Scene);
		Assert.False(Shown("menu"));
		Frames(10);
		Assert.Equal("back_stage", Engine.Scene);
		// root_object and the music survive into back_stage, while the menu is hidden but not
		// destroyed.
		Assert.True(Shown("root_object") && Shown("music"));
		Assert.Equal(1, gg.sel_stage);
	}

	[Fact]
	public void A_finished_rewarded_ad_unlocks_the_next_sector()
	{
		// Frontier sector 2 with three stages cleared is the state in which next_hint shows.
		Saved(g => { g.num_version_up = 2; g.ls_num = 3; });
		Assert.True(Shown("next_hint"));
		// With no network, ShowUnityAds changes nothing: the frontier stays at 2.
		Application.internetReachability = NetworkReachability.NotReachable;
		Tap("main_manager", "ShowUnityAds");
		Assert.Equal(2, gg.num_version_up);
		// With a carrier network the rewarded ad plays once and finishes. That moves the frontier
		// to 3, resets ls_num to 0, stores max_sector and adds sector3 to the grid.
		Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		Tap("main_manager", "ShowUnityAds");
		Assert.Equal(new[] { "Advertisement.Show rewardedVideo Finished" }, Engine.Services.Where(s => s.StartsWith("Advertisement.Show")));
		Assert.Equal(3, gg.num_version_up);
		Assert.Equal(0, gg.ls_num);
		Assert.Equal(3, EncryptedPlayerPrefs.GetInt("max_sector"));
		Assert.Equal(new[] { "locked", "sector3", "sector2", "sector1", "sector0" }, Names("sector_grid"));
		Assert.False(Shown("next_hint"));
	}

	[Fact]
	public void The_ship_builder_swaps_and_paints_a_part_and_saves_it_on_the_way_back()
	{
		// Three heads unlocked, so the pointer can read up to 3.
		Saved(g => g.max_i_head = 3);
		Intro();
		Tap("main_manager", "menu_click");
		Tap("main_manager", "bulid_c");
		Frames(30);
		GameObject ship = GameObject.Find("ship");
		// Entering the builder moves the ship to layer 5 with the building animator. Leaving
		// restores layer 9 and the idle animator.
		Assert.Equal(5, ship.layer);
		Assert.Equal("bulidng_ani", ship.GetComponent<Animator>().runtimeAnimatorController.name);
		Tap("item_plane", "item_right_c");
		Frames(15);
		Assert.Equal(1, gg.sel_head);
		// The pointer shows the selection plus one over the unlock count: sel_head 1 of 3 reads "2
		// /  3".
		Assert.Equal("2  /  3", Find<UILabel>("pointer").text);
		Assert.Equal("status_head_parts_1", Find<UISprite>("info_head").spriteName);
		Assert.Equal("info_head_parts_1", Find<UISprite>("state_head").spriteName);
		Assert.Equal("head1", Find<MeshFilter>("head").mesh.name);
		Assert.Equal("a_head", Find<Transform>("center_t").GetChild(0).GetComponent<Animator>().runtimeAnimatorController.name);
		Tap("item_plane", "c3_c");
		// The paint name joins the part number (selection plus one) and the colour: head 1 painted
		// with c3 gives s#2_head_c#3.
		Assert.Equal("variation/s#2_head_c#3", Find<MeshRenderer>("head").material.mainTexture.name);
		Tap("main_manager", "bulid_back");
		Frames(30);
		Assert.Equal(9, ship.layer);
		Assert.Equal("idle", ship.GetComponent<Animator>().runtimeAnimatorController.name);
		// The builder's choices reach the prefs only when bulid_back is tapped.
		Assert.Equal("variation/s#2_head_c#3", EncryptedPlayerPrefs.GetString("head_paint"));
		Assert.Equal(1, EncryptedPlayerPrefs.GetInt("sel_i_head"));
	}

	[Fact]
	public void Achievements_are_reported_once_and_a_cleared_sector_reaches_its_leaderboards()
	{
		Saved(g =>
		{
			// Sector 6 has all three stages cleared at 10.6 seconds each and 2 deaths on stage 1.
			// Sector 7 has only stage 0 cleared.
			for (int j = 0; j < 3; j++) { g.p_stage_info[0, 6, j].is_clear = true; g.p_stage_info[0, 6, j].min_clear_time = 10.6f; }
			g.p_stage_info[0, 6, 1].deth_count = 2;
			g.p_stage_info[0, 7, 0].is_clear = true;
		});
		// The reload in Saved reports sector 6's clear once.
		Assert.Single(Social.Reports, "ReportProgress ACHIEVEMENT_ID_CLEAR_SECTOR_6 100");
		gg.sel_sector = 6;
		gg.p_stage_info[0, 7, 0].play_time = 18001;
		// Each clear_save reports sector 6's progress again, so two calls take the count from 1 to
		// 3. The drifting dlp sprite, however, starts only once.
		Find<main_manager>("main_manager").clear_save(false, "none", 0);
		// The award starts the drifting sprite once; a later clear leaves its pass alone.
		Assert.True(Shown("dlp"));
		float drift = GameObject.Find("dlp").transform.localPosition.y;
		Find<main_manager>("main_manager").clear_save(false, "none", 0);
		Assert.Equal(drift, GameObject.Find("dlp").transform.localPosition.y);
		Assert.Equal(3, Social.Reports.Count(r => r == "ReportProgress ACHIEVEMENT_ID_CLEAR_SECTOR_6 100"));
		Assert.DoesNotContain(Social.Reports, r => r.Contains("NODEAD") || r.Contains("SECTOR_7") || r.Contains("TOTAL"));
		// The death score adds the sector's stage deaths (0 + 2 + 0). The time score adds the
		// three best times, 31.8, and reports 31.
		Assert.Contains("ReportScore LEADERBOARD_SECTOR_6_DEATHS 2", Social.Reports);
		Assert.Contains("ReportScore LEADERBOARD_SECTOR_6_TIME 31", Social.Reports);
		Tap("main_manager", "click_history");
		Tap("main_manager", "click_lederbord");
		// Each button opens its own native view, achievements first and then leaderboards.
		Assert.Equal(new[] { "Social.ShowAchievementsUI", "Social.ShowLeaderboardUI" }, Engine.Services.Where(s => s.StartsWith("Social.Show")));
	}

	[Fact]
	public void A_save_comes_back_after_a_restart_and_reset_go_starts_over()
	{
		Saved(g => { g.p_stage_info[0, 4, 1].deth_count = 7; g.p_stage_info[0, 4, 1].min_clear_time = 12.5f; g.sp_event[16] = true; g.max_i_wing = 2; g.is_vibrate = false; });
		Assert.Equal(7, gg.p_stage_info[0, 4, 1].deth_count);
		Assert.Equal(12.5f, gg.p_stage_info[0, 4, 1].min_clear_time);
		Assert.True(gg.sp_event[16]);
		Assert.Equal(2, gg.max_i_wing);
		Assert.False(gg.is_vibrate);
		// The reset prompt disables the sound button's collider while it is open.
		Tap("main_manager", "open_reset_but");
		Assert.True(Shown("reset_yes"));
		Assert.False(Find<BoxCollider>("sound").enabled);
		// reset_go goes back to the opening scene and deletes the saved keys. The next boot then
		// gives the first-run values again.
		Tap("main_manager", "reset_go");
		Assert.Equal("opening", Engine.Scene);
		Assert.False(PlayerPrefs.HasKey("max_i_wing"));
		Tap("opening", "next_s");
		Frames(10);
		Assert.Equal("game_main", Engine.Scene);
		Assert.Equal(0, gg.p_stage_info[0, 4, 1].deth_count);
		Assert.False(gg.sp_event[16]);
		Assert.Equal(0, gg.max_i_wing);
		Assert.True(gg.is_vibrate);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void A_new_player_answers_the_tutorial_question(bool yes)
	{
		Boot();
		Intro();
		Tap("main_manager", yes ? "tutorial_mode_yes" : "tutorial_mode_no");
		// The answer is stored before any scene change.
		Assert.Equal(yes ? "yes" : "no", EncryptedPlayerPrefs.GetString("tutorial"));
		Frames(15);
		// Yes loads the tutorial with s_time 100. No stays in the menu, shrinks the question away
		// and enables the stage scroll.
		Assert.Equal(yes ? "tutorial" : "game_main", Engine.Scene);
		if (yes)
		{
			Assert.Equal(100, gg.s_time);
			Assert.True(Shown("root_object") && !Shown("menu"));
			return;
		}
		Assert.Equal(0f, Find<Transform>("tutorial_ask").localScale.x);
		Assert.True(Find<UIScrollView>("stage_scroll").enabled && Find<UIButton>("sector0").enabled);
	}

	[Fact]
	public void After_the_last_sector_the_loading_screen_takes_its_alternate_layout()
	{
		// Every sector is cleared with one death on stage 0, which is enough for load_flg to be 1
		// after the reload.
		Saved(g => { for (int s = 0; s < g.max_sector; s++) Clear(s, 1); });
		Assert.Equal(1, PlayerPrefs.GetInt("load_flg"));
		Tap("main_manager", "select_stage_boutton");
		loading_manager l = Find<loading_manager>("loading_manager");
		Assert.False(l.c1.activeSelf);
		// The alternate layout hides c1 and uses a different camera background.
		Assert.Equal(0.6627451f, l.loadcam.backgroundColor.r);
		// Waits at most 30 frames for the loading scene to hand over.
		for (int i = 0; i < 30 && Engine.Scene == "loading"; i++) Frames(1);
		Assert.Equal("back_stage", Engine.Scene);
		Assert.True(float.Parse(l.ai2.text) > 60f);
		Assert.Null(l.ai1.text);
		Assert.True(l.im2.activeSelf && !l.im1.activeSelf);
	}

	// The rules the menu rests on.

	[Theory]
	[InlineData(400, 18000, 0)]
	[InlineData(401, 18001, 2)]
	public void Event_ch_awards_deaths_and_play_time_only_past_their_thresholds(int deaths, int time, int awards)
	{
		// No scene is loaded here, so the tables are built by hand before event_ch reads them.
		gg.pl_table_create();
		gg.create_event_table();
		// Deaths are split across two stages so that their total equals deaths: 399 + 1 = 400 or
		// 400 + 1 = 401. Play time sits in one stage.
		gg.p_stage_info[0, 3, 1].deth_count = deaths - 1;
		gg.p_stage_info[0, 12, 2].deth_count = 1;
		gg.p_stage_info[0, 7, 2].play_time = time;
		// It is called twice to show that each award is reported once. Two awards means both the
		// death and the time award, and sp_event 16 and 17 record them.
		gg.event_ch();
		gg.event_ch();
		Assert.Equal(awards, Social.Reports.Count(r => r.Contains("DEATH_COUNT") || r.Contains("PLAY_TIME")));
		Assert.Equal(awards > 0, gg.sp_event[16] && gg.sp_event[17]);
	}

	[Fact]
	public void Event_ch_awards_each_deathless_sector_and_each_all_clear_once()
	{
		gg.pl_table_create();
		gg.create_event_table();
		// Sector 5 is deathless and sector 6 has one death.
		Clear(5, 0);
		Clear(6, 1);
		gg.event_ch();
		gg.event_ch();
		// The deathless award is reported only once over two calls, while sector 6's clear
		// progress is reported on each call.
		Assert.Equal(new[] { "ReportProgress ACHIEVEMENT_ID_NODEAD_SECTOR_5 100" }, Social.Reports.Where(r => r.Contains("NODEAD")));
		Assert.Equal(2, Social.Reports.Count(r => r.Contains("CLEAR_SECTOR_6")));
		for (int s = 0; s < gg.max_sector; s++) if (s != 6) Clear(s, 0);
		// A last_wing of 2 on sector 9 stage 0 holds back the ALL_CLEAR_ awards, while the plain
		// all-clear is reported once and sets load_flg.
		gg.p_stage_info[0, 9, 0].last_wing = 2;
		gg.event_ch();
		gg.event_ch();
		Assert.Single(Social.Reports, r => r.EndsWith("_ALL_CLEAR 100"));
		Assert.Equal(1, PlayerPrefs.GetInt("load_flg"));
		Assert.DoesNotContain(Social.Reports, r => r.Contains("ALL_CLEAR_"));
		// With sector 6 deathless and last_wing at 0, three ALL_CLEAR_ awards follow and
		// fromstage_timewarp is set. The deathless reports end at 13, sector 5's early one
		// included.
		gg.p_stage_info[0, 6, 0].deth_count = 0;
		gg.p_stage_info[0, 9, 0].last_wing = 0;
		gg.event_ch();
		gg.event_ch();
		Assert.Equal(3, Social.Reports.Count(r => r.Contains("ALL_CLEAR_")));
		Assert.True(gg.fromstage_timewarp);
		Assert.Equal(13, Social.Reports.Count(r => r.Contains("NODEAD_SECTOR")));
	}

	[Theory]
	[InlineData(0, 0, 0)]
	[InlineData(0, 2, 2)]
	[InlineData(2, 1, 7)]
	[InlineData(12, 3, 39)]
	public void Hash_table_load_opens_every_slot_before_the_frontier(int sector, int stage, int open)
	{
		gg.num_version_up = sector;
		gg.ls_num = stage;
		// The table must be created before hash_table_load opens its slots.
		gg.hash_table_create();
		gg.hash_table_load();
		// Three slots open for every sector below the frontier, plus one for each cleared stage of
		// the frontier: 2 * 3 + 1 = 7, and 12 * 3 + 3 = 39.
		Assert.Equal(open, gg.item_hash.Cast<item_information.item_i>().Count(i => i.beffect));
		Assert.Equal(open > 0, gg.item_hash[0, 0, 0].beffect);
		Assert.Equal(open > 2, gg.item_hash[0, 0, 2].beffect);
		// Slot [0, 6, 0] holds wing 3 whatever the frontier.
		Assert.Equal("wing/3", gg.item_hash[0, 6, 0].type + "/" + gg.item_hash[0, 6, 0].num);
	}

	[Fact]
	public void The_save_round_trips_and_its_stage_table_refuses_a_foreign_type()
	{
		// Sets the key list EncryptedPlayerPrefs works with before anything is written.
		EncryptedPlayerPrefs.keys = new[] { "a", "b", "c" };
		gg.pl_table_create();
		gg.create_event_table();
		gg.p_stage_info[0, 12, 2] = new player_inf.p_stage_inf { play_time = 90, min_clear_time = 31.5f, deth_count = 3, is_clear = true, last_wing = 4 };
		gg.sp_event[9] = true;
		gg.cl_body = "variation/s#3_body_c#2";
		gg.se_val = 0.25f;
		gg.setting_game_informaion_save();
		// These changes come after the save, so the load must not bring them back: is_music stays
		// false, and max_i_body reads 0 after reset_save_game.
		gg.is_music = false;
		gg.max_i_body = 4;
		gg.reset_save_game();
		gg.pl_table_create();
		gg.create_event_table();
		// Clears cl_body so that only the load can set it again.
		gg.cl_body = null;
		gg.setting_game_informaion_load();
		Assert.Equal(3, gg.p_stage_info[0, 12, 2].deth_count);
		Assert.Equal(31.5f, gg.p_stage_info[0, 12, 2].min_clear_time);
		Assert.Equal(4, gg.p_stage_info[0, 12, 2].last_wing);
		Assert.True(gg.sp_event[9] && !gg.sp_event[8]);
		Assert.Equal("variation/s#3_body_c#2", gg.cl_body);
		Assert.Equal(0.25f, gg.se_val);
		Assert.False(gg.is_music);
		Assert.Equal(0, gg.max_i_body);
		MemoryStream stream = new MemoryStream();
#pragma warning disable SYSLIB0011
		new BinaryFormatter().Serialize(stream, new Version(1, 2));
#pragma warning restore SYSLIB0011
		EncryptedPlayerPrefs.SetString("play_table_0_0", Convert.ToBase64String(stream.ToArray()));
		// Loading the table from that slot throws SerializationException rather than accepting the
		// object.
		Assert.Throws<SerializationException>(() => gg.pl_table_load());
	}

	[Fact]
	public void The_builder_keeps_each_part_within_its_unlocks_and_names_its_paint()
	{
		// Two wings unlocked.
		Saved(g => { g.max_i_wing = 2; g.sp_event[13] = true; });
		Intro();
		Tap("main_manager", "menu_click");
		Tap("main_manager", "bulid_c");
		// Part buttons cycle the part being edited: one left reaches the head, two rights reach
		// the wings, three more reach the engine.
		Taps("item_plane", "part_left_c", 1);
		Assert.Equal("font_head", Find<UISprite>("part").spriteName);
		Taps("item_plane", "part_right_c", 2);
		// Three rights stop at the last unlock, "2  /  2" with sel_wing 1, instead of wrapping.
		// Three lefts stop at 0.
		Taps("item_plane", "item_right_c", 3);
		Assert.Equal(new object[] { 1, "2  /  2", "variation/s#2_Lwing", "variation/s#2_Rwing" }, new object[] { gg.sel_wing, Find<UILabel>("pointer").text, gg.cl_lwing, gg.cl_rwing });
		Taps("item_plane", "item_left_c", 3);
		Assert.Equal(0, gg.sel_wing);
		// A wing paint goes on both wings at once, each named with its own side.
		Tap("item_plane", "c5_c");
		Assert.Equal("variation/s#1_Lwing_c#5/variation/s#1_Rwing_c#5", gg.cl_lwing + "/" + gg.cl_rwing);
		Taps("item_plane", "part_right_c", 3);
		Assert.Equal("font_engine", Find<UISprite>("part").spriteName);
		// The engine has one unlock, so a right tap leaves it at one of one.
		Taps("item_plane", "item_right_c", 1);
		Assert.Equal("1  /  1", Find<UILabel>("pointer").text);
		Assert.Equal(0, gg.sel_engine);
		// e4_c sets particle index 4, and the flame takes the colour particle_return gives.
		Tap("item_plane", "e4_c");
		Assert.Equal(gg.particle_return().ToString(), Find<ParticleSystem>("flame0").startColor.ToString());
		Assert.Equal(4, gg.select_particle_index);
		Tap("item_plane", "c2_c");
		// not_c drops the paint, leaving the part's unpainted name.
		Tap("item_plane", "not_c");
		Assert.Equal("variation/s#1_engine", gg.cl_engine);
	}

	[Theory]
	[InlineData(2, 1, 1, 2, 3, false)]
	[InlineData(2, 1, 2, 2, 1, true)]
	[InlineData(2, 1, 2, 1, 1, false)]
	[InlineData(2, 4, 2, 2, 3, false)]
	[InlineData(2, 0, 3, 0, 0, true)]
	public void The_stage_panel_marks_the_clears_and_locks_normal_past_the_frontier(int frontier, int cleared, int sector, int stage, int marks, bool locked)
	{
		Boot();
		gg.num_version_up = frontier;
		gg.ls_num = cleared;
		Tap("main_manager", "st" + sector);
		// Indexes "abc" to turn stage 0, 1 or 2 into stage_a, stage_b or stage_c.
		Tap("main_manager", "stage_" + "abc"[stage]);
		// A sector below the frontier shows all three marks. The frontier sector shows one per
		// cleared stage, at most 3, and a sector past it shows none.
		Assert.Equal(marks, Find<layder_manager>("main_manager").sc.Count(m => m.activeSelf));
		// Normal is locked on a stage past the cleared count of the frontier sector, and on any
		// sector past the frontier. Stage 2 is locked with 1 cleared and open with 4.
		Assert.Equal(locked ? "stage_bttn_na" : "stage_bttn_nomal", Find<UISprite>("normal_img").spriteName);
		Assert.Equal(!locked, Find<UIButton>("normal_button").enabled);
	}

	// s_time 0 loads the menu, 1 a stage and 100 the tutorial; any other value also loads the stage.
	[Fact]
	public void The_loading_screen_loads_the_stage_for_any_other_s_time()
	{
		Boot();
		// 7 is none of 0, 1 or 100, so it shows the loading screen's fallback path.
		gg.s_time = 7;
		Tap("main_manager", "select_stage_boutton");
		Frames(10);
		Assert.Equal("back_stage", Engine.Scene);
	}
}
