using Cook2;
using Cook2.Town;
using GameProtocol;

//==============================================
// comment : 서버가 보낸 재화 합계를 유저 데이터에 반영 (Single.User)
//           보상/재료/도구 반영은 각 파트의 partial 조각이 더한다.
//==============================================
public partial class CKGoodsUpdater
{
    /// <summary>
    /// 재화 합계 반영 (서버의 GoodsType 은 CGoodsType 번호), 돌려주는 값 : 바뀐 양 (새 값 - 이전 값)
    /// </summary>
    /// <param name="pGoods">서버 재화 합계</param>
    /// <param name="bCoinEffect">코인 연출</param>
    /// <param name="bRubyEffect">루비 연출</param>
    /// <param name="bMedalEffect">메달 연출</param>
    /// <param name="bStampEffect">스탬프 연출</param>
    public int TotalGoods(NTotalGoods pGoods, bool bCoinEffect = true, bool bRubyEffect = true, bool bMedalEffect = true, bool bStampEffect = true)
    {
        if (null == pGoods)
            return 0;

        MONEY pMoney = new MONEY(pGoods.GoodsType, pGoods.Resource);
        int iBefore = GetGoods(pMoney.GetTag());

        Single.User.SetMoney(pMoney);

        return GetGoods(pMoney.GetTag()) - iBefore;
    }

    private static int GetGoods(CGoodsType eType)
    {
        switch (eType)
        {
            case CGoodsType.Coin:           return Single.User.Coin;
            case CGoodsType.Ruby:           return Single.User.Ruby;
            case CGoodsType.PekoriMedal:    return Single.User.PecoriMedal;
            case CGoodsType.PiyoStamp:      return Single.User.PiyoStamp;
            case CGoodsType.GachaPoint:     return Single.User.GachaPoint;
        }

        return 0;
    }
}
