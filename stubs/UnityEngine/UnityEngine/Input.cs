// Stand-in for Unity's UnityEngine.Input: no device; mouse, touches and keys are what a run sets (Input.SetMouseButton, SetTouches, SetKey).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }
	public enum TouchType { Direct = 0, Indirect = 1, Stylus = 2 }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 rawPosition { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
		public float pressure { get; set; }
		public float maximumPossiblePressure { get; set; }
		public TouchType type { get; set; }
		public float radius { get; set; }
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
		A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109, N = 110, O = 111, P = 112,
		Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122, Delete = 127,
		UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Insert = 277, Home = 278, End = 279, PageUp = 280, PageDown = 281,
		F1 = 282, F2 = 283, F3 = 284, F4 = 285, F5 = 286, F6 = 287, F7 = 288, F8 = 289, F9 = 290, F10 = 291, F11 = 292, F12 = 293,
		RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308, Menu = 319,
		Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
	}

	public enum DeviceOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, FaceUp = 5, FaceDown = 6 }

	public class Input
	{
		static readonly bool[] s_Held = new bool[3];
		static readonly int[] s_DownFrame = { -1, -1, -1 };
		static readonly int[] s_UpFrame = { -1, -1, -1 };
		static Touch[] s_Touches = new Touch[0];
		static readonly Dictionary<KeyCode, bool> s_Keys = new Dictionary<KeyCode, bool>();
		static readonly Dictionary<KeyCode, int> s_KeyDown = new Dictionary<KeyCode, int>();
		static readonly Dictionary<KeyCode, int> s_KeyUp = new Dictionary<KeyCode, int>();
		static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();

		// Changes set between frames show in the next frame (as events between frames do in Unity).
		static int NextFrame { get { return PlayerLoop.InFrame ? Time.frameCount : Time.frameCount + 1; } }

		// ---- host/test side ----
		public static void SetMouseButton(int button, bool pressed)
		{
			if (button < 0 || button > 2 || s_Held[button] == pressed) return;
			s_Held[button] = pressed;
			if (pressed) s_DownFrame[button] = NextFrame; else s_UpFrame[button] = NextFrame;
		}
		public static void SetTouches(params Touch[] touches) { s_Touches = touches ?? new Touch[0]; }
		public static void SetKey(KeyCode key, bool pressed)
		{
			s_Keys.TryGetValue(key, out bool was);
			if (was == pressed) return;
			s_Keys[key] = pressed;
			if (pressed) s_KeyDown[key] = NextFrame; else s_KeyUp[key] = NextFrame;
		}
		public static void SetAxis(string axisName, float value) { s_Axes[axisName] = value; }

		// ---- game side ----
		public static Vector3 mousePosition { get; set; }
		public static Vector2 mouseScrollDelta { get; set; }
		public static bool mousePresent { get; set; }
		public static bool multiTouchEnabled { get; set; } = true;
		public static bool simulateMouseWithTouches { get; set; } = true;
		public static bool touchSupported { get; set; } = true;
		public static bool touchPressureSupported { get { return false; } }
		public static bool stylusTouchSupported { get { return false; } }
		public static bool backButtonLeavesApp { get; set; }
		public static bool imeIsSelected { get { return false; } }
		public static string compositionString { get { return ""; } }
		public static string inputString { get; set; } = "";
		public static Vector3 acceleration { get; set; } = new Vector3(0f, 0f, -1f);
		public static DeviceOrientation deviceOrientation { get; set; } = DeviceOrientation.LandscapeLeft;
		public static bool compensateSensors { get; set; } = true;
		public static bool anyKey { get { foreach (var kv in s_Keys) if (kv.Value) return true; return s_Held[0] || s_Held[1] || s_Held[2] || s_Touches.Length > 0; } }
		public static bool anyKeyDown { get { foreach (var kv in s_KeyDown) if (kv.Value == Time.frameCount) return true; return GetMouseButtonDown(0); } }
		public static int touchCount { get { return s_Touches.Length; } }
		public static Touch[] touches { get { return (Touch[])s_Touches.Clone(); } }
		public static Touch GetTouch(int index)
		{
			if (index < 0 || index >= s_Touches.Length) throw new ArgumentException("Index out of bounds.");
			return s_Touches[index];
		}
		public static bool GetMouseButton(int button) { return button >= 0 && button < 3 && s_Held[button]; }
		public static bool GetMouseButtonDown(int button) { return button >= 0 && button < 3 && s_DownFrame[button] == Time.frameCount; }
		public static bool GetMouseButtonUp(int button) { return button >= 0 && button < 3 && s_UpFrame[button] == Time.frameCount; }
		public static bool GetKey(KeyCode key) { return s_Keys.TryGetValue(key, out bool v) && v; }
		public static bool GetKeyDown(KeyCode key) { return s_KeyDown.TryGetValue(key, out int f) && f == Time.frameCount; }
		public static bool GetKeyUp(KeyCode key) { return s_KeyUp.TryGetValue(key, out int f) && f == Time.frameCount; }
		public static bool GetKey(string name) { return Enum.TryParse(name, true, out KeyCode k) && GetKey(k); }
		public static bool GetKeyDown(string name) { return Enum.TryParse(name, true, out KeyCode k) && GetKeyDown(k); }
		public static bool GetKeyUp(string name) { return Enum.TryParse(name, true, out KeyCode k) && GetKeyUp(k); }
		public static float GetAxis(string axisName) { return s_Axes.TryGetValue(axisName, out float v) ? v : 0f; }
		public static float GetAxisRaw(string axisName) { return GetAxis(axisName); }
		public static bool GetButton(string buttonName) { return false; }
		public static bool GetButtonDown(string buttonName) { return false; }
		public static bool GetButtonUp(string buttonName) { return false; }
		public static void ResetInputAxes() { s_Axes.Clear(); }
	}
}
