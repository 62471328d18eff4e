/*
 * Drives one recipe card in a challenge list. OnInitialize fills the shared card view from the
 * user's recipe record and its recipe table row, then wires a tap handler and a deep-press
 * handler, which OnRelease unhooks. A tap first hands the view to the caller's callback. It then
 * flips the model's bookmark flag for whichever shape the user has active, stores the change
 * through Single.User, and reruns SetToggle so the toggle matches. SetToggle reads the static
 * RecipePanel.SelectedBookMark to decide whether the toggle shows at all.
 */
using System;
using Cook2;
using Cook2.MVC;

public class RecipeController_ChallengeCard : IController<CUserRecipeInfo, RecipeView_CommonCard>
{
	const int STRING_NO_USE_FOOD = 5010035;

	/// <summary>
	/// Both callbacks receive the card view. Either may be null; the handlers check before calling.
	/// </summary>
	System.Action<RecipeView_CommonCard> m_onClick;
	System.Action<RecipeView_CommonCard> m_onPress;




	public RecipeController_ChallengeCard( System.Action<RecipeView_CommonCard> onClick, System.Action<RecipeView_CommonCard> onPress = null)
	{
		this.m_onClick = onClick;
		this.m_onPress = onPress;
	}

	protected override void OnInitialize()
	{
		UGUIExtension.SetVisible(view.experienceBar, false);
		UGUIExpansion.SetVisible(view.cookPointImage, true);

		if( model.m_bHunterLikeOn )	UGUIExpansion.SetVisible(view.Image_HunterLike, true);
		
		// Looked up by the record's recipe ID; cookCost and useType below come from this row.
		RecipeData theData = Single.Table.GetRecipeData((int)model.m_uiRecipeID);

		float cookTime = model.GetCookTime();
		// The int cast drops the fraction of the float cook time before formatting, so 90.7
		// becomes 90.
		view.cookTimeLabel.text = CKUtil.SetTime((int)cookTime);
		view.flavorLabel.text = string.Format("{0}", model.GetFlavor());
		// Pins the flavor image at a fixed local position on this card layout.
		view.flavorImage.transform.localPosition = new UnityEngine.Vector2(-124, -157);
		view.cookPointLabel.text = theData.cookCost.ToString();

	

		//	食べられないカードに【カバー】文字挿入
		if (theData.useType == Cook2.RecipeUseType.Breakthrough || 
			theData.useType == Cook2.RecipeUseType.Powder || 
			theData.useType == Cook2.RecipeUseType.Synthesis || 
			theData.useType == Cook2.RecipeUseType.SynthesisCreateOnly)
		{
			// Only these four use types get the cover and its table string; every other type, Food
			// included, has the cover hidden.
			UGUIExpansion.SetVisible(view.coverImage, true);
			view.coverLabel.text = Single.Table.GetString(STRING_NO_USE_FOOD);
		}
		else
		{
			UGUIExpansion.SetVisible(view.coverImage, false);
		}

		SetToggle();
		UGUIExpansion.SetVisible(view.masterImage, model.IsMaster());
		// Paired with the Disable calls in OnRelease, which must pass these same method groups to
		// unhook them.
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
		// The caller's callback runs before the flag flip, so it sees the bookmark flags as they
		// were before this tap.
		if (m_onClick != null)
		{
			m_onClick(view);
		}

		switch (Single.User.m_eBookMarkShape)
		{
			//	PONK-2528 ブックマーク追加時と解除時でISsyncView()を走らせなくてはならなかった。これをもってBoolでは表現出来なかったためEnum型に再修正
			case BookMarkShape.HEART:
				// Example: with HEART active and the flag false, the flag becomes true and
				// ChangeRecipeInfoBookMarkState gets (UID, true, HEART). A shape outside these
				// three cases changes nothing.
				model.m_bSelectedBookmark_Heart = !model.m_bSelectedBookmark_Heart;
				Single.User.ChangeRecipeInfoBookMarkState(model.m_ulRecipeUID, model.m_bSelectedBookmark_Heart, BookMarkShape.HEART);
				break;

			case BookMarkShape.SUN:
				model.m_bSelectedBookmark_Sun = !model.m_bSelectedBookmark_Sun;
				Single.User.ChangeRecipeInfoBookMarkState(model.m_ulRecipeUID, model.m_bSelectedBookmark_Sun, BookMarkShape.SUN);
				break;

			case BookMarkShape.CRESCENT:
				model.m_bSelectedBookmark_Crescent = !model.m_bSelectedBookmark_Crescent;
				Single.User.ChangeRecipeInfoBookMarkState(model.m_ulRecipeUID, model.m_bSelectedBookmark_Crescent, BookMarkShape.CRESCENT);
				break;
		}

		SetToggle();	
	}

	void OnPress_CardImage()
	{
		if (this.m_onPress != null)
		{
			this.m_onPress(view);
		}
	}

	private void SetToggle()
	{
		// The shape is matched as an int. Any value other than the three cases leaves the toggle's
		// visibility and state untouched.
		int bookMarkType = (int)Single.User.m_eBookMarkShape;

		switch (bookMarkType)
		{
			case (int)BookMarkShape.HEART:
				// The toggle appears only while the panel's static bookmark mode is on. Its
				// checked state then mirrors this card's flag for the active shape.
				if (RecipePanel.SelectedBookMark == true)
				{
					UGUIExtension.SetVisible(view.subSelectToggle, true);
					if (model.m_bSelectedBookmark_Heart) 
					{ 
						view.subSelectToggle.isOn = true; 
					}
					else
					{
						view.subSelectToggle.isOn = false;
					}
				}
				else
				{
					UGUIExtension.SetVisible(view.subSelectToggle, false);
				}
				break;

			case (int)BookMarkShape.SUN:
				if (RecipePanel.SelectedBookMark == true)
				{
					UGUIExtension.SetVisible(view.subSelectToggle, true);
					if (model.m_bSelectedBookmark_Sun)
					{
						view.subSelectToggle.isOn = true;
					}
					else
					{
						view.subSelectToggle.isOn = false;
					}
				}
				else
				{
					UGUIExtension.SetVisible(view.subSelectToggle, false);
				}
				break;

			case (int)BookMarkShape.CRESCENT:
				if (RecipePanel.SelectedBookMark == true)
				{
					UGUIExtension.SetVisible(view.subSelectToggle, true);
					if (model.m_bSelectedBookmark_Crescent)
					{
						view.subSelectToggle.isOn = true;
					}
					else
					{
						view.subSelectToggle.isOn = false;
					}
				}
				else
				{
					UGUIExtension.SetVisible(view.subSelectToggle, false);
				}
				break;
		}
	}
}
