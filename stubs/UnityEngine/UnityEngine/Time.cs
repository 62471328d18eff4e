// Stand-in for Unity's UnityEngine.Time: game time advanced by PlayerLoop.FrameStep each frame, scaled by timeScale.
namespace UnityEngine
{
	public class Time
	{
		static float s_TimeScale = 1f;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; } = 1f / 30f;
		public static float unscaledTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; } = 1f / 30f;
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float realtimeSinceStartup { get { return unscaledTime; } }
		public static float timeSinceLevelLoad { get { return time - s_LevelLoadTime; } }
		public static float fixedTime { get { return time; } }
		public static float fixedUnscaledTime { get { return unscaledTime; } }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float maximumDeltaTime { get; set; } = 0.3333333f;
		public static int frameCount { get; private set; }
		public static int renderedFrameCount { get { return frameCount; } }
		public static int captureFramerate { get; set; }
		public static float timeScale
		{
			get { return s_TimeScale; }
			set { s_TimeScale = value < 0f ? 0f : value; }
		}
		static float s_LevelLoadTime;

		internal static void Advance(float step)
		{
			frameCount++;
			unscaledDeltaTime = step;
			unscaledTime += step;
			deltaTime = step * s_TimeScale;
			time += deltaTime;
		}
		internal static void Reset()
		{
			time = 0f; unscaledTime = 0f; frameCount = 0; s_TimeScale = 1f; s_LevelLoadTime = 0f;
			deltaTime = PlayerLoop.FrameStep; unscaledDeltaTime = PlayerLoop.FrameStep;
		}
		internal static void LevelLoaded() { s_LevelLoadTime = time; }
	}
}
