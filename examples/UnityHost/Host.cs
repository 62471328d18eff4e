// The host example's Unity part: what the Unity player does for this game and no more. It sets the data root,
// the persistent path and the frame step, starts the game server stand-in and points the server URL setting at
// it, registers a builder for each scene (its root objects and the project's components on them) and runs frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Cook2Network;
using GameProtocol;
using GameServer;
using NoahVideoAdsUnity;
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
			{ "Restaurant", new[] { "UIManager", "TownUIManager", "LayerManager", "CharacterManager", "FoodStateManager", "GameSceneManager" } },
			{ "Town", new[] { "TownStepManager", "TownUIManager", "TownSoundManager", "TownEffectManager" } },
			{ "Tutorial", new[] { "Camera", "TutorialManager", "TutorialUIManager", "TownUIManager", "TutorialLayerManager" } },
		};

		// Prefabs whose name is not the type name of the component they carry (the asset database's say).
		public static readonly Dictionary<string, string> Prefabs = new Dictionary<string, string>
		{
			{ "Canvas_Global", "CKGlobalCanvas, Canvas" },
			{ "Panel_ScreenMask", "ScreenMaskPanel" },
			{ "Panel_TutorialDialogue", "DialoguePanel" },
			{ "Animation_Card", "CardAnimation" },
			{ "ChefObject", "ChefView_Object, SpineController" },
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
			{ "PlantationView_CropObject", "PlantationView_CropObject, SpineController, BoxCollider2D" },	// a crop: its spine, the collider the harvest tool passes over
			{ "LayoutView_Card", "LayoutView_Card, CKButton" },		// the layout panel's item card: tapped as a button
			{ "ShopView_ItemCard", "CKButton, ShopView_ItemCard" },	// the card is its own button (ShopController_ItemCard)
			{ "ShopView_PremiumCard", "CKButton, ShopView_PremiumCard" },	// the premium card is its own button (ShopController_PremiumCard)
			{ "MoreGameView_Banner", "MoreGameView_Banner, CKButton" },	// the more-games list's banner cell
			{ "PlantationView_FruitObject", "PlantationView_FruitObject, SpineController" },
			{ "PlantationView_AnimalObject", "PlantationView_AnimalObject, SpineController" },
			{ "PlantationEffect_StartNormal", "SpineController, SkeletonAnimation" },
			{ "PlantationEffect_StartEvent", "SpineController, SkeletonAnimation" },
			{ "PlantationEffect_Complete", "SpineController, SkeletonAnimation" },
			{ "PlantationEffect_Twinkle", "SpineController, SkeletonAnimation" },
			{ "Theme_RecipeToggle", "ThemeView_RecipeToggle, UGUIToggle" },	// a theme toggle of the recipe filter window
			{ "TimeLineItemView", "TimeLineItemView, CKButton" },	// the guest book's time line cell: tapped as a button
		};

		// Assets (not prefabs) the game loads without a type, and their type (the asset database's say).
		public static readonly Dictionary<string, Type> Assets = new Dictionary<string, Type>
		{
			{ "Ef_character_get", typeof(Spine.Unity.SkeletonDataAsset) },		// the new-chef panel's Spine effects
			{ "Ef_character_get_fr", typeof(Spine.Unity.SkeletonDataAsset) },
		};

		// Spine skeleton assets and the animations their data holds with its length in seconds ("name seconds ..."); any other
		// animation lasts SkeletonData.PlainDuration. A hunter eats through the whole serving show it plays beside (the dish comes
		// at 1.3 s, hits the hunter at 2.7 s, the score rises and is gone at 3.7 s: ChallengeHunterPanel, Tutorial_ChallengeServingPanel).
		public static readonly Dictionary<string, string> SpineAnimations = new Dictionary<string, string>
		{
			{ "Hunter_1_start", "fl_eat 4" },
			{ "Hunter_2_start", "fl_eat 4" },
		};

		// Serialized arrays and how many wired elements their prefab holds ("Type.field"; the asset database's say).
		public static readonly Dictionary<string, int> ArrayLengths = new Dictionary<string, int>
		{
			{ "MainMenuLeftBottom.Image_MarkList", 4 },
			{ "RestaurantLevelupPanel.m_SpriteIcon", 1 },		// the level-up icons the level rows' "[@n]" mark picks (n = 1)
			{ "Tutorial_RestaurantLevelupPanel.IconContainer", 1 },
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
			{ "RecipeCardIndicator.SpriteList", 8 },			// a card per rare star 1 .. 5, then the purple cards of stars 3 .. 5
			{ "GachaPanel.Sprite_TitleList", 2 },				// the ten results' title bar: all recipes, mixed
			{ "GachaRecipeGetTenPanel.Animation_Cards", 10 },
			{ "Tutorial_InteriorLayer.SpriteList", 10 },
			{ "InteriorLayer.SpriteList", 10 },					// as its tutorial twin: the coin (0), the food categories (1 .. 6), ..			// the coin that rises over a paid table (0) .. the quest icon (9)
			{ "Tutorial_LayoutPanel.Contents", 4 },
			{ "Tutorial_LayoutContent.MoneyType", 4 },				// one per CKUserData.MoneyType
			{ "RecipeView_CommonCard.Levels", 3 },				// the level frames: up to the first cap, over it, at the max
			{ "RecipeView_CommonCard.levelLabels", 3 },
			{ "HarvestChapter.Plantation", 4 },					// the tutorial farm's four fields
			{ "Tutorial_AcademyMixerRewardPanel.card_Position", 6 },	// a place per synthesis element (up to six)
			{ "Tutorial_QuestPanel.TrophyContent", 3 },			// the trophy tab's three trophies
			{ "Tutorial_QuestRewardPanel.PileItem", 3 },			// the reward pile's three trophies
			{ "LayoutPanel.m_LayoutTabButton", 6 },			// one tab button per LayoutTabCategory (Buy .. Store)
			{ "LayoutTabButton.m_Texture", 2 },				// a tab's off and on images
			{ "LayoutTabButton.m_TextButton", 2 },			// a tab's off and on labels
			{ "RecipeStoragePanel.m_BalloonPopup", 4 },		// a sort icon's long-press balloon, one per sort toggle (Initialize hides 0 .. 3)
			{ "RecipeView_InfoWindow.backGrounds", 6 },		// a card background per rarity (1 .. 5) and the purple card's last
			{ "RecipeView_InfoWindow.RareStar", 5 },
			{ "RecipeView_InfoWindow.LevelObjectList", 4 },	// level frames: alpha, ruby, up to the max, at the max
			{ "RecipeView_InfoWindow.levelText", 4 },
			{ "RecipeView_InfoWindow.titleTexts", 8 },			// cook time, price, flavor, quantity, vital, cost, max level, cook point
			{ "RecipeView_InfoWindow.valueTexts", 8 },
			{ "RecipeView_InfoWindow.categoryImages", 3 },		// main category, food category, theme
			{ "RecipeView_InfoWindow.IconMainList", 4 },
			{ "RecipeView_InfoWindow.IconFoodList", 6 },
			{ "RecipeView_InfoWindow.m_BalloonPopup", 3 },		// the category icons' balloons: main, food, theme
			{ "ProfilePanel.RecipeInfo", 6 },					// the profile's six recipe buttons (onClick_Recipe_1 .. 6)
			{ "ChefCardScrollRect.List_ChefCardContents", 4 },	// the chef list's pooled rows
			{ "ChefCardContent.Contents", 3 },					// chef cards per row
			{ "WaiterCardScrollRect.List_WaiterCardContents", 4 },	// the waiter list's pooled rows
			{ "WaiterCardContent.Contents", 3 },				// waiter cards per row
			{ "ProfilePanelWaiterButton.m_Image_Skill", 3 },
			{ "ProfileWaiterListPanel.m_Button_Waiter_Skill", 3 },
			{ "ProfileWaiterListPanel.m_Waiter_Skill_Name", 3 },
			{ "ProfileWaiterListPanel.m_Waiter_Skill_Level", 3 },
			{ "ProfileWaiterListPanel.m_Waiter_Skill_Icon", 3 },
			{ "ProfileWaiterListPanel.m_Waiter_Name_BG", 2 },	// the name's backgrounds: own waiter, friend's waiter
			{ "ProfileWaiterListPanel.m_Waiter_Name_Button", 1 },
			{ "ProfileWaiterLevelUpPanel.Effect_Data_List", 3 },	// the level-up effect's steps
			{ "UIRateInfoLabelGrid.m_label", 4 },				// the academy mixer's rates: event, jackpot, success, fail
			{ "UIRateInfoLabelGrid.m_typeSprits", 4 },
			{ "HeadHuntingServiceScrollRect.Contents", 5 },	// the waiter cards the head-hunting list reuses while scrolling
			{ "ShopPackageItemScrollRect.List_ChallengeContents", 3 },	// the package contents' rows
			{ "ShopPackageItemContent.List_ItemButtons", 3 },		// items per row
			{ "RankingUserListScrollRect.List_RankingUserListContents", 6 },
			{ "RankingUserListContent.m_Image_Crown_List", 3 },		// a crown for ranks 1 .. 3
			{ "CKToggleGroup.m_Toggles", 3 },					// the collection's tabs: chef, recipe, synthesis (CollectionPanel.TAB_CATEGORY)
			{ "ChefSortCategoryPanel.ChefCategoryGroup", 6 },	// farm, ranch, fishing hole, forest, mine, all (its CategoryType)
			{ "QuestScrollRect.List_Contents", 6 },			// the quest list's recycled rows (as its SetContents makes them)
			{ "QuestPanel.Button_Tabs", 2 },					// QuestKind.Day, QuestKind.Perori
			{ "ScreenShotPanel.Button_ScreenShot", 3 },			// layout slots: the two a player has (MapSlotCount 2) and one to buy
			{ "UserUI.Text_RankingTitle", 6 },				// one per ProfileRankingType (profile panels)
			{ "UserUI.Text_RankingCount", 6 },
			{ "EventPanel.m_Event_Title_Back_List", 3 },		// a title back per event kind (RefreshUI's indices 0 .. 2)
			{ "EventPanel.m_Image_Event_Detail_Title_Back_List", 3 },
			{ "EventPanel.m_Image_Event_Detail_Message1", 2 },	// held / not held
			{ "EventPanel.m_Image_Event_Detail_Message2", 2 },
			{ "EventPanel.m_Image_Event_Detail_Message3", 2 },
			{ "EventPanel.m_Image_Event_Icon_List", 5 },
			{ "EventPanel.m_Rank_Info_List", 5 },				// the top five
			{ "EventPanel.SpriteMedalList", 4 },
			{ "EventPanel.m_Text_Team_Name_List", 3 },			// three teams
			{ "EventPanel.m_Text_Team_Point_List", 3 },
			{ "EventPanel.m_Image_Team_Color_Icon_List", 3 },
			{ "EventPanel.m_Image_Team_Color_Graph_List", 3 },
			{ "EventPanel.m_Image_Tag_List", 3 },
			{ "EventPanel.m_Image_Timer_List", 2 },
			{ "UserUI.Image_Secret", 7 },					// a secret cover per ranking the friend hides (indices 1 .. 6)
			{ "UserUI.Button_Name", 1 },					// the profile's name button
			{ "ProfileRecipeDetailPanel.RecipeTitleBackground", 6 },	// one per recipe category (ProfilePanel.CurrentCategoryIndex)
			{ "ProfileRecipeDetailPanel.RecipeIcon", 6 },
			{ "ProfileRecipeDetailPanel.RecipeOptionLabel", 3 },
			{ "ProfileRecipeDetailPanel.RecipeOptionPoint", 3 },
			{ "PlantationView_WorkWindow.m_WordList", 5 },		// the work window's word per area (farm 0 .. fishing 3)
			{ "AcademyView_MainRecipeWindow.m_BalloonPopup", 4 },	// the sort toggles' balloons
			{ "FriendPanelItemContent.Contents", 2 },			// a friend list row's two friends (FriendPanel.ResetFriendInfoScroll: rows = friends / 2)
			{ "AllReceivePanelItemContent.Contents", 4 },		// an all-receive row's four rewards (AllReceivePanel.ResetFriendInfoScroll: rows = rewards / 4)
			{ "EtcScrollRect.Contents", 1 },					// the etc menu's page of items
			{ "EtcContent.Contents", 5 },						// its items: option, guide, move data, serial code (CheckLimitContent's 3), ruby history
			{ "AcademyView_ToastEffect.toast_card_sub", 5 },	// the toaster's sub card spines (PlayToastSubCardAnimation: more sub recipes reuse the last)
			{ "ChallengeRankingScrollRect.List_RankingButton", 7 },	// the hunter's supporter rows (an empty ranking shows seven)
			{ "ChallengeRankingButton.SpriteList", 4 },			// the medals of ranks 1, 2, 3 and of the rest
			{ "ChallengeRewardConfirmScrollRect.List_ChallengeContents", 2 },	// a hunter's reward confirm window: its rows and each row's rewards
			{ "ChallengeRewardContent.List_ItemButtons", 5 },		// (the window lists at most five: ChallengeRewardConfirmPanel.SetRewardList)
		};

		// Serialized BaseObject fields the scenes wire to Spine objects: each layer's fields (the restaurant's layers and the
		// tutorial's Tutorial_ twins).
		public static readonly Dictionary<string, string> SpineFields = new Dictionary<string, string>
		{
			{ "IslandLayer", "IslandObject UnderObject" },
			{ "DecoLayer", "HasigoObject DecoObject MailBoxObject SignObject WarpObject WarpObject2" },
			{ "EnvironmentLayer", "EnvironmentObject" },
		};

		// Prefabs wired into a part's field ("OwnerType.field.subfield" -> prefab name), e.g. the cell a list's prefab repeats.
		public static readonly Dictionary<string, string> PartPrefabs = new Dictionary<string, string>
		{
			{ "AcademyView_SynthesisWindow.m_pRecipeScroll.m_CellPrefab", "RecipeView_MiniCard" },
			{ "AcademyView_MainRecipeWindow.recipeScroll.m_CellPrefab", "RecipeView_CommonCard" },
			{ "AcademyView_PowderRecipeWindow.recipeScroll.m_CellPrefab", "RecipeView_CommonCard" },
			{ "AcademyView_SubRecipeWindow.recipeScroll.m_CellPrefab", "RecipeView_CommonCard" },
			{ "PiyoShopView_BuyWindow.recipeScroll.m_CellPrefab", "PiyoShopItemView_RecipeCard" },
			{ "PiyoShopView_BuyWindow.interiorScroll.m_CellPrefab", "PiyoShopItemView_CobjectCard" },
			{ "PiyoShopView_BuyWindow.itemScroll.m_CellPrefab", "PiyoShopItemView_ItemCard" },
			{ "PiyoShopView_BuyWindow.packageItemScroll.m_CellPrefab", "PiyoShopItemView_PackageItemCard" },
			{ "PiyoShopView_SellWindow.cobjectScroll.m_CellPrefab", "CobjectView_Card" },	// the sell window's owned object
			{ "GuestBookView_MainWindow.ScrollView.m_CellPrefab", "TimeLineItemView" },
			{ "FriendPanel.m_ScrollView.prefab", "FriendPanelItemContent" },	// the friend list's row
			{ "AllReceivePanel.m_ScrollView.prefab", "AllReceivePanelItemContent" },	// the all-receive window's row
			{ "MailBoxPanel.ScrollRect.m_CellPrefab", "MailBoxView_MailItem" },	// the mail box's mail row
			{ "CollectionPanel.ScrollRect.m_CellPrefab", "CollectionView_MiniCard" },
			{ "ShopPanel.ShopScrollRect.m_CellPrefab", "ShopView_ItemCard" },
			{ "ShopPanel.PremiumScrollRect.m_CellPrefab", "ShopView_PremiumCard" },
			{ "LayoutPanel.m_ScrollRect.m_CellPrefab", "LayoutView_Card" },
			{ "RecipeStoragePanel.ScrollView.m_CellPrefab", "RecipeView_CommonCard" },
			{ "MoreGameView_MainWindow._scrollView.m_CellPrefab", "MoreGameView_Banner" },	// the more-games list's banner
		};

		// The children a prefab puts under one of its parts ("OwnerType.field" -> their components in order), e.g. a toggle group's toggles.
		public static readonly Dictionary<string, string> PartChildren = new Dictionary<string, string>
		{
			{ "AcademyView_SynthesisWindow.m_pCategoryToggles", "UGUIToggle UGUIToggle UGUIToggle" },	// Event, Jackpot, Success
			{ "AcademyView_MainRecipeWindow.categoryToggles", "UGUIToggle UGUIToggle UGUIToggle UGUIToggle UGUIToggle" },	// all, blue, green, red, bookmark
			{ "AcademyView_MainRecipeWindow.sortToggles", "UGUIToggle UGUIToggle UGUIToggle UGUIToggle" },	// star, regist, taste, time
			{ "AcademyView_PowderRecipeWindow.filteringToggles", "UGUIToggle UGUIToggle UGUIToggle" },	// all, blue, green
			{ "AcademyView_PowderRecipeWindow.sortToggles", "UGUIToggle UGUIToggle UGUIToggle UGUIToggle" },
			{ "AcademyView_SubRecipeWindow.categoryToggles", "UGUIToggle UGUIToggle UGUIToggle UGUIToggle UGUIToggle" },
			{ "AcademyView_RecipeFilteringWindow.mainCategoryToggles", "UGUIToggle UGUIToggle UGUIToggle" },	// blue, green, red
			{ "AcademyView_RecipeFilteringWindow.foodCategoryToggles", "UGUIToggle UGUIToggle UGUIToggle UGUIToggle UGUIToggle UGUIToggle" },	// appetizer .. beverage
			{ "PiyoShopView_BuyWindow.categoryTogglges", "UGUIToggle UGUIToggle UGUIToggle UGUIToggle" },	// recipe, interior, item, package (its Category)
			{ "PiyoShopView_SellWindow.categoryTogglges", "UGUIToggle UGUIToggle UGUIToggle" },	// object, recipe, item (its Category)
			{ "StorageView_MaterialWindow.togglesCategory", "UGUIToggle UGUIToggle UGUIToggle UGUIToggle UGUIToggle UGUIToggle" },	// all, farm, ranch, fishing, forest, mine (SelectPlantationCategory)
			{ "PiyoShopView_FilteringWindow.categoryToggles", "UGUIToggle UGUIToggle UGUIToggle UGUIToggle UGUIToggle UGUIToggle UGUIToggle UGUIToggle UGUIToggle UGUIToggle UGUIToggle UGUIToggle" },	// chair .. signboard, others (CobjectModel.HasCategory's 0 .. 11)
		};

		// The nodes a prefab's grid holds ("Type.field" -> "tag index index ..."), as the grid editor saved them: the plantations'
		// crop, animal and point places.
		public static readonly Dictionary<string, string> GridNodes = new Dictionary<string, string>
		{
			{ "FarmPlantationView_Farm.normalFarmGrid", "Crop 0 1 2 3 4 5" },
			{ "FarmPlantationView_Farm.eventFarmGrid", "Crop 0 1 2 3 4 5" },
			{ "FarmPlantationView_Fishing.grid", "Point 0 1 2" },
			{ "FarmPlantationView_Forest.grid", "Point 0 1 2" },
			{ "FarmPlantationView_Mine.grid", "Point 0 1 2" },
			{ "FarmPlantationView_Ranch.animalGrid", "Animal 1 2 3" },
			{ "FarmPlantationView_Ranch.normalChefGrid", "Animal 1 2 3" },	// node 0: the chef's place
			{ "FarmPlantationView_Ranch.eventChefGrid", "Animal 1 2 3" },
		};

		// Parts a prefab keeps on one object ("Type.field" -> the field whose object also carries it): the plantation steps'
		// camera moves by the CameraMovement on the camera itself.
		public static readonly Dictionary<string, string> SameObject = new Dictionary<string, string>
		{
			{ "TownStep_Farm.m_cameraMovement", "m_pCamera" },
			{ "TownStep_Ranch.m_cameraMovement", "m_pCamera" },
			{ "TownStep_Fishing.m_cameraMovement", "m_pCamera" },
			{ "TownStep_Forest.m_cameraMovement", "m_pCamera" },
			{ "TownStep_Mine.m_cameraMovement", "m_pCamera" },
		};

		// The member id the device's sign-in service gives a new guest account.
		public const long GuestMemberId = 100001;

		public static GameServerStub Server { get; private set; }

		// Starts the world: data root, persistent path, frame step, the server stand-in and the scene builders.
		public static GameServerStub Start(string dataRoot = null)
		{
			Stop();
			PlayerLoop.Reset();
			// A fresh launch: no network warning is open and no cook menu button is held (the flags are static, so a run's
			// earlier world may have left them set).
			CKGlobalCanvas.m_bIsOpenMessage = false;
			CookDisposeMenu.bClickButton_Dispose = false;
			PlayerLoop.DataRoot = dataRoot ?? FindDataRoot();
			PlayerLoop.FrameStep = 1f / 30f;
			Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "Cook2Host-" + Guid.NewGuid().ToString("N"));

			Server = new GameServerStub();
			Server.Encrypt = XOREncrypt.Encrypt;
			Server.Decrypt = XOREncrypt.Decrypt;
			Server.ProtocolId = name => (int)(PROTODEF)Enum.Parse(typeof(PROTODEF), name);
			Server.Start();
			CKPath.SetURLToServer(Server.Url);
			SelleDorNative.Install(GuestMemberId);
			NoahVideoAdsNative.Install();
			foreach (KeyValuePair<string, string> prefab in Prefabs)
			{
				Resources.RegisterPrefab(prefab.Key, prefab.Value);
			}
			foreach (KeyValuePair<string, Type> asset in Assets)
			{
				Resources.RegisterAsset(asset.Key, asset.Value);
			}
			foreach (KeyValuePair<string, string> skeleton in SpineAnimations)
			{
				global::SkeletonDataAsset.RegisterAnimations(skeleton.Key, skeleton.Value);
			}
			foreach (KeyValuePair<string, int> array in ArrayLengths)
			{
				Resources.RegisterArrayLength(array.Key, array.Value);
			}

			foreach (KeyValuePair<string, string> part in PartPrefabs)
			{
				Resources.RegisterPartPrefab(part.Key, part.Value);
			}
			foreach (KeyValuePair<string, string> part in PartChildren)
			{
				Resources.RegisterPartChildren(part.Key, part.Value.Split(' '));
			}

			foreach (string part in new List<string>(GridNodes.Keys).Concat(SameObject.Keys))
			{
				string prefab = part.Split('.')[0];
				Resources.RegisterPrefabSetup(prefab, go => FillPrefab(go, prefab));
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
			FillTutorialPrefabs();
			FillWaiterListPrefab();
			FillPiyoShopPrefab();
			FillRecipeFilterPrefab();
			FillChefFilterPrefab();
			FillMenuPrefabs();
			Resources.Load<GameObject>("GetChefPanel").SetActive(false);	// saved inactive: OnEnable takes the next new chef when OpenGetChefPanel shows it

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

		// What the prefab holds beyond its references: its grids' nodes (GridNodes), added as the grid editor adds them, and
		// the parts that share one object (SameObject).
		static void FillPrefab(GameObject go, string prefab)
		{
			Component view = go.GetComponent(prefab);
			foreach (KeyValuePair<string, string> same in SameObject)
			{
				string[] owner = same.Key.Split('.');
				if (view == null || owner[0] != prefab)
					continue;
				System.Reflection.FieldInfo field = view.GetType().GetField(owner[1]);
				Component host = view.GetType().GetField(same.Value).GetValue(view) as Component;
				if (host != null)
					field.SetValue(view, host.GetComponent(field.FieldType) ?? host.gameObject.AddComponent(field.FieldType));
			}
			foreach (KeyValuePair<string, string> grid in GridNodes)
			{
				string[] owner = grid.Key.Split('.');
				string[] nodes = grid.Value.Split(' ');
				Cook2.Lib.GridController field = view == null || owner[0] != prefab ? null : view.GetType().GetField(owner[1]).GetValue(view) as Cook2.Lib.GridController;
				for (int i = 1; field != null && i < nodes.Length; i++)
				{
					field.AddNodeInfo(int.Parse(nodes[i]), nodes[0]);
				}
			}
		}

		// The persistent calls the editor would have saved on the scene's objects (a button's OnClick target).
		static void Wire(string scene)
		{
			if (scene == "Restaurant")
			{
				// The gain effect the interior layer copies over a table (UIManager.Image_UpEffect) is an Image with its ImageNumber.
				UIManager restaurantUI = Object.FindObjectOfType<UIManager>();
				if (restaurantUI != null && restaurantUI.Image_UpEffect != null && restaurantUI.Image_UpEffect.GetComponent<ImageNumber>() == null)
				{
					restaurantUI.Image_UpEffect.AddComponent<UnityEngine.UI.Image>();
					restaurantUI.Image_UpEffect.AddComponent<ImageNumber>();
				}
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
				// The tutorial's town chapters show town views: the scene holds the town UI manager too (its canvas is the tutorial's).
				PlayerLoop.Spawn("TownUIManager");
				// The interior's pooled objects (furniture, utensils and effects; characters; food and icons), placed in the scene.
				for (int i = 0; layers != null && i < 80; i++)
				{
					PlayerLoop.Spawn(i < 60 ? "SpineObject" : i < 68 ? "CharacterObject" : "ImageObject").transform.SetParent(layers.InteriorLayer.transform, false);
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

		// The tutorial layout panel's item cells are buttons, as its prefab has them (the chapters tap them).
		static void FillTutorialPrefabs()
		{
			foreach (Tutorial_LayoutContent content in Resources.Load<GameObject>("Tutorial_LayoutPanel").GetComponent<Cook2.Tutorial.Tutorial_LayoutPanel>().Contents)
			{
				content.gameObject.AddComponent<UnityEngine.UI.Button>();
			}
			// The tutorial gacha panel's window holds its content under a child named "Panel" (the HUD moves in there).
			new GameObject("Panel", typeof(RectTransform)).transform.SetParent(Resources.Load<GameObject>("Tutorial_GachaPanel").transform, false);
			// The tutorial farm's grid has its crop fields marked, as its prefab has them (four fields on the first row).
			Cook2.Lib.GridController farm = Resources.Load<GameObject>("HarvestChapter").GetComponent<Cook2.Tutorial.HarvestChapter>().PlantationObject.farmGrid;
			Cook2.Lib.GridController.NodeSetting crop = new Cook2.Lib.GridController.NodeSetting { tag = "Crop", isEnabled = true };
			farm.nodeSettings = new List<Cook2.Lib.GridController.NodeSetting> { crop };
			farm.nodeInfos = new List<Cook2.Lib.GridController.NodeInfo>();
			for (int i = 0; i < 4; i++)
			{
				farm.nodeInfos.Add(new Cook2.Lib.GridController.NodeInfo { index = i, setting = crop });
			}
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

		// The waiter list prefab's shop button carries the project's BaseUIButton beside its Button (Initialize sets its delay).
		static void FillWaiterListPrefab()
		{
			ProfileWaiterListPanel list = Resources.Load<GameObject>("ProfileWaiterListPanel").GetComponent<ProfileWaiterListPanel>();
			if (list != null && list.m_Button_WaiterShop != null && list.m_Button_WaiterShop.GetComponent<BaseUIButton>() == null)
			{
				list.m_Button_WaiterShop.gameObject.AddComponent<BaseUIButton>();
			}
		}

		// The Piyo shop buy window's counters show the medals and the stamps (their UserView_MoneyHUD.moneyType).
		static void FillPiyoShopPrefab()
		{
			Cook2.Town.PiyoShopView_BuyWindow shop = Resources.Load<GameObject>("PiyoShopView_BuyWindow").GetComponent<Cook2.Town.PiyoShopView_BuyWindow>();
			shop.pecoriMedalHud.moneyType = Cook2.CGoodsType.PekoriMedal;
			shop.piyoStampHud.moneyType = Cook2.CGoodsType.PiyoStamp;
		}

		// The recipe filter window's toggle groups let any number of their toggles be on (each toggle a filter of its own).
		static void FillRecipeFilterPrefab()
		{
			Cook2.Town.AcademyView_RecipeFilteringWindow filter = Resources.Load<GameObject>("AcademyView_RecipeFilteringWindow").GetComponent<Cook2.Town.AcademyView_RecipeFilteringWindow>();
			foreach (UGUIToggleGroup group in new[] { filter.mainCategoryToggles, filter.foodCategoryToggles, filter.themeToggles })
			{
				group.allowSwitchOff = true;
			}
		}

		// The collection's chef filter is saved with its six specialty toggles on (ChefSortCategoryPanel starts with
		// ToggleSwitchAllType true and its select-all label reading "deselect all").
		static void FillChefFilterPrefab()
		{
			foreach (ToggleButton specialty in Resources.Load<GameObject>("Panel_SortChefCategory").GetComponent<ChefSortCategoryPanel>().ChefCategoryGroup)
			{
				specialty.SetToggleOn(true);
			}
		}

		// What the menu prefabs hold beyond their references: the etc menu's items (EtcPanelItemButtons) and their categories,
		// the layout panel's tab buttons (their panel and tab; their Button's OnClick calls SetLayoutTabCategory), and the
		// layout save panel's slots in their saved start state (no layout shown: Indicator_Shot off, the empty slot's buy
		// button on, as ScreenShotPanel.Initialize and ScreenShotPanelItemButton.Start read them).
		static void FillMenuPrefabs()
		{
			Resources.RegisterField("EtcContent.Contents", "EtcPanelItemButton");
			EtcPanelEvent.Category[] items = { EtcPanelEvent.Category.ETC_MENU_OPTION, EtcPanelEvent.Category.ETC_MENU_GUIDE, EtcPanelEvent.Category.ETC_MENU_MOVEDATA, EtcPanelEvent.Category.ETC_MENU_SERIAL, EtcPanelEvent.Category.ETC_RUBY_HISTORY };
			foreach (EtcContent content in Resources.Load<GameObject>("EtcPanel").GetComponent<EtcPanel>().ScrollRect.Contents)
			{
				for (int i = 0; i < content.Contents.Length; i++)
				{
					((EtcPanelItemButton)content.Contents[i]).Category = items[i];
				}
			}
			LayoutPanel layout = Resources.Load<GameObject>("LayoutPanel").GetComponent<LayoutPanel>();
			for (int i = 0; i < layout.m_LayoutTabButton.Length; i++)
			{
				layout.m_LayoutTabButton[i].m_LayoutPanel = layout;
				layout.m_LayoutTabButton[i].m_LayoutTabCategory = (LayoutTabCategory)i;
				UnityEditor.Events.UnityEventTools.AddPersistentListener(layout.m_LayoutTabButton[i].gameObject.AddComponent<UnityEngine.UI.Button>().onClick, layout.m_LayoutTabButton[i].SetLayoutTabCategory);
			}
			// The friend panel's code button: its Button's OnClick calls ProcessRequestFriendByEnterCode (the code window); the
			// window's Text_Input is its code field's text (what the player types, read as the code).
			FriendPanel friend = Resources.Load<GameObject>("FriendPanel").GetComponent<FriendPanel>();
			UnityEditor.Events.UnityEventTools.AddPersistentListener(friend.Button_FriendCodeEnter.m_button.onClick, friend.ProcessRequestFriendByEnterCode);
			FriendWarningPanel code = Resources.Load<GameObject>("Panel_FriendWarning").GetComponent<FriendWarningPanel>();
			code.Input_FriendCode.textComponent = code.Text_Input;
			foreach (ScreenShotPanelItemButton slot in Resources.Load<GameObject>("ScreenShotPanel").GetComponent<ScreenShotPanel>().Button_ScreenShot)
			{
				slot.Indicator_Shot.SetActive(false);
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
