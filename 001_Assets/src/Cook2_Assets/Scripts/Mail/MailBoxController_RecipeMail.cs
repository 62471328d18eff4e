/*
 * Drives one recipe-mail row in the mail box by filling a MailBoxView_MailItem from a
 * RecipeMailModel. OnInitialize wires the receive button and the view's timer, and OnNotify fills
 * the thumbnail, title and button and starts the timer. The timer then refreshes the
 * remaining-time text every second. When it completes, the mail is removed from the user's
 * recipe-mail container and the owner's delete callback runs. A receive click checks recipe
 * inventory space, shows a loading panel and waits until no other server send is pending. It then
 * sends the open request, and a successful reply shows the reward popup.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using Cook2.MVC;
using GameProtocol;
using Cook2.CommonReward;

/// <summary>
/// 메일 컨트롤러
/// Date		: 2020-11-18
/// </summary>
public class MailBoxController_RecipeMail : IController<RecipeMailModel, MailBoxView_MailItem>
{
	#region Field

	/// <summary>
	/// Owner-supplied callback run after an expired mail is removed; it is nulled in OnRelease so a
	/// released row no longer reports deletions.
	/// </summary>
	private Action OnDelete;

	#endregion

	#region Constructor..

	public MailBoxController_RecipeMail(Action onDelete)
	{
		this.OnDelete = onDelete;
	}


	#endregion

	#region Private Method..

	/// <summary>
	/// 초기화
	/// </summary>
	protected override void OnInitialize()
	{
		// 받기 버튼
		view.ReceiveButtonFrame.Button.onClick.AddListener(this.OnClick);

		// Both timer listeners added here are removed one by one in OnRelease, so the two lists
		// must stay paired.
		view.m_Timer.onSecondChanged.AddListener(this.OnSecondChanged);
		view.m_Timer.onComplete.AddListener(OnCompleteRemainTime);
	}

	/// <summary>
	/// 해제
	/// </summary>
	protected override void OnRelease()
	{
		// Dropped before the timer is stopped, so nothing reaches the owner during teardown.
		this.OnDelete = null;

		// 받기 버튼
		view.ReceiveButtonFrame.Button.onClick.RemoveAllListeners();

		view.m_Timer.onSecondChanged.RemoveListener(this.OnSecondChanged);
		view.m_Timer.onComplete.RemoveListener(OnCompleteRemainTime);
		view.m_Timer.Stop();
	}

	/// <summary>
	/// 데이터가 갱신됐을때 처리
	/// </summary>
	protected override void OnNotify()
	{
		// Recipe mails always show the "new" badge; nothing in this controller hides it again.
		UGUIExpansion.SetVisible(view.NewImage, true);

		// SetRemainTime starts the timer, whose ticks then keep the remaining-time frame current.
		SetThumbNail();
		SetMailTitle();
		SetRemainTime();
		SetReceiveButton();
	}

	/// <summary>
	/// 썸네일 이미지 설정
	/// </summary>
	private void SetThumbNail()
	{
		// The thumbnail is skipped if the view, model or frame is missing, unlike the title
		// setter, which only checks its frame.
		if (view == null) return;
		if (this.model == null) return;

		var frame = view.ThumbNailFrame;
		if (frame == null) return;

		// Recipe thumbnails use the static image rather than the spine, and show the star icon and
		// count but not the fresh icon.
		UGUIExpansion.SetVisible(frame.ItemSpine, false);
		UGUIExpansion.SetVisible(frame.ItemImage, true);

		UGUIExpansion.SetVisible(frame.RareStarIcon, true);
		UGUIExpansion.SetVisible(frame.RareStarCount, true);
		UGUIExpansion.SetVisible(frame.FreshIcon, false);

		// 백그라운드 표시
		frame.SetVisibleBackground(MailBoxPanel.MAIL_CATEGORY.RECIPE, this.model.RecipeData.rareStar, this.model.RecipeData.isPurpleCard);

		// The same rareStar value also picks the background slot in SetVisibleBackground.
		frame.RareStarCount.text = this.model.RecipeData.rareStar.ToString();

		frame.ItemImage.sprite = Single.Resource.GetSprite(this.model.RecipeData.iconFile);

		// A missing icon throws only when SelectServerSetting.m_Exception is set; otherwise the
		// row keeps a null sprite and carries on.
		if (frame.ItemImage.sprite == null)
		{
			if (SelectServerSetting.m_Exception)
				throw new Exception("MailBoxController_RecipeMail - Not Found Image!! ResourceName = " + this.model.RecipeData.iconFile);
			else return;
		}
	}

	/// <summary>
	/// 메일 타이틀 설정
	/// </summary>
	private void SetMailTitle()
	{
		var frame = view.MailTitleFrame;
		if (frame == null) return;

		// 메인 and 서브 타이틀 설정
		frame.MainTitle.text = Single.Table.GetString(this.model.Packet.TitleType);
		// A "###" placeholder in the localized title is replaced with TitleParameter, and a
		// parameter of 0 or less puts in an empty string; for example, a parameter of 3 gives "3".
		if (frame.MainTitle.text.IndexOf("###") >= 0)
		{
			string parameter = string.Empty;
			if (this.model.Packet.TitleParameter > 0) parameter = this.model.Packet.TitleParameter.ToString();
			frame.MainTitle.text = StringUtility.ReplaceByParameter(frame.MainTitle.text, parameter);
		}
		frame.MainTitle.text = StringUtility.ReplaceStringToDot(frame.MainTitle.text);
		// The subtitle is the recipe's table name, looked up when the model was built.
		frame.SubTitle.text = this.model.RecipeData.name;
	}

	/// <summary>
	/// 남은시간 일, 시, 분 표시
	/// </summary>
	public void SetRemainTime()
	{
		// Counts down to the packet's expiry ticks, and the onSecondChanged and onComplete
		// handlers do the display and removal.
		view.m_Timer.Start(this.model.Packet.ExpireTimeTicks);
	}

	private void OnSecondChanged(Timer timer)
	{
		var frame = view.RemainTimeFrame;
		if (frame == null) return;

		StringBuilder builder = new StringBuilder();
		// The first colour tag is used when 0 or fewer whole days remain, and the second
		// otherwise; the same test swaps the timer images below.
		builder.Append(timer.remainedDay <= 0 ? "<color=#ED380DFF>" : "<color=#603C22FF>");

		// 00:00 타입
		builder.Append(StringUtility.ReplaceByParameter(Single.Table.GetString(1010013), Mathf.Max(0, timer.remainedDay).ToString()));
		// For 2 days, 5 hours and 7 minutes, this gives the day string with "2", then a space,
		// then "05 : 07", and negative parts are clamped to 0.
		builder.Append(" ");
		builder.Append(string.Format("{0:00} : ", Mathf.Max(0, timer.remainedHour)));
		builder.Append(string.Format("{0:00}", Mathf.Max(0, timer.remainedMinute)));

		builder.Append("</color>");

		frame.TimeText.text = builder.ToString();

		// 남은일이 0일인 경우 경고 표시로 갱신..
		if (timer.remainedDay > 0)
		{
			UGUIExpansion.SetVisible(frame.NormalTimerImage, true);
			UGUIExpansion.SetVisible(frame.WarningTimerImage, false);
		}
		else
		{
			UGUIExpansion.SetVisible(frame.WarningTimerImage, true);
			UGUIExpansion.SetVisible(frame.NormalTimerImage, false);
		}
	}

	/// <summary>
	/// 남은일,시,분이 0 인 경우 처리 [ERASE]
	/// </summary>
	private void OnCompleteRemainTime(Timer timer)
	{
		// The timer is stopped first so it does not complete again. The mail is then removed from
		// the user data by unique id, and the owner is told so it can drop the row.
		view.m_Timer.Stop();

		Single.User.RecipeMailContainer.Remove(this.model.Packet.MailUniqueId);
		if (this.OnDelete != null) this.OnDelete();
	}

	/// <summary>
	/// 보상 받기 버튼 초기화
	/// </summary>
	public void SetReceiveButton()
	{
		var frame = view.ReceiveButtonFrame;
		if (frame == null) return;

		// Only the gift image is shown on a recipe-mail button; the food, opened/unopened and mark
		// images are hidden.
		UGUIExpansion.SetVisible(frame.GiftImage, true);
		UGUIExpansion.SetVisible(frame.AlreadyOpenMailImage, false);
		UGUIExpansion.SetVisible(frame.NotOpenMailImage, false);
		UGUIExpansion.SetVisible(frame.FoodImage, false);
		UGUIExpansion.SetVisible(frame.ImageMark, false);
	}

	/// <summary>
	/// 선물함 확인 클릭
	/// </summary>
	private void OnClick()
	{
		// 조리 로봇이 꽉찬 경우 팝업 오픈
		if (Single.User.m_dicRecipeInfo.Count >= Single.User.CountRecipeInventory)
		{
			// '%s이(가) 꽉 찼습니다. %s을(를) 비우세요.',
			Single.UIPanel.OpenOkWindow(Single.Table.GetString(2010001), null);
			// When the count of owned recipes is at or above inventory capacity, only the
			// full-inventory message is shown and no request is sent.
			return;
		}

		// The loading panel opened here is closed in OnCompleteOpenRecipeMail when a response
		// arrives.
		Single.UIGlobal.OpenLoadingPanel();
		view.StartCoroutine(this.CheckRequestOpenRecipeMail());
	}

	/// <summary>
	/// 보낼메시지 가 있는지 체크하고 있으면 대기 하다 요청을 보낸다.
	/// </summary>
	private IEnumerator CheckRequestOpenRecipeMail()
	{
		// The loop waits a frame at a time until no other server send is queued, so this request
		// goes out alone.
		while (Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}

		if (Single.Web.GetServerSendCount() == 0)
		{
			// The shared "common web complete" listener is added before the request is sent, so
			// the response cannot be missed.
			Single.Web.AddEventListener("common web complete", this.OnCompleteOpenRecipeMail);
			// 서버의 응답을 처리할 콜백 메소드를 연결..
			Single.Web.RequestSetRecipeMailOpen(Single.Web.GetProtocolSeq(), this.model.Packet.MailUniqueId);
		}
	}

	/// <summary>
	/// 응답 처리
	/// </summary>
	private void OnCompleteOpenRecipeMail(BaseEvent _event)
	{
		// Closed before the result is checked, so a failed reply also clears the loading panel.
		Single.UIGlobal.CloseLoadingPanel();

		string sMsg = Single.Web.GetStringResultData(Cook2Network.PROTODEF.SetRecipeMailOpen);
		var packet = Cook2Network.GameReceivePacket.ResponsePacketData<Res_SetRecipeMailOpen>(sMsg);
		// Removed on every response, so a later completion of some other request does not run this
		// handler.
		Single.Web.RemoveEventListener("common web complete", this.OnCompleteOpenRecipeMail);

		// A null packet, a non-zero Result or an empty message ends here with no reward and no
		// error shown.
		if (packet == null || packet.Result != 0 || string.IsNullOrEmpty(sMsg))
		{
			return;
		}

		// 조리 레시피셋 메일 수령시에만 보상 처리
		Single.UIPanel.Get<MailBoxPanel>().OnCloseRecipeMailRewardPanel(new RecipeMailRewardModel(packet));

		// 보상 데이터
		var model = new CommonRewardModel(packet);
		// The reward popup is set up in its open callback with the packet's rewards and the
		// recipe-mail reward controller.
		Single.UIPanel.OpenPopup<CommonView_RewardWindow>(window =>
		{
			// 보상창 연출로 변경
			window.Initialize(model, new RewardController_RecipeMail());
		});
	}
	#endregion
}
