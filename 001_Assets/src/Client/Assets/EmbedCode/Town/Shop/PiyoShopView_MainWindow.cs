/*
 * Main Piyopi shop window with animated buy and sell buttons. OnInitialize creates one controller
 * each for the buy and sell windows and keeps them, so every opening of a sub-window reuses the
 * same controller. OnOpen enables the two button clicks and switches the global HUD to the
 * PiyopiShop state; OnClose disables the clicks and sets the HUD back to Town.
 */
using System;
using UnityEngine;
using Spine.Unity;
using Cook2.MVC;

namespace Cook2 {
namespace Town {
//********************************************************************************************
//! @brief ピヨピのメインマップ
//********************************************************************************************
public class PiyoShopView_MainWindow : IWindowView
{
	//========================================================
	// Public Variants
	//========================================================
    public SkeletonGraphic buyButton;
    public SkeletonGraphic sellButton;

    /// <summary>
    /// Created once in OnInitialize and handed to each newly opened sub-window.
    /// </summary>
    PiyoShopController_BuyWindow    buyWindow;
    PiyoShopController_SellWindow   sellWindow;

	//========================================================
	// Interface Functions
	//========================================================
    protected override void OnInitialize()
    {
        base.OnInitialize();
        // The null checks keep existing controllers if OnInitialize runs again.
        if (this.buyWindow == null)
        {
            this.buyWindow = new PiyoShopController_BuyWindow();
        }

        if (this.sellWindow == null)
        {
            this.sellWindow = new PiyoShopController_SellWindow();
        }
    }

    protected override void OnOpen()
    {
        // Enabled here and disabled in OnClose with the same handlers, so clicks only work while
        // this window is open.
        UGUIEvent_Click.Enable(this.buyButton, OnClick_BuyImage);
        UGUIEvent_Click.Enable(this.sellButton, OnClick_SellImage);

        // Every link of the global HUD chain is checked; if any is null, the state is left
        // unchanged.
        if (Single.UIGlobal != null
            && Single.UIGlobal.m_pGlobalCanvas != null
            && Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null)
        {
            Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State = HUDView.State.PiyopiShop;
        }
    }

    protected override void OnClose()
    {
        UGUIEvent_Click.Disable(this.buyButton, OnClick_BuyImage);
        UGUIEvent_Click.Disable(this.sellButton, OnClick_SellImage);

        if (Single.UIGlobal != null
            && Single.UIGlobal.m_pGlobalCanvas != null
            && Single.UIGlobal.m_pGlobalCanvas.m_pHUD != null)
        {
            Single.UIGlobal.m_pGlobalCanvas.m_pHUD.m_State = HUDView.State.Town;
        }
    }

    void OnClick_BuyImage()
    {
        // While the buy window opens, this window's close-button handler is removed and the stored
        // controller is attached. The second callback given to OpenPanel adds the handler back.
        Single.UIPanel.OpenPanel<PiyoShopView_BuyWindow>((window) =>
        {
            this.window.ReleaseEventCloseButton();
            window.SetController(this.buyWindow);
        },
        () =>
        {
            this.window.AddEventCloseButton();
        });
    }

    void OnClick_SellImage()
    {
        // Same pattern for the sell window, using the stored sell controller.
        Single.UIPanel.OpenPanel<PiyoShopView_SellWindow>((window) =>
        {
            this.window.ReleaseEventCloseButton();
            window.SetController(this.sellWindow);
        },
        () =>
        {
            this.window.AddEventCloseButton();
        });
    }
}

// EOF
}}
