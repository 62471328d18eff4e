/*
 * Holds the player's material storage: a MaterialInventory keyed by material ID, a capacity, and
 * cached quantity totals for five plantation tags. AddMaterial merges into or inserts into the
 * inventory, then rebuilds the totals and notifies observers. SetMaterial, RemoveMaterial and
 * ClearMaterials change items without a recount, and UpdateAllMaterialsQuantity rebuilds the
 * totals from the inventory. IsFull compares the summed totals against capacity.
 */
using System.Collections.Generic;
using GameProtocol;


namespace Cook2.Town
{
	public class StorageModel : Cook2.MVC.IModel
	{
		public MaterialInventory materialInven { get; private set; }
		public int capacity { get; private set; }
		public int farmQuantity { get; private set; }
		public int ranchQuantity { get; private set; }
		public int fishingQuantity { get; private set; }
		public int forestQuantity { get; private set; }
		public int mineQuantity { get; private set; }

		/// <summary>
		/// Sums only the five tagged counters, so a material whose tag matches none of them adds
		/// nothing; farm 60 plus mine 40 gives 100.
		/// </summary>
		public int materialQuantity { get { return farmQuantity + ranchQuantity + fishingQuantity + forestQuantity + mineQuantity; } }

		public void Initialize()
		{
			if(materialInven == null)
			{
				materialInven = new MaterialInventory();
			}

			// Also zeroes the counters; when reached from AddMaterial on a null inventory, the new
			// inventory is already empty.
			ClearMaterials();
		}
		
		public void SetCapacity(int capacity)
		{
			this.capacity = capacity;
			Notify();
		}
		
		public void ClearMaterials()
		{
			// Neither clearing nor zeroing calls Notify.
			if(materialInven != null)
				materialInven.ClearItems();
			
			farmQuantity = 0;
			ranchQuantity = 0;
			fishingQuantity = 0;
			forestQuantity = 0;
			mineQuantity = 0;
		}

		/// <summary>
		/// Check Materail Inventory has material
		/// </summary>
		/// <returns>false is empty</returns>
		public bool HasMaterial(uint materialID)
		{
			// False when the ID is absent or its quantity is zero.
			MaterialModel material = materialInven.GetItem(materialID);
			
			return (material != null && material.GetQuantity() > 0);
		}
		
		public bool HasMaterial(uint materialID, int quantity)
		{
			MaterialModel material = materialInven.GetItem(materialID);
			
			// A missing material gives false even when the requested quantity is 0 or less.
			if(material != null && material.GetQuantity() >= quantity)
				return true;
			
			return false;
		}
		
		public void RemoveMaterial(uint materialID, int quantity)
		{
			// Expects the ID to be stored, since GetMaterial returns null for an unknown ID;
			// totals are not recounted here.
			MaterialModel material = GetMaterial(materialID);
			material.RemoveQuantity(quantity);
		}
		
		public MaterialModel GetMaterial(uint materialID)
		{
			if(!materialInven.HasItem(materialID))
				return null;
			
			return materialInven.GetItem(materialID);
		}
		
		public List<MaterialModel> GetMaterials()
		{
			return materialInven.ToList();
		}
		
		public void AddMaterial(GameProtocol.NMaterialInfo packetData)
		{
			AddMaterial(new MaterialModel(packetData));
		}
		
		public void AddMaterial(MaterialModel material)
		{
			if(materialInven == null)
				Initialize();
			
			// For a duplicate ID the quantity is merged through AddQuantity into the model already
			// stored; the passed model itself is kept only for a new ID.
			if(materialInven.HasItem(material.GetID()))
			{
				MaterialModel oldMaterial = materialInven.GetItem(material.GetID());
				oldMaterial.AddQuantity(material);
			}
			else
			{
				materialInven.AddItem(material.GetID(), material);
			}
			
			UpdateAllMaterialsQuantity();
		}
		
		public void SetMaterial(MaterialModel material)
		{
			// An existing ID has its quantity overwritten rather than added; unlike AddMaterial,
			// totals and observers are left alone until UpdateAllMaterialsQuantity runs.
			if(materialInven.HasItem(material.GetID()))
			{
				MaterialModel oldMaterial = materialInven.GetItem(material.GetID());
				oldMaterial.SetQuantity(material.GetQuantity());
			}
			else
			{
				materialInven.AddItem(material.GetID(), material);
			}
		}
		
		public void SetMaterial(uint materialID, int quantity)
		{
			MaterialModel material = GetMaterial(materialID);
			material.SetQuantity(quantity);
		}

		public bool IsFull()
		{
			// Full once the tagged total reaches capacity: capacity 100 with 60 farm and 40 mine
			// is full.
			return materialQuantity >= capacity;
		}
		
		public void UpdateAllMaterialsQuantity()
		{
			farmQuantity = 0;
			ranchQuantity = 0;
			fishingQuantity = 0;
			forestQuantity = 0;
			mineQuantity = 0;
			
			List<MaterialModel> materials = new List<MaterialModel>();

			if(materialInven != null)
				materials = materialInven.ToList();
			
			for(int i = 0; i < materials.Count; ++i)
			{
				// Materials with any other tag, such as All, fall through the switch uncounted.
				switch(materials[i].GetTag())
				{
				case PlantationTag.Farm : farmQuantity += materials[i].GetQuantity(); break;
				case PlantationTag.Ranch : ranchQuantity += materials[i].GetQuantity(); break;
				case PlantationTag.Fishing : fishingQuantity += materials[i].GetQuantity(); break;
				case PlantationTag.Forest : forestQuantity += materials[i].GetQuantity(); break;
				case PlantationTag.Mine : mineQuantity += materials[i].GetQuantity(); break;
				}
			}
			
			// Notifies even when no total changed.
			Notify();
		}
	}
}
