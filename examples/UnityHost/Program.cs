// The host example: plays Unity's part and starts the game at its first scene, printing each scene change,
// until the game quits or the frame limit (first argument, default 3000 frames) is reached.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace UnityHost
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int frames = args.Length > 0 ? int.Parse(args[0]) : 3000;
			Host.Start();
			string last = null;
			PlayerLoop.FrameEnded += () =>
			{
				string scene = SceneManager.GetActiveScene().name;
				if (scene != last)
				{
					Console.WriteLine("[frame {0}, {1:0.0}s] scene: {2}", Time.frameCount, Time.time, scene);
					last = scene;
				}
			};
			SceneManager.LoadScene("Intro");
			PlayerLoop.RunFrames(frames);
			Console.WriteLine("[frame {0}, {1:0.0}s] stopped in scene {2}", Time.frameCount, Time.time, last);
			Host.Stop();
			return 0;
		}
	}
}
