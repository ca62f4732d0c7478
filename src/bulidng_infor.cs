/*
 * Shows a ship's four parts (head, body, wing, engine) as icons and as a detail view, using the
 * variant chosen for each part in game_global.Instance. rf_infor is the entry point: infor
 * rewrites the four icon sprites, then item_state hides every detail sprite and shows only the one
 * for the requested part. The class stores no selection of its own. Each call re-reads sel_head,
 * sel_body, sel_wing and sel_engine, so calling rf_infor again after a selection changes brings
 * both views up to date.
 */
using UnityEngine;

public partial class bulidng_infor : MonoBehaviour {

	/// <summary>
	/// The always-visible icons. They are drawn with the "status_" sprite names, one per part.
	/// </summary>
	public UISprite info_head;
	public UISprite info_body;
	public UISprite info_wing;
	public UISprite info_engine;
	/// <summary>
	/// The detail sprites, shown one at a time by item_state. All four are dereferenced on every
	/// call, so each must be assigned in the scene.
	/// </summary>
	public UISprite state_head;
	public UISprite state_body;
	public UISprite state_wing;
	public UISprite state_engine;

	void Strat () {
	}
	
	/// <summary>
	/// Entry point for the ship builder's part info. Refreshes all four part icons first, then shows
	/// the detail view for part (1 head, 2 body, 3 wing, 4 engine).
	/// </summary>
	public void rf_infor (int part) {
		infor ();
		// part picks the detail sprite. For example, 3 shows state_wing, and with sel_wing 1 it is
		// drawn as "info_wing_parts_1".
		item_state (part);
	}
	/// <summary>
	/// Maps each part's chosen variant (0 to 4) to the matching status sprite, e.g. sel_wing 2 gives
	/// "status_wing_parts_2". A value outside 0..4 matches no branch and leaves the sprite as it
	/// was.
	/// </summary>
	void infor(){
		// The four chains are independent, so one call can set every icon. For example, sel_head 4
		// and sel_body 0 give "status_head_parts_4" and "status_body_parts_0" together.
		if (game_global.Instance.sel_head == 0) {
			info_head.spriteName = "status_head_parts_0";
		}
		else if (game_global.Instance.sel_head == 1) {
			info_head.spriteName = "status_head_parts_1";
		}
		else if (game_global.Instance.sel_head == 2) {
			info_head.spriteName = "status_head_parts_2";
		}
		else if (game_global.Instance.sel_head == 3) {
			info_head.spriteName = "status_head_parts_3";
		}
		else if (game_global.Instance.sel_head == 4) {
			info_head.spriteName = "status_head_parts_4";
		}

		if (game_global.Instance.sel_body == 0) {
			info_body.spriteName = "status_body_parts_0";
		}
		else if (game_global.Instance.sel_body == 1) {
			info_body.spriteName = "status_body_parts_1";
		}
		else if (game_global.Instance.sel_body == 2) {
			info_body.spriteName = "status_body_parts_2";
		}
		else if (game_global.Instance.sel_body == 3) {
			info_body.spriteName = "status_body_parts_3";
		}
		else if (game_global.Instance.sel_body == 4) {
			info_body.spriteName = "status_body_parts_4";
		}

		if (game_global.Instance.sel_wing == 0) {
			info_wing.spriteName = "status_wing_parts_0";
		}
		else if (game_global.Instance.sel_wing == 1) {
			info_wing.spriteName = "status_wing_parts_1";
		}
		else if (game_global.Instance.sel_wing == 2) {
			info_wing.spriteName = "status_wing_parts_2";
		}
		else if (game_global.Instance.sel_wing == 3) {
			info_wing.spriteName = "status_wing_parts_3";
		}
		else if (game_global.Instance.sel_wing == 4) {
			info_wing.spriteName = "status_wing_parts_4";
		}


		// As with the other parts, the engine icon changes only when sel_engine is a value the
		// chain lists.
		if (game_global.Instance.sel_engine == 0) {
			info_engine.spriteName = "status_engine_parts_0";
		}
		else if (game_global.Instance.sel_engine == 1) {
			info_engine.spriteName = "status_engine_parts_1";
		}
		else if (game_global.Instance.sel_engine == 2) {
			info_engine.spriteName = "status_engine_parts_2";
		}
		else if (game_global.Instance.sel_engine == 3) {
			info_engine.spriteName = "status_engine_parts_3";
		}
		else if (game_global.Instance.sel_engine == 4) {
			info_engine.spriteName = "status_engine_parts_4";
		}
	}
	/// <summary>
	/// Hides every detail sprite first so at most one stays visible. A part value other than 1..4
	/// leaves all four hidden.
	/// </summary>
	void item_state(int part){
		// Hiding comes before the branch so that switching parts does not leave the earlier detail
		// visible. For example, going from part 1 to part 3 hides state_head before showing
		// state_wing.
		state_body.gameObject.SetActive (false);
		state_head.gameObject.SetActive (false);
		state_wing.gameObject.SetActive (false);
		state_engine.gameObject.SetActive (false);
		// The detail sprite uses the "info_" names, not the "status_" ones, with the same 0..4 variant
		// mapping as the icons.
		if (part == 1) {
			// The sprite is activated before its name is chosen. If sel_head is out of range, it
			// is shown with whatever sprite name it last had.
			state_head.gameObject.SetActive (true);
			if (game_global.Instance.sel_head == 0) {
				state_head.spriteName = "info_head_parts_0";
			}
			else if (game_global.Instance.sel_head == 1) {
				state_head.spriteName = "info_head_parts_1";
			}
			else if (game_global.Instance.sel_head == 2) {
				state_head.spriteName = "info_head_parts_2";
			}
			else if (game_global.Instance.sel_head == 3) {
				state_head.spriteName = "info_head_parts_3";
			}
			else if (game_global.Instance.sel_head == 4) {
				state_head.spriteName = "info_head_parts_4";
			}
		}else if (part == 2) {
			// Part 2 reads sel_body. For example, sel_body 3 shows "info_body_parts_3".
			state_body.gameObject.SetActive (true);
			if (game_global.Instance.sel_body == 0) {
				state_body.spriteName = "info_body_parts_0";
			}
			else if (game_global.Instance.sel_body == 1) {
				state_body.spriteName = "info_body_parts_1";
			}
			else if (game_global.Instance.sel_body == 2) {
				state_body.spriteName = "info_body_parts_2";
			}
			else if (game_global.Instance.sel_body == 3) {
				state_body.spriteName = "info_body_parts_3";
			}
			else if (game_global.Instance.sel_body == 4) {
				state_body.spriteName = "info_body_parts_4";
			}
		}else if (part == 3) {
			state_wing.gameObject.SetActive (true);
			if (game_global.Instance.sel_wing == 0) {
				state_wing.spriteName = "info_wing_parts_0";
			}
			else if (game_global.Instance.sel_wing == 1) {
				state_wing.spriteName = "info_wing_parts_1";
			}
			else if (game_global.Instance.sel_wing == 2) {
				state_wing.spriteName = "info_wing_parts_2";
			}
			else if (game_global.Instance.sel_wing == 3) {
				state_wing.spriteName = "info_wing_parts_3";
			}
			else if (game_global.Instance.sel_wing == 4) {
				state_wing.spriteName = "info_wing_parts_4";
			}
		}else if (part == 4) {
			// Part 4 follows the same pattern and reads sel_engine.
			state_engine.gameObject.SetActive (true);
			if (game_global.Instance.sel_engine == 0) {
				state_engine.spriteName = "info_engine_parts_0";
			}
			else if (game_global.Instance.sel_engine == 1) {
				state_engine.spriteName = "info_engine_parts_1";
			}
			else if (game_global.Instance.sel_engine == 2) {
				state_engine.spriteName = "info_engine_parts_2";
			}
			else if (game_global.Instance.sel_engine == 3) {
				state_engine.spriteName = "info_engine_parts_3";
			}
			else if (game_global.Instance.sel_engine == 4) {
				state_engine.spriteName = "info_engine_parts_4";
			}
		}
	}
}
