/*
 * Drives a sell-quantity dialog. The caller fills in the name, the image and a MONEY price, then
 * registers plus, minus and sell callbacks, and each registration also attaches the button
 * listeners that OnClose removes. A click on plus or minus clears the long-press flags and hands
 * the window to the caller's callback. A long press sets flags that Update reads each frame to
 * step the quantity by ten, and releasing the button clears them and clamps the count through
 * RefreshCount. Every change to quantity is redrawn through UpdateMoneyQuantityText, and the stock
 * limit comes from the model, read as a material quantity or a town-object inventory count.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Spine.Unity;
using Cook2.Framework.UI;

namespace Cook2.Town
{
    public class CommonView_SellItemWindow : IWindowView
    {
        public UGUILabel                nameLabel;
        public UGUILabel                priceLabel;
        public UGUILabel                quantityLabel;
        public UGUIImage                itemImage;
        public SkeletonGraphic          itemSpine;
        public SkeletonGraphic          itemSpine2;
        public UGUIImage                moneyImage;
        public CKButton                 plusButton                      = null;
        public CKButton                 minusButton                     = null;
        public UGUIButton               sellButton;
        /// <summary>
        /// Only SetMoney can replace these values from outside, while PlusQuantity, MinusQuantity,
        /// RefreshCount and Update adjust quantity in place.
        /// </summary>
        public MONEY                    money                           { get; private set; }
        public int                      quantity                        { get; private set; }
        public Text                     Title                           = null;

        private Action<CommonView_SellItemWindow>   m_onPlus            = null;
        private Action<CommonView_SellItemWindow>   m_onMinus           = null;
        private Action<CommonView_SellItemWindow>   m_onSell            = null;
        /// <summary>
        /// Long-press state read by Update: m_Pressed gates any stepping and m_Plus or m_Minus
        /// picks the direction, and every handler sets all three together.
        /// </summary>
        private bool                                m_Pressed           = false;
        private bool                                m_Plus              = false;
        private bool                                m_Minus             = false;

        public bool Pressed
        {
            get { return m_Pressed; }
            set { m_Pressed = value; }
        }

        public bool Plus
        {
            get { return m_Plus; }
            set { m_Plus = value; }
        }

        public bool Minus
        {
            get { return m_Minus; }
            set { m_Minus = value; }
        }

        protected override void OnInitialize()
        {
            // The title is read from the string table once at initialization, not on each open.
            Title.text = Main.Single.Table.GetString(1010094);
        }
        
        protected override void OnOpen()
        {
            base.OnOpen();
        }
        
        protected override void OnClose()
        {
            base.OnClose();

            // Removes every listener that the SetOn methods add, so the next open, which must call
            // those methods again, starts without the old handlers.
            this.plusButton.onClick.RemoveListener(this.OnClick_Plus);
            this.minusButton.onClick.RemoveListener(this.OnClick_Minus);
            this.plusButton.onLongPress.RemoveListener(this.OnClick_PlusTen);
            this.minusButton.onLongPress.RemoveListener(this.OnClick_MinusTen);
            this.plusButton.onUp.RemoveListener(this.OnUp_Plus);
            this.minusButton.onUp.RemoveListener(this.OnUp_Minus);
            this.sellButton.onClick.RemoveListener(this.OnClick_Sell);
        }

        private void OnClick_Plus(CKButton button)
        {
            // A plain click ends any long press that is running before the callback fires, so
            // Update stops stepping.
            m_Pressed = false;
            m_Plus = false;
            m_Minus = false;

            if (m_onPlus != null) { m_onPlus(this); }
        }

        private void OnClick_Minus(CKButton button)
        {
            m_Pressed = false;
            m_Plus = false;
            m_Minus = false;

            if (m_onMinus != null) { m_onMinus(this); }
        }

        private void OnClick_Sell(UGUIButton button)
        {
            if (m_onSell != null) { m_onSell(this); }
        }

        public void OnClick_PlusTen(CKButton button)
        {
            // Starts stepping: from here Update changes the quantity by ten each frame until
            // release or the stock limit.
            m_Pressed = true;
            m_Plus = true;
            m_Minus = false;
        }

        public void OnClick_MinusTen(CKButton button)
        {
            m_Pressed = true;
            m_Plus = false;
            m_Minus = true;
        }

        public void OnUp_Plus(CKButton button)
        {
            m_Pressed = false;
            m_Plus = false;
            m_Minus = false;

            // On release the count is brought back into range, because stepping by ten can pass
            // the limit.
            RefreshCount();
        }

        public void OnUp_Minus(CKButton button)
        {
            m_Pressed = false;
            m_Plus = false;
            m_Minus = false;

            RefreshCount();
        }

        public void SetItemName(string text)
        {
            nameLabel.text = text;
        }

        public void SetItemSprite(Sprite sprite)
        {
            // Only itemSpine is hidden here, and itemSpine2 keeps whatever visibility it had.
            itemSpine.SetVisible(false);
            itemImage.SetVisible(true);
            itemImage.sprite = sprite;
        }

        public void SetItemSpine(CobjectModel model)
        {
            // Both skeletons are hidden and a static image is shown, using the sprite named by the
            // model's UI resource name.
            itemSpine.SetVisible(false);
            itemSpine2.SetVisible(false);
            itemImage.SetVisible(true);
            itemImage.sprite = Main.Single.Resource.GetSprite(model.GetUIResourceName());
        }

        public void SetMoney(MONEY money, int quantity = 1)
        {
            // Sets both values and redraws, and because quantity defaults to 1 a plain SetMoney(m)
            // shows the price of a single item.
            this.money = money;
            this.quantity = quantity;
            UpdateMoneyQuantityText();
        }

        public void PlusQuantity()
        {
            // No bound is checked here; the stock limit is applied only by RefreshCount and
            // Update.
            quantity += 1;
            UpdateMoneyQuantityText();
        }

        public void MinusQuantity()
        {
            quantity -= 1;
            UpdateMoneyQuantityText();
        }

        public void SetPlusMinusButton(bool show)
        {
            plusButton.SetVisible(show);
            minusButton.SetVisible(show);
        }

        public void SetOnPlus(Action<CommonView_SellItemWindow> onPlus)
        {
            m_onPlus = onPlus;
            // Listeners are added on every call and removed in OnClose, so one call per open keeps
            // a single listener on each event.
            this.plusButton.onClick.AddListener(this.OnClick_Plus);
            this.plusButton.onLongPress.AddListener(this.OnClick_PlusTen);
            this.plusButton.onUp.AddListener(this.OnUp_Plus);
        }

        public void SetOnMinus(Action<CommonView_SellItemWindow> onMinus)
        {
            m_onMinus = onMinus;
            this.minusButton.onClick.AddListener(this.OnClick_Minus);
            this.minusButton.onLongPress.AddListener(this.OnClick_MinusTen);
            this.minusButton.onUp.AddListener(this.OnUp_Minus);
        }

        public void SetOnSell(Action<CommonView_SellItemWindow> onSell)
        {
            m_onSell = onSell;
            this.sellButton.onClick.AddListener(this.OnClick_Sell);
        }

        private void UpdateMoneyQuantityText()
        {
            // The price is the unit value times the quantity: a value of 30 with quantity 4 shows
            // 120. The coin sprite is refreshed from the same MONEY.
            priceLabel.text = (money.GetValue() * quantity).ToString();
            quantityLabel.text = quantity.ToString();
            moneyImage.sprite = money.GetSprite();
        }

        private void RefreshCount()
        {
            // Stock limit: a material reports its own quantity, a town object asks the inventory
            // for its enabled count by ID, and any other model leaves the limit at 0.
            int itemCount = 0;
            if (model is MaterialModel)
            {
                var material = model as MaterialModel;
                itemCount = material.GetQuantity();
            }
            else if (model is CobjectModel)
            {
                var cobject = model as CobjectModel;
                itemCount = Main.Single.User.m_pTownCobjectInven.GetEnabledCount(cobject.GetID());
            }
            // Clamps into 1..itemCount and tests the upper bound first, so with stock 0 and
            // quantity 3 the result is 0, not 1. The text is redrawn only when a clamp happens.
            if (quantity > itemCount)
            {
                quantity = itemCount;
                UpdateMoneyQuantityText();
            }
            else if (quantity < 1)
            {
                quantity = 1;
                UpdateMoneyQuantityText();
            }
        }

        private void Update()
        {
            // Runs every frame and steps by ten while a long press is held. Going up, the quantity
            // may pass the limit for one frame: with stock 25, starting from 1 it goes 11, 21, 31,
            // then it is set to 25 and the press ends.
            if(m_Pressed)
            {
                if (m_Plus)
                {
                    int itemCount = 0;
                    if (model is MaterialModel)
                    {
                        var material = model as MaterialModel;
                        itemCount = material.GetQuantity();
                    }
                    else if (model is CobjectModel)
                    {
                        var cobject = model as CobjectModel;
                        itemCount = Main.Single.User.m_pTownCobjectInven.GetEnabledCount(cobject.GetID());
                    }
                    if (quantity < itemCount)
                    {
                        quantity += 10;
                        UpdateMoneyQuantityText();
                    }
                    else
                    {
                        quantity = itemCount;
                        UpdateMoneyQuantityText();
                        m_Pressed = false;
                        m_Plus = false;
                        m_Minus = false;
                    }
                }
                else if(m_Minus)
                {
                    // Going down from 21, the quantity goes 11 and then 1, and on the next frame
                    // it is set to 1 and the press ends.
                    if (quantity > 1)
                    {
                        quantity -= 10;
                        UpdateMoneyQuantityText();
                    }
                    else
                    {
                        quantity = 1;
                        UpdateMoneyQuantityText();
                        m_Pressed = false;
                        m_Plus = false;
                        m_Minus = false;
                    }
                }
            }
        }
    }
}
