/*
 * Drives the sector and stage selection panel. An st method sets sel_sector and a sprite-name
 * prefix, then opens the panel through stage_click. A stage method then sets sel_stage and a
 * suffix, updates the normal button and slides in the selection sprite through satellite_click.
 * The cancel methods undo each step, and the children named cancle_b and cancle_b1 are always set
 * to opposite enabled states. Meanwhile three sprites bob in turn without end.
 */
using UnityEngine;

public partial class layder_manager : MonoBehaviour
{
	public UIPanel layder_p;

	public UIScrollView scroll_en;

	public UIButton menu;

	public UIButton bulid;

	public GameObject nomal_but;
	public GameObject nomal_but_img;

	public GameObject[] sc;

	private string sstat;

	private string ss_nh;

	public UIButton[] layder_b;
	public UISprite s1;
	public UISprite s2;
	public UISprite s3;
	public UISprite settellite_title;
	public UISprite select_sprite;

	/// <summary>
	/// Descriptor of the newest return tween. Update keeps attaching move_shake as its completion,
	/// so the bobbing passes on to the next sprite.
	/// </summary>
	private LTDescr delay;

	private int toggleId;

	/// <summary>
	/// Tracks which of s1, s2 and s3 bobs next, cycling 0, 1, 2 and back to 0.
	/// </summary>
	private int sh_num;

	private void Start()
	{
		boutton_dis_able();
		move_shake();
	}

	private void Update()
	{
		if (delay != null)
		{
			delay.setOnComplete(move_shake).setEase(LeanTweenType.linear);
		}
	}

	public void moce_shake_()
	{
		move_shake();
	}

	public void moce_shake_cancle()
	{
		LeanTween.cancel(s1.gameObject);
		LeanTween.cancel(s2.gameObject);
		LeanTween.cancel(s3.gameObject);
	}

	private void move_shake()
	{
		// Each call drops one sprite 20 units over 0.5 s and returns it over the next 0.5 s. The
		// order is therefore s1, s2, s3, s1, with one second per sprite.
		if (sh_num == 0)
		{
			LeanTween.moveLocalY(s1.gameObject, -20f, 0.5f);
			toggleId = LeanTween.moveLocalY(s1.gameObject, 0f, 0.5f).setDelay(0.5f).id;
			delay = LeanTween.descr(toggleId);
			sh_num++;
		}
		else if (sh_num == 1)
		{
			LeanTween.moveLocalY(s2.gameObject, -20f, 0.5f);
			toggleId = LeanTween.moveLocalY(s2.gameObject, 0f, 0.5f).setDelay(0.5f).id;
			delay = LeanTween.descr(toggleId);
			sh_num++;
		}
		else
		{
			LeanTween.moveLocalY(s3.gameObject, -20f, 0.5f);
			toggleId = LeanTween.moveLocalY(s3.gameObject, 0f, 0.5f).setDelay(0.5f).id;
			delay = LeanTween.descr(toggleId);
			sh_num = 0;
		}
	}

	private void stage_click()
	{
		GetComponent<main_manager>().lay_click();
		menu.enabled = false;
		bulid.enabled = false;
		scroll_en.enabled = false;
		// Sprite names join the sector prefix and a letter; for example, st1 gives beta_a, beta_b
		// and beta_c.
		s1.spriteName = sstat + "_a";
		s2.spriteName = sstat + "_b";
		s3.spriteName = sstat + "_c";
		// Sectors before num_version_up show all three marks; the frontier sector shows one per
		// normal clear, capped at three.
		if (game_global.Instance.sel_sector < game_global.Instance.num_version_up)
		{
			sc[0].SetActive(value: true);
			sc[1].SetActive(value: true);
			sc[2].SetActive(value: true);
		}
		else if (game_global.Instance.sel_sector == game_global.Instance.num_version_up)
		{
			sc[0].SetActive(value: false);
			sc[1].SetActive(value: false);
			sc[2].SetActive(value: false);
			// For example, ls_num 2 on the frontier sector shows sc[0] and sc[1].
			int num = game_global.Instance.ls_num;
			if (game_global.Instance.ls_num == 4)
			{
				num--;
			}
			for (int i = 0; i < num; i++)
			{
				sc[i].SetActive(value: true);
			}
		}
		else if (game_global.Instance.sel_sector > game_global.Instance.num_version_up)
		{
			sc[0].SetActive(value: false);
			sc[1].SetActive(value: false);
			sc[2].SetActive(value: false);
		}
		else
		{
			Debug.Log("3");
			sc[0].SetActive(value: false);
			sc[1].SetActive(value: false);
			sc[2].SetActive(value: false);
		}
		// Opens the panel by scaling it to 0.7 over 0.2 s, and stage_click_cancle scales it back
		// to zero.
		LeanTween.scale(layder_p.gameObject, new Vector3(0.7f, 0.7f, 0.7f), 0.2f);
	}

	public void stage_click_cancle()
	{
		GetComponent<main_manager>().lay_cancle();
		menu.enabled = true;
		GetComponent<main_manager>().settle_p_c();
		bulid.enabled = true;
		scroll_en.enabled = true;
		LeanTween.scale(layder_p.gameObject, new Vector3(0f, 0f, 0f), 0.2f).setFrom(new Vector3(0.7f, 0.7f, 0.7f));
	}

