/*
 * Keyed store of ToolModels, one per tool table row. Initialize rebuilds it with zero quantities,
 * and ToList returns one plantation tag's models in dictionary order.
 */
using Cook2.MVC;
using System.Collections.Generic;

namespace Cook2.Town
{
	public class ToolInventory : Inventory<uint, ToolModel>
	{
		public ToolInventory()
		{
		}

		public void Initialize()
		{
			ClearItems();
			List<ToolData> toolDataList = Single.Table.GetToolDataList();
			for (int i = 0; i < toolDataList.Count; i++)
			{
				AddItem(toolDataList[i].id, new ToolModel(toolDataList[i].id, 0));
			}
		}

		public List<ToolModel> ToList(PlantationTag plantationType)
		{
			List<ToolModel> list = new List<ToolModel>();
			foreach (ToolModel value in ToDictionary().Values)
			{
				if (value.GetPlantationType() == plantationType)
				{
					list.Add(value);
				}
			}
			return list;
		}
	}
}
