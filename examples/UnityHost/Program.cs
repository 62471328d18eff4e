// The host example: plays Unity's part and starts the game at its first scene, printing each scene change and
// each request the server stand-in gets, until the game quits or the frame limit (first argument, default 3000
// frames) is reached. The server answers as for a returning player (terms agreed, tutorial done); when the
// title shows its start button, the player presses it.
using System;
using GameProtocol;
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
			Host.Server.Queue("Login", Host.ReturningPlayerLogin());
			string last = null;
			int requests = 0;
			bool pressed = false;
			PlayerLoop.FrameEnded += () =>
			{
				string scene = SceneManager.GetActiveScene().name;
				if (scene != last)
				{
					Console.WriteLine("[frame {0}, {1:0.0}s] scene: {2}", Time.frameCount, Time.time, scene);
					last = scene;
				}
				lock (Host.Server.Requests)
				{
					for (; requests < Host.Server.Requests.Count; requests++)
						Console.WriteLine("[frame {0}, {1:0.0}s] request: {2}", Time.frameCount, Time.time, Host.Server.Requests[requests].Protocol);
				}
				if (!pressed && Host.IsStartButtonShown())
				{
					pressed = true;
					Console.WriteLine("[frame {0}, {1:0.0}s] title: start button shown; pressing it", Time.frameCount, Time.time);
					Host.PressStartButton();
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
