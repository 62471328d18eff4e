/*
 * Timeline row view: labels the visit button from the string table at initialization and passes
 * each refresh on to its controller.
 */
using Cook2.MVC;
using UnityEngine;
using UnityEngine.UI;
using CKButton = Cook2.Framework.UI.CKButton;

public class TimeLineItemView : Cook2.MVC.IView<TimeLineModel>
{
	public TimeLineItemChefView ChefView;
	public TimeLineItemDescriptionView DescriptionView;

	public CKButton VisitButton;

	protected override void OnInitialize()
	{
		base.OnInitialize();

		VisitButton.text = Single.Table.GetString(15010011);
	}

	protected override void OnNotify()
	{
		// A refresh does nothing while no controller is attached.
		if (controller == null)
		{
			return;
		}
		
		controller.Notify();
	}
}
