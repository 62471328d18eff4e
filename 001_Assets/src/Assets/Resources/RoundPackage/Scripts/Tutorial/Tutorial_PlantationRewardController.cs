/*
 * Controller for the tutorial plantation reward panel that holds the materials to show. It
 * subscribes to the window's open-start and close-start events in OnInitialize and removes them in
 * OnRelease. On open it runs the panel's LoadCards coroutine and pops each card in with a scale
 * tween. On close it sends each card's material toward a new storage bar, then clears the cards.
 */
using System.Collections.Generic;
using Cook2.MVC;
using Cook2.Town;

namespace Cook2.Tutorial
{
    public class Tutorial_PlantationRewardController : IController<Tutorial_PlantationRewardPanel>
    {
        List<MaterialModel> m_materials;

        public Tutorial_PlantationRewardController(List<MaterialModel> materials)
        {
            m_materials = materials;
        }

        protected override void OnInitialize()
        {
            view.window.onOpenStarted.AddListener(OnOpen_Window);
            view.window.onCloseStarted.AddListener(OnClose_Window);
        }

        protected override void OnRelease()
        {
            view.window.onOpenStarted.RemoveListener(OnOpen_Window);
            view.window.onCloseStarted.RemoveListener(OnClose_Window);
        }

        void OnOpen_Window(UGUIWindow window)
        {
            // The coroutine runs on the view, and OnLoad_MaterialCard animates each card as it is
            // added.
            view.StartCoroutine(view.LoadCards(m_materials, OnLoad_MaterialCard));
        }

        void OnClose_Window(UGUIWindow window)
        {
            Tutorial_StorageMaterialBar storage = Tutorial_StorageMaterialBar.Create(1.0f, Single.UITutorial.Canvas);

            // Harvest effects are spawned from the card positions before ClearCards destroys the
            // cards. Reversing these steps would leave no cards to read.
            view.rewardScroll.DoChildren<MaterialView_MiniCard>((MaterialView_MiniCard card) =>
            {
                MaterialView_HarvestUI harvestUI = MaterialView_HarvestUI.Create(card.model, card.position);
                harvestUI.MoveTo(storage.storageImage.transform.localPosition, 0.5f);
            });

            view.ClearCards();
        }

        void OnLoad_MaterialCard(MaterialView_MiniCard card)
        {
            // Starting at zero scale lets the tween grow the card to full size in 0.3 s with an
            // overshoot.
            card.rectTransform.localScale = UnityEngine.Vector3.zero;
            LeanTween.scale(card.rectTransform, UnityEngine.Vector3.one, 0.3f).setEase(LeanTweenType.easeOutBack);
        }
    }
}
