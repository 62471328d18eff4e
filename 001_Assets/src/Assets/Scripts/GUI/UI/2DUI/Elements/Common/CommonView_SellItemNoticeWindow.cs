/*
 * A confirmation popup for exchanging an item. SetMessage reads the window's model as a
 * CobjectModel, shows its sprite and name on the card, and stores the quantity and currency. It
 * then fills the notice from a per-currency table string with the item name, quantity and total.
 * Cancel and confirm taps are wired in OnInitialize, unwired in OnRelease, and passed to
 * caller-supplied callbacks that receive this window, so they can read m_quantity and m_Money.
 */
using UnityEngine;

namespace Cook2.Town
{
	public class CommonView_SellItemNoticeWindow : IWindowView
	{
		[System.Serializable]
		public class UIItemCard
		{
			public UGUILabel nameLabel;

			public UnityEngine.UI.Image itemImage;

			public SkeletonGraphic itemSpine;
			public SkeletonGraphic itemSpine2;
		}

		public UIItemCard Card;


		public UGUILabel noticeLabel;

		public UGUIButton cancelButton;
		public UGUIButton confirmButton;

		private System.Action<CommonView_SellItemNoticeWindow> m_onCancel;
		private System.Action<CommonView_SellItemNoticeWindow> m_onConfirm;

		[HideInInspector]
		public int m_quantity = 0;

		public MONEY m_Money;

		protected override void OnInitialize()
		{
			cancelButton.onClick.AddListener(this.OnClick_Cancel);
			confirmButton.onClick.AddListener(this.OnClick_Confirm);
		}

		protected override void OnRelease()
		{
			cancelButton.onClick.RemoveListener(OnClick_Cancel);
			confirmButton.onClick.RemoveListener(this.OnClick_Confirm);

		}

		public void SetOnCancel(System.Action<CommonView_SellItemNoticeWindow> onCancel)
		{
			m_onCancel = onCancel;

		}

		public void SetOnConfirm(System.Action<CommonView_SellItemNoticeWindow> onCinfirm)
		{
			m_onConfirm = onCinfirm;
		}

		public void OnClick_Cancel(UGUIButton button)
		{
			// Taps do nothing until a callback is set.
			if (m_onCancel == null)
				return;

			m_onCancel(this);
		}

		public void OnClick_Confirm(UGUIButton button)
		{
			if (m_onConfirm == null)
				return;

			m_onConfirm(this);
		}


		public void SetMessage(int quantity, MONEY money)
		{
			CobjectModel model = this.model as CobjectModel;

			// Nothing is stored or shown unless the model is a CobjectModel, so m_quantity and
			// m_Money keep their earlier values.
			if (model == null)
				return;

			CreateCobject(model);

			Card.nameLabel.text = model.GetName().CheckRecipeName(10);
			m_quantity = quantity;

			m_Money = money;

			// Each currency tag selects its own table string, and the third parameter is the
			// total, e.g. value 50 and quantity 3 give 150. Other tags leave the notice text
			// unchanged.
			switch(money.GetTag())
			{
				case CGoodsType.Ruby:
					this.noticeLabel.text = Single.Table.GetString(6010047)
						.ReplaceByParameter(
						model.GetName()
						, m_quantity.ToString()
						, (money.GetValue() * m_quantity).ToString());
					break;
				case CGoodsType.Coin:
					this.noticeLabel.text = Single.Table.GetString(6010048)
						.ReplaceByParameter(model.GetName()
						, m_quantity.ToString()
						, (money.GetValue() * m_quantity).ToString());
					break;
				case CGoodsType.GachaPoint:
					this.noticeLabel.text = Single.Table.GetString(6010049)
						.ReplaceByParameter(model.GetName()
						, m_quantity.ToString()
						, (money.GetValue() * m_quantity).ToString());
					break;
				case CGoodsType.PiyoStamp:
					this.noticeLabel.text = Single.Table.GetString(6010050)
						.ReplaceByParameter(model.GetName()
						, m_quantity.ToString()
						, (money.GetValue() * m_quantity).ToString());
					break;
				case CGoodsType.PekoriMedal:
					this.noticeLabel.text = Single.Table.GetString(6010051)
						.ReplaceByParameter(model.GetName()
						, m_quantity.ToString()
						, (money.GetValue() * m_quantity).ToString());
					break;
			}		
			
		}

		private void CreateCobject(CobjectModel model)
		{
			// Both Spine slots are hidden and the plain image is shown, so the card shows the
			// model's sprite.
			Card.itemSpine.SetVisible(false);
			Card.itemSpine2.SetVisible(false);
			Card.itemImage.SetVisible(true);

			Card.itemImage.sprite = model.GetSprite();
			
		}
	}
}
