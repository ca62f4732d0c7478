/*
 * Reports contact with colliders tagged block to ch, which is found as game_manager when
 * unassigned. It sends l_wing_crash on enter and on every stay frame, and l_wing_crash_exit on
 * leaving.
 */
using UnityEngine;

public class l_wing : MonoBehaviour
{
	public GameObject ch;

	private void Start()
	{
		if (ch == null)
		{
			ch = GameObject.Find("game_manager");
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.transform.tag == "block")
		{
			ch.SendMessage("l_wing_crash");
		}
	}

	private void OnTriggerExit(Collider other)
	{
		if (other.transform.tag == "block")
		{
			ch.SendMessage("l_wing_crash_exit");
		}
	}

	private void OnTriggerStay(Collider other)
	{
		if (other.transform.tag == "block")
		{
			ch.SendMessage("l_wing_crash");
		}
	}
}
