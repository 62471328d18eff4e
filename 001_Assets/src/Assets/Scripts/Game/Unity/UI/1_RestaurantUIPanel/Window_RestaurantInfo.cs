/*
 * Restaurant info window showing the star rating as partly filled star images and one status line
 * per boost type. UpdateUI runs each time the window starts opening and reads everything fresh
 * from Single.User. Closing the window opens the profile panel.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Cook2.Restaurant
{
    public class Window_RestaurantInfo : UGUIWindow
    {
        /// <summary>
        /// String table key passed to Single.Table.GetString for the status line template.
        /// </summary>
        private const int STRING_INDEX_COUNT = 1010004;
        public static Window_RestaurantInfo Instance { get; private set; }

        public Image[] imageStars;
        public Text[] textStatus;
        public Text[] textFlavor;

        protected override void OnInitialize()
        {
            Instance = this;
        }
        protected override void OnOpenStarted()
        {
            UpdateUI();
        }
        protected override void OnOpenEnded()
        {
        }
        protected override void OnCloseStarted()
        {
            Single.UIPanel.OpenPanel<ProfileUIPanel>(null, null);
        }

        /// <summary>
        /// Each star image is filled by the rating minus its index; Unity clamps fillAmount to
        /// 0..1. A rating of 2.5 over five images gives fills 1, 1, 0.5, 0 and 0.
        /// </summary>
        public void UpdateUI()
        {
            float restaurantStar = Single.User.GetRestaurantStarCount();

            for (int i = 0; i < imageStars.Length; i++)
            {
                imageStars[i].fillAmount = Mathf.Max(0f, restaurantStar - i);
            }
            // The text index is cast to BoostType, so the order of textStatus must follow the
            // enum. Each boost is formatted with one decimal and inserted into the table string as
            // its only parameter.
            for (int i = 0; i < textStatus.Length; i++)
            {
                double boost = Single.User.GetBoostValueAtOptionListByBoostType((BoostType)i);
                textStatus[i].text = StringUtility.ReplaceByParameter(Single.Table.GetString(STRING_INDEX_COUNT), new string[] { boost.ToString("0.0") });
            }
        }
    }
}
