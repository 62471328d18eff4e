/*
 * HUD widget that shows one currency amount from the user data model. On each model notification
 * it writes the amount for moneyType into the label and shows the matching icon from moneyImage.
 * For the medal and stamp currencies it also hides the plus image.
 */
using UnityEngine;
using Cook2;
using Cook2.MVC;

namespace Cook2.Town
{
    public class UserView_MoneyHUD : IView<CKUserData>
    {
        public CGoodsType moneyType;

        public UGUILabel moneyLabel;
        public UGUIImage[] moneyImage;
        public UGUIImage plusImage;

        protected override void OnNotify()
        {
            // The coin amount is written first for every type, then overwritten by the switch for
            // the listed types. Any other type keeps showing the coin amount.
            SetMoney(moneyType, model.Coin);

            switch (moneyType)
            {
                case CGoodsType.Coin:
                    SetMoney(moneyType, model.Coin);
                    break;

                case CGoodsType.Ruby:
                    SetMoney(moneyType, model.Ruby);
                    break;

                case CGoodsType.PekoriMedal:
                    SetMoney(moneyType, model.PecoriMedal);
                    UGUIExpansion.SetVisible(plusImage, false);
                    break;

                case CGoodsType.PiyoStamp:
                    SetMoney(moneyType, model.PiyoStamp);
                    UGUIExpansion.SetVisible(plusImage, false);
                    break;

                case CGoodsType.GachaPoint:
                    SetMoney(moneyType, model.GachaPoint);
                    break;
            }
        }

        private void SetMoney(CGoodsType tag, int money)
        {
            moneyLabel.text = money.ToString();

            // All icons are hidden first, so at most one is visible. Ruby uses index 1, Cash_YEN
            // index 4, PiyoStamp and PekoriMedal show none, and everything else uses index 0.
            // Showing Cash_YEN needs at least five entries.
            for (int i = 0; i < moneyImage.Length; ++i)
            {
                UGUIExpansion.SetVisible(moneyImage[i], false);
            }

            switch (tag)
            {
                case CGoodsType.Ruby:
                    UGUIExpansion.SetVisible(moneyImage[1], true);
                    break;

                case CGoodsType.PiyoStamp:
                    break;

                case CGoodsType.PekoriMedal:
                    break;

                case CGoodsType.Cash_YEN:
                    UGUIExpansion.SetVisible(moneyImage[4], true);
                    break;

                default:
                    UGUIExpansion.SetVisible(moneyImage[0], true);
                    break;
            }
        }
    }
}
