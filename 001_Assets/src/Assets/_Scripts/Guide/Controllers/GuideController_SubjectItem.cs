/*
 * Controller for one guide subject entry. Clicks on the entry's CKButton pass the view and its
 * GuideContent to the constructor's callback, and each notify sets the title and the selection
 * highlight from the model.
 */
using System;
using Cook2.Framework.UI;
using Cook2.MVC;
using UnityEngine.Events;

public class GuideController_SubjectItem : IController<GuideContent, GuideView_SubjectItem>
{
	private Action<GuideView_SubjectItem, GuideContent> OnButtonClick;

	public GuideController_SubjectItem(Action<GuideView_SubjectItem, GuideContent> onClick)
	{
		this.OnButtonClick = onClick;
	}

	protected override void OnInitialize()
	{
		view.GetComponent<CKButton>().onClick.AddListener(OnClick);
	}

	protected override void OnRelease()
	{
		// Removes every listener on the button, not only the one added in OnInitialize.
		view.GetComponent<CKButton>().onClick.RemoveAllListeners();
	}

	protected override void OnNotify()
	{
		if (model == null)
		{
			return;
		}

		view.GuideContent.TitleText.text = model.Subject;
		
		this.ActiveSelectImage(model.UISelected);

		base.OnNotify();
	}

	public void ActiveSelectImage(bool active)
	{
		if (model == null)
		{
			return;
		}

		view.GuideContent.SetSelect(active);

		// Stores the state back on the model, so the next notify redraws the same selection.
		this.model.UISelected = active;
	}

	private void OnClick(CKButton button)
	{
		if (OnButtonClick != null)
		{
			OnButtonClick.Invoke(view, model);
		}
	}
}
