/*
 * When a ch-tagged collider enters, calls s_triger on each target's rotate_block, then removes
 * itself.
 */
using UnityEngine;

public class triger_rotate : MonoBehaviour {

	public GameObject[] target;

	void OnTriggerEnter(Collider col){
		if (col.tag == "ch") {
			for(int i=0;i<target.Length;i++){
				target[i].GetComponent<rotate_block>().s_triger();
			}
			Destroy(GetComponent<triger_rotate>());
		}
	}
}
