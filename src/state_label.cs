/*
 * Fills a results table: for each sector it sums death counts and play time over the three entries
 * of slot 0, writes them into child labels in pairs, and shows per-cause death counts and the
 * running totals.
 */
using UnityEngine;

public partial class state_label : MonoBehaviour {

	public UILabel bump;
	public UILabel fall;
	public UILabel ox;
	public UILabel redblo;
	public UILabel timeusage;
	public UILabel total_deth;
	public UILabel total_time;

	public void restart_table () {//開始時処理
		// Labels come in hierarchy order, so entries 2i and 2i+1 must be sector i's death and time
		// cells, and the array needs at least 2*max_sector entries.
		UILabel[] data = GetComponentsInChildren<UILabel>();
		int deth_sum=0;
		int time_sum=0;
		for(int i=0;i<game_global.Instance.max_sector;i++){
			data[i*2].text = (game_global.Instance.p_stage_info[0,i,0].deth_count+game_global.Instance.p_stage_info[0,i,1].deth_count+game_global.Instance.p_stage_info[0,i,2].deth_count).ToString();
			data[i*2+1].text = (game_global.Instance.p_stage_info[0,i,0].play_time+game_global.Instance.p_stage_info[0,i,1].play_time+game_global.Instance.p_stage_info[0,i,2].play_time).ToString();
			deth_sum+=game_global.Instance.p_stage_info[0,i,0].deth_count+game_global.Instance.p_stage_info[0,i,1].deth_count+game_global.Instance.p_stage_info[0,i,2].deth_count;
			time_sum+=game_global.Instance.p_stage_info[0,i,0].play_time+game_global.Instance.p_stage_info[0,i,1].play_time+game_global.Instance.p_stage_info[0,i,2].play_time;
		}
		bump.text = game_global.Instance.d_crash.ToString();
		fall.text = game_global.Instance.d_fall.ToString();
		ox.text = game_global.Instance.d_o2.ToString();
		redblo.text = game_global.Instance.d_dethb.ToString();
		timeusage.text = game_global.Instance.time_sleep_count.ToString();
		total_deth.text = deth_sum.ToString ();
		total_time.text = time_sum.ToString ();
	}
}
