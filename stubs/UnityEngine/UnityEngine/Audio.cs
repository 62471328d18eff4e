// Stand-in for Unity's audio (AudioSource, AudioListener) and ParticleSystem: they keep state over game time, make no sound or pixels.
using System;

namespace UnityEngine
{
	public enum AudioRolloffMode { Logarithmic = 0, Linear = 1, Custom = 2 }

	public class AudioSource : Behaviour
	{
		bool m_Playing;
		bool m_Paused;
		float m_Start;
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool playOnAwake { get; set; } = true;
		public bool ignoreListenerPause { get; set; }
		public bool ignoreListenerVolume { get; set; }
		public bool bypassEffects { get; set; }
		public int priority { get; set; } = 128;
		public float spatialBlend { get; set; }
		public float panStereo { get; set; }
		public float dopplerLevel { get; set; } = 1f;
		public float minDistance { get; set; } = 1f;
		public float maxDistance { get; set; } = 500f;
		public AudioRolloffMode rolloffMode { get; set; }
		public float time { get { return m_Playing ? Time.time - m_Start : 0f; } set { m_Start = Time.time - value; } }
		public int timeSamples { get; set; }
		public bool isPlaying
		{
			get
			{
				if (!m_Playing || m_Paused) return false;
				if (loop) return true;
				float len = clip != null ? clip.length : 0f;
				if (Time.time - m_Start >= len / Mathf.Max(0.01f, Mathf.Abs(pitch))) { m_Playing = false; return false; }
				return true;
			}
		}
		public void Play() { m_Playing = true; m_Paused = false; m_Start = Time.time; }
		public void Play(ulong delay) { Play(); }
		public void PlayDelayed(float delay) { Play(); m_Start += delay; }
		public void PlayScheduled(double time) { Play(); }
		public void PlayOneShot(AudioClip clip) { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
		public void Stop() { m_Playing = false; m_Paused = false; }
		public void Pause() { m_Paused = true; }
		public void UnPause() { m_Paused = false; }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
	}

	public class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}

	public sealed class ParticleSystemRenderer : Renderer { }

	public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }
	public enum ParticleSystemSimulationSpace { Local = 0, World = 1, Custom = 2 }

	public sealed class ParticleSystem : Component
	{
		bool m_Playing;
		bool m_Paused;
		float m_Start;
		MainModule m_Main;

		ParticleSystem() { m_Main = new MainModule(this); }

		public struct MinMaxCurve
		{
			public float constant { get; set; }
			public float constantMin { get; set; }
			public float constantMax { get; set; }
			public MinMaxCurve(float constant) : this() { this.constant = constant; constantMin = constant; constantMax = constant; }
			public MinMaxCurve(float min, float max) : this() { constant = max; constantMin = min; constantMax = max; }
			public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
		}
		public struct MinMaxGradient
		{
			public Color color { get; set; }
			public MinMaxGradient(Color color) : this() { this.color = color; }
			public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient(color); }
		}
		public class MainModule
		{
			internal MainModule(ParticleSystem owner) { }
			public float duration { get; set; } = 5f;
			public bool loop { get; set; } = true;
			public bool playOnAwake { get; set; } = true;
			public MinMaxCurve startDelay { get; set; }
			public MinMaxCurve startLifetime { get; set; } = 5f;
			public MinMaxCurve startSpeed { get; set; } = 5f;
			public MinMaxCurve startSize { get; set; } = 1f;
			public MinMaxCurve startRotation { get; set; }
			public MinMaxGradient startColor { get; set; } = Color.white;
			public float simulationSpeed { get; set; } = 1f;
			public int maxParticles { get; set; } = 1000;
			public ParticleSystemSimulationSpace simulationSpace { get; set; }
			public bool useUnscaledTime { get; set; }
		}
		public struct EmissionModule
		{
			public bool enabled { get; set; }
			public MinMaxCurve rateOverTime { get; set; }
		}

		public MainModule main { get { return m_Main; } }
		public EmissionModule emission { get { return new EmissionModule { enabled = true }; } }
		public bool isPlaying { get { return m_Playing && !m_Paused && (m_Main.loop || Time.time - m_Start < m_Main.duration); } }
		public bool isStopped { get { return !isPlaying && !m_Paused; } }
		public bool isPaused { get { return m_Paused; } }
		public bool isEmitting { get { return isPlaying; } }
		public int particleCount { get { return 0; } }
		public float time { get { return m_Playing ? Time.time - m_Start : 0f; } set { m_Start = Time.time - value; } }
		[Obsolete] public float duration { get { return m_Main.duration; } }
		[Obsolete] public bool loop { get { return m_Main.loop; } set { m_Main.loop = value; } }
		[Obsolete] public Color startColor { get { return m_Main.startColor.color; } set { m_Main.startColor = value; } }
		[Obsolete] public float startSize { get { return m_Main.startSize.constant; } set { m_Main.startSize = value; } }
		[Obsolete] public float playbackSpeed { get { return m_Main.simulationSpeed; } set { m_Main.simulationSpeed = value; } }
		[Obsolete] public bool playOnAwake { get { return m_Main.playOnAwake; } set { m_Main.playOnAwake = value; } }

		public void Play() { Play(true); }
		public void Play(bool withChildren)
		{
			m_Playing = true; m_Paused = false; m_Start = Time.time;
			if (withChildren) foreach (ParticleSystem c in GetComponentsInChildren<ParticleSystem>(true)) if (c != this) c.Play(false);
		}
		public void Stop() { Stop(true); }
		public void Stop(bool withChildren) { Stop(withChildren, ParticleSystemStopBehavior.StopEmitting); }
		public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior)
		{
			m_Playing = false; m_Paused = false;
			if (withChildren) foreach (ParticleSystem c in GetComponentsInChildren<ParticleSystem>(true)) if (c != this) c.Stop(false, stopBehavior);
		}
		public void Pause() { Pause(true); }
		public void Pause(bool withChildren) { m_Paused = true; }
		public void Clear() { }
		public void Clear(bool withChildren) { }
		public void Simulate(float t) { }
		public void Simulate(float t, bool withChildren) { }
		public void Simulate(float t, bool withChildren, bool restart) { }
		public void Emit(int count) { }
		public bool IsAlive() { return isPlaying; }
		public bool IsAlive(bool withChildren) { return isPlaying; }
	}
}
