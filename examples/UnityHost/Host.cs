// The host example's Unity part: what the Unity player does for this game and no more. It sets the data root,
// the persistent path and the frame step, starts the game server stand-in and points the server URL setting at
// it, registers a builder for each scene (its root objects and the project's components on them) and runs frames.
using System;
using System.Collections.Generic;
using System.IO;
using Cook2Network;
using GameServer;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace UnityHost
{
	public static class Host
	{
		// The root objects of each scene: each carries the project's component of that name, as a scene made in the
		// editor would (its serialized references wired to blank objects).
		public static readonly Dictionary<string, string[]> Scenes = new Dictionary<string, string[]>
		{
			{ "Intro", new[] { "CKIntroSceneManager", "CKIntroSceneUIManager" } },
			{ "Patch", new[] { "CKPatchSceneManager", "CKPatchSceneUIManager" } },
			{ "Login", new[] { "CKLoginSceneManager", "CKLoginSceneUIManager" } },
			{ "Loading", new[] { "CKLoadingSceneManager", "CKLoadingSceneUIManager" } },
			{ "Restaurant", new[] { "GameSceneManager", "UIManager", "LayerManager", "CharacterManager" } },
			{ "Town", new[] { "TownStepManager", "TownUIManager", "TownSoundManager", "TownEffectManager" } },
			{ "Tutorial", new[] { "TutorialManager", "TutorialUIManager", "TutorialLayerManager" } },
		};

		public static GameServerStub Server { get; private set; }

		// Starts the world: data root, persistent path, frame step, the server stand-in and the scene builders.
		public static GameServerStub Start(string dataRoot = null)
		{
			Stop();
			PlayerLoop.Reset();
			PlayerLoop.DataRoot = dataRoot ?? FindDataRoot();
			PlayerLoop.FrameStep = 1f / 30f;
			// The installed app is the product build: cash purchases go through the store's billing.
			Application.identifier = Cook2.Constants.PRODUCT_BUNDLEID;
			Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "Cook2Host-" + Guid.NewGuid().ToString("N"));

			Server = new GameServerStub();
			Server.Encrypt = XOREncrypt.Encrypt;
			Server.Decrypt = XOREncrypt.Decrypt;
			Server.ProtocolId = name => (int)(PROTODEF)Enum.Parse(typeof(PROTODEF), name);
			Server.Start();
			CKPath.SetURLToServer(Server.Url);

			foreach (KeyValuePair<string, string[]> scene in Scenes)
			{
				string[] roots = scene.Value;
				SceneManager.RegisterBuilder(scene.Key, () =>
				{
					foreach (string root in roots)
					{
						PlayerLoop.Spawn(root);
					}
				});
			}
			return Server;
		}

		public static void Stop()
		{
			if (Server != null)
			{
				Server.Dispose();
				Server = null;
			}
		}

		// The folder that holds Resources/ (001_Assets), looked for upwards from here.
		public static string FindDataRoot()
		{
			for (DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
			{
				string candidate = Path.Combine(dir.FullName, "001_Assets");
				if (Directory.Exists(Path.Combine(candidate, "Resources")))
				{
					return candidate;
				}
			}
			return Path.Combine(Directory.GetCurrentDirectory(), "001_Assets");
		}
	}
}
