/*
 * Keeps the user's recipes keyed by unique ID, with a capacity cap and bookmark ID lists for slots
 * 0 and 1. Additions pass through AddRecipe, which enforces the cap, and then through the hiding
 * AddItem, which raises eventDataChange. Removal also drops the recipe from Single.User.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace Cook2.Restaurant
{
    public class RecipeInventory : Inventory<ulong, CUserRecipeInfo>
    {
        public Event eventDataChange = new Event();

        public class Event : UnityEvent<CUserRecipeInfo>
        {
        }

        /// <summary>
        /// Starts at 0, so AddRecipe accepts nothing until SetCapacity raises it.
        /// </summary>
        private int m_capacity = 0;

        private List<ulong> m_bookmark0IDs = new List<ulong>();
        private List<ulong> m_bookmark1IDs = new List<ulong>();

        public RecipeInventory()
        {
        }

        public List<CUserRecipeInfo> ToList(CRecipeCategory mainCategory)
        {
            // Empty yields a new empty list, All yields the whole inventory, and any other
            // category yields a filtered copy.
            if (mainCategory == CRecipeCategory.Empty)
            {
                return new List<CUserRecipeInfo>(1);
            }

            if (mainCategory == CRecipeCategory.All)
            {
                return ToList();
            }

            List<CUserRecipeInfo> recipeList = new List<CUserRecipeInfo>(Count());

            foreach (var recipe in ToDictionary().Values)
            {
                if (recipe.GetMainCategory() == mainCategory)
                {
                    recipeList.Add(recipe);
                }
            }

            return recipeList;
        }

        /// <summary>
        /// This hides the base method rather than overriding it, so the event fires only when the
        /// call goes through a RecipeInventory reference.
        /// </summary>
        public new void AddItem(ulong tag, CUserRecipeInfo item)
        {
            base.AddItem(tag, item);
            eventDataChange.Invoke(item);
        }

        public void AddRecipe(CUserRecipeInfo recipe)
        {
            // At capacity the recipe is dropped silently; with capacity 10 and 10 held, nothing is
            // added or notified.
            if (Count() < m_capacity)
            {
                AddItem(recipe.m_ulRecipeUID, recipe);
                recipe.Notify();
            }
        }

        public void RemoveRecipe(ulong uniqueID)
        {
            CUserRecipeInfo recipe = GetItem(uniqueID);
            // The recipe is notified while still in the inventory, and only then removed here and
            // from the user data.
            recipe.Notify();
            RemoveItem(uniqueID);
            Single.User.RemoveRecipeInfo(uniqueID);
        }

        public CUserRecipeInfo GetRecipe(ulong uniqueID)
        {
            return GetItem(uniqueID);
        }

        public int GetRecipeCount()
        {
            return Count();
        }

        public int GetCapacity()
        {
            return m_capacity;
        }

        public bool IsFull()
        {
            return (Count() >= m_capacity);
        }

        public bool HasRecipe(ulong uniqueID)
        {
            return HasItem(uniqueID);
        }

        /// <summary>
        /// Matches by recipe type ID with a linear scan, unlike the ulong overload, which looks up
        /// the unique key.
        /// </summary>
        public bool HasRecipe(uint id)
        {
            foreach (CUserRecipeInfo recipe in ToDictionary().Values)
            {
                if (recipe.GetRecipeID() == id) return true;
            }

            return false;
        }

        public void ClearRecipes()
        {
            ClearItems();
        }

        public void SetBookmark(int slot, List<ulong> bookmarkIDList)
        {
            switch (slot)
            {
                // The caller's list is stored by reference, not copied; slots other than 0 and 1
                // are ignored.
                case 0: m_bookmark0IDs = bookmarkIDList; break;
                case 1: m_bookmark1IDs = bookmarkIDList; break;
            }
        }

        public void ExpandCapacity()
        {
        }

        public void SetCapacity(int capacity)
        {
            m_capacity = capacity;
        }
    }
}
