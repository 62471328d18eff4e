/*
 * Shows the player's profile: name, code, level and experience, premium time, like count,
 * restaurant stars and stats, six recipe expert levels, and animated chef and waiter figures. If
 * the outer ProfileUIPanel is not yet open, bringing this panel in runs a chain of three server
 * requests: premium time, then expert experience, then recipe cook points. Each request waits
 * until no other send is pending, and each completion handler starts the next one. The last
 * handler wires the buttons, refreshes the UI and finishes the bring-in. If the outer panel is
 * already open, the data already held is shown at once. Static chef and waiter references let the
 * static SetChef and SetWaiter run from elsewhere.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Xml.Serialization;
using System.Collections.Generic;
using GameProtocol;
using Cook2;

public class ProfilePanel : BasePanel
{
	/// <summary>
	/// Widgets for the player's own profile block. All buttons in one of the three button arrays
	/// share a single click handler, wired in AddButtonListener.
	/// </summary>
	[System.Serializable]
	public class UserUI
	{
		public Text Text_Name;
		public Text Text_Code;
		public Text Text_Premium;
		public Text Text_Level;
		public Text Text_Exp;
		public Text Text_LikeCount;
		public Slider Slider_Exp;
		public Button[] Button_Name;
		public Button[] Button_Code;
		public Button[] Button_Premium;
		/// <summary>
		/// Flipped by every updateRemainTime call and passed to GetPremiumRemainTimeString, so the
		/// premium text alternates between two forms once per second.
		/// </summary>
		public bool IsVisibleSecPremiumTime;

		/// <summary>
		/// Clears the texts and the slider before the first refresh. Text_LikeCount is optional and
		/// is skipped when unassigned.
		/// </summary>
		public void Reset()
		{
			this.Text_Name.text = string.Empty;
			this.Text_Code.text = string.Empty;
			this.Text_Premium.text = string.Empty;
			this.Text_Level.text = string.Empty;
			this.Text_Exp.text = string.Empty;
			if(Text_LikeCount != null) this.Text_LikeCount.text = string.Empty;
			this.Slider_Exp.value = 0.0f;
			this.IsVisibleSecPremiumTime = false;
		}
	}

	[System.Serializable]
	public class CharacterObjectUI
	{
		public SkeletonGraphic Character_Object;
		public Button Button_Refresh;
		public Text No_Waiter_Message;

		/// <summary>
		/// Stays empty until the first SetAnimation, so UpdateUI does nothing before then.
		/// </summary>
		public string AnimationName = string.Empty;
		public float AnimationPlayTime = 2.0f;
		public float AnimationStartTime = 0.0f;

		/// <summary>
		/// Records the clip and its start time, reinitializes the skeleton so a newly assigned
		/// skeletonDataAsset is used, and loops the clip on track 0.
		/// </summary>
		public void SetAnimation(string ani_name, float play_time)
		{
			this.AnimationName = ani_name;
			this.AnimationPlayTime = play_time;
			this.AnimationStartTime = Time.time;

			this.Character_Object.Initialize(true);
			this.Character_Object.AnimationState.SetAnimation(0, this.AnimationName, true);
		}

		/// <summary>
		/// Called each frame from the panel's Update. For example, fl_joy set at Time.time 10.0
		/// with a play time of 2.0 switches to fl_idle at 12.0. fl_idle itself is excluded, so its
		/// play time of 0 does not restart it every frame.
		/// </summary>
		public void UpdateUI()
		{
			if(this.AnimationName.Length > 0 &&
			   this.AnimationName != "fl_idle" &&
			   Time.time - this.AnimationStartTime >= this.AnimationPlayTime)
			{
				this.SetAnimation("fl_idle", 0.0f);
			}
		}
	}

	[System.Serializable]
	public class RestaurantUI
	{
		public Image[] Images_Star;
		public Text[] Texts_Stat;
		public Image[] Images_Arrow;
		public Button Button_Info;

		/// <summary>
		/// Shows every star and empties every stat text. SetRestaurant later sets each star's fill.
		/// </summary>
		public void Reset()
		{
			for(int i=0;i<this.Images_Star.Length;++i)
				this.Images_Star[i].gameObject.SetActive(true);

			for(int i=0;i<this.Texts_Stat.Length;++i)
				this.Texts_Stat[i].text = string.Empty;
		}
	}

	[System.Serializable]
	public class RecipeUI
	{
		public Text Text_Recipe_Level;
		public Slider Slider_Recipe_Exp;
		public Text Text_Recipe_Exp;
		public Button Button_Recipe;
		public Text Title;
	}

	private const uint STRING_INDEX_COUNT = 1010004;

	private const float CHARACTER_START_ANIMATION_PLAY_TIME = 2.0f;
	/// <summary>
	/// A single space. CheckEmptyString rejects any name that contains it.
	/// </summary>
	private const string WORD_LIMIT = " ";

	public UserUI friendUI;
	public CharacterObjectUI chefUI;
	public CharacterObjectUI waiterUI;
	
	/// <summary>
	/// Assigned from the instance fields in AddButtonListener. Until then, SetChef, SetWaiter and
	/// the animation ticks in Update do nothing.
	/// </summary>
	public static CharacterObjectUI s_chefUI;
	public static CharacterObjectUI s_waiterUI;
	
	public RestaurantUI restaurantUI;
	public RecipeUI[] RecipeInfo;

	public bool AutoOpenWaiterListPanel = false;
	
	/// <summary>
	/// Set by Dismiss so that onEndedDismiss also dismisses the outer ProfileUIPanel. It is reset
	/// at the start of each bring-in.
	/// </summary>
	public bool IsCloseAll = false;
	/// <summary>
	/// Like count taken from the premium-time response and shown by SetFriend.
	/// </summary>
	private int m_likeCount = 0;
	/// <summary>
	/// While true, every recipe button handler returns without opening the detail panel.
	/// </summary>
	public static bool bRecipeDetailClicked = false;

	/// <summary>
	/// Held from the input window so the success handler can show and store the name that was sent.
	/// </summary>
	private string New_Nick_Name = string.Empty;


	/// <summary>
	/// Set by the recipe button handlers, 0 to 5, just before the detail panel is opened.
	/// </summary>
	public static int CurrentCategoryIndex = 0;

	/// <summary>
	/// Cook-point entries grouped by food category and rebuilt from each cook-point response.
	/// OnDisable empties this shared static state, category keys included, until
	/// ClearRecipeCookPointData runs again.
	/// </summary>
	public static Dictionary<CRecipeFoodCategory, List<NRecipeCookPointData>> RecipeCookPointDataDic = new Dictionary<CRecipeFoodCategory, List<NRecipeCookPointData>>();

	/// <summary>
	/// Keeps listeners from being added twice, since both onStartBringIn and the cook-point
	/// response handler call AddButtonListener.
	/// </summary>
	private bool m_AddButtonListener = false;

	/// <summary>
	/// Empties each list, then the dictionary, and re-adds one empty list per category, including
	/// All. Entries are filed only under a recipe's own table category, so All receives entries
	/// only for recipes whose category is All.
	/// </summary>
	private void ClearRecipeCookPointData()
	{
		foreach(var dataList in RecipeCookPointDataDic.Values)
		{
			dataList.Clear();
		}

		RecipeCookPointDataDic.Clear();

		RecipeCookPointDataDic.Add(CRecipeFoodCategory.Appetizer, new List<NRecipeCookPointData>());
		RecipeCookPointDataDic.Add(CRecipeFoodCategory.Soup, new List<NRecipeCookPointData>());
		RecipeCookPointDataDic.Add(CRecipeFoodCategory.Main_1, new List<NRecipeCookPointData>());
		RecipeCookPointDataDic.Add(CRecipeFoodCategory.Main_2, new List<NRecipeCookPointData>());
		RecipeCookPointDataDic.Add(CRecipeFoodCategory.Dessert, new List<NRecipeCookPointData>());
		RecipeCookPointDataDic.Add(CRecipeFoodCategory.Beverage, new List<NRecipeCookPointData>());
		RecipeCookPointDataDic.Add(CRecipeFoodCategory.All, new List<NRecipeCookPointData>());
	}

	#region ========== Override Override Method ==========
	
	/// <summary>
	/// Resets the shared cook-point data and the profile and restaurant widgets, and loads the
	/// waiter placeholder message from the string table.
	/// </summary>
	protected override void Initialize()
	{
		base.Initialize();

		ClearRecipeCookPointData();
		
		this.friendUI.Reset();
		this.restaurantUI.Reset();

		this.waiterUI.No_Waiter_Message.text = Single.Table.GetString(1010035); // 1010035; 
	}

	/// <summary>
	/// Closes the main menu when it exists. If the outer profile UI is not yet open, it shows
	/// loading and starts the request chain, whose last handler completes the bring-in. Otherwise
	/// it refreshes from the data already held and continues the base bring-in directly.
	/// </summary>
	protected override void onStartBringIn()
	{
		IsCloseAll = false;

		if (Single.UIRestaurant != null && 
			Single.UIRestaurant.Indicator_MainUI != null &&
			Single.UIRestaurant.Indicator_MainUI.Menu_Main != null)
		{
			Single.UIRestaurant.Indicator_MainUI.Menu_Main.Close(false);
		}

		if (ProfileUIPanel.Instance.IsOpen == false)
		{
			Single.UIPanel.OpenLoadingPanel();

			StartCoroutine(CheckRequestGetPremiumRemainedTime());
		}
		else
		{
			AddButtonListener();
			RefreshUI(true);

			base.onStartBringIn();

			ProfileUIPanel.Instance.IsOpen = true;
		}
	}

	/// <summary>
	/// Registers every button handler once per open and needs RecipeInfo to hold at least six
	/// entries. It also publishes chefUI and waiterUI to the static fields read by SetChef and
	/// SetWaiter.
	/// </summary>
	public void AddButtonListener()
	{
		if (m_AddButtonListener) return;
		m_AddButtonListener = true;

		for (int i = 0; i < this.friendUI.Button_Name.Length; i++)
		{
			this.friendUI.Button_Name[i].onClick.AddListener(OnClick_FriendNameButton);
		}

		for (int i = 0; i < this.friendUI.Button_Code.Length; i++)
		{
			this.friendUI.Button_Code[i].onClick.AddListener(OnClick_CopyFriendCode);
		}

		for (int i = 0; i < this.friendUI.Button_Premium.Length; i++)
		{
			this.friendUI.Button_Premium[i].onClick.AddListener(onClick_ToShopButton);
		}

		this.restaurantUI.Button_Info.onClick.AddListener(OnClick_RestaurantInfoButton);

		s_chefUI = this.chefUI;
		s_chefUI.Button_Refresh.onClick.AddListener(OnClick_ChefRefreshButton);
		
		s_waiterUI = this.waiterUI;
		s_waiterUI.Button_Refresh.onClick.AddListener(OnClick_WaiterRefreshButton);

		this.RecipeInfo[0].Button_Recipe.onClick.AddListener(onClick_Recipe_1);
		this.RecipeInfo[1].Button_Recipe.onClick.AddListener(onClick_Recipe_2);
		this.RecipeInfo[2].Button_Recipe.onClick.AddListener(onClick_Recipe_3);
		this.RecipeInfo[3].Button_Recipe.onClick.AddListener(onClick_Recipe_4);
		this.RecipeInfo[4].Button_Recipe.onClick.AddListener(onClick_Recipe_5);
		this.RecipeInfo[5].Button_Recipe.onClick.AddListener(onClick_Recipe_6);
	}

	/// <summary>
	/// Undoes AddButtonListener and clears the guard so the next open registers again. Removing a
	/// listener that a UnityEvent does not hold has no effect, so a second call changes nothing.
	/// </summary>
	public void RemoveButtonListener()
	{

		for (int i = 0; i < this.friendUI.Button_Name.Length; i++)
		{
			this.friendUI.Button_Name[i].onClick.RemoveListener(OnClick_FriendNameButton);
		}
		
		for (int i = 0; i < this.friendUI.Button_Code.Length; i++)
		{
			this.friendUI.Button_Code[i].onClick.RemoveListener(OnClick_CopyFriendCode);
		}

		for (int i = 0; i < this.friendUI.Button_Premium.Length; ++i)
		{
			this.friendUI.Button_Premium[i].onClick.RemoveListener(onClick_ToShopButton);
		}

		this.restaurantUI.Button_Info.onClick.RemoveListener(OnClick_RestaurantInfoButton);
		
		s_chefUI = this.chefUI;
		s_chefUI.Button_Refresh.onClick.RemoveListener(OnClick_ChefRefreshButton);
		
		s_waiterUI = this.waiterUI;
		s_waiterUI.Button_Refresh.onClick.RemoveListener(OnClick_WaiterRefreshButton);

		this.RecipeInfo[0].Button_Recipe.onClick.RemoveListener(onClick_Recipe_1);
		this.RecipeInfo[1].Button_Recipe.onClick.RemoveListener(onClick_Recipe_2);
		this.RecipeInfo[2].Button_Recipe.onClick.RemoveListener(onClick_Recipe_3);
		this.RecipeInfo[3].Button_Recipe.onClick.RemoveListener(onClick_Recipe_4);
		this.RecipeInfo[4].Button_Recipe.onClick.RemoveListener(onClick_Recipe_5);
		this.RecipeInfo[5].Button_Recipe.onClick.RemoveListener(onClick_Recipe_6);

		m_AddButtonListener = false;
	}

	/// <summary>
	/// Runs when the open transition ends. It hides loading, tells ProfileUIPanel the open
	/// finished, re-enables the close button that the chef and waiter refresh handlers disable, and
	/// pushes the profile state.
	/// </summary>
	protected override void onEndedBringIn()
	{
		base.onEndedBringIn();
		
		Single.UIGlobal.CloseLoadingPanel();

		ProfileUIPanel.Instance.CompleteOpenPanel();

		if (this.Button_Close != null)
			this.Button_Close.SetEnable(true);

		Cook2StateManager.Instance.PushState(Cook2State.Res_ProfilePanel);
	}
	
	/// <summary>
	/// Marks a full close, unhooks the buttons and clears the UIPanel open flag before the base
	/// dismiss starts the transition.
	/// </summary>
	public override void Dismiss()
	{
		IsCloseAll = true;
		RemoveButtonListener();
		Single.UIPanel.m_OpenProfilePanel = false;
		base.Dismiss();
	}
	
	protected override void onStartDismiss()
	{
		base.onStartDismiss();
	}

	/// <summary>
	/// After the close transition, this also dismisses the outer ProfileUIPanel when the close came
	/// through Dismiss. IsCloseAll is cleared first, so that happens once.
	/// </summary>
	protected override void onEndedDismiss()
	{
		ProfileUIPanel.Instance.CompleteClosePanel();

		if(IsCloseAll)
		{
			IsCloseAll = false;

			ProfileUIPanel.Instance.Dismiss();
		}

		bIgnoreRequestShef = true;

		base.onEndedDismiss();

		SoundMute = false;
		Single.UIGlobal.CloseLoadingPanel();
	}

	#endregion

	#region ========== Method ==========

	#endregion

	/// <summary>
	/// Fills the name, code, like count, level and experience bar. Experience is shown relative to
	/// the start of the current level, subtracting GetRestaurantExpData(level - 1).exp from both
	/// current and max. Example: RestaurantExp 1500, that value 1000 and RestaurantMaxExp 2000 give
	/// "500 / 1000" and a half-full slider. At level 300 or above, the text is "-".
	/// </summary>
	public void SetFriend()
	{
		string name = Single.User.NickName;
		string code = Single.User.SearchCode;
		int level = Single.User.Level;
        bool up_level = true;

		this.friendUI.Text_Name.text = name;
		this.friendUI.Text_Code.text = code;
		if (this.friendUI.Text_LikeCount != null) this.friendUI.Text_LikeCount.text = m_likeCount.ToString();

		// A level of 0 or less leaves the level and experience display untouched.
		if ( level > 0)
		{
			if (level <= Single.User.Level)
			{
                up_level = false;
                this.friendUI.Text_Level.text = Single.User.Level.ToString();

				if (level >= 300)
				{
					this.friendUI.Text_Exp.text = "-";
					this.friendUI.Slider_Exp.value = 1.0f;
				}
				else
				{
					int restaurant_level = Single.User.Level;
					RestaurantExperienceData expData = Single.Table.GetRestaurantExpData(restaurant_level - 1);
					int restaurant_round_exp = expData.exp;
					restaurant_round_exp = Mathf.Max(0, restaurant_round_exp);

					int exp = Single.User.RestaurantExp - restaurant_round_exp;
					int max_exp = Single.User.RestaurantMaxExp - restaurant_round_exp;
					
					this.friendUI.Text_Exp.text = string.Format("{0} / {1}", exp, max_exp);

					if (level >= 300)
						this.friendUI.Text_Exp.text = "-";
					
					this.friendUI.Slider_Exp.value = (float)exp/(float)max_exp;
				}
			}
			else
			{
				// Keeps the displayed level from going down. The current text is parsed and
				// replaced only by a level at least as high; a lower level also skips the
				// experience update below.
				if (string.IsNullOrEmpty(this.friendUI.Text_Level.text))
				{
					this.friendUI.Text_Level.text = level.ToString();
				}
				else
				{
					// Expects the level text to hold a plain integer, as this method writes it.
					int value = int.Parse(this.friendUI.Text_Level.text);
					if (level >= value)
					{
						this.friendUI.Text_Level.text = level.ToString();
					}
					else
					{
						up_level = false;
					}
				}
			}
		    

		}
		else
		{
			up_level = false;
		}

        // Recomputes experience when the branch above raised the level text, or when bMoveData
        // asks for a forced update.
        if(up_level || Single.User.bMoveData)
        {
			int restaurant_level = Single.User.Level;
			RestaurantExperienceData expData = Single.Table.GetRestaurantExpData(restaurant_level - 1);
			int restaurant_round_exp = expData.exp;
			if (restaurant_round_exp < 0) restaurant_round_exp = 0;

			int exp = Single.User.RestaurantExp - restaurant_round_exp;
			int max_exp = Single.User.RestaurantMaxExp - restaurant_round_exp;

            this.friendUI.Text_Exp.text = string.Format("{0} / {1}", exp, max_exp);

			if (level >= 300)
				this.friendUI.Text_Exp.text = "-";

            this.friendUI.Slider_Exp.value = (float)exp / (float)max_exp;
        }


        // bMoveData is consumed here: the level text is rewritten and the flag cleared, so the
        // forced update happens once.
        if(Single.User.bMoveData)
        {
            this.friendUI.Text_Level.text = level.ToString();
            Single.User.bMoveData = false;
        }

	}

	/// <summary>
	/// Static so other panels can fill their own star and stat widgets with the same values. Each
	/// star takes the part of the score left after the stars before it. A score of 2.5 gives 2.5,
	/// 1.5, 0.5, 0, 0, which Image.fillAmount clamps to 1, 1, 0.5, 0, 0.
	/// </summary>
	public static void SetRestaurant(Image[] star_image_list, Text[] stat_text_list)
	{
		// Star
		int rComPoint    = Single.User.ReputationPoint;
		float score = Single.Table.GetRestaurantReputeStar(rComPoint);
		int s = 0;
		for(s=0;s<star_image_list.Length;++s)
		{
			star_image_list[s].fillAmount = Mathf.Max(0.0f, score - s);
		}

		// Stat
		LevelDataInfo levelDataInfo = Single.Table.GetLevelDataInfo((uint)Single.User.Level);

		// Text entry i receives stat i; entries past index 5 are left as they are.
		for(int i=0;i<stat_text_list.Length;++i)
		{
			double value = 0;
			switch(i)
			{
				case 0: // Cook Speed
					value = Single.User.GetBoostValueAtOptionListByBoostType(BoostType.BoostCookSpeed);
					stat_text_list[i].text = string.Format("X {0}", (float)value);
					break;

				case 1: // Cool Time
					value = Single.User.GetBoostValueAtOptionListByBoostType(BoostType.BoostCoolTime);
					stat_text_list[i].text = (string.Empty + (int)value);
					break;

				case 2: // Restaurant
					value = rComPoint;
					stat_text_list[i].text = (string.Empty + (int)value);
					break;

				case 3: // Stamina
					// Bonus over the level base, floored at 0. MaxBodyPowerPoint 120 against
					// MaxVital 100 shows 20.
					value = Single.User.MaxBodyPowerPoint - levelDataInfo.MaxVital;
					value = Mathf.Max((float)value, 0);
					stat_text_list[i].text = (string.Empty + (int)value);
					break;

				case 4: // Cooking
					value = (Single.User.MaxCookPoint - levelDataInfo.MaxCooking);
					value = Mathf.Max((float)value, 0);
					stat_text_list[i].text = (string.Empty + (int)value);
					break;

				case 5: // Flavor
				{
					// Flavor boost across all recipe categories, plus 10 while premium time
					// remains. A boost of 15 with premium active shows "+25%".
					value = Single.User.GetBoostFlavorAtOptionListByMainCategory(CRecipeCategory.All);

					if (Single.User.GetPremiumRemainTimeForSec() > 0)
					{
						value += 10;
					}

					value = Mathf.Max((float)value, 0);

					stat_text_list[i].text = ("+" + (int)value + "%");
					break;
				}
			}		
		}
	}

	/// <summary>
	/// Fills each recipe block with its category's expert level, experience bar and title. The
	/// title array has eleven entries, so expert levels 0 to 10 each select one title.
	/// </summary>
	public void SetRecipe()
	{
		var Categories = new CRecipeFoodCategory[] 
		{
			CRecipeFoodCategory.Appetizer,
			CRecipeFoodCategory.Soup,
			CRecipeFoodCategory.Main_1,
			CRecipeFoodCategory.Main_2,
			CRecipeFoodCategory.Dessert,
			CRecipeFoodCategory.Beverage,
		};

		var recipeNameString = new uint[] 
		{
			4030012,
			4030013,
			4030014,
			4030015,
			4030016,
			4030017,
		};

		// 이름
		var EXPERT_TITLE_STRING = new uint[] 
		{
			4030000,
			4030001,
			4030002,
			4030003,
			4030004,
			4030005,
			4030006,
			4030007,
			4030008,
			4030009,
			4030010,
		};

		for(int i = 0; i < RecipeInfo.Length; ++i)
		{
			CRecipeFoodCategory category = Categories[i];
			float fCurrentExp = Single.User.GetRecipeExpertCurrentExp(category);
			float fMaxExp = Single.User.GetRecipeExpertMaxExp(category);
			int iExpertCategory = Single.User.GetRecipeExpertLevel(category);

			RecipeInfo[i].Text_Recipe_Level.text = (string.Empty + iExpertCategory);
			RecipeInfo[i].Slider_Recipe_Exp.value = fCurrentExp / fMaxExp;
			RecipeInfo[i].Text_Recipe_Exp.text = (string.Empty + (int)fCurrentExp + "/" + (int)fMaxExp);
			// A max of 0 or less counts as complete: the slider is set full and the numeric text
			// is replaced by a table string.
			if(fMaxExp <= 0)
			{
				RecipeInfo[i].Slider_Recipe_Exp.value = 1f;
				RecipeInfo[i].Text_Recipe_Exp.text = Single.Table.GetString(5010048);
			}
			int iCategoryIndex = Single.User.GetRecipeExpertLevel(category);
			RecipeInfo[i].Title.text = Single.Table.GetString(EXPERT_TITLE_STRING[iCategoryIndex]);
		}
	}

	private void onClick_ToShopButton()
	{
		Single.UIPanel.OpenShopPanel(CShopMenuTabType.Premium);
	}

	/// <summary>
	/// Each of the six recipe handlers stores its button index and opens the detail panel, unless
	/// bRecipeDetailClicked is set.
	/// </summary>
	private void onClick_Recipe_1()
	{
		if (bRecipeDetailClicked) return;
		
		CurrentCategoryIndex = 0;
		ProfileUIPanel.Instance.OpenRecipeDetailPanel();
	}

	private void onClick_Recipe_2()
	{
		if (bRecipeDetailClicked) return;
		CurrentCategoryIndex = 1;
		ProfileUIPanel.Instance.OpenRecipeDetailPanel();
	}

	private void onClick_Recipe_3()
	{
		if (bRecipeDetailClicked) return;
		CurrentCategoryIndex = 2;
		ProfileUIPanel.Instance.OpenRecipeDetailPanel();
	}

	private void onClick_Recipe_4()
	{
		if (bRecipeDetailClicked) return;
		CurrentCategoryIndex = 3;
		ProfileUIPanel.Instance.OpenRecipeDetailPanel();
	}

	private void onClick_Recipe_5()
	{
		if (bRecipeDetailClicked) return;
		CurrentCategoryIndex = 4;
		ProfileUIPanel.Instance.OpenRecipeDetailPanel();
	}

	private void onClick_Recipe_6()
	{
		if (bRecipeDetailClicked) return;
		CurrentCategoryIndex = 5;
		ProfileUIPanel.Instance.OpenRecipeDetailPanel();
	}

	#region ========== Button CallBack ==========

	/// <summary>
	/// Opens an input window prefilled with the current nickname and limited to 8 characters. OK
	/// passes the window to OnComplete_NameInput.
	/// </summary>
	void OnClick_FriendNameButton()
	{
		InputWindow window = UIFactory.CreateInputWindow();
        
        string message = Single.Table.GetString(1010034);
        window.SetDescription(message);
        window.SetInputText(Single.User.NickName);
        window.SetTextLimit(8);
        window.eventOkButtonClick.AddListener(OnComplete_NameInput);
        window.Open();
	}

    /// <summary>
    /// A name containing a space is rejected with only a debug log. Any other name is sent to the
    /// server, and New_Nick_Name holds it until the response arrives.
    /// </summary>
    void OnComplete_NameInput(InputWindow window)
    {
        New_Nick_Name = window.inputText;
        // 공백 체크
        bool bEmptyCheck = CheckEmptyString(New_Nick_Name);
        if(bEmptyCheck)
        {
            if(SelectServerSetting.m_ShowLog)
            {
                Debug.Log("Empty exist");
            }
        }
        else
        {
            StartCoroutine(CheckRequestUpdatePlayerName(window.inputText));
        }
    }

    // 공백 체크 메소드
    bool CheckEmptyString(string _str)
    {
        // Returns true when any one-character substring equals WORD_LIMIT, so "ab c" gives true
        // and "abc" gives false. An empty string has no characters and gives false.
        string[] c = new string[_str.Length];
        for(int i = 0; i < _str.Length; i++)
        {
            c[i] = _str.Substring(i, 1);
        }
        bool bRet = false;
        for(int i = 0; i < c.Length; i++)
        {
            if(c[i] == WORD_LIMIT)
            {
                bRet = true;
                break;
            }
        }

        return bRet;
    }

    // 닉네임 변경 요청
    IEnumerator CheckRequestUpdatePlayerName(string _name)
    {
        // Waits a frame at a time until no request is in flight, then registers on the shared
        // completion event and sends the rename. Every request in this class starts with the same
        // wait-then-send pattern.
        while(Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if(Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteUpdatePlayerName);
            Single.Web.RequestUpdatePlayerName(Single.Web.GetProtocolSeq(), _name);
        }
    }

    // 닉네임 변경 결과
    void onCompleteUpdatePlayerName(BaseEvent _event)
    {
		// Removes its listener on both the failure and the success path, so it does not stay
		// registered on the "common web complete" event that every request here uses. Only a zero
		// Result updates the name on screen and in the user data.
		Single.UIGlobal.CloseLoadingPanel();

		var resultDataJson = Single.Web.GetStringResultData(Cook2Network.PROTODEF.UpdatePlayerName);
        GameProtocol.Res_UpdatePlayerName resultData = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_UpdatePlayerName>(resultDataJson);
        if(resultData == null || resultData.Result != 0 || string.IsNullOrEmpty(resultDataJson))
        {
            Single.Web.RemoveEventListener("common web complete", onCompleteUpdatePlayerName);
            return;
        }
        Single.Web.RemoveEventListener("common web complete", onCompleteUpdatePlayerName);

        this.friendUI.Text_Name.text = New_Nick_Name;
        Single.User.NickName = New_Nick_Name;
    }
	
	/// <summary>
	/// Copies the displayed code to the clipboard and shows a confirmation message box.
	/// </summary>
	void OnClick_CopyFriendCode()
	{
		UniPasteBoard.SetClipBoardString(this.friendUI.Text_Code.text);
		Single.UIRestaurant.OpenMessageBox(4010005, MESSAGE_BOX_TYPE.OK);
	}
	
	/// <summary>
	/// Ignored during multi-touch. It shows loading, disables the close button, refreshes the text
	/// without reloading characters, plays the joy clip and opens the chef panel.
	/// </summary>
	void OnClick_ChefRefreshButton()
	{
		if (Input.touchCount > 1)
			return;

		Single.UIGlobal.OpenLoadingPanel();

		if (this.Button_Close != null)
			this.Button_Close.SetEnable(false);

		this.RefreshUI(false);
		
		s_chefUI.SetAnimation("fl_joy", CHARACTER_START_ANIMATION_PLAY_TIME);
		
		ProfileUIPanel.Instance.OpenChefPanel();
	}

	/// <summary>
	/// Same steps as the chef handler, applied to the waiter.
	/// </summary>
	void OnClick_WaiterRefreshButton()
	{
		if (Input.touchCount > 1)
			return;
		
		Single.UIGlobal.OpenLoadingPanel();

		if (this.Button_Close != null)
			this.Button_Close.SetEnable(false);

		this.RefreshUI(false);
		
		s_waiterUI.SetAnimation("fl_joy", CHARACTER_START_ANIMATION_PLAY_TIME);
		
		ProfileUIPanel.Instance.OpenWaiterPanel();
	}

	/// <summary>
	/// Refreshes the text, shows loading and opens the restaurant detail popup.
	/// </summary>
	void OnClick_RestaurantInfoButton()
	{
		RefreshUI(false);
		Single.UIGlobal.OpenLoadingPanel();

		Single.UIPanel.OpenPopup<ProfileRestaurantDetailPanel>();
	}

	#endregion

	#region ========== Protocol Method ==========

	/// <summary>
	/// Second request in the open chain; its handler starts the third.
	/// </summary>
	IEnumerator checkRequestGetExpertExpList()
	{
		while(Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}

		if(Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", onCompleteRequestGetExpertExpList);
			Single.Web.RequestGetExpertExpList(Single.Web.GetProtocolSeq());
		}
	}

	/// <summary>
	/// Maps each server category number to the matching enum value. Numbers outside the six food
	/// categories stay Empty and are skipped. On failure the chain stops after the listener is
	/// removed.
	/// </summary>
	void onCompleteRequestGetExpertExpList(BaseEvent _event)
	{
		var resultDataJson = Single.Web.GetStringResultData(Cook2Network.PROTODEF.GetExpertExpList);
		GameProtocol.Res_GetExpertExpList resultData = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetExpertExpList>(resultDataJson);
		if(resultData == null || resultData.Result != 0 || string.IsNullOrEmpty(resultDataJson))
		{
			Single.Web.RemoveEventListener("common web complete", onCompleteRequestGetExpertExpList);
			return;
		}
		Single.Web.RemoveEventListener("common web complete", onCompleteRequestGetExpertExpList);

		for(int i=0; i<resultData.ExpertExpList.Count; i++)
		{
			GameProtocol.NExpertExpData expertExpData = resultData.ExpertExpList[i];
			CRecipeFoodCategory category = CRecipeFoodCategory.Empty;
			switch(expertExpData.RecipeFoodCategory)
			{
				case (int)CRecipeFoodCategory.Appetizer:
					category = CRecipeFoodCategory.Appetizer;
					break;

				case (int)CRecipeFoodCategory.Soup:
					category = CRecipeFoodCategory.Soup;
					break;

				case (int)CRecipeFoodCategory.Main_1:
					category = CRecipeFoodCategory.Main_1;
					break;

				case (int)CRecipeFoodCategory.Main_2:
					category = CRecipeFoodCategory.Main_2;
					break;

				case (int)CRecipeFoodCategory.Dessert:
					category = CRecipeFoodCategory.Dessert;
					break;

				case (int)CRecipeFoodCategory.Beverage:
					category = CRecipeFoodCategory.Beverage;
					break;
			}
			if(!category.Equals(CRecipeFoodCategory.Empty))
			{
				Single.User.SetRecipeExpertExp(category, expertExpData.Exp);
			}
		}

		// 다음 리퀘스트 타는 곳
		StartCoroutine(checkRequestGetRecipeCookPointList());
	}


	/// <summary>
	/// Applies the same update as onCompleteRequestGetExpertExpList to a response that is already
	/// parsed. It yields a frame per entry, then starts the cook-point request.
	/// </summary>
	private IEnumerator CoonCompleteRequestGetExpertExpList(GameProtocol.Res_GetExpertExpList resultData)
	{
		yield return null;

		// 데이터 갱신
		for(int i=0; i<resultData.ExpertExpList.Count; i++)
		{
			GameProtocol.NExpertExpData expertExpData = resultData.ExpertExpList[i];
			CRecipeFoodCategory category = CRecipeFoodCategory.Empty;

			switch(expertExpData.RecipeFoodCategory)
			{
				case (int)CRecipeFoodCategory.Appetizer:  category = CRecipeFoodCategory.Appetizer; break;
				case (int)CRecipeFoodCategory.Soup:       category = CRecipeFoodCategory.Soup; break;
				case (int)CRecipeFoodCategory.Main_1:     category = CRecipeFoodCategory.Main_1; break;
				case (int)CRecipeFoodCategory.Main_2:     category = CRecipeFoodCategory.Main_2; break;
				case (int)CRecipeFoodCategory.Dessert:    category = CRecipeFoodCategory.Dessert; break;
				case (int)CRecipeFoodCategory.Beverage:   category = CRecipeFoodCategory.Beverage; break;
			}

			if(!category.Equals(CRecipeFoodCategory.Empty))
			{
				Single.User.SetRecipeExpertExp(category, expertExpData.Exp);
			}

			yield return null;
		}

		
		// 다음 리퀘스트 타는 곳
		StartCoroutine(checkRequestGetRecipeCookPointList());
	}

	/// <summary>
	/// Third and last request in the open chain.
	/// </summary>
	IEnumerator checkRequestGetRecipeCookPointList()
	{
		while(Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}

		if(Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", onCompleteRequestGetRecipeCookPointList);
			Single.Web.RequestGetRecipeCookPointList(Single.Web.GetProtocolSeq());
		}
	}

	/// <summary>
	/// Stores each recipe's cook point in the user data and files a copy under its table food
	/// category, but only when the table row's id matches the requested id. It then finishes the
	/// deferred bring-in: loading closed, buttons wired, full refresh with characters, base
	/// bring-in, and ProfileUIPanel marked open. Of the three handlers, only this one closes
	/// loading when its response fails.
	/// </summary>
	void onCompleteRequestGetRecipeCookPointList(BaseEvent _event)
	{
		var resultDataJson = Single.Web.GetStringResultData(Cook2Network.PROTODEF.GetRecipeCookPointList);
		GameProtocol.Res_GetRecipeCookPointList resultData = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetRecipeCookPointList>(resultDataJson);
		if(resultData == null || resultData.Result != 0 || string.IsNullOrEmpty(resultDataJson))
		{
			Single.UIGlobal.CloseLoadingPanel();
			Single.Web.RemoveEventListener("common web complete", onCompleteRequestGetRecipeCookPointList);
			return;
		}
		Single.Web.RemoveEventListener("common web complete", onCompleteRequestGetRecipeCookPointList);

		ClearRecipeCookPointData();

		// 데이터 갱신
		for(int i=0; i<resultData.RecipeCookPointList.Count; i++)
		{
			GameProtocol.NRecipeCookPointData recipeCookPointData = resultData.RecipeCookPointList[i];
			Single.User.SetRecipeCookPointData(recipeCookPointData.RecipeId, recipeCookPointData.CookPoint);

			RecipeData recipeData = Single.Table.GetRecipeData((int)recipeCookPointData.RecipeId);

			if (recipeData.id == recipeCookPointData.RecipeId)
			{
				GameProtocol.NRecipeCookPointData gData = new GameProtocol.NRecipeCookPointData();
				gData.RecipeId = recipeCookPointData.RecipeId;
				gData.CookPoint = recipeCookPointData.CookPoint;

				if (RecipeCookPointDataDic.ContainsKey(recipeData.foodCategory))
				{
					RecipeCookPointDataDic[recipeData.foodCategory].Add(gData);
				}
			}
		}

		Single.UIGlobal.CloseLoadingPanel();
		AddButtonListener();
		RefreshUI(true);
		base.onStartBringIn();
		ProfileUIPanel.Instance.IsOpen = true;
	}

	/// <summary>
	/// Frame-spread form of the cook-point handler, taking a response that is already parsed. It
	/// yields between rebuilding the data, refreshing and finishing the bring-in.
	/// </summary>
	private IEnumerator CoonCompleteRequestGetRecipeCookPointList(GameProtocol.Res_GetRecipeCookPointList resultData)
	{
		ClearRecipeCookPointData();

		yield return null;

		// 데이터 갱신
		for(int i=0; i<resultData.RecipeCookPointList.Count; i++)
		{
			GameProtocol.NRecipeCookPointData recipeCookPointData = resultData.RecipeCookPointList[i];
			Single.User.SetRecipeCookPointData(recipeCookPointData.RecipeId, recipeCookPointData.CookPoint);

			RecipeData recipeData = Single.Table.GetRecipeData((int)recipeCookPointData.RecipeId);

			if (recipeData.id == recipeCookPointData.RecipeId)
			{
				GameProtocol.NRecipeCookPointData gData = new GameProtocol.NRecipeCookPointData();
				gData.RecipeId = recipeCookPointData.RecipeId;
				gData.CookPoint = recipeCookPointData.CookPoint;

				if (RecipeCookPointDataDic.ContainsKey(recipeData.foodCategory))
				{
					RecipeCookPointDataDic[recipeData.foodCategory].Add(gData);
				}
			}
		}

		yield return null;

		AddButtonListener();
		RefreshUI(true);

		yield return null;

		base.onStartBringIn();
		ProfileUIPanel.Instance.IsOpen = true;
	}
	
	#endregion

	/// <summary>
	/// Text and stats are redone on every call; characters only when asked, so the refresh buttons
	/// can replay their clip without reloading skeletons.
	/// </summary>
	public void RefreshUI(bool is_refresh_character = false)
	{
		this.SetFriend();
		SetRestaurant(this.restaurantUI.Images_Star, this.restaurantUI.Texts_Stat);
		this.SetRecipe();

		if(is_refresh_character)
		{
			SetChef();
			SetWaiter();
		}
	}
	
	/// <summary>
	/// Shows the first chef whose IsDispose is true, or the first chef in the list when none is. An
	/// empty list, a missing table row or a missing skeleton asset is logged and leaves the figure
	/// as it was.
	/// </summary>
	public static void SetChef()
	{
		if (s_chefUI == null)
			return;

		List<UserCharRetentionInfo> character_info_list = Single.User.GetCharacterInfoListByType(CharacterType.Chef);

		int chef_list_idx = 0;
		if(character_info_list.Count == 0)
		{
			if(SelectServerSetting.m_ShowLog) Debug.Log("Error! - Chef List is 0");
			return;
		}

		for (int i = 0; i < character_info_list.Count; i++)
		{
			var info = character_info_list[i];
			if (info.IsDispose == true)
			{
				chef_list_idx = i;
				break;
			}
		}

		CCharacterInfo charInfo = Single.Table.GetCharacterInfo(character_info_list[chef_list_idx].CharacterID);

		if(charInfo == null) 
		{	
			if(SelectServerSetting.m_ShowLog) Debug.Log("Error! - Chef Data is NULL - " + character_info_list[chef_list_idx].CharacterID);
			return;
		}

		s_chefUI.Character_Object.skeletonDataAsset = Single.Resource.GetSkeleton(charInfo.ResourcePath);

		if(s_chefUI.Character_Object.skeletonDataAsset == null)
		{
			if(SelectServerSetting.m_ShowLog) Debug.Log("Error! - Chef Skeleton Data Asset is NULL - " + charInfo.ResourcePath);
			return;
		}

		s_chefUI.Character_Object.Initialize(true);
		s_chefUI.Character_Object.gameObject.SetActive(true);

		s_chefUI.SetAnimation("fl_joy", CHARACTER_START_ANIMATION_PLAY_TIME);
	}

	/// <summary>
	/// Shows the favourite waiter. When the returned info has unique id 0, or an id other than the
	/// favourite's, it hides the figure and shows the placeholder message instead.
	/// </summary>
	public static void SetWaiter()
	{
		if (s_waiterUI == null)
			return;

		Single.User.FindFavoriteWaiter();
		NWaiterInfo waiterInfo = Single.User.GetWaiterInfoByUniqueID(Single.User.m_ulFavoriteWaiterUID);
		if(waiterInfo.CharacterUniqueId == 0 || waiterInfo.CharacterUniqueId != Single.User.m_ulFavoriteWaiterUID)
		{
			s_waiterUI.Character_Object.gameObject.SetActive(false);
			s_waiterUI.No_Waiter_Message.gameObject.SetActive(true);
		}
		else
		{
			s_waiterUI.No_Waiter_Message.gameObject.SetActive(false);

			CCharacterInfo charInfo = Single.Table.GetCharacterInfo(waiterInfo.CharacterId);

			s_waiterUI.Character_Object.skeletonDataAsset = Single.Resource.GetSkeleton(charInfo.ResourcePath);
			s_waiterUI.Character_Object.Initialize(true);
			s_waiterUI.Character_Object.gameObject.SetActive(true);

			s_waiterUI.SetAnimation("fl_joy", CHARACTER_START_ANIMATION_PLAY_TIME);
		}
	}
	
	/// <summary>
	/// Ticks the static figures so their clips return to idle after the play time.
	/// </summary>
	private void Update()
	{
		if (s_chefUI != null)
			s_chefUI.UpdateUI();
		
		if (s_waiterUI != null)
			s_waiterUI.UpdateUI();
	}
	
	/// <summary>
	/// First request in the open chain, started from onStartBringIn.
	/// </summary>
	IEnumerator CheckRequestGetPremiumRemainedTime()
	{
		while(Single.Web.GetServerSendCount() > 0)
		{
			yield return null;
		}

		if(Single.Web.GetServerSendCount() == 0)
		{
			Single.Web.AddEventListener("common web complete", onCompleteRequestGetPremiumRemainedTime);
			Single.Web.RequestGetPremiumRemainedTime(Single.Web.GetProtocolSeq());
		}
	}

	/// <summary>
	/// On success it starts the premium countdown text, stores the like count and starts the expert
	/// experience request. On failure it only removes the listener.
	/// </summary>
	void onCompleteRequestGetPremiumRemainedTime(BaseEvent _event)
	{
		var resultDataJson = Single.Web.GetStringResultData(Cook2Network.PROTODEF.GetPremiumRemainedTime);
		GameProtocol.Res_GetPremiumRemainedTime resultData = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetPremiumRemainedTime>(resultDataJson);
		if(resultData == null || resultData.Result != 0 || string.IsNullOrEmpty(resultDataJson))
		{
			Single.Web.RemoveEventListener("common web complete", onCompleteRequestGetPremiumRemainedTime);
			return;
		}
		Single.Web.RemoveEventListener("common web complete", onCompleteRequestGetPremiumRemainedTime);

		this.updateRemainTime();

		m_likeCount = resultData.LikePoint;
		if(SelectServerSetting.m_ShowLog) Debug.Log(">>> like Count : " + m_likeCount);
		// 다음 리퀘스트
		StartCoroutine(checkRequestGetExpertExpList());
	}

	/// <summary>
	/// Starts the countdown text a frame later, then goes straight to the cook-point request
	/// without the expert experience step.
	/// </summary>
	private IEnumerator CoonCompleteRequestGetPremiumRemainedTime()
	{
		yield return null;
		
		this.updateRemainTime();

		yield return null;

		// 다음 리퀘스트
		StartCoroutine(checkRequestGetRecipeCookPointList());
	}

	/// <summary>
	/// Flips the seconds flag, redraws the premium text and schedules itself again one second later
	/// with Invoke, so once started it repeats every second.
	/// </summary>
	void updateRemainTime()
	{
		if (this.friendUI.IsVisibleSecPremiumTime)
			this.friendUI.IsVisibleSecPremiumTime = false;
		else
			this.friendUI.IsVisibleSecPremiumTime = true;

		this.friendUI.Text_Premium.text = Single.User.GetPremiumRemainTimeString(this.friendUI.IsVisibleSecPremiumTime);

		Invoke("updateRemainTime", 1);
	}

	/// <summary>
	/// Gets a GameObject by name from the resource manager and takes its T component. It then runs
	/// the component's explicit awake, calls SetParent(this, false), activates it, and resets local
	/// position to zero and scale to one. Returns null if the object or the component is missing,
	/// logging the failure when logging is on.
	/// </summary>
	private T Create<T>(string strPrefabName) where T : CKMonoBehaviour
	{
		GameObject goPrefab = Single.Resource.GetGameObject(strPrefabName) as GameObject;
		
		if(null == goPrefab)
		{
			if(SelectServerSetting.m_ShowLog) Debug.LogError("UI Panel - Create GameObject Failed!!!! - " + strPrefabName);
			return (T)(object)null;
		}
		
		T retComp = CKGameObject.GetComponent<T>(goPrefab);
		
		if(retComp == null)
		{
			if(SelectServerSetting.m_ShowLog) Debug.LogError("UI Panel - Get Component Failed!!!!");
			return (T)(object)null;
		}
		
		retComp.OnAwakeToExplicit();
		retComp.SetParent(this, false);
		retComp.SetActive(true);
		
		retComp.SetLocalPosition(Vector3.zero);
		retComp.SetLocalScale(Vector3.one);
		
		return retComp;
	}

	/// <summary>
	/// Drops both skeleton assets, clears their animation tracks, and empties the shared cook-point
	/// dictionary, keys included. Initialize or the next cook-point response rebuilds the keys.
	/// </summary>
	void OnDisable()
	{
		if(this.chefUI != null && this.chefUI.Character_Object != null)
		{
			this.chefUI.Character_Object.skeletonDataAsset = null;
			if(this.chefUI.Character_Object.AnimationState != null) this.chefUI.Character_Object.AnimationState.ClearTracks();
		}

		if(this.waiterUI != null && this.waiterUI.Character_Object != null)
		{
			this.waiterUI.Character_Object.skeletonDataAsset = null;
			if(this.waiterUI.Character_Object.AnimationState != null) this.waiterUI.Character_Object.AnimationState.ClearTracks();
		}

		RecipeCookPointDataDic.Clear();
	}
}
