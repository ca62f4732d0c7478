/*
 * Shows a loading screen while loading, asynchronously, a scene chosen by
 * game_global.Instance.s_time, and writes the rounded percent into a text field each frame. Awake
 * runs before Start, so it has already chosen the text target and the layout from the "load_flg"
 * PlayerPrefs value when the coroutine starts.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;



public class loading_manager : MonoBehaviour
{
    public Text ai1;
    public Text ai2;
    Text progressText;
    public Camera loadcam;
    public GameObject c1;
    public GameObject c2;
    public GameObject im1;
    public GameObject im2;
    bool alternateLayout;
    void Awake()
    {
        // ai1 is the default target, replaced by ai2 only when load_flg is 1.
        progressText = ai1;
        if (PlayerPrefs.GetInt("load_flg") == 1)
        {
            loadcam.backgroundColor = new Color(0.6627451f, 0.99607843f, 1f, 0.019607844f);
            c1.SetActive(false);
            c2.SetActive(true);
            progressText = ai2;
            alternateLayout = true;
        }
    }
    void Start()
    {
        StartCoroutine(Load());
    }

    IEnumerator Load()
    {
        AsyncOperation async;
        // Any s_time other than 0 or 100 loads back_stage.
        if (game_global.Instance.s_time == 0)
            async = Application.LoadLevelAsync("game_main");
        else if (game_global.Instance.s_time == 100)
            async = Application.LoadLevelAsync("tutorial");
        else
            async = Application.LoadLevelAsync("back_stage");

        while (!async.isDone)
        {
            // For example, progress 0.456 gives 45.6, which rounds to 46.
            float percent = async.progress * 100;
            percent = Mathf.Round(percent);
            // Only the alternate layout swaps images; after 60 the swap repeats on every later
            // frame.
            if (alternateLayout && percent > 60)
            {
                im1.SetActive(false);
                im2.SetActive(true);
            }
            progressText.text = percent.ToString();
            // Waits one frame between updates.
            yield return true;
        }
    }
}
