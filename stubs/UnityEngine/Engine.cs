// Stand-in for the game engine's (Unity 4) services: Time, Input, Debug, Resources, Application,
// WaitForSeconds and RequireComponent, with only what the scripts call.
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get { return (float)Host.now; } }
		public static float deltaTime { get; internal set; }
	}

	public static class Input
	{
		internal static bool mouseDown;
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}

	public static class Resources
	{
		// Reads Resources/<path>.prefab beside the build: an asset, not in the scene, named and
		// tagged as the file says.
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
			if (!File.Exists(file)) return null;
			string yaml = File.ReadAllText(file);
			return new GameObject(Regex.Match(yaml, @"m_Name: *(.*)").Groups[1].Value.Trim(), false) {
				tag = Regex.Match(yaml, @"m_TagString: *(.*)").Groups[1].Value.Trim() };
		}

		public static void UnloadUnusedAssets() { }
	}

	public static class Application
	{
		public static string loadedLevelName { get; private set; }

		// Only names the level: this stand-in has no scenes to load.
		public static void LoadLevel(string name) { loadedLevelName = name; }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}
}
