/*
 * Shows a newly obtained paint or ship part. refsh picks the label, info sprite, mesh, material
 * and base scale for the item nwi. Every frame, Update spins nwi about its y axis and holds its
 * scale at defscale times rate. Part meshes come from ship__temp, read by part number and then by
 * slot, and cls shrinks the whole panel away.
 */
using UnityEngine;

public partial class new_item : MonoBehaviour {

	public GameObject paintmesh;
	public GameObject ship__temp;
	public GameObject nwi;
	public UISprite body_inf;
	public UISprite head_inf;
	public UISprite engine_inf;
	public UISprite wing_inf;
	public UISprite paint_inf;
	public UISprite item_label;
	string check ;
	int order;
	float d;
	Vector3 defscale;

	public float rate = 9.4f;

	// Update is called once per frame
	void Update () {
	

		// This overwrites the scale set at the end of refsh, so the shown size is defscale * rate;
		// for paint, 3.2 * 9.4 = 30.08.
		nwi.transform.localScale = defscale * rate;

		nwi.transform.Rotate (new Vector3 (0, -1,  0));


	}



	public void refsh(string b  , int c){

		// All info sprites are hidden first so only the one for the current item stays visible.
		body_inf.gameObject.SetActive (false);
		head_inf.gameObject.SetActive (false);
		engine_inf.gameObject.SetActive (false);
		wing_inf.gameObject.SetActive (false);
		paint_inf.gameObject.SetActive (false);

		// Any other b leaves meshes, label and defscale from the previous call.
		if (b == "paint") {
		
			paint_inf.gameObject.SetActive (true);
		
		
			item_label.spriteName = "stage_item_get_paint";
		
			nwi.transform.GetComponent<MeshFilter> ().mesh = paintmesh.GetComponent<MeshFilter> ().mesh;
			nwi.transform.GetComponent<MeshRenderer> ().material = paintmesh.GetComponent<MeshRenderer> ().material;
		
			// c picks one of eight tints; any other value sets no tint.
			if (c == 1) {
			
				nwi.transform.GetComponent<MeshRenderer> ().material.color = new Color (1, 172f / 255f, 172f / 255f, 1);
			
			
			
			} else if (c == 2) {
			
				// 208 / 255f is float division because one operand is a float; 208 / 255 without
				// the f would give 0.
				nwi.transform.GetComponent<MeshRenderer> ().material.color = new Color (1f, 208 / 255f, 67 / 255f, 1);
			
			
			
			}else if (c == 3) {
				nwi.transform.GetComponent<MeshRenderer> ().material.color = new Color (173f / 255f, 48 / 255f, 0, 1);
			
			}else if (c == 4) {
				nwi.transform.GetComponent<MeshRenderer> ().material.color = new Color (1f, 105f /255f, 239f/ 255f, 1);
			
			
			}else if (c == 5) {
				nwi.transform.GetComponent<MeshRenderer> ().material.color = new Color (160f / 255f, 227f/ 255f, 1, 1);
			
			
			}else if (c == 6) {
				nwi.transform.GetComponent<MeshRenderer> ().material.color = new Color (244f/ 255f, 1, 86f/ 255f, 1);
			
			
			}else if (c == 7) {
				nwi.transform.GetComponent<MeshRenderer> ().material.color = new Color (86f/ 255f, 93f/ 255f, 1, 1);
			
			
			}else if (c == 8) {
				nwi.transform.GetComponent<MeshRenderer> ().material.color = new Color (108f / 255f, 66 / 255f, 0, 1);
			
			
			}
		
		defscale = new Vector3 (3.2f, 3.2f,3.2f);

		} else  if (b == "head" ||  b == "body"||  b == "engine"||  b == "wing") {
		
			// order is the child index of the slot inside a part model: body 0, engine 1, head 2,
			// wing 3.
			if (b == "head") {
			
				order = 2;

				item_label.spriteName = "stage_item_get_head";

			} else if (b == "body") {
			
				order = 0;
			
				item_label.spriteName = "stage_item_get_body";
			
			
			} else if (b == "engine") {
			
				order = 1;
				item_label.spriteName = "stage_item_get_engine";
			
			
			} else if (b == "wing") {
			
				order = 3;
			
			
				item_label.spriteName = "stage_item_get_wing";
			
			}

			

			// transscale also turns on the info sprite for this slot and sets its picture.
			defscale = transscale (c,b);

			// c selects the part model under ship__temp and order the slot within it; for example,
			// head 3 reads child 3, then its child 2.
			nwi.GetComponent<MeshFilter> ().mesh = ship__temp.transform.GetChild (c).transform.GetChild (order).GetComponent<MeshFilter> ().mesh;
			nwi.GetComponent<MeshRenderer> ().material = ship__temp.transform.GetChild (c).transform.GetChild (order).GetComponent<MeshRenderer> ().material;

			nwi.transform.localScale = defscale;

		
		
		}

	
	}


