/*
 * Moves the ch-tagged body to target_position's location on entry; wrap_manager sets the target by
 * message.
 */
using UnityEngine;

public class warp : MonoBehaviour {

	public GameObject target_position;

	public void in_target_position(GameObject posi){
		target_position = posi;
	}
	void OnTriggerEnter(Collider col){
		if (col.tag == "ch" && col.name=="body") {
			col.transform.position=target_position.transform.position;
		}
	}	
}
