// Stand-in for the Unity engine, not the engine itself: the device and the application around the
// scripts. The host sets input, the screen and the platform as a device would, and reads what the
// scripts asked of the application.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase { Began, Ended }
	public enum KeyCode { Escape, Mouse0, Mouse1 }
	public enum RuntimePlatform { LinuxPlayer, Android }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Touches, axes and key presses last one frame; a pressed key or mouse button is held until released.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
		public static void Press(KeyCode key)
		{
			held.Add(key);
			down.Add(key);
		}
		public static void Release(KeyCode key) => held.Remove(key);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetMouseButton(int button) => held.Contains(KeyCode.Mouse0 + button);
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

		internal static void EndFrame()
		{
			touches = new Touch[0];
			axes.Clear();
			down.Clear();
		}
	}

	public static class Screen
	{
		public static int width = 720, height = 1280;
	}

	/// <summary>No level is shipped: LoadLevel, Quit and OpenURL are recorded for the host to read.</summary>
	public static class Application
	{
		public static RuntimePlatform platform;
		public static string loadedLevelName, openedURL;
		public static bool quitting;
		/// <summary>What the host sets for a level's streaming; a level not named here is complete.</summary>
		public static readonly Dictionary<string, float> streamProgress = new Dictionary<string, float>();

		public static void LoadLevel(string name) => loadedLevelName = name;
		public static void Quit() => quitting = true;
		public static void OpenURL(string url) => openedURL = url;
		public static float GetStreamProgressForLevel(string levelName) => streamProgress.GetValueOrDefault(levelName, 1);

		internal static void Reset()
		{
			platform = default;
			loadedLevelName = openedURL = null;
			quitting = false;
			streamProgress.Clear();
		}
	}

	/// <summary>Kept as key=value lines in the file that PLAYERPREFS_FILE names, else playerprefs.txt in the working folder.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> saved;
		static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";
		static Dictionary<string, int> Saved => saved ??= File.Exists(FilePath)
			? File.ReadAllLines(FilePath).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) => Saved.GetValueOrDefault(key, defaultValue);
		public static void SetInt(string key, int value)
		{
			Saved[key] = value;
			Save();
		}
		public static void DeleteAll()
		{
			Saved.Clear();
			Save();
		}
		static void Save() => File.WriteAllLines(FilePath, Saved.Select(p => p.Key + "=" + p.Value));
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}
