/*
 * Forwards this collider's trigger contacts with "block"-tagged objects to the game_manager object
 * by SendMessage: r_wing_crash on entering and on every stay frame, and r_wing_crash_exit on
 * leaving.
 */
using UnityEngine;

public class r_wing : MonoBehaviour
{
	public GameObject ch;

	// Use this for initialization
	void Start ()
    {
		if(ch==null) {
			ch= GameObject.Find("game_manager");
		}
	}

	void OnTriggerEnter (Collider other) {
		if(other.transform.tag=="block"){
			ch.SendMessage("r_wing_crash");
		}
	}

	void OnTriggerExit (Collider other) {
		if(other.transform.tag=="block"){
			ch.SendMessage("r_wing_crash_exit");
		}
	}

	void OnTriggerStay (Collider other) {
		if(other.transform.tag=="block"){
			ch.SendMessage("r_wing_crash");
		}
	}

} // r_wingScriptClass
