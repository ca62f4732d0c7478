/*
 * Sends its object's name to the manager's event_tr when the ch body enters, then removes itself.
 */
using UnityEngine;

public class tutorial_triger : MonoBehaviour {

	public GameObject manager_s;
	void OnTriggerEnter(Collider col){
		if (col.tag == "ch" && col.name=="body") {
			manager_s.SendMessage("event_tr",name);
			Destroy(GetComponent<tutorial_triger>());
		}
	}
}
