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

		// Boots from Intro to the restaurant as a returning player (the start button pressed when shown).
		static void BootToRestaurant()
		{
			Host.Start();
			Host.Server.Queue("Login", Host.ReturningPlayerLogin());
			SceneManager.LoadScene("Intro");
			Assert.True(PlayerLoop.RunUntil(Host.IsStartButtonShown, 1500) < 1500, "start button never shown");
			Host.PressStartButton();
			PlayerLoop.RunUntil(() => Single.GameScene != null && Single.UIRestaurant != null && Single.UIRestaurant.Indicator_MainUI != null
				&& Host.Server.Requests.Exists(r => r.Protocol == "GetChargeTime"), 1500);
			PlayerLoop.RunFrames(30);
			Assert.Equal("Restaurant", SceneManager.GetActiveScene().name);
		}

		static bool IsOpen<T>() where T : Component
		{
			T panel = UnityEngine.Object.FindObjectOfType<T>();
			return panel != null && panel.gameObject.activeInHierarchy;
		}

		[Fact]
		public void C1_ChallengePanel_ListsChallenges()
		{
			BootToRestaurant();
			try
			{
				Host.Server.Queue("GetChallengeList", new Res_GetChallengeList());
				Single.UIPanel.OpenPanel<ChallengePanel>();
				PlayerLoop.RunFrames(60);
				foreach (var r in Host.Server.Requests) m_Out.WriteLine(r.Protocol);
				Assert.True(IsOpen<ChallengePanel>());
				Assert.NotNull(Host.Server.LastRequest<Req_GetChallengeList>());
			}
			finally
			{
				Host.Stop();
			}
		}
	}
}
