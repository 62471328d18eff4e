/*
 * Drives one food-mail row in the mailbox list: it fills the row's thumbnail, title, countdown and
 * receive button from the model, and lets the player claim the dish. OnInitialize hooks the button
 * and the view's timer events, OnNotify redraws the row and restarts the timer, and OnRelease
 * unhooks those same handlers and stops the timer. When the countdown ends, the mail is removed
 * from the user's food-mail container and the constructor's delete callback runs. A claim first
 * checks for free serving space, then waits for the web send queue to empty, sends the open
 * request and passes the server reply to the mailbox panel.
 */
using System.Collections;
using Cook2.MVC;
using UnityEngine;
using System;
using GameProtocol;
using Cook2;
using Cook2Network;

/// <summary>
/// メールボックス_料理メールコントローラ
/// </summary>
public class MailBoxController_FoodMail : IController<FoodMailModel, MailBoxView_MailItem>
{
    /// <summary>
    /// Callback from the owner, run only when the countdown completes; OnRelease sets it to null so
    /// a released row cannot call it.
    /// </summary>
    private Action OnDelete;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="onDelete"></param>
    public MailBoxController_FoodMail(Action onDelete)
    {
        OnDelete = onDelete;
    }

    /// <summary>
    /// 初期化
    /// </summary>
    protected override void OnInitialize()
    {
        // ボタン押下時のアクションをセット.
        view.ReceiveButtonFrame.Button.onClick.AddListener(OnClick);
		
		// 残り時間変更時のアクションをセットする
		view.m_Timer.onSecondChanged.AddListener(OnSecondChanged);
		// The timer belongs to the view and outlives this hookup, so both handlers must be removed
		// again in OnRelease or it would keep calling into a released controller.
		view.m_Timer.onComplete.AddListener(OnCompleteRemainTime);
    }

    /// <summary>
    /// 開放
    /// </summary>
    protected override void OnRelease()
    {
        OnDelete = null;
        // RemoveAllListeners drops every click listener on this button, not only OnClick.
        view.ReceiveButtonFrame.Button.onClick.RemoveAllListeners();

		view.m_Timer.onSecondChanged.RemoveListener(OnSecondChanged);
		view.m_Timer.onComplete.RemoveListener(OnCompleteRemainTime);
		// Stopping the timer after the listeners are gone ends the tick and completion events for
		// this row.
		view.m_Timer.Stop();
    }

    /// <summary>
    /// 描画更新処理
    /// </summary>
    protected override void OnNotify()
    {
        // サムネイル情報をセット.
        SetThumbNail();

        // タイトル情報をセット.
        SetMailTitle();

        // 残り時間情報をセット.
        SetRemainTime();

        // 受け取りボタンをセット.
        SetReceiveButton();
    }

    /// <summary>
    /// サムネイル情報をセット.
    /// </summary>
    private void SetThumbNail()
    {
        UIThumbNail thumbNailFrame = view.ThumbNailFrame;
        if (thumbNailFrame == null) return;

        // Spine, 画像の表示非表示設定.
        thumbNailFrame.ItemSpine.SetVisible(false);
        thumbNailFrame.ItemImage.SetVisible(true);
        thumbNailFrame.RareStarIcon.SetVisible(false);
        thumbNailFrame.RareStarCount.SetVisible(false);
        thumbNailFrame.FreshIcon.SetVisible(true);

        thumbNailFrame.SetVisibleBackground(MailBoxPanel.MAIL_CATEGORY.FOOD, 1, false);

        // A FoodState of 2 shows the fresh icon and any other state hides it; this decides its
        // final visibility for the redraw.
        if (model.Packet.FoodState == 2)
        {
            thumbNailFrame.FreshIcon.SetVisible(true);
        }
        else
        {
            thumbNailFrame.FreshIcon.SetVisible(false);
        }
        
        // The sprite comes from the recipe's icon file; a missing sprite throws only when
        // SelectServerSetting.m_Exception is set, otherwise the image keeps a null sprite.
        thumbNailFrame.ItemImage.sprite = Single.Resource.GetSprite(model.RecipeData.iconFile);
        if (thumbNailFrame.ItemImage.sprite == null && SelectServerSetting.m_Exception)
        {
            throw new Exception("MailBox(Food) - Not Found Image!! ResourceName = " + model.RecipeData.iconFile);
        }
    }

    /// <summary>
    /// タイトル情報をセット.
    /// </summary>
    private void SetMailTitle()
    {
        UIMailTitle mailTitleFrame = view.MailTitleFrame;
        if (mailTitleFrame == null) return;

        mailTitleFrame.MainTitle.text = Single.Table.GetString(2010003);
        mailTitleFrame.MainTitle.text = StringUtility.ReplaceStringToDot(mailTitleFrame.MainTitle.text);
        // Subtitle is recipe name, " X ", then amount; a recipe named Soup with Amount 3 gives
        // "Soup X 3".
        mailTitleFrame.SubTitle.text = model.RecipeData.name + " X " + model.Packet.Amount;
    }

	/// <summary>
	/// 残り時間情報をセット.
	/// </summary>
	public void SetRemainTime()
	{
		// Called on every redraw, so the timer restarts from the packet's expiry ticks each time;
		// its events then drive OnSecondChanged and OnCompleteRemainTime.
		view.m_Timer.Start(model.Packet.ExpireTimeTicks);
	}

