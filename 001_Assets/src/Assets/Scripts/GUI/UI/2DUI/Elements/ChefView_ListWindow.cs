/*
 * Sorts the chefs by character ID and fills the scroll view. The first callback releases,
 * reinitializes and hands each card to onSet, while the second only sets its model.
 */
using System.Collections.Generic;
using Cook2.MVC;
using UniLinq;

namespace Cook2.Town
{
	public class ChefView_ListWindow : IWindowView
	{
		public UGUIScrollView chefScroll;

		public void LoadCards(List<ChefModel> chefs, System.Action<ChefView_CardUI> onSet)
		{
			chefs = chefs.OrderBy(v => v.GetCharacterID()).ToList();

			chefScroll.Initialize(0, chefs, (card, data) =>
			{
				ChefView_CardUI ui = card.GetComponent<ChefView_CardUI>();
				ui.Release();
				ui.Initialize(data as ChefModel);

				onSet(ui);
			}, (card, data) => card.GetComponent<ChefView_CardUI>().SetModel(data as ChefModel));
		}
	}
}
