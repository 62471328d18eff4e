/*
 * Sets up the work window for farm plantations. It shows the farm NPC and places the speech
 * balloon, then preselects a tool and a chef when the window initializes. The open and close
 * listeners it registers come from the base controller.
 */
using Cook2.Town;

public class PlantationController_FarmWorkWindow : PlantationController_WorkWindow
{
	protected override void OnInitialize ()
	{
		view.window.onOpenStarted.AddListener(OnOpenStarted);
		view.window.onCloseStarted.AddListener(OnCloseStarted);
		
		SetPlantation();

		view.SelectTool (GetPrevTool ());
		view.SelectChef(GetPrevChef());
	}

	protected override void SetPlantation()
	{
		view.m_SpineCharacter.SetSpineObject(Single.Resource.GetSkeleton("Town/Farm/Town_farm_npc_cut"), 0.01f);
		view.m_SpineCharacter.PlayAnimationLoop("fl_loop");

		// The balloon's up position matches this Y, and its down position is 40 units lower.
		view.Image_Ballon.transform.localPosition = new UnityEngine.Vector3(-369.5f, 190.0f, 0.0f);
		view.Image_Word.sprite = view.m_WordList[0];
		view.BallonUpPosition = 190.0f;
		view.BallonDownPosition = view.BallonUpPosition-40.0f;
	}

	/// <summary>
	/// Reuses the tool last chosen for this tag while it still has stock. Otherwise it takes the
	/// user's first tool of the tag, whatever its quantity.
	/// </summary>
	protected override ToolModel GetPrevTool ()
	{
		ToolModel tModel = null;

		if(view.m_selectedTools.ContainsKey(model.GetTag()) && view.m_selectedTools[model.GetTag()].GetQuantity() > 0)
		{
			tModel = view.m_selectedTools[model.GetTag()];
		}
		else
		{
			tModel = Single.User.GetToolModel (model.GetTag())[0];
		}

		return tModel;
	}
}
