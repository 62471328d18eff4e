/*
 * Shows a fixed extra-reward window. At initialization it hides every card, spine and text
 * element. Once the open animation ends, it plays a reward animation whose completion callback
 * fills the heading from a string-table index and reveals a RECIPE-kind card with no item data.
 * The string index comes from the constructor and is read only in ShowReceive. Closing unhooks
 * both window listeners, disables the close button and closes the window, then registers a "close"
 * event handler that only removes itself.
 */
using System;
using UnityEngine;
using Cook2.MVC;

public class RewardController_Extra : IController<CommonView_RewardWindow>
{
    uint STRING_EXTRA_REWARD;
	Action<CommonView_RewardWindow> m_onClick;
	Action<CommonView_RewardWindow> m_onPress;

	/// <summary>
	/// strindex is a string-table key that is only looked up when ShowReceive runs, not here.
	/// </summary>
	public RewardController_Extra(uint strindex)
    {
		STRING_EXTRA_REWARD = strindex;
	}
    
    //アイテム貰う
    protected override void OnInitialize()
    {
        base.OnInitialize();
        //カードの画像を無しに
        UGUIExpansion.SetVisible(this.view.m_ItemCard.Image_Glow, false);
        UGUIExtension.SetVisible(this.view.m_ItemCard.Button_CyanCard, false);
        UGUIExtension.SetVisible(this.view.m_ItemCard.Button_GoldCard, false);
        UGUIExtension.SetVisible(this.view.m_ItemCard.Button_NormalCard, false);
        UGUIExtension.SetVisible(this.view.m_ItemCard.Button_SilverCard, false);
        UGUIExtension.SetVisible(this.view.m_ItemCard.Button_VioletCard, false);
        // The card object stays inactive until ShowReceive, so nothing of it is seen during the
        // opening animation.
        this.view.m_ItemCard.gameObject.SetActive(false);

        //すべて隠しておく
        this.view.m_RewardSpineUI.SetVisible(false);
        this.view.m_FontSpineUI.SetVisible(false);
        this.view.m_RewardDescription.m_Panel.gameObject.SetActive(false);
        UGUIExpansion.SetVisible(this.view.m_RewardDescription.m_ItemNameDescription, false);
        UGUIExpansion.SetVisible(this.view.m_RewardDescription.m_AllRecieveDescription, false);
        this.view.m_FontSpineUI.SetVisible(false);
        UGUIExpansion.SetVisible(this.view.Text_Exp, false); 
        UGUIExpansion.SetVisible(this.view.Text_Delicacy, false); 

        // OpenPanel時に、Viewも同時に開く。
        view.window.onOpeneEnded.AddListener(onOpen);
        view.window.onCloseStarted.AddListener(onClose);

        //大きさを正常にする
        view.localScale = Vector3.one;

    }
    //ウィンドウを開くときの処理
    private void onOpen(UGUIWindow window)
    {
        view.window.closeButton.interactable = true;
        view.PlayFadeAnimation();
        Cook2.Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(view.m_RewardSpineUI.graphic, 0.01f));
        view.m_RewardSpineUI.GraphicInitialize();
        view.m_RewardSpineUI.SetVisible(true);

        CKSingleton<AudioManager>.Instance.PlayFX("ef_ui_06");

        // ShowReceive runs from the completion callback, so the heading and card appear only after
        // the fl_action_0 animation ends.
        view.m_RewardSpineUI.PlayAnimation(Cook2.UIRewardState.fl_action_0.ToString(), null, () =>
        {
            this.ShowReceive();
        });
    }

    //見出しを出す
    public void ShowReceive()
    {
        view.m_RewardDescription.m_Panel.gameObject.SetActive(true);
        UGUIExpansion.SetVisible(view.m_RewardDescription.m_ItemNameDescription, true);
        view.m_RewardDescription.m_ItemNameDescription.text = Cook2.Single.Table.GetString(STRING_EXTRA_REWARD);
        // The card gets no item data, RECIPE kind and amount 0; the visible text comes from
        // STRING_EXTRA_REWARD instead.
        view.m_ItemCard.SetCardInfo(null, Cook2.CGachaItemKind.RECIPE, 0, null, "", true);
        view.m_ItemCard.gameObject.SetActive(true);
        view.m_ItemCard.OpenCard(true);

    }

	void onClose(UGUIWindow window)
    {
        // OpenやCloseのアニメーションの終了時に、処理を行うには、UGUIWindow の onOpeneEnded/onCloseEnded が使えます。
        view.window.onOpeneEnded.RemoveListener(onOpen);
        view.window.onCloseStarted.RemoveListener(onClose);
        // Window閉じる時の演出（アニメーションとか）
        // InputLock はされているので、UI操作はされない。
        if (SelectServerSetting.m_ShowLog) Debug.Log("chall onClick");

        view.window.closeButton.interactable = false;
        view.window.Close();

        view.AddEventListener("close", onClose);
	}

	void onClose(BaseEvent _event)
    {
        view.RemoveEventListener("close", onClose);
    }

    //カードを触った時の処理
    private void OnClick_CardImage()
    {
        //現在は、何もなくいいと思うよ
    }

    //カードを押し続けた時の処理(現状ないかも)
    private void OnPress_CardImage()
    {
    }

}
