/*
 * A purchase popup that only displays the item name, sprite, price and quantity. It forwards the
 * plus, minus and buy taps to callbacks supplied by the caller, passing itself so the caller can
 * update it. The buttons are wired once in OnInitialize, and each tap is ignored while its
 * callback is unset. A buy-limit notice is hidden at start and can be toggled.
 */
using Cook2.MVC;
using UnityEngine;

namespace Cook2.Town
{
	public class CommonView_BuyItemWindow : IWindowView
	{
        public UGUILabel titleLabel;
		public UGUILabel nameLabel;
		public UGUILabel priceLabel;
		public UGUILabel quantityLabel;

		public UGUIImage itemImage;
		public UGUIImage moneyImage;

		public UGUIButton plusButton;
		public UGUIButton minusButton;
		public UGUIButton buyButton;

        public UGUIImage buyLimitImage;
        public UGUILabel buyLimitLabel;

        private System.Action<CommonView_BuyItemWindow> m_onPlus;
		private System.Action<CommonView_BuyItemWindow> m_onMinus;
		private System.Action<CommonView_BuyItemWindow> m_onBuy;

		protected override void OnInitialize()
		{
            titleLabel.text = Single.Table.GetString(1010093);
			plusButton.onClick.AddListener(OnClick_Plus);
			minusButton.onClick.AddListener(OnClick_Minus);
			buyButton.onClick.AddListener(OnClick_Buy);

            buyLimitImage.SetVisible(false);
        }

		private void OnClick_Plus(UGUIButton button)
		{
			if (m_onPlus != null) m_onPlus(this);
		}

		private void OnClick_Minus(UGUIButton button)
		{
			if (m_onMinus != null) m_onMinus(this);
		}

		private void OnClick_Buy(UGUIButton button)
		{
			if (m_onBuy != null) m_onBuy(this);
		}

		public void SetItemName(string text)
		{
			nameLabel.text = text;
		}

		public void SetItemSprite(Sprite sprite)
		{
			itemImage.sprite = sprite;
		}

		public void SetMoney(MONEY money, int quantity = 1)
		{
            // The price shown is the unit value times quantity, e.g. a value of 100 with quantity
            // 3 shows 300. The default quantity of 1 shows the unit price.
            priceLabel.text = (money.GetValue() * quantity).ToString();
            quantityLabel.text = quantity.ToString();

			moneyImage.sprite = money.GetSprite();
		}

		public void SetQuantity(int quantity)
		{
			// Only the quantity text changes here; call SetMoney to refresh the total price as
			// well.
			quantityLabel.text = quantity.ToString();
		}

		public void SetPlusMinusButton(bool show)
		{
			plusButton.SetVisible(show);
			minusButton.SetVisible(show);
		}

		public void SetOnPlus(System.Action<CommonView_BuyItemWindow> onPlus)
		{
			m_onPlus = onPlus;
		}

		public void SetOnMinus(System.Action<CommonView_BuyItemWindow> onMinus)
		{
			m_onMinus = onMinus;
		}

		public void SetOnBuy(System.Action<CommonView_BuyItemWindow> onBuy)
		{
			m_onBuy = onBuy;
		}

        public void EnableBuyLimitNotice(bool enable)
        {
            buyLimitImage.SetVisible(enable);

            // The notice text is set on every call, whether enabling or disabling.
            buyLimitLabel.text = Single.Table.GetString(11010063);
        }
	}
}
