// Stand-in for Everyplay, the gameplay video recorder: it keeps the recording state and the
// metadata of the current video, and records what is shown and shared.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Everyplay
{
	static bool recording, paused;

	// The metadata attached to the video being recorded or last recorded.
	static readonly Dictionary<string, object> Metadata = new Dictionary<string, object>();

	static Everyplay()
	{
		Engine.Resetting += () => { recording = paused = false; Metadata.Clear(); };
	}

	public static bool IsRecording() { return recording; }

	public static bool IsPaused() { return paused; }

	public static void StartRecording()
	{
		recording = true;
		paused = false;
		Metadata.Clear();
		Engine.Service("Everyplay.StartRecording");
	}

	public static void StopRecording()
	{
		if (!recording) return;
		recording = paused = false;
		Engine.Service("Everyplay.StopRecording");
	}

	public static void PauseRecording()
	{
		if (!recording || paused) return;
		paused = true;
		Engine.Service("Everyplay.PauseRecording");
	}

	public static void ResumeRecording()
	{
		if (!paused) return;
		paused = false;
		Engine.Service("Everyplay.ResumeRecording");
	}

	public static void SetMetadata(string key, object value)
	{
		Metadata[key] = value;
	}

	public static void Show()
	{
		Engine.Service("Everyplay.Show");
	}

	public static void ShowSharingModal()
	{
		Engine.Service("Everyplay.ShowSharingModal " + string.Join(" ", Metadata.Select(m => m.Key + "=" + m.Value)));
	}
}
