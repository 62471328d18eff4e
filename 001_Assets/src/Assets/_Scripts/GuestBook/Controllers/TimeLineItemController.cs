/*
 * Controller for one timeline row. On each notify it fills the chef area and the description texts
 * from a TimeLineModel, and it turns visit button clicks into a call to the constructor's callback
 * with the row's user id and name.
 */
using System;
using Cook2.MVC;
using UnityEngine;

public class TimeLineItemController : IController<TimeLineModel, TimeLineItemView>
{
	private System.Action<int, string> CallVisitFrient;

	public TimeLineItemController(Action<int, string> callVisitFrient)
	{
		this.CallVisitFrient = callVisitFrient;
	}

	protected override void OnInitialize()
	{
		base.OnInitialize();

		view.VisitButton.onClick.AddListener(OnClickVisitButton);
	}

	protected override void OnRelease()
	{
		base.OnRelease();

		view.VisitButton.onClick.RemoveListener(OnClickVisitButton);
	}

	protected override void OnNotify()
	{
		if (model == null)
		{
			return;
		}

		// Friend rows get one background tint and every other social type gets another.
		if (model.SocialType == Cook2Network.SocialType.Friend)
		{
			view.ChefView.Background.color = new Color32(253, 174, 181, 255);
		}
		else
		{
			view.ChefView.Background.color = new Color32(255, 238, 204, 255);
		}

		// The sprite key is built from the character id, e.g. 12 gives "Icon_12"; a missing sprite
		// hides the image instead of showing an empty one.
		view.ChefView.Chef.sprite = Single.Resource.GetSprite("Icon_" + model.CharacterId);
		if (view.ChefView.Chef.sprite == null)
		{
			view.ChefView.Chef.SetVisible(false);
		}
		else
		{
			view.ChefView.Chef.SetVisible(true);
		}
		
		view.ChefView.Level.text = model.RestaurantLevel.ToString();

		view.DescriptionView.UserName.text = model.UserName;

		// The two eating types share one string and the two stroke types share another; a type
		// with no case leaves the description text as it was.
		switch (model.TimeLineType)
		{
			case Cook2Network.TimeLineType.Visit:
				view.DescriptionView.Description.text = Single.Table.GetString(15010026);
				break;

			case Cook2Network.TimeLineType.EattingByOther:
				view.DescriptionView.Description.text = Single.Table.GetString(15010027);
				break;

			case Cook2Network.TimeLineType.EattingStickByFriend:
				view.DescriptionView.Description.text = Single.Table.GetString(15010027);
				break;

			case Cook2Network.TimeLineType.StrokeByOther:
				view.DescriptionView.Description.text = Single.Table.GetString(15010028);
				break;

			case Cook2Network.TimeLineType.StrokeStickByFriend:
				view.DescriptionView.Description.text = Single.Table.GetString(15010028);
				break;

			case Cook2Network.TimeLineType.Like:
				view.DescriptionView.Description.text = Single.Table.GetString(15010029);
				break;

			case Cook2Network.TimeLineType.PeroriQuest:
				view.DescriptionView.Description.text = Single.Table.GetString(15010048);
				break;

		}

		// Ticks are .NET DateTime ticks; the parts are zero-padded into the form yyyy.MM.dd.HH:mm,
		// so month 3 and minute 7 show as 03 and 07.
		DateTime date = new DateTime(model.Ticks);
		System.Text.StringBuilder builder = new System.Text.StringBuilder();
		builder.Append(string.Format("{0:0000}.", date.Year));
		builder.Append(string.Format("{0:00}.", date.Month));
		builder.Append(string.Format("{0:00}.", date.Day));
		builder.Append(string.Format("{0:00}:", date.Hour));
		builder.Append(string.Format("{0:00}", date.Minute));
		view.DescriptionView.Date.text = builder.ToString();

		base.OnNotify();
	}

	private void OnClickVisitButton(Cook2.Framework.UI.CKButton button)
	{
		if (CallVisitFrient != null)
		{
			this.CallVisitFrient(model.UserId, model.UserName);
		}
	}
}
