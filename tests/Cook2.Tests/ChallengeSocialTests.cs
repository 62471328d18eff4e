using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Cook2Network;
using GameProtocol;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityHost;
using Xunit;
using Xunit.Abstractions;

namespace Cook2.Tests
{
	// Challenges and friends: the game booted as the host boots it, the player in the restaurant,
	// each reached through the main menu's own events.
	[Collection("Host")]
	public class ChallengeSocialTests
	{
		readonly ITestOutputHelper m_Out;

		public ChallengeSocialTests(ITestOutputHelper output)
		{
			m_Out = output;
		}

		static bool IsOpen<T>() where T : Component
		{
			T panel = UnityEngine.Object.FindObjectOfType<T>();
			return panel != null && panel.gameObject.activeInHierarchy;
		}

		// The player taps a main-menu button: the menu dispatches its event to UIManager's handler (the friend button is
		// on the main menu, the others on the left-bottom menu).
		static void MainMenu(string eventType)
		{
			MainUIIndicator ui = Single.UIRestaurant.Indicator_MainUI;
			if (eventType == "main friend")
				ui.Menu_Main.DispatchEvent(new BaseEvent(eventType));
			else
				ui.MenuLeftBottom_Main.DispatchEvent(new BaseEvent(eventType));
		}

		// The server's challenge-board state: 3 of 5 rewards left today, the periods running for another hour.
		static Res_GetChallengeBoardInfo BoardInfo(int remained = 3)
		{
			long later = DateTime.UtcNow.AddHours(1).Ticks;
			return new Res_GetChallengeBoardInfo { MaxRewardCount = 5, RemainedRewardCount = remained, RewardCountResetTicks = later,
				ChallengeJoinCount = 2, JoinCountStartTicks = DateTime.UtcNow.Ticks, JoinCountEndTicks = later, DailyJoinCount = 1 };
		}

		[Fact]
		public void ChallengePanel_ListsChallengesAndRewardCount()
		{
			Boot.ToRestaurant();
			try
			{
				Host.Server.Queue("GetChallengeBoardInfo", BoardInfo());
				Host.Server.Queue("GetChallengeList", new Res_GetChallengeList());
				MainMenu("main menu challenge");
				PlayerLoop.RunFrames(60);
				ChallengePanel panel = UnityEngine.Object.FindObjectOfType<ChallengePanel>();
				Assert.True(panel != null && panel.gameObject.activeInHierarchy);
				Assert.NotNull(Host.Server.LastRequest<Req_GetChallengeList>());
				Assert.Equal("2 / 5", panel.rewardCount.text);
			}
			finally
			{
				Host.Stop();
			}
		}

		[Fact]
		public void ChallengeBoard_ShowsRemainingRewards()
		{
			Boot.ToRestaurant();
			try
			{
				Host.Server.Queue("GetChallengeBoardInfo", BoardInfo(4));
				Host.Server.Queue("GetChallengeBoardList", new Res_GetChallengeBoardList());
				MainMenu("main menu challengeboard");
				PlayerLoop.RunFrames(60);
				ChallengeBoardView_MainWindow board = UnityEngine.Object.FindObjectOfType<ChallengeBoardView_MainWindow>();
				Assert.True(board != null && board.gameObject.activeInHierarchy);
				Assert.Equal("1 / 5", board.todayRemainRewardCount.text);
				Assert.Equal("2", board.participationCount.text);
			}
			finally
			{
				Host.Stop();
			}
		}

		// A participation period that ends at midnight shows that day at 00:00, not 24:00 of it (a day late).
		[Fact]
		public void ChallengeBoard_ShowsAMidnightEndOnItsDay()
		{
			Boot.ToRestaurant();
			try
			{
				DateTime midnight = DateTime.Now.Date.AddDays(1);
				Res_GetChallengeBoardInfo info = BoardInfo();
				info.JoinCountStartTicks = DateTime.Now.AddHours(-1).Ticks;
				info.JoinCountEndTicks = midnight.Ticks;
				Host.Server.Queue("GetChallengeBoardInfo", info);
				Host.Server.Queue("GetChallengeBoardList", new Res_GetChallengeBoardList());
				MainMenu("main menu challengeboard");
				PlayerLoop.RunFrames(60);
				ChallengeBoardView_MainWindow board = UnityEngine.Object.FindObjectOfType<ChallengeBoardView_MainWindow>();
				Assert.StartsWith(string.Format("({0:0000}/{1:00}/{2:00} 00:00:00 ", midnight.Year, midnight.Month, midnight.Day), board.participationResetTime.text);
			}
			finally
			{
				Host.Stop();
			}
		}

		[Fact]
		public void FriendPanel_ListsFriends()
		{
			Boot.ToRestaurant();
			try
			{
				Res_GetSocialList friends = new Res_GetSocialList { SocialType = (int)SocialType.Friend, FriendToDelete = "" };
				foreach (string name in new[] { "Piyo", "Mimi", "Koko" })
				{
					friends.SocialList.Add(new NSocialInfo { UserId = 10 + friends.SocialList.Count, UserName = name, Level = 5, SocialState = (int)SocialState.Accept,
						SocialType = (int)SocialType.Friend, RegistTime = "2026-12-01 10:00:00", UserComment = "" });
				}
				Host.Server.Queue("GetSocialList", friends);
				MainMenu("main friend");
				PlayerLoop.RunFrames(60);
				FriendPanel panel = UnityEngine.Object.FindObjectOfType<FriendPanel>();
				Assert.True(panel != null && panel.gameObject.activeInHierarchy);
				Req_GetSocialList req = Host.Server.LastRequest<Req_GetSocialList>();
				Assert.Equal((int)SocialType.Friend, req.SocialType);
				Assert.Equal(3, Single.User.GetFriendInfoListByAcceptState(CFriendType.Friend, CFriendAcceptState.Accepted).FindAll(f => f.Name == "Piyo" || f.Name == "Mimi" || f.Name == "Koko").Count);
			}
			finally
			{
				Host.Stop();
			}
		}

