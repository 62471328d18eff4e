/*
 * Wraps one ShopInfo table row for the shop UI and exposes its id, unit, price, discount, tag,
 * restriction, sprite, name and dates through getters. The recipe, cobject and item properties
 * each return null unless the row's unit type matches. Otherwise they build their model from the
 * row's reference id on first access and reuse it after that.
 */
using UnityEngine;
using UnityEngine.Events;
using Cook2Network;
using Cook2.MVC;

namespace Cook2.Town
{
    public class PiyoShopItemModel : IModel
    {
        private ShopInfo m_tableData;

        private CUserRecipeInfo m_recipe;
        private CobjectModel m_cobject;
        private ItemModel m_item;

        public PiyoShopItemModel(ShopInfo tableData)
        {
            m_tableData = tableData;
        }

        /// <summary>
        /// The unit type is checked on every access, and the model is created at most once per
        /// instance.
        /// </summary>
        public CUserRecipeInfo recipe
        {
            get
            {
                if (GetUnitType() != UnitType.Recipe)
                {
                    return null;
                }

                if (m_recipe == null)
                {
                    m_recipe = new CUserRecipeInfo(GetUnitID());
                }

                return m_recipe;
            }
        }

        public CobjectModel cobject
        {
            get
            {
                if (GetUnitType() != UnitType.CookObject) {
                    return null;
                }

                if (m_cobject == null) {
                    m_cobject = new CobjectModel (GetUnitID());
                }

                return m_cobject;
            }
        }

        public ItemModel item
        {
            get
            {
                if (GetUnitType() != UnitType.ShopItem)
                {
                    return null;
                }

                if (m_item == null)
                {
                    m_item = new ItemModel(GetUnitID());
                }

                return m_item;
            }
        }

        public uint GetID ()
        {
            return m_tableData.ShopID;
        }

        public eDay GetDay()
        {
            return CKHard.GetDay(m_tableData.day);
        }

        public uint GetUnitID ()
        {
            return m_tableData.ReferenceID;
        }

        public UnitType GetUnitType ()
        {
            return m_tableData.UnitType;
        }

        public int GetQuantity ()
        {
            return m_tableData.Count;
        }

		public int GetBonus ()
		{
			return m_tableData.Bonus;
		}

        public MONEY GetMoney ()
        {
			// The price is cast to int and passed with the money type and discount.
			return new MONEY (m_tableData.MoneyType, (int)m_tableData.Price, m_tableData.Discount);
        }

		public float GetDiscount()
		{
			return m_tableData.Discount;
		}

		public ShopTagType GetTagType()
		{
			return m_tableData.TagType;
		}

		/// <summary>
		/// Returns the same Discount field as GetDiscount; the card view multiplies it by 100 for
		/// its percent label.
		/// </summary>
		public float GetSaleValue () {
			return m_tableData.Discount;
		}

		public int GetRestriction() {
			return m_tableData.RestrictionCount;
        }

        public Sprite GetSprite ()
        {
            return Single.Resource.GetSprite(m_tableData.ResourcePath);
        }

        public string GetName ()
        {
            // The display name is looked up in the string table by the row's name index.
            return Single.Table.GetString(m_tableData.NameIndex);
        }

        public string GetStartDate()
        {
            return m_tableData.StartDate;
        }

        public string GetEndDate()
        {
            return m_tableData.EndDate;
        }
    }
}
