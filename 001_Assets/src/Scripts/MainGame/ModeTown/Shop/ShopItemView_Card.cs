/*
 * Renders one ShopItemModel as a shop card. OnNotify fills the item and currency sprites, the
 * name, the total count (item count plus bonus, e.g. 100 and 20 show "× 120"), the price and the
 * purchase limit. It shows at most one tag badge, the one matching the item's tag. A Discount tag
 * swaps the regular price pair for the event price pair, and SetItemBonusInfo shows a bonus label
 * only for Ruby tab items with a positive bonus. Create binds the model to the ShopItemView_Card
 * component of the resource of that name, and Release releases the view and destroys its
 * GameObject.
 */
using UnityEngine;
using Cook2.MVC;

using GameProtocol;
using Cook2Network;
using UnityEngine.UI;

namespace Cook2.Town
{
	public class ShopItemView_Card : IView<ShopItemModel>
	{
		/// <summary>
		/// String table index for the bonus label, which takes the count and then the bonus as
		/// parameters.
		/// </summary>
		private const int STRING_INDEX_BONUS = 9010027;

		public Image cardImage;
		public Image itemImage;
		public Image moneyImage;
		public Image saleImage;
		public Image timeLimitImage;
		public Image buyLimitImage;
		public Image newImage;
		public Image eventPriceImage;
		public Text nameText;
		public Text countText;
		public Text bonusText;
		public Text moneyText;
		public Text buyLimitText;
		public Text eventPriceText;

		public static ShopItemView_Card Create(ShopItemModel shopItem)
		{
			GameObject prefab = Single.Resource.GetGameObject("ShopItemView_Card");
			ShopItemView_Card copy = prefab.GetComponent<ShopItemView_Card>();
			copy.SetModel(shopItem);
			return copy;
		}

		public static void Release(ShopItemView_Card view)
		{
			view.Release();
			Object.Destroy(view.gameObject);
		}

		protected override void OnNotify()
		{
			itemImage.sprite = model.GetSprite();
			moneyImage.sprite = model.GetMoney().GetSprite();

			// 태그 이미지 설정
			saleImage.SetVisible(model.GetItemTag() == ShopTagType.Discount);
			timeLimitImage.SetVisible(model.GetItemTag() == ShopTagType.TimeLimited);
			buyLimitImage.SetVisible(model.GetItemTag() == ShopTagType.BuyLimited);
			newImage.SetVisible(model.GetItemTag() == ShopTagType.New);

			// 상품명
			nameText.text = model.GetName();

			// 갯수
			countText.text = string.Format ("× {0}", (model.GetItemCount () + model.GetBonusCount ()));

			// 보너스 갯수
			bonusText.text = model.GetBonusCount().ToString();

			// 금액
			moneyText.text = model.GetMoney().GetValue().ToString();

			// 구입횟수 제한
			buyLimitText.text = model.GetCountLimit().ToString();

			// 특별판매 금액 display/hide 설정
			eventPriceText.text = model.GetMoney().GetValue().ToString();
			// eventPriceText and moneyText hold the same value; only which pair is visible depends
			// on the Discount tag.
			bool isEventTag = (ShopTagType.Discount == model.GetItemTag());

			eventPriceImage.SetVisible(isEventTag);
			eventPriceText.SetVisible(isEventTag);

			moneyImage.SetVisible(!isEventTag);
			moneyText.SetVisible(!isEventTag);

			// 루비 보너스 정보
			SetItemBonusInfo(model.GetMenuType(), model.GetBonusCount(), model.GetItemCount());
		}

		void SetItemBonusInfo(CShopMenuTabType eMenuType, int iBonus, int iCount)
		{
			// Hidden first so either early return leaves it off; when both checks pass, the plain
			// number set in OnNotify is replaced by the formatted text.
			bonusText.gameObject.SetActive(false);

			if ( 0 >= iBonus )
				return;

			if ( CShopMenuTabType.Ruby != eMenuType )
				return;

			bonusText.gameObject.SetActive(true);

			// Values of 100 or more use the "0,0" pattern, e.g. 1500 becomes "1,500" with the
			// current culture's separator; smaller values use ToString, since the pattern would
			// turn 5 into "05".
			bonusText.text = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_INDEX_BONUS), 
				new string[] { (100 <= iCount) ? string.Format("{0:0,0}", iCount) : iCount.ToString(), (100 <= iBonus) ? string.Format("{0:0,0}", iBonus) : iBonus.ToString()});
		}
	}
}
