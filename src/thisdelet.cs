/*
 * Deactivates its object, or only disables its BoxCollider.
 */
using UnityEngine;

public class thisdelet : MonoBehaviour {
	
	public void is_delete(){
		gameObject.SetActive (false);
	}
	public void button_delete(){
		GetComponent<BoxCollider> ().enabled = false;
	}
}
