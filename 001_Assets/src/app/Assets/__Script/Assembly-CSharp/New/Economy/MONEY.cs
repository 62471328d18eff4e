/*
 * Value type that pairs a goods type with an integer amount. Add and Subtract only apply when both
 * tags match, and silently ignore a different currency. Unary minus negates the amount and keeps
 * the tag. Because this is a struct, calling SetValue, AddValue, Add or Subtract on a copy leaves
 * the original unchanged.
 */
using UnityEngine;
using Cook2;

namespace Cook2.Town
{
    public struct MONEY
    {
        private CGoodsType      m_tag;
        private int             m_value;

        public MONEY(CGoodsType tag, int value)
        {
            m_tag = tag;
            m_value = value;
        }

        public MONEY(int tag, int value)
        {
            m_tag = ((CGoodsType)tag);
            m_value = value;
        }

        /// <summary>
        /// The discount is the fraction removed, truncated toward zero. For example, 1000 with 0.15
        /// gives 1000 − 150 = 850, and 99 with 0.5 gives 99 − 49 = 50.
        /// </summary>
        public MONEY(CGoodsType tag, int value, float discount)
        {
            m_tag = tag;
            m_value = value - ((int)(value * discount));
        }

        public CGoodsType GetTag() { return m_tag; }
        public int GetValue() { return m_value; }

        public void SetValue(int value) { m_value = value; }
        public void AddValue(int value) { m_value += value; }

        public void Add(MONEY money)
        {
            if (GetTag() != money.GetTag())
                return;

            AddValue(money.GetValue());
        }

        public void Subtract(MONEY money)
        {
            if (GetTag() != money.GetTag())
                return;

            AddValue(-money.GetValue());
        }

        /// <summary>
        /// Picks an icon by tag. Any other tag, Coin included, falls back to the same icon as
        /// Cash_YEN.
        /// </summary>
        public Sprite GetSprite()
        {
            switch (m_tag)
            {
                case CGoodsType.Ruby:           return Single.Resource.GetSprite("Icon_ruby");             
                case CGoodsType.GachaPoint:     return Single.Resource.GetSprite("Icon_gachapoint");
                case CGoodsType.PiyoStamp:   return Single.Resource.GetSprite("icon_top5");     
                case CGoodsType.PekoriMedal: return Single.Resource.GetSprite("icon_top6");  
                case CGoodsType.Cash_YEN:    return Single.Resource.GetSprite("icon_top3");     
            }
                
            return Single.Resource.GetSprite("icon_top3");                               
        }

        public static MONEY operator -(MONEY money)
        {
            return new MONEY(money.GetTag(), -money.GetValue());
        }
    }
}
