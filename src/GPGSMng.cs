using UnityEngine;
using GooglePlayGames;

/// <summary>
/// Google Play Games sign-in, shared by the menu and the stage. The first one made is kept across
/// scene loads, and any later copy (from reloading the menu scene) removes itself.
/// </summary>
public class GPGSMng : Singleton<GPGSMng> {

	bool initialized;

	public bool Authenticated {
		get { return Social.localUser.authenticated; }
	}

	void Awake(){
		if (instance != null && instance != this) {
			Destroy (gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad (gameObject);
	}
	public void InitializeGPGS(){
		if (!initialized) {
			PlayGamesPlatform.Activate ();
			initialized = true;
		}
	}
	public void LoginGPGS(){
		if (!Authenticated) {
			Social.localUser.Authenticate (success => { });
		}
	}
}
