/*
 * Runs the recipe info window. Initialize hides the max stamps, remembers the protection flag,
 * wires up the lock toggle and the window-close event, and then fills the view through Notify.
 * Toggling the lock changes only the model and the icon. When the window starts closing with a
 * flag that differs from the remembered one, a coroutine waits until no web sends are pending and
 * then sends one protection request.
 */
using Cook2;
using GameProtocol;
using Cook2Network;
using System.Collections;
/// <summary>
/// 레시피 정보 창 컨트롤러
/// </summary>
public class RecipeController_UserRecipeInfoWindow : Cook2.MVC.IController<CUserRecipeInfo, RecipeView_InfoWindow>
{
    /// <summary>
    /// Protection flag as it was when the window opened; it is compared on close so that an
    /// unchanged lock sends no request.
    /// </summary>
    bool origProtectionLock;

    //------------------------------------------------------------
    //--------------------------UNITY-----------------------------
    //------------------------------------------------------------

    protected override void OnInitialize()
	{
		//뷰 오브젝트 초기화
		UGUIExpansion.SetVisible(view.MaxFlavorStamp, false);
		UGUIExpansion.SetVisible(view.MaxQuantityStamp, false);
		UGUIExpansion.SetVisible(view.MaxLevelStamp, false);

        this.origProtectionLock = model.m_bIsProtection;

        view.updateLockIcon( model.m_bIsProtection );

        view.lockToggle.onValueChanged.AddListener(OnLockToggleChange);
        view.window.onCloseStarted.AddListener(this.OnCloseView);

        Notify();
	}


	//------------------------------------------------------------
	protected override void OnRelease()
	{
        view.lockToggle.onValueChanged.RemoveListener(OnLockToggleChange);
        view.window.onCloseStarted.RemoveListener(this.OnCloseView);
    }

    //------------------------------------------------------------
    //-------------------------EVENT----------------------------
    //------------------------------------------------------------
    /// <summary>
    /// 잠금아이콘 보호 기능
    /// </summary>
    public void OnLockToggleChange(bool value)
    {
        model.m_bIsProtection = value;
        view.updateLockIcon(model.m_bIsProtection);
    }

    private void OnCloseView( UGUIWindow window )
    {
        if (this.origProtectionLock != model.m_bIsProtection)
        {
            // Started on the view, so the coroutine is tied to the lifetime of the view's game
            // object.
            view.StartCoroutine( this.CheckRecipeProtection() );
        }
    }

