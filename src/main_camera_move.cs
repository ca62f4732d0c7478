/*
 * Turns the UI camera toward the rotation of one of three reference cameras. setting_on, stage_on
 * and return_on copy that camera's angles into target_eye and set exactly one of three flags.
 * Update does nothing until one of them has run, then eases the rotation every frame.
 */
using UnityEngine;

public class main_camera_move : MonoBehaviour
{
	public UICamera main_camera;

	public UIScrollView ss;

	public GameObject main_camera1;

	public GameObject main_camera2;

	public GameObject main_camera3;

	private Quaternion target_eye;

	private float scroll_yaw;

	private bool setting;

	private bool stage;

	private bool settleing;

	private float m_step = 2f;

	private void Start()
	{
	}

	private void Update()
	{
		if (setting || stage || settleing)
		{
			// Slerping by deltaTime times m_step each frame covers a share of the remaining angle,
			// so the turn slows as it nears target_eye.
			main_camera.transform.rotation = Quaternion.Slerp(main_camera.transform.rotation, target_eye, Time.deltaTime * m_step);
			// The scroll view is enabled only in the setting view and only once the camera's yaw
			// has turned below scroll_yaw.
			if (setting && scroll_yaw > main_camera.transform.eulerAngles.y)
			{
				ss.enabled = true;
				ss.horizontalScrollBar.enabled = true;
			}
			else
			{
				ss.enabled = false;
				ss.horizontalScrollBar.enabled = false;
			}
		}
	}

	private void setting_on()
	{
		target_eye.eulerAngles = new Vector3(main_camera1.transform.eulerAngles.x, main_camera1.transform.eulerAngles.y, main_camera1.transform.eulerAngles.z);
		setting = true;
		stage = false;
		settleing = false;
		// scroll_yaw is the target yaw times 1.002, so a 90 degree target gives 90.18.
		scroll_yaw = main_camera1.transform.eulerAngles.y / 100f * 100.2f;
	}

	private void stage_on()
	{
		target_eye.eulerAngles = new Vector3(main_camera2.transform.eulerAngles.x, main_camera2.transform.eulerAngles.y, main_camera2.transform.eulerAngles.z);
		stage = true;
		setting = false;
		settleing = false;
	}

	private void return_on()
	{
		target_eye.eulerAngles = new Vector3(main_camera3.transform.eulerAngles.x, main_camera3.transform.eulerAngles.y, main_camera3.transform.eulerAngles.z);
		setting = false;
		stage = false;
		settleing = true;
	}
}