	/// <summary>
	/// 残り秒が変更されたら残り時間表示を更新.
	/// </summary>
	private void OnSecondChanged(Timer timer) {
		UIRemainTime remainTimeFrame = view.RemainTimeFrame;
		if (remainTimeFrame == null) return;

		var builder = new System.Text.StringBuilder();
		// Zero or fewer days picks the first colour tag and more days the second, matching the
		// warning and normal images chosen below. Values are clamped at 0, so with 0 days, 5 hours
		// and 7 minutes the text is the day string filled with "0", then " 05 : 07", and the
		// warning image shows.
		builder.Append(timer.remainedDay <= 0 ? "<color=#ED380DFF>" : "<color=#603C22FF>");
		builder.Append(StringUtility.ReplaceByParameter(Single.Table.GetString(1010013), new string[] { Mathf.Max(0,timer.remainedDay).ToString() }));
		builder.Append(" ");
		builder.Append(string.Format("{0:00} : ", Mathf.Max(0,timer.remainedHour)));
		builder.Append(string.Format("{0:00}", Mathf.Max(0,timer.remainedMinute)));
		builder.Append("</color>");
		
		remainTimeFrame.TimeText.text = builder.ToString();
		
		if (timer.remainedDay > 0) {
			remainTimeFrame.NormalTimerImage.SetVisible(true);
			remainTimeFrame.WarningTimerImage.SetVisible(false);
		}
		else {
			remainTimeFrame.WarningTimerImage.SetVisible(true);
			remainTimeFrame.NormalTimerImage.SetVisible(false);
		}
	}

	/// <summary>
	/// 残り時間が0になったときの処理.
	/// </summary>
	private void OnCompleteRemainTime(Timer timer) {
		// The timer is stopped before the row is removed so it raises no more events while the
		// owner deletes it.
		view.m_Timer.Stop();

        Single.User.FoodMailContainer.Remove(model.Packet.MailUniqueId);

		if (OnDelete != null)
		{
			OnDelete();
		}
	}
	
    /// <summary>
    /// 受け取りボタンをセット.
    /// </summary>
    public void SetReceiveButton()
    {
        UIReceiveButton receiveButtonFrame = view.ReceiveButtonFrame;
        if (receiveButtonFrame == null) return;

        receiveButtonFrame.GiftImage.SetVisible(true);
        receiveButtonFrame.AlreadyOpenMailImage.SetVisible(false);
        receiveButtonFrame.NotOpenMailImage.SetVisible(false);
        receiveButtonFrame.FoodImage.SetVisible(false); 
        receiveButtonFrame.ImageMark.SetVisible(false);
    }

    /// <summary>
    /// 受け取りボタン押下時の処理.
    /// </summary>
    private void OnClick()
    {
		// 料理皿の空きチェック
		UserFoodBoxInfo foodBoxInfo = Single.User.GetFoodBoxInfoByUniqueID(model.Packet.MailUniqueId);
		// The request is sent only when the food-state manager reports free room for this recipe
		// and state; otherwise an OK window with a table message opens and nothing is sent. The
		// loading panel opened here is closed in OnCompleteOpenFoodMail.
		if (FoodStateManager.Instance.HasEmptyDistribution(model.Packet.RecipeId, (CFoodState)model.Packet.FoodState))
        {
            // ローディング画面表示.
            Single.UIGlobal.OpenLoadingPanel();
            view.StartCoroutine(CheckRequestOpenFoodMail());
        }
        else
        {
            Single.UIPanel.OpenOkWindow(Single.Table.GetString(2010002), null);
        }
    }

    /// <summary>
    /// サーバーから料理メールの開封申請処理.
    /// </summary>
    private IEnumerator CheckRequestOpenFoodMail()
    {
		// Polls once per frame until no server sends are pending, so this request is sent only
		// after earlier ones have gone out.
		while (Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}
		
        if (Single.Web.GetServerSendCount() == 0)
        {
            // The listener is added just before the request and removed inside the handler, so it
            // serves this one reply.
            Single.Web.AddEventListener("common web complete", OnCompleteOpenFoodMail);
            Single.Web.RequestGetMailOpenFood(Single.Web.GetProtocolSeq(), model.Packet.MailUniqueId);
        }
    }

    /// <summary>
    /// サーバーから料理メールの開封申請完了処理.
    /// </summary>
    /// <param name="_event"></param>
    private void OnCompleteOpenFoodMail(BaseEvent _event)
    {
        // ローディング終了.
        Single.UIGlobal.CloseLoadingPanel();

        string jsonData = Single.Web.GetStringResultData(PROTODEF.SetFoodMailOpen);
        Res_SetFoodMailOpen resultData = GameReceivePacket.ResponsePacketData<Res_SetFoodMailOpen>(jsonData);

        // イベント削除.
        Single.Web.RemoveEventListener("common web complete", OnCompleteOpenFoodMail);
        
        // A null parse, non-zero result or empty JSON ends the handler with the mailbox left
        // unchanged; the loading panel is already closed by then.
        if (resultData == null || resultData.Result != 0 || string.IsNullOrEmpty(jsonData))
        {
            return;
        }

        // The single reply is wrapped in the batch reply type that ProcessDistributeFoodMail
        // takes; DeleteUnique is added only when positive, while FoodResult is always added.
        Res_SetFoodMailOpenAll resultDataAll = new Res_SetFoodMailOpenAll();
        if (resultData.DeleteUnique > 0)
        {
            resultDataAll.DeleteUniqueList.Add(resultData.DeleteUnique);
        }
        resultDataAll.FoodResultList.Add(resultData.FoodResult);

        // メールボックス情報を更新.
        MailBoxPanel mailboxPanel = Single.UIPanel.Get<MailBoxPanel>();
        mailboxPanel.ProcessDistributeFoodMail(resultDataAll);
    }

}
