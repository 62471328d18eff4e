using System.Linq;
using GameProtocol;
using SelleDor.Native;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityHost;
using Xunit;

namespace Cook2.Tests
{
	// Part sdk (issue 15): the SelleDor SDK step of the login chain, through SelleDorManager and PPPlugController to the
	// device's sign-in stand-in the host installs.
	public class SdkTests
	{
		static bool Requested(string protocol)
		{
			lock (Host.Server.Requests)
			{
				return Host.Server.Requests.Any(r => r.Protocol == protocol);
			}
		}

		// K1: a player with no SDK account yet: the SDK sign-in fails, a guest account is made on the device, its id and
		// token are saved on the game server, then the chain hands on to the player's data.
		[Fact]
		public void K1_LoginChainMakesAGuestAccountSavesItAndHandsOn()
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

		// Billing answers unpaid: a store purchase is not started and the caller hears ERROR, nothing is sent to the server.
		[Fact]
		public void PurchaseIsNotStartedAndAnswersError()
		{
			Host.Start();
			try
			{
				Host.Server.Queue("Login", Host.ReturningPlayerLogin());
				SceneManager.LoadScene("Intro");
				PlayerLoop.RunUntil(Host.IsStartButtonShown, 900);
				int sent = Host.Server.Requests.Count;

				PURCHASE_RESULT_CODE? answer = null;
				string product = null;
				SelleDorManager.Instance.Purchase("ruby_100", (result, payload, token, transaction, productId) => { answer = result; product = productId; });
				PlayerLoop.RunFrames(10);

				Assert.Equal(PURCHASE_RESULT_CODE.ERROR, answer);
				Assert.Equal("ruby_100", product);
				Assert.Equal(sent, Host.Server.Requests.Count);
			}
			finally
			{
				Host.Stop();
			}
		}
	}
}
