/*
 * Drives a vertical sector selection list. Start parks every card except ones named "locked" in
 * p_temp_obj, then re_fs_sc returns a tail of them according to game_global counters. Each frame,
 * select_stage turns the panel's clip offset into a page index and, on a change, rescales the
 * cards, calls main_manager.swip_c, switches music and sets the title sprite.
 */
using UnityEngine;

public class scroll_c : MonoBehaviour {
		
	public GameObject audio_m;
	public GameObject main_m;
	public UISprite sector_title;

    public GameObject p_temp_obj;

	private UIPanel panel;

	private string sector_s="alpha";

    private Transform scrollPanelt;
    private float nowpos;
	private int select;
	private int old_select;

    public scroll_c()
    {

    }

	// Use this for initialization
	void Start () {
        panel=this.GetComponent<UIPanel>();

        //child obj
        scrollPanelt=this.transform.GetChild(0);

        // Must run before re_fs_sc, which reads its cards back out of p_temp_obj.
        move_p_temp();

		re_fs_sc();
	}

	//----------------------------------

    public void move_p_temp()
    {
        for (int i = 0; i < scrollPanelt.childCount; i++)
        {
            if (scrollPanelt.GetChild(i).name == "locked")
            {
                continue;
            }
            // Reparenting shifts the later children down one index, so i is stepped back to read
            // the same slot again; only "locked" children advance i.
            scrollPanelt.GetChild(i).parent = p_temp_obj.transform;
            i--;
        }
    }

	//----------------------------
	public void re_fs_sc() {
        //reset sector scroll
		int reflesh_s=1;
		if(game_global.Instance.num_version_up==0) {
			reflesh_s=3;
		} else if(game_global.Instance.num_version_up==1) {
			reflesh_s=2;
		}

		// With max_sector 13 and num_version_up 0, reflesh_s is 3 and i is 10, so children from
		// index 10 to the end return to the list.
		int i=game_global.Instance.max_sector - game_global.Instance.num_version_up - reflesh_s;
		// i never changes; each move removes child i, so the loop ends once p_temp_obj holds at
		// most i children.
		while(i<p_temp_obj.transform.childCount) {
            p_temp_obj.transform.GetChild(i).parent=scrollPanelt.transform;
		}
		
		//to next sect
		if(game_global.Instance.num_version_up>=12) {
            scrollPanelt.GetChild(0).gameObject.SetActive(false);//open sector
		}

		//tutorial
		if(game_global.Instance.ls_num==3 && game_global.Instance.num_version_up>=2) {
            scrollPanelt.GetChild(0).transform.GetChild(1).gameObject.SetActive(true);
		} else {
            scrollPanelt.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);
		}


        scrollPanelt.GetComponent<UIGrid>().Reposition();

	}

	//---
	public void ad_re_fs_sc() {


		int refresh_n=game_global.Instance.num_version_up + 1;
		int old_n=game_global.Instance.num_version_up;

		for(int i=0;i<refresh_n; i++) {
            // Each move shrinks p_temp_obj while old_n drops, so with num_version_up 2 and C
            // parked cards the three moves take original indices C-3, C-2, C-1 in that order.
            p_temp_obj.transform.GetChild(p_temp_obj.transform.childCount-1-old_n).parent=scrollPanelt.transform;

			old_n--;
			if(old_n<0) { old_n=0; }
		}

        scrollPanelt.GetChild(1).transform.localScale=new Vector3(1f, 1f, 1f);

		if(game_global.Instance.num_version_up>=12) {
            scrollPanelt.GetChild(0).gameObject.SetActive(false);
		}
          
        //tutorial
        scrollPanelt.GetChild(0).transform.GetChild(1).gameObject.SetActive(false);
		
		//reposition
        scrollPanelt.GetComponent<UIGrid>().Reposition();
	}

	//-------re reload panels-----

	// Update is called once per frame
	void Update () {
		select_stage();
	} // Update

	private void select_stage() {
        // nowpos is the offset in view heights, so 2.0 centres the third page; check_p is its
        // fractional part.
        nowpos=panel.clipOffset.y/panel.GetViewSize().y;
        float check_p=nowpos - Mathf.Floor(nowpos);
	
		// Positions between 0.45 and 0.55 of a page leave select unchanged, so a card halfway
		// between pages doesn't flip back and forth.
		if((check_p>=0f&&check_p<=0.45f) || (check_p<=1f && check_p>=0.55f)) {
		
			select=(int)Mathf.Round(nowpos);
			if(select==-1) { select=0; }
			
			if(select!=old_select) {
				// Cards are indexed from the container's end: with 5 cards, page 1 is child 3.
				int n=scrollPanelt.childCount-old_select-1;
				
				main_m.GetComponent<main_manager>().swip_c();
				
                LeanTween.scale(scrollPanelt.GetChild(n).gameObject, new Vector3(0.3f, 0.3f, 0.3f), 1f);
                LeanTween.scale(scrollPanelt.GetChild(scrollPanelt.childCount-select-1).gameObject, new Vector3(1f, 1f, 1f), 1f);

				//set sector name
				trans_stringname(select);
				
				audio_m.GetComponent<audio_manager>().
					trans_music(select);
				
				sector_title.spriteName="sector_"+sector_s;
			}
		}
		
		old_select=select;
	
	} // select stage

	/// <summary>
	/// Indices 0 to 12 map to names for the "sector_" sprite; others give "none".
	/// </summary>
	private void trans_stringname(int sector) {

		switch(sector)
		{
			case 0:
				sector_s="alpha";
			break;
			
			case 1:
			sector_s="beta";
			break;
			
			case 2:
			sector_s="gamma";
			break;
			
			case 3:
				sector_s="delta";
				break;
			
			case 4:
				sector_s="epsilon";
				break;
			
			case 5:
				sector_s="zeta";
				break;
			
			case 6:
				sector_s="eta";
				break;
			
			case 7:
				sector_s="theta";
				break;
			
			case 8:
				sector_s="iota";
				break;
			
			case 9:
				sector_s="kappa";
			    break;
			
			case 10:
				sector_s="lambda";
				break;
			
			case 11:
				sector_s="mu";
			    break;
			
			case 12:
				sector_s="nu";
			    break;
			
			default:
				sector_s="none";
				break;
		}
	} // trans_stringname
}
