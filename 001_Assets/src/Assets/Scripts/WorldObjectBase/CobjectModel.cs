/*
 * Wraps one placeable object's table row, its resale price and an optional network record, and
 * answers UI and placement queries about it. Every constructor first loads the table row by ID.
 * The packet constructor then keeps the given record, while the (uniqueId, objectId) constructor
 * builds a new record with default placement values. Most getters read the table row without a
 * null check, so they need the ID to exist in the table. The quantity starts at zero and changes
 * only through AddQuantity.
 */
using Cook2.MVC;
using Cook2Network;
using GameProtocol;
using UnityEngine;

namespace Cook2.Town
{
    public class CobjectModel : IModel {
        /// <summary>
        /// Table row looked up by ID; it stays null when the lookup finds nothing, and the money
        /// value then stays unset too.
        /// </summary>
        private ObjectInfo m_ObjectInfo;
        /// <summary>
        /// Record holding the unique ID, location and placement; it is null after the ID-only
        /// constructor, so GetUniqueID and GetLocation need one of the other two constructors.
        /// </summary>
        private NCOBJECT m_packet;
        private int m_quantity;                 // 개수

        /// <summary>
        /// Resale price built from the row's money type and resale value; set only when the row
        /// exists.
        /// </summary>
        private MONEY m_money;

        public CobjectModel(uint cobjectID)
        {
            m_ObjectInfo = Single.Table.GetObjectInfo(cobjectID);

            // A missing row ends the constructor early; IsPossibleSell and GetPossessionLimit
            // check for this, while the other getters read the row directly.
            if (null == m_ObjectInfo)
                return;

            m_money = new MONEY(m_ObjectInfo.PiyoMoneyType, m_ObjectInfo.PiyoResalePrice);
        }

        public CobjectModel(NCOBJECT packet)
            : this(packet.CobjectId)
        {
            m_packet = packet;
        }

        /// <summary>
        /// Builds a placement record for an object not yet placed: direction 1, location 0,
        /// position (0, 0), with category and theme copied from the table row, so objectId must
        /// exist in the table.
        /// </summary>
        public CobjectModel(ulong uniqueId, uint objectId)
            : this(objectId)
        {
            m_packet = new NCOBJECT();
            m_packet.CobjectId = objectId;
            m_packet.CobjectUniqueId = uniqueId;
            m_packet.Category = (int)m_ObjectInfo.Category;
            m_packet.CobjectDirection = 1;
            m_packet.Location = 0;
            m_packet.Theme = (int)m_ObjectInfo.Theme;
            m_packet.PosX = 0;
            m_packet.PosY = 0;
        }

        #region public

        /// <summary>
        /// Sellable only when the row exists and its return price is above zero; zero or a negative
        /// price means not sellable.
        /// </summary>
        public bool IsPossibleSell()
        {
            if (m_ObjectInfo != null && m_ObjectInfo.ReturnPrice > 0.0f)
            {
                return true;
            }

            return false;
        }

        public uint GetID() { return m_ObjectInfo.ID; }
        public ulong GetUniqueID() { return m_packet.CobjectUniqueId; }
        public string GetName() { return m_ObjectInfo.Name; }
        public MONEY GetMoney() { return m_money; }
        public int GetQuantity() { return m_quantity; }
        public int GetLocation() { return m_packet.Location; }
        /// <summary>
        /// Theme 0 is reported as theme 10, so a themeless object matches a list entry of 10 in
        /// HasTheme.
        /// </summary>
        public uint GetThemeID() { return (uint)((m_ObjectInfo.Theme != 0) ? m_ObjectInfo.Theme : 10); }
        public Grid GetGrid() { return m_ObjectInfo.GridSize; }
        public CobjectCategory GetCategory() { return (CobjectCategory)m_ObjectInfo.Category; }
        public CobjectTheme GetTheme() { return (CobjectTheme)m_ObjectInfo.Theme; }
        public string GetResourceName() { return m_ObjectInfo.ResourcePathByObject; }
        public string GetUIResourceName() { return m_ObjectInfo.ResourcePathByUI; }

