// Jobs of part rewards (issue 13), run from the program's start: the host boots the game to the restaurant as a
// returning player, the player opens the reward menus and the server stand-in answers what each test queued.
using System;
using GameProtocol;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityHost;
using Xunit;
using Object = UnityEngine.Object;

namespace Cook2.Tests
{
	public class RewardsTests : IDisposable
	{
		public RewardsTests()
		{
			Host.Start();
		}

		public void Dispose()
		{
			PlayerLoop.Reset();
			Host.Stop();
		}

		// Boots as the host does and presses start; true once the restaurant scene runs.
		static bool BootToRestaurant()
		{
			Host.Server.Queue("Login", Host.ReturningPlayerLogin());
			SceneManager.LoadScene("Intro");
			PlayerLoop.RunUntil(Host.IsStartButtonShown, 3000);
			Host.PressStartButton();
			PlayerLoop.RunUntil(() => SceneManager.GetActiveScene().name == "Restaurant", 3000);
			PlayerLoop.RunFrames(60);
			return SceneManager.GetActiveScene().name == "Restaurant";
		}

		// A week-long mail holding a chef (character 10010, in the shipped table).
		static NReceiveMail ChefMail(ulong id)
		{
			return new NReceiveMail { MailUniqueId = id, ExpireTimeTicks = DateTime.UtcNow.AddDays(7).Ticks, AttachedType = (int)MailAttachedType.Chef, AttachedId = 10010, AttachedOption = 1 };
		}

		// What the main menu's mail box button does (UIManager.onEventMainUI, "main menu mail box").
		static MailBoxPanel OpenMailBox(Res_GetMailboxList mails)
		{
			Host.Server.Queue("GetMailboxList", mails);
			// the mail box prefab's list: its content and its mail item cell, as the prefab wires them
			UGUIScrollView list = Single.UIPanel.Get<MailBoxPanel>().ScrollRect;
			if (list.ScrollRect.content == null)
			{
				list.ScrollRect.content = (RectTransform)new GameObject("Content", typeof(RectTransform)).transform;
				list.ScrollRect.content.SetParent(list.transform, false);
			}
			list.m_CellPrefab = (RectTransform)Resources.Load<GameObject>("MailBoxView_MailItem").transform;
			Single.UIPanel.OpenPanel<MailBoxPanel>();
			PlayerLoop.RunFrames(60);
			return Single.UIPanel.Get<MailBoxPanel>();
		}

		// M1: the mail box asks the server for the mail and lists it.
		[Fact]
		public void MailBoxListsTheServersMail()
		{
			Assert.True(BootToRestaurant());
			Res_GetMailboxList list = new Res_GetMailboxList();
			list.MailList.Add(ChefMail(11));
			list.MailList.Add(ChefMail(12));
			MailBoxPanel panel = OpenMailBox(list);

			Assert.NotNull(Host.Server.LastRequest<Req_GetMailboxList>());
			Assert.True(panel.IsOpened());
			Assert.Equal(2, Single.User.GeneralMailContainer.Count);
		}

		// M1: the player opens a mail holding a chef: the chef and the coins reach the user's data, the mail leaves the
		// box and the reward window shows.
		[Fact]
		public void OpeningAMailGivesItsRewardAndShowsTheRewardWindow()
		{
			Assert.True(BootToRestaurant());
			Res_GetMailboxList mails = new Res_GetMailboxList();
			mails.MailList.Add(ChefMail(21));
			OpenMailBox(mails);
			MailBoxView_MailItem item = Object.FindObjectOfType<MailBoxView_MailItem>();
			Assert.NotNull(item);

			int coins = Single.User.Coin;
			Host.Server.Queue("SetMailOpen", new Res_SetMailOpen
			{
				DeleteUnique = 21,
				AttachedType = (int)MailAttachedType.Chef,
				NewChef = new NChefInfo { CharacterUniqueId = 9001, CharacterId = 10010, ChefLevel = 1 },
				TotalGoods = new NTotalGoods { GoodsType = (int)CGoodsType.Coin, Resource = coins + 500 },
			});
			item.ReceiveButtonFrame.Button.onClick.Invoke();
			PlayerLoop.RunFrames(60);

			Assert.Equal(21ul, Host.Server.LastRequest<Req_SetMailOpen>().MailUniqueId);
			Assert.True(Single.User.HasCharacterInfoByUniqueID(9001));
			Assert.Equal(coins + 500, Single.User.Coin);
			Assert.Empty(Single.User.GeneralMailContainer);
			Assert.True(Single.UIPanel.IsPopupOpened<CommonView_RewardWindow>());
		}
	}
}