	//------------------------------------------------------------
	protected override void OnNotify()
	{
		// The user's expert level in this recipe's food category selects a table row, whose
		// quantityValue is used below.
		var level = Single.User.GetRecipeExpertLevel(model.GetFoodCategory());
		var expertData = Single.Table.GetRecipeExpertData(level);

		view.updateBackground(model.GetPurpleCard(), model.GetRareStar());
		view.updateRareStar(model.GetRareStar());
		view.updateRecipeName(model.GetName());
		view.updateRecipeMaster( model.IsMaster() );
		// The last argument is the base level for the rarity, ten per star; for example, a 3-star
		// recipe passes 30.
		view.updateCurrentLevel( model.GetRecipeType() , model.m_iLevel, model.m_iMaxLevel, model.GetRareStar() * 10 );
		view.updateLockIcon( model.m_bIsProtection );
		view.updateExp( model.GetCurrentExp(), model.GetCurrentMaxExp() );
		view.updateTitleTexts();

		// Food recipes show cooking stats, quantity, flavor and cook points; other use types show
		// only the sprite, the icons and the powder value.
		if( model.GetRecipeType() == RecipeUseType.Food)
		{
			view.updateAbilityValue( (int)model.GetCookTime(), model.GetCookPrice(), model.GetVitalPoint(), model.GetCookCost() );

			// 레시피 최대레벨 갱신(레벨, 최대 레벨, 잠긴 등급, 최대 레벨 초과 여부)
			bool bIsEnableMaxLevel = view.updateValueByMaxLevel(model.GetRareStar(), model.m_iMaxLevel, model.m_iLevel, model.m_pRecipeData.maxOverLevel);

			// Quantity is raised by the expert bonus: a base of 20 with a quantityValue of 0.1
			// gives 22. That value is truncated to int before it is shown and compared with
			// MaxQuantity.
			float quantity = model.GetQuantity();
			float experiQuanVal = quantity * expertData.quantityValue;
			quantity += experiQuanVal;

			// 레시피 수량 갱신(잠긴 등급, 갱신 예정 수량, 잠긴 수량, 레벨에 따른 최대 수량 초과 여부)
			view.updateValueByQuantity((int)quantity, ((int)quantity >= model.MaxQuantity()), model.m_iAddedQuantity, bIsEnableMaxLevel);

            bool isShowExceedStamp = false;
            if (model.m_iLevel >= model.m_iMaxLevel) { isShowExceedStamp = true; }
			// 레시피 맛 갱신(맛, 갱신 예정 맛, 강화된 맛 잠긴 등급, 최대 맛 초과여부)
			view.updateValueByFlavor(model.GetFlavor(), model.m_iAddedFlavor - model.m_iImprovedFlavor, model.IsMaxFlavor(), bIsEnableMaxLevel, isShowExceedStamp);

			// 레시피 Cook포인트 갱신(잠긴 등급, 최대 Cook포인트, 커먼여부, 강화/고유 Cook포인트)
			view.updateValueByCookPoint(true, model.GetMaxCookPoint(), model.m_iCookPoint);

			view.updateRecipeIcon( model.GetMainCategory(), model.GetFoodCategory(), model.GetThemeID() );
			view.updateRecipe( model.GetRecipeSprite(), true );
		}
		else
		{
			view.updateRecipe(model.GetRecipeSprite(), true);

			view.updateRecipeIcon( model.GetMainCategory(), model.GetFoodCategory(), model.GetThemeID() );
			view.updatePowderValue();
		}
	}

    #region CheckRecipeProtection

    /// <summary>
    /// Yields one frame at a time while any web send is pending. It then builds a single-entry list
    /// from the current model flag and sends it with a new protocol sequence number.
    /// </summary>
    public IEnumerator CheckRecipeProtection()
    {
        // 통신 중이면 잠시 대기한다.
        while (0 < Single.Web.GetServerSendCount())
        {
            yield return null;
        }

        // 레시피 보호 설정 / 해제 요청하기
        if (Single.Web.GetServerSendCount() == 0)
        {
            var result = new System.Collections.Generic.List<GameProtocol.NRecipeProtection>();
            var info = new GameProtocol.NRecipeProtection();

            info.RecipeUniqueId = model.m_ulRecipeUID;
            info.IsProtection = model.m_bIsProtection;
            result.Add(info);

            // Added just before the request so that the handler below receives the shared
            // completion event; the handler removes it on every return path.
            Single.Web.AddEventListener("common web complete", OnCompleteRecipeProtection);

            Single.Web.RequestRecipeProtectionInfo(Single.Web.GetProtocolSeq(), result);
        }
    }

    /// <summary>
    /// Reads the protection response and detaches itself; the model flag is left unchanged on both
    /// success and failure.
    /// </summary>
    public void OnCompleteRecipeProtection(BaseEvent _event)
    {
        var stringResult = Single.Web.GetStringResultData(PROTODEF.SetProtectionRecipe);
        var data = GameReceivePacket.ResponsePacketData<Res_SetProtectionRecipe>(stringResult);
        if (null == data || data.Result != 0 || string.IsNullOrEmpty(stringResult))
        {
            Single.Web.RemoveEventListener("common web complete", OnCompleteRecipeProtection);
            return;
        }

        Single.Web.RemoveEventListener("common web complete", OnCompleteRecipeProtection);
    }

    #endregion
}
