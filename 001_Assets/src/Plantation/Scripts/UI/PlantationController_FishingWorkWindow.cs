/*
 * Sets up the work window for fishing plantations. Tool choice here also reacts to a global
 * fishing tool timer, which is subscribed on initialize and unsubscribed on release, so the
 * selection is refreshed when that timer completes. When no usable tool exists, an empty
 * placeholder tool tagged Fishing is selected.
 */
using UnityEngine;
using System.Collections.Generic;
using Cook2.Town;
using System.Linq;
using System;

public class PlantationController_FishingWorkWindow : PlantationController_WorkWindow 
{
	protected override void OnInitialize ()
	{
		view.window.onOpenStarted.AddListener(OnOpenStarted);
		view.window.onCloseStarted.AddListener(OnCloseStarted);
		
		Single.FishingToolTimer.eventTimerComplete.AddListener(OnCompleteFishingToolTimer);

		SetPlantation();

		view.SelectTool (GetPrevTool ());
		view.SelectChef(GetPrevChef());
	}

	protected override void OnRelease ()
	{
		Single.FishingToolTimer.eventTimerComplete.RemoveListener(OnCompleteFishingToolTimer);
	}

	protected override void SetPlantation()
	{
		view.m_SpineCharacter.SetSpineObject(Single.Resource.GetSkeleton("Town/Fishing/Town_fishing_npc_cut"), 0.01f);
		view.m_SpineCharacter.PlayAnimationLoop("fl_loop");
		
		view.Image_Ballon.transform.localPosition = new UnityEngine.Vector3(-344.5f, 205.0f, 0.0f);
		view.Image_Word.sprite = view.m_WordList[3];
		view.BallonUpPosition = 205.0f;
		view.BallonDownPosition = view.BallonUpPosition-40.0f;
	}

	/// <summary>
	/// Order of preference: the remembered tool for this tag if it has stock, then the first tool
	/// that has stock, is not permanent and is active, then a new empty tool.
	/// </summary>
	protected override ToolModel GetPrevTool ()
	{
		ToolModel tModel = null;

		if(view.m_selectedTools.ContainsKey(model.GetTag()))
		{
			if(view.m_selectedTools[model.GetTag()].GetQuantity() > 0)
			{
				tModel = view.m_selectedTools[model.GetTag()];
				return tModel;
			}
		}
		
		List<ToolModel> list = Single.User.GetToolModel (model.GetTag ());
		
		tModel = list.Where(v=>v.GetQuantity() > 0 && !v.IsPermanent() && v.IsActive() == true).FirstOrDefault();

		if(tModel != null)
			return tModel;
		else
		{
			// The placeholder carries only the Fishing tag, so the view still has a tool for the
			// right plantation type.
			tModel = new ToolModel();
			tModel.m_toolData.plantationType = PlantationTag.Fishing;
			return tModel;
		}
	}

	/// <summary>
	/// Runs each time the fishing tool timer completes, so the tool choice tracks a change in what
	/// is available.
	/// </summary>
	void OnCompleteFishingToolTimer(Timer timer)
	{
		view.SelectTool(GetPrevTool());
	}
}
