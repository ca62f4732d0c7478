/*
 * Turns a held touch or mouse drag into a movement vector and sends it each frame to this
 * GameObject as value_send_true, or sends value_send_false when nothing is held. OD and OU bracket
 * a press, and the first frame of each press fixes an anchor. The stick image follows the clamped
 * offset from that anchor, as does a floating ball when off_joy is set. Touch input uses a dead
 * zone derived from se_val and re-anchors when a horizontal drag reverses, while mouse input uses
 * a fixed dead zone.
 */
using UnityEngine;

public class joystic : MonoBehaviour
{
	public GameObject came;

	public GameObject j1;

	public GameObject j2;

	public Transform stickImage;

	public Transform backgraounImage;

	public float radius;

	private Vector3 val;

	public bool begin_count;

	private Vector2 v2;

	private Vector2 old_v2;

	public GameObject joy_off_back;

	public GameObject joy_off_ball;

	private Vector3 joy_first_v2;

	private bool touch;

	public bool torch_mouse;

	private int dir_now;

	private int dir_old;

	private bool off_joy;

	private Vector3 now_v2;

	private int mobile_touch;

	public static int mobile_touch_static;

	private Camera joy_origin_camera;

	private float value_trans = 0.5f;

	/// <summary>
	/// Picks the visible joystick from the global is_useJoystic flag; note the local off_joy is set true
	/// only in the else branch, so the floating ball follows the opposite setting.
	/// </summary>
	private void Start()
	{
		joy_origin_camera = came.GetComponent<Camera>();
		if (game_global.Instance.is_useJoystic)
		{
			j1.SetActive(value: true);
			stickImage = j1.transform.GetChild(0).transform;
			backgraounImage = j1.transform.GetChild(1).transform;
		}
		else
		{
			j2.SetActive(value: true);
			stickImage = j2.transform.GetChild(0).transform;
			backgraounImage = j2.transform.GetChild(1).transform;
			off_joy = true;
		}
		// Maps se_val to the touch dead zone in two linear pieces that meet at 0.5. For example,
		// se_val 0 gives 0.1, 0.25 gives 0.3 and 1 gives 0.85.
		float num = 0f;
		if (game_global.Instance.se_val == 0.5f)
		{
			num = game_global.Instance.se_val;
		}
		else if (game_global.Instance.se_val > 0.5f)
		{
			num = 0.5f + (game_global.Instance.se_val - 0.5f) * 0.7f;
		}
		else if (game_global.Instance.se_val < 0.5f)
		{
			num = 0.1f + game_global.Instance.se_val * 0.8f;
		}
		value_trans = num;
	}

