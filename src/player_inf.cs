/*
 * Serializable per-stage record: play_time, minimum clear time, deaths, clear flag and last part
 * per slot.
 */
using UnityEngine;

public class player_inf {



	[System.Serializable]
	public struct p_stage_inf{

		public int play_time;
		public float min_clear_time;

		public int  deth_count;
		public bool is_clear;
		public int last_body;
		public int last_head;
		public int last_wing;
		public int last_engine;


	}
}
