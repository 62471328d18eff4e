/*
 * Shows the full user ranking in a scroll view. Entries with zero points are dropped first, and a
 * placeholder object appears when none remain. Scrolling stays disabled while the panel animates
 * in, and the scroll items are cleared when it starts to dismiss.
 */
using Cook2Network;
using GameProtocol;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public class RankingUserListPanel : BasePanel
{
    public RankingData m_RankingData;
    public Text m_Text_Label;
    public GameObject m_Pecori_Object;
    public Text m_Pecori_Message;
    
    public RankingUserListScrollRect m_RankingUserListScrollRect;

    /// <summary>
    /// Runs Initialize when the panel is awakened explicitly, so the label and placeholder texts
    /// are set before use.
    /// </summary>
    public override void OnAwakeToExplicit()
    {
        Initialize();
    }

    protected override void Initialize()
    {
        base.Initialize();
        m_Text_Label.text = Single.Table.GetString(16010030);
        m_Pecori_Message.text = Single.Table.GetString(1010035);
    }

    public void SetRankingDetailData(RankingData _data, List<TRankingDetailData> dataList)
    {
        m_RankingData = _data;

        // Iterates backwards so removals do not shift unvisited indexes. The caller's list is
        // modified in place; for example, points [5,0,0,3] become [5,3].
        for (int i = dataList.Count - 1; i >= 0; i--)
        {
            if (dataList[i].Point == 0)
            {
                dataList.Remove(dataList[i]);
            }
        }
        m_RankingUserListScrollRect.Init(dataList);

        // The placeholder is shown only when no entry with points remains.
        if (dataList.Count > 0)
        {
            m_Pecori_Object.SetActive(false);
        }
        else
        {
            m_Pecori_Object.SetActive(true);
        }
    }

    protected override void onStartBringIn()
    {
        // Scroll input is disabled until onEndedBringIn re-enables it.
        m_RankingUserListScrollRect.SetEnable(false);
        base.onStartBringIn();
    }

    protected override void onEndedBringIn()
    {
        base.onEndedBringIn();
        m_RankingUserListScrollRect.SetEnable(true);
    }

    protected override void onStartDismiss()
    {
        m_RankingUserListScrollRect.AllClear();
        base.onStartDismiss();
    }
}
