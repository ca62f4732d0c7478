// The scene builders: each makes only what that scene's scripts look up or are wired with, with blank
// placeholders for art and audio. The engine runs Awake after a builder returns.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	public static void Register()
	{
		Engine.RegisterScene("opening", Opening);
		Engine.RegisterScene("loading", Loading);
		Engine.RegisterScene("game_main", GameMain);
		Engine.RegisterScene("back_stage", BackStage);
		Engine.RegisterScene("tutorial", Tutorial);
		Engine.RegisterScene("null_scene", NullScene);
	}

	public static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	public static T Make<T>(string name, GameObject parent = null, bool active = true) where T : Component
	{
		return Make(name, parent, active).AddComponent<T>();
	}

	public static UISprite Sprite(string name, GameObject parent, bool active = true) { return Make<UISprite>(name, parent, active); }

	public static UILabel Label(string name, GameObject parent, bool active = true) { return Make<UILabel>(name, parent, active); }

	// A clickable NGUI widget: a collider and a UIButton.
	public static UIButton Button(string name, GameObject parent, bool active = true)
	{
		GameObject go = Make(name, parent, active);
		go.AddComponent<BoxCollider>();
		return go.AddComponent<UIButton>();
	}

	public static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	public static AudioClip[] Clips(string name, int count)
	{
		AudioClip[] clips = new AudioClip[count];
		for (int i = 0; i < count; i++) clips[i] = Clip(name + i);
		return clips;
	}

	public static GameObject[] Children(GameObject parent, string name, int count, bool active = true)
	{
		GameObject[] list = new GameObject[count];
		for (int i = 0; i < count; i++) list[i] = Make(name + i, parent, active);
		return list;
	}

	// An NGUI tweener, off until the game plays it.
	static T Tween<T>(GameObject go) where T : UITweener
	{
		T t = go.AddComponent<T>();
		t.enabled = false;
		return t;
	}

	static T Tween<T>(string name, GameObject parent) where T : UITweener { return Tween<T>(Make(name, parent)); }

	// A part model with a placeholder mesh and material named after it.
	static GameObject Model(string name, GameObject parent)
	{
		GameObject go = Make(name, parent);
		go.AddComponent<MeshFilter>().mesh = new Mesh { name = name };
		go.AddComponent<MeshRenderer>().material = new Material { name = name };
		return go;
	}

	static GameObject[] Models(string name, GameObject parent)
	{
		GameObject[] list = new GameObject[5];
		for (int i = 0; i < list.Length; i++) list[i] = Model(name + i, parent);
		return list;
	}

	static void Opening()
	{
		Make<opening_script>("opening");
	}

	static void Loading()
	{
		loading_manager l = Make<loading_manager>("loading_manager");
		l.loadcam = Make<Camera>("loadcam");
		l.c1 = Make("c1");
		l.c2 = Make("c2", null, false);
		l.ai1 = Make<Text>("ai1", l.c1);
		l.ai2 = Make<Text>("ai2", l.c2);
		l.im1 = Make("im1", l.c2);
		l.im2 = Make("im2", l.c2, false);
	}

	static void NullScene()
	{
		Make<Camera>("null_camera");
	}
}
