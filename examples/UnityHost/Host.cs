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
		// The root objects of each scene (in the order their Awake runs: UI managers before the scene managers that use them): each carries the project's component of that name, as a scene made in the
		// editor would (its serialized references wired to blank objects).
		public static readonly Dictionary<string, string[]> Scenes = new Dictionary<string, string[]>
		{
			{ "Intro", new[] { "CKIntroSceneManager", "CKIntroSceneUIManager" } },
			{ "Patch", new[] { "CKPatchSceneManager", "CKPatchSceneUIManager" } },
			{ "Login", new[] { "CKLoginSceneManager", "CKLoginSceneUIManager" } },
			{ "Loading", new[] { "CKLoadingSceneManager", "CKLoadingSceneUIManager" } },
			{ "Restaurant", new[] { "UIManager", "LayerManager", "CharacterManager", "FoodStateManager", "GameSceneManager" } },
			{ "Town", new[] { "TownStepManager", "TownUIManager", "TownSoundManager", "TownEffectManager" } },
			{ "Tutorial", new[] { "Camera", "TutorialManager", "TutorialUIManager", "TutorialLayerManager" } },
		};

		// Prefabs whose name is not the type name of the component they carry (the asset database's say).
		public static readonly Dictionary<string, string> Prefabs = new Dictionary<string, string>
		{
			{ "Canvas_Global", "CKGlobalCanvas, Canvas" },
			{ "Panel_ScreenMask", "ScreenMaskPanel" },
			{ "Panel_TutorialDialogue", "DialoguePanel" },
			{ "Animation_Card", "CardAnimation" },
			{ "ChefObject", "ChefView_Object" },
			{ "Plantation_CooltimeUI", "PlantationView_CooltimeUI" },
			{ "Plantation_LockIcon", "PlantationView_LockIcon" },
			{ "SpineCharacterObject", "CharacterObject" },
			{ "Panel_SortChefCategory", "ChefSortCategoryPanel" },
			{ "Panel_CollectionReward", "CollectionRewardPanel" },
			{ "FriendPanel_detail", "FriendDetailPanel" },
			{ "Panel_FriendReward", "FriendRewardPanel" },
			{ "Panel_FriendWarning", "FriendWarningPanel" },
			{ "Panel_GachaOmakeTen", "GachaGetOmakePanel" },
			{ "Panel_GachaOmakeOne", "GachaGetOneOmakePanel" },
			{ "Panel_GachaOne", "GachaRecipeGetOnePanel" },
			{ "Panel_GachaOne_Ten", "GachaRecipeGetOnePanel" },
			{ "Panel_GachaPecoriOne", "GachaRecipeGetPecoriPanel" },
			{ "Panel_GachaPecoriTen", "GachaRecipeGetPecoriPanel" },
			{ "Panel_GachaTen", "GachaRecipeGetTenPanel" },
			{ "Panel_GachaWarning", "GachaWarningPanel" },
			{ "Panel_LayoutItemDescription", "ItemDescriptionPanel" },
			{ "Panel_LayoutSearch", "LayoutSearch" },
			{ "Panel_LayoutSearchUnder", "LayoutSearch" },
			{ "Panel_LayoutWarning", "LayoutWarningPanel" },
			{ "Panel_LayoutTheme", "ThemePanel" },
			{ "TownStep_StoreHouse", "TownStep_Storage" },
			{ "LayoutView_Card", "LayoutView_Card, CKButton" },		// the layout panel's item card: tapped as a button
		};

		// Serialized arrays and how many wired elements their prefab holds ("Type.field"; the asset database's say).
		public static readonly Dictionary<string, int> ArrayLengths = new Dictionary<string, int>
		{
			{ "MainMenuLeftBottom.Image_MarkList", 4 },
			{ "MailBoxCategoryIconBehaviour.Icon", 3 },
			{ "GachaPanel.m_SpineUIGachaList", 14 },
			{ "GachaScrollRect.List_GachaContents", 10 },
			{ "ChallengeScrollRect.List_ChallengeContents", 4 },
			{ "ToggleButtonGroup.ToggleButtonList", 4 },
			{ "IndicatorView_Goods.m_GoodsSprites", 4 },		// one per CKUserData.MoneyType
			{ "IndicatorView_Goods.m_BackgroundSprite", 2 },	// IndicatorView_Goods.BACKGROUND
			{ "UIActorManager.Actors", 8 },					// the tutorial dialogue's actors, one per ACTOR_TYPE
			{ "UIActorManager.Position", 2 },					// ACTOR_DIRECTION Left, Right
			{ "EventPanel.m_Team_Info_List", 2 },
			{ "TownStep_WorldMap.MarkList", 6 },				// a harvest mark per PlantationTag (Farm 1 .. Mine 5)
			{ "UserView_MoneyHUD.moneyImage", 5 },				// coin, ruby, .., yen (SetMoney's indices 0 .. 4)
			{ "LayoutPanel.m_LayoutTabButton", 6 },			// one tab button per LayoutTabCategory (Buy .. Store)
			{ "LayoutTabButton.m_Texture", 2 },				// a tab's off and on images
			{ "LayoutTabButton.m_TextButton", 2 },			// a tab's off and on labels
			{ "ScreenShotPanel.Button_ScreenShot", 3 },		// the layout save slots
		};

		// Serialized BaseObject fields the scenes wire to Spine objects: each layer's fields (the restaurant's layers and the
		// tutorial's Tutorial_ twins).
		public static readonly Dictionary<string, string> SpineFields = new Dictionary<string, string>
		{
			{ "IslandLayer", "IslandObject UnderObject" },
			{ "DecoLayer", "HasigoObject DecoObject MailBoxObject SignObject WarpObject WarpObject2" },
			{ "EnvironmentLayer", "EnvironmentObject" },
		};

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

			foreach (KeyValuePair<string, string> layer in SpineFields)
			{
				foreach (string field in layer.Value.Split(' '))
				{
					Resources.RegisterField(layer.Key + "." + field, "SpineObject");
					Resources.RegisterField("Tutorial_" + layer.Key + "." + field, "SpineObject");
				}
			}
			FillHUDPrefab();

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
			if (scene == "Restaurant")
			{
				LayerManager layers = Object.FindObjectOfType<LayerManager>();
				if (layers != null)
				{
					layers.LayerList = Layers(layers.transform, RestaurantLayers);
					// The interior layer's pooled objects (tables, chairs, stoves placed from the map), children in the scene.
					for (int i = 0; i < InteriorObjects; i++)
					{
						PlayerLoop.Spawn("SpineObject").transform.SetParent(layers.LayerList[5].LayerObject.transform, false);
					}
					// The layout grid guider and its guide squares (one per grid of the largest object, 5 x 5).
					GameObject guider = new GameObject("GridGuider");
					guider.transform.SetParent(layers.transform, false);
					for (int i = 0; i < 5 * 5; i++)
					{
						new GameObject("Guide" + i).AddComponent<SpriteRenderer>().transform.SetParent(guider.transform, false);
					}
					layers.Guider = guider.AddComponent<GridGuider>();
				}
			}
			if (scene == "Town")
			{
				// The town UI manager's object is the town's canvas (its m_pCanvas is its own Canvas).
				Cook2.TownUIManager ui = Object.FindObjectOfType<Cook2.TownUIManager>();
				if (ui != null && ui.GetComponent<Canvas>() == null)
				{
					ui.gameObject.AddComponent<Canvas>();
				}
			}
			if (scene == "Login")
			{
				TitlePanel title = Title;
				if (title != null && title.m_pBtnStart != null)
				{
					title.m_pBtnStart.onClick.AddListener(title.OnEventToStartButton);
				}
			}
			if (scene == "Tutorial")
			{
				// The floor's tiles and the walls, placed in the scene (the tutorial's largest restaurant is 6 x 6).
				Cook2.Tutorial.TutorialLayerManager layers = Object.FindObjectOfType<Cook2.Tutorial.TutorialLayerManager>();
				for (int i = 0; layers != null && i < 6 * 6; i++)
				{
					PlayerLoop.Spawn("TileObject").transform.SetParent(layers.FloorLayer.transform, false);
					if (i < 6 + 6)
						PlayerLoop.Spawn("WallObject").transform.SetParent(layers.WallLayer.transform, false);
				}
			}
		}

		// The restaurant's layers under its LayerManager, one per LayerCategory from Sky (1) to Wall (8) (Matt has no layer class of
		// its own); the floor and wall layers hold their pooled tiles as children, as the scene has them.
		static readonly string[] RestaurantLayers = { "SkyLayer", "IslandLayer", "DecoLayer", "FloorLayer", "GridLayer", "InteriorLayer", "EnvironmentLayer", "WallLayer" };
		public static int FloorTiles = 400, WallTiles = 40;
		public static int InteriorObjects = 20;

		static LayerManager.Layer[] Layers(Transform parent, string[] types)
		{
			LayerManager.Layer[] list = new LayerManager.Layer[types.Length];
			for (int i = 0; i < types.Length; i++)
			{
				GameObject go = PlayerLoop.Spawn(types[i]);
				go.transform.SetParent(parent, false);
				int tiles = types[i] == "FloorLayer" ? FloorTiles : types[i] == "WallLayer" ? WallTiles : 0;
				for (int t = 0; t < tiles; t++)
				{
					PlayerLoop.Spawn(types[i] == "FloorLayer" ? "TileObject" : "WallObject").transform.SetParent(go.transform, false);
				}
				list[i] = new LayerManager.Layer { Category = (Cook2.LayerCategory)(i + 1), LayerObject = go.GetComponent<BaseLayer>() };
			}
			return list;
		}

		static T Child<T>(Transform parent, string name) where T : Component
		{
			T c = PlayerLoop.Spawn<T>(name);
			c.transform.SetParent(parent, false);
			return c;
		}

		// The HUD prefab's goods indicators hold one icon per goods type, their two backgrounds and a value text reading "0".
		static void FillHUDPrefab()
		{
			HUDView hud = Resources.Load<GameObject>("HUDView").GetComponent<HUDView>();
			foreach (IndicatorView_Goods goods in new[] { hud.m_GoodsView, hud.m_RubyView })
			{
				if (goods == null)
				{
					continue;
				}
				goods.m_ValueText.text = "0";
				int types = Enum.GetValues(typeof(IndicatorView_Goods.TYPE)).Length;
				goods.m_GoodsSprites = new UnityEngine.UI.Image[types];
				for (int i = 0; i < types; i++)
				{
					goods.m_GoodsSprites[i] = Child<UnityEngine.UI.Image>(goods.transform, "Goods" + i);
				}
				goods.m_BackgroundSprite = new[] { Resources.Load<Sprite>("Background0"), Resources.Load<Sprite>("Background1") };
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
