/*
 * Sets up the farm harvest window: it shows the tool icon from the plant type table, places the
 * window and hooks the base open and close handlers.
 */
using Cook2.Framework.UI;
using UnityEngine;

public class PlantationController_HarvestFarmWindow : PlantationController_HarvestWindow
{
	protected override void OnInitialize()
	{
		PlantTypeInfo info = Single.Table.GetPlantationTypeInfo(this.model.tool.GetID());
		// Without table info no listener is attached, so drag input is never enabled for this
		// window.
		if (info == null)
		{
			return;
		}

		this.view._tool.sprite = Single.Resource.GetSprite(info.toolIconName);

		SetPosition();

		this.view.ToolTransform.position = Vector2.zero;

		this.view.window.onOpenStarted.AddListener(OnOpenStarted);
		this.view.window.onCloseEnded.AddListener(OnCloseEnded);
	}
}
