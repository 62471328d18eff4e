/*
 * Shows a harvested material's sprite on the town canvas at a given position. MoveTo tweens it to
 * a target, then adds its model to the user's storage and destroys the view, so the view must not
 * be used after that tween ends.
 */
namespace Cook2.Town
{
    using UnityEngine;
    using UnityEngine.UI;
    using Cook2.MVC;

    public class MaterialView_HarvestUI : IView<MaterialModel>
    {
        public UGUIImage imageMaterial;

        public static MaterialView_HarvestUI Create(MaterialModel material, Vector3 position)
        {
            MaterialView_HarvestUI view = Single.Resource.GetGameObject("MaterialView_HarvestUI").GetComponent<MaterialView_HarvestUI>();
            view.Initialize(material, null);
            view.SetParent(Single.UITown.m_pCanvas, true);
            view.position = position;
            return view;
        }

        public static void Release(MaterialView_HarvestUI view)
        {
            view.Release();
            Destroy(view.gameObject);
        }

        protected override void OnInitialize()
        {
            // The sprite comes from the table entry for the model's ID, through its resource name.
            imageMaterial.sprite = Single.Resource.GetSprite(Single.Table.GetMaterialData(model.GetID()).resourceName);
        }

        public void MoveTo(Vector3 targetPos, float time)
        {
            LeanTween.move(rectTransform, targetPos, time).setEase(LeanTweenType.easeInCubic).setOnComplete(OnComplete_Harvest);
        }

        private void OnComplete_Harvest()
        {
            Single.User.m_pStorage.AddMaterial(model);
            Release(this);
        }
    }
}
