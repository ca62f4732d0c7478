// Stand-in for the native VibrationManager plugin: it records each vibration's length in
// milliseconds instead of driving the motor.
using System.Collections.Generic;
using UnityEngine;

public static class VibrationManager
{
	public static readonly List<int> Vibrations = new List<int>();

	static VibrationManager() { Engine.Resetting += Vibrations.Clear; }

	public static void Vibrate(int milliseconds)
	{
		Vibrations.Add(milliseconds);
		Engine.Service("VibrationManager.Vibrate " + milliseconds);
	}
}
