/*
 * Connects a recipe storage card view to callbacks passed in by the caller. On initialize it
 * registers a click handler and a 0.5-second deep-press handler on the card image, and on release
 * it removes the same two handlers, so the two calls go in pairs. Each handler passes the view to
 * its callback, and does nothing if that callback is missing.
 */
using System;
using UnityEngine;

/// <summary>
/// 보관함 카드 컨트롤러
/// </summary>
public class RecipeController_StorageCard : Cook2.MVC.IController<CUserRecipeInfo, RecipeView_CommonCard>
{
    /// <summary>
    /// Constructor
    /// </summary>
    public RecipeController_StorageCard( System.Action<RecipeView_CommonCard> _onClick, System.Action<RecipeView_CommonCard> _onPress = null )
	{
		m_onClick = _onClick;
		m_onPress = _onPress;
	}

    //------------------------------------------------------------
    protected override void OnInitialize()
    {
		UGUIEvent_Click.Enable( view.cardImage, onClick_CardImage );
		UGUIEvent_DeepPress.Enable( view.cardImage, 0.5f, onPress_CardImage, true );
    }

    //------------------------------------------------------------
    protected override void OnRelease()
    {
		UGUIEvent_Click.Disable( view.cardImage, onClick_CardImage );
		UGUIEvent_DeepPress.Disable( view.cardImage, onPress_CardImage );
    }

    //------------------------------------------------------------
    void onClick_CardImage()
    {
		if( null != m_onClick )
			m_onClick( view );
    }

    //------------------------------------------------------------
    void onPress_CardImage()
    {
		// The press callback defaults to null in the constructor, so this check makes a deep press
		// do nothing when no callback was given.
		if( null != m_onPress )
			m_onPress( view );
    }


	//------------------------------------------------------------
	System.Action< RecipeView_CommonCard > m_onClick;
	System.Action< RecipeView_CommonCard > m_onPress;
}
