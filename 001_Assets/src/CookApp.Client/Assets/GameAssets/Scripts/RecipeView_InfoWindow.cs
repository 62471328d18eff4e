/*
 * Fills a recipe detail panel through public update methods called from outside, each writing one
 * part: rarity background, stars, name, level badge, experience bar, ability values, category
 * icons and the recipe image. updateRecipeIcon records which main, food and theme strings the
 * tooltip balloons should show. onSelectedBtn reads those values when a balloon toggle is
 * selected, pops the balloon with a scale tween and schedules HideBalloon two seconds later.
 * OnOpen subscribes the toggles; OnClose unsubscribes them and cancels any pending hide. Labels
 * come from the string table by numeric ID, and value texts are addressed by fixed slot index.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Text;

public class RecipeView_InfoWindow : Cook2.Town.IWindowView
{
    /// <summary>
    /// One tooltip: the toggle that opens it, the balloon image that is shown and scaled, and its
    /// text. Position in m_BalloonPopup matters: 0 shows the main category, 1 the food category and
    /// 2 the theme.
    /// </summary>
    [Serializable]
    public class BALLOON_POPUP
    {
        public ToggleButton m_BalloonBtn;
        public Image Image_Balloon;
        public Text Text_Balloon;
    }

    /// <summary>
    /// The hour, minute and second IDs are templates that convertTimeToString fills through
    /// ReplaceByParameter.
    /// </summary>
    private const uint COOK_TIME_HOUR_TEXT_MESSAGE = 1010014u;

    private const uint COOK_TIME_MINUTE_TEXT_MESSAGE = 1010015u;

    private const uint COOK_TIME_SECONT_TEXT_MESSAGE = 1010016u;

    /// <summary>
    /// Title IDs for the value slots, in the order updateTitleTexts writes them: time, price,
    /// flavor, quantity, vital, cost, max level and cook point.
    /// </summary>
    private const uint COOK_TIME_TEXT_MESSAGE = 5010011u;

    private const uint PRICE_TEXT_MESSAGE = 5010012u;

    private const uint FLAVOR_TEXT_MESSAGE = 5010013u;

    private const uint QUANTITY_TEXT_MESSAGE = 5010014u;

    private const uint COST_TEXT_MESSAGE = 5010016u;

    private const uint VITAL_TEXT_MESSAGE = 5010015u;

    private const uint MAX_LEVEL_TEXT_MESSAGE = 5010017u;

    private const uint COOK_POINT_TEXT_MESSAGE = 5010018u;

    private const uint RECIPE_COUNT_TEXT_MESSAGE = 5010019u;

    private const uint LV_TEXT_LABEL_MESSAGE = 1010018u;

    private const uint MAX_LEVEL_LABEL_MESSAGE = 5010048u;

    public BaseUIButton Image_Mask;

    /// <summary>
    /// One background per rarity, where index equals stars minus 1; the last element doubles as the
    /// purple-card highlight.
    /// </summary>
    public Image[] backGrounds;

    public Image recipeImage;

    public Image masterImage;

    public Toggle lockToggle;

    public Text nameText;

    /// <summary>
    /// Parallel to levelText: four badge variants, indices 0 to 3, of which updateCurrentLevel
    /// activates at most one.
    /// </summary>
    public GameObject[] LevelObjectList;

    public Text[] levelText;

    public Slider expSlider;

    public Text _expNow;

    public Text _expMax;

    public Text[] titleTexts;

    /// <summary>
    /// Slots 0 to 7 follow the same order as titleTexts, so both arrays need at least eight
    /// entries.
    /// </summary>
    public Text[] valueTexts;

    public Image[] categoryImages;

    public Image[] RareStar;

    /// <summary>
    /// Ordered to match the enum cases in updateRecipeIcon: Blue, Green, Red, All for main, and
    /// Appetizer through Beverage for food.
    /// </summary>
    public Sprite[] IconMainList;

    public Sprite[] IconFoodList;

    public Image MaxFlavorStamp;

    public Image MaxQuantityStamp;

    public Image MaxLevelStamp;

    public Action onChange;

    public BALLOON_POPUP[] m_BalloonPopup;

    /// <summary>
    /// Indices into StringInfo_MainCategory and StringInfo_FoodCategory set by updateRecipeIcon.
    /// They start at 0, the placeholder entry, and keep their last value when a later call hits a
    /// default case.
    /// </summary>
    private int balloonMainIndex;

    private int balloonFoodIndex;

    private int balloonThemeIndex;

    private Image selectedBalloon;

    /// <summary>
    /// Only updateRecipeIcon assigns this, and only for themes other than 0 and 10 that have table
    /// data.
    /// </summary>
    private string m_ThemeName;

    /// <summary>
    /// The leading 0 keeps the array aligned with balloonMainIndex values 1 to 4.
    /// </summary>
    public uint[] StringInfo_MainCategory = new uint[] { 0u, 5090000u, 5090001u, 5090002u, 5090003u, 0u };

    public uint[] StringInfo_FoodCategory = new uint[] { 0u, 5090004u, 5090005u, 5090006u, 5090007u, 5090008u, 5090009u, 5090010u };

    /// <summary>
    /// Default theme string IDs, replaced by table contents the first time OnInitialize runs on
    /// this instance.
    /// </summary>
    public uint[] StringInfo_ThemeCategory = new uint[]
    {
        6030000u,
        6030001u,
        6030002u,
        6030003u,
        6030004u,
        6030005u,
        6030006u,
        6030007u,
        6030008u,
        6030009u,
        6030010u,
        6030011u,
        6030012u,
        6030013u,
        6030014u,
        6030015u,
        6030016u,
        6030017u,
        6030018u,
        6030019u,
        6030020u,
        6030021u,
        6030022u,
        6030023u,
        6030024u,
        6030025u,
        6030026u,
        6030027u,
        6030028u,
        6030029u,
        6030030u,
        6030031u,
        6030032u,
        6030033u
    };

    /// <summary>
    /// Per-instance flag, so each window instance rebuilds the theme array from the table just
    /// once.
    /// </summary>
    private bool bOnce = true;

    protected override void OnInitialize()
    {
        base.OnInitialize();

        if (bOnce == true)
        {
            // Copies each theme entry's NameIndex into the array, keeping the table order.
            var _ThemeInfoToValue = Single.Table.GetThemeInfoToValue();
            StringInfo_ThemeCategory = new uint[_ThemeInfoToValue.Count];
            for (int i = 0; i < _ThemeInfoToValue.Count; i++)
            {
                StringInfo_ThemeCategory[i] = _ThemeInfoToValue[i].NameIndex;
            }
            bOnce = false;
        }

        // Runs on every initialization, outside the bOnce guard, so each call adds another quest
        // entry with type 166 and reference 2.
        GameProtocol.NSetQuestData questdata = new GameProtocol.NSetQuestData();
        questdata.QuestType = 166;
        questdata.ReferenceId = 2;
        Single.User.AddQuestDataInfo(questdata);
    }

    protected override void OnOpen()
    {
        base.OnOpen();
        for (int i = 0; i < m_BalloonPopup.Length; i++)
        {
            // Only the "selected" event is subscribed here. Every balloon starts hidden each time
            // the window opens.
            m_BalloonPopup[i].m_BalloonBtn.AddEventListener("selected", onSelectedBtn);
            m_BalloonPopup[i].Image_Balloon.gameObject.SetActive(false);
        }
    }

    protected override void OnClose()
    {
        base.OnClose();
        // Besides removing listeners and hiding balloons, the CancelInvoke below drops a pending
        // HideBalloon so it cannot fire after the window has closed.
        for(int i = 0; i < m_BalloonPopup.Length; i++)
        {
            m_BalloonPopup[i].m_BalloonBtn.RemoveEventListener("selected", onSelectedBtn);
            m_BalloonPopup[i].m_BalloonBtn.RemoveEventListener("longpress", onLongPress);
            m_BalloonPopup[i].Image_Balloon.gameObject.SetActive(false);
        }
        CancelInvoke("HideBalloon");
    }

    /// <summary>
    /// With purple false and _rareStar 3, only backGrounds[2] is shown; 0 shows none. With purple
    /// true, only the last element is shown, whatever the star count.
    /// </summary>
    public void updateBackground(bool _isPurpleCard, int _rareStar)
    {
		for(int i = 0; i < backGrounds.Length; ++i)
		{
			backGrounds[i].gameObject.SetActive(false);
		}

		// 보라색카드이면 카드강조 배경으로 보여준다
		if(_isPurpleCard)
		{
			backGrounds[backGrounds.Length - 1].gameObject.SetActive(true);
		}
		// 보라색카드가 아니면 해당 레어리티 배경으로 보여준다
		else
		{
			for(int i = 0; i < backGrounds.Length; ++i)
			{
				backGrounds[i].gameObject.SetActive(i == _rareStar - 1);
			}
		}
    }

    private void onSelectedBtn(BaseEvent _event)
    {
        if (_event == null)
        {
            return;
        }
        // Returns early when the event target carries no ToggleButton.
        ToggleButton toggle = (_event.GetTarget() as GameObject).GetComponent<ToggleButton>();
        if (toggle == null)
        {
            return;
        }

        // Cancelling first means a balloon opened within two seconds of another is not hidden by
        // the earlier timer.
        CancelInvoke("HideBalloon");

        if (m_BalloonPopup == null)
        {
            return;
        }


        // Hides every balloon before the matching one is shown, so at most one is visible.
        for (int i = 0; i < m_BalloonPopup.Length; i++)
        {
            if (m_BalloonPopup[i] != null && m_BalloonPopup[i].Image_Balloon != null)
            {
                m_BalloonPopup[i].Image_Balloon.gameObject.SetActive(false);
            }
        }

        for (int i = 0; i < m_BalloonPopup.Length; i++)
        {
            if (m_BalloonPopup[i] == null || m_BalloonPopup[i].Image_Balloon == null || m_BalloonPopup[i].Text_Balloon == null)
            {
                continue;
            }
            if (toggle == m_BalloonPopup[i].m_BalloonBtn)
            {
                m_BalloonPopup[i].Image_Balloon.gameObject.SetActive(true);
                selectedBalloon = m_BalloonPopup[i].Image_Balloon;
                Invoke("HideBalloon", 2.0f);
                // Scale resets to zero and then tweens to (1,1,0) over 0.3 seconds with an
                // overshooting ease. The two-second hide is counted from this moment.
                m_BalloonPopup[i].Image_Balloon.transform.localScale = Vector3.zero;
                LeanTween.scale(m_BalloonPopup[i].Image_Balloon.gameObject, new Vector3(1, 1, 0), 0.3f).setEase(LeanTweenType.easeOutBack);

                // Text depends on slot: slots 0 and 1 look up table strings by the indices set in
                // updateRecipeIcon, and slot 2 uses the cached theme name.
                if (i == 0)
                {
                    if(StringInfo_MainCategory != null)
                    {
                        if (balloonMainIndex < StringInfo_MainCategory.Length)
                        {
                            m_BalloonPopup[i].Text_Balloon.text = Single.Table.GetString(StringInfo_MainCategory[balloonMainIndex]);
                        }
                    }
                }
                else if (i == 1)
                {
                    if (StringInfo_FoodCategory != null)
                    {
                        if (balloonMainIndex < StringInfo_FoodCategory.Length)
                        {
                            m_BalloonPopup[i].Text_Balloon.text = Single.Table.GetString(StringInfo_FoodCategory[balloonFoodIndex]);
                        }
                    }
                }
                else if (i == 2)
                {
                    // Holds whatever updateRecipeIcon last stored, and stays unset until a theme
                    // other than 0 or 10 with data has been shown.
                    m_BalloonPopup[i].Text_Balloon.text = m_ThemeName;
                }
            }
            else
            {
                m_BalloonPopup[i].Image_Balloon.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Same show, tween and schedule sequence as onSelectedBtn, but it leaves the balloon text as
    /// it is and cancels no earlier pending hide.
    /// </summary>
    private void onLongPress(BaseEvent _event)
    {
        ToggleButton toggle = (_event.GetTarget() as GameObject).GetComponent<ToggleButton>();

        for(int i = 0; i < m_BalloonPopup.Length; i++)
        {
            if (toggle == m_BalloonPopup[i].m_BalloonBtn)
            {
                m_BalloonPopup[i].Image_Balloon.gameObject.SetActive(true);
                selectedBalloon = m_BalloonPopup[i].Image_Balloon;
                Invoke("HideBalloon", 2.0f);
                m_BalloonPopup[i].Image_Balloon.transform.localScale = Vector3.zero;
				LeanTween.scale(m_BalloonPopup[i].Image_Balloon.gameObject, new Vector3(1, 1, 0), 0.3f).setEase(LeanTweenType.easeOutBack);
            }
            else
            {
                m_BalloonPopup[i].Image_Balloon.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Shrinks the selected balloon to zero over 0.3 seconds; deactivation waits for the tween's
    /// completion callback.
    /// </summary>
    private void HideBalloon()
    {
        if (selectedBalloon != null)
        {
			LeanTween.scale(selectedBalloon.gameObject, new Vector3(0, 0, 0), 0.3f).setEase(LeanTweenType.easeInBack)
				.setOnComplete(BalloonDismiss);
        }
    }

	private void BalloonDismiss()
	{
		if (selectedBalloon != null)
		{
			selectedBalloon.gameObject.SetActive(false);
		}
	}

    /// <summary>
    /// A count of 3 shows the first three stars; 0 or less hides them all.
    /// </summary>
    public void updateRareStar(int _rareStarCount)
    {
        for (int i = 0; i < RareStar.Length; i++)
        {
            RareStar[i].gameObject.SetActive(i < _rareStarCount);
        }
    }

    public void updateRecipeName(string _name)
    {
        nameText.text = StringUtility.InsertNewLine(_name, 10);
    }

    public void updateRecipeMaster(bool _isMaster = false)
    {
        masterImage.SetVisible(_isMaster);
    }

    /// <summary>
    /// Hides every badge first, then picks one only for Food recipes. With the default arguments,
    /// _maxLv -1 takes the first branch, and level -1 is not below -1, so badge 1 is shown with
    /// "-1".
    /// </summary>
    public void updateCurrentLevel(Cook2.RecipeUseType useType, int _level = -1,int _maxLv = -1, int _prevMaxLv = -1)
	{
		//_level : 현재레벨
		//_maxLv : 현재레벨 최대치
		//_prevMaxLv : 기존레벨 최대치
		
		if(LevelObjectList != null)
		{
			for(int i = 0; i < LevelObjectList.Length; i++)
			{
				LevelObjectList[i].SetActive(false);
			}
		}

		if(useType != Cook2.RecipeUseType.Food)
		{
			return;
		}

		// Cap not raised: with _prevMaxLv 30 and _maxLv 30, level 25 picks badge 0 and level 30
		// picks badge 1.
		if(_maxLv <= 0 || _maxLv == _prevMaxLv)//최대레벨 미사용 알파상태
		{
			if (_level < _prevMaxLv)//알파
			{
				if(LevelObjectList != null)
					LevelObjectList[0].SetActive(true);
				levelText[0].text = _level.ToString();
			}
			else//루비
			{
				if(LevelObjectList != null)
					LevelObjectList[1].SetActive(true);
				levelText[1].text = _level.ToString();
			}
		}
		else//최대레벨 사용
		{
			// Cap raised, with _prevMaxLv 30 and _maxLv 35: level 32 picks badge 2 and 35 picks
			// badge 3, while 30, 20 or 40 all fall to badge 0.
			if (_level < _maxLv && _level > _prevMaxLv)//최대레벨까지
			{
				if (LevelObjectList != null)
					LevelObjectList[2].SetActive(true);
				levelText[2].text = _level.ToString();
			}
			else if (_level == _maxLv)//최대레벨
			{
				if (LevelObjectList != null)
					LevelObjectList[3].SetActive(true);
				levelText[3].text = _level.ToString();
			}
			else if(_level == _prevMaxLv)
			{
				if (LevelObjectList != null)
					LevelObjectList[0].SetActive(true);
				levelText[0].text = _level.ToString();
			}
			else//최대레벨 넘어감
			{
				if(LevelObjectList != null)
					LevelObjectList[0].SetActive(true);
				levelText[0].text = _level.ToString();
			}
		}
	}

    public void updateLockIcon(bool _isProtection = false)
    {
        // Always shown. Setting isOn raises the Toggle's onValueChanged whenever the value
        // actually changes.
        lockToggle.SetVisible(true);
        lockToggle.isOn = _isProtection;
    }

    public void updateExp(int _currentExp, int _maxExp)
    {
        expSlider.SetVisible(true);
        // Fill is the plain ratio, so 30 of 120 sets the slider to 0.25; the raw numbers are shown
        // beside it.
        expSlider.value = (float)_currentExp / (float)_maxExp;
        _expNow.text = _currentExp.ToString();
        _expMax.text = _maxExp.ToString();
    }

    public void updateTitleTexts()
    {
        // Slots must line up with those used by the value methods below.
        titleTexts[0].text = Single.Table.GetString(COOK_TIME_TEXT_MESSAGE);
        titleTexts[1].text = Single.Table.GetString(PRICE_TEXT_MESSAGE);
        titleTexts[2].text = Single.Table.GetString(FLAVOR_TEXT_MESSAGE);
        titleTexts[3].text = Single.Table.GetString(QUANTITY_TEXT_MESSAGE);
        titleTexts[4].text = Single.Table.GetString(VITAL_TEXT_MESSAGE);
        titleTexts[5].text = Single.Table.GetString(COST_TEXT_MESSAGE);
        titleTexts[6].text = Single.Table.GetString(MAX_LEVEL_TEXT_MESSAGE);
        titleTexts[7].text = Single.Table.GetString(COOK_POINT_TEXT_MESSAGE);
    }

    /// <summary>
    /// Writes only slots 0, 1, 4 and 5; flavor, quantity, max level and cook point come from the
    /// other update methods.
    /// </summary>
    public void updateAbilityValue(int _cookTimePerSec, int _cookPrice, int _vitalPoint, int _cookCost)
    {
        valueTexts[0].text = convertTimeToString(_cookTimePerSec);
        valueTexts[1].text = String.Format("{0:0}", _cookPrice);
        valueTexts[4].text = String.Format("{0:0}", _vitalPoint);
        valueTexts[5].text = String.Format("{0:0}", _cookCost);
    }

    /// <summary>
    /// Inserts the quantity into the count template through ReplaceByParameter.
    /// </summary>
    public void updateValueByQuantity(int _quantity)
    {
        StringBuilder _stringBuilder = new StringBuilder();

        _stringBuilder.Append(StringUtility.ReplaceByParameter(Single.Table.GetString(RECIPE_COUNT_TEXT_MESSAGE), _quantity.ToString()));
        valueTexts[3].text = _stringBuilder.ToString();
    }

    public void updateValueByQuantity(int _dishquantity, bool _bMaxQty, int AddedQuantity, bool _bMax)
    {
        StringBuilder _stringBuilder = new StringBuilder();

        // The stamp is only switched on here; this method never hides it, so it stays visible
        // across later calls.
        if (_bMaxQty)
        {
            MaxQuantityStamp.SetVisible(true);
        }
        // With 4 dishes and 2 added, the text is 4, then a coloured (2), then the count template
        // with an empty parameter. With nothing added, the quantity goes into the template.
        if (AddedQuantity >= 1)
        {
            _stringBuilder.Append(string.Format("{0}", _dishquantity));
            _stringBuilder.Append(string.Format("<color=#F26C4FFF>{0}</color>", "("));
            _stringBuilder.Append(string.Format("<color=#F26C4FFF>{0}</color>", AddedQuantity));
            _stringBuilder.Append(string.Format("<color=#F26C4FFF>{0}</color>", ")"));

            _stringBuilder.Append(StringUtility.ReplaceByParameter(Single.Table.GetString(RECIPE_COUNT_TEXT_MESSAGE), string.Empty));
        }
        else
        {
            _stringBuilder.Append(StringUtility.ReplaceByParameter(Single.Table.GetString(RECIPE_COUNT_TEXT_MESSAGE), _dishquantity.ToString()));
        }

        valueTexts[3].text = _stringBuilder.ToString();
    }

    public void updateValueByFlavor(int _flavor)
    {
        StringBuilder _stringBuilder = new StringBuilder();

        _stringBuilder.Append(string.Format("{0}", _flavor));

        valueTexts[2].text = _stringBuilder.ToString();
    }

    public void updateValueByFlavor(int _flavor, int _improvedflavor, bool _isMaxFlavor, bool _bMax, bool _currentlevelisMax)
    {
        StringBuilder _stringBuilder = new StringBuilder();

        // The stamp needs all three flags true; like the quantity stamp, it is never hidden here.
        if (_bMax)
        {
            if (_isMaxFlavor)
            {
                if (_currentlevelisMax)
                {
                    MaxFlavorStamp.SetVisible(true);
                }
            }
        }

        // Flavor 50 with 5 improved shows 50 followed by a coloured (5); with 0 improved, only 50
        // is shown.
        if(_improvedflavor >= 1)
        {
            _stringBuilder.Append(string.Format("{0}", _flavor));
            _stringBuilder.Append(string.Format("<color=#F26C4FFF>{0}</color>", "("));
            _stringBuilder.Append(string.Format("<color=#F26C4FFF>{0}</color>", _improvedflavor));
            _stringBuilder.Append(string.Format("<color=#F26C4FFF>{0}</color>", ")"));
        }
        else
        {
            _stringBuilder.Append(string.Format("{0}", _flavor));
        }

        valueTexts[2].text = _stringBuilder.ToString();
    }

    public void updateValueByMaxLevel(int _rareStar, int _maxLevel = 0)
    {
		int original = _rareStar * 10;
		StringBuilder _stringBuilder = new StringBuilder ();

		// Shows the level label, a dot and _maxLevel; _rareStar does not change the text.
		string formatted = string.Format("{0}.{1}", Single.Table.GetString(LV_TEXT_LABEL_MESSAGE), _maxLevel);
        valueTexts[6].text = formatted;
        _stringBuilder.Append(formatted);

        valueTexts[6].text = _stringBuilder.ToString();
    }

    /// <summary>
    /// Base cap is stars × 10 and the ceiling adds _maxOverLevel. With 3 stars and an over-level of
    /// 5, the ceiling is 35. _maxLevel 33 shows the label, 33 and a coloured (3), and returns
    /// false. 35 also turns on the stamp and returns true. 30 falls to the plain label-dot-level
    /// form.
    /// </summary>
    public bool updateValueByMaxLevel(int _rareStar, int _maxLevel, int _currentLevel, int _maxOverLevel)
    {
		int addition = _rareStar * 10 + _maxOverLevel;
		int original = _rareStar * 10;
		int overlevel = _maxLevel - original;
		StringBuilder _stringBuilder = new StringBuilder();
		bool bLimit = false;

        if (_maxLevel >= addition)
        {
			MaxLevelStamp.SetVisible(true);
			bLimit = true;
        }

		if (overlevel > 0)
		{
			//캡
			_stringBuilder.Append(string.Format("{0}", Single.Table.GetString(LV_TEXT_LABEL_MESSAGE)));
			_stringBuilder.Append(string.Format("{0}", _maxLevel));
			_stringBuilder.Append(string.Format("<color=#F26C4FFF>{0}</color>", "("));
			_stringBuilder.Append(string.Format("<color=#F26C4FFF>{0}</color>", overlevel));
			_stringBuilder.Append(string.Format("<color=#F26C4FFF>{0}</color>", ")"));
		}
		else
		{
			string formatted = string.Format("{0}.{1}", Single.Table.GetString(LV_TEXT_LABEL_MESSAGE), _maxLevel);
            valueTexts[6].text = formatted;
            _stringBuilder.Append(formatted);
		}

		valueTexts [6].text = _stringBuilder.ToString ();
        return bLimit;
    }

    public void updateValueByCookPoint(bool _isShowCookPoint, int _maxCookPoint, int _currentCookPoint = 0)
    {
        StringBuilder _stringBuilder = new StringBuilder();

        // Shows current and max as "current / max" when enabled, otherwise only the max.
        if (_isShowCookPoint)
        {
            _stringBuilder.Append(string.Format("{0} / {1}", Mathf.Clamp(_currentCookPoint, 0, _currentCookPoint), _maxCookPoint));
        }
        else
        {
            _stringBuilder.Append(string.Format("{0}", _maxCookPoint));
        }

        valueTexts[7].text = _stringBuilder.ToString();
    }

    /// <summary>
    /// Each case sets its icon only when the sprite list is long enough, but sets the balloon index
    /// regardless. A default case keeps the previous sprite and index from an earlier call.
    /// </summary>
    public void updateRecipeIcon(Cook2.CRecipeCategory _mainCategory, Cook2.CRecipeFoodCategory _foodCategory, uint _themeID)
    {
        if (categoryImages.Length >= 1)
        {
            switch (_mainCategory)
            {            
                case Cook2.CRecipeCategory.Blue:
                    if (IconMainList.Length >= 1)
                    {
                        categoryImages[0].sprite = IconMainList[0];
                    }
                    balloonMainIndex = 1;
                    break;
                case Cook2.CRecipeCategory.Green:
                    if (IconMainList.Length >= 2)
                    {
                        categoryImages[0].sprite = IconMainList[1];
                    }
                    balloonMainIndex = 2;
                    break;
                case Cook2.CRecipeCategory.Red:
                    if (IconMainList.Length >= 3)
                    {
                        categoryImages[0].sprite = IconMainList[2];
                    }
                    balloonMainIndex = 3;
                    break;
                case Cook2.CRecipeCategory.All:
                    if (IconMainList.Length >= 4)
                    {
                        categoryImages[0].sprite = IconMainList[3];
                    }
                    balloonMainIndex = 4;
                    break;
                default :
                    break;
            }
            // The image is shown only when it ends up with a sprite, whether new or left from
            // before.
            categoryImages[0].SetVisible(categoryImages[0].sprite != null);
        }

        if (categoryImages.Length >= 2)
        {
            switch (_foodCategory)
            {
                case Cook2.CRecipeFoodCategory.Appetizer:
                    if (IconFoodList.Length >= 1)
                    {
                        categoryImages[1].sprite = IconFoodList[0];
                    }
                    balloonFoodIndex = 1;
                    break;
                case Cook2.CRecipeFoodCategory.Soup:
                    if (IconFoodList.Length >= 2)
                    {
                        categoryImages[1].sprite = IconFoodList[1];
                    }
                    balloonFoodIndex = 2;
                    break;
                case Cook2.CRecipeFoodCategory.Main_1:
                    if (IconFoodList.Length >= 3)
                    {
                        categoryImages[1].sprite = IconFoodList[2];
                    }
                    balloonFoodIndex = 3;
                    break;
                case Cook2.CRecipeFoodCategory.Main_2:
                    if (IconFoodList.Length >= 4)
                    {
                        categoryImages[1].sprite = IconFoodList[3];
                    }
                    balloonFoodIndex = 4;
                    break;
                case Cook2.CRecipeFoodCategory.Dessert:
                    if (IconFoodList.Length >= 5)
                    {
                        categoryImages[1].sprite = IconFoodList[4];
                    }
                    balloonFoodIndex = 5;
                    break;
                case Cook2.CRecipeFoodCategory.Beverage:
                    if (IconFoodList.Length >= 6)
                    {
                        categoryImages[1].sprite = IconFoodList[5];
                    }
                    balloonFoodIndex = 6;
                    break;
                case Cook2.CRecipeFoodCategory.All:
                    // Clearing the sprite hides the food icon, but balloonFoodIndex keeps its
                    // previous value.
                    categoryImages[1].sprite = null;
                    break;
                default:
                    break;
            }
            categoryImages[1].SetVisible(categoryImages[1].sprite != null);
        }
        
        // Hidden up front, so an early return below leaves the theme icon off.
        categoryImages[2].SetVisible(false);

        RecipeThemeData _themeData = Single.Table.GetRecipeThemeData(_themeID);
        if(_themeData == null)
        {
            return;
        }

        // Themes 0 and 10 leave the icon hidden and m_ThemeName unchanged, so the theme balloon
        // still shows the previous name.
        if (!_themeID.Equals(0u) && !(_themeID.Equals(10u)))
        {
            if (categoryImages.Length >= 3)
            {
                categoryImages[2].sprite = Single.Resource.GetSprite(_themeData.Resource);
                m_ThemeName = _themeData.Name;
                categoryImages[2].SetVisible(categoryImages[2].sprite != null);
            }
        }
    }

    /// <summary>
    /// A missing sprite only logs, and only when m_ShowLog is set; the material is left as it was.
    /// Otherwise _hasRetain chooses the default or the gray material.
    /// </summary>
    public void updateRecipe(Sprite _imageSprite, bool _hasRetain = true)
    {
        recipeImage.sprite = _imageSprite;

        if (recipeImage.sprite == null)
        {
            if(SelectServerSetting.m_ShowLog)
            Debug.LogError("Recipe Storage Detail Panel - Not Found Recipe Sprite!!!!");
        }
        else
        {
            if (_hasRetain)
            {
                recipeImage.material = Cook2.Constants.DEFAULT_SHADER_MATERIAL;
            }
            else
            {
                recipeImage.material = Cook2.Constants.GRAY_SHADER_MATERIAL;
            } 
        }
    }

    public string convertTimeToString(int _cookTimePerSec)
    {
        StringBuilder _stringBuilder = new StringBuilder();

        // 테이블 시간 입력 도우미 초->시간-분-초 변환: 여기서만 사용
        Timer.Time _time = new Timer.Time(_cookTimePerSec);
        // Days are folded into hours, so day 1 and hour 1 give 25.
        int hour = _time.day * 24 + _time.hour;
        // Each part is appended through its own template only when it is positive, so an input of
        // 0 returns an empty string.
        if (hour > 0)
        {
            _stringBuilder.Append(StringUtility.ReplaceByParameter(Single.Table.GetString(COOK_TIME_HOUR_TEXT_MESSAGE), hour.ToString()));
        }

        if (_time.minute > 0)
        {
            _stringBuilder.Append(StringUtility.ReplaceByParameter(Single.Table.GetString(COOK_TIME_MINUTE_TEXT_MESSAGE), _time.minute.ToString()));
        }

        if (_time.second > 0)
        {
            _stringBuilder.Append(StringUtility.ReplaceByParameter(Single.Table.GetString(COOK_TIME_SECONT_TEXT_MESSAGE), _time.second.ToString()));
        }

        return _stringBuilder.ToString();
    }

    /// <summary>
    /// Replaces every value slot with a dash and leaves titles and stamps untouched.
    /// </summary>
    public void updatePowderValue()
	{
		for(int i = 0; i < valueTexts.Length; i++)
		{
			valueTexts[i].text = "-";
		}
	}
}
