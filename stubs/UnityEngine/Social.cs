// Stand-in for Unity's Social API as served by Google Play Games, and for Handheld's vibration: the
// local user signs in once the platform is activated, achievement and leaderboard reports are
// recorded, and the platform screens and vibrations are recorded.
using System;
using System.Collections.Generic;
using GooglePlayGames;

namespace UnityEngine
{
	public static class Social
	{
		public class LocalUser
		{
			public bool authenticated { get; private set; }

			public void Authenticate(Action<bool> callback)
			{
				authenticated = PlayGamesPlatform.Activated;
				Engine.Service("Social.localUser.Authenticate " + (authenticated ? "signed in" : "failed"));
				callback(authenticated);
			}
		}

		// Each report that reached the platform, as "ReportProgress ID 100" or "ReportScore ID 42".
		public static readonly List<string> Reports = new List<string>();

		public static LocalUser localUser { get; private set; }

		static Social()
		{
			localUser = new LocalUser();
			Engine.Resetting += () => { localUser = new LocalUser(); Reports.Clear(); };
		}

		public static void ReportProgress(string achievementId, double progress, Action<bool> callback)
		{
			Report("ReportProgress " + achievementId + " " + progress, callback);
		}

		public static void ReportScore(long score, string leaderboardId, Action<bool> callback)
		{
			Report("ReportScore " + leaderboardId + " " + score, callback);
		}

		// Each report is recorded and answered with success.
		static void Report(string report, Action<bool> callback)
		{
			Reports.Add(report);
			Engine.Service("Social." + report);
			callback(true);
		}

		public static void ShowAchievementsUI() { Engine.Service("Social.ShowAchievementsUI"); }

		public static void ShowLeaderboardUI() { Engine.Service("Social.ShowLeaderboardUI"); }
	}

	public static class Handheld
	{
		public static void Vibrate()
		{
			Engine.Service("Handheld.Vibrate");
		}
	}
}
