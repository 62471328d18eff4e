/*
 * Wraps one shop item table row found by item ID and returns its ID, its name taken from the
 * string table, and its sprite loaded from the row's resource path.
 */
using Cook2.MVC;
using System;
using UnityEngine;

namespace Cook2.Town
{
    public class ItemModel : IModel
    {
        private ShopItemInfo m_table;

        public ItemModel(uint itemID)
        {
            m_table = Single.Table.GetShopItemInfo(itemID);
        }

        public uint GetID()
        {
            return m_table.ID;
        }

        public string GetName()
        {
            return Single.Table.GetString(m_table.NameIndex);
        }

        public Sprite GetSprite()
        {
            return Single.Resource.GetSprite(m_table.ResourcePath);
        }
    }
}
