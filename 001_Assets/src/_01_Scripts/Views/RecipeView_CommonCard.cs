/*
 * Recipe card view that fills its images, labels and experience bar from a recipe model. Create
 * loads the prefab by name, initializes it and sets the model; outside the tutorial scene it also
 * refreshes the level badge. Release tears the card down and destroys its object. OnInitialize
 * hides the optional overlays, and OnNotify or SetCard redraw the fields. UpdateCurrentLevel and
 * SetRare decide which level badge and which star images are visible.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2.MVC;

/// <summary>
/// 레시피 카드 컴포넌트
/// </summary>
public class RecipeView_CommonCard : IViewComponent<CUserRecipeInfo>
{
	/// <summary>
	/// 카드 생성
	/// </summary>
	public static RecipeView_CommonCard Create(CUserRecipeInfo recipe)
	{
		// The null check below covers a loaded object that has no RecipeView_CommonCard component.
		var card = Single.Resource.GetGameObject("RecipeView_CommonCard").GetComponent<RecipeView_CommonCard>();

        if(null != card)
		{
			card.Initialize();
			card.SetModel(recipe);

			//튜토리얼 신에서는 업데이트 하지 않음. 
			if(Single.Scene.GetCurrentScene() != eSceneType.Tutorial)
			{
				card.UpdateCurrentLevel();
			}
		}

        return card;
    }

    //------------------------------------------------------------
    /// <summary>
    /// 카드 제거
    /// </summary>
    public static void Release(RecipeView_CommonCard card)
	{
		if(null != card)
		{
			card.Release();
			GameObject.Destroy( card.gameObject );
		}
	}

    //------------------------------------------------------------
    protected override void OnInitialize()
    {
        UGUIExpansion.SetVisible(masterImage, false);

		// Follows m_isShowToggle, so an earlier ShowToggle choice is kept when the card
		// initializes.
		UGUIExtension.SetVisible(subSelectToggle, m_isShowToggle);
		
		UGUIExpansion.SetVisible(warningImage, false);
		UGUIExpansion.SetVisible(vitalPointImage, false);
		UGUIExpansion.SetVisible(cookPointImage, false);
		UGUIExpansion.SetVisible(cookTimeImage, false);
		
		UGUIExpansion.SetVisible(flavorImage, true);
		UGUIExtension.SetVisible(experienceBar, true);
		UGUIExpansion.SetVisible(coverImage, false);
        UGUIExpansion.SetVisible(Image_HunterLike, false);
        UGUIExpansion.SetVisible(Image_LimitBlind, false);

        for (int i = 0; i < rareImage.Length; ++i)
			UGUIExpansion.SetVisible( rareImage[ i ], false );
    }

    //------------------------------------------------------------
    protected override void OnNotify()
    {
        if (null != model)
        {
            nameLabel.text = StringUtility.InsertNewLine(model.GetName(), 10);
			cardImage.sprite = model.GetCardSprite();
			recipeImage.sprite = model.GetRecipeSprite();

			UpdateCurrentLevel();

            SetRare(model.GetRareStar());
            vitalPointLabel.text = model.GetVitalPoint().ToString();
            cookPointLabel.text = model.GetCookCost().ToString();

			// Synthesis, breakthrough and powder recipes show a dash instead of a flavor value.
			if(model.GetRecipeType() == Cook2.RecipeUseType.Synthesis || model.GetRecipeType() == Cook2.RecipeUseType.Breakthrough || model.GetRecipeType() == Cook2.RecipeUseType.Powder)
			{
            	flavorLabel.text = "-";
			}
			else
			{
            	flavorLabel.text = model.GetFlavor().ToString();
			}

            cookTimeLabel.text = CKUtil.SetTime((int)model.GetCookTime());

            // The fill is current exp divided by max exp; for example, 30 of 120 fills a quarter.
            experienceBar.value = (float)model.GetCurrentExp() / (float)model.GetCurrentMaxExp();

			UGUIExpansion.SetVisible( lockImage, model.m_bIsProtection );
			subSelectToggle.isOn = model.m_bToggle;
            UGUIExpansion.SetVisible(masterImage, model.IsMaster());
        }

    }

    //------------------------------------------------------------
    public void UpdateCurrentLevel()
    {
		// Hides every badge first and then shows at most one: either the plain Level badge or one
		// of Levels[0..2], with the level as its text.
		if( null != Level )
            UGUIExpansion.SetVisible(Level, false);

        if(this.Levels == null || this.levelLabel == null )
        {
            return;
        }

        for (int i = 0; i < this.Levels.Length; i++)
        {
            UGUIExpansion.SetVisible(this.Levels[i], false);
        }

        if (null == model)
        {
            return;
        }

        // Base level cap for the rarity, ten per star; for example, 3 stars gives 30.
        int initLevel = model.GetRareStar() * 10;

        // Used when there is no extended max or the max equals the base. On a 3-star card, level
        // 25 uses the plain badge, while level 30 or higher uses Levels[0].
        if(model.m_iMaxLevel <= 0 || model.m_iMaxLevel == initLevel)
        {
            if (model.m_iLevel < initLevel)
            {
                UGUIExpansion.SetVisible(this.Level, true);
                levelLabel.text = model.m_iLevel.ToString();
            }
            else
            {
                UGUIExpansion.SetVisible(this.Levels[0], true);
                levelLabels[0].text = model.m_iLevel.ToString();
            }

            return;
        }

        // 조건문 순서중요!
        if (model.m_iLevel < model.m_iMaxLevel && model.m_iLevel > initLevel)
        {
            // A level strictly between the base and the extended max, such as 35 with base 30 and
            // max 40, uses Levels[1].
            UGUIExpansion.SetVisible(this.Levels[1], true);
            levelLabels[1].text = model.m_iLevel.ToString();
        }
        else if (model.m_iLevel == model.m_iMaxLevel)
        {
            // Reaching the extended max, such as 40 of 40, uses Levels[2].
            UGUIExpansion.SetVisible(this.Levels[2], true);
            levelLabels[2].text = model.m_iLevel.ToString();
        }
        else if (model.m_iLevel == initLevel)
        {
            UGUIExpansion.SetVisible(this.Level, true);
            levelLabel.text = model.m_iLevel.ToString();
        }
        else
        {
            // A level below the base or above the max falls back to the plain badge.
            UGUIExpansion.SetVisible(this.Level, true);
            levelLabel.text = model.m_iLevel.ToString();
        }
    }

    //------------------------------------------------------------
    public void ShowCover(bool show, string text = "")
    {
        UGUIExpansion.SetVisible(coverImage, show);

        // Hiding the cover also clears its label, whatever text was passed in.
        if (!show)
            text = string.Empty;

        coverLabel.text = text;
    }
	
	//------------------------------------------------------------
	/// <summary>
	/// 토글 보여주기/감추기.
	/// </summary>
	public void ShowToggle(bool _show)
	{
		m_isShowToggle = _show;

		UGUIExtension.SetVisible(subSelectToggle, m_isShowToggle);
	}
	
	//------------------------------------------------------------
	public void SetCard(CUserRecipeInfo recipe, bool bmastershow = true )
    {
        SetModel(recipe);
        nameLabel.text = StringUtility.InsertNewLine(model.GetName(), 10);
        UpdateCurrentLevel();
        cardImage.sprite = model.GetCardSprite();
        recipeImage.sprite = model.GetRecipeSprite();

        SetRare(model.GetRareStar());
        vitalPointLabel.text = model.GetVitalPoint().ToString();
        cookPointLabel.text = model.GetCookCost().ToString();
        flavorLabel.text = model.GetFlavor().ToString();
        int cookSeconds = (int)model.GetCookTime();
        // Formats seconds as hours:minutes:seconds; for example, 3725 becomes 01:02:05. Unlike
        // OnNotify, this shows the flavor for every use type.
        cookTimeLabel.text = string.Format("{0:00}:{1:00}:{2:00}", cookSeconds / 3600, (cookSeconds % 3600) / 60, cookSeconds % 60);

        experienceBar.value = (float)model.GetCurrentExp() / (float)model.GetCurrentMaxExp();
        UGUIExpansion.SetVisible( lockImage, model.m_bIsProtection );
        subSelectToggle.isOn = model.m_bToggle;

        // The master image follows this flag, not model.IsMaster().
        if (bmastershow)
        {
            UGUIExpansion.SetVisible(masterImage, true);
        }
        else
        {
            UGUIExpansion.SetVisible(masterImage, false);
        }
    }
    
    //------------------------------------------------------------
    public void SetRare(int rare)
	{
		if( null != rareImage && rareImage.Length > 0 )
		{
			// Below 5, rare sets how many of the first four star images are shown and hides index
			// 4; for example, 3 shows indices 0 to 2. At 5 or above, only index 4 is turned on and
			// the first four are left as they were. Index 4 is read whenever the array is not
			// empty, so the array needs at least five entries.
			if( rare < 5 )
			{
				if( null != rareImage[ 4 ] )
					UGUIExpansion.SetVisible( rareImage[ 4 ], false );

				for( int i = 0; i < 4; ++i )
				{
					if( null != rareImage[ i ] )
						UGUIExpansion.SetVisible( rareImage[ i ], i < rare );
				}
			}
			else
			{
				if( null != rareImage[ 4 ] )
					UGUIExpansion.SetVisible( rareImage[ 4 ], true );
			}
		}
	}
    
    //------------------------------------------------------------
    /// <summary>
    /// 모델의 레시피 유니크 ID를 리턴.
    /// </summary>
    /// <returns></returns>
    public ulong GetRecipeUniqueID()
    {
        if (null != model)
            return model.m_ulRecipeUID;

        // Returns 0 when no model is set.
        return 0;
    }

    //------------------------------------------------------------
    //------------------------------------------------------------

	public UGUILabel nameLabel;

    public UGUIImage Level;
    public UGUILabel levelLabel;

    /// <summary>
    /// Levels and levelLabels are indexed together, and UpdateCurrentLevel uses indices 0 to 2 of
    /// both.
    /// </summary>
    public UGUIImage[] Levels;
    public UGUILabel[] levelLabels;

    public UGUIImage cardImage;
    public UGUIImage recipeImage;
    public UGUIImage[] rareImage;

    public UGUIImage masterImage;
    public UGUIImage maxLevelImage;

    public UGUIImage vitalPointImage;
    public UGUILabel vitalPointLabel;

    public UGUIImage cookPointImage;
    public UGUILabel cookPointLabel;

    public UGUIImage cookTimeImage;
    public UGUILabel cookTimeLabel;

    public UGUIImage flavorImage;
    public UGUILabel flavorLabel;

    public UGUIProgressBar experienceBar;

    public UGUIToggle subSelectToggle;
    public UGUIImage warningImage;
    public UGUIImage lockImage;
    public UGUIImage coverImage;
    public UGUILabel coverLabel;
    public Image      Image_HunterLike;

    public Text       Text_LimitTime;
    public Image      Image_LimitBlind;
    public Image      Image_Limit;

    //------------------------------------------------------------
 
    bool m_isShowToggle = false;
}
