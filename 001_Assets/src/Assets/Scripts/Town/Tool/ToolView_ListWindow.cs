/*
 * Fills the tool list window's scroll list with cards built by ToolView_CardUI.Create, ordered by
 * tool id. Each new card is handed to onLoad so the controller can attach a card controller. The
 * scroll content is resized and repositioned after every load.
 */
using UnityEngine;
using Cook2.MVC;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Cook2.Town
{
	public class ToolView_ListWindow : IWindowView
	{
		public UGUIScrollList toolScroll;

		public void LoadCard(List<ToolModel> toolList, Action<ToolView_CardUI> onLoad)
		{
			toolList = toolList.OrderBy(v => v.GetID()).ToList();
			for (int i = 0; i < toolList.Count; i++)
			{
				if (!toolList[i].IsActive())
					continue;
				// A non-permanent tool with no store entry and none owned is skipped, while an
				// active permanent tool always appears.
				if (!toolList[i].IsPermanent() && toolList[i].IsNoneStoreInfo())
					continue;
				ToolView_CardUI card = ToolView_CardUI.Create(toolList[i]);
				toolScroll.AddChild(card.rectTransform);

				if (onLoad != null)
				{
					onLoad(card);
				}
			}
			toolScroll.ResizeContent();
			toolScroll.Reposition();
		}

		public void LoadFishingCard(List<ToolModel> toolList, Action<ToolView_CardUI> onLoad)
		{
			// Only active, non-permanent tools are treated as fishing tools.
			toolList = toolList.Where(v => v.IsActive() && !v.IsPermanent()).OrderBy(v => v.GetID()).ToList();
			if (toolList.Count <= 0 && SelectServerSetting.m_Exception)
				UnityEngine.Debug.LogException(new Exception("[ToolView_ListWindow - LoadCard] FishingTool List Is Zero!!"));

			var OwningLodAmount = toolList.Where(v => v.GetQuantity() >= 1).ToList().Count;
			// While a buy window is running and at least one fishing tool is owned, only the owned
			// tools are listed; otherwise the tools with a store entry plus any owned ones are
			// listed.
			if (OwningLodAmount >= 1 && Single.User.BuyFishingLodRemainTicks > 0)
			{
				toolList = toolList.Where(v => v.GetQuantity() >= 1).ToList();
				for (int i = 0; i < toolList.Count; i++)
				{
					ToolView_CardUI card = ToolView_CardUI.Create(toolList[i]);
					toolScroll.AddChild(card.rectTransform);

					if (onLoad != null)
					{
						onLoad(card);
					}
				}
			}
			else
			{
				// Equivalent to keeping the tools that have a store entry or a quantity of one or
				// more.
				toolList = toolList.Where(v => (!v.IsNoneStoreInfo() || (v.IsNoneStoreInfo() && v.GetQuantity() >= 1))).ToList();
				for (int i = 0; i < toolList.Count; i++)
				{
					ToolView_CardUI card = ToolView_CardUI.Create(toolList[i]);
					toolScroll.AddChild(card.rectTransform);

					if (onLoad != null)
					{
						onLoad(card);
					}
				}
			}

			toolScroll.ResizeContent();
			toolScroll.Reposition();
		}
	}
}
