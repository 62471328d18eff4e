using System;
using System.IO;
using System.Linq;
using Cook2Network;
using GameProtocol;
using NoahVideoAdsUnity;
using SelleDor.Native;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityHost;
using Xunit;

namespace Cook2.Tests
{
	// The SDKs, reached from the program's start: the SelleDor SDK step of the login chain, the reward video,
	// analytics and local pushes, screenshots and sharing, web views and more-games banners, the etc
	// menu's options, move data and terms of service, and the editor's bundle maker. The device's services are the
	// host's stand-ins (SelleDorNative, NoahVideoAdsNative, the GA/AppsFlyer plug-ins).
	public class SdkTests
	{
		static bool Requested(string protocol)
		{
			lock (Host.Server.Requests)
			{
				return Host.Server.Requests.Any(r => r.Protocol == protocol);
			}
		}

		// A player with no SDK account yet: the SDK sign-in fails, a guest account is made on the device, its id and
		// token are saved on the game server, then the chain hands on to the player's data.
		[Fact]
		public void LoginChainMakesAGuestAccountSavesItAndHandsOn()
		{
			Host.Start();
			try
			{
				Host.Server.Queue("Login", Host.ReturningPlayerLogin());
				SceneManager.LoadScene("Intro");
				PlayerLoop.RunUntil(() => Requested("LoadPlayerData"), 900);

				Req_SaveBribevelInfo saved = Host.Server.LastRequest<Req_SaveBribevelInfo>();
				Assert.NotNull(saved);
				Assert.Equal(Host.GuestMemberId.ToString(), saved.BribevelId);
				Assert.False(string.IsNullOrEmpty(saved.BribevelToken));
				Assert.Equal(SelleDorNative.AccessToken, saved.BribevelToken);
				Assert.Equal(saved.BribevelToken, SelleDorManager.Instance.SelleDorToken);
				Assert.True(SelleDorManager.Instance.bGuestLogin);
				Assert.True(Requested("LoadPlayerData"), "the chain hands on to the player's data");
			}
			finally
			{
				Host.Stop();
			}
		}

		// Every option on (OptionManager's bits 0 .. 16 and 18).
		const int AllOptions = ((1 << 17) - 1) | (1 << 18);

		// The player's data as the server sends it: the body power's and cook points' maxima come from the player's
		// cash-object options (CKUserData.MaxBodyPowerPoint / MaxCookPoint sum the BoostVitalPoint / BoostCookPoint options).
		static RES_LOADPLAYER_DATA Player(int gameOption = AllOptions, int vital = 40, int maxVital = 100, int cookPoint = 50)
		{
			RES_LOADPLAYER_DATA data = new RES_LOADPLAYER_DATA { Name = "Cook", Level = 1, Vital = vital, CookPoint = cookPoint, GameOption = gameOption,
				TutorialChapter = (int)TutorialChapter.Complete };
			data.m_pCobjectOption.Add(new NCobjectOption { OptionType = (uint)BoostType.BoostVitalPoint, Value = maxVital });
			data.m_pCobjectOption.Add(new NCobjectOption { OptionType = (uint)BoostType.BoostCookPoint, Value = 50 });
			return data;
		}

		static void BootWith(RES_LOADPLAYER_DATA player)
		{
			Host.Start();
			Host.Server.Queue("LoadPlayerData", player);
			// the restaurant's start reads the body power again (GameSceneManager's GetChargeTime)
			Host.Server.Queue("GetChargeTime", new Res_GetChargeTime { Vital = player.Vital, CookPoint = player.CookPoint });
			Boot.ToRestaurant(fresh: false);
		}

