using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using GameProtocol;
using UnityEngine;
using UnityEngine.SceneManagement;
using Cook2.Town;
using UnityHost;
using Xunit;

// The game world (PlayerLoop, singletons, scenes) is one per process: its tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cook2.Tests
{
	// The start: the game driven as the host drives it, checked as the player sees it.
	public class StartTests : IDisposable
	{
		public StartTests()
		{
			Host.Start();
		}

		public void Dispose()
		{
			PlayerLoop.Reset();
			Host.Stop();
		}

		static string Scene()
		{
			return SceneManager.GetActiveScene().name;
		}

		static bool Requested(string protocol)
		{
			lock (Host.Server.Requests)
			{
				return Host.Server.Requests.Any(r => r.Protocol == protocol);
			}
		}

		static int Count(string protocol)
		{
			lock (Host.Server.Requests)
			{
				return Host.Server.Requests.Count(r => r.Protocol == protocol);
			}
		}

		// A row of the shipped string table as a window shows it ('^' is a line break).
		static string Row(uint id)
		{
			XElement row = XDocument.Load(Path.Combine(PlayerLoop.DataRoot, "Resources", "Table", "XMLStringInfoDB.xml")).Descendants("Row")
				.First(r => (string)r.Attribute("StringID") == id.ToString());
			return row.Attribute("String_JP").Value.Replace("^", "\n");
		}

		// The restaurant's first request (GetLimitList) is refused: the network warning opens over the restaurant.
		static NetworkWarningPanel RefusedInTheRestaurant()
		{
			Host.Server.Queue("GetLimitList", null);
			RunToTitle();
			Host.PressStartButton();
			PlayerLoop.RunUntil(() => Single.UIGlobal.IsOpenedWarning(), 600);
			Assert.Equal("Restaurant", Scene());
			NetworkWarningPanel warning = Single.UIGlobal.m_pGlobalCanvas.m_pNetWarning;
			Assert.Equal(Row(1010096) + "\n(PROTODEF : GetLimitList)", warning.m_pMessage.text);
			Assert.False(Requested("GetFoodList"));
			return warning;
		}

		// Intro -> Patch -> Login, up to the title showing its start button.
		static void RunToTitle()
		{
			SceneManager.LoadScene("Intro");
			PlayerLoop.RunUntil(Host.IsStartButtonShown, 900);
			Assert.Equal("Login", Scene());
			Assert.True(Host.IsStartButtonShown(), "the title shows its start button");
		}

		// A returning player starts the game: title, start button, loading, restaurant with the player's values on the HUD.
		[Fact]
		public void StartReachesRestaurantWithThePlayersValues()
		{
			Host.Server.Queue("Login", Host.ReturningPlayerLogin(7, "Hanako"));
			Host.Server.Queue("LoadPlayerData", new RES_LOADPLAYER_DATA { Name = "Hanako", Level = 12, Coin = 12345, Ruby = 67 });
			RunToTitle();
			Assert.True(Requested("Login") && Requested("LoadPlayerData"), "login and player data are requested while the title loads");
			GameObject titleHud = Single.UIGlobal.m_pGlobalCanvas.m_pHUD.gameObject;

			Host.PressStartButton();
			PlayerLoop.RunUntil(() => Requested("GetChargeTime"), 300);
			PlayerLoop.RunFrames(10);

			Assert.Equal("Restaurant", Scene());
			Assert.True(Requested("GetLimitList") && Requested("GetFoodList"), "the restaurant's first requests are sent");
			Assert.Equal(7, Single.User.ID);
			Assert.Equal(12, Single.User.Level);
			Assert.Equal(12345, Single.User.Coin);
			Assert.Equal(67, Single.User.Ruby);
			HUDView hud = Single.UIGlobal.m_pGlobalCanvas.m_pHUD;
			PlayerLoop.RunUntil(() => hud.m_State == HUDView.State.Restaurant, 300);
			Assert.Equal(HUDView.State.Restaurant, hud.m_State);
			Assert.Equal("12345", hud.m_GoodsView.m_ValueText.text);
			Assert.Equal("67", hud.m_RubyView.m_ValueText.text);
			Assert.Equal("12", hud.m_UserInfoView.m_LevelText.text);
			// The restaurant makes its own HUD: the title's HUD object is deleted, one HUD is left.
			Assert.True(titleHud == null, "the title's HUD object is deleted");
			Assert.Single(Resources.FindObjectsOfTypeAll<GameObject>(), g => g.name == "HUDView");
		}

		// The server answers login with an error Result: the network warning shows its message; OK goes back to Intro.
		[Fact]
		public void ErrorResultShowsTheWarningAndOkGoesBackToIntro()
		{
			RES_LOGIN kicked = Host.ReturningPlayerLogin();
			kicked.Result = NETWORK_ERROR.KICK_ERROR;
			Host.Server.Queue("Login", kicked);
			SceneManager.LoadScene("Intro");
			PlayerLoop.RunUntil(() => Single.UIGlobal.IsOpenedWarning(), 900);

			NetworkWarningPanel warning = Single.UIGlobal.m_pGlobalCanvas.m_pNetWarning;
			Assert.True(Single.UIGlobal.IsOpenedWarning(), "the network warning is open");
			Assert.Equal(Boot.Text(1010099), warning.m_pMessage.text);
			Assert.False(Host.IsStartButtonShown());

			warning.RightBtn.onClick.Invoke();
			PlayerLoop.RunUntil(() => Scene() == "Intro", 300);
			Assert.Equal("Intro", Scene());
		}

		// The common OK and Yes/No windows show their text and call back on OK, Yes and No.
		[Fact]
		public void CommonWindowsShowTextAndCallBack()
		{
			Host.Server.Queue("Login", Host.ReturningPlayerLogin());
			RunToTitle();

			bool closed = false;
			Single.UIPanel.OpenOkWindow("Saved.", () => closed = true);
			PlayerLoop.RunFrames(30);
			CommonView_OkWindow ok = Single.UIPanel.Get<CommonView_OkWindow>();
			Assert.True(ok.IsOpened());
			Assert.Equal("Saved.", ok.descriptionLabel.text);
			ok.Dismiss();
			PlayerLoop.RunFrames(30);
			Assert.True(closed, "OK closes the window and calls back");

			int yes = 0, no = 0;
			Single.UIPanel.OpenYesNoWindow("Sell it?", () => yes++, () => no++);
			PlayerLoop.RunFrames(30);
			CommonView_YesNoWindow yesNo = Single.UIPanel.Get<CommonView_YesNoWindow>();
			Assert.Equal("Sell it?", yesNo.descriptionText.text);
			yesNo.yesButton.onClick.Invoke();
			PlayerLoop.RunFrames(30);
			Assert.Equal(1, yes);

			Single.UIPanel.OpenYesNoWindow("Sell it?", () => yes++, () => no++);
			PlayerLoop.RunFrames(30);
			yesNo.noButton.onClick.Invoke();
			PlayerLoop.RunFrames(30);
			Assert.Equal(1, yes);
			Assert.Equal(1, no);
		}

		// Restaurant -> Town -> Restaurant; a player who has not done the tutorial goes to the Tutorial scene.
		[Fact]
		public void SceneMovesToTownBackAndToTutorial()
		{
			Host.Server.Queue("Login", Host.ReturningPlayerLogin());
			RunToTitle();
			Host.PressStartButton();
			PlayerLoop.RunUntil(() => Requested("GetChargeTime"), 300);
			PlayerLoop.RunFrames(10);
			Assert.Equal("Restaurant", Scene());

			LayerManager.Instance.DispatchEvent(new BaseEvent("visit town", null));
			PlayerLoop.RunUntil(() => Scene() == "Town", 600);
			Assert.Equal("Town", Scene());
			PlayerLoop.RunFrames(60);

			TownStep_WorldMap map = Single.TownStep.GetStep(eTownStep.WorldMap) as TownStep_WorldMap;
			Assert.NotNull(map);
			map.OnClick_Restaurant();
			PlayerLoop.RunUntil(() => Scene() == "Restaurant", 600);
			Assert.Equal("Restaurant", Scene());

			PlayerLoop.Reset();
			Host.Start();
			RES_LOGIN beginner = Host.ReturningPlayerLogin();
			beginner.TutorialChapter = 0;
			Host.Server.Queue("Login", beginner);
			SceneManager.LoadScene("Intro");
			PlayerLoop.RunUntil(() => Scene() == "Tutorial" || Host.IsStartButtonShown(), 900);
			if (Host.IsStartButtonShown())
			{
				Host.PressStartButton();
			}
			PlayerLoop.RunUntil(() => Scene() == "Tutorial", 600);
			Assert.Equal("Tutorial", Scene());
		}

		// A refused request shows the network warning; Retry sends it again and its answer starts the restaurant.
		[Fact]
		public void RefusedRequestWarnsAndRetrySendsItAgain()
		{
			Host.Server.Queue("Login", Host.ReturningPlayerLogin());
			NetworkWarningPanel warning = RefusedInTheRestaurant();
			Assert.Equal(Row(1010101), warning.m_pRightText.text);

			warning.RightBtn.onClick.Invoke();
			PlayerLoop.RunUntil(() => Requested("GetChargeTime"), 600);
			Assert.False(Single.UIGlobal.IsOpenedWarning());
			Assert.Equal(2, Count("GetLimitList"));
			Assert.True(Requested("GetFoodList"), "the retried request's answer goes on with the restaurant's start");
		}

		// The network warning's "to title" signs in again: the restaurant is entered with the new login and player data.
		[Fact]
		public void ToTitleSignsInAgainAndUsesTheNewAnswers()
		{
			Host.Server.Queue("Login", Host.ReturningPlayerLogin(7, "Hanako"));
			Host.Server.Queue("LoadPlayerData", new RES_LOADPLAYER_DATA { Name = "Hanako", Level = 12, Coin = 100 });
			NetworkWarningPanel warning = RefusedInTheRestaurant();
			Assert.Equal(7, Single.User.ID);

			Host.Server.Queue("Login", Host.ReturningPlayerLogin(8, "Taro"));
			Host.Server.Queue("LoadPlayerData", new RES_LOADPLAYER_DATA { Name = "Taro", Level = 3, Coin = 500 });
			Assert.Equal(Row(1010102), warning.m_pLeftText.text);
			warning.leftBtn.onClick.Invoke();
			PlayerLoop.RunUntil(() => Count("LoadPlayerData") == 2 && Host.IsStartButtonShown(), 900);
			Assert.Equal(2, Count("Login"));
			Host.PressStartButton();
			PlayerLoop.RunUntil(() => Count("GetChargeTime") == 1, 600);

			Assert.Equal("Restaurant", Scene());
			Assert.Equal(8, Single.User.ID);
			Assert.Equal(500, Single.User.Coin);
			Assert.Equal("token-8", Host.Server.LastRequest<Req_GetChargeTime>().AuthToken);
		}

		// After "to title" and the new sign-in the restaurant's request is refused again: Retry sends it again once and
		// the restaurant's start goes on once.
		[Fact]
		public void RetryAfterToTitleSendsTheRequestOnce()
		{
			Host.Server.Queue("Login", Host.ReturningPlayerLogin());
			NetworkWarningPanel warning = RefusedInTheRestaurant();
			Host.Server.Queue("Login", Host.ReturningPlayerLogin());
			warning.leftBtn.onClick.Invoke();
			PlayerLoop.RunUntil(() => Count("LoadPlayerData") == 2 && Host.IsStartButtonShown(), 900);

			Host.Server.Queue("GetLimitList", null);
			Host.PressStartButton();
			PlayerLoop.RunUntil(() => Single.UIGlobal.IsOpenedWarning(), 600);
			Assert.Equal(2, Count("GetLimitList"));
			warning.RightBtn.onClick.Invoke();
			PlayerLoop.RunUntil(() => Requested("GetChargeTime"), 600);
			Assert.Equal(3, Count("GetLimitList"));
			Assert.Equal(1, Count("GetFoodList"));
		}

		// A refused sign-in: the Loading scene's warning; its Retry signs in once the server answers.
		[Fact]
		public void RefusedSignInWarnsAndRetrySignsIn()
		{
			Host.Server.Queue("Login", null);
			Host.Server.Queue("Login", Host.ReturningPlayerLogin(7, "Hanako"));
			SceneManager.LoadScene("Intro");
			PlayerLoop.RunUntil(() => Single.UIGlobal != null && Single.UIGlobal.IsOpenedWarning(), 900);
			NetworkWarningPanel warning = Single.UIGlobal.m_pGlobalCanvas.m_pNetWarning;
			Assert.Equal(Row(1010095), warning.m_pMessage.text);
			Assert.Equal(Row(1010101), warning.m_pRightText.text);
			Assert.False(Requested("LoadPlayerData"));

			warning.RightBtn.onClick.Invoke();
			PlayerLoop.RunUntil(Host.IsStartButtonShown, 900);
			Assert.Equal(2, Count("Login"));
			Host.PressStartButton();
			PlayerLoop.RunUntil(() => Requested("GetChargeTime"), 600);
			Assert.Equal("Restaurant", Scene());
			Assert.Equal(7, Single.User.ID);
		}

		// The server answers the restaurant's first request (GetLimitList) only after the client's 30 s time-out: the
		// network warning shows and the late answer is left; Retry sends the request again and the restaurant starts once.
		[Fact]
		public void AnAnswerAfterTheTimeOutWaitsForRetry()
		{
			Host.Server.Queue("Login", Host.ReturningPlayerLogin());
			RunToTitle();
			// the server holds its GetLimitList answer until the test lets it go; game time runs on meanwhile
			System.Threading.ManualResetEventSlim answer = new System.Threading.ManualResetEventSlim(false);
			Func<string, int> protocolId = Host.Server.ProtocolId;
			Host.Server.ProtocolId = name => { if (name == "GetLimitList") answer.Wait(60000); return protocolId(name); };
			PlayerLoop.PaceWhileNetworkBusy = false;
			try
			{
				Host.PressStartButton();
				PlayerLoop.RunUntil(() => Single.UIGlobal.IsOpenedWarning(), 30 * 60);
				Assert.Equal("Restaurant", Scene());
				Assert.Equal(Row(1010096) + "\n(PROTODEF : GetLimitList)", Single.UIGlobal.m_pGlobalCanvas.m_pNetWarning.m_pMessage.text);
			}
			finally
			{
				PlayerLoop.PaceWhileNetworkBusy = true;
				answer.Set();
			}
			PlayerLoop.RunFrames(90);
			Assert.True(Single.UIGlobal.IsOpenedWarning(), "the warning stays open");
			Assert.False(Requested("GetFoodList"), "the answer that came after the time-out is not taken");

			Single.UIGlobal.m_pGlobalCanvas.m_pNetWarning.RightBtn.onClick.Invoke();
			PlayerLoop.RunUntil(() => Requested("GetChargeTime"), 600);
			PlayerLoop.RunFrames(30);
			Assert.False(Single.UIGlobal.IsOpenedWarning());
			Assert.Equal(2, Count("GetLimitList"));
			Assert.Equal(1, Count("GetFoodList"));
		}

		// The player presses Retry while the timed-out GetLimitList's answer is still on its way, and that answer comes
		// before the retried one: the late answer is left, no second warning opens and the retried answer starts the
		// restaurant once.
		[Fact]
		public void AnAnswerAfterTheTimeOutAndRetryIsLeft()
		{
			Host.Server.Queue("Login", Host.ReturningPlayerLogin());
			RunToTitle();
			// the server holds each GetLimitList answer until the test lets it go; game time runs on meanwhile
			System.Threading.ManualResetEventSlim first = new System.Threading.ManualResetEventSlim(false);
			System.Threading.ManualResetEventSlim second = new System.Threading.ManualResetEventSlim(false);
			Func<string, int> protocolId = Host.Server.ProtocolId;
			Host.Server.ProtocolId = name => { if (name == "GetLimitList") (Count("GetLimitList") == 1 ? first : second).Wait(60000); return protocolId(name); };
			PlayerLoop.PaceWhileNetworkBusy = false;
			try
			{
				Host.PressStartButton();
				PlayerLoop.RunUntil(() => Single.UIGlobal.IsOpenedWarning(), 30 * 60);
				PlayerLoop.PaceWhileNetworkBusy = true;
				Single.UIGlobal.m_pGlobalCanvas.m_pNetWarning.RightBtn.onClick.Invoke();
				PlayerLoop.RunFrames(10);
				Assert.False(Single.UIGlobal.IsOpenedWarning());
				first.Set();
				PlayerLoop.RunUntil(() => Count("GetLimitList") == 2, 300);
				PlayerLoop.RunFrames(30);
				Assert.False(Single.UIGlobal.IsOpenedWarning(), "the late answer opens no second warning");
			}
			finally
			{
				PlayerLoop.PaceWhileNetworkBusy = true;
				first.Set();
				second.Set();
			}
			PlayerLoop.RunUntil(() => Requested("GetChargeTime"), 600);
			PlayerLoop.RunFrames(30);
			Assert.False(Single.UIGlobal.IsOpenedWarning());
			Assert.Equal(1, Count("GetFoodList"));
		}
	}
}
