using System;
using Cook2Network;
using GameProtocol;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityHost;
using Xunit;
using Xunit.Abstractions;

namespace Cook2.Tests
{
	// Jobs C1/C2 (challenge) and F1-F4 (social): the game booted as the host boots it, the player in the restaurant,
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
		public void C1_ChallengePanel_ListsChallengesAndRewardCount()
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
		public void C2_ChallengeBoard_ShowsRemainingRewards()
		{
			Boot.ToRestaurant();
			try
			{
				Host.Server.Queue("GetChallengeBoardInfo", BoardInfo(4));
				Host.Server.Queue("GetChallengeBoardList", new Res_GetChallengeBoardList());
				MainMenu("main menu challengeboard");
				PlayerLoop.RunFrames(60);
				foreach (var r in Host.Server.Requests) m_Out.WriteLine(r.Protocol);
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

		[Fact]
		public void F1_FriendPanel_ListsFriends()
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

		[Fact]
		public void F2_Profile_OpensOwnProfile()
		{
			Boot.ToRestaurant();
			try
			{
				// The HUD's profile button (IndicatorController_RestaurantUserInfo.OnOpenProfilePanel) once the HUD has its
				// controller; until the restaurant start sets it, the panel is opened by the call that button makes.
				Single.UIPanel.m_OpenProfilePanel = true;
				Single.UIPanel.OpenPanel<ProfileUIPanel>();
				PlayerLoop.RunFrames(60);
				ProfileUIPanel panel = UnityEngine.Object.FindObjectOfType<ProfileUIPanel>();
				Assert.True(panel != null && panel.gameObject.activeInHierarchy);
				Assert.NotNull(Host.Server.LastRequest<Req_GetRecipeCookPointList>());
			}
			finally
			{
				Host.Stop();
			}
		}

		[Fact]
		public void F3_EventButton_OpensRankingEvents()
		{
			Boot.ToRestaurant();
			try
			{
				Single.UIRestaurant.Indicator_MainUI.MenuLeftBottom_Main.ClickEventBtn();
				PlayerLoop.RunFrames(60);
				EventPanel panel = UnityEngine.Object.FindObjectOfType<EventPanel>();
				Assert.True(panel != null && panel.gameObject.activeInHierarchy);
				Assert.NotNull(Host.Server.LastRequest<Req_GetRankingList>());
			}
			finally
			{
				Host.Stop();
			}
		}

		[Fact]
		public void F4_GuestBook_ShowsTheTimeLine()
		{
			Boot.ToRestaurant();
			try
			{
				Res_GetTimeLineList list = new Res_GetTimeLineList();
				list.TimeLineInfoList.Add(new NTimeLineInfo { UserId = 7, UserName = "Piyo", Level = 12, TimeLineTypeId = 1, ActionDateTicks = DateTime.UtcNow.Ticks });
				list.TimeLineInfoList.Add(new NTimeLineInfo { UserId = 8, UserName = "Mimi", Level = 3, TimeLineTypeId = 2, ActionDateTicks = DateTime.UtcNow.Ticks });
				Host.Server.Queue("GetTimeLineList", list);
				MainMenu("main menu guestbook");
				PlayerLoop.RunFrames(60);
				GuestBookView_MainWindow book = UnityEngine.Object.FindObjectOfType<GuestBookView_MainWindow>();
				Assert.True(book != null && book.gameObject.activeInHierarchy);
				Assert.Equal(new[] { "Piyo", "Mimi" }, Single.GuestBook.TimeLineModels.ConvertAll(m => m.UserName));
				Assert.False(book.EmptyBalloon.Go.activeSelf);
			}
			finally
			{
				Host.Stop();
			}
		}

		[Fact]
		public void C1_StartChallenge_NeedsTheCoinPrice()
		{
			Boot.ToRestaurant();
			try
			{
				Host.Server.Queue("GetChallengeBoardInfo", BoardInfo());
				MainMenu("main menu challenge");
				PlayerLoop.RunFrames(60);
				ChallengePanel panel = UnityEngine.Object.FindObjectOfType<ChallengePanel>();
				CUserChallengeInfo info = new CUserChallengeInfo();
				info.State = ChallengeState.Waiting;
				info.Type = ChallengeType.Basic;
				info.MoneyType = CGoodsType.Coin;
				info.Price = (int)Single.User.Coin + 100;
				info.ChallengeUniqueID = 5;
				panel.SetChallengeInfo(info);
				// The player confirms the start on the challenge warning panel.
				panel.Panel_ChallengeWarning.m_WarningState = ChallengeWarningPanel.ChallengeWarningState.CHALLENGE;
				typeof(ChallengePanel).GetMethod("onEventWarningPanel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
					.Invoke(panel, new object[] { new BaseEvent("confirm") });
				PlayerLoop.RunFrames(30);
				Assert.Equal(WarningMessageText.LackOfCoin, Single.UIRestaurant.m_WarningMessage);
				Assert.Null(Host.Server.LastRequest<Req_StartChallenge>());

				// With the price in hand the start goes to the server.
				info.Price = 0;
				panel.SetChallengeInfo(info);
				panel.Panel_ChallengeWarning.m_WarningState = ChallengeWarningPanel.ChallengeWarningState.CHALLENGE;
				typeof(ChallengePanel).GetMethod("onEventWarningPanel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
					.Invoke(panel, new object[] { new BaseEvent("confirm") });
				PlayerLoop.RunFrames(30);
				Assert.NotNull(Host.Server.LastRequest<Req_StartChallenge>());
			}
			finally
			{
				Host.Stop();
			}
		}
	}
}
