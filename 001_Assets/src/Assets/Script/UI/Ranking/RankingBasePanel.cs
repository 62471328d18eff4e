/*
 * Holds one ranking entry to announce: its unique id, whether it was already shown, ranking type
 * and size, a numeric Description and a popup URL.
 */
using UnityEngine;
using UnityEngine.UI;

//ランキングぴったり情報格納クラス(機能[Ranking]拡張に伴いランキングぴったり以外でも使用可能に変更)
public class RankingPecoriData
{
    public ulong RankingUniqueId;
    public bool bAlreadyShow;
    public Cook2Network.RankingType RankingType;
    public Cook2Network.RankingSizeType RankingSizeType;

    public uint Description;
    public string PopUpUIURL;
}
