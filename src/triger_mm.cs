/*
 * When a ch-tagged collider enters, calls s_triger on each target's move_block_multi, then removes
 * itself.
 */
using UnityEngine;

public class triger_mm : MonoBehaviour {

	public GameObject[] target;

	void OnTriggerEnter(Collider col){
		if (col.tag == "ch") {
			for(int i=0;i<target.Length;i++){
				target[i].GetComponent<move_block_multi>().s_triger();
			}
			Destroy(GetComponent<triger_mm>());
		}
	}
}
