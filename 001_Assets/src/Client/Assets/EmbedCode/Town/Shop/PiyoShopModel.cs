/*
 * Holds the Piyopi shop catalogue and filters it for display. Initialize rebuilds an inventory
 * keyed by ShopID from the shop table, keeping only active entries that are for the Android Play
 * Store JP market or for all markets and that belong to one of the four Piyopi or package menu
 * tabs. GetItems returns entries of one unit type that are offered on the server's current
 * weekday; for ShopItem and Package it also requires the current server time to fall inside the
 * entry's start and end dates. GetPackageItems applies only the type and weekday checks. Both read
 * the inventory, so before Initialize they return empty lists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Cook2.MVC;

namespace Cook2 {
namespace Town {
//********************************************************************************************
//! @brief ピヨッピの商品データ
//********************************************************************************************
public class PiyoShopModel : IModel
{
    //========================================================
    // Constacts
    //========================================================
    const MarketType MARKET_TYPE = MarketType.Android_PlayStore_JP;

    //========================================================
    // Variants
    //========================================================
    Inventory<uint, PiyoShopItemModel> m_itemInven = new Inventory<uint, PiyoShopItemModel>();

    //========================================================
    // Public Functions
    //========================================================
    public void Initialize()
    {
        // Clearing makes a repeat call rebuild the set rather than add to it.
        m_itemInven.ClearItems();

        List<ShopInfo> shops = Single.Table.GetShopInfos();
        for (int i = 0; i < shops.Count; i++)
        {
            // 開放されていないアイテムは除く
            if (!shops[i].IsActive) continue;
            // Android関連(GooglePlay)のアイテム以外は除く

            if (shops[i].Market != MarketType.Android_PlayStore_JP &&
                shops[i].Market != MarketType.All)
                continue;

            // ピヨッピショップで必要な商品以外は除く
            if (shops[i].MenuTab != CShopMenuTabType.Piyopi_Recipe && 
                shops[i].MenuTab != CShopMenuTabType.Piyopi_Interior && 
                shops[i].MenuTab != CShopMenuTabType.Piyopi_Item &&
                shops[i].MenuTab != CShopMenuTabType.PackageItem) 
                continue;

            // One model is built per surviving ShopInfo and stored under its ShopID.
            m_itemInven.AddItem(shops[i].ShopID, new PiyoShopItemModel(shops[i]));
        }
    }

    // 商品リストを取り出す
    public List<PiyoShopItemModel> GetItems(UnitType type)
    {
        // Server time, not device time, decides the weekday.
        DateTime serverDateTime = ServerTime.Now;
        List<PiyoShopItemModel> list = new List<PiyoShopItemModel>();
        // Works on a list copy of the inventory; the result keeps the inventory's order.
        List<PiyoShopItemModel> shopItems = m_itemInven.ToList();
        for (int i = 0; i < shopItems.Count; ++i)
        {
            // 指定した種別ならば
            if (shopItems[i].GetUnitType() == type)
            {
                //曜日指定
                if (!IsSameDayWeek(shopItems[i].GetDay(), serverDateTime.DayOfWeek))
                {
                    continue;
                }

                // Only these two types have a date window; every other type passes on type and
                // weekday alone.
                if(type == UnitType.ShopItem || type == UnitType.Package)
                {
                    //開始日〜終了日指定
                    DateTime StartDate = DateTime.Parse(shopItems[i].GetStartDate());
                    // DateTime.Parse uses the current culture and throws FormatException on a
                    // string it can't read.
                    DateTime endDate = DateTime.Parse(shopItems[i].GetEndDate());
                    DateTime nowDateTime = ServerTime.Now;

                    // An item is dropped only if now is before its start or after its end, so both
                    // ends are inclusive. An end date equal to now, to the tick, still lists the
                    // item.
                    if ((nowDateTime.Ticks < StartDate.Ticks)||(ServerTime.Now.Ticks > endDate.Ticks)
                        )
                    {
                        continue;
                    }
                }

                list.Add(shopItems[i]);
            }
        }

        return list;
    }

    // 商品リストを取り出す
    public List<PiyoShopItemModel> GetPackageItems(UnitType type)
    {
        // Unlike GetItems, no start or end date is checked here, even for Package.
        DateTime serverDateTime = ServerTime.Now;
        List<PiyoShopItemModel> list = new List<PiyoShopItemModel>();
        List<PiyoShopItemModel> shopItems = m_itemInven.ToList();
        for (int i = 0; i < shopItems.Count; ++i)
        {
            // 指定した種別ならば
            if (shopItems[i].GetUnitType() == type)
            {
                //曜日指定
                if (!IsSameDayWeek(shopItems[i].GetDay(), serverDateTime.DayOfWeek))
                {
                    continue;
                }

                list.Add(shopItems[i]);
            }
        }

        return list;
    }

    /// <summary>
    /// eDay.All matches every weekday. Each named eDay matches only its own DayOfWeek, for example
    /// Monday with Tuesday breaks out and returns false. Any other eDay value returns false.
    /// </summary>
    public bool IsSameDayWeek(eDay eDayValue,DayOfWeek eWeekValue)
    {
        switch(eDayValue)
        {
            case eDay.Sunday:
                if (eWeekValue == DayOfWeek.Sunday)
                {
                    return true;
                }
                break;
            case eDay.Monday:
                if (eWeekValue == DayOfWeek.Monday)
                {
                    return true;
                }
                break;
            case eDay.Tuesday:
                if (eWeekValue == DayOfWeek.Tuesday)
                {
                    return true;
                }
                break;
            case eDay.Wednesday:
                if (eWeekValue == DayOfWeek.Wednesday)
                {
                    return true;
                }
                break;
            case eDay.Thursday:
                if (eWeekValue == DayOfWeek.Thursday)
                {
                    return true;
                }
                break;
            case eDay.Friday:
                if (eWeekValue == DayOfWeek.Friday)
                {
                    return true;
                }
                break;
            case eDay.Saturday:
                if (eWeekValue == DayOfWeek.Saturday)
                {
                    return true;
                }
                break;
            case eDay.All:
                return true;
            default:
                return false;
        }

        return false;
    }
}

// EOF
}}
