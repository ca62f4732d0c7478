/*
 * Swaps the Animator's controller between the idle and building controllers set in the inspector,
 * one public method for each.
 */
using UnityEngine;

public class ship_animator_c : MonoBehaviour {

	public RuntimeAnimatorController idle;
	public RuntimeAnimatorController bulidng_ani;

	public void buliding_run() {
        GetComponent<Animator>().runtimeAnimatorController=bulidng_ani;
	} // buliding_run

	public void idle_run() {
        GetComponent<Animator>().runtimeAnimatorController=idle;
	} // idle_run
} // ship
