/*
 * Makes the camera follow the player along z, and along x in one of two modes, while easing y back
 * to its starting height and playing a short vertical shake on request. Start records the
 * camera-to-player offset and starting y and reads the saved mode from game_global; camera_sw_c
 * flips the mode, swaps the button sprite and saves it back; get_freefall_v arms the shake.
 */
using UnityEngine;

public class stage_camera : MonoBehaviour {

	public GameObject playerObject; // player
	public Camera main_camera;
	public UISprite button_c;
    public float cameraTrackingSpeed=0.001f;
	
	public float z_TrackingSpeed=0.001f;
	
	private Vector3 deltaPosition;
	private Vector3 camera_move=Vector3.zero;
	
	private float camera_y;
	
	private bool camera_stats=true;
	
	private float v_ran;
	
	private Vector3 to_p=Vector3.zero;
	private int count=0;
	
	private bool start_camera=false;

	public float camera_shake=0.025f;

	// Use this for initialization
	void Start () {
		camera_y=main_camera.transform.position.y;
		
		deltaPosition=new Vector3(
			main_camera.transform.position.x-playerObject.transform.position.x,
			main_camera.transform.position.y-playerObject.transform.position.y,
			main_camera.transform.position.z-playerObject.transform.position.z);
		
		camera_stats=game_global.Instance.is_stage_camera_hero;
		
		if(!camera_stats) {
			button_c.spriteName="camera_b";
		}
	} // Start

	// Update is called once per frame
	void Update () {

        //限界突破
        if (Mathf.Abs(main_camera.transform.position.z - playerObject.transform.position.z) * 0.3f > Mathf.Abs(deltaPosition.z))
        {
            // Vector3.Lerp(target, current, t) keeps fraction t of the current position, so 0.89
            // moves 11% toward the target per frame. That applies when the z gap exceeds 3.33
            // times the starting offset, e.g. beyond 33.3 for an offset of 10.
            z_TrackingSpeed = 0.89f;
            cameraTrackingSpeed = 0.89f;
        }
        else
        {
            cameraTrackingSpeed = 0.8f;
            // Zero makes the x/z Lerp return to_p outright; y keeps 80% of its position per frame.
            z_TrackingSpeed = 0f;
        }

        //位相
		if(!camera_stats) {
			to_p=new Vector3(playerObject.transform.position.x + deltaPosition.x, main_camera.transform.position.y, 
				playerObject.transform.position.z+deltaPosition.z);
		}
		else {
			// In the alternate mode x is kept here; camera_move below pulls it toward 0.
			to_p=new Vector3(main_camera.transform.position.x, main_camera.transform.position.y,
				playerObject.transform.position.z+deltaPosition.z);
		}

        //x&z
        main_camera.transform.position=Vector3.Lerp(to_p, main_camera.transform.position, 
			z_TrackingSpeed);
        
        //y
		if(!camera_stats && start_camera) {
			count++;
			camera_move=new Vector3(main_camera.transform.position.x, main_camera.transform.position.y+v_ran, main_camera.transform.position.z);
			// count passes 5 on the sixth frame, so v_ran is added to the y target for six frames
			// before y eases back to camera_y.
			if(count>5) {
				count=0;
				start_camera=false;
			}
		} else if(!camera_stats){
			camera_move=new Vector3(main_camera.transform.position.x, camera_y, main_camera.transform.position.z);
		} else if(camera_stats && start_camera) {
			count++;
			camera_move=new Vector3(0, main_camera.transform.position.y+v_ran, main_camera.transform.position.z);
			if(count>5) {
				count=0;
				start_camera=false;
			}
		} else if(camera_stats){
			camera_move=new Vector3(0, camera_y, main_camera.transform.position.z);
		}

		main_camera.transform.position=Vector3.Lerp(camera_move, main_camera.transform.position, 
			cameraTrackingSpeed);	

		
	} // update
	
	//-----------
	private void camera_sw_c() {
		if(camera_stats) {
			button_c.spriteName="camera_b";
			camera_stats=false;
		} else {
			button_c.spriteName="camera_a";
			camera_stats=true;
		}
		
		game_global.Instance.is_stage_camera_hero=camera_stats;
		
	} // camera
	
	//--------
	
	private void get_freefall_v(float pos_v) {
		// With the default 0.025, a pos_v of 10 gives a 0.25 unit offset per frame.
		v_ran=pos_v*camera_shake;
		
		
		start_camera=true;
	}
	
} // camera
