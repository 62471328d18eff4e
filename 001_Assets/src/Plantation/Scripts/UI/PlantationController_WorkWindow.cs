/*
 * Base controller for a plantation's work window, where the player picks a chef and a tool and
 * starts planting. OnOpenStarted and OnCloseStarted each remove themselves after running, and
 * between them they add and remove the same button, timer and selector listeners as a matching
 * pair. Subclasses supply the artwork and the default tool, and share the chef choice here. The
 * Work button checks the selection and then hands off to PlantationModel.StartPlanting, which
 * closes the window on success.
 */
using UnityEngine;
using System.Collections.Generic;
using Cook2;
using Cook2.MVC;
using Cook2.Town;
using System;
using UniLinq;

public class PlantationController_WorkWindow : IController<PlantationModel, PlantationView_WorkWindow>
{
	protected void OnOpenStarted(UGUIWindow window)
	{
		view.window.onOpenStarted.RemoveListener(OnOpenStarted);

		UGUIExpansion.SetVisible(view.Image_Ballon, false);
		view.m_SpineCharacter.transform.localPosition = new Vector2(-820.0f, 0.0f);
		// The character slides in from x = -820 to 0 over 0.5 seconds, and the balloon appears and
		// starts its animation only when the slide ends.
		LeanTween.moveLocalX(view.m_SpineCharacter.gameObject, 0.0f, 0.5f).setEase(LeanTweenType.easeOutQuad).setOnComplete(()=>{UGUIExpansion.SetVisible(view.Image_Ballon, true);view.OnStartBallonDownAnimation();});		

		Single.EventPlantationTimer.onComplete.AddListener(UpdateToolAndChef);
		view.buttonWork.onClick.AddListener(OnClick_WorkButton);
		view.buttonCancel.onClick.AddListener(OnClick_CancelButton);
		// Cancel runs the cancel handler and then closes the window. The window's own close button
		// also runs the cancel handler.
		view.buttonCancel.onClick.AddListener(window.OnClick_CloseButton);
		window.closeButton.onClick.AddListener(OnClick_CancelButton);

		view.uiToolSelect.RegistListener();
		view.uiChefSelect.RegistListener();

		// Multi-touch stays off while the window is open and is turned back on in OnCloseStarted.
		CKGameInfo.SetMultiTouchState(false);
	}

	protected void OnCloseStarted(UGUIWindow window)
	{
		view.window.onCloseStarted.RemoveListener(OnCloseStarted);

		view.buttonWork.onClick.RemoveListener(OnClick_WorkButton);
		view.buttonCancel.onClick.RemoveListener(OnClick_CancelButton);
		view.buttonCancel.onClick.RemoveListener(window.OnClick_CloseButton);
		window.closeButton.onClick.RemoveListener(OnClick_CancelButton);

		view.uiToolSelect.UnRegistListener();
		view.uiChefSelect.UnRegistListener();

		Single.EventPlantationTimer.onComplete.RemoveListener(UpdateToolAndChef);

		// Stops any balloon animation still running before the character slides back out to -820.
		LeanTween.cancel(view.Image_Ballon.gameObject);
		UGUIExpansion.SetVisible(view.Image_Ballon, false);

		LeanTween.moveLocalX(view.m_SpineCharacter.gameObject, -820.0f, 0.5f).setEase(LeanTweenType.easeOutQuad);

		CKGameInfo.SetMultiTouchState(true);
	}

	/// <summary>
	/// Runs when the event plantation timer completes, and chooses the tool and chef again in case
	/// the old choices no longer apply.
	/// </summary>
	void UpdateToolAndChef()
	{
		view.SelectTool(GetPrevTool());
		view.SelectChef(GetPrevChef());
	}

	public void OnClick_WorkButton(UGUIButton button)
	{
		Single.Audio.PlayFX("ef_ui_01");

		if(view.m_selectedChef == null) // 담당하는 세프가 선택 안되었을때
			return;
		else if(view.m_selectedChef.state != ChefState.Ready) // 선택된 세프가 일을 할수있는 상태가 아님.
			return;

		// Needs a remembered tool for this plantation's tag that still has stock, so the
		// placeholder tool from the fishing window never starts work.
		if(!view.m_selectedTools.ContainsKey(model.GetTag()))
			return;

		if(view.m_selectedTools[model.GetTag()].GetQuantity() <= 0)
			return;

		model.StartPlanting(view.m_selectedChef, view.m_selectedTools[model.GetTag()], ()=>view.Dismiss());
	}
	
	public void OnClick_CancelButton(UGUIButton button)
	{
		if(view.onCancel != null)
			view.onCancel();
		// Clearing the handler makes it run at most once, even though both the cancel button and
		// the close button call this method.
		view.onCancel = null;
	}

	protected virtual void SetPlantation()
	{

	}

	protected virtual ToolModel GetPrevTool()
	{
		return null;
	}

	/// <summary>
	/// When the chosen chef is still Ready, it is found again in the inventory by unique ID, and if
	/// it is missing, the first Ready chef is used. With no usable selection, the first Ready chef
	/// is used, and if none is Ready, the first chef in the list.
	/// </summary>
	protected virtual ChefModel GetPrevChef()
	{
		ChefModel result = null;

		if(view.m_selectedChef != null && view.m_selectedChef.state == ChefState.Ready)
		{
			List<ChefModel> list = Single.User.m_pTownChefInven.ToList();

			result = list.Where(v=>v.GetUniqueID() == view.m_selectedChef.GetUniqueID()).FirstOrDefault();
			
			if(result == null)
			{
				for(int i=0;i<list.Count;++i)
				{
					if(list[i].state == ChefState.Ready)
					{
						result = list[i];
						break;
					}
				}
			}

			return result;
		}
		else
		{
			List<ChefModel> list = Single.User.m_pTownChefInven.ToList();

			result = list[0];
			for(int i=0;i<list.Count;++i)
			{
				if(list[i].state == ChefState.Ready)
				{
					result = list[i];
					break;
				}
			}

			return result;
		}
	}
}
