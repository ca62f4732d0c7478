// Stand-in for the Anti-Cheat Toolkit's ObscuredCheatingDetector: while it runs, the obscured types
// check their values against a plain copy and report each mismatch here, and it counts them.
using UnityEngine;

namespace CodeStage.AntiCheat.Detectors
{
	public class ObscuredCheatingDetector
	{
		static ObscuredCheatingDetector()
		{
			Engine.Resetting += StopDetection;
		}

		public static ObscuredCheatingDetector Instance { get; private set; }

		public static bool IsRunning { get { return Instance != null; } }

		// The detections reported since the detector started.
		public int Detections { get; private set; }

		public static void StartDetection()
		{
			Instance = new ObscuredCheatingDetector();
		}

		public static void StopDetection()
		{
			Instance = null;
		}

		public void OnCheatingDetected()
		{
			Detections++;
			Engine.Service("ObscuredCheatingDetector cheating detected");
		}
	}
}
