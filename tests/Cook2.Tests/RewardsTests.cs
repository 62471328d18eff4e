// Jobs of part rewards (issue 13), run from the program's start: the host boots the game to the restaurant as a
// returning player, the player opens the reward menus and the server stand-in answers what each test queued.
using System;
using GameProtocol;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityHost;
using Xunit;

namespace Cook2.Tests
{
	[Collection("Host")]
	public class RewardsTests
	{
		// Boots as the host does and presses start; true once the restaurant scene runs.
		static bool BootToRestaurant()
		{
			Host.Start();
			Host.Server.Queue("Login", Host.ReturningPlayerLogin());
			SceneManager.LoadScene("Intro");
			PlayerLoop.RunUntil(Host.IsStartButtonShown, 3000);
			Host.PressStartButton();
			PlayerLoop.RunUntil(() => SceneManager.GetActiveScene().name == "Restaurant", 3000);
			PlayerLoop.RunFrames(60);
			return SceneManager.GetActiveScene().name == "Restaurant";
		}

		static NReceiveMail Mail(ulong id, uint itemId, int count)
		{
			return new NReceiveMail { MailUniqueId = id, ExpireTimeTicks = DateTime.UtcNow.AddDays(7).Ticks, AttachedType = 1, AttachedId = itemId, AttachedOption = count };
		}

		static void Tap(BaseUIButton button)
		{
			UnityEngine.EventSystems.PointerEventData touch = new UnityEngine.EventSystems.PointerEventData(null);
			button.OnPointerDown(touch);
			button.OnPointerUp(touch);
		}

		// What the main menu's mail box button does (UIManager.onEventMainUI, "main menu mail box").
		static MailBoxPanel OpenMailBox(Res_GetMailboxList list)
		{
			Host.Server.Queue("GetMailboxList", list);
			Single.UIPanel.OpenPanel<MailBoxPanel>();
			PlayerLoop.RunFrames(60);
			return Single.UIPanel.Get<MailBoxPanel>();
		}

		[Fact]
		public void MailBoxListsTheServersMail()
		{
			try
			{
				Assert.True(BootToRestaurant());
				Res_GetMailboxList list = new Res_GetMailboxList();
				list.MailList.Add(Mail(11, 1, 100));
				list.MailList.Add(Mail(12, 2, 5));
				MailBoxPanel panel = OpenMailBox(list);

				Assert.NotNull(Host.Server.LastRequest<Req_GetMailboxList>());
				Assert.True(panel.IsOpened());
				Assert.Equal(2, Single.User.GeneralMailContainer.Count);
			}
			finally
			{
				Host.Stop();
			}
		}
	}
}