		// The player opens the main menu, taps its etc button and then the etc menu's item of that category.
		static void EtcMenu(EtcPanelEvent.Category item)
		{
			MainMenu menu = Single.UIRestaurant.Indicator_MainUI.Menu_Main;
			menu.Button_Menu.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, menu.Button_Menu.gameObject));
			PlayerLoop.RunFrames(30);
			menu.Button_ETC.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, menu.Button_ETC.gameObject));
			PlayerLoop.RunFrames(30);
			Assert.True(IsOpen<EtcPanel>(), "the etc menu is open");
			EtcPanelItemButton button = UnityEngine.Object.FindObjectOfType<EtcPanel>().GetComponentsInChildren<EtcPanelItemButton>().Single(b => b.Category == item);
			UnityEngine.EventSystems.PointerEventData touch = new UnityEngine.EventSystems.PointerEventData(null);
			button.OnPointerDown(touch);
			button.OnPointerUp(touch);
			PlayerLoop.RunFrames(30);
		}

		static bool IsOpen<T>() where T : Component
		{
			T panel = UnityEngine.Object.FindObjectOfType<T>();
			return panel != null && panel.gameObject.activeInHierarchy;
		}

		// The quest description's video button asks, and on yes the reward video is shown through NoahVideoAdsAndroid
		// once the ad network has one ready; while none is ready nothing is shown.
		[Fact]
		public void RewardVideoShowsOnlyWhenReady()
		{
			Boot.ToRestaurant();
			try
			{
				foreach (bool ready in new[] { false, true })
				{
					NoahVideoAdsNative.Ready = ready;
					Single.UIPanel.OpenPopup<QuestPanelDescription>();
					PlayerLoop.RunFrames(30);
					QuestPanelDescription panel = Single.UIPanel.Get<QuestPanelDescription>();
					panel.Button_Video.onClick.Invoke(panel.Button_Video);
					PlayerLoop.RunFrames(30);
					Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>().yesButton.onClick.Invoke();
					PlayerLoop.RunFrames(30);
					Assert.True(NoahVideoAdsNative.Connected);
					Assert.Equal(ready ? 1 : 0, NoahVideoAdsNative.ShownRewardVideos.Count);
					// the video quest's progress (quest type 178) is saved on the server either way
					Assert.Contains(Host.Server.LastRequest<Req_GetQuestList>().QuestData, q => q.QuestType == 178);
				}
				Assert.Equal(NoahVideoAdsManager.ZONE_REWARD, NoahVideoAdsNative.ShownRewardVideos[0]);
			}
			finally
			{
				Host.Stop();
			}
		}

		// A menu the player opens reaches analytics, and the body power's recovery push is scheduled for when it is full.
		[Fact]
		public void MenuReachesAnalyticsAndBodyPowerPushIsScheduled()
		{
			BootWith(Player(vital: 40, maxVital: 100));
			try
			{
				Assert.Equal(100, Single.User.MaxBodyPowerPoint);
				Assert.True(SelleDorNative.Alarms.ContainsKey(3), "the body power push is scheduled");
				Assert.Equal((100 - 40) * 180 * 1000L, SelleDorNative.Alarms[3].Key);

				HUDView hud = Single.UIGlobal.m_pGlobalCanvas.m_pHUD;
				hud.m_GoodsView.m_PlusButton.onClick.Invoke();
				PlayerLoop.RunFrames(30);
				Assert.Contains("screen:HUD : Coin Shop", GAManager.Instance.m_GoogleAnalytics.SentHits);
			}
			finally
			{
				Host.Stop();
			}
		}

		// A cook point drink: the HUD's cook point window (analytics hears it) uses the drink after the player agrees; the
		// server's answer fills the cook points, AppsFlyer hears the drink and the cook point push is cancelled.
		[Fact]
		public void DrinkRecoveryReachesAnalyticsAndCancelsTheCookPointPush()
		{
			BootWith(Player(cookPoint: 10));
			try
			{
				Assert.True(SelleDorNative.Alarms.ContainsKey(10), "the cook point push is scheduled");
				Single.User.CPDrink = 1;
				IndicatorView_Ability cookPoints = Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_CookPointView;
				cookPoints.m_AreaButton.onClick.Invoke();
				PlayerLoop.RunFrames(30);
				Assert.Contains("screen:HUD : Cook Point Window", GAManager.Instance.m_GoogleAnalytics.SentHits);

				Host.Server.Queue("ChargeCookPointByDrink", new Res_ChargeCookPointByDrink { RemainedItemCount = 0 });
				int drinks = AppsFlyer.SentEvents.Count(e => e.Key == "af_total_drink");
				cookPoints.m_RecoveryWindow.m_RecoveryButton.onClick.Invoke();
				PlayerLoop.RunFrames(30);
				Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>().yesButton.onClick.Invoke();
				PlayerLoop.RunFrames(60);
				Assert.NotNull(Host.Server.LastRequest<Req_ChargeCookPointByDrink>());
				Assert.Equal(50, Single.User.CookPoint);
				Assert.Equal(0, Single.User.CPDrink);
				Assert.Equal(drinks + 1, AppsFlyer.SentEvents.Count(e => e.Key == "af_total_drink"));
				Assert.False(SelleDorNative.Alarms.ContainsKey(10), "the cook point push is cancelled");
			}
			finally
			{
				Host.Stop();
			}
		}

		// The body power push follows the body power and the option: none once the body power is full, none while the
		// recovery push option is off.
		[Fact]
		public void BodyPowerPushOnlyWhileRecoveringAndOptionOn()
		{
			foreach (RES_LOADPLAYER_DATA player in new[] { Player(vital: 100), Player(gameOption: AllOptions & ~(1 << 4), vital: 40) })
			{
				BootWith(player);
				try
				{
					Assert.Equal(100, Single.User.MaxBodyPowerPoint);
					Assert.False(SelleDorNative.Alarms.ContainsKey(3));
				}
				finally
				{
					Host.Stop();
				}
			}
		}

		// A cook push outlives the game: the food's end time, saved when the game quits, is read back to the tick when the
		// game starts again on the phone and the player signs in.
		[Fact]
		public void CookPushKeepsItsEndTimeOverARestart()
		{
			Host.Start();
			try
			{
				RestaurantTests.BootWithKitchen(gameOption: AllOptions);
				long end = ServerTime.Now.Ticks + TimeSpan.TicksPerHour;
				RestaurantTests.CookOnTheStove(end);
				Application.Quit();

				PlayerLoop.Reset();
				Host.Server.Queue("Login", Host.ReturningPlayerLogin());
				Host.Server.Queue("LoadPlayerData", Player());
				SceneManager.LoadScene("Intro");
				PlayerLoop.RunUntil(Host.IsStartButtonShown, 3000);
				Assert.Equal(end, PushListManager.m_ListPushCook.Single().m_EndTime);
			}
			finally
			{
				Host.Stop();
			}
		}

		// The options turn the music off: the server is told the new option bits and the game keeps the music off.
		// Turning the recovery push off cancels the scheduled body power push.
		[Fact]
		public void OptionsAreSavedAndApplied()
		{
			BootWith(Player(vital: 40));
			try
			{
				Assert.True(SelleDorNative.Alarms.ContainsKey(3));
				EtcMenu(EtcPanelEvent.Category.ETC_MENU_OPTION);
				OptionPanel options = Single.UIPanel.Get<OptionPanel>();
				Assert.True(IsOpen<OptionPanel>());
				Assert.True(options.Toggle_BGM.isOn);
				options.Toggle_BGM.isOn = false;
				options.Toggle_Recovery.isOn = false;
				options.Dismiss();
				PlayerLoop.RunFrames(60);

				Req_UpdateGameOption sent = Host.Server.LastRequest<Req_UpdateGameOption>();
				Assert.NotNull(sent);
				Assert.Equal(AllOptions & ~(1 << 0) & ~(1 << 4), sent.GameOption);
				Assert.Equal(1, PlayerPrefs.GetInt("EnableBGM"));
				Assert.False(SelleDorNative.Alarms.ContainsKey(3), "the recovery push is cancelled");
			}
			finally
			{
				Host.Stop();
			}
		}

		// The options' music switch: the island's music playing in the restaurant is silenced when it goes off and sounds
		// again when it goes back on (the music plays on all the while).
		[Fact]
		public void MusicFollowsTheOptionsSwitch()
		{
			RES_LOADPLAYER_DATA player = Player();
			player.CobjectList.Add(new NCOBJECT { CobjectUniqueId = 2, CobjectId = 12001, Location = 1 });
			BootWith(player);
			try
			{
				AudioSource music = Single.Audio.GetComponents<AudioSource>().Single(a => a.isPlaying);
				Assert.Equal("bgm_floor_01", music.clip.name);
				Assert.Equal(1f, music.volume);
				foreach (bool on in new[] { false, true })
				{
					EtcMenu(EtcPanelEvent.Category.ETC_MENU_OPTION);
					OptionPanel options = Single.UIPanel.Get<OptionPanel>();
					options.Toggle_BGM.isOn = on;
					options.Button_Close.DispatchEvent(new BaseEvent(BaseEvent.BUTTON_UP, options.Button_Close.gameObject));
					PlayerLoop.RunFrames(60);
					Assert.False(IsOpen<OptionPanel>());
					Assert.True(music.isPlaying);
					Assert.Equal(on ? 1f : 0f, music.volume);
				}
			}
			finally
			{
				Host.Stop();
			}
		}

		// Moving the data of another phone here: the friend code and password go to the server (TransferPhone); on
		// success the pushes of this phone are cancelled and the game starts again from its start, signed in as the moved account.
		[Fact]
		public void MoveDataSendsTransferPhoneAndRestarts()
		{
			BootWith(Player(vital: 40));
			try
			{
				Assert.True(SelleDorNative.Alarms.ContainsKey(3));
				EtcMenu(EtcPanelEvent.Category.ETC_MENU_MOVEDATA);
				MoveDataPanel panel = Single.UIPanel.Get<MoveDataPanel>();
				Assert.True(IsOpen<MoveDataPanel>());
				panel.m_PrevFriendCode.text = "ABC1234";
				panel.m_PrevPassword.text = "secret99";
				panel.OnClickOKButton();
				panel.OnClickConfirmMoveData();
				PlayerLoop.RunFrames(60);

				Req_TransferPhone sent = Host.Server.LastRequest<Req_TransferPhone>();
				Assert.Equal("ABC1234", sent.SecurityCode);
				Assert.Equal("secret99", sent.Password);
				Assert.True(panel.m_MoveDataResultPopup.activeSelf);
				Assert.False(SelleDorNative.Alarms.ContainsKey(3), "this phone's pushes are cancelled");
				Host.Server.Queue("Login", Host.ReturningPlayerLogin(9, "Moved"));
				Host.Server.Queue("LoadPlayerData", new RES_LOADPLAYER_DATA { Name = "Moved", Level = 20, Coin = 900 });
				panel.CloseMoveDataResultPopup();
				PlayerLoop.RunUntil(() => SceneManager.GetActiveScene().name == "Intro", 300);
				Assert.Equal("Intro", SceneManager.GetActiveScene().name);
				PlayerLoop.RunUntil(Host.IsStartButtonShown, 900);
				Host.PressStartButton();
				PlayerLoop.RunUntil(() => SceneManager.GetActiveScene().name == "Restaurant" && Host.Server.LastRequest<Req_GetLimitList>().AuthToken == "token-9", 600);
				Assert.Equal(9, Single.User.ID);
				Assert.Equal(900, Single.User.Coin);
				Assert.Equal("token-9", Host.Server.LastRequest<Req_GetLimitList>().AuthToken);
			}
			finally
			{
				Host.Stop();
			}
		}

		// Move data checks its inputs first: no friend code, or a password shorter than 7, warns and sends nothing.
		[Fact]
		public void MoveDataWithoutCodeOrWithAShortPasswordWarnsAndSendsNothing()
		{
			Boot.ToRestaurant();
			try
			{
				EtcMenu(EtcPanelEvent.Category.ETC_MENU_MOVEDATA);
				MoveDataPanel panel = Single.UIPanel.Get<MoveDataPanel>();
				foreach (string[] input in new[] { new[] { "", "secret99" }, new[] { "ABC1234", "short" } })
				{
					panel.m_PrevFriendCode.text = input[0];
					panel.m_PrevPassword.text = input[1];
					panel.OnClickOKButton();
					panel.OnClickConfirmMoveData();
					PlayerLoop.RunFrames(30);
					Assert.Equal(Boot.Text(input[0] == "" ? 15050007u : 15050006u), panel.m_ResultMessage.text);
					panel.CloseMoveDataResultPopup();
				}
				Assert.Null(Host.Server.LastRequest<Req_TransferPhone>());
				Assert.True(IsOpen<MoveDataPanel>());
			}
			finally
			{
				Host.Stop();
			}
		}

		// Terms of service: a player who has not agreed sees the terms at sign-in (analytics hears the agreement screen);
		// agreeing sends the agreement, and the sign-in goes on (SDK, player data) to the start button and the restaurant.
		[Fact]
		public void TermsOfServiceAreShownAndTheAgreementSent()
		{
			Host.Start();
			try
			{
				RES_LOGIN login = Host.ReturningPlayerLogin();
				login.IsAgree = false;
				Host.Server.Queue("Login", login);
				SceneManager.LoadScene("Intro");
				PlayerLoop.RunUntil(() => IsOpen<TermsOfServicePanel>(), 900);
				TermsOfServicePanel terms = Single.UIPanel.Get<TermsOfServicePanel>();
				Assert.True(terms.bOpened);
				Assert.Contains("screen:09_Agreement", GAManager.Instance.m_GoogleAnalytics.SentHits);

				terms.OnClickAgree();
				PlayerLoop.RunFrames(60);
				Assert.True(Host.Server.LastRequest<Req_TermsOfServiceConfirm>().IsAgree);
				Assert.False(terms.bOpened);
				PlayerLoop.RunUntil(Host.IsStartButtonShown, 900);
				Assert.True(Requested("LoadPlayerData"), "the player's data is loaded after the agreement");
				Host.PressStartButton();
				PlayerLoop.RunUntil(() => SceneManager.GetActiveScene().name == "Restaurant", 600);
				Assert.Equal("Restaurant", SceneManager.GetActiveScene().name);
			}
			finally
			{
				Host.Stop();
			}
		}

		// From the friend panel's share button the camera panel opens over the restaurant; taking the picture captures the
		// screen, flashes, closes the camera and opens the post panel to share it.
		[Fact]
		public void CameraTakesThePictureAndOpensThePostPanel()
		{
			Boot.ToRestaurant();
			try
			{
				Single.UIRestaurant.Indicator_MainUI.Menu_Main.DispatchEvent(new BaseEvent("main friend"));
				PlayerLoop.RunFrames(60);
				FriendPanel friends = Single.UIPanel.Get<FriendPanel>();
				friends.Button_SocialTwitter.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, friends.Button_SocialTwitter.gameObject));
				PlayerLoop.RunFrames(60);
				Assert.True(IsOpen<CameraPanel>());
				Assert.Equal(LayerModeType.TakeAPicture, LayerManager.Instance.GetLayerMode());

				CameraPanel camera = Single.UIPanel.Get<CameraPanel>();
				camera.Button_Take.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, camera.Button_Take.gameObject));
				PlayerLoop.RunFrames(120);
				Assert.True(ScreenCaptureTool.Instance.IsSuccess);
				Assert.Equal(Screen.width, ScreenCaptureTool.Instance.CapturedTexture2D.width);
				Assert.False(IsOpen<CameraPanel>());
				Assert.NotEqual(LayerModeType.TakeAPicture, LayerManager.Instance.GetLayerMode());
				Assert.True(IsOpen<TwitterPostPanel>());
			}
			finally
			{
				Host.Stop();
			}
		}

		// Post: the picture taken from the friend panel's share button is posted with the player's words: the Twitter
		// sign-in's request token goes to the server (GetTwitterInfo), the picture and words reach Twitter, and the post-count
		// quest is sent.
		[Fact]
		public void PostSendsThePictureToTwitterAndTheQuest()
		{
			Boot.ToRestaurant();
			try
			{
				Host.Server.Queue("GetTwitterInfo", new Res_GetTwitterInfo { OauthVerifier = "verifier-7" });
				Single.UIRestaurant.Indicator_MainUI.Menu_Main.DispatchEvent(new BaseEvent("main friend"));
				PlayerLoop.RunFrames(60);
				FriendPanel friends = Single.UIPanel.Get<FriendPanel>();
				friends.Button_SocialTwitter.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, friends.Button_SocialTwitter.gameObject));
				PlayerLoop.RunFrames(60);
				CameraPanel camera = Single.UIPanel.Get<CameraPanel>();
				camera.Button_Take.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, camera.Button_Take.gameObject));
				PlayerLoop.RunFrames(120);
				Texture2D picture = ScreenCaptureTool.Instance.CapturedTexture2D;
				TwitterPostPanel post = Single.UIPanel.Get<TwitterPostPanel>();
				Assert.True(IsOpen<TwitterPostPanel>());

				post.Input_Text.text = "My restaurant";
				int posts = TwitterAPI.Posts.Count;
				post.Button_Post.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, post.Button_Post.gameObject));
				PlayerLoop.RunFrames(60);
				Assert.Equal(posts + 1, TwitterAPI.Posts.Count);
				TwitterAPI.Post sent = TwitterAPI.Posts.Last();
				Assert.Same(picture, sent.Picture);
				Assert.Equal("My restaurant", sent.Text);
				Assert.Equal(Host.Server.LastRequest<Req_GetTwitterInfo>().OauthToken, sent.RequestToken);
				Assert.Equal("verifier-7", sent.OauthVerifier);
				Assert.Equal((int)QuestType.SNSTwitterWriteCount, Host.Server.LastRequest<Req_SNSQuest>().QuestType);
				Assert.False(IsOpen<TwitterPostPanel>());
			}
			finally
			{
				Host.Stop();
			}
		}

		// Sharing is for the player's own restaurant: while visiting a friend the share button only says so, no camera opens.
		[Fact]
		public void ShareWhileVisitingAFriendWarnsAndOpensNoCamera()
		{
			Boot.ToRestaurant();
			try
			{
				Single.UIRestaurant.Indicator_MainUI.Menu_Main.DispatchEvent(new BaseEvent("main friend"));
				PlayerLoop.RunFrames(60);
				Single.User.SetVisitingFriend();
				FriendPanel friends = Single.UIPanel.Get<FriendPanel>();
				friends.Button_SocialTwitter.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, friends.Button_SocialTwitter.gameObject));
				PlayerLoop.RunFrames(60);
				Assert.True(IsOpen<WarningPanel>());
				Assert.Equal("Share at home only", Single.UIPanel.Get<WarningPanel>().GetMessage());
				Assert.False(IsOpen<CameraPanel>());
				Assert.NotEqual(LayerModeType.TakeAPicture, LayerManager.Instance.GetLayerMode());
			}
			finally
			{
				Host.Stop();
			}
		}

		// A new chef arrives (AcquireChef at the restaurant's start): the new-chef panel shows it and the capture panel
		// opens over it; taking the picture opens the post panel to share it.
		[Fact]
		public void NewChefCaptureOpensThePostPanel()
		{
			Host.Start();
			Res_AcquireChef chef = new Res_AcquireChef();
			chef.ChefList.Add(new NAcquireChef { CharacterUniqueId = 31, CharacterId = 20001, AbilityId = 1 });
			Host.Server.Queue("AcquireChef", chef);
			Boot.ToRestaurant(fresh: false);
			try
			{
				PlayerLoop.RunFrames(30);
				Assert.True(IsOpen<GetChefPanel>(), "the new chef is shown");
				Assert.True(Single.User.HasCharacterInfoByUniqueID(31));
				Assert.True(IsOpen<PleasureCapturePanel>(), "the capture panel opens");
				PleasureCapturePanel capture = Single.UIPanel.Get<PleasureCapturePanel>();
				capture.Button_Take.DispatchEvent(new BaseEvent(BaseEvent.SELECTED, capture.Button_Take.gameObject));
				PlayerLoop.RunFrames(120);
				Assert.True(ScreenCaptureTool.Instance.IsSuccess);
				Assert.True(IsOpen<TwitterPostPanel>(), "the post panel opens");
				Assert.Equal(TwitterPostPanel.PLEASURE_SCREEN_TYPE.Chef, capture.PleasureType);
			}
			finally
			{
				Host.Stop();
			}
		}

		// A chef without an ability joins the player's chefs quietly: no new-chef panel, nothing to capture.
		[Fact]
		public void ANewChefWithoutAbilityJoinsWithoutThePanel()
		{
			Host.Start();
			Res_AcquireChef chef = new Res_AcquireChef();
			chef.ChefList.Add(new NAcquireChef { CharacterUniqueId = 31, CharacterId = 20001, AbilityId = 0 });
			Host.Server.Queue("AcquireChef", chef);
			Boot.ToRestaurant(fresh: false);
			try
			{
				PlayerLoop.RunFrames(30);
				Assert.True(Single.User.HasCharacterInfoByUniqueID(31));
				Assert.False(IsOpen<GetChefPanel>());
				Assert.False(IsOpen<PleasureCapturePanel>());
			}
			finally
			{
				Host.Stop();
			}
		}

		// The layout menu's save/load panel: saving the restaurant's layout into an empty slot, once the player confirms,
		// asks the server to save the map and shows the slot's save time; the third slot (the player has two) is bought
		// with 10 rubies from its buy button and then shows as a slot of the player's.
		[Fact]
		public void LayoutSaveStoresTheRestaurantInASlot()
		{
			// the restaurant's sky and island, placed (the object table's Sky 1 and Island 1)
			RES_LOADPLAYER_DATA player = Player();
			player.Ruby = 50;
			player.MapInfoList.Add(new NMapInfo { Location = 1, MapSlotCount = 2, MapSize = 5 });
			player.CobjectList.Add(new NCOBJECT { CobjectUniqueId = 1, CobjectId = 11001, Location = 1 });
			player.CobjectList.Add(new NCOBJECT { CobjectUniqueId = 2, CobjectId = 12001, Location = 1 });
			BootWith(player);
			try
			{
				Single.UIRestaurant.Indicator_LayoutUI.DispatchEvent(new BaseEvent("layout saveload"));
				PlayerLoop.RunFrames(60);
				Assert.True(IsOpen<ScreenShotPanel>());
				ScreenShotPanelItemButton slot = Single.UIPanel.Get<ScreenShotPanel>().Button_ScreenShot[0];
				slot.Button_Save.DispatchEvent(new BaseEvent("selected", slot.Button_Save.gameObject));
				PlayerLoop.RunFrames(30);
				WarningPanel ask = Single.UIPanel.Get<WarningPanel>();
				Assert.True(IsOpen<WarningPanel>());
				Host.Server.Queue("SaveMap", new Res_SaveMap { Slot = 0, SaveDate = "2026-01-02 03:04:05" });
				ask.Button_Confirm.DispatchEvent(new BaseEvent("selected", ask.Button_Confirm.gameObject));
				PlayerLoop.RunFrames(120);
				Assert.Equal(0, Host.Server.LastRequest<Req_SaveMap>().Slot);
				Assert.EndsWith("2026-01-02 03:04", slot.Text_Time.text);
				NMapScreenShot saved = Single.User.GetMapScreenShotListBySlot(0);
				Assert.Equal("2026-01-02 03:04:05", saved.SaveDate);
				Assert.Equal(11001u, saved.SkyObjectId);
				Assert.Equal(12001u, saved.IslandObjectId);

				ScreenShotPanelItemButton third = Single.UIPanel.Get<ScreenShotPanel>().Button_ScreenShot[2];
				Assert.True(third.Indicator_Empty.activeSelf);
				third.Button_NewSlot.DispatchEvent(new BaseEvent("selected", third.Button_NewSlot.gameObject));
				PlayerLoop.RunFrames(30);
				Assert.True(IsOpen<WarningPanel>());
				Host.Server.Queue("BuyMapSlot", new Res_BuyMapSlot { Slot = 2, PlayerMapSlotCount = 3, TotalGoods = new NTotalGoods { GoodsType = (int)CGoodsType.Ruby, Resource = 40 } });
				ask.Button_Confirm.DispatchEvent(new BaseEvent("selected", ask.Button_Confirm.gameObject));
				PlayerLoop.RunFrames(120);
				Req_BuyMapSlot bought = Host.Server.LastRequest<Req_BuyMapSlot>();
				Assert.Equal(2, bought.Slot);
				Assert.Equal(10, bought.Price);
				Assert.Equal(40, Single.User.Ruby);
				Assert.True(third.Indicator_Shot.activeSelf);
				Assert.False(third.Indicator_Empty.activeSelf);
			}
			finally
			{
				Host.Stop();
			}
		}

		// The player boots with a saved layout in slot 0 (and a map of that size), opens the save/load panel from the layout
		// menu and confirms loading slot 0 with the server's answers queued (queue); the panel, once the answers are in.
		static ScreenShotPanel LoadSavedLayout(RES_LOADPLAYER_DATA player, int mapSize, Action queue)
		{
			player.MapInfoList.Add(new NMapInfo { Location = 1, MapSlotCount = 2, MapSize = mapSize });
			player.MapScreenShotList.Add(new NMapScreenShot { Slot = 0, SaveDate = "2026-01-02 03:04:05", Location = 1 });
			BootWith(player);
			Single.UIRestaurant.Indicator_LayoutUI.DispatchEvent(new BaseEvent("layout saveload"));
			PlayerLoop.RunFrames(60);
			ScreenShotPanel panel = Single.UIPanel.Get<ScreenShotPanel>();
			ScreenShotPanelItemButton slot = panel.Button_ScreenShot[0];
			slot.Button_Load.DispatchEvent(new BaseEvent("selected", slot.Button_Load.gameObject));
			PlayerLoop.RunFrames(30);
			WarningPanel ask = Single.UIPanel.Get<WarningPanel>();
			queue();
			ask.Button_Confirm.DispatchEvent(new BaseEvent("selected", ask.Button_Confirm.gameObject));
			PlayerLoop.RunFrames(120);
			return panel;
		}

		// A saved layout the server refuses to load, or whose later steps it refuses (the object options; the check of a food
		// on a loaded distribution table): the save/load panel, disabled while the load was asked, takes taps again.
		[Fact]
		public void RefusedLayoutLoadGivesThePanelBack()
		{
			try
			{
				ScreenShotPanel panel = LoadSavedLayout(Player(), 5, () => Host.Server.Queue("LoadMap", new Res_LoadMap { Result = 1 }));
				Assert.Equal(0, Host.Server.LastRequest<Req_LoadMap>().Slot);
				Assert.False(Single.UIGlobal.IsOpenedLoadingPanel());
				Assert.True(panel.IsEnable(), "the save/load panel takes taps again");

				panel = LoadSavedLayout(Player(), 5, () => Host.Server.Queue("GetAllCobjectOptionEffectList", new Res_GetAllCobjectOptionEffectList { Result = 1 }));
				Assert.True(Requested("GetAllCobjectOptionEffectList"));
				Assert.False(Single.UIGlobal.IsOpenedLoadingPanel());
				Assert.True(panel.IsEnable(), "after refused object options the save/load panel takes taps again");

				RES_LOADPLAYER_DATA player = Player();
				player.CobjectList.Add(new NCOBJECT { CobjectUniqueId = 503, CobjectId = 40001, Location = 1, Category = (int)ObjectCategory.Distribution });
				panel = LoadSavedLayout(player, 6, () =>
				{
					Host.Server.Queue("LoadMap", new Res_LoadMap { CobjectList = { new NCOBJECT { CobjectUniqueId = 503, CobjectId = 40001, PosX = 1, PosY = 0 } },
						FoodList = { new NUserFoodInfo { FoodUniqueID = 7, CobjectUniqueID = 503 } } });
					Host.Server.Queue("GetValidDistributeOnFoodList", new Res_GetValidDistributeOnFoodList { Result = 1 });
				});
				Assert.Equal(7ul, Host.Server.LastRequest<Req_GetValidDistributeOnFoodList>().FoodUniqueIdList.Single());
				Assert.False(Single.UIGlobal.IsOpenedLoadingPanel());
				Assert.True(panel.IsEnable(), "after a refused food check the save/load panel takes taps again");
			}
			finally
			{
				Host.Stop();
			}
		}

		// The chat web view (main menu) and the serial code web view (etc menu) open on their URLs of the URL table.
		[Fact]
		public void WebViewsOpenOnTheTablesUrls()
		{
			Boot.ToRestaurant();
			try
			{
				Single.UIRestaurant.Indicator_MainUI.Menu_Main.DispatchEvent(new BaseEvent("main menu chat"));
				PlayerLoop.RunFrames(10);
				WebViewPanel web = Single.UIPanel.Get<WebViewPanel>();
				Assert.Equal("http://localhost/cook2/chat.html", web.URL);
				Assert.Equal(web.URL, web.GetComponentInChildren<UniWebView>(true).url);
				web.Dismiss();
				PlayerLoop.RunFrames(60);

				EtcMenu(EtcPanelEvent.Category.ETC_MENU_SERIAL);
				Assert.Equal("http://localhost/cook2/serial.html", Single.UIPanel.Get<WebViewPanel>().URL);
			}
			finally
			{
				Host.Stop();
			}
		}

		// The ranking event's detail page (a page on this machine) closed and opened again at once: the first page's clean-up,
		// half a second after its close, leaves the new page shown.
		[Fact]
		public void WebViewOpenedAgainAtOnceKeepsItsPage()
		{
			Boot.ToRestaurant();
			try
			{
				Directory.CreateDirectory(Application.persistentDataPath);
				string page = Path.Combine(Application.persistentDataPath, "event41.html");
				File.WriteAllText(page, "<html></html>");
				Res_GetRankingList events = new Res_GetRankingList();
				events.RankingDataList.Add(new TRankingData { RankingUniqueId = 41, RankingType = (int)RankingType.Collection, RankingSizeType = (int)RankingSizeType.Quantity,
					StartDateTicks = DateTime.UtcNow.AddDays(-1).Ticks, EndDateTicks = DateTime.UtcNow.AddDays(1).Ticks, DelegateResourceName = "", DescriptionResourceName = "",
					DecoResourceName = "", DescriptionURL = "file://" + page, PointRewardURL = "", RankRewardURL = "", PopUpUIURL = "" });
				Host.Server.Queue("GetRankingList", events);
				Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.ClickEventBtn();
				PlayerLoop.RunFrames(60);
				EventPanel panel = UnityEngine.Object.FindObjectOfType<EventPanel>();
				panel.m_Button_Detail_Info_Panel.onClick.Invoke();
				PlayerLoop.RunFrames(10);
				WebViewPanel web = Single.UIPanel.Get<WebViewPanel>();
				Assert.True(web.IsOpened());
				web.CloseButton.onClick.Invoke();
				PlayerLoop.RunFrames(2);
				Assert.False(web.IsOpened());

				panel.m_Button_Detail_Info_Panel.onClick.Invoke();
				PlayerLoop.RunFrames(60);
				Assert.True(web.IsOpened());
				UniWebView view = web.GetComponentInChildren<UniWebView>(true);
				Assert.True(view != null && view.IsVisible, "the page opened again is shown");
				Assert.False(Single.UIGlobal.IsOpenedLoadingPanel());
			}
			finally
			{
				Host.Stop();
			}
		}

		// The player touches character 10020 in the restaurant: the more-games banners: the server's guide list (a guide
		// without a banner left out), the banners and screenshots downloaded, the list shown with the first game selected;
		// its download button tells the server and opens the store.
		[Fact]
		public void MoreGamesListsTheBannersAndOpensTheStore()
		{
			Host.Start();
			RES_LOADPLAYER_DATA player = new RES_LOADPLAYER_DATA { Result = 0, Name = "Cook", Level = 1, MapInfoList = { new NMapInfo { Location = 1, MapSize = 6, MapSlotCount = 2 } } };
			player.CharacterInfoList.Add(new NCharacterInfo { CharacterUniqueId = 21, CharacterId = 10020, Location = 1, level = 1 });	// stands in the restaurant
			Host.Server.Queue("LoadPlayerData", player);
			Boot.ToRestaurant(false);
			try
			{
				PlayerLoop.RunUntil(() => !Single.Input.m_Locked && !Single.UIGlobal.IsActiveUI(), 300);
				Directory.CreateDirectory(Application.persistentDataPath);
				string banner = Path.Combine(Application.persistentDataPath, "banner1.png");
				string shot = Path.Combine(Application.persistentDataPath, "shot1.png");
				File.WriteAllBytes(banner, new byte[] { 1, 2, 3 });
				File.WriteAllBytes(shot, new byte[] { 4, 5, 6 });
				Res_ObbemexGuide guides = new Res_ObbemexGuide();
				NObbemexGuideInfo game = new NObbemexGuideInfo { Id = 1, Title = "file://" + banner, TitleString = "Game 1", Download = "market://details?id=game1" };
				game.Contents.Add("file://" + shot);
				guides.GuideList.Add(game);
				guides.GuideList.Add(new NObbemexGuideInfo { Id = 2, Title = "", TitleString = "Game 2" });
				Host.Server.Queue("GetObbemexGuide", guides);

				CharacterObject obbemex = UnityEngine.Object.FindObjectsOfType<CharacterObject>().Single(c => c.GetID() == 10020);
				Vector2 screen = RestaurantTests.ScreenOf(obbemex.transform.localPosition + new Vector3(0f, 50f, 0f));	// the middle of its art
				RestaurantTests.Touch(screen, TouchPhase.Began);
				RestaurantTests.Touch(screen, TouchPhase.Ended);
				UnityEngine.Input.SetTouches();
				MoreGameView_MainWindow view = Single.UIPanel.Get<MoreGameView_MainWindow>();
				PlayerLoop.RunUntil(() => view.IsOpened(), 300);
				Assert.Equal(new uint[] { 1 }, Single.MoreGame._collection.Keys.ToArray());
				Assert.NotNull(Single.MoreGame._collection[1].Banner);
				Assert.Single(Single.MoreGame._collection[1].ScreenShotList);
				Assert.Equal("Game 1", view._gameTitle.text);
				Cook2.Framework.UI.CKButton shown = Assert.Single(view._scrollView.GetChildren());	// the list's banner row
				Assert.Equal(1u, shown.GetComponent<MoreGameView_Banner>().model.Key);

				view._downloadButton.onClick.Invoke(view._downloadButton);
				PlayerLoop.RunFrames(60);
				Assert.Equal(1u, Host.Server.LastRequest<Req_NikuzumeGuideDownloadApp>().ObbemexGuideId);
				Assert.Equal("market://details?id=game1", Application.OpenedURLs.Last());
			}
			finally
			{
				Host.Stop();
			}
		}

		// More games whose screenshot can't be downloaded: the banners still open, listing the game with its title selected, and
		// paging through its (no) screenshots leaves the window open.
		[Fact]
		public void MoreGamesOpenWhenAScreenshotFailsToDownload()
		{
			Host.Start();
			RES_LOADPLAYER_DATA player = new RES_LOADPLAYER_DATA { Result = 0, Name = "Cook", Level = 1, MapInfoList = { new NMapInfo { Location = 1, MapSize = 6, MapSlotCount = 2 } } };
			player.CharacterInfoList.Add(new NCharacterInfo { CharacterUniqueId = 21, CharacterId = 10020, Location = 1, level = 1 });
			Host.Server.Queue("LoadPlayerData", player);
			Boot.ToRestaurant(false);
			try
			{
				PlayerLoop.RunUntil(() => !Single.Input.m_Locked && !Single.UIGlobal.IsActiveUI(), 300);
				Directory.CreateDirectory(Application.persistentDataPath);
				string banner = Path.Combine(Application.persistentDataPath, "banner1.png");
				File.WriteAllBytes(banner, new byte[] { 1, 2, 3 });
				Res_ObbemexGuide guides = new Res_ObbemexGuide();
				NObbemexGuideInfo game = new NObbemexGuideInfo { Id = 1, Title = "file://" + banner, TitleString = "Game 1", Download = "market://details?id=game1" };
				game.Contents.Add("file://" + Path.Combine(Application.persistentDataPath, "missing.png"));
				guides.GuideList.Add(game);
				Host.Server.Queue("GetObbemexGuide", guides);

				CharacterObject obbemex = UnityEngine.Object.FindObjectsOfType<CharacterObject>().Single(c => c.GetID() == 10020);
				Vector2 screen = RestaurantTests.ScreenOf(obbemex.transform.localPosition + new Vector3(0f, 50f, 0f));
				RestaurantTests.Touch(screen, TouchPhase.Began);
				RestaurantTests.Touch(screen, TouchPhase.Ended);
				UnityEngine.Input.SetTouches();
				MoreGameView_MainWindow view = Single.UIPanel.Get<MoreGameView_MainWindow>();
				PlayerLoop.RunUntil(() => view.IsOpened(), 300);
				Assert.True(view.IsOpened(), "the more-games window opens");
				Assert.Equal("Game 1", view._gameTitle.text);
				Assert.Equal(1u, Assert.Single(view._scrollView.GetChildren()).GetComponent<MoreGameView_Banner>().model.Key);

				// the player pages through the selected game's screenshots (it has none): the window stays open on it
				UnityEngine.EventSystems.PointerEventData tap = new UnityEngine.EventSystems.PointerEventData(null);
				view._leftButton.OnPointerClick(tap);
				view._rightButton.OnPointerClick(tap);
				PlayerLoop.RunFrames(30);
				Assert.True(view.IsOpened(), "the more-games window stays open");
				Assert.Equal("Game 1", view._gameTitle.text);
			}
			finally
			{
				Host.Stop();
			}
		}

		// The bundle maker, as the editor runs it: reads its config (a repeated path and a nameless bundle left out), lists
		// each bundle's assets against what its folder holds (a first build: all added), writes the report of the build and
		// keeps the built bundle and its manifest beside it. A version of 0 writes no report.
		[Fact]
		public void BundleMakerWritesTheReportOfTheConfiguredBundles()
		{
			string root = Path.Combine(Path.GetTempPath(), "Cook2Bundles-" + Guid.NewGuid().ToString("N"));
			string output = Path.Combine(root, "out");
			Directory.CreateDirectory(output);
			try
			{
				string config = Path.Combine(root, "bundle.json");
				File.WriteAllText(config, "{\"bundlelist\":[{\"name\":\"ui\",\"integration\":true,\"path\":[\"Assets/UI\",\"Assets/UI\"]},{\"name\":\"\",\"path\":[\"Assets/X\"]}]}");
				CKBundleMakerConfig maker = new CKBundleMakerConfig();
				Assert.True(maker.LoadConfigFile(config));
				Assert.Equal(new[] { "Assets/UI" }, maker.GetPath("ui"));

				// the assets the bundle's folder holds now
				System.Collections.Generic.List<string> inFolder = new System.Collections.Generic.List<string> { "Assets/UI/button.png", "Assets/UI/frame.png" };
				BundleMakerData data = new BundleMakerData();
				Assert.True(data.AddMainKey(BundleMakerData.DataType.BundleList, "ui"));
				Assert.True(data.AddMainKey(BundleMakerData.DataType.DirectoryFileList, "ui"));
				foreach (string asset in inFolder)
					Assert.True(data.AddDataElement(BundleMakerData.DataType.DirectoryFileList, "ui", asset));
				BuildBundleInfo info = data.AddSubKeyElement("ui", 0);
				info.checkDifferenceFiles(inFolder);
				info.MakeBuildList(inFolder);
				data.NewBundles.Add("ui");
				Assert.Equal(inFolder, info.GetBuildAssets());

				// what the build wrote
				File.WriteAllText(Path.Combine(output, "ui.unity3d"), "bundle");
				File.WriteAllText(Path.Combine(output, "ui.manifest"), "manifest");
				BundleMakerReporter reporter = new BundleMakerReporter();
				Assert.True(reporter.MakeReport(output + BundleMakerReporter.SuffixReportPath, DateTime.Now, 7, output, maker, data));
				string report = File.ReadAllText(reporter.GetLastReportPath);
				Assert.Contains("\t[ ui.unity3d ]", report);
				Assert.DoesNotContain("!!", report);
				Assert.Contains("-[Add]   Assets/UI/frame.png", report);
				Assert.Contains("\t\t- Assets/UI", report);
				string saved = Path.GetDirectoryName(reporter.GetLastReportPath);
				Assert.True(File.Exists(Path.Combine(saved, "ui.unity3d")));
				Assert.True(File.Exists(Path.Combine(saved, "ui.manifest")));
				Assert.Contains("-[path] Assets/UI/button.png", File.ReadAllText(Path.Combine(saved, "pathFilesReport.txt")));

				Assert.False(reporter.MakeReport(output + BundleMakerReporter.SuffixReportPath, DateTime.Now, 0, output, maker, data));
			}
			finally
			{
				Directory.Delete(root, true);
			}
		}
	}
}
