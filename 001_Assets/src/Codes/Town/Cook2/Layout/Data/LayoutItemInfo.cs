/*
 * Carries the identifying and display settings of one layout item as a value type, with a readable
 * ToString for logs.
 */
using Cook2;
using UnityEngine;
using Cook2Network;

namespace Cook2
{
    public struct LayoutItemInfo
    {
        public uint ObjectID;
        public uint LayoutStoreIndex;
        public LayoutCategory LayoutCategory;
        public int PriceType;
        public bool IsPossibleSelect;
        public ExpandType ExpandType;
        /// <summary>
        /// Holds the CobjectLocation enum value as an int; the constructor casts it.
        /// </summary>
        public int Location;

        /// <summary>
        /// Only the object ID is required. default(LayoutItemInfo) skips these defaults and leaves
        /// every field zero or false.
        /// </summary>
        public LayoutItemInfo(uint _objectID, uint _layoutStoreIndex=0, LayoutCategory layoutCategory = LayoutCategory.Cooking_All, int priceType =0, bool possibleSelect = true, ExpandType expandType = Cook2.ExpandType.None, CobjectLocation location = CobjectLocation.Floor1)
        {
            this.ObjectID = _objectID;
            this.LayoutStoreIndex = _layoutStoreIndex;
            this.LayoutCategory = layoutCategory;
            this.PriceType = priceType;
            this.IsPossibleSelect = possibleSelect;
            this.ExpandType = expandType;
            this.Location = (int)location;
        }

        public override string ToString()
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.Append("[LayoutItemInfo<" + this.ObjectID.ToString() + ">");
            // Index 0 is left out: ID 12 gives "[LayoutItemInfo<12>]", and with index 3 it gives
            // "[LayoutItemInfo<12> LayoutStoreIndex(3)]".
            if (0 < LayoutStoreIndex)
            {
                stringBuilder.Append(" LayoutStoreIndex(" + LayoutStoreIndex.ToString() + ")");
            }
            stringBuilder.Append("]");
            return stringBuilder.ToString();
        }
    }
}
