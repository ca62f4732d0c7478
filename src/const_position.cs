using UnityEngine;
// Extra fixed the position.
public class const_position : MonoBehaviour {
	public GameObject chil;
	public GameObject panels;
	public GameObject menu_panels;
	public GameObject mainmanag;
	public GameObject rainbow_p;
	public GameObject title;
	public GameObject copyri;
	public GameObject shipsprite;

	private Vector3 first_position;
	// Use this for initialization
	void Start () {
        // Read once here; Update writes it back every frame, so any movement of chil from a parent
        // or physics is undone each frame.
        first_position = chil.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
        chil.transform.position = first_position;

    }

    public void click_star_b()
    {
         copyri.SetActive(false);
          rainbow_p.GetComponent<TweenPosition>().from = new Vector3(0f, 0f, 1100f);
         rainbow_p.GetComponent<TweenPosition>().to = new Vector3(2000f, 0f, 1100f);
         // A zero duration makes each tween effectively jump to its to value instead of animating.
         // ResetToBeginning before PlayForward restarts the tween from its from value even if it
         // already ran.
         rainbow_p.GetComponent<TweenPosition>().duration = 0f;
         rainbow_p.GetComponent<TweenPosition>().ResetToBeginning();
         rainbow_p.GetComponent<TweenPosition>().PlayForward();

        shipsprite.GetComponent<TweenPosition>().from = new Vector3(22f, -17f, 1100f);
        shipsprite.GetComponent<TweenPosition>().to = new Vector3(1036f, 800f, 1100f);
         shipsprite.GetComponent<TweenPosition>().duration = 0f;
         shipsprite.GetComponent<TweenPosition>().ResetToBeginning();
         shipsprite.GetComponent<TweenPosition>().PlayForward();

        title.GetComponent<TweenPosition>().from = new Vector3(0f, -299f, 1100f);
        title.GetComponent<TweenPosition>().to = new Vector3(1242.795f, -299f, 1100f);
         title.GetComponent<TweenPosition>().duration = 0f;
         title.GetComponent<TweenPosition>().ResetToBeginning();
         title.GetComponent<TweenPosition>().PlayForward();

        menu_panels.GetComponent<TweenAlpha>().from = 0;
         menu_panels.GetComponent<TweenAlpha>().to = 1;
         menu_panels.GetComponent<TweenAlpha>().duration = 1;
         menu_panels.GetComponent<TweenAlpha>().ResetToBeginning();
         menu_panels.GetComponent<TweenAlpha>().PlayForward();
        // The 1.2 s delay is a little longer than the 1 s alpha fade above, so the handover starts
        // after the menu is fully shown.
        Invoke("gotothe_main", 1.2f);

    }

    void gotothe_main()
    {
        mainmanag.GetComponent<main_manager>().tesetingcamera();

    }

    public void start_tewim()
    {
		panels.GetComponent<TweenAlpha>().enabled = true;
	}
}
