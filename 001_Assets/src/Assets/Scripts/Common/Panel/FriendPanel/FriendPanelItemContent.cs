using Cook2;
using OneP.InfinityScrollView;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// フレンドパネルのリストの一行 : フレンドのボタンを二つ並べる (FriendPanel.ResetFriendInfoScroll : 行数 = フレンド数 / 2 切り上げ)
/// </summary>
public class FriendPanelItemContent : InfinityBaseItem
{
    public FriendPanelItemButton[] Contents;

    /// <summary>
    /// この行に表示するフレンドを設定 (行 _index は _index * 2 番目から)
    /// </summary>
    public override void Reload(InfinityScrollView _infinity, int _index)
    {
        base.Reload(_infinity, _index);

        List<CUserFriendInfo> friendList = FriendPanel.m_FriendPanel.GetFriendList();
        int totalItem = Mathf.Min(FriendPanel.m_FriendPanel.GetTotalItem(), friendList.Count);

        for (int i = 0; i < Contents.Length; ++i)
        {
            int itemIndex = _index * Contents.Length + i;
            if (itemIndex < totalItem)
            {
                Contents[i].gameObject.SetActive(true);
                Contents[i].SetFriendInfo(friendList[itemIndex]);
            }
            else
            {
                Contents[i].gameObject.SetActive(false);
            }
        }
    }
}
