/*
 * Fills one chef tile in the collection album from a character model, and opens the chef detail
 * popup when the tile's frame is tapped. OnInitialize and OnRelease pair up the click handler.
 * OnNotify redraws the tile each time the model is pushed.
 */
using System;
using Cook2;
using Cook2.MVC;
using Cook2.Town;
using UnityEngine;
using UnityEngine.UI;

public class CollectionController_ChefMiniCard : IController<CCharacterInfo, CollectionView_MiniCard>
{
	protected override void OnInitialize()
	{
		base.OnInitialize();
		UGUIEvent_Click.Enable(this.view.FrameButton, new Action(this.OnPress_CardImage));
	}

	protected override void OnRelease()
	{
		base.OnRelease();
		UGUIEvent_Click.Disable(this.view.FrameButton, new Action(this.OnPress_CardImage));
	}

	protected override void OnNotify()
	{
		UGUIExpansion.SetVisible(this.view.NewImage, false);
		UGUIExpansion.SetVisible(this.view.ItemImage, true);
		UGUIExpansion.SetVisible(this.view.RareImage, false);
		UGUIExpansion.SetVisible(this.view.RareText, false);
		UGUIExpansion.SetVisible(this.view.ChefName, true);
		// The icon is looked up by character ID; for example, ID 12 gives the sprite name Icon_12.
		string name = "Icon_" + this.model.CharacterID;
		this.view.ItemImage.sprite = Single.Resource.GetSprite(name);
		// With no sprite, the icon is hidden and the method returns early. The name text,
		// ProtectImage, material and new badge then stay as the resets above or an earlier notify
		// left them.
		if (this.view.ItemImage.sprite == null)
		{
			UGUIExpansion.SetVisible(this.view.ItemImage, false);
			if (SelectServerSetting.m_ShowLog)
			{
				Debug.LogError(new Exception("[CollectionPanelItemButton - SetChefContent] Resource Is Null!!"));
			}
			return;
		}
		this.view.ItemImage.transform.localScale = Vector2.one * 0.7f;
		this.view.ChefName.text = Single.Table.GetString(this.model.NameIndex);
		// A RetentionIndex of -1 or lower shows ProtectImage and greys the icon; 0 or more uses
		// the default material.
		UGUIExpansion.SetVisible(this.view.ProtectImage, this.model.RetentionIndex <= -1);
		if (this.model.RetentionIndex <= -1)
		{
			this.view.ItemImage.material = Constants.GRAY_SHADER_MATERIAL;
		}
		else
		{
			this.view.ItemImage.material = Constants.DEFAULT_SHADER_MATERIAL;
		}
		UGUIExpansion.SetVisible(this.view.NewImage, this.model.IsNew);
	}

	private void OnPress_CardImage()
	{
		Single.UIPanel.OpenPopup<ChefView_InfoWindow>(delegate(ChefView_InfoWindow w)
		{
			w.Initialize(this.model, new ChefController_CharacterDataDetailInfo());
			w.controller.Notify();
		}, null);
	}
}
