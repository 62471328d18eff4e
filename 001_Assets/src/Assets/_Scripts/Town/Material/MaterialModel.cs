/*
 * Pairs a material's table row, looked up by ID, with its packet data (ID, quantity, sizes,
 * exception code) and answers questions about both. Quantity changes all go through SetQuantity,
 * which writes the packet and calls Notify. WeightState sorts the material's event size into
 * small, middle or large bands taken from the table row.
 */
using System;
using Cook2.MVC;
using UnityEngine;
using GameProtocol;

namespace Cook2.Town
{
    public class MaterialModel : IModel
    {
        private MaterialData m_data;
        private NMaterialInfo m_packetData = new NMaterialInfo();

        public enum WeightType
        {
            small, middle, large
        }

        public MaterialModel(uint materialID, int quantity)
        {
            m_data = Single.Table.GetMaterialData(materialID);
            m_packetData.MaterialId = materialID;
            m_packetData.Qty = quantity;
        }

        public MaterialModel(NMaterialInfo packetData)
        {
            m_data = Single.Table.GetMaterialData(packetData.MaterialId);
            // Stores the given packet itself, so later quantity changes are written into it.
            m_packetData = packetData;
        }

        public WeightType WeightState
        {
            get
            {
                float scope = (m_data.maxSize - m_data.minSize);
                float eventSize = GetEventSize();
                // Thresholds sit at fractions of the min-to-max range: with minSize 10, maxSize
                // 30, secondSize 0.3 and thirdSize 0.7, sizes up to 16 are small, up to 24 middle,
                // and above that large.
                if (eventSize <= scope * m_data.secondSize + m_data.minSize)
                    return WeightType.small;
                else if (eventSize <= scope * m_data.thirdSize + m_data.minSize)
                    return WeightType.middle;
                else
                    return WeightType.large;
            }
        }

        /// <summary>
        /// Plain stored value, set from outside; nothing here derives it from WeightState.
        /// </summary>
        public WeightType ResourceWeightState { get; set; }

        public uint GetID()
        {
            return m_data.id;
        }

        public int GetSize()
        {
            return m_packetData.MaxSize;     
        }

        public int GetTotalSize()
        {
            return m_packetData.TotalSize;
        }

        public int GetQuantity()
        {
            return m_packetData.Qty;
        }

        public bool IsMaxSizeEvent()
        {
            return m_packetData.Exception == 202;
        }

        public bool IsTotalSizeEvnet()
        {
            return m_packetData.Exception == 203;
        }

        public PlantationTag GetTag()
        {
            return m_data.tag;
        }

        public bool GetRareHarvest()
        {
            return m_data.rareHarvest;
        }

        public MONEY GetMoney()
        {
            return new MONEY(m_data.moneyType, m_data.sellPrice);
        }

        public string GetName()
        {
            return Single.Table.GetString(m_data.nameStringID);
        }

        public Sprite GetSprite()
        {
            return Single.Resource.GetSprite(m_data.resourceName);
        }

        public string GetResourceName()
        {
            return m_data.resourceName;
        }

        public bool HasPlantationTag(PlantationTag plantationTag)
        {
            // All matches every material, whatever its own tag.
            if (plantationTag == PlantationTag.All) return true;
            else return GetTag() == plantationTag;
        }

        public void AddQuantity(MaterialModel material)
        {
            // Reads the other material's quantity but leaves it unchanged.
            SetQuantity(GetQuantity() + material.GetQuantity());
        }

        public void SetQuantity(int quantity)
        {
            m_packetData.Qty = quantity;
            Notify();
        }

        public void RemoveQuantity(int removedQuantity)
        {
            // Clamped at zero: quantity 3 minus 5 becomes 0.
            SetQuantity(Mathf.Max(0, m_packetData.Qty - removedQuantity));
        }

        public int GetEventSize()
        {
            // For this event the size is the integer average per unit, e.g. TotalSize 25 over
            // quantity 2 gives 12.
            if (IsTotalSizeEvnet())
                return GetTotalSize() / GetQuantity();

            return GetSize();
        }

        public MaterialModel Copy()
        {
            // Copies the five packet fields into a new packet, so quantity changes on the copy
            // stay separate from this model.
            return new MaterialModel(new NMaterialInfo { MaterialId = m_packetData.MaterialId, Qty = m_packetData.Qty, MaxSize = m_packetData.MaxSize, TotalSize = m_packetData.TotalSize, Exception = m_packetData.Exception });
        }

    }
}
