/*
 * Minimal card controller: OnInitialize attaches a tap handler and a deep-press handler to the
 * card image, and OnRelease detaches them. Each handler passes the view to its callback when one
 * is set.
 */
using System;
using Cook2;
using Cook2.MVC;

public class RecipeController_CardUI : IController<CUserRecipeInfo, RecipeView_CommonCard>
{
	/// <summary>
	/// Public and read at tap time, so replacing it after construction changes what later taps
	/// call.
	/// </summary>
	public Action<RecipeView_CommonCard> m_onClick;

	Action<RecipeView_CommonCard> m_onPress;

	public RecipeController_CardUI(Action<RecipeView_CommonCard> onClick, Action<RecipeView_CommonCard> onPress = null)
	{
		this.m_onClick = onClick;
		this.m_onPress = onPress;
	}

	protected override void OnInitialize()
	{
		UGUIEvent_Click.Enable(view.cardImage, OnClick_CardImage);
		UGUIEvent_DeepPress.Enable(view.cardImage, 0.5f, OnPress_CardImage, true);
	}

	protected override void OnRelease()
	{
		UGUIEvent_Click.Disable(view.cardImage, OnClick_CardImage);
		UGUIEvent_DeepPress.Disable(view.cardImage, OnPress_CardImage);
	}

	void OnClick_CardImage()
	{
		if (m_onClick != null)
		{
			m_onClick(view);
		}
	}

	void OnPress_CardImage()
	{
		if (this.m_onPress != null)
		{
			this.m_onPress(view);
		}
	}
}
