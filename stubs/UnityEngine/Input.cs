// Stand-in for the Unity engine (not Unity): input, screen, time, the application, PlayerPrefs
// and Debug. The host sets the input of each frame, the screen size and the platform.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Mouse0, Mouse1 }

	public enum RuntimePlatform { WindowsPlayer, Android, IPhonePlayer }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	/// <summary>What the player does in one frame; the host sets it, the frame clears it.</summary>
	public static class Input
	{
		static Vector3 lastMouse, mouseDelta;

		public static Touch[] touches { get; set; } = new Touch[0];
		public static Vector3 mousePosition { get; set; }
		public static readonly bool[] mouseHeld = new bool[3];
		public static readonly bool[] mouseDown = new bool[3];
		public static readonly List<KeyCode> keysUp = new List<KeyCode>();
		public static float scrollWheel;

		public static int touchCount { get { return touches.Length; } }

		public static bool GetMouseButton(int button) { return mouseHeld[button]; }
		public static bool GetMouseButtonDown(int button) { return mouseDown[button]; }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }

		/// <summary>"Mouse X" and "Mouse Y" are the mouse's movement over the frame, a tenth of a unit a pixel.</summary>
		public static float GetAxis(string axisName)
		{
			switch (axisName)
			{
				case "Mouse X": return mouseDelta.x / 10;
				case "Mouse Y": return mouseDelta.y / 10;
				case "Mouse ScrollWheel": return scrollWheel;
				default: return 0;
			}
		}

		internal static void BeginFrame()
		{
			mouseDelta = mousePosition - lastMouse;
			lastMouse = mousePosition;
		}

		internal static void Reset()
		{
			mousePosition = lastMouse = default;
			Clear();
		}

		internal static void Clear()
		{
			touches = new Touch[0];
			Array.Clear(mouseHeld);
			Array.Clear(mouseDown);
			keysUp.Clear();
			scrollWheel = 0;
		}
	}

	public static class Screen
	{
		public static int width { get; set; } = 800;
		public static int height { get; set; } = 480;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.RequestLoad(name);
		}
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			return values.TryGetValue(key, out var value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
