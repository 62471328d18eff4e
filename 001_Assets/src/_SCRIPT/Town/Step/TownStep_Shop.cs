/*
 * Opens the shop panel on `menuTab`, which is `Coin` unless changed. Closing it goes back to the
 * step stored in `m_eBeforeStep`.
 */
using UnityEngine;
using System;

namespace Cook2.Town
{
    public class TownStep_Shop : ISceneStep
    {
        public CShopMenuTabType menuTab = CShopMenuTabType.Coin;

        protected override void OnEnter()
        {
            Single.UIPanel.OpenShopPanel(menuTab, OnClose_ShopWindow);
        }

        private void OnClose_ShopWindow()
        {
            Single.TownStep.GoTo(Single.TownStep.m_eBeforeStep, CShopMenuTabType.Item);
        }
    }
}