	private void Update()
	{
		if (touch && torch_mouse)
		{
			// With several touches down, this follows the one nearest v2. On a press's first
			// frame, v2 still holds the previous press's anchor.
			if (Input.touchCount == 1)
			{
				mobile_touch = 0;
			}
			else if (Input.touchCount > 1)
			{
				float min_distance = Vector2.Distance(v2, Input.GetTouch(0).position);
				mobile_touch = 0;
				for (int i = 1; i < Input.touchCount; i++)
				{
					float num = Vector2.Distance(v2, Input.GetTouch(i).position);
					if (min_distance > num)
					{
						min_distance = num;
						mobile_touch = i;
					}
				}
			}
			if (!begin_count)
			{
				begin_count = true;
				dir_old = 0;
				dir_now = 0;
				now_v2 = Input.GetTouch(mobile_touch).position;
				v2 = Input.GetTouch(mobile_touch).position;
				if (off_joy)
				{
					joy_off_back.SetActive(value: true);
					joy_off_back.transform.position = joy_origin_camera.ScreenToWorldPoint(new Vector3(Input.GetTouch(mobile_touch).position.x, Input.GetTouch(mobile_touch).position.y));
				}
			}
			// The stick offset is in screen pixels, clamped to radius, and the floating ball stays
			// within 0.2 world units of its back.
			stickImage.transform.localPosition = Vector2.ClampMagnitude(Input.GetTouch(mobile_touch).position - v2, radius);
			if (off_joy)
			{
				joy_off_ball.SetActive(value: true);
				Vector3 position = joy_origin_camera.ScreenToWorldPoint(new Vector3(Input.GetTouch(mobile_touch).position.x, Input.GetTouch(mobile_touch).position.y));
				joy_off_ball.transform.position = Vector3.ClampMagnitude(position - joy_off_back.transform.position, 0.2f) + joy_off_back.transform.position;
			}
			Vector3 a = (Input.GetTouch(mobile_touch).position - v2).normalized;
			// Until here old_v2 holds last frame's touch position, so this turns it into this
			// frame's movement. Moving over 10 pixels left gives dir_now 1, and moving right gives
			// -1.
			old_v2 = Input.GetTouch(mobile_touch).position - old_v2;
			if (old_v2.x < -10f)
			{
				dir_now = 1;
			}
			else if (old_v2.x > 10f)
			{
				dir_now = -1;
			}
			else
			{
				dir_now = 0;
			}
			// On a horizontal reversal, the anchor jumps to now_v2, the last touch point before
			// the turn, so output is measured from there. Starting from rest also counts as a
			// reversal, since dir_old begins at 0.
			if (dir_old == dir_now || dir_now == 0)
			{
				now_v2 = Input.GetTouch(mobile_touch).position;
			}
			else
			{
				v2 = now_v2;
				if (off_joy)
				{
				}
			}
			dir_old = dir_now;
			// Here a is a unit vector, so any component at or under value_trans is dropped. With
			// value_trans 0.5 and a = (0.6, 0.8), both components are kept, y becomes 0.8 / 2.5 =
			// 0.32, and the result is (0.6, 0, 0.32).
			if (Mathf.Abs(a.x) <= value_trans)
			{
				a.x = 0f;
			}
			if (Mathf.Abs(a.y) <= value_trans)
			{
				a.y = 0f;
			}
			if (a.y > 0f)
			{
				a.y /= 2.5f;
			}
			else
			{
				a.y /= 1.5f;
			}
			val = new Vector3(a.x, 0f, a.y);
			base.transform.SendMessage("value_send_true", val);
			old_v2 = Input.GetTouch(mobile_touch).position;
		}
		else if (touch && !torch_mouse)
		{
			if (!begin_count)
			{
				begin_count = true;
				joy_first_v2 = Input.mousePosition;
				if (off_joy)
				{
					joy_off_back.SetActive(value: true);
					joy_off_back.transform.position = joy_origin_camera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y));
				}
			}
			stickImage.transform.localPosition = Vector3.ClampMagnitude(Input.mousePosition - joy_first_v2, radius);
			if (off_joy)
			{
				joy_off_ball.SetActive(value: true);
				Vector3 position2 = joy_origin_camera.ScreenToWorldPoint(Input.mousePosition);
				joy_off_ball.transform.position = Vector3.ClampMagnitude(position2 - joy_off_back.transform.position, 0.2f) + joy_off_back.transform.position;
			}
			// Mouse direction comes from the two images' world positions, with a fixed 0.25 dead
			// zone, and y is divided by 8 for both signs.
			Vector3 normalized = (stickImage.position - backgraounImage.position).normalized;
			float num = 0.25f;
			if (Mathf.Abs(normalized.x) < num)
			{
				normalized.x = 0f;
			}
			if (Mathf.Abs(normalized.y) < num)
			{
				normalized.y = 0f;
			}
			normalized.y /= 8f;
			val = new Vector3(normalized.x, 0f, normalized.y);
			base.transform.SendMessage("value_send_true", val);
		}
		else
		{
			base.transform.SendMessage("value_send_false");
			stickImage.localPosition = backgraounImage.localPosition;
		}
	}

	public void OD()
	{
		touch = true;
	}

	public void OU()
	{
		// Clearing begin_count makes the next press set a new anchor.
		touch = false;
		begin_count = false;
		if (off_joy)
		{
			joy_off_ball.SetActive(value: false);
			joy_off_back.SetActive(value: false);
		}
	}
}
