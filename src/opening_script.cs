/*
 * Loads the "loading" scene whenever next_s is invoked.
 */
using UnityEngine;

public class opening_script : MonoBehaviour {
    public opening_script()
    {
    }

	public void next_s(){
		Application.LoadLevel("loading");
	}
}
