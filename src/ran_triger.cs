/*
 * A trigger volume that follows the ship's z position. When the collider named body with tag ch
 * enters, it tells every ran_block_rotate under its parent to take its next step.
 */
using UnityEngine;

public class ran_triger : MonoBehaviour {

	private ran_block_rotate[] rbr;
	public GameObject ship_p;
	// Use this for initialization
	void Awake () {

		rbr = transform.parent.GetComponentsInChildren<ran_block_rotate> ();
	
	}
	
	// Update is called once per frame
	void Update () {

		transform.position = new Vector3 (
		
			transform.position.x ,transform.position.y ,ship_p.transform.position.z
			
		
		);
	
	}

	void OnTriggerEnter(Collider c){
		
		
		if (c.tag == "ch" && c.name == "body") {
			
			for (int i = 0; i < rbr.Length; i++) {
			
				rbr[i].GetComponent<ran_block_rotate>().go_tri();
			}
			
		}} 


}
