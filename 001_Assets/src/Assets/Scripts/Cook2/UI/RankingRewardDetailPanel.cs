/*
 * Shows the reward tab for one ranking. BringIn stores the ranking row and its detail data and
 * resets to the rank-reward tab; the start of the bring-in fills the period text and rebuilds the
 * reward scroll list; the two tab buttons switch m_Current_Reward_Type and repeat both refreshes.
 * The scroll list stays disabled from the start of the bring-in until its end.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

//===============================================================
/// <summary>
/// ランキング→報酬タブパネル
/// </summary>
public class RankingRewardDetailPanel : BasePanel
{
	public RankingData			m_RankingData;			//ランキングデータ
	public RankingDetailData	m_RankingDetailData;	//ランキング詳細データ

	public RANKING_REWARD_TYPE  m_Current_Reward_Type;//どっちの報酬か

	//ボタン・テキスト
	public Button 				m_Button_Rank_Reward_Tab;
	public Text					m_Text_Rank_Reward_Tab;
	public Button 				m_Button_Point_Reward_Tab;
	public Text					m_Text_Point_Reward_Tab;
	public Text					m_Text_Timer;
	public RankingRewardScrollRect		m_RankingRewardScrollRect;

	//コンストラクタ
	public RankingRewardDetailPanel(){}

	/// <summary>
	/// 初期化処理
	/// </summary>
	protected override void Initialize()
	{
		base.Initialize();
		//Textセット
		m_Text_Rank_Reward_Tab.text = Single.Table.GetString(16010018u);	
		m_Button_Rank_Reward_Tab.onClick.AddListener(OnClick_RankReward);
		//Textセット
		m_Text_Point_Reward_Tab.text =  Single.Table.GetString(16010019u);
		m_Button_Point_Reward_Tab.onClick.AddListener(OnClick_PointReward);
	}
	/// <summary>
	/// ScrollRefresh
	/// </summary>
	public void RefreshScrollList()
	{
		// The scroll rect is rebuilt from the current tab type and the stored data, so
		// m_Current_Reward_Type and both data fields must be set before this is called.
		m_RankingRewardScrollRect.Init (m_Current_Reward_Type, m_RankingData, m_RankingDetailData);
	}
	/// <summary>
	/// 初期設定
	/// </summary>
	public void BringIn( RankingData _data,RankingDetailData _detail_data )
	{
		m_RankingData = _data;
		m_RankingDetailData = _detail_data;
		// Every bring-in opens on the rank-reward tab, whatever tab was shown last time.
		m_Current_Reward_Type = RANKING_REWARD_TYPE.Rank;
		base.BringIn( null );
	}
	/// <summary>
	/// 開始
	/// </summary>
	protected override void onStartBringIn()
	{
		m_RankingRewardScrollRect.SetEnable(false);
		//UI更新
		RefreshUI();
		//Scroll更新
		RefreshScrollList ();
		//Parentを呼ぶ
		base.onStartBringIn();
	}
	/// <summary>
	/// 終了
	/// </summary>
	protected override void onEndedBringIn()
	{
		base.onEndedBringIn ();

		m_RankingRewardScrollRect.SetEnable(true);
	}
	//開催期間の表示を更新
	public void RefreshUI()
	{
		DateTime start = new DateTime (m_RankingData.StartDateTicks);
		DateTime end = new DateTime (m_RankingData.EndDateTicks);

		// Six values fill the period template: start month, day and hour, then end month, day and
		// hour. For example, ticks for 5 March 14:00 give "3", "5", "14", with no zero padding and
		// no minutes.
		string[] launch_strs = 
		{
			start.Month.ToString(),
			start.Day.ToString(),
			start.Hour.ToString(),
			end.Month.ToString(),
			end.Day.ToString(),
			end.Hour.ToString(),
		};
		string _result_Message = Single.Table.GetString(16010020u);
		string _result_Message2 = StringUtility.ReplaceByParameter(_result_Message,launch_strs);
		m_Text_Timer.text = _result_Message2;
	}
	//===============================================================
	//コールバック関数
	//===============================================================
	private void OnClick_RankReward()
	{
		if(SelectServerSetting.m_ShowLog){Debug.Log ("OnClick Rank Reward");}
		m_Current_Reward_Type = RANKING_REWARD_TYPE.Rank;
		RefreshUI();
		RefreshScrollList ();
	}
	private void OnClick_PointReward()
	{
		if(SelectServerSetting.m_ShowLog){Debug.Log ("OnClick Point Reward");}
		m_Current_Reward_Type = RANKING_REWARD_TYPE.Point;
		RefreshUI();
		RefreshScrollList ();
	}
}