	private void satellite_click()
	{
		// The title sprite name is prefix plus suffix, for example gamma-b after st2 and then
		// stage_b.
		settellite_title.spriteName = sstat + ss_nh;
		boutton_en_able();
		// Slides select_sprite from y 1035 down to 348, and satellite_click_cancle slides it back.
		LeanTween.moveLocalY(select_sprite.gameObject, 348f, 0.2f).setFrom(1035f);
	}

	public void satellite_click_cancle()
	{
		boutton_dis_able();
		LeanTween.moveLocalY(select_sprite.gameObject, 1035f, 0.2f).setFrom(348f);
	}

	/// <summary>
	/// Enables each child named cancle_b and disables each child named cancle_b1. boutton_en_able
	/// does the reverse, and Start begins in this state.
	/// </summary>
	private void boutton_dis_able()
	{
		for (int i = 0; i < layder_p.transform.childCount; i++)
		{
			if (layder_p.transform.GetChild(i).name == "cancle_b")
			{
				layder_p.transform.GetChild(i).GetComponent<UIButton>().isEnabled = true;
			}
		}
		for (int j = 0; j < layder_p.transform.childCount; j++)
		{
			if (layder_p.transform.GetChild(j).name == "cancle_b1")
			{
				layder_p.transform.GetChild(j).GetComponent<UIButton>().isEnabled = false;
			}
		}
	}

	private void boutton_en_able()
	{
		for (int i = 0; i < layder_p.transform.childCount; i++)
		{
			if (layder_p.transform.GetChild(i).name == "cancle_b")
			{
				layder_p.transform.GetChild(i).GetComponent<UIButton>().isEnabled = false;
			}
		}
		for (int j = 0; j < layder_p.transform.childCount; j++)
		{
			if (layder_p.transform.GetChild(j).name == "cancle_b1")
			{
				layder_p.transform.GetChild(j).GetComponent<UIButton>().isEnabled = true;
			}
		}
	}

	private void hard_nomal_b()
	{
		// The && binds before the ||, so the normal button turns off when the stage is past ls_num
		// in the frontier sector, or for any sector past the frontier. With num_version_up 3 and
		// ls_num 1, sector 3 stage 2 is off, while sector 3 stage 1 and all of sector 2 are on.
		if (game_global.Instance.sel_stage > game_global.Instance.ls_num && game_global.Instance.sel_sector == game_global.Instance.num_version_up || game_global.Instance.sel_sector > game_global.Instance.num_version_up)
		{
			nomal_but.GetComponent<UIButton>().enabled = false;
			nomal_but_img.GetComponent<UISprite>().spriteName = "stage_bttn_na";
		}
		else
		{
			nomal_but.GetComponent<UIButton>().enabled = true;
			nomal_but_img.GetComponent<UISprite>().spriteName = "stage_bttn_nomal";
		}
	}

	public void stage_a()
	{
		// Only stage_a also calls settle_p_c before selecting.
		GetComponent<main_manager>().settle_p_c();
		game_global.Instance.sel_stage = 0;
		ss_nh = "-a";
		hard_nomal_b();
		satellite_click();
	}

	public void stage_b()
	{
		game_global.Instance.sel_stage = 1;
		ss_nh = "-b";
		hard_nomal_b();
		satellite_click();
	}

	public void stage_c()
	{
		game_global.Instance.sel_stage = 2;
		ss_nh = "-c";
		hard_nomal_b();
		satellite_click();
	}

	public void st0()
	{
		game_global.Instance.sel_sector = 0;
		sstat = "alpha";
		// Only st0 checks sp_comp, calling setcot_p_c when it equals yes.
		if (game_global.Instance.sp_comp == "yes")
		{
			GetComponent<main_manager>().setcot_p_c();
		}
		stage_click();
	}

	public void st1()
	{
		game_global.Instance.sel_sector = 1;
		sstat = "beta";
		stage_click();
	}

	public void st2()
	{
		game_global.Instance.sel_sector = 2;
		sstat = "gamma";
		stage_click();
	}

	public void st3()
	{
		game_global.Instance.sel_sector = 3;
		sstat = "delta";
		stage_click();
	}

	public void st4()
	{
		game_global.Instance.sel_sector = 4;
		sstat = "epsilon";
		stage_click();
	}

	public void st5()
	{
		game_global.Instance.sel_sector = 5;
		sstat = "zeta";
		stage_click();
	}

	public void st6()
	{
		game_global.Instance.sel_sector = 6;
		sstat = "eta";
		stage_click();
	}

	public void st7()
	{
		game_global.Instance.sel_sector = 7;
		sstat = "theta";
		stage_click();
	}

	public void st8()
	{
		game_global.Instance.sel_sector = 8;
		sstat = "iota";
		stage_click();
	}

	public void st9()
	{
		game_global.Instance.sel_sector = 9;
		sstat = "kappa";
		stage_click();
	}

	public void st10()
	{
		game_global.Instance.sel_sector = 10;
		sstat = "lambda";
		stage_click();
	}

	public void st11()
	{
		game_global.Instance.sel_sector = 11;
		sstat = "mu";
		stage_click();
	}

	public void st12()
	{
		game_global.Instance.sel_sector = 12;
		sstat = "nu";
		stage_click();
	}
}
