/*
 * Reports the ship body's collisions and trigger overlaps to the game_manager object by
 * SendMessage, picking the message from the other object's tag and, for "block_t" triggers, its
 * name. The is_started_t flag links them: it is set only while a speed_block trigger is overlapped
 * and then withholds not_speed_b_collision from solid block contact, while block collision enter
 * and exit and any block_t trigger enter or exit clear it.
 */
using UnityEngine;

public class ship_body: MonoBehaviour {

	public bool is_tutorial;
	public GameObject ch;
	
	private bool is_started_t;

	// Use this for initialization
	void Start () {
		if(ch==null) {
			ch= GameObject.Find("game_manager");
		}
	} // Start

	// block
	void OnCollisionStay(Collision c) {
		if(c.transform.tag=="block") {
			if(!is_started_t) {
				ch.SendMessage("not_speed_b_collision");
			}
		}
	}

	void OnCollisionExit(Collision c) {
		if(c.transform.tag=="block") {
			is_started_t=false;
			ch.SendMessage("block_exit");
		}
	}

	void OnTriggerStay(Collider other) {
		if(other.transform.tag=="block_t") {

			if(other.transform.name.ToString()=="speed_block") {
				is_started_t=true;
				ch.SendMessage("speed_b_collision");
			}

			if(other.transform.name.ToString()=="limit_b") {
				ch.SendMessage("limit_b_collision");
			}
			
		}
	}
	
	
	void OnTriggerExit(Collider other) {
		if(other.transform.tag=="block_t") {
			
			is_started_t=false;
			
			if(other.transform.name.ToString()=="jump_block") {
				ch.SendMessage("jump_b_exit");
			}
			
			if(other.transform.name.ToString()=="limit_b") {
				ch.SendMessage("limit_b_exit");
			}

		}
	}
	
	void OnTriggerEnter(Collider other) {
		if(other.transform.tag=="block_t") {
			
			// Entering any block_t trigger clears the flag, even a speed_block; only OnTriggerStay
			// on a later physics step sets it again.
			is_started_t=false;
			
			if(other.transform.name.ToString()=="speed_block") {
				ch.SendMessage("speed_b_collision");
			}

			if(other.transform.name.ToString()=="deth_b") {
				ch.SendMessage("deth_b");
			}
			
			
			if(other.transform.name.ToString()=="jump_block") {
				ch.SendMessage("jump_b_collision");
			}
			
			if(other.transform.name.ToString()=="limit_b") {
				ch.SendMessage("limit_b_collision");
			}

		}
	}
	
	//----- block
	void OnCollisionEnter(Collision ci) {
		
		if(ci.transform.tag=="block") {
			is_started_t=false;
			ch.SendMessage("block_collision");
		}
		else if(ci.transform.tag=="goal") {
			
			if(is_tutorial) {
				ch.SendMessage("goal_collision_t");
			} else {
				ch.SendMessage("goal_collision");
			}
		}
		else if(ci.transform.tag=="plane") {
			ch.SendMessage("plane_collision");
		}
		
	}

	
} // class ship_body
