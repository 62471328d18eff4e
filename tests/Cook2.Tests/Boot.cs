using GameProtocol;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityHost;
using Xunit;

namespace Cook2.Tests
{
	// The way every part's tests reach the game: booted as the host boots it, a returning player signs in, presses the
	// title's start button and enters the restaurant, whose last start request (GetChargeTime) is answered.
	static class Boot
	{
		// fresh: false keeps the world and the answers a test queued after its own Host.Start().
		public static void ToRestaurant(bool fresh = true)
		{
			if (fresh)
				Host.Start();
			Host.Server.Queue("Login", Host.ReturningPlayerLogin());
			SceneManager.LoadScene("Intro");
			Assert.True(PlayerLoop.RunUntil(Host.IsStartButtonShown, 3000) < 3000, "the title's start button never showed");
			Host.PressStartButton();
			PlayerLoop.RunUntil(() => SceneManager.GetActiveScene().name == "Restaurant" && Host.Server.LastRequest<Req_GetChargeTime>() != null, 3000);
			PlayerLoop.RunFrames(60);
			Assert.Equal("Restaurant", SceneManager.GetActiveScene().name);
		}
	}
}
