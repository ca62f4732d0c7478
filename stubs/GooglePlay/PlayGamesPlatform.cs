// Stand-in for the Google Play Games plugin: activating the platform makes it the one behind
// UnityEngine.Social, so that the local user can sign in. Also the two types named by the game's
// copies of the plugin's and Google Mobile Services' interfaces, empty as nothing uses them.
using UnityEngine;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		static PlayGamesPlatform() { Engine.Resetting += () => Activated = false; }

		public static bool Activated { get; private set; }

		public static void Activate()
		{
			Activated = true;
			Engine.Service("PlayGamesPlatform.Activate");
		}
	}
}

namespace GooglePlayGames.Native.PInvoke
{
	public class PlatformConfiguration
	{
	}
}

namespace Com.Google.Android.Gms.Common.Api
{
	public class Status
	{
	}
}
