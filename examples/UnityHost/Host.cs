// The host example's Unity part: what the Unity player does for this game and no more. It sets the data root,
// the persistent path and the frame step, starts the game server stand-in and points the server URL setting at
// it, registers a builder for each scene (its root objects and the project's components on them) and runs frames.
using System;
using System.Collections.Generic;
using System.IO;
using Cook2Network;
using GameProtocol;
using GameServer;
using SelleDor.Native;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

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
			{ "Restaurant", new[] { "GameSceneManager", "UIManager", "LayerManager", "CharacterManager", "FoodStateManager" } },
			{ "Town", new[] { "TownStepManager", "TownUIManager", "TownSoundManager", "TownEffectManager" } },
			{ "Tutorial", new[] { "TutorialManager", "TutorialUIManager", "TutorialLayerManager" } },
		};

		// Prefabs whose name is not the type name of the component they carry (the asset database's say).
		public static readonly Dictionary<string, string> Prefabs = new Dictionary<string, string>
		{
			{ "Canvas_Global", "CKGlobalCanvas" },
			{ "Panel_ScreenMask", "ScreenMaskPanel" },
			{ "Panel_TutorialDialogue", "DialoguePanel" },
			{ "Animation_Card", "CardAnimation" },
			{ "ChefObject", "ChefView_Object" },
			{ "Plantation_CooltimeUI", "PlantationView_CooltimeUI" },
			{ "Plantation_LockIcon", "PlantationView_LockIcon" },
			{ "SpineCharacterObject", "CharacterObject" },
			{ "Panel_FriendWarning", "FriendWarningPanel" },
		};

		// Serialized arrays and how many wired elements their prefab holds ("Type.field"; the asset database's say).
		public static readonly Dictionary<string, int> ArrayLengths = new Dictionary<string, int>
		{
			{ "MainMenuLeftBottom.Image_MarkList", 4 },
		};

		// The largest restaurant map's side, in tiles (the scene's floor and wall pools hold that many pieces).
		public const int MaxMapSize = 20;

		// The member id the device's sign-in service gives a new guest account.
		public const long GuestMemberId = 100001;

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
			SelleDorNative.Install(GuestMemberId);
			foreach (KeyValuePair<string, string> prefab in Prefabs)
			{
				Resources.RegisterPrefab(prefab.Key, prefab.Value);
			}
			foreach (KeyValuePair<string, int> array in ArrayLengths)
			{
				Resources.RegisterArrayLength(array.Key, array.Value);
			}

			foreach (KeyValuePair<string, string[]> scene in Scenes)
			{
				string[] roots = scene.Value;
				SceneManager.RegisterBuilder(scene.Key, () =>
				{
					foreach (string root in roots)
					{
						PlayerLoop.Spawn(root);
					}
					Wire(scene.Key);
				});
			}
			return Server;
		}

		// The persistent calls the editor would have saved on the scene's objects (a button's OnClick target).
		static void Wire(string scene)
		{
			if (scene == "Login")
			{
				TitlePanel title = Title;
				if (title != null && title.m_pBtnStart != null)
				{
					title.m_pBtnStart.onClick.AddListener(title.OnEventToStartButton);
				}
			}
			else if (scene == "Restaurant")
			{
				// the restaurant's layers under the layer manager, in LayerCategory order (Sky .. Wall)
				LayerManager layers = Object.FindObjectOfType<LayerManager>();
				string[] kinds = { "SkyLayer", "IslandLayer", "DecoLayer", "FloorLayer", "ObjectLayer", "InteriorLayer", "EnvironmentLayer", "WallLayer" };
				layers.LayerList = new LayerManager.Layer[kinds.Length];
				for (int i = 0; i < kinds.Length; i++)
				{
					GameObject layer = PlayerLoop.Spawn(kinds[i]);
					layer.transform.SetParent(layers.transform, false);
					layers.LayerList[i] = new LayerManager.Layer { Category = (Cook2.LayerCategory)(i + 1), LayerObject = layer.GetComponent<BaseLayer>() };
				}
				// the layers' single objects (island, under-island, warp gates, ...) are spine objects in the scene
				foreach (LayerManager.Layer entry in layers.LayerList)
				{
					foreach (System.Reflection.FieldInfo field in entry.LayerObject.GetType().GetFields())
					{
						if (field.FieldType == typeof(BaseObject))
						{
							SpineObject spine = PlayerLoop.Spawn<SpineObject>(field.Name);
							spine.transform.SetParent(entry.LayerObject.transform, false);
							field.SetValue(entry.LayerObject, spine);
						}
					}
				}
				// the floor's tiles and the wall's pieces, enough for the largest map (the layers pool them)
				for (int i = 0; i < MaxMapSize * MaxMapSize; i++)
				{
					PlayerLoop.Spawn("TileObject").transform.SetParent(layers.LayerList[3].LayerObject.transform, false);
				}
				for (int i = 0; i < 2 * (MaxMapSize - 1); i++)
				{
					PlayerLoop.Spawn("WallObject").transform.SetParent(layers.LayerList[7].LayerObject.transform, false);
				}
			}
		}

		// The Login scene's title panel (null outside Login).
		public static TitlePanel Title
		{
			get
			{
				CKLoginSceneUIManager ui = Object.FindObjectOfType<CKLoginSceneUIManager>();
				return ui != null && ui.m_pPanel != null ? ui.m_pPanel.m_pTitle : null;
			}
		}

		// What the player sees on the title: its start button (shown once the data is loaded).
		public static bool IsStartButtonShown()
		{
			TitlePanel title = Title;
			return title != null && title.m_pBtnStart != null && title.m_pBtnStart.gameObject.activeInHierarchy;
		}

		// The player taps the title's start button.
		public static void PressStartButton()
		{
			Title.m_pBtnStart.onClick.Invoke();
		}

		// The server's login answer for a returning player: terms agreed, tutorial done.
		public static RES_LOGIN ReturningPlayerLogin(int userId = 1, string name = "Cook")
		{
			return new RES_LOGIN
			{
				AuthToken = "token-" + userId,
				UserId = userId,
				Name = name,
				Level = 1,
				IsAgree = true,
				TutorialChapter = (int)TutorialChapter.Complete - 1,
				ServerTicks = DateTime.UtcNow.Ticks,
			};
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
