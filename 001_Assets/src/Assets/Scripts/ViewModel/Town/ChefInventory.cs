/*
 * Stores the player's chefs in an Inventory keyed by each chef's unique ID, and offers add,
 * remove, lookup by ID, list and clear.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;

namespace Cook2.Town
{
    public class ChefInventory
    {
        Inventory<ulong, ChefModel> m_inven = new Inventory<ulong, ChefModel>();

        public ChefInventory()
        {
        }

        public List<ChefModel> ToList()
        {
            return m_inven.ToList();
        }

        public void AddChef(ChefModel chef)
        {
            // The key is read from the chef's packet, so a chef must have packet data before it is
            // added.
            m_inven.AddItem(chef.GetUniqueID(), chef);
        }

        public void RemoveChef(ChefModel chef)
        {
            m_inven.RemoveItem(chef.GetUniqueID());
        }

        public ChefModel GetChef(ulong uniqueID)
        {
            if (m_inven != null)
            {
                return m_inven.GetItem(uniqueID);
            }

            return null;
        }

        public void Clear()
        {
            m_inven.ClearItems();
        }

    }
}
