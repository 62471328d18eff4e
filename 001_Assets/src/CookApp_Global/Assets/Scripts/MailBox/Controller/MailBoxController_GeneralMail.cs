/*
 * Drives one general-mail row in the mailbox list: it shows the new icon, a thumbnail and subtitle
 * chosen by the attachment type, a countdown and a receive button whose image depends on
 * attachment and open state. OnInitialize hooks the button and the view's timer events, OnNotify
 * redraws everything and restarts the timer, and OnRelease unhooks the same handlers and stops the
 * timer. On expiry the mail is removed from the user's general-mail container and the delete
 * callback runs. A press waits for the web send queue to empty, sends the open request, then
 * either shows the text in a popup or hands the reward to the mailbox panel and opens the reward
 * window.
 */
using System.Collections;
using Cook2.CommonReward;
using Cook2;
using Cook2.MVC;
using Cook2Network;
using GameProtocol;
using UnityEngine;
using System;

/// <summary>
/// メールボックス_通常メールコントローラ
/// </summary>
public class MailBoxController_GeneralMail : IController<GeneralMailModel, MailBoxView_MailItem>
{
    /// <summary>
    /// Callback from the owner, run only when the countdown completes; OnRelease sets it to null.
    /// </summary>
    private Action OnDelete;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="onDelete"></param>
    public MailBoxController_GeneralMail(Action onDelete)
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
		// The timer lives on the view, so both handlers are removed again in OnRelease to stop
		// calls into a released controller.
		view.m_Timer.onComplete.AddListener(OnCompleteRemainTime);
    }

    /// <summary>
    /// 開放
    /// </summary>
    protected override void OnRelease()
    {
        OnDelete = null;
        // RemoveAllListeners clears every click listener on this button, not only OnClick.
        view.ReceiveButtonFrame.Button.onClick.RemoveAllListeners();
		
		view.m_Timer.onSecondChanged.RemoveListener(OnSecondChanged);
		view.m_Timer.onComplete.RemoveListener(OnCompleteRemainTime);
		view.m_Timer.Stop();
    }

    /// <summary>
    /// 描画更新処理
    /// </summary>
    protected override void OnNotify()
    {
        // New icon.
        this.SetNewFlagIcon();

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
    /// New icon.
    /// </summary>
    private void SetNewFlagIcon()
    {
        // The row counts as new while it has an attachment or is still unopened: an Empty mail
        // with IsOpen false is new, an Empty mail with IsOpen true is not, and any attached mail
        // is new whatever IsOpen holds.
        bool isNewFlagIconFlag = (this.model.Packet.AttachedType != (int)MailAttachedType.Empty) || !this.model.Packet.IsOpen ? true : false;
        view.NewImage.SetVisible(isNewFlagIconFlag);

        if (isNewFlagIconFlag == false)
        {
            this.model.Packet.IsOpen = true;
        }
    }

    /// <summary>
    /// サムネイル情報をセット.
    /// </summary>
    private void SetThumbNail()
    {
		// Redraw can run without a view or packet, so these guards return before any UI or table
		// access.
		if (view == null) return;

        UIThumbNail thumbNailFrame = view.ThumbNailFrame;
        if (thumbNailFrame == null) return;
        
        // Spine, 画像の表示非表示設定.
        thumbNailFrame.RareStarIcon.SetVisible(false);
        thumbNailFrame.RareStarCount.SetVisible(false);
        thumbNailFrame.FreshIcon.SetVisible(false);

        thumbNailFrame.SetVisibleBackground(MailBoxPanel.MAIL_CATEGORY.MESSAGE, 1, false);

        // Spine position and scale are reset on every redraw because the character case below
        // moves the Spine down by 50; a reused row would otherwise keep that offset.
        thumbNailFrame.ItemSpine.transform.localPosition = new Vector3(0, 0, 0);
        thumbNailFrame.ItemSpine.transform.localScale = new Vector3(0.005f, 0.005f, 0.005f);

		// メール画像の決定.
		if (model == null || model.Packet == null) return;
        // Attachment type picks the thumbnail: Empty uses a fixed icon, Item, Cobject, Tool and
        // Material use a sprite from their table record, and Chef and Waiter load a Spine
        // skeleton. Any other value leaves the thumbnail as reset above.
        switch ((MailAttachedType)model.Packet.AttachedType)
        {
            // 空
            case MailAttachedType.Empty:
                thumbNailFrame.ItemSpine.SetVisible(false);
                thumbNailFrame.ItemImage.SetVisible(true);

                thumbNailFrame.ItemImage.sprite = Single.Resource.GetSprite("UI/Icon/Icon_pekori");
                // A missing sprite throws only when SelectServerSetting.m_Exception is set;
                // otherwise the row shows a null sprite.
                if (thumbNailFrame.ItemImage.sprite == null && SelectServerSetting.m_Exception)
                {
                    throw new Exception("MailBox(Mail) - Not Found Image!! ResourceName = UI/Icon/Icon_pekori");
                }
                break;

            // アイテム
            case MailAttachedType.Item:
                thumbNailFrame.ItemSpine.SetVisible(false);
                thumbNailFrame.ItemImage.SetVisible(true);

                ShopItemInfo shopItemInfo = Single.Table.GetShopItemInfo(model.Packet.AttachedId);
                if(shopItemInfo.Equals(null))
                {
                    if (SelectServerSetting.m_Exception)
                    {
                        throw new Exception("MailBox(Item) - Not Found ShopItemInfo !!");
                    }
                    return;
                }
				// For items the AttachedId is looked up in the shop item table and its resource
				// path names the sprite.
				thumbNailFrame.ItemImage.sprite = Single.Resource.GetSprite(shopItemInfo.ResourcePath);
                if (thumbNailFrame.ItemImage.sprite == null && SelectServerSetting.m_Exception)
                {
                    throw new Exception("MailBox(Item) - Not Found Image!! ResourceName = " + shopItemInfo.ResourcePath);
                }
                break;

            // 城オブジェクト
            case MailAttachedType.Cobject:
                ObjectInfo objectInfo = Single.Table.GetObjectInfo(model.Packet.AttachedId);
                if (objectInfo.Equals(null) && SelectServerSetting.m_Exception)
                {
                    throw new Exception("MailBox(Cobject) - Not Found ObjectInfo !!");
                }

                thumbNailFrame.ItemSpine.SetVisible(false);
                thumbNailFrame.ItemImage.SetVisible(true);
                // Cobjects are shown as a flat sprite from the object's UI resource path, with the
                // Spine hidden.
                thumbNailFrame.ItemImage.sprite = Single.Resource.GetSprite(objectInfo.ResourcePathByUI);
                break;

            // シェフ
            // ウェイター
            case MailAttachedType.Chef:
            case MailAttachedType.Waiter:
                // Characters use the animated Spine instead of the flat image.
                thumbNailFrame.ItemSpine.SetVisible(true);
                thumbNailFrame.ItemImage.SetVisible(false);

                CCharacterInfo characterInfo = Single.Table.GetCharacterInfo(model.Packet.AttachedId);
                if (characterInfo.Equals(null))
                {
                    if (SelectServerSetting.m_Exception)
                    {
                        throw new Exception("MailBox(Character) - Not Found CharacterData !!");
                    }
                    return;
                }

                System.Text.StringBuilder resourcePath = new System.Text.StringBuilder();
                resourcePath.Append(characterInfo.ResourcePath);
                SkeletonDataAsset skeletonDataAsset = Single.Resource.GetSkeleton(resourcePath.ToString());
                if (skeletonDataAsset == null)
                {
                    if (SelectServerSetting.m_Exception)
                    {
                        throw new Exception("MailBox(Character) - Not Found SkeletonDataAsset");
                    }
                    // With the exception flag off, a missing skeleton hides the Spine and ends the
                    // method, so the row shows no thumbnail.
                    thumbNailFrame.ItemSpine.SetVisible(false);
                    return;
                }

                // Clear comes before the new asset is assigned and Initialize(true) rebuilds the
                // skeleton from it, because the row may have shown another skeleton before.
                thumbNailFrame.ItemSpine.Clear();
                thumbNailFrame.ItemSpine.skeletonDataAsset = skeletonDataAsset;
                thumbNailFrame.ItemSpine.Initialize(true);
                // Moves the character 50 units below the origin set by the reset above.
                thumbNailFrame.ItemSpine.transform.localPosition = new Vector3(0, -50, 0);
                break;

            // 道具
            case MailAttachedType.Tool:
                thumbNailFrame.ItemSpine.SetVisible(false);
                thumbNailFrame.ItemImage.SetVisible(true);

                ToolData toolData = Single.Table.GetToolData(model.Packet.AttachedId);
                if (toolData.Equals(null))
                {
                    if (SelectServerSetting.m_Exception)
                    {
                        throw new Exception("MailBox(Tool) - Not Found ToolData !!");
                    }
                    return;
                }

				// Tools take their sprite from the tool data's resource name; the same
				// missing-sprite rule as the other cases applies.
				thumbNailFrame.ItemImage.sprite = Single.Resource.GetSprite(toolData.resourceName);
                if (thumbNailFrame.ItemImage.sprite == null && SelectServerSetting.m_Exception)
                {
                    throw new Exception("MailBox(Tool) - Not Found Image!! ResourceName = " + toolData.resourceName);
                }
                break;
            // 素材
            case MailAttachedType.Material:
                thumbNailFrame.ItemSpine.SetVisible(false);
                thumbNailFrame.ItemImage.SetVisible(true);

                MaterialData materialData = Single.Table.GetMaterialData(model.Packet.AttachedId);
                if (materialData.Equals(null) && SelectServerSetting.m_Exception)
                {
                    throw new Exception("MailBox(Material) - Not Found MaterialData !!");
                }

				// Materials take their sprite from the material data's resource name.
				thumbNailFrame.ItemImage.sprite = Single.Resource.GetSprite(materialData.resourceName);
                if (thumbNailFrame.ItemImage.sprite == null && SelectServerSetting.m_Exception)
                {
                    throw new Exception("MailBox(Material) - Not Found Image!! ResourceName = " + materialData.resourceName);
                }
                break;
        }
    }

    /// <summary>
    /// サムネイル情報オブジェクトの作成.
    /// </summary>
    /// <param name="objectInfo"></param>
    /// <param name="thumbNailFrame"></param>
    private void CreateCobjectThumbnail(ObjectInfo objectInfo, UIThumbNail thumbNailFrame)
    {
        // Sky and Island objects get a flat sprite from the UI path; any other category gets the
        // object's skeleton with the "pause" animation looping on track 0 at scale 0.007. A
        // missing skeleton throws under the exception flag, otherwise hides the Spine.
        if (objectInfo.Category == ObjectCategory.Sky || objectInfo.Category == ObjectCategory.Island)
        {
            thumbNailFrame.ItemSpine.SetVisible(false);
            thumbNailFrame.ItemImage.SetVisible(true);

            thumbNailFrame.ItemImage.sprite = Single.Resource.GetSprite(objectInfo.ResourcePathByUI);
        }
        else
        {
            thumbNailFrame.ItemSpine.SetVisible(true);
            thumbNailFrame.ItemImage.SetVisible(false);

            SkeletonDataAsset skeleton = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject);
            if (skeleton == null)
            {
                if (SelectServerSetting.m_Exception)
                {
                    throw new Exception("MailBox(Cobject) - Not Found SkeletonDataAsset!! ResourceName = " + objectInfo.ResourcePathByObject);
                }
                thumbNailFrame.ItemSpine.SetVisible(false);
                return;
            }

            thumbNailFrame.ItemSpine.Clear();
            thumbNailFrame.ItemSpine.skeletonDataAsset = skeleton;
            thumbNailFrame.ItemSpine.Initialize(true);
            thumbNailFrame.ItemSpine.AnimationState.SetAnimation(0, "pause", true);
            thumbNailFrame.ItemSpine.transform.localScale = new Vector3(0.007f, 0.007f, 0.007f);
        }
    }

    /// <summary>
    /// タイトル情報をセット.
    /// </summary>
    private void SetMailTitle()
    {
        UIMailTitle mailTitleFrame = view.MailTitleFrame;
        if (mailTitleFrame == null) return;

        // Main title is the table string whose id is TitleType. When it holds "###",
        // ReplaceByParameter gets TitleParameter if positive or an empty string otherwise, so a
        // parameter of 3 inserts "3" and 0 inserts nothing.
        mailTitleFrame.MainTitle.text = Single.Table.GetString(model.Packet.TitleType);
        if (mailTitleFrame.MainTitle.text.IndexOf("###") >= 0)
        {
            string titleParameter = string.Empty;
            if (model.Packet.TitleParameter > 0)
            {
                titleParameter = model.Packet.TitleParameter.ToString();
            }
            mailTitleFrame.MainTitle.text = StringUtility.ReplaceByParameter(mailTitleFrame.MainTitle.text, new string[] { titleParameter });
        }
        mailTitleFrame.MainTitle.text = StringUtility.ReplaceStringToDot(mailTitleFrame.MainTitle.text);
        // Subtitle is picked by attachment type the same way as the thumbnail; a type not listed
        // keeps whatever text the row had.
        switch ((MailAttachedType)model.Packet.AttachedType)
        {
            // 空
            case MailAttachedType.Empty:
                mailTitleFrame.SubTitle.text = model.Packet.SubTitle;
                break;

            // アイテム
            case MailAttachedType.Item:
                // For items AttachedId is read as a ShopItemType and each type has its own table
                // template, filled with AttachedOption; Ruby and PayRuby share one template, and
                // an unlisted type keeps the old subtitle.
                switch ((ShopItemType)model.Packet.AttachedId)
                {
                    case ShopItemType.Coin:
                        mailTitleFrame.SubTitle.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090002), new string[] { model.Packet.AttachedOption.ToString() });
                        break;

                    case ShopItemType.GachaPoint:
                        mailTitleFrame.SubTitle.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090003), new string[] { model.Packet.AttachedOption.ToString() });
                        break;

                    case ShopItemType.PiyoStamp:
                        mailTitleFrame.SubTitle.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090004), new string[] { model.Packet.AttachedOption.ToString() });
                        break;

                    case ShopItemType.PekoriMedal:
                        mailTitleFrame.SubTitle.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090005), new string[] { model.Packet.AttachedOption.ToString() });
                        break;

                    case ShopItemType.Exp:
                        mailTitleFrame.SubTitle.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090006), new string[] { model.Packet.AttachedOption.ToString() });
                        break;

                    case ShopItemType.Friends:
                        mailTitleFrame.SubTitle.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090007), new string[] { model.Packet.AttachedOption.ToString() });
                        break;

                    case ShopItemType.Recipe:
                        mailTitleFrame.SubTitle.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090008), new string[] { model.Packet.AttachedOption.ToString() });
                        break;

                    case ShopItemType.GachaTicket:
                        mailTitleFrame.SubTitle.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090009), new string[] { model.Packet.AttachedOption.ToString() });
                        break;

                    case ShopItemType.BlackGachaTicket:
                        mailTitleFrame.SubTitle.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090010), new string[] { model.Packet.AttachedOption.ToString() });
                        break;

                    case ShopItemType.EventGachaTicket1:
                        mailTitleFrame.SubTitle.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090011), new string[] { model.Packet.AttachedOption.ToString() });
                        break;

                    case ShopItemType.EventGachaTicket2:
                        mailTitleFrame.SubTitle.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090012), new string[] { model.Packet.AttachedOption.ToString() });
                        break;

                    case ShopItemType.MealTicket:
                        mailTitleFrame.SubTitle.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090013), new string[] { model.Packet.AttachedOption.ToString() });
                        break;

                    case ShopItemType.Drink:
                        mailTitleFrame.SubTitle.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090014), new string[] { model.Packet.AttachedOption.ToString() });
                        break;

                    case ShopItemType.BathTicket:
                        mailTitleFrame.SubTitle.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090015), new string[] { model.Packet.AttachedOption.ToString() });
                        break;

                    case ShopItemType.MoguStick:
                        mailTitleFrame.SubTitle.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090016), new string[] { model.Packet.AttachedOption.ToString() });
                        break;

                    case ShopItemType.NadeStick:
                        mailTitleFrame.SubTitle.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090017), new string[] { model.Packet.AttachedOption.ToString() });
                        break;

                    case ShopItemType.Premium:
                        mailTitleFrame.SubTitle.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090000), new string[] { model.Packet.AttachedOption.ToString() });
                        break;

                    case ShopItemType.Ruby:
                    case ShopItemType.PayRuby:
                        mailTitleFrame.SubTitle.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090001), new string[] { model.Packet.AttachedOption.ToString() });
                        break;
                }
                break;

            // 城オブジェクト
            case MailAttachedType.Cobject:
                ObjectInfo objectInfo = Single.Table.GetObjectInfo(model.Packet.AttachedId);
                mailTitleFrame.SubTitle.text = objectInfo.Name;
                // Count is appended only above 1: AttachedOption 3 gives the name, a space and
                // "3", while 1 gives the name alone.
                if (model.Packet.AttachedOption > 1)
                {
                    mailTitleFrame.SubTitle.text = mailTitleFrame.SubTitle.text + " " + model.Packet.AttachedOption.ToString();
                }
                break;

            // シェフ
            // ウェイター
            case MailAttachedType.Chef:
            case MailAttachedType.Waiter:
                CCharacterInfo characterInfo = Single.Table.GetCharacterInfo(model.Packet.AttachedId);
                mailTitleFrame.SubTitle.text = Single.Table.GetString(characterInfo.NameIndex);
                // A positive option appends a space, a table string and the option number to the
                // character name.
                if (model.Packet.AttachedOption > 0)
                {
                    mailTitleFrame.SubTitle.text = mailTitleFrame.SubTitle.text + " " + Single.Table.GetString(1010152) + model.Packet.AttachedOption.ToString();
                }
                break;
                                                            
            // 道具
            case MailAttachedType.Tool:
                ToolData toolData = Single.Table.GetToolData(model.Packet.AttachedId);
                // Tools and materials share one template with two parameters: the item's name
                // string and AttachedOption.
                mailTitleFrame.SubTitle.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090036), new string[] { Single.Table.GetString(toolData.nameStringID), model.Packet.AttachedOption.ToString() });
                break;

            // 素材
            case MailAttachedType.Material:
                MaterialData materialData = Single.Table.GetMaterialData(model.Packet.AttachedId);
                mailTitleFrame.SubTitle.text = StringUtility.ReplaceByParameter(Single.Table.GetString(9090036), new string[] { Single.Table.GetString(materialData.nameStringID), model.Packet.AttachedOption.ToString() });
                break;
        }
    }

	/// <summary>
	/// 残り時間情報をセット.
	/// </summary>
	public void SetRemainTime()
	{
		// Runs on every redraw, so the timer restarts from the packet's expiry ticks each time.
		view.m_Timer.Start(model.Packet.ExpireTimeTicks);
	}
    
	/// <summary>
	/// 残り秒が変更されたら残り時間表示を更新.
	/// </summary>
	private void OnSecondChanged(Timer timer) {
		UIRemainTime remainTimeFrame = view.RemainTimeFrame;
		if (remainTimeFrame == null) return;

		var builder = new System.Text.StringBuilder();
		// Same format as food mail: days clamped at 0, hours and minutes as two digits, so 0 days,
		// 5 hours, 7 minutes gives the day text with "0", then " 05 : 07", in the first colour and
		// with the warning image.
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
		// The timer stops before the mail is removed so no further events reach this row.
		view.m_Timer.Stop();

        // The mail is dropped from the user's general-mail container before the owner's callback
        // runs.
        Single.User.GeneralMailContainer.Remove(model.Packet.MailUniqueId);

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

        receiveButtonFrame.GiftImage.SetVisible(false);
        receiveButtonFrame.AlreadyOpenMailImage.SetVisible(false);
        receiveButtonFrame.NotOpenMailImage.SetVisible(false);
        receiveButtonFrame.FoodImage.SetVisible(false);
        receiveButtonFrame.ImageMark.SetVisible(false);

        // Empty mails show the opened or unopened envelope according to IsOpen; any attachment
        // shows the gift image. All images are hidden first so only one stays visible.
        if (this.model.Packet.AttachedType == (int)MailAttachedType.Empty)
        {
            if(this.model.Packet.IsOpen)
            {
                receiveButtonFrame.AlreadyOpenMailImage.SetVisible(true);
            }
            else
            {
                receiveButtonFrame.NotOpenMailImage.SetVisible(true);
            }
        }
        else
        {
            receiveButtonFrame.GiftImage.SetVisible(true);
        }
    }

    /// <summary>
    /// 受け取りボタン押下時の処理.
    /// </summary>
    private void OnClick()
    {
        // The loading panel opened here is closed in OnCompleteSetMailOpen, and
        // RequestServing(false) runs before the request is queued; unlike food mail there is no
        // space check first.
        Single.UIGlobal.OpenLoadingPanel();
        Single.GameScene.RequestServing(false);

	    view.StartCoroutine(CheckRequestSetMailOpen());
    }

    /// <summary>
    /// サーバーからメールの開封申請処理.
    /// </summary>
    private IEnumerator CheckRequestSetMailOpen()
    {
		// 送信待ちがなくなってから送る
		while (Single.Web.GetServerSendCount() > 0)
		{
			// Polls once per frame until no server sends are pending, then sends this request.
			yield return null;
		}

        if (Single.Web.GetServerSendCount() == 0)
        {
            // The listener is added right before the request and removed in the handler, so it
            // handles this one reply.
            Single.Web.AddEventListener("common web complete", OnCompleteSetMailOpen);
            Single.Web.RequestSetMailOpen(Single.Web.GetProtocolSeq(), model.Packet.MailUniqueId);
        }
    }

    /// <summary>
    /// サーバーからメールの開封申請処理完了.
    /// </summary>
    /// <param name="_event"></param>
    private void OnCompleteSetMailOpen(BaseEvent _event)
    {
        // ローディング終了.
        Single.UIGlobal.CloseLoadingPanel();

        string jsonData = Single.Web.GetStringResultData(PROTODEF.SetMailOpen);
        Res_SetMailOpen resultData = GameReceivePacket.ResponsePacketData<Res_SetMailOpen>(jsonData);

        // イベント削除.
        Single.Web.RemoveEventListener("common web complete", OnCompleteSetMailOpen);

        // A null parse, non-zero result or empty JSON returns with nothing changed; the loading
        // panel is already closed.
        if (resultData == null || resultData.Result != 0 || string.IsNullOrEmpty(jsonData))
        {
            return;
        }

        // 文章メールの場合は文章メールをポップアップ表示
        if (resultData.AttachedType == 0)
        {
            // ポップアップを開く.
            this.model.Packet.IsOpen = true;
            // A reply with AttachedType 0 shows its text in a popup; IsOpen is set locally first,
            // and the close callback refreshes this row and the panel's new-mail markers.
            Single.UIPanel.OpenPopup<MailBoxDescriptionPanel>((window) =>
            {
                window.Set(this.model.Packet.MailUniqueId,Single.Table.GetString(this.model.Packet.TitleType), resultData.Content);
            },
            () => {
                // Redrawing the icon and button after IsOpen is set turns an Empty mail into
                // not-new with the opened envelope.
                SetNewFlagIcon();
                SetReceiveButton();
                
                // Newアイコン表示を更新.
                MailBoxPanel mailboxPanel = Single.UIPanel.Get<MailBoxPanel>();
                if( mailboxPanel != null ){
                    // The panel may have been closed while the popup was open, so the background
                    // state and the category new-mail icon are refreshed only if it is still
                    // found.
                    CKSingleton<MailBoxBackgroundProcess>.Instance.UpdateNewIconState();
                    mailboxPanel.CategoryIconBehaviour.UpdateNewMailIcon();
                }
            });
                return;
        }

        // メールボックス情報を更新
        MailBoxPanel mailboxPanel2 = Single.UIPanel.Get<MailBoxPanel>();
        // Reward mails first pass a GeneralMailRewardModel built from the reply to the panel, then
        // open the common reward window with a CommonRewardModel from the same reply.
        mailboxPanel2.OnCloseGeneralMailRewardPanel(new GeneralMailRewardModel( resultData ));

        CommonRewardModel rewardModel = new CommonRewardModel( resultData );

        // ポップアップを開く
        Single.UIPanel.OpenPopup<CommonView_RewardWindow>((window) =>
        {
            // The window is released before it is initialized with the reward model and a new
            // RewardController_GeneralMail.
            window.Release();
            window.Initialize(rewardModel, new RewardController_GeneralMail());
        },
            null);
    }
}
