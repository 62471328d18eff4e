/*
 * Window view that fills rewardScroll with material mini cards and empties it again. LoadCards is
 * a coroutine that hides the close button while it adds one card per material, then shows the
 * button again. ClearCards releases and destroys every card child.
 */
using System.Collections;
using System.Collections.Generic;
using Cook2.Town;
using UnityEngine;
namespace Cook2.Tutorial
{
    public class Tutorial_PlantationRewardPanel : IWindowView
    {
        public UGUIScrollList rewardScroll;

        public IEnumerator LoadCards(List<MaterialModel> materials, System.Action<MaterialView_MiniCard> onLoad = null)
        {
            // The close button stays hidden until every card has been added. An empty list just
            // hides it and shows it again.
            UGUIExtension.SetVisible(window.closeButton, false);

            for (int index = 0; index < materials.Count; index++)
            {
                // Waits 0.05 s before each card and one frame after it, so the cards appear one by
                // one.
                yield return new WaitForSeconds(0.05f);

                MaterialView_MiniCard card = Single.Resource.GetGameObject("MaterialView_MiniCard").GetComponent<MaterialView_MiniCard>();
                card.Initialize();
                card.SetModel(materials[index]);

                rewardScroll.AddChild(card.rectTransform);
                if (onLoad != null)
                    onLoad(card);

                yield return null;
            }

            UGUIExtension.SetVisible(window.closeButton, true);
        }

        public void ClearCards()
        {
            // Each card has its rare frame disabled and is released before its GameObject is
            // destroyed.
            rewardScroll.DoChildren<MaterialView_MiniCard>((MaterialView_MiniCard card) =>
            {
                card.DisableRareFrame();
                card.Release();
                card.DestroyGameObject();
            });

        }
    }
}
