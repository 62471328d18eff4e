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
			Boot.ToRestaurant();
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
			Boot.ToRestaurant();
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

		// The player taps one of the panel's buttons.
		static void Tap(BaseUIButton button)
		{
			UnityEngine.EventSystems.PointerEventData touch = new UnityEngine.EventSystems.PointerEventData(null);
			button.OnPointerDown(touch);
			button.OnPointerUp(touch);
			PlayerLoop.RunFrames(30);
		}

		// M1: receive all: the player confirms, every mail's reward reaches the user's data and the all-receive window shows.
		[Fact]
		public void ReceiveAllGivesEveryRewardAndShowsTheAllReceiveWindow()
		{
			Boot.ToRestaurant();
			Res_GetMailboxList mails = new Res_GetMailboxList();
			mails.MailList.Add(ChefMail(31));
			mails.MailList.Add(ChefMail(32));
			MailBoxPanel panel = OpenMailBox(mails);

			Res_SetMailOpenAll all = new Res_SetMailOpenAll();
			all.DeleteUniqueList.AddRange(new ulong[] { 31, 32 });
			all.NewChefList.Add(new NChefInfo { CharacterUniqueId = 9101, CharacterId = 10010, ChefLevel = 1 });
			all.NewChefList.Add(new NChefInfo { CharacterUniqueId = 9102, CharacterId = 10010, ChefLevel = 1 });
			all.TotalGoodsList.Add(new NTotalGoods { GoodsType = (int)CGoodsType.Ruby, Resource = Single.User.Ruby + 20 });
			Host.Server.Queue("SetMailOpenAll", all);
			int rubies = Single.User.Ruby;
			Tap(panel.ReceiveAllButton);
			Single.UIPanel.Get<Cook2.Town.CommonView_YesNoWindow>().yesButton.onClick.Invoke();
			PlayerLoop.RunFrames(60);

			Req_SetMailOpenAll sent = Host.Server.LastRequest<Req_SetMailOpenAll>();
			Assert.Equal(2, sent.SelectedCount);
			Assert.Equal(32ul, sent.LastMailUniqueId);
			Assert.True(Single.User.HasCharacterInfoByUniqueID(9101) && Single.User.HasCharacterInfoByUniqueID(9102));
			Assert.Equal(rubies + 20, Single.User.Ruby);
			Assert.Empty(Single.User.GeneralMailContainer);
			Assert.True(Single.UIPanel.IsPopupOpened<AllReceivePanel>());
		}

		// M1: delete read mail: only the opened mails are sent for deletion and leave the box; with none read, nothing is sent.
		[Fact]
		public void DeleteReadMailRemovesOnlyTheOpenedMails()
		{
			Boot.ToRestaurant();
			Res_GetMailboxList mails = new Res_GetMailboxList();
			mails.MailList.Add(new NReceiveMail { MailUniqueId = 41, ExpireTimeTicks = DateTime.UtcNow.AddDays(7).Ticks, IsOpen = true });
			mails.MailList.Add(ChefMail(42));
			MailBoxPanel panel = OpenMailBox(mails);

			Res_SetMailDeleteAll deleted = new Res_SetMailDeleteAll();
			deleted.DeleteUniqueList.Add(41);
			Host.Server.Queue("SetMailDeleteAll", deleted);
			Tap(panel.DeleteReadMailButton);
			PlayerLoop.RunFrames(30);

			Assert.Equal(new ulong[] { 41 }, Host.Server.LastRequest<Req_SetMailDeleteAll>().SelectedUniqueIdList);
			Assert.Equal(new ulong[] { 42 }, Single.User.GeneralMailContainer.Keys);

			int sent = Host.Server.Requests.Count;
			Tap(panel.DeleteReadMailButton);
			Assert.Equal(sent, Host.Server.Requests.Count);
		}

		// M2: entering the restaurant asks for the login bonus and opens the attendance window with the server's answer.
		// (Its daily reward card does not show yet: the card prefab's RecipeCardIndicator.object_Card lies deeper than
		// the Unity stand-in fills a blank prefab.)
		[Fact]
		public void EnteringTheRestaurantShowsTheDaysAttendanceReward()
		{
			Res_GetLoginBonusList bonus = new Res_GetLoginBonusList
			{
				RewardDayItem = new NRewardLoginBonusItem { Day = 3, RewardUnitType = (int)UnitType.CookObject, RewardItemId = 20001, RewardItemCount = 1 },
			};
			Host.Server.Queue("GetLoginBonusList", bonus);
			Boot.ToRestaurant(fresh: false);
			PlayerLoop.RunFrames(90);

			Assert.NotNull(Host.Server.LastRequest<Req_GetLoginBonusList>());
			AttendanceRewardPanel attendance = Single.UIPanel.Get<AttendanceRewardPanel>();
			Assert.True(attendance.IsOpened());
		}
	}
}