        /// <summary>
        /// 인테리어 아이템의 보유가능 개수.
        /// </summary>
        public int GetPossessionLimit()
        {
            // Returns -1 when there is no table row.
            if (m_ObjectInfo != null)
            {
                return m_ObjectInfo.PossessionLimit;
            }

            return -1;
        }

        /// <summary>
        /// Maps the category to a bit position from 0 to 11 and tests that bit in categoryFlag.
        /// Stove and Distribution share bit 2, Sky and Island share bit 4, and Saving, Mailbox and
        /// Milestone share bit 11. Trophy never matches, and any unlisted category keeps position
        /// 0, the same as Chair. Example: Table uses bit 1, so a flag of 6 (binary 110) gives true
        /// and a flag of 5 (binary 101) gives false.
        /// </summary>
        public bool HasCategory(int categoryFlag)
        {
            int category = 0;

            switch (GetCategory())
            {
                case CobjectCategory.Chair: category = 0; break;
                case CobjectCategory.Table: category = 1; break;
                case CobjectCategory.Stove:
                case CobjectCategory.Distribution: category = 2; break;
                case CobjectCategory.Floor: category = 3; break;
                case CobjectCategory.Sky:
                case CobjectCategory.Island: category = 4; break;
                case CobjectCategory.Door: category = 5; break;
                case CobjectCategory.Interior: category = 6; break;
                case CobjectCategory.Matt: category = 7; break;
                case CobjectCategory.Partition: category = 8; break;
                case CobjectCategory.Wall: category = 9; break;
                case CobjectCategory.Signboard: category = 10; break;
                case CobjectCategory.Saving:
                case CobjectCategory.Mailbox:
                case CobjectCategory.Milestone: category = 11; break;
                case CobjectCategory.Trophy: return false;
            }

            // 십진수를 이진수로 변경, 이진수의 끝에서 category 번째 비트가 1이면,  1 << category 의 카테고리 보유 유무는 true를 리턴하고
            // 아니면, false를 리턴한다.
            return ((categoryFlag & (1 << category)) != 0) ? true : false;
        }

        /////////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// 테마 체크
        /// </summary>
        public bool HasTheme(System.Collections.Generic.List<uint> themeIds)
        {
            // An empty list matches no theme.
            if (themeIds.Count == 0)
            {
                return false;
            }

            return themeIds.Contains(GetThemeID());       
        }

        /// <param name="strExtension">ex) _off</param>
        public SkeletonDataAsset GetSpineObject(string strExtension = "")
        {
            // null참조 관련 원인을 찾지 못해, 예외처리 임시적으로 제어하도록 함.
            if (null == m_ObjectInfo || m_ObjectInfo.ID == 0)
            {
                // With the exception setting on, a missing row or an ID of 0 throws; otherwise the
                // method returns null.
                if (true == SelectServerSetting.m_Exception)
                    throw new System.Exception("[CobjectModel - GetSpineObject] ObjectInfo is Null!!");
                return null;
            }

            // The asset path is the object resource path with strExtension appended, so the
            // default empty string loads the base asset.
            SkeletonDataAsset skeletonDataAsset = Single.Resource.GetSkeleton(m_ObjectInfo.ResourcePathByObject + strExtension);
            // A missing asset throws only when the exception setting is on; otherwise null goes
            // back to the caller.
            if(skeletonDataAsset == null)
            {
                if (true == SelectServerSetting.m_Exception)
                    throw new System.Exception("[CobjectModel - GetSpineObject] SkeletonDataAsset is Null!! = " + m_ObjectInfo.ID + m_ObjectInfo.ResourcePathByObject);
            }

            return skeletonDataAsset;
        }

        public Sprite GetSprite()
        {
            // Uses the UI resource path, not the object path that GetSpineObject uses.
            return Single.Resource.GetSprite(m_ObjectInfo.ResourcePathByUI);
        }

        public void AddQuantity(int quantity)
        {
            // Adds without any bound; a negative value lowers the count.
            m_quantity += quantity;
        }
	
        #endregion
    }
}
