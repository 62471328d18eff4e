/*
 * Wraps one shop table row and turns its fields into typed values, a price with discount, and the
 * confirmation text shown before a purchase.
 */
using Cook2.MVC;
using UnityEngine;

namespace Cook2.Town
{
    public class ShopItemModel : IModel
    {
        private ShopInfo m_tableData;

        public ShopItemModel(ShopInfo tableData)
        {
            m_tableData = tableData;
        }

        public uint GetShopID()
        {
            return m_tableData.ShopID;
        }

        public uint GetRefID()
        {
            return m_tableData.ReferenceID;
        }

        public string GetName()
        {
            return Single.Table.GetString(m_tableData.NameIndex);
        }

        public int GetItemCount()
        {
            return m_tableData.Count;
        }

        public int GetBonusCount()
        {
            return m_tableData.Bonus;
        }

        public int GetCountLimit()
        {
            return m_tableData.RestrictionCount;
        }

        public MONEY GetMoney()
        {
            // Price is cast to int, which drops any fraction, and is combined with the money type
            // and the discount.
            return new MONEY((Cook2.CGoodsType)m_tableData.MoneyType, (int)(m_tableData.Price), m_tableData.Discount);
        }

        public CShopMenuTabType GetMenuType()
        {
            return (CShopMenuTabType)m_tableData.MenuTab;
        }

        public Cook2.UnitType GetItemType()
        {
            return m_tableData.UnitType;
        }

        public ShopTagType GetItemTag()
        {
            return (ShopTagType)m_tableData.TagType;
        }

        public string GetChargeCode()
        {
            return m_tableData.ChargeCode;
        }

        public Sprite GetSprite()
        {
            return Single.Resource.GetSprite(m_tableData.ResourcePath);
        }

        /// <summary>
        /// Two reference IDs use their own text entries. Otherwise an unlimited item (limit 0) gets
        /// the plain text, and a limited item also gets the remaining count; for example, a limit
        /// of 3 with 1 already bought shows 2.
        /// </summary>
        public string GetPurchaseText()
        {
            // 주간권
            if (GetRefID() == 2010000)
            {
                return StringUtility.ReplaceByParameter(Single.Table.GetString(9010002u), GetName());
            }
            // 월간권
            else if (GetRefID() == 2020000)
            {
                return StringUtility.ReplaceByParameter(Single.Table.GetString(9010003u), GetName());
            }

            if (GetCountLimit() == 0)
            {
                return StringUtility.ReplaceByParameter(Single.Table.GetString(9010000u), GetName());
            }
            else
            {
                return StringUtility.ReplaceByParameter(Single.Table.GetString(9010001u),
                                                           GetName(),
                                                          (GetCountLimit() - Single.User.GetPurchasedItemCountByItemID(GetRefID())).ToString());
            }
        }
    }
}
