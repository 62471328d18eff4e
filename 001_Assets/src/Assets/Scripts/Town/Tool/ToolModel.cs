/*
 * Pairs one tool's table record and store record with the owned quantity, and exposes the getters
 * read by the card and selection views. The id-based constructor loads both records from
 * Single.Table. SetToolData reloads them and is called by the card view on every notify. The store
 * getters fall back to zero, or to the default money type, when no store record is set.
 */
using UnityEngine;
using Cook2.MVC;

namespace Cook2.Town
{
	[System.Serializable]
	public class ToolModel : IModel
	{
		/// <summary>
		/// Public fields, so the serializable attribute covers them; m_uiToolID is the key that
		/// SetToolData looks up.
		/// </summary>
		public uint m_uiToolID;
		public ToolData m_toolData;
		public ToolStoreData m_toolStoreData;

		private int m_quantity;

		public ToolModel()
		{
			m_toolData = new ToolData();
			m_toolStoreData = new ToolStoreData();
		}

		public ToolModel(uint toolID, int quantity)
		{
			this.m_uiToolID = toolID;
			SetToolData();
			this.m_quantity = quantity;
		}

		public void SetToolData()
		{
			this.m_toolData = Single.Table.GetToolData(m_uiToolID);
			this.m_toolStoreData = Single.Table.GetToolStoreData(m_uiToolID);
		}

		public uint GetID()
		{
			return m_toolData.id;
		}

		public uint GetStoreID()
		{
			return m_toolStoreData.id;
		}

		public bool IsNoneStoreInfo()
		{
			// True when the tool has no store entry (id zero) and none is owned; the list views
			// hide such non-permanent tools.
			return (m_toolStoreData.id == 0 && m_quantity <= 0);
		}

		public int GetPrice()
		{
			return m_toolStoreData != null ? m_toolStoreData.price : 0;
		}

		public int GetBundleCount()
		{
			return m_toolStoreData != null ? m_toolStoreData.toolCount : 0;
		}

		public CGoodsType GetMoneyType()
		{
			return m_toolStoreData != null ? m_toolStoreData.moneyType : default(CGoodsType);
		}

		public MONEY GetMoney()
		{
			return new MONEY(GetMoneyType(), GetPrice());
		}

		public int GetQuantity()
		{
			return m_quantity;
		}

		public float GetApplyTime()
		{
			return m_toolData.applyTime;
		}
		public int GetAddQuantity()
		{
			return m_toolData.addQuantity;
		}
		public float GetAddPersonalityRate()
		{
			return m_toolData.addRareRate;
		}

		public float GetApplySizeMin()
		{
			return m_toolData.applySizeMin;
		}



		public string GetName()
		{
			return Single.Table.GetString(m_toolData.nameStringID);
		}

		public string GetDescription()
		{
			return Single.Table.GetString(m_toolData.descriptionStringID);
		}

		public Sprite GetSprite()
		{
			return Single.Resource.GetSprite(m_toolData.resourceName);
		}

		public PlantationTag GetPlantationType()
		{
			return m_toolData.plantationType;
		}

		public bool IsPermanent()
		{
			return m_toolData.permanent;
		}

		public bool IsActive()
		{
			return m_toolData.isActive;
		}

		public void SetQuantity(int quantity)
		{
			// Clamped to 0..999 before observers are notified: 1200 stores 999 and -3 stores 0.
			// The card view draws 999 as "∞".
			this.m_quantity = Mathf.Clamp(quantity, 0, 999);
			Notify();
		}
	}
}
