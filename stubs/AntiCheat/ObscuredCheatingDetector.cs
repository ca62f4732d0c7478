// Stand-in for the Anti-Cheat Toolkit's ObscuredCheatingDetector: while it runs, ObscuredDecimal
// checks its values against a plain copy and reports each mismatch here, and it counts them.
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

		static void StopDetection()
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
