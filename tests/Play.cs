// The shared start of every test: a fresh engine, prefs and game_global, with the host's scene builders.
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
	protected Play()
	{
		Engine.Output = null;
		Engine.Reset();
		typeof(game_global).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Scenes.Register();
	}

	// No script of the scenes may have logged an error along the way.
	public virtual void Dispose() { Assert.Empty(Engine.Errors); }

	protected static game_global gg { get { return game_global.Instance; } }

	protected static void Load(string scene) { Application.LoadLevel(scene); }

	protected static void Frames(int n) { Engine.Frames(n); }

	protected static void Tap(string name, string method, string arg = null) { Program.Tap(name, method, arg); }

	protected static void Hit(string name, string message, string other) { Program.Hit(name, message, other); }

	protected static bool Shown(string name) { return GameObject.Find(name) != null; }

	protected static T Find<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }
}
