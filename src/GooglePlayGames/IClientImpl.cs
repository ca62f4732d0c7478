/*
 * Declares internal contracts: a factory for platform configurations and token clients, a
 * progress-report delegate answering through a bool callback, and token-client queries.
 */
using System;

namespace GooglePlayGames {
	internal interface IClientImpl {
		GooglePlayGames.Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();
		TokenClient CreateTokenClient(bool reset);
	}

	internal delegate void ReportProgress(string achievementId, double progress, Action<bool> callback);

	internal interface TokenClient {
		string GetEmail();
		string GetAccessToken();
		void GetIdToken(string serverClientId, Action<string> idTokenCallback);
		void SetRationale(string rationale);
	}
}
