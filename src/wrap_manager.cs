/*
 * Pairs entrance objects with exits at random: it shuffles both arrays, adds a warp to each
 * entrance pointing at its exit, and colors each group from a shared rotating palette. Equal
 * counts give one-to-one pairs. With more entrances, each exit takes a block of entrances and the
 * last exit also takes the remainder. With fewer entrances than exits, nothing is set up.
 */
using UnityEngine;

public class wrap_manager : MonoBehaviour {

	public GameObject[] in_obj;
	public GameObject[] out_obj;
	int c1;
	int c2;
	// Use this for initialization
	void Start () {
		if ( in_obj.Length== out_obj.Length) {
			for (int i = 0; i < in_obj.Length; i++) {
				// Each step swaps with a random index; c2 is drawn separately, so the entrance and
				// exit orders are independent.
				c1 = Random.Range (0, in_obj.Length);
				GameObject t1 = in_obj [i];
				in_obj [i] = in_obj [c1];
				in_obj [c1] = t1;
				c2 = Random.Range (0, in_obj.Length);
				GameObject t2 = out_obj [i];
				out_obj [i] = out_obj [c2];
				out_obj [c2] = t2;
			}
			for(int i=0;i<in_obj.Length;i++){
				in_obj[i].AddComponent<warp>();
				in_obj[i].SendMessage("in_target_position",out_obj[i]);
				// Both ends of a pair share a color. shop_num is shared across all managers and goes
				// back to 0 after the last color.
				in_obj [i].GetComponent<MeshRenderer> ().material.color=game_global.Instance.shop_colors[game_global.Instance.shop_num];
				out_obj [i].GetComponent<MeshRenderer> ().material.color=game_global.Instance.shop_colors[game_global.Instance.shop_num];
				game_global.Instance.shop_num++;
				if(game_global.Instance.shop_num+1>game_global.Instance.shop_colors.Length){
					game_global.Instance.shop_num=0;
				}
			}

		} else if(in_obj.Length > out_obj.Length){
			for (int i = 0; i < in_obj.Length; i++) {
				c1 = Random.Range (0, in_obj.Length);
				GameObject t1 = in_obj [i];
				in_obj [i] = in_obj [c1];
				in_obj [c1] = t1;
			}
			for(int i=0;i<out_obj.Length;i++){
				c2 = Random.Range (0, out_obj.Length);
				GameObject t2 = out_obj [i];
				out_obj [i] = out_obj [c2];
				out_obj [c2] = t2;
			}
			// Example: 7 entrances and 3 exits give a=2 and r=1, so exits 0, 1 and 2 get entrances
			// 0-1, 2-3 and 4-5, and the last exit also gets entrance 6.
			int a=in_obj.Length/out_obj.Length;
			int r=in_obj.Length%out_obj.Length;

			for(int i=0;i<out_obj.Length;i++){
				for(int c=0;c<a;c++){

					out_obj[i].GetComponent<MeshRenderer> ().material.color=game_global.Instance.shop_colors[game_global.Instance.shop_num];
					in_obj[i*a+c].AddComponent<warp>();
					in_obj[i*a+c].SendMessage("in_target_position",out_obj[i]);
					in_obj [i*a+c].GetComponent<MeshRenderer> ().material.color=game_global.Instance.shop_colors[game_global.Instance.shop_num];
				}
				if(i+1==out_obj.Length){
					for(int c=0;c<r;c++){
						in_obj[i*a+a+c].AddComponent<warp>();
						in_obj[i*a+a+c].SendMessage("in_target_position",out_obj[i]);
						in_obj [i*a+a+c].GetComponent<MeshRenderer> ().material.color=game_global.Instance.shop_colors[game_global.Instance.shop_num];
					}
				}
				game_global.Instance.shop_num++;
				if(game_global.Instance.shop_num+1>game_global.Instance.shop_colors.Length){
					game_global.Instance.shop_num=0;
				}
			}
		}
	}
}
