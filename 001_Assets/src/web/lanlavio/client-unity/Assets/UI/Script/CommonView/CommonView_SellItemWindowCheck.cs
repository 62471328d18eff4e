/*
 * Shows a final sell confirmation for a town object, and the confirm button becomes usable only
 * once the slider is dragged fully to 1. SetMessage stores the quantity, sets the notice text and
 * resets the slider to 0. OnChangeSliderValue then restyles the button, the handle sprite and the
 * hint text to match the slider position. Confirm passes the window to the callback registered
 * through SetOnConfirm, and OnClose removes that button listener.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Cook2.Town
{
    public class CommonView_SellItemWindowCheck : IWindowView
    {
        public UGUILabel                nameLabel;
        public UGUIImage                itemImage;
        public SkeletonGraphic          itemSpine;
        public SkeletonGraphic          itemSpine2;
        public UGUILabel                noticeLabel;
        public UGUIButton               confirmButton;
        public MONEY                    money { get; private set; }
        public Text                     m_Title = null;
        public Text                     m_TextButton = null;

        private Action<CommonView_SellItemWindowCheck> m_onCancel;
        private Action<CommonView_SellItemWindowCheck> m_onConfirm;
        
        public void SetOnConfirm(Action<CommonView_SellItemWindowCheck> onConfirm)
        {
            m_onConfirm = onConfirm;
            // Adds a button listener on every call, and OnClose removes it.
            confirmButton.onClick.AddListener(OnClick_Confirm);
        }
        
        protected override void OnInitialize()
        {
            // The title uses the same string-table entry as the quantity window.
            m_Title.text = Main.Single.Table.GetString(1010094);
        }
        
        protected override void OnOpen()
        {
            base.OnOpen();
        }
        
        protected override void OnClose()
        {
            base.OnClose();

            confirmButton.onClick.RemoveListener(OnClick_Confirm);
        }
        
        public void SetItemName(string text)
        {
            nameLabel.text = text;
        }

        public void SetItemSprite(Sprite sprite)
        {
            itemSpine.SetVisible(false);
            itemImage.SetVisible(true);
            itemImage.sprite = sprite;
        }
        
        public void SetItemSpine(CobjectModel model)
        {
            itemSpine.SetVisible(false);
            itemSpine2.SetVisible(false);
            itemImage.SetVisible(true);
            itemImage.sprite = Main.Single.Resource.GetSprite(model.GetUIResourceName());
        }

        public void SetMessage(int quantity, MONEY money)
        {
            var cobject = model as CobjectModel;
            // Only town-object models are handled: for any other model nothing is stored, and the
            // notice and slider keep their current state.
            if (cobject == null) { return; }
            
            m_quantity = quantity;
            this.noticeLabel.text = Main.Single.Table.GetString(6010056);
            if (m_Slider != null)
            {
                // Resetting to 0 and restyling at once makes each shown message start locked, with
                // the hint text visible.
                m_Slider.value = 0;
                OnChangeSliderValue();
            }
            
        }
        private int m_quantity;
        /// <summary>
        /// Returns the quantity from the latest SetMessage that passed the model check, or 0 before
        /// any such call.
        /// </summary>
        public int GetQuantity()
        {
            return m_quantity;
        }
        private int m_Money;
        public int GetMoney()
        {
            return m_Money;
        }

        public void SetMoney(MONEY money, int quantity = 1)
        {
            this.money = money;
        }

        void OnClick_Confirm(UGUIButton button)
        {
            if(m_onConfirm != null)
                m_onConfirm(this);
        }

        public UnityEngine.UI.Slider m_Slider;
        public UnityEngine.UI.Image m_ImageSlider;
        public UnityEngine.UI.Image m_ImageButton;
        public UnityEngine.Sprite m_SliderBlue;
        public UnityEngine.Sprite m_SliderRed;
        public UnityEngine.UI.Text m_TextSlider;

        public void OnChangeSliderValue()
        {
            if (m_Slider != null)
            {
                // The comparison is exact, so only a fully dragged slider unlocks confirm, and
                // 0.99 still counts as locked.
                if (m_Slider.value == 1.0f)
                {
                    // Each change is guarded by the current state, so repeated calls at the same
                    // position change nothing.
                    if (confirmButton.IsInteractable() == false)
                    {
                        confirmButton.interactable = true;
                        m_ImageButton.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                        m_TextButton.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                    }
                    if (m_TextSlider.gameObject.activeSelf == true)
                        m_TextSlider.gameObject.SetActive(false);
                    // The handle sprite is swapped by its asset name: blue turns red when
                    // unlocked, and the else branch turns red back to blue.
                    if (m_ImageSlider.sprite.name.Equals("image_handle_blue"))
                    {
                        m_ImageSlider.sprite = m_SliderRed;
                    }
                        
                }
                else
                {
                    if (confirmButton.IsInteractable() == true)
                    {
                        confirmButton.interactable = false;
                        // Locked look: a 200/255 grey with 180/255 alpha on both the button image
                        // and its text.
                        m_ImageButton.color = new Color(200.0f/255.0f, 200.0f / 255.0f, 200.0f / 255.0f, 180.0f / 255.0f);
                        m_TextButton.color = new Color(200.0f / 255.0f, 200.0f / 255.0f, 200.0f / 255.0f, 180.0f / 255.0f);
                    }


                    if (m_ImageSlider.sprite.name.Equals("image_handle_red"))
                    {
                        m_ImageSlider.sprite = m_SliderBlue;
                    }

                    // The hint text shows only at the exact start position 0 and is hidden
                    // anywhere between 0 and 1.
                    if (m_Slider.value == 0.0f)
                    {
                        if (m_TextSlider.gameObject.activeSelf == false)
                            m_TextSlider.gameObject.SetActive(true);
                    }
                    else
                    {
                        if (m_TextSlider.gameObject.activeSelf == true)
                            m_TextSlider.gameObject.SetActive(false);
                    }
                }
            }
        }
    }
}
