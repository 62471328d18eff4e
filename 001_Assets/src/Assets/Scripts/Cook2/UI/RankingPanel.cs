/*
 * Shows the list of rankings and routes a tapped row to the matching detail panel, while static
 * helpers let other panels open reward, challenge and user-list views through the one instance
 * kept in s_RankingPanel. Bringing the panel in shows the loading panel, waits for pending web
 * requests to finish, then requests the ranking list; on completion, rows are built from
 * Single.User.m_pRankingData and handed to the scroll rect. The base bring-in is held back until
 * the loading panel reports it has closed, so the panel animates in only after its list is filled.
 * s_IsPointRewardList is cleared on every bring-in and dismiss.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;

/// <summary>
/// Ranking Panel
/// </summary>
public class RankingPanel : BasePanel
{
	public RankingScrollRect	m_RankingScrollRect;
	public Text					m_TextEmptyMessage;
	public RankingSalesDetailPanel	m_RankingSalesDetailPanel;
	public RankingChallengDetailPanel m_RankingChallengDetailPanel;
	public RankingRewardDetailPanel m_RankingRewardDetailPanel;
	public ChallengeWarningPanel m_ChallengeWarningPanel;
	public RankingRewardEffectPanel m_RankingRewardEffectPanel;
	public RankingChallengeEffectPanel m_RankingChallengeEffectPanel;
	public RankingPanel()
	{
	}

	/// <summary>
	/// 初期化処理
	/// </summary>
	protected override void Initialize()
	{
		base.Initialize ();

		// Each child detail and effect panel's GameObject is switched on if it is inactive in the
		// hierarchy, so all six are active before any of them is brought in or reached through the
		// static helpers.
		if (m_RankingSalesDetailPanel.gameObject.activeInHierarchy.Equals (false)) {
			m_RankingSalesDetailPanel.gameObject.SetActive (true);
		}

		if (m_RankingRewardDetailPanel.gameObject.activeInHierarchy.Equals (false)) {
			m_RankingRewardDetailPanel.gameObject.SetActive (true);
		}

		if (m_RankingChallengDetailPanel.gameObject.activeInHierarchy.Equals (false)) {
			m_RankingChallengDetailPanel.gameObject.SetActive (true);
		}
		if(m_ChallengeWarningPanel.gameObject.activeInHierarchy.Equals(false) )
		{
			m_ChallengeWarningPanel.gameObject.SetActive(true);
		}
		if (m_RankingRewardEffectPanel.gameObject.activeInHierarchy.Equals (false)) {
			m_RankingRewardEffectPanel.gameObject.SetActive (true);
		}
		if (m_RankingChallengeEffectPanel.gameObject.activeInHierarchy.Equals (false)) {
			m_RankingChallengeEffectPanel.gameObject.SetActive (true);
		}
		m_TextEmptyMessage.text = Single.Table.GetString (16010029u);
		m_RankingScrollRect.AddEventListener ("selected", this.OnOpenSelectPanel);
		// The static helpers below work only after this assignment; before Initialize runs they do
		// nothing or return null.
		s_RankingPanel = this;
	}

	/// <summary>
	/// base.onStartBringIn is not called here; onCloseLoadingPanel calls it once the list has
	/// loaded and the loading panel has closed.
	/// </summary>
	protected override void onStartBringIn ()
	{
		Single.UIGlobal.OpenLoadingPanel ();

		//ポイント報酬リストクリア
		s_IsPointRewardList.Clear();
		//表示するもの
		m_RankingScrollRect.SetEnable (false);
		m_TextEmptyMessage.gameObject.SetActive (false);

		//ランキング一覧取得リクエスト
		StartCoroutine (CheckRequestGetRankingList ());
	}

	protected override void onEndedBringIn ()
	{
		m_RankingScrollRect.SetEnable (true);

		base.onEndedBringIn ();
	}

	protected override void onStartDismiss ()
	{
		//ポイント報酬リストクリア
		s_IsPointRewardList.Clear();

		base.onStartDismiss ();
	}
	/// <summary>
	/// ランキング一覧取得リクエスト
	/// </summary>
	private IEnumerator CheckRequestGetRankingList()
	{
		// Polls once per frame until no web request is in flight, so the list request is not sent
		// alongside another one.
		while (Single.Web.GetServerSendCount () > 0)
		{
			yield return null;
		}
		if (Single.Web.GetServerSendCount () == 0)
		{
			// The listener is added before sending so the completion event is not missed;
			// onCompleteRequestGetRankingList removes it on both its success and failure paths.
			Single.Web.AddEventListener ("common web complete", onCompleteRequestGetRankingList);

			Single.Web.RequestGetRankingList (Single.Web.GetProtocolSeq (), true);
		}
	}

	/// <summary>
	/// ランキング一覧取得完了
	/// </summary>
	/// <param name="_event">Event.</param>
	private void onCompleteRequestGetRankingList(BaseEvent _event)
	{
		string rank_data_list_json = Single.Web.GetStringResultData (Cook2Network.PROTODEF.GetRankingList);
		GameProtocol.Res_GetRankingList result_data = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetRankingList> (rank_data_list_json);
		// A null parse, a non-zero Result or an empty response string all end here: the loading
		// panel closes and the listener is dropped, but no close-loading listener is added, so
		// base.onStartBringIn is not reached from this path.
		if (result_data == null ||
			result_data.Result != 0 ||
			string.IsNullOrEmpty (rank_data_list_json) == true)
		{
			Single.UIGlobal.CloseLoadingPanel ();
			Single.Web.RemoveEventListener ("common web complete", this.onCompleteRequestGetRankingList);
			return;
		}
		Single.Web.RemoveEventListener ("common web complete", this.onCompleteRequestGetRankingList);
		//Listを初期化
		List<RankingData> _allRankingDataList = new List<RankingData> ();
		//読み込んだデータをListに格納
		if (result_data.RankingDataList != null)
		{
			//リストデータがある場合
			m_TextEmptyMessage.gameObject.SetActive (false);
			// Rows are copied from Single.User.m_pRankingData; result_data.RankingDataList is only
			// checked for null. List_Index records each row's position in that user list.
			for (int i = 0; i < Single.User.m_pRankingData.Count; i++)
			{
				//Listに格納
				RankingData _rankingData = new RankingData ();
				_rankingData.List_Index = i;
				_rankingData.RankingUniqueId = Single.User.m_pRankingData [i].RankingUniqueId;
				_rankingData.RankingType = Single.User.m_pRankingData [i].RankingType;
				_rankingData.RankingSizeType = Single.User.m_pRankingData [i].RankingSizeType;
				_rankingData.Specialty = Single.User.m_pRankingData [i].Specialty;
				_rankingData.StartDateTicks = Single.User.m_pRankingData [i].StartDateTicks;
				_rankingData.EndDateTicks = Single.User.m_pRankingData [i].EndDateTicks;
				_rankingData.PlantationType = Single.User.m_pRankingData [i].PlantationType;
				//リストに差込
				_allRankingDataList.Add (_rankingData);
			}
		}
		else
		{
			//リストデータが無い場合End表示
			m_TextEmptyMessage.gameObject.SetActive (true);
		}
		//ScrollListに描画
		m_RankingScrollRect.SetContents (_allRankingDataList);
		//アップデート
		m_RankingScrollRect.RefreshUI ();
		//ローディングを閉じたら
		Single.UIGlobal.AddEventListener ("close loading", onCloseLoadingPanel);
		// The close-loading listener is registered just before the loading panel is closed, so the
		// event that closing raises is caught.
		Single.UIGlobal.CloseLoadingPanel ();
	}

	/// <summary>
	/// ゲームロード画面を閉じた時
	/// </summary>
	void onCloseLoadingPanel(BaseEvent _event)
	{
		//リスナー消す
		Single.UIGlobal.RemoveEventListener ("close loading", onCloseLoadingPanel);
		//ランキングパネル表示
		base.onStartBringIn ();
	}

	/// <summary>
	/// スクロールリストタッチ時の表示するパネル判別
	/// </summary>
	/// <param name="_event">Event.</param>
	private void OnOpenSelectPanel(BaseEvent _event)
	{
		DispatcherObject _dispatch = (_event.GetTarget () as GameObject).GetComponent<DispatcherObject> ();
		if (_dispatch == null)
		{
			return;
		}

		if (m_RankingScrollRect.ContentData != null) 
		{
			if(SelectServerSetting.m_ShowLog)
				{Debug.Log ("Select : " + m_RankingScrollRect.ContentData.List_Index);}

			// ContentData is the row the scroll rect holds as selected. Sales and Collection share
			// the sales detail panel, Challenge and Delivery both open the challenge detail panel,
			// and any other type opens nothing.
			switch (m_RankingScrollRect.ContentData.RankingType)
			{
			//売上ランキング
			//コレクションランキング
			case Cook2Network.RankingType.Sales:
			case Cook2Network.RankingType.Collection:
				m_RankingSalesDetailPanel.BringIn (m_RankingScrollRect.ContentData);
				break;

			//チャレンジランキング
			case Cook2Network.RankingType.Challenge:
				m_RankingChallengDetailPanel.BringIn (m_RankingScrollRect.ContentData);
				break;
				
			//配布ランキング
			case Cook2Network.RankingType.Delivery:
				m_RankingChallengDetailPanel.BringIn (m_RankingScrollRect.ContentData);
				break;
			}
		}
	}
	/// <summary>
	/// Every static helper below checks s_RankingPanel first and does nothing when no instance has
	/// been initialized.
	/// </summary>
	public static void ShowRankDetail(RankingData _data,RankingDetailData _detail_data)
	{
		if (s_RankingPanel != null) 
		{
			s_RankingPanel.m_RankingRewardDetailPanel.BringIn (_data,_detail_data);
		}
	}
	public static void ShowChallengDetail()
	{
		if (s_RankingPanel != null) 
		{
			s_RankingPanel.m_RankingChallengDetailPanel.BringIn (null);
		}
	}

	public static void ShowUserRankingList(RankingData _data,List<GameProtocol.TRankingDetailData> _data_list)
	{
		if (s_RankingPanel != null) 
		{
			Single.UIPanel.OpenPopup<RankingUserListPanel>(w => {
				w.SetRankingDetailData(_data,_data_list);
			}, null);
		}
	}
	public static void ShowChallengeRewardConfirmPanel(List<uint> reward_chance_group_id_list)
	{
		if (s_RankingPanel != null) 
		{
			// The popup's selectedRewardgrupIDList is emptied and refilled element by element, so
			// later changes to the caller's list do not reach the popup.
			Single.UIPanel.OpenPopup<ChallengeRewardConfirmPanel>(w => {
				w.selectedRewardgrupIDList.Clear();
				for(int i = 0 ; i < reward_chance_group_id_list.Count;++i)
				{
					w.selectedRewardgrupIDList.Add(reward_chance_group_id_list[i]);
				}
			}, null);
		}
	}

	public static ChallengeWarningPanel GetChallengeWarningPanel()
	{
		if (s_RankingPanel != null) 
		{
			return s_RankingPanel.m_ChallengeWarningPanel;
		}
		return null;
	}

    public static void PlayRewardEffect(GameProtocol.Res_GetRankingReward resultData, RewardEffectCallBack _callback = null)
	{
		if (s_RankingPanel != null) 
		{
			s_RankingPanel.m_RankingRewardEffectPanel.BringIn (resultData, _callback);
		}
	}
	public static void PlayChallengeEffect( RewardEffectCallBack _callback = null)
    {
		if (s_RankingPanel != null)
        {
			s_RankingPanel.m_RankingChallengeEffectPanel.BringIn (_callback);
		}
	}
    public static RankingPanel s_RankingPanel = null;
	/// <summary>
	/// Static, so it outlives any one instance; it is emptied at the start of each bring-in and
	/// each dismiss.
	/// </summary>
	public static List<int> s_IsPointRewardList = new List<int>();
}