		// The guest book: the main menu's guest book button asks for the time line; its rows show each guest's name, what they did
		// (a visit, a thanks) and their level.
		[Fact]
		public void GuestBook_ShowsTheTimeLine()
		{
			Boot.ToRestaurant();
			try
			{
				Res_GetTimeLineList list = new Res_GetTimeLineList();
				list.TimeLineInfoList.Add(new NTimeLineInfo { UserId = 7, UserName = "Piyo", Level = 12, TimeLineTypeId = (int)TimeLineType.Visit, ActionDateTicks = DateTime.UtcNow.Ticks });
				list.TimeLineInfoList.Add(new NTimeLineInfo { UserId = 8, UserName = "Mimi", Level = 3, TimeLineTypeId = (int)TimeLineType.Like, ActionDateTicks = DateTime.UtcNow.Ticks });
				Host.Server.Queue("GetTimeLineList", list);
				MainMenu("main menu guestbook");
				PlayerLoop.RunFrames(60);
				GuestBookView_MainWindow book = UnityEngine.Object.FindObjectOfType<GuestBookView_MainWindow>();
				Assert.True(book != null && book.gameObject.activeInHierarchy);
				Assert.False(book.EmptyBalloon.Go.activeSelf);
				TimeLineItemView[] rows = book.ScrollView.GetChildren().ConvertAll(b => b.GetComponent<TimeLineItemView>()).ToArray();
				Assert.Equal(new[] { "Piyo", "Mimi" }, Array.ConvertAll(rows, r => r.DescriptionView.UserName.text));
				Assert.Equal(new[] { Boot.Text(15010026), Boot.Text(15010029) }, Array.ConvertAll(rows, r => r.DescriptionView.Description.text));
				Assert.Equal("12", rows[0].ChefView.Level.text);

				// A row's visit button asks first; on yes the visit to that guest goes to the server.
				rows[0].VisitButton.OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null));
				PlayerLoop.RunFrames(30);
				Assert.Null(Host.Server.LastRequest<Req_VisitSocial>());
				Host.Server.Queue("VisitSocial", new Res_VisitSocial { SocialUserId = 7, SocialType = (int)SocialType.Friend, Name = "Piyo", Level = 12,
					SecurityCode = "", UserComment = "", FriendToDelete = "", WaiterInfo = new NWaiterInfo() });
				Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>().yesButton.onClick.Invoke();
				PlayerLoop.RunFrames(120);
				Assert.Equal(7, Host.Server.LastRequest<Req_VisitSocial>().SocialUserId);
			}
			finally
			{
				Host.Stop();
			}
		}

		// The player taps one of a panel's buttons.
		static void Tap<T>(T button) where T : UnityEngine.EventSystems.IPointerDownHandler, UnityEngine.EventSystems.IPointerUpHandler
		{
			UnityEngine.EventSystems.PointerEventData touch = new UnityEngine.EventSystems.PointerEventData(null);
			button.OnPointerDown(touch);
			button.OnPointerUp(touch);
			PlayerLoop.RunFrames(30);
		}

		// A hunter challenge as the server lists it.
		static NChallengeData Challenge(ulong id, ChallengeState state, int price = 0, ChallengeType type = ChallengeType.Basic)
		{
			return new NChallengeData { userId = 0, userName = "", ChallengeUniqueId = id, ChallengeSettingUniqueId = id, HunterId = 1, HunterLevel = 1,
				ChallengeState = (int)state, ChallengeType = (int)type, GoodsType = (int)GoodsType.Coin, Price = price,
				ChallengeEndTimeTicks = DateTime.UtcNow.AddHours(1).Ticks };
		}

		// The server lists these challenges and, after them, as many waiting ones of the same kind as the panel has cards (each card
		// shows one).
		static Res_GetChallengeList ChallengeList(params NChallengeData[] challenges)
		{
			Res_GetChallengeList list = new Res_GetChallengeList();
			list.ChallengeDataList.AddRange(challenges);
			ChallengeType type = challenges.Length > 0 ? (ChallengeType)challenges[0].ChallengeType : ChallengeType.Basic;
			for (ulong id = 901; list.ChallengeDataList.Count < Host.ArrayLengths["ChallengeScrollRect.List_ChallengeContents"]; id++)
				list.ChallengeDataList.Add(Challenge(id, ChallengeState.Waiting, 0, type));
			return list;
		}

		// The player opens the challenge panel from the main menu with the server listing these challenges.
		static ChallengePanel OpenChallenges(params NChallengeData[] challenges)
		{
			Host.Server.Queue("GetChallengeBoardInfo", BoardInfo());
			Host.Server.Queue("GetChallengeList", ChallengeList(challenges));
			MainMenu("main menu challenge");
			PlayerLoop.RunFrames(60);
			return UnityEngine.Object.FindObjectOfType<ChallengePanel>();
		}

		// Start: the player taps the coin hunters, then a waiting hunter's card, and confirms; without the coin price the lack-of-coin
		// warning shows and nothing is sent; with it the start goes to the server, the coins follow its answer and the hunter comes up.
		[Fact]
		public void StartChallenge_NeedsTheCoinPrice()
		{
			Boot.ToRestaurant();
			try
			{
				int price = (int)Single.User.Coin + 100;
				ChallengePanel panel = OpenChallenges(Challenge(5, ChallengeState.Waiting, price));
				ChallengePanelItemButton item = panel.ScrollRect_Challenge.List_ChallengeContents[0];
				Host.Server.Queue("GetChallengeList", ChallengeList(Challenge(5, ChallengeState.Waiting, price)));
				Tap(panel.CoinHunter);
				Tap(item);
				Assert.True(IsOpen<ChallengeWarningPanel>());
				Tap(panel.Panel_ChallengeWarning.Button_Yes);
				Assert.Equal(WarningMessageText.LackOfCoin, Single.UIRestaurant.m_WarningMessage);
				Assert.Null(Host.Server.LastRequest<Req_StartChallenge>());

				Single.User.Coin = price + 50;
				Host.Server.Queue("StartChallenge", new Res_StartChallenge { TotalGoods = new NTotalGoods { GoodsType = (int)GoodsType.Coin, Resource = 50 },
					ChallengeUniqueId = 500, ChallengeSettingUniqueId = 5, UserName = "Me", ChallengeEndTimeTicks = DateTime.UtcNow.AddHours(1).Ticks });
				Tap(item);
				Tap(panel.Panel_ChallengeWarning.Button_Yes);
				Req_StartChallenge req = Host.Server.LastRequest<Req_StartChallenge>();
				Assert.Equal(price, req.Price);
				Assert.Equal(5ul, req.ChallengeSettingUniqueId);
				Assert.Equal(50, (int)Single.User.Coin);
				// The hunter the player now serves comes up.
				Assert.Equal(500ul, Host.Server.LastRequest<Req_GetDetailChallenge>().ChallengeUniqueId);
				Assert.True(IsOpen<ChallengeHunterPanel>());
			}
			finally
			{
				Host.Stop();
			}
		}

		// Reward confirm: on the coin hunters, a hunter's reward button opens the window of its rewards; a chef's (chance group 2, character 10010,
		// whose skeleton holds no idle animation) shows its count and name.
		[Fact]
		public void RewardConfirm_ShowsAChefReward()
		{
			Boot.ToRestaurant();
			try
			{
				NChallengeData hunter = Challenge(5, ChallengeState.Waiting);
				hunter.RewardGroupIdList.Add(2);
				ChallengePanel panel = OpenChallenges(hunter);
				Host.Server.Queue("GetChallengeList", ChallengeList(hunter));
				Tap(panel.CoinHunter);
				Tap(panel.ScrollRect_Challenge.List_ChallengeContents[0].Button_RewardConfirm);
				ChallengeRewardConfirmItemButton chef = Single.UIPanel.Get<ChallengeRewardConfirmPanel>().Panel_ScrollRect.List_ChallengeContents[0].List_ItemButtons[0];
				Assert.Equal("x1 " + Boot.Text(1100005), chef.Text_ItemCount.text + " " + chef.Text_Name.text);
			}
			finally
			{
				Host.Stop();
			}
		}

		// A player with cook points, room for recipes and three friends, a friend code, and one food recipe card (unique id 77,
		// "Recipe 1003") enters the restaurant.
		static void BootPlayer(int cookPoints = 50)
		{
			Host.Start();
			RES_LOADPLAYER_DATA player = new RES_LOADPLAYER_DATA { Name = "Cook", Level = 5, CookPoint = 50, Vital = 50, MaxRecipeInventory = 20, FriendMaxSlot = 3,
				SecurityCode = "cook1234" };
			player.m_pCobjectOption.Add(new NCobjectOption { OptionType = (uint)BoostType.BoostCookPoint, Value = 50 });
			player.m_pCobjectOption.Add(new NCobjectOption { OptionType = (uint)BoostType.BoostVitalPoint, Value = 50 });
			Host.Server.Queue("LoadPlayerData", player);
			Res_GetRecipeList recipes = new Res_GetRecipeList();
			recipes.RecipeList.Add(new NRecipeInfo { RecipeUniqueId = 77, RecipeId = 1003, RareStar = 1, Level = 1, MaxLevel = 5 });
			Host.Server.Queue("GetRecipeList", recipes);
			Host.Server.Queue("GetChargeTime", new Res_GetChargeTime { CookPoint = cookPoints, Vital = 50 });
			Boot.ToRestaurant(fresh: false);
		}

		// The server's detail of a running hunter: half fed, an hour left.
		static Res_GetDetailChallenge Detail(ulong id)
		{
			return new Res_GetDetailChallenge { ChallengeUniqueId = id, HunterPoint = 50, MaxHunterPoint = 100, ChallengeState = (int)ChallengeState.Running,
				ChallengeEndTimeTicks = DateTime.UtcNow.AddHours(1).Ticks, ChallengeTime = 3600, RewardCount = new NChallengeRewardCount() };
		}

		// The player opens the challenge panel with their own coin hunter (7) running and calls it up; the server answers with this detail.
		static ChallengeHunterPanel OpenOwnHunter(Res_GetDetailChallenge detail)
		{
			NChallengeData running = Challenge(7, ChallengeState.Running);
			running.userId = Single.User.ID;
			ChallengePanel panel = OpenChallenges(running);
			Host.Server.Queue("GetDetailChallenge", detail);
			Tap(panel.CoinHunter);
			return UnityEngine.Object.FindObjectOfType<ChallengeHunterPanel>();
		}

		// Call the hunter and serve it: with a coin hunter running, the coin-hunter button calls that hunter up (its detail is asked
		// for); its serve button opens the recipe cards in the hunter's view and the card the player taps is served to it; when the
		// hunter has eaten, the player's cook points are the server's.
		[Fact]
		public void CallTheHunterAndServeIt()
		{
			BootPlayer();
			try
			{
				ChallengeHunterPanel hunter = OpenOwnHunter(Detail(7));
				Assert.Equal(7ul, Host.Server.LastRequest<Req_GetDetailChallenge>().ChallengeUniqueId);
				Assert.True(IsOpen<ChallengeHunterPanel>());

				Tap(hunter.Button_Serve);
				Assert.True(IsOpen<RecipePanel>());
				Assert.Equal(CRecipeShowType.GurumeHunter, Single.User.GetRecipeShowType());
				RecipeView_CommonCard card = UnityEngine.Object.FindObjectOfType<RecipeView_GonroCard>();
				// the server's count of the player's cook points, off the player's own (a count within one of it skips the show)
				Host.Server.Queue("TreatHunter", new Res_TreatHunter { ChallengeUniqueId = 7, RecipeUniqueId = 77, PlayerCookPoint = Single.User.CookPoint - 10,
					RemainedHunterPoint = 30, ChallengeState = (int)ChallengeState.Running, RewardCount = new NChallengeRewardCount() });
				int served = Single.User.CookPoint - 10;
				card.cardImage.GetComponent<UGUIEvent_Click>().OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null));
				PlayerLoop.RunFrames(60);
				Req_TreatHunter treat = Host.Server.LastRequest<Req_TreatHunter>();
				Assert.Equal(7ul, treat.ChallengeUniqueId);
				Assert.Equal(77ul, treat.RecipeUniqueId);
				Assert.False(IsOpen<RecipePanel>());
				// the hunter eats through the serving show (no Skip); at its end the cook points are the server's
				Assert.True(hunter.Button_SkipAnimation.gameObject.activeInHierarchy);
				PlayerLoop.RunFrames(150);
				Assert.Equal(served, Single.User.CookPoint);
				Assert.False(hunter.Image_HunterAniPanel.gameObject.activeSelf);
			}
			finally
			{
				Host.Stop();
			}
		}

		// The player opens the challenge panel and its finished-hunters tab, where the server lists these finished challenges.
		static ChallengePanel OpenFinished(params NChallengeData[] finished)
		{
			ChallengePanel panel = OpenChallenges();
			Res_GetCompleteChallengeList list = new Res_GetCompleteChallengeList { BoardRewardCount = 5 };
			foreach (NChallengeData c in finished)
			{
				c.CompleteDateTicks = DateTime.UtcNow.AddMinutes(-(int)c.ChallengeUniqueId).Ticks;
				list.ChallengeDataList.Add(c);
			}
			Host.Server.Queue("GetCompleteChallengeList", list);
			Tap(panel.ToggleGroup.ToggleButtonList[(int)CChallengePanelToggleKind.COMPLETE_HUNTER]);
			return panel;
		}

		// Rewards one by one: on the finished-hunters tab the newest card's receive button asks for that hunter's reward;
		// the coins the server gives reach the player and the reward window shows.
		[Fact]
		public void ReceiveOneReward()
		{
			Boot.ToRestaurant();
			try
			{
				ChallengePanel panel = OpenFinished(Challenge(11, ChallengeState.Complete), Challenge(12, ChallengeState.Complete),
					Challenge(13, ChallengeState.Complete), Challenge(14, ChallengeState.Complete));
				Res_RewardChallenge reward = new Res_RewardChallenge { ChallengeUniqueId = 11, RemainedBoardRewardCount = 2 };
				reward.NewGoodsList.Add(new NTotalGoods { GoodsType = (int)GoodsType.Coin, Resource = 300 });
				reward.TotalGoodsList.Add(new NTotalGoods { GoodsType = (int)GoodsType.Coin, Resource = 1300 });
				Host.Server.Queue("RewardChallenge", reward);
				Tap(panel.ScrollRect_Challenge.List_ChallengeContents[0].Button_Receive);
				Assert.Equal(11ul, Host.Server.LastRequest<Req_RewardChallenge>().ChallengeUniqueId);
				Assert.Equal(1300, (int)Single.User.Coin);
				Assert.True(Single.UIPanel.IsPopupOpened<CommonView_RewardWindow>());
				Assert.Equal(2, Single.SinglePlay.RemainRewardCount);
			}
			finally
			{
				Host.Stop();
			}
		}

		// Rewards all at once: with fewer board rewards left today than the finished list holds, the player is asked first and
		// nothing is sent until yes; then every reward comes at once and the all-receive window shows.
		[Fact]
		public void ReceiveAllRewards_AsksWhenBoardRewardsRunShort()
		{
			Boot.ToRestaurant();
			try
			{
				ChallengePanel panel = OpenFinished(Challenge(11, ChallengeState.Complete), Challenge(12, ChallengeState.Complete),
					Challenge(13, ChallengeState.Complete), Challenge(14, ChallengeState.Complete));
				Res_AllRewardChallenge all = new Res_AllRewardChallenge { RemainedBoardRewardCount = 0 };
				foreach (ulong id in new ulong[] { 11, 12 })
				{
					NChallengeRewardData one = new NChallengeRewardData { ChallengeUniqueId = id };
					one.NewGoodsList.Add(new NTotalGoods { GoodsType = (int)GoodsType.Coin, Resource = 100 });
					one.TotalGoodsList.Add(new NTotalGoods { GoodsType = (int)GoodsType.Coin, Resource = 1000 + 100 * (int)(id - 10) });
					all.ChallengeRewardDataList.Add(one);
				}
				Host.Server.Queue("AllRewardChallenge", all);
				Tap(panel.Button_AllReceive);
				Assert.True(Single.UIPanel.IsPopupOpened<Cook2.Town.CommonView_YesNoWindow>());
				Assert.Equal(Boot.Text(7010052).InsertNewLine(18), Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>().descriptionText.text);
				Assert.Contains("board", Boot.Text(7010052));
				Assert.Null(Host.Server.LastRequest<Req_AllRewardChallenge>());

				Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>().yesButton.onClick.Invoke();
				PlayerLoop.RunFrames(60);
				Assert.NotNull(Host.Server.LastRequest<Req_AllRewardChallenge>());
				Assert.True(Single.UIPanel.IsPopupOpened<AllReceivePanel>());
				Assert.Equal(1200, (int)Single.User.Coin);
				Assert.Equal(0, Single.SinglePlay.RemainRewardCount);
			}
			finally
			{
				Host.Stop();
			}
		}

		// Rewards all at once with every finished hunter already rewarded: the nothing-to-receive warning shows and nothing is sent.
		[Fact]
		public void ReceiveAllRewards_NothingLeftWarns()
		{
			Boot.ToRestaurant();
			try
			{
				NChallengeData[] done = { Challenge(11, ChallengeState.Complete), Challenge(12, ChallengeState.Complete),
					Challenge(13, ChallengeState.Complete), Challenge(14, ChallengeState.Complete) };
				foreach (NChallengeData c in done)
					c.IsReward = true;
				ChallengePanel panel = OpenFinished(done);
				Tap(panel.Button_AllReceive);
				Assert.True(Single.UIPanel.IsPopupOpened<WarningPanel>());
				Assert.Equal(Boot.Text(7010044).Replace("\n", ""), Single.UIPanel.Get<WarningPanel>().GetMessage().Replace("\n", ""));
				Assert.Contains("No rewards", Boot.Text(7010044));
				Assert.False(Single.UIPanel.IsPopupOpened<Cook2.Town.CommonView_YesNoWindow>());
				Assert.Null(Host.Server.LastRequest<Req_AllRewardChallenge>());
			}
			finally
			{
				Host.Stop();
			}
		}

		// Ranking: on a called event hunter the ranking button asks for its supporters and lists them by rank, a crown on the first.
		[Fact]
		public void HunterRanking_ListsSupporters()
		{
			Boot.ToRestaurant();
			try
			{
				NChallengeData running = Challenge(7, ChallengeState.Running, 0, ChallengeType.Event);
				running.userId = Single.User.ID;
				ChallengePanel panel = OpenChallenges(running);
				Host.Server.Queue("GetDetailChallenge", Detail(7));
				Tap(panel.EventHunter);
				Res_GetDetailChallenge ranked = Detail(7);
				ranked.SupporterList.Add(new NChallengeSupporter { ranking = 2, supporterUserId = 21, supporterName = "Mimi", supporterPoint = 40 });
				ranked.SupporterList.Add(new NChallengeSupporter { ranking = 1, supporterUserId = Single.User.ID, supporterName = "Cook", supporterPoint = 60 });
				Host.Server.Queue("GetDetailChallenge", ranked);
				Tap(UnityEngine.Object.FindObjectOfType<ChallengeHunterPanel>().Button_Ranking);
				Assert.True(IsOpen<RankingUserListPanel>());
				RankingUserListContent[] rows = UnityEngine.Object.FindObjectOfType<RankingUserListPanel>().m_RankingUserListScrollRect.List_RankingUserListContents;
				Assert.Equal(new[] { "Cook", "Mimi" }, new[] { rows[0].m_Text_User_Name.text, rows[1].m_Text_User_Name.text });
				Assert.True(rows[0].m_Image_Crown_List[0].gameObject.activeSelf);
			}
			finally
			{
				Host.Stop();
			}
		}

		// More supporters than the hunter's list has rows (seven): the player spreads the list and drags it up by four rows; the row
		// that leaves the top comes back at the bottom with the eighth supporter.
		[Fact]
		public void HunterSupporters_ScrollToTheRest()
		{
			Boot.ToRestaurant();
			try
			{
				Res_GetDetailChallenge detail = Detail(7);
				for (int rank = 1; rank <= 9; rank++)
					detail.SupporterList.Add(new NChallengeSupporter { ranking = rank, supporterUserId = 20 + rank, supporterName = "Cook" + rank, supporterPoint = 100 - rank });
				ChallengeHunterPanel hunter = OpenOwnHunter(detail);
				Tap(hunter.Button_SpreadDown);
				ChallengeRankingScrollRect list = hunter.m_ScrollRect;
				UnityEngine.UI.ScrollRect view = list.GetComponent<UnityEngine.UI.ScrollRect>();
				Assert.DoesNotContain("Cook8", Array.ConvertAll(list.List_RankingButton, b => b.Text_UserName.text));
				UnityEngine.EventSystems.PointerEventData drag = new UnityEngine.EventSystems.PointerEventData(null) { delta = new Vector2(0, 400) };
				view.OnBeginDrag(drag);
				list.OnBeginDrag(drag);
				view.OnDrag(drag);
				list.OnDrag(drag);
				view.OnEndDrag(drag);
				list.OnEndDrag(drag);
				PlayerLoop.RunFrames(10);
				Assert.Contains("Cook8", Array.ConvertAll(list.List_RankingButton, b => b.Text_UserName.text));
			}
			finally
			{
				Host.Stop();
			}
		}

		// Put a hunter on the board: on a called hunter the server lets go on the board, the board button first asks whether to put
		// the challenge on the board; only the yes sends it there.
		[Fact]
		public void RegisterOnTheBoard_AsksFirst()
		{
			Boot.ToRestaurant();
			try
			{
				Res_GetDetailChallenge detail = Detail(7);
				detail.IsRegisterBoard = true;
				Tap(OpenOwnHunter(detail).Button_RegistBoard);
				Cook2.Town.CommonView_YesNoWindow question = Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>();
				Assert.True(Single.UIPanel.IsPopupOpened<Cook2.Town.CommonView_YesNoWindow>());
				Assert.Equal(Boot.Text(7010048).InsertNewLine(18), question.descriptionText.text);
				Assert.Contains("board", question.descriptionText.text);
				Assert.Null(Host.Server.LastRequest<Req_RegisterChallengeBoard>());
				question.yesButton.onClick.Invoke();
				PlayerLoop.RunFrames(30);
				Assert.Equal(7ul, Host.Server.LastRequest<Req_RegisterChallengeBoard>().ChallengeUniqueId);
			}
			finally
			{
				Host.Stop();
			}
		}

		// Help a friend's challenge: on the friends'-hunters tab the player taps a friend's running hunter; its detail is asked
		// for under the friend's id and the hunter comes up to be served.
		[Fact]
		public void HelpAFriendsChallenge()
		{
			Boot.ToRestaurant();
			try
			{
				ChallengePanel panel = OpenChallenges();
				Res_GetHelpFriendChallengeList friends = new Res_GetHelpFriendChallengeList();
				for (ulong id = 31; id < 35; id++)
				{
					NChallengeData c = Challenge(id, ChallengeState.Running);
					c.userId = 21;
					c.userName = "Mimi";
					friends.ChallengeDataList.Add(c);
				}
				Host.Server.Queue("GetHelpFriendChallengeList", friends);
				Tap(panel.ToggleGroup.ToggleButtonList[(int)CChallengePanelToggleKind.FRIEND_HELP]);
				Assert.NotNull(Host.Server.LastRequest<Req_GetHelpFriendChallengeList>());

				ChallengePanelItemButton card = panel.ScrollRect_Challenge.List_ChallengeContents[0];
				Host.Server.Queue("GetDetailChallenge", Detail(card.GetChallengeInfo().ChallengeUniqueID));
				Tap(card);
				Req_GetDetailChallenge asked = Host.Server.LastRequest<Req_GetDetailChallenge>();
				Assert.Equal(card.GetChallengeInfo().ChallengeUniqueID, asked.ChallengeUniqueId);
				Assert.Equal(21, asked.OwnerUserId);
				Assert.True(IsOpen<ChallengeHunterPanel>());
			}
			finally
			{
				Host.Stop();
			}
		}

		// A hunter that can't be started: the table's hunters 61-64 are for levels 10-20; the player's card for one is locked and shows
		// the level warning instead of the start question, and nothing is sent.
		[Fact]
		public void LockedHunter_ShowsTheLevelWarning()
		{
			Boot.ToRestaurant();
			try
			{
				ChallengePanel panel = OpenChallenges();
				Host.Server.Queue("GetChallengeList", new Res_GetChallengeList());
				Tap(panel.CoinHunter);
				ChallengePanelItemButton locked = panel.ScrollRect_Challenge.List_ChallengeContents[0];
				Assert.Equal(61ul, locked.GetChallengeInfo().ChallengeUniqueID);
				Assert.True(locked.Image_Lock.gameObject.activeSelf);
				Tap(locked);
				Assert.Equal(WarningMessageText.LIMIT_LEVEL_CHALLENGE, Single.UIRestaurant.m_WarningMessage);
				Assert.False(IsOpen<ChallengeWarningPanel>());
				Assert.Null(Host.Server.LastRequest<Req_StartChallenge>());
			}
			finally
			{
				Host.Stop();
			}
		}

		// After a locked hunter's level warning is closed by its X, the challenge panel still answers: its tabs switch.
		[Fact]
		public void LockedHunter_LeavesThePanelUsable()
		{
			Boot.ToRestaurant();
			try
			{
				ChallengePanel panel = OpenChallenges();
				Host.Server.Queue("GetChallengeList", new Res_GetChallengeList());
				Tap(panel.CoinHunter);
				ChallengePanelItemButton locked = panel.ScrollRect_Challenge.List_ChallengeContents[0];
				Assert.True(locked.Image_Lock.gameObject.activeSelf);
				Tap(locked);
				Tap(Single.UIPanel.Get<WarningPanel>().Button_Close);
				Assert.False(Single.UIPanel.IsPopupOpened<WarningPanel>());
				Host.Server.Queue("GetHelpFriendChallengeList", new Res_GetHelpFriendChallengeList());
				Tap(panel.ToggleGroup.ToggleButtonList[(int)CChallengePanelToggleKind.FRIEND_HELP]);
				Assert.Equal(CChallengePanelToggleKind.FRIEND_HELP, panel.m_ToggleKind);
			}
			finally
			{
				Host.Stop();
			}
		}

		// Serving without the recipe's cook points: the lack-of-cook-points warning shows and no treat is sent.
		[Fact]
		public void ServeWithoutCookPoints_Warns()
		{
			BootPlayer(cookPoints: 0);
			try
			{
				Tap(OpenOwnHunter(Detail(7)).Button_Serve);
				RecipeView_CommonCard card = UnityEngine.Object.FindObjectOfType<RecipeView_GonroCard>();
				card.cardImage.GetComponent<UGUIEvent_Click>().OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null));
				PlayerLoop.RunFrames(30);
				Assert.Equal(WarningMessageText.LackOfCookpointAndUseRecover, Single.UIRestaurant.m_WarningMessage);
				Assert.Null(Host.Server.LastRequest<Req_TreatHunter>());
			}
			finally
			{
				Host.Stop();
			}
		}

		static NSocialInfo Social(int userId, string name, SocialState state)
		{
			return new NSocialInfo { UserId = userId, UserName = name, Level = 5, SocialState = (int)state, SocialType = (int)SocialType.Friend,
				RegistTime = "2026-12-01 10:00:00", UserComment = "" };
		}

		// The player opens the friend panel from the main menu with the server listing these friends and requests.
		static FriendPanel OpenFriends(params NSocialInfo[] social)
		{
			Res_GetSocialList list = new Res_GetSocialList { SocialType = (int)SocialType.Friend, FriendToDelete = "" };
			list.SocialList.AddRange(social);
			Host.Server.Queue("GetSocialList", list);
			MainMenu("main friend");
			PlayerLoop.RunFrames(60);
			return UnityEngine.Object.FindObjectOfType<FriendPanel>();
		}

		// The player opens the friend panel and taps its waiting tab; the server lists the same friends and requests for both.
		static void OpenWaiting(params NSocialInfo[] social)
		{
			FriendPanel panel = OpenFriends(social);
			Res_GetSocialList list = new Res_GetSocialList { SocialType = (int)SocialType.Empty, FriendToDelete = "" };
			list.SocialList.AddRange(social);
			Host.Server.Queue("GetSocialList", list);
			Tap(panel.ToggleGroup_Friend.ToggleButtonList[(int)CFriendToggleType.WAITING]);
			PlayerLoop.RunFrames(30);
		}

		// The friend list's card showing this friend (the list recycles rows and hands each its friends).
		static FriendPanelItemButton Row(string name)
		{
			foreach (FriendPanelItemContent row in Single.UIPanel.Get<FriendPanel>().m_ScrollView.GetComponentsInChildren<FriendPanelItemContent>(true))
			{
				FriendPanelItemButton card = Array.Find(row.Contents, c => c.gameObject.activeInHierarchy && c.GetFriendInfo().Name == name);
				if (card != null)
					return card;
			}
			return null;
		}

		// A friend card made by hand for this friend, as the list's rows make theirs.
		static FriendPanelItemButton Card(string name)
		{
			FriendPanelItemButton card = Single.Resource.GetObjectComponent<FriendPanelItemButton>("FriendPanelItemButton");
			card.SetFriendInfo(Single.User.GetFriendInfoListByFriendType(CFriendType.Friend).Find(f => f.Name == name));
			return card;
		}

		// The player opens the friend list (Piyo, user 211, is a friend unless said otherwise) and taps Piyo's card; the server
		// answers with Piyo's restaurant.
		static void VisitPiyo(SocialState state = SocialState.Accept)
		{
			OpenFriends(Social(211, "Piyo", state));
			// Piyo who has left is in none of the panel's lists: his card is made as the list would make it.
			FriendPanelItemButton row = state == SocialState.Accept ? Row("Piyo") : Card("Piyo");
			Tap(row);
			Host.Server.Queue("VisitSocial", new Res_VisitSocial { SocialUserId = 211, SocialType = (int)SocialType.Friend, Name = "Piyo", Level = 5,
				SecurityCode = "", UserComment = "Hello", FriendToDelete = "", WaiterInfo = new NWaiterInfo() });
			row.OnPointerDown(new UnityEngine.EventSystems.PointerEventData(null));
			row.m_ButtonFriendCard.onClick.Invoke();
			PlayerLoop.RunFrames(120);
		}

		static int AcceptedFriends()
		{
			return Single.User.GetFriendInfoListByAcceptState(CFriendType.Friend, CFriendAcceptState.Accepted).Count;
		}

		// The player taps a button on a card (a hidden button takes no tap).
		static void Press(UnityEngine.UI.Button button)
		{
			button.OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null));
			PlayerLoop.RunFrames(30);
		}

		// Accept and refuse requests: on the waiting tab the player taps the accept button on Mimi's card and confirms (the
		// request goes to the server and Mimi becomes a friend), then the refuse button on Nana's card and confirms (Nana's
		// request is deleted and she leaves the list).
		[Fact]
		public void AcceptAndRefuseFriendRequests()
		{
			BootPlayer();
			try
			{
				OpenWaiting(Social(11, "Piyo", SocialState.Accept), Social(12, "Mimi", SocialState.Waiting), Social(14, "Nana", SocialState.Waiting));
				Press(Row("Mimi").m_ButtonAcceptFriend);
				Assert.True(Single.UIPanel.IsPopupOpened<WarningPanel>());
				Host.Server.Queue("UpdateSocialState", new Res_UpdateSocialState { FriendToDelete = "" });
				Tap(Single.UIPanel.Get<WarningPanel>().Button_Confirm);
				Req_UpdateSocialState sent = Host.Server.LastRequest<Req_UpdateSocialState>();
				Assert.Equal(12, sent.SocialStateDataList[0].SocialUserId);
				Assert.Equal(2, AcceptedFriends());

				Press(Row("Nana").m_ButtonReleaseFriend);
				Assert.True(Single.UIPanel.IsPopupOpened<WarningPanel>());
				Host.Server.Queue("UpdateSocialState", new Res_UpdateSocialState { FriendToDelete = "" });
				Tap(Single.UIPanel.Get<WarningPanel>().Button_Confirm);
				sent = Host.Server.LastRequest<Req_UpdateSocialState>();
				Assert.Equal(14, sent.SocialStateDataList[0].SocialUserId);
				Assert.Equal((int)CFriendSocialState.DELETE, sent.SocialState);
				Assert.DoesNotContain(Single.User.GetFriendInfoListByFriendType(CFriendType.Friend), f => f.Name == "Nana");
				Assert.Null(Row("Nana"));
				Assert.Equal(2, AcceptedFriends());
			}
			finally
			{
				Host.Stop();
			}
		}

		// A full friend list (three of three slots) refuses to accept another: its message shows and nothing is sent.
		[Fact]
		public void FullFriendList_Warns()
		{
			BootPlayer();
			try
			{
				OpenWaiting(Social(11, "Piyo", SocialState.Accept), Social(13, "Koko", SocialState.Accept), Social(14, "Nana", SocialState.Accept),
					Social(12, "Mimi", SocialState.Waiting));
				Press(Row("Mimi").m_ButtonAcceptFriend);
				Assert.True(Single.UIPanel.IsPopupOpened<WarningPanel>());
				Tap(Single.UIPanel.Get<WarningPanel>().Button_OK);
				Assert.Null(Host.Server.LastRequest<Req_UpdateSocialState>());
				Assert.Equal(3, AcceptedFriends());
			}
			finally
			{
				Host.Stop();
			}
		}

		// A request the other player has withdrawn: the server refuses it, its warning shows and Mimi stays a request.
		[Fact]
		public void RefusedRequest_Warns()
		{
			BootPlayer();
			try
			{
				OpenWaiting(Social(11, "Piyo", SocialState.Accept), Social(12, "Mimi", SocialState.Waiting));
				Press(Row("Mimi").m_ButtonAcceptFriend);
				Host.Server.Queue("UpdateSocialState", new Res_UpdateSocialState { Result = 10010072, FriendToDelete = "" });
				Tap(Single.UIPanel.Get<WarningPanel>().Button_Confirm);
				Assert.NotNull(Host.Server.LastRequest<Req_UpdateSocialState>());
				Assert.True(Single.UIPanel.IsPopupOpened<WarningPanel>());
				Assert.Equal(Boot.Text(10010072), Single.UIPanel.Get<WarningPanel>().GetMessage().Replace("\n", ""));
				Assert.Equal(1, AcceptedFriends());
			}
			finally
			{
				Host.Stop();
			}
		}

		// Delete: the player holds a friend's row until the delete question comes and confirms; the friend leaves the list.
		[Fact]
		public void DeleteAFriend()
		{
			BootPlayer();
			try
			{
				OpenFriends(Social(11, "Piyo", SocialState.Accept), Social(13, "Koko", SocialState.Accept));
				FriendPanelItemButton row = Row("Koko");
				row.OnPointerDown(new UnityEngine.EventSystems.PointerEventData(null));
				PlayerLoop.RunFrames(90);
				Assert.True(Single.UIPanel.IsPopupOpened<WarningPanel>());
				Host.Server.Queue("UpdateSocialState", new Res_UpdateSocialState { FriendToDelete = "" });
				Tap(Single.UIPanel.Get<WarningPanel>().Button_Confirm);
				Req_UpdateSocialState sent = Host.Server.LastRequest<Req_UpdateSocialState>();
				Assert.Equal(13, sent.SocialStateDataList[0].SocialUserId);
				Assert.Equal((int)CFriendSocialState.MOVE, sent.SocialState);
				Assert.Equal(new[] { "Piyo" }, Single.User.GetFriendInfoListByAcceptState(CFriendType.Friend, CFriendAcceptState.Accepted).ConvertAll(f => f.Name));
			}
			finally
			{
				Host.Stop();
			}
		}

		// Visit: the player taps a friend's card; the friend's restaurant is asked for and shown (the player is visiting), and the
		// friend HUD's home button brings the player back.
		[Fact]
		public void VisitAFriendAndComeBack()
		{
			BootPlayer();
			try
			{
				VisitPiyo();
				Assert.Equal(211, Host.Server.LastRequest<Req_VisitSocial>().SocialUserId);
				Assert.True(Single.User.IsVisitFriend());
				Assert.Equal(211, Single.User.GetFriendUserId());

				Single.UIRestaurant.Indicator_FriendMainUI.DispatchEvent(new BaseEvent("friend gotohome"));
				PlayerLoop.RunFrames(120);
				Assert.False(Single.User.IsVisitFriend());
			}
			finally
			{
				Host.Stop();
			}
		}

		// Change the name: on the player's own profile the name button opens the name window; the name typed goes to the server and,
		// once it answers, shows on the profile and in the player's data.
		[Fact]
		public void Profile_ChangesTheName()
		{
			Boot.ToRestaurant();
			try
			{
				Single.UIPanel.m_OpenProfilePanel = true;
				Single.UIPanel.OpenPanel<ProfileUIPanel>();
				PlayerLoop.RunFrames(60);
				ProfilePanel profile = UnityEngine.Object.FindObjectOfType<ProfilePanel>();
				profile.friendUI.Button_Name[0].onClick.Invoke();
				PlayerLoop.RunFrames(30);
				InputWindow window = UnityEngine.Object.FindObjectOfType<InputWindow>();
				window.inputField.text = "Hana";
				window.inputField.onEndEdit.Invoke("Hana");
				Host.Server.Queue("UpdatePlayerName", new Res_UpdatePlayerName());
				window.buttonYes.onClick.Invoke(window.buttonYes);
				PlayerLoop.RunFrames(60);
				Assert.Equal("Hana", Host.Server.LastRequest<Req_UpdatePlayerName>().Name);
				Assert.Equal("Hana", Single.User.NickName);
				Assert.Equal("Hana", profile.friendUI.Text_Name.text);
			}
			finally
			{
				Host.Stop();
			}
		}

		// Details: from the player's own profile the restaurant's info button opens the restaurant detail and a recipe category's
		// button opens the recipe detail.
		[Fact]
		public void Profile_OpensRestaurantAndRecipeDetails()
		{
			BootPlayer();
			try
			{
				Single.UIPanel.m_OpenProfilePanel = true;
				Single.UIPanel.OpenPanel<ProfileUIPanel>();
				PlayerLoop.RunFrames(60);
				ProfilePanel profile = UnityEngine.Object.FindObjectOfType<ProfilePanel>();
				profile.restaurantUI.Button_Info.onClick.Invoke();
				PlayerLoop.RunFrames(60);
				Assert.True(IsOpen<ProfileRestaurantDetailPanel>());
				Single.UIPanel.Get<ProfileRestaurantDetailPanel>().Dismiss();
				PlayerLoop.RunFrames(60);

				profile.RecipeInfo[0].Button_Recipe.onClick.Invoke();
				PlayerLoop.RunFrames(60);
				Assert.True(IsOpen<ProfileRecipeDetailPanel>());
			}
			finally
			{
				Host.Stop();
			}
		}

		// A friend's profile: while visiting Piyo the friend HUD's profile button opens Piyo's profile with Piyo's name.
		[Fact]
		public void FriendsProfile()
		{
			BootPlayer();
			try
			{
				VisitPiyo();
				Single.UIRestaurant.Indicator_FriendMainUI.DispatchEvent(new BaseEvent("friend main profile"));
				PlayerLoop.RunFrames(60);
				Assert.True(IsOpen<FriendProfilePanel>());
				Assert.Equal("Piyo", UnityEngine.Object.FindObjectOfType<FriendProfilePanel>().friendUI.Text_Name.text);
			}
			finally
			{
				Host.Stop();
			}
		}

		// Ranking lists: the event button asks for the running ranking events and the picked event's ranking; the panel shows its top
		// cooks and the player's own rank, and the ranking button lists every ranked cook.
		[Fact]
		public void RankingEvent_ListsTheRanking()
		{
			Boot.ToRestaurant();
			try
			{
				Res_GetRankingList events = new Res_GetRankingList();
				events.RankingDataList.Add(new TRankingData { RankingUniqueId = 41, RankingType = (int)RankingType.Collection, RankingSizeType = (int)RankingSizeType.Quantity,
					StartDateTicks = DateTime.UtcNow.AddDays(-1).Ticks, EndDateTicks = DateTime.UtcNow.AddDays(1).Ticks, DelegateResourceName = "", DescriptionResourceName = "",
					DecoResourceName = "", DescriptionURL = "", PointRewardURL = "", RankRewardURL = "", PopUpUIURL = "" });
				Host.Server.Queue("GetRankingList", events);
				Res_GetRankingDetail ranking = new Res_GetRankingDetail { MyRanking = 2, MyPoint = 80 };
				ranking.RankingDetailDataList.Add(new TRankingDetailData { UserId = 21, Name = "Mimi", Point = 120, Rank = 1 });
				ranking.RankingDetailDataList.Add(new TRankingDetailData { UserId = Single.User.ID, Name = "Cook", Point = 80, Rank = 2 });
				Host.Server.Queue("GetRankingDetail", ranking);
				Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.ClickEventBtn();
				PlayerLoop.RunFrames(60);
				Assert.Equal(41ul, Host.Server.LastRequest<Req_GetRankingDetail>().RankingUniqueId);
				EventPanel panel = UnityEngine.Object.FindObjectOfType<EventPanel>();
				Assert.Equal("Mimi", panel.m_Rank_Info_List[0].user_name.text);
				Assert.Equal("Cook", panel.m_Rank_Info_List[1].user_name.text);
				Assert.Equal("80", panel.m_Text_My_Point.text);

				panel.m_Button_Ranking_Detail.onClick.Invoke();
				PlayerLoop.RunFrames(60);
				Assert.True(IsOpen<RankingUserListPanel>());
				RankingUserListContent[] rows = UnityEngine.Object.FindObjectOfType<RankingUserListPanel>().m_RankingUserListScrollRect.List_RankingUserListContents;
				Assert.Equal(new[] { "Mimi", "Cook" }, new[] { rows[0].m_Text_User_Name.text, rows[1].m_Text_User_Name.text });
			}
			finally
			{
				Host.Stop();
			}
		}

		// Two running events: the first one's ranking comes; the player turns to the second, whose ranking the server fails to send,
		// and taps the ranking button: no list opens and the panel goes on.
		[Fact]
		public void RankingButtonOfAnEventWhoseRankingFailedOpensNothing()
		{
			Boot.ToRestaurant();
			try
			{
				Res_GetRankingList events = new Res_GetRankingList();
				foreach (ulong id in new ulong[] { 41, 42 })
					events.RankingDataList.Add(new TRankingData { RankingUniqueId = id, RankingType = (int)RankingType.Collection,
						RankingSizeType = (int)(id == 41 ? RankingSizeType.Quantity : RankingSizeType.MaxSize), StartDateTicks = DateTime.UtcNow.AddDays(-1).Ticks,
						EndDateTicks = DateTime.UtcNow.AddDays(1).Ticks, DelegateResourceName = "", DescriptionResourceName = "", DecoResourceName = "",
						DescriptionURL = "", PointRewardURL = "", RankRewardURL = "", PopUpUIURL = "" });
				Host.Server.Queue("GetRankingList", events);
				Res_GetRankingDetail ranking = new Res_GetRankingDetail { MyRanking = 1, MyPoint = 80 };
				ranking.RankingDetailDataList.Add(new TRankingDetailData { UserId = Single.User.ID, Name = "Cook", Point = 80, Rank = 1 });
				Host.Server.Queue("GetRankingDetail", ranking);
				Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.ClickEventBtn();
				PlayerLoop.RunFrames(60);
				EventPanel panel = UnityEngine.Object.FindObjectOfType<EventPanel>();
				Assert.Equal(41ul, Host.Server.LastRequest<Req_GetRankingDetail>().RankingUniqueId);

				Host.Server.Queue("GetRankingDetail", null);
				panel.m_Button_Next.onClick.Invoke();
				PlayerLoop.RunFrames(120);
				Assert.Equal(42ul, Host.Server.LastRequest<Req_GetRankingDetail>().RankingUniqueId);
				panel.m_Button_Ranking_Detail.onClick.Invoke();
				PlayerLoop.RunFrames(60);
				Assert.False(IsOpen<RankingUserListPanel>());
			}
			finally
			{
				Host.Stop();
			}
		}

		// The ranking event's banners: the panel shows the picture downloaded from the address in the server's event list (a
		// picture served on this machine); a banner whose address answers nothing is left hidden.
		[Fact]
		public void RankingEvent_ShowsTheBannerFromTheServersAddress()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			string site = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
			probe.Stop();
			HttpListener pictures = new HttpListener();
			pictures.Prefixes.Add(site);
			pictures.Start();
			// a PNG's signature and header chunk: 320 x 120
			byte[] png = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 13, 0x49, 0x48, 0x44, 0x52, 0, 0, 1, 64, 0, 0, 0, 120, 8, 6, 0, 0, 0, 0, 0, 0, 0 };
			Task.Run(() =>
			{
				while (pictures.IsListening)
				{
					HttpListenerContext call;
					try { call = pictures.GetContext(); } catch (Exception) { return; }
					call.Response.StatusCode = call.Request.Url.AbsolutePath == "/event41.png" ? 200 : 404;
					if (call.Response.StatusCode == 200)
						call.Response.OutputStream.Write(png, 0, png.Length);
					call.Response.Close();
				}
			});
			Boot.ToRestaurant();
			try
			{
				Res_GetRankingList events = new Res_GetRankingList();
				events.RankingDataList.Add(new TRankingData { RankingUniqueId = 41, RankingType = (int)RankingType.Collection, RankingSizeType = (int)RankingSizeType.Quantity,
					StartDateTicks = DateTime.UtcNow.AddDays(-1).Ticks, EndDateTicks = DateTime.UtcNow.AddDays(1).Ticks, DelegateResourceName = site + "event41.png",
					DescriptionResourceName = site + "gone.png", DecoResourceName = "", DescriptionURL = "", PointRewardURL = "", RankRewardURL = "", PopUpUIURL = "" });
				Host.Server.Queue("GetRankingList", events);
				Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.ClickEventBtn();
				PlayerLoop.RunFrames(60);
				EventPanel panel = UnityEngine.Object.FindObjectOfType<EventPanel>();
				Assert.True(panel.m_Image_Event_Main.gameObject.activeSelf);
				Assert.Equal(new Vector2(320, 120), new Vector2(panel.m_Image_Event_Main.sprite.texture.width, panel.m_Image_Event_Main.sprite.texture.height));
				Assert.False(panel.m_Image_Event_Detail_Back.gameObject.activeSelf);
			}
			finally
			{
				Host.Stop();
				pictures.Close();
			}
		}

		// Send a request: on the friend panel the player taps the code button; the code window asks for a friend code and the
		// code typed there goes to the server with the request. Then, visiting Piyo, who has left the player's friends, the player
		// taps the friend HUD's request button and confirms; the request for Piyo goes to the server.
		[Fact]
		public void SendAFriendRequest()
		{
			BootPlayer();
			try
			{
				FriendPanel panel = OpenFriends();
				Tap(panel.Button_FriendCodeEnter);
				Press(panel.Button_FriendCodeEnter.m_button);
				FriendWarningPanel window = panel.Panel_Warning;
				Assert.True(window.IsOpened() && window.Input_FriendCode.gameObject.activeInHierarchy);
				Assert.Equal(Boot.Text(10010019), window.Text_Message.text);
				window.Input_FriendCode.text = Single.User.SearchCode;	// the player's own code is refused and named so
				Tap(window.Button_Friend);
				Assert.Equal(Boot.Text(10010080).InsertNewLine(18), Single.UIPanel.Get<WarningPanel>().GetMessage());
				Assert.Contains("own", Boot.Text(10010080));
				Assert.Null(Host.Server.LastRequest<Req_UpdateSocialState>());
				Tap(Single.UIPanel.Get<WarningPanel>().Button_OK);
				window.Input_FriendCode.text = "mimi4321";
				Host.Server.Queue("UpdateSocialState", new Res_UpdateSocialState { FriendToDelete = "" });
				Tap(window.Button_Friend);
				Req_UpdateSocialState code = Host.Server.LastRequest<Req_UpdateSocialState>();
				Assert.Equal("mimi4321", code.FriendCode);
				Assert.Equal((int)CFriendSocialState.APPLY, code.SocialState);
				Tap(panel.Button_Close);

				VisitPiyo(SocialState.Leave);
				Single.UIRestaurant.Indicator_FriendMainUI.DispatchEvent(new BaseEvent("friend match"));
				PlayerLoop.RunFrames(30);
				Assert.True(Single.UIPanel.IsPopupOpened<WarningPanel>());
				Host.Server.Queue("UpdateSocialState", new Res_UpdateSocialState { FriendToDelete = "" });
				Tap(Single.UIPanel.Get<WarningPanel>().Button_Confirm);
				Req_UpdateSocialState sent = Host.Server.LastRequest<Req_UpdateSocialState>();
				Assert.Equal((int)CFriendSocialState.APPLY, sent.SocialState);
				Assert.Equal(211, sent.SocialStateDataList[0].SocialUserId);
			}
			finally
			{
				Host.Stop();
			}
		}

		// Ask friends for help: on a called hunter the help button asks whether to call the friends and, once confirmed, the call for
		// that hunter goes to the server.
		[Fact]
		public void AskFriendsForHelp()
		{
			BootPlayer();
			try
			{
				OpenFriends(Social(11, "Piyo", SocialState.Accept), Social(13, "Koko", SocialState.Accept));
				Single.UIPanel.Get<FriendPanel>().Dismiss();
				PlayerLoop.RunFrames(30);
				NChallengeData running = Challenge(7, ChallengeState.Running);
				running.userId = Single.User.ID;
				ChallengePanel panel = OpenChallenges(running);
				Host.Server.Queue("GetDetailChallenge", Detail(7));
				Tap(panel.CoinHunter);
				Tap(UnityEngine.Object.FindObjectOfType<ChallengeHunterPanel>().Button_Help);
				Assert.True(IsOpen<ChallengeWarningPanel>());
				Assert.Null(Host.Server.LastRequest<Req_HelpFriendChallenge>());
				Host.Server.Queue("HelpFriendChallenge", new Res_HelpFriendChallenge { ChallengeUniqueId = 7 });
				Tap(panel.Panel_ChallengeWarning.Button_Yes);
				Assert.Equal(7ul, Host.Server.LastRequest<Req_HelpFriendChallenge>().ChallengeUniqueId);
			}
			finally
			{
				Host.Stop();
			}
		}
	}
}
