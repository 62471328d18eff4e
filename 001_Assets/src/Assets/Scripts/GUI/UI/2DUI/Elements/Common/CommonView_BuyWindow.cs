/*
 * A single-item buy confirmation. The buy handler is attached on open and all listeners are
 * removed on close. A tap plays a sound, runs the buy callback and closes the window.
 */
using UnityEngine;

namespace Cook2.Town
{
	[RequireComponent(typeof(UGUIWindow))]
	public class CommonView_BuyWindow : IWindowView
	{
		public UGUILabel descriptionLabel;
		public UGUILabel priceLabel;
		
		public UGUIImage moneyImage;
		
		public UGUIButton buyButton;
		
		System.Action m_onBuy;
		
		protected override void OnOpen()
		{
			base.OnOpen();
			buyButton.onClick.AddListener(OnClick_BuyButton);
		}
		
		protected override void OnClose()
		{
			base.OnClose();
			buyButton.onClick.RemoveAllListeners();
		}
		
		private void OnClick_BuyButton(UGUIButton button)
		{
			Single.Audio.PlayFX("ef_ui_19");
			
			if (m_onBuy != null)
			{
				m_onBuy();
				// The callback is cleared after it runs, so it fires once per SetOnBuy. The window
				// still closes when none was set.
				m_onBuy = null;
			}
			
			window.Close();
		}
		
		public void SetDescription(string text)
		{
			descriptionLabel.text = text.InsertNewLine(18);	
		}
		
		public void SetMoney(MONEY money)
		{
			priceLabel.text = money.GetValue().ToString();
			moneyImage.sprite = money.GetSprite();
		}
		
		public void SetOnBuy(System.Action onBuy)
		{
			m_onBuy = onBuy;
		}
	}
}
