/*
 * Controls a recipe mini card in synthesis. The cover shows when the user lacks the recipe at the
 * required synthesis quantity. A protect lock forces the cover and the lock icon on until the user
 * confirms a yes/no prompt.
 */
using Cook2.Town;
using Cook2.MVC;

public class SynthesisController_RecipeCard : IController<CUserRecipeInfo, RecipeView_MiniCard>
{
	public CUserRecipeInfo recipeInfo { get; private set; }
	public bool m_lock;
	public SynthesisController_RecipeCard(CUserRecipeInfo recipeInfo, bool protectLock)
	{
		this.recipeInfo = recipeInfo;
		m_lock = protectLock;
	}

	protected override void OnInitialize()
	{
		// percentText shows m_synthesisQuantity, the required count, not a rate.
		view.percentText.text = recipeInfo.m_synthesisQuantity.ToString();

		UGUIExpansion.SetVisible(view.coverImage, !Single.User.HasRecipeInfoByRecipeId(recipeInfo.GetRecipeID(), recipeInfo.m_synthesisQuantity));
        UGUIExpansion.SetVisible(view.lockImage, false);
        if (m_lock)
        {
            UGUIExpansion.SetVisible(view.coverImage, true);
            UGUIExpansion.SetVisible(view.lockImage, true);
        }

		UGUIEvent_Click.Enable(view.cardImage, OnClick_CardImage);
	}

	protected override void OnRelease()
	{
		UGUIExpansion.SetVisible(view.coverImage, false);
		UGUIExpansion.SetVisible(view.lockImage, false);

		UGUIEvent_Click.Disable(view.cardImage, OnClick_CardImage);
	}

	void OnClick_CardImage()
	{
		// Clicks do nothing once the card is unlocked. Confirming clears m_lock and sets the cover
		// from ownership again, as OnInitialize does when there is no lock.
		if (m_lock == false)
            return;

        Single.UIPanel.OpenYesNoWindow(Single.Table.GetString(14010028), () =>
        {
            m_lock = false;
            
            if (Single.User.HasRecipeInfoByRecipeId(recipeInfo.GetRecipeID(), recipeInfo.m_synthesisQuantity))
                UGUIExpansion.SetVisible(view.coverImage, false);
            else
                UGUIExpansion.SetVisible(view.coverImage, true);

            UGUIExpansion.SetVisible(view.lockImage, false);
        });
    }
}
