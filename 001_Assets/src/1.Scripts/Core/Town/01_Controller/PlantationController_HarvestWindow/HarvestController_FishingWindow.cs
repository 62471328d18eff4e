/*
 * Sets up the fishing harvest window like the farm one, but with a fixed net icon and no table
 * lookup, so its open and close handlers are always hooked.
 */
using System;
using Cook2.Framework.UI;
using Cook2.Lib;
using Cook2.MVC;
using Cook2.Town;

using UnityEngine;

public class PlantationController_HarvestFishingWindow : PlantationController_HarvestWindow
{
    protected override void OnInitialize()
    {
        this.view._tool.sprite = Single.Resource.GetSprite("icon_net");    

        SetPosition();
        this.view.ToolTransform.position = Vector2.zero;
        this.view.window.onOpenStarted.AddListener(OnOpenStarted);
        this.view.window.onCloseEnded.AddListener(OnCloseEnded);
    }
}
