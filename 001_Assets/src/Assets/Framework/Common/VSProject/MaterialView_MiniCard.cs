/*
 * Draws a small card for a material: name, quantity, sprite, a cover image and an animated
 * rare-harvest frame. OnNotify refills the card from the model and hides the cover and the frame.
 * EnableRareFrame must therefore be called after each model update for the frame to show.
 */
namespace Cook2.Town
{
    using UnityEngine;
    using UnityEngine.UI;
    using Cook2.MVC;

    public class MaterialView_MiniCard : IViewComponent<MaterialModel>
    {
        public Text nameText;
        public Text quantityText;
        public Image materialImage;
        public Image coverImage;
        public SpineUI rareFrame;

        public static MaterialView_MiniCard Create(MaterialModel material)
        {
            MaterialView_MiniCard view = Single.Resource.GetGameObject("MaterialView_MiniCard").GetComponent<MaterialView_MiniCard>();
            view.Initialize();
            view.SetModel(material);
            return view;
        }

        public static void Release(MaterialView_MiniCard view)
        {
            // Pauses the frame animation before the card is released and its object destroyed.
            view.DisableRareFrame();

            view.Release();
            view.DestroyGameObject();
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The rare-frame skeleton is loaded once at initialisation and stays hidden until
            // EnableRareFrame.
            rareFrame.SetSpineObject(Single.Resource.GetSkeleton("Town/Effect/Ef_rare_harvest"), 0.01f);

            rareFrame.SetVisible(false);
        }

        protected override void OnNotify()
        {
            nameText.text = model.GetName();
            int quantity;
            MaterialModel modelByTable;
            // The tutorial scene always shows only the model's quantity.
            if (Single.Scene.GetCurrentScene() == eSceneType.Tutorial)
            {
                quantityText.text = model.GetQuantity().ToString();
            }
            else
            {
                AcademyView_MainWindow view = Single.UIPanel.Get<AcademyView_MainWindow>();
                // The owned-versus-required form is used only when the academy main window is
                // visible at full scale; otherwise only the model's quantity is shown.
                if (view != null && view.IsVisible() && view.gameObject.transform.localScale.Equals(UnityEngine.Vector3.one))
                {
                    quantity = 0;
                    modelByTable = Single.User.m_pStorage.GetMaterial(model.GetID());
                    // A material missing from storage counts as 0 owned.
                    if (modelByTable != null)
                    {
                        quantity = modelByTable.GetQuantity();
                    }
                    if (quantity < model.GetQuantity())
                    {
                        // Unity rich text marks a shortfall in red. For example, 2 owned against 5
                        // required gives "<color=#EE393DFF>2</color>/5", while 6 owned gives
                        // "6/5".
                        quantityText.text = "<color=#EE393DFF>" + quantity.ToString() + "</color>/" + model.GetQuantity().ToString();
                    }
                    else
                    {
                        quantityText.text = quantity.ToString() + "/" + model.GetQuantity().ToString();
                    }
                }
                else
                {
                    quantityText.text = model.GetQuantity().ToString();
                }
            }

            materialImage.sprite = model.GetSprite();

            coverImage.SetVisible(false);
            rareFrame.SetVisible(false);
        }

        public void ShowCoverImage(bool show)
        {
            coverImage.SetVisible(!show);
        }

        public void EnableRareFrame()
        {
            // The frame is hidden first, so a model without the rare-harvest flag ends up with no
            // frame.
            rareFrame.SetVisible(false);

            if (model.GetRareHarvest())
            {
                rareFrame.SetVisible(true);
                rareFrame.ResumeAnimation();
                rareFrame.GraphicInitialize();
                rareFrame.PlayAnimation("fl_loop", null, null, true);
            }
        }

        public void DisableRareFrame()
        {
            rareFrame.PauseAnimation();
            rareFrame.SetVisible(false);
        }
    }
}
