/*
 * Card view that shows one material's name, quantity, icon and a frame colored by its plantation
 * tag. Create loads the card object, initializes it and binds a model. Release undoes both steps.
 * OnNotify rewrites every field from the model.
 */
using UnityEngine;
using Cook2.MVC;
using UnityEngine.UI;
using Cook2.Lib;
using Debug = System.Diagnostics.Debug;

namespace Cook2.Town
{
    public class MaterialView_CommonCard : IView<MaterialModel>
    {
        public UGUIImage selectButton;
        public UGUILabel labelName;
        public UGUILabel labelQuantity;
        public UGUIImage slotImage;

        public UGUIImage imageIcon;

        /// <summary>
        /// Initialize runs before SetModel, so the view is set up before the model is bound.
        /// </summary>
        public static MaterialView_CommonCard Create(MaterialModel material)
        {
            MaterialView_CommonCard card = Single.Resource.GetGameObject("MaterialView_CommonCard").GetComponent<MaterialView_CommonCard>();
            card.Initialize();
            card.SetModel(material);
            return card;
        }

        /// <summary>
        /// Releases the view before destroying its GameObject.
        /// </summary>
        public static void Release(MaterialView_CommonCard card)
        {
            card.Release();
            card.DestroyGameObject();
            card = null;
        }

        protected override void OnNotify()
        {
            labelName.text = model.GetName();
            labelQuantity.text = model.GetQuantity().ToString();
            this.imageIcon.sprite = model.GetSprite();
            // Tags not listed here, such as All, leave slotImage showing whatever sprite it
            // already had.
            switch (model.GetTag())
            {
                case PlantationTag.Farm:
                    slotImage.sprite = Single.Resource.GetSprite("frame_yellow");
                    break;
                case PlantationTag.Ranch:
                    slotImage.sprite = Single.Resource.GetSprite("frame_red");
                    break;
                case PlantationTag.Fishing:
                    slotImage.sprite = Single.Resource.GetSprite("frame_blue");
                    break;
                case PlantationTag.Forest:
                    slotImage.sprite = Single.Resource.GetSprite("frame_green");
                    break;
                case PlantationTag.Mine:
                    slotImage.sprite = Single.Resource.GetSprite("frame_gray");
                    break;
            }
        }
    }
}
