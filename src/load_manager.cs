/*
 * Loads the back_stage scene asynchronously and writes the progress to load_num each frame as a
 * percentage, so 0.45 shows as 45.
 */
using System.Collections;
using UnityEngine;

public partial class load_manager : MonoBehaviour
{
	public UILabel load_num;

	private void Start()
	{
		Time.timeScale = 1f;
		StartCoroutine(Load());
	}

	private IEnumerator Load()
	{
		AsyncOperation async = Application.LoadLevelAsync("back_stage");
		while (!async.isDone)
		{
			float val = async.progress * 100f;
			load_num.text = val.ToString();
			yield return true;
		}
		Time.timeScale = 1f;
	}
}
