/*
 * Material storage window: selects the category toggle that matches a plantation tag and fills a
 * scroll list with a card for each material the player holds.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Cook2.Town
{
	public class StorageView_MaterialWindow : IWindowView
	{
		public UGUIToggleGroup togglesCategory;
		public StorageView_MaterialBar materialBar;
		public UGUIButton buttonCapacityPlus;
		public UGUIScrollList scrollMaterials;
		public GameObject m_ObjectBaloon;
		protected override void OnInitialize() { }

		protected override void OnOpen() { }

		protected override void OnClose()
		{
			CloseController();
		}

		public void SelectPlantationCategory(PlantationTag category)
		{
			// All toggles go off first, so a tag with no case leaves nothing selected; indices 0
			// to 5 follow the order All, Farm, Ranch, Fishing, Forest, Mine.
			togglesCategory.SetAllTogglesOff();
			switch(category)
			{
				case PlantationTag.All: togglesCategory.SetToggle(0, true); break;
				case PlantationTag.Farm: togglesCategory.SetToggle(1, true); break;
				case PlantationTag.Ranch: togglesCategory.SetToggle(2, true); break;
				case PlantationTag.Fishing: togglesCategory.SetToggle(3, true); break;
				case PlantationTag.Forest: togglesCategory.SetToggle(4, true); break;
				case PlantationTag.Mine: togglesCategory.SetToggle(5, true); break;
			}
		}

		public void LoadMaterialCards(List<MaterialModel> materials, Action<MaterialView_CommonCard> onSet = null, Action onComplete = null)
		{
			for(int i = 0; i < materials.Count; i++)
			{
				// Materials with zero quantity get no card; onSet runs once for each created card
				// and onComplete runs once after the loop.
				if(materials[i].GetQuantity() > 0)
				{
					MaterialView_CommonCard view = MaterialView_CommonCard.Create(materials[i]);
					scrollMaterials.AddChild(view.rectTransform);
					if(onSet != null) { onSet(view); }
				}
			}
			if(onComplete != null) { onComplete(); }

			// The balloon follows the list's length, not the number of cards made, so a list
			// holding only zero-quantity materials still hides it.
			if(materials.Count > 0)
			{
				m_ObjectBaloon.SetActive(false);
			}
			else { m_ObjectBaloon.SetActive(true); }
		}
	}
}