	public void cls(){

		// Scales the panel itself, not nwi, to zero over 0.15 seconds, starting from its current
		// scale.
		LeanTween.scale (gameObject, new Vector3 (0, 0, 0), 0.15f).setFrom (new Vector3 (transform.localScale.x, transform.localScale.y, transform.localScale.z));


	}


	/// <summary>
	/// Maps b and a part number from 0 to 4 to a uniform scale d, and fills the info sprite for
	/// that slot.
	/// </summary>
	private Vector3 transscale (int num , string b){

		int  numb = 0;

		if ("head" == b) {
		
			numb = 1;
		
		} else if ("body" == b) {
		
			numb = 2;
		
		} else if ("wing" == b) {
		
			numb = 3;
		
		
		} else if ("engine" == b) {
		
			numb = 4;
		
		
		}

		if (numb == 1) {

			head_inf.gameObject.SetActive (true);

			// Part 0 sets only the scale; the info sprite keeps whatever picture it had.
			if (num == 0) {
			
				d = 7f;
			
			} else if (num == 1) {
			
				d = 5.93f;

				head_inf.spriteName = "info_head_parts_1";
			
			} else if (num == 2) {
			
				d = 10f;

				head_inf.spriteName = "info_head_parts_2";
			
			} else if (num == 3) {
			
				d = 6.5f;

				head_inf.spriteName = "info_head_parts_3";
			
			} else if (num == 4) {
			
				d = 4.9f;

				head_inf.spriteName = "info_head_parts_4";
			
			}

		} else if (numb == 2) {

			body_inf.gameObject.SetActive (true);

			if (num == 0) {
			
				d = 4.9f;
			
			} else if (num == 1) {
			
				d = 4.36f;

				body_inf.spriteName = "info_body_parts_1";
			
			} else if (num == 2) {
			
				d = 7.5f;

				body_inf.spriteName = "info_body_parts_2";

			} else if (num == 3) {
			
				d = 5.92f;

				body_inf.spriteName = "info_body_parts_3";
			
			} else if (num == 4) {
			
				d = 5.52f;

				body_inf.spriteName = "info_body_parts_4";
			}

		} else if (numb == 3) {
		
			wing_inf.gameObject.SetActive (true);

			if (num == 0) {
			
				d = 5.52f;
			
			} else if (num == 1) {
			
				d = 4.86f;

				wing_inf.spriteName = "info_wing_parts_1";
			
			} else if (num == 2) {
			
				d = 9.12f;
				wing_inf.spriteName = "info_wing_parts_2";
			
			} else if (num == 3) {
			
				d = 6.96f;

				wing_inf.spriteName = "info_wing_parts_3";
			
			} else if (num == 4) {
			
				d = 5.64f;

				wing_inf.spriteName = "info_wing_parts_4";
			}
		
		} else if (numb == 4) {
		
			engine_inf.gameObject.SetActive (true);

			if (num == 0) {
			
				d = 5.64f;
			
			} else if (num == 1) {
			
				d = 5.64f;

				engine_inf.spriteName = "stage_item_get_engine_1";
			
			} else if (num == 2) {
			
				d = 14.39f;

				engine_inf.spriteName = "stage_item_get_engine_2";
			
			} else if (num == 3) {
			
				d = 9.4f;

				engine_inf.spriteName = "stage_item_get_engine_3";
			
			} else if (num == 4) {
			
				d = 8.6f;
				engine_inf.spriteName = "stage_item_get_engine_4";
			}
		
		}

		// d is a field, so an unmatched b or num returns the scale from the previous call.
		return new Vector3 (d, d, d);
	}

}
