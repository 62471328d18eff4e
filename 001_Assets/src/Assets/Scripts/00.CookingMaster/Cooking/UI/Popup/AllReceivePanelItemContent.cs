using Cook2;
using GameProtocol;
using OneP.InfinityScrollView;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 一括受け取りパネルのリストの一行 : 報酬のボタンを四つ並べる (AllReceivePanel.ResetFriendInfoScroll : 行数 = 報酬数 / 4 切り上げ)
/// </summary>
public class AllReceivePanelItemContent : InfinityBaseItem
{
    public AllReceiveButton[] Contents;

    /// <summary>
    /// この行に表示する報酬を設定 (行 _index は _index * 4 番目から)
    /// </summary>
    public override void Reload(InfinityScrollView _infinity, int _index)
    {
        base.Reload(_infinity, _index);

        List<NClearCountReward> rewardList = Single.User.RewardList;

        for (int i = 0; i < Contents.Length; ++i)
        {
            int itemIndex = _index * Contents.Length + i;
            if (itemIndex < rewardList.Count)
            {
                Contents[i].gameObject.SetActive(true);
                Contents[i].initializeButton(rewardList[itemIndex]);
            }
            else
            {
                Contents[i].gameObject.SetActive(false);
            }
        }
    }
}
