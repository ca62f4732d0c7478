using UnityEngine;

public static partial class Scenes
{
	static void BackStage()
	{
	}

	static void Tutorial()
	{
	}
}
