/*
 * Card view for one tool in the list window. Create instantiates the prefab through the resource
 * cache and initializes it with a model; Release tears it down and destroys its game object. On
 * each notify it reloads the tool records, then shows either the owned count or the bundle size
 * and price. Each bonus badge is shown only when its value passes a threshold.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2.MVC;

namespace Cook2.Town
{
	public class ToolView_CardUI : IViewComponent<ToolModel>
	{
		public UGUIButton cardButton;

		public UGUIImage bundleQuantityImage;
		public UGUILabel bundleQuantityLabel;

		public UGUILabel nameLabel;

		public UGUILabel quantityLabel;

		public UGUILabel priceLabel;
		public UGUIImage moneyImage;

		public UGUIImage toolImage;

		public UGUIImage addRateImage;
		public UGUILabel addRateLabel;

		public UGUIImage applyTimeImage;
		public UGUILabel applyTimeLabel;

		public UGUIImage addQuantityImage;
		public UGUILabel addQuantityLabel;

		public UGUIImage applySizeMinImage;
		public UGUILabel applySizeMinLabel;

		public Image _disableCover;
		public Text _TimeDescription;
		public Text _BuyFishingLodRemainTime;

		public static ToolView_CardUI Create(ToolModel tool)
		{
			ToolView_CardUI view = Single.Resource.GetGameObject("ToolView_CardUI").GetComponent<ToolView_CardUI>();
			view.Initialize(tool);
			return view;
		}

		protected override void OnInitialize()
		{
			// The countdown texts start blank; only the fishing card controller fills them.
			_TimeDescription.text = string.Empty;
			_BuyFishingLodRemainTime.text = string.Empty;
			base.OnInitialize();
		}

		public static void Release(ToolView_CardUI view)
		{
			view.Release();
			Object.Destroy(view.gameObject);
		}

		protected override void OnNotify()
		{
			model.SetToolData();
			nameLabel.text = model.GetName();

			// The bundle badge and the price show only when none is owned, and the owned count
			// only when the quantity is above zero.
			UGUIExpansion.SetVisible(bundleQuantityImage, (model.GetQuantity() == 0));
			bundleQuantityLabel.text = string.Format("x{0}", model.GetBundleCount());

			UGUIExpansion.SetVisible(quantityLabel, (model.GetQuantity() > 0));
			// 999 is the cap SetQuantity allows and is drawn as "∞"; a quantity of 5 shows "5".
			quantityLabel.text = model.GetQuantity() < 999 ? model.GetQuantity().ToString() : "∞";

			UGUIExpansion.SetVisible(priceLabel, (model.GetQuantity() == 0));
			priceLabel.text = model.GetPrice().ToString();
			// Coin uses one icon, and any other money type uses the other.
			moneyImage.sprite = model.GetMoneyType() == CGoodsType.Coin ? Single.Resource.GetSprite("icon_top3") : Single.Resource.GetSprite("icon_top4");

			toolImage.sprite = model.GetSprite();

			UGUIExpansion.SetVisible(addRateImage, model.GetAddPersonalityRate() > 0f);
			// Up to two decimals: 0.25 gives "+0.25" and 1.5 gives "+1.5".
			addRateLabel.text = string.Format("+{0:0.##}", model.GetAddPersonalityRate());

			// This badge shows only for a factor below 1; for example 0.8 shows "x0.8".
			UGUIExpansion.SetVisible(applyTimeImage, model.GetApplyTime() < 1f);
			applyTimeLabel.text = string.Format("x{0:0.##}", model.GetApplyTime());

			UGUIExpansion.SetVisible(addQuantityImage, model.GetAddQuantity() > 0);
			addQuantityLabel.text = string.Format("+{0:##}", model.GetAddQuantity());

			// This badge shows only for a factor above 1; for example 1.25 shows "x1.25".
			UGUIExpansion.SetVisible(applySizeMinImage, model.GetApplySizeMin() > 1f);
			applySizeMinLabel.text = string.Format("x{0:0.##}", model.GetApplySizeMin());
		}
	}
}
