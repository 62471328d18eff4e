/*
 * Main restaurant panel that holds the top-bar indicators for user info, body points, cook points,
 * coins and rubies. It publishes itself through the static instance when initialized. A click on
 * the user-info indicator opens the profile panel.
 */
using UnityEngine;

namespace Cook2.Restaurant
{
    public class Panel_RestaurantMain : UGUIPanel
    {
        /// <summary>
        /// Set in OnInitialize, so it stays null until the panel has been initialized; later
        /// initializations overwrite it.
        /// </summary>
        public static Panel_RestaurantMain instance { get; private set; }

        public UserInfoIndicator     indicatorUserInfo;
        public BodyPointIndicator    indicatorBodyPoint;
        public CookPointIndicator    indicatorCookPoint;
        public CoinIndicator         indicatorCoin;
        public RubyIndicator         indicatorRuby;
        
        protected override void OnInitialize()
        {
            instance = this;
        }
        protected override void OnRelease()
        {
            indicatorUserInfo.eventClick.RemoveListener(OnClick_UserInfo);
        }
        /// <summary>
        /// Writes a debug log only while SelectServerSetting.m_ShowLog is set, then opens
        /// ProfileUIPanel with both arguments null.
        /// </summary>
        private void OnClick_UserInfo(UserInfoIndicator userInfoIndicator)
        {
            if (SelectServerSetting.m_ShowLog) {
                Debug.Log("OnClick_UserInfo");
            }
            Single.UIPanel.OpenPanel<ProfileUIPanel>(null, null);
        }
    }
}
