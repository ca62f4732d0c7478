/*
 * Keeps a rolling window of the parent rigidbody's z velocity and, when this trigger enters a
 * "block"-tagged collider, messages the manager object: "crash_block" if any recent sample
 * exceeded deth_speed, then "head_enter_block" in every case; leaving a block sends
 * "head_exit_block".
 */
using UnityEngine;
using System.Collections;

public class head : MonoBehaviour {

	public GameObject ch;
	Queue speed_history;
	float speedSample;
	public int frame_size = 15;
	public float deth_speed = 10f;

	// Use this for initialization
	void Start () {
		if (ch == null) {
			ch = GameObject.Find ("game_manager");
		}
		speed_history = new Queue ();
		speed_history.Enqueue (transform.parent.GetComponent<Rigidbody> ().velocity.z);
	}
	
	// Update is called once per frame
	void Update () {
		if (speed_history.Count < frame_size) {
			speed_history.Enqueue (transform.parent.GetComponent<Rigidbody> ().velocity.z);
		} else {
			// Dropping the oldest sample first holds the window at frame_size entries.
			speed_history.Dequeue ();
			speed_history.Enqueue (transform.parent.GetComponent<Rigidbody> ().velocity.z);
		}
	}

	void OnTriggerEnter (Collider other) {
		if (other.transform.tag == "block") {
			for (int i = 0; i < speed_history.Count; i++) {
				// Dequeue then Enqueue reads each sample without removing it, so Count never
				// changes and the loop ends.
				speedSample = (float)speed_history.Dequeue ();
				speed_history.Enqueue (speedSample);
				if (speedSample > deth_speed) {
					ch.SendMessage ("crash_block");
					break;
				}
			}
			ch.SendMessage ("head_enter_block");
		}
	}

	void OnTriggerExit (Collider other) {
		if (other.transform.tag == "block") {
			ch.SendMessage ("head_exit_block");
		}
	}
}
