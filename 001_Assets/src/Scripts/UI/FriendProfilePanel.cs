/*
 * Shows a friend's profile: name and search code, restaurant star rating and boost stats, chef and
 * waiter Spine characters, and a level, experience bar and title for each of six recipe food
 * categories. When the panel starts to open, onStartBringIn calls onCloseLoadingPanel directly.
 * That method fills the restaurant, chef and waiter widgets and only then runs the base bring-in.
 * Server data comes through a chain of requests that all share the "common web complete" event.
 * The expert-experience response starts the cook-point request, and the cook-point response
 * rebuilds the static cook-point dictionary and closes the loading panel, which raises "close
 * loading" and refreshes the widgets again. The static s_chefUI and s_waiterUI are copied in
 * Initialize, so the static SetChef and SetWaiter depend on Initialize having run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class FriendProfilePanel : BasePanel
{
    private const uint STRING_INDEX_COUNT = 1010004u;
    private const float CHARACTER_START_ANIMATION_PLAY_TIME = 2f;
    /// <summary>
    /// String-table ids indexed directly by a friend's recipe expert level in SetRecipeInfo, so
    /// that level must stay within 0 to 10 for this eleven-entry array.
    /// </summary>
    private uint[] recipe_expert_title_list = new uint[]
    {
        4030000u,
        4030001u,
        4030002u,
        4030003u,
        4030004u,
        4030005u,
        4030006u,
        4030007u,
        4030008u,
        4030009u,
        4030010u
    };

    /// <summary>
    /// Inspector-bound widgets for the friend header: name, code, premium time, level and
    /// experience.
    /// </summary>
    [Serializable]
    public class UserUI
    {
        public Text Text_Name;

        public Text Text_Code;

        public Text Text_Premium;

        public Text Text_Level;

        public Text Text_Exp;

        public Slider Slider_Exp;

        public Button[] Button_Name;

        public Button[] Button_Code;

        public Button[] Button_Premium;

        public Image[] Image_Secret;

        public Text[] Text_RankingTitle;

        public Text[] Text_RankingCount;

        /// <summary>
        /// Flipped on each one-second tick by updateRemainTime and passed to
        /// GetPremiumRemainTimeString, so the premium label alternates between the two formats that
        /// call returns.
        /// </summary>
        public bool IsVisibleSecPremiumTime;

        /// <summary>
        /// Clears only the three header texts and the toggle; level, experience and slider keep
        /// their values.
        /// </summary>
        public void Reset()
        {
            Text_Name.text = string.Empty;
            Text_Code.text = string.Empty;
            Text_Premium.text = string.Empty;
            IsVisibleSecPremiumTime = false;
        }
    }

    /// <summary>
    /// One Spine character slot that plays a timed animation and then falls back to the looping
    /// "fl_idle" animation.
    /// </summary>
    [Serializable]
    public class CharacterObjectUI
    {
        /// <summary>
        /// Time.time at the moment SetAnimation ran; UpdateUI measures elapsed play time from it.
        /// </summary>
        public float AnimationStartTime;

        public string AnimationName = string.Empty;

        public float AnimationPlayTime = 2f;

        public SkeletonGraphic Character_Object;

        public Button Button_Refresh;

        /// <summary>
        /// Plays the animation on track 0 with looping on and records the name, duration and start
        /// time that UpdateUI checks later.
        /// </summary>
        public void SetAnimation(string ani_name, float play_time)
        {
            AnimationName = ani_name;
            AnimationPlayTime = play_time;
            AnimationStartTime = Time.time;
            Character_Object.AnimationState.SetAnimation(0, AnimationName, true);
        }

        /// <summary>
        /// Must be polled to take effect. Example: SetAnimation("fl_joy", 2) at Time.time 10
        /// switches to "fl_idle" on the first poll at or after 12. Once the slot is idle, the name
        /// check skips the timer, so idle is not restarted on every poll.
        /// </summary>
        public void UpdateUI()
        {
            if (AnimationName != "fl_idle")
            {
                if (Time.time - AnimationStartTime >= AnimationPlayTime)
                {
                    SetAnimation("fl_idle", 0f);
                }
            }
        }
    }

    [Serializable]
    public class RestaurantUI
    {
        public Image[] Images_Star;

        public Text[] Texts_Stat;

        public Image[] Images_Arrow;

        public Button Button_Info;

        /// <summary>
        /// Shows every star again and blanks every stat text; star fill amounts and arrows are left
        /// as they are.
        /// </summary>
        public void Reset()
        {
            for (int i = 0; i < Images_Star.Length; i++)
            {
                Images_Star[i].gameObject.SetActive(true);
            }
            for (int j = 0; j < Texts_Stat.Length; j++)
            {
                Texts_Stat[j].text = string.Empty;
            }
        }
    }

    /// <summary>
    /// One row per food category; SetRecipeInfo writes the expert title into Title[0].
    /// </summary>
    [Serializable]
    public class RecipeUI
    {
        public Text Text_Recipe_Level;

        public Slider Slider_Recipe_Exp;

        public Text Text_Recipe_Exp;

        public Button Button_Recipe;

        public Text[] Title;
    }

    /// <summary>
    /// The six food categories in the row order used for RecipeInfo.
    /// </summary>
    private Cook2.CRecipeFoodCategory[] recipeFoodCategoryList = new Cook2.CRecipeFoodCategory[6]
    {
        Cook2.CRecipeFoodCategory.Appetizer,
        Cook2.CRecipeFoodCategory.Soup,
        Cook2.CRecipeFoodCategory.Main_1,
        Cook2.CRecipeFoodCategory.Main_2,
        Cook2.CRecipeFoodCategory.Dessert,
        Cook2.CRecipeFoodCategory.Beverage
    };

    /// <summary>
    /// Character id that onCloseLoadingPanel passes to SetWaiter each time the panel content is
    /// refreshed.
    /// </summary>
    public uint WaiterId;

    public UserUI friendUI;

    public CharacterObjectUI chefUI;

    public CharacterObjectUI waiterUI;

    /// <summary>
    /// Static copies of the instance slots, assigned in Initialize so the static SetChef and
    /// SetWaiter can reach the widgets of the panel created most recently; they stay null until
    /// then.
    /// </summary>
    public static CharacterObjectUI s_chefUI;

    public static CharacterObjectUI s_waiterUI;

    public RestaurantUI restaurantUI;

    public RecipeUI[] RecipeInfo;

    public static int CurrentCategoryIndex = 0;

    /// <summary>
    /// Cook-point entries grouped by food category, shared across all instances and rebuilt after
    /// each successful cook-point response.
    /// </summary>
    public static Dictionary<Cook2.CRecipeFoodCategory, List<GameProtocol.NRecipeCookPointData>> RecipeCookPointDataDic = new Dictionary<Cook2.CRecipeFoodCategory, List<GameProtocol.NRecipeCookPointData>>();

    /// <summary>
    /// Recreates the six category keys with empty lists. This lets
    /// onCompleteRequestGetRecipeCookPointList index the dictionary by a table food category
    /// without a missing-key failure for these six.
    /// </summary>
    private void ClearRecipeCookPointData()
    {
        RecipeCookPointDataDic.Clear();
        RecipeCookPointDataDic.Add(Cook2.CRecipeFoodCategory.Appetizer, new List<GameProtocol.NRecipeCookPointData>());
        RecipeCookPointDataDic.Add(Cook2.CRecipeFoodCategory.Soup, new List<GameProtocol.NRecipeCookPointData>());
        RecipeCookPointDataDic.Add(Cook2.CRecipeFoodCategory.Main_1, new List<GameProtocol.NRecipeCookPointData>());
        RecipeCookPointDataDic.Add(Cook2.CRecipeFoodCategory.Main_2, new List<GameProtocol.NRecipeCookPointData>());
        RecipeCookPointDataDic.Add(Cook2.CRecipeFoodCategory.Dessert, new List<GameProtocol.NRecipeCookPointData>());
        RecipeCookPointDataDic.Add(Cook2.CRecipeFoodCategory.Beverage, new List<GameProtocol.NRecipeCookPointData>());
    }

    protected override void Initialize()
    {
        base.Initialize();
        s_chefUI = chefUI;
        s_waiterUI = waiterUI;
    }

    /// <summary>
    /// Layer mode goes to None while the panel is open, and onStartDismiss restores LayerWork. The
    /// base bring-in is not called here; onCloseLoadingPanel calls it after the content is filled.
    /// </summary>
    protected override void onStartBringIn()
    {
        onCloseLoadingPanel(null);
        LayerManager.Instance.SetLayerMode(Cook2.LayerModeType.None);
    }

    protected override void onEndedBringIn()
    {
        base.onEndedBringIn();
    }

    protected override void onStartDismiss()
    {
        LayerManager.Instance.SetLayerMode(Cook2.LayerModeType.LayerWork);
        // Unhooks the copy handler that onCloseLoadingPanel attached; null slots in the array are
        // skipped.
        for (int i = 0; i < friendUI.Button_Code.Length; i++)
        {
            if (friendUI.Button_Code[i] != null)
            {
                friendUI.Button_Code[i].onClick.RemoveListener(OnClick_CopyFriendCode);
            }
        }
        base.onStartDismiss();
    }

    /// <summary>
    /// Experience is measured from the threshold of the previous level, clamped at 0. Example:
    /// threshold 100, RestaurantExp 150 and RestaurantMaxExp 300 give 50 within a 200-wide level.
    /// </summary>
    public void SetFriend()
    {
        friendUI.Text_Name.text = Single.User.NickName;
        friendUI.Text_Code.text = Single.User.SearchCode;
        int level = Single.User.Level;
        float num = Single.Table.GetRestaurantExpData(level - 1).exp;
        if (num < 0f)
        {
            num = 0f;
        }
        float val = Single.User.RestaurantExp - num;
        float val2 = Single.User.RestaurantMaxExp - num;
    }

    /// <summary>
    /// Each star shows what is left of the rating after the stars before it. For a rating of 2.5,
    /// stars 0 and 1 get at least 1 (Image.fillAmount clamps to 1), star 2 gets 0.5 and star 3 gets
    /// max(0, -0.5) = 0.
    /// </summary>
    public static void SetRestaurant(Image[] star_image_list, Text[] stat_text_list)
    {
        float restaurantStarCount = Single.User.GetRestaurantStarCount();
        for (int i = 0; i < star_image_list.Length; i++)
        {
            star_image_list[i].fillAmount = Mathf.Max(0f, restaurantStarCount - i);
        }
        // Text slots 0 to 4 map to cook speed, cool time, reputation, vital point and cook point
        // boosts, and slot 5 maps to flavor. Any further slot keeps num at 0 and shows "0".
        for (int j = 0; j < stat_text_list.Length; j++)
        {
            double num = 0.0;
            int num2 = j;
            switch (num2)
            {
                case 0:
                    num = Single.User.GetBoostValueAtOptionListByBoostType(Cook2.BoostType.BoostCookSpeed);
                    break;
                case 1:
                    num = Single.User.GetBoostValueAtOptionListByBoostType(Cook2.BoostType.BoostCoolTime);
                    break;
                case 2:
                    num = Single.User.GetBoostValueAtOptionListByBoostType(Cook2.BoostType.BoostReputation);
                    break;
                case 3:
                    num = Single.User.GetBoostValueAtOptionListByBoostType(Cook2.BoostType.BoostVitalPoint);
                    break;
                case 4:
                    num = Single.User.GetBoostValueAtOptionListByBoostType(Cook2.BoostType.BoostCookPoint);
                    break;
                case 5:
                    num = Single.User.GetBoostFlavorAtOptionListByMainCategory(Cook2.CRecipeCategory.All);
                    // Any remaining premium time adds a flat 10 to the flavor value.
                    if (Single.User.GetPremiumRemainTimeForSec() > 0u)
                    {
                        num += 10.0;
                    }
                    break;
            }
            // The int cast truncates toward zero, so 12.9 is shown as "12".
            stat_text_list[j].text = string.Empty + (int)num;
        }
    }

    public void SetRecipe()
    {
        uint[] array = new uint[]
        {
            4030012u,
            4030013u,
            4030014u,
            4030015u,
            4030016u,
            4030017u
        };
        uint[] array2 = new uint[]
        {
            4030000u,
            4030001u,
            4030002u,
            4030003u,
            4030004u,
            4030005u,
            4030006u,
            4030007u,
            4030008u,
            4030009u,
            4030010u
        };
    }

    /// <summary>
    /// Resets the friend's expert experience, stores the reported experience for each recognised
    /// category, and sets every category missing from _list to 0. It then draws all rows from the
    /// stored values.
    /// </summary>
    public void SetRecipeInfo(List<GameProtocol.NExpertExpData> _list)
    {
        Single.User.ClearFriendExp();
        // Categories not yet reported; each one is removed as its entry arrives, and whatever
        // remains afterwards is zero-filled.
        List<Cook2.CRecipeFoodCategory> list = new List<Cook2.CRecipeFoodCategory>();
        list.Add(Cook2.CRecipeFoodCategory.Appetizer);
        list.Add(Cook2.CRecipeFoodCategory.Soup);
        list.Add(Cook2.CRecipeFoodCategory.Main_1);
        list.Add(Cook2.CRecipeFoodCategory.Main_2);
        list.Add(Cook2.CRecipeFoodCategory.Dessert);
        list.Add(Cook2.CRecipeFoodCategory.Beverage);
        if (_list != null && _list.Count > 0)
        {
            for (int i = 0; i < _list.Count; i++)
            {
                Cook2.CRecipeFoodCategory cRecipeFoodCategory = Cook2.CRecipeFoodCategory.Empty;
                GameProtocol.NExpertExpData nExpertExpData = _list[i];
                // Wire values 1 to 6 map to the six categories. Any other value leaves the
                // category Empty, so the entry is skipped. Removing a category that is already
                // gone from the list does nothing.
                switch ((int)nExpertExpData.RecipeFoodCategory)
                {
                    case 1:
                        cRecipeFoodCategory = Cook2.CRecipeFoodCategory.Appetizer;
                        list.Remove(Cook2.CRecipeFoodCategory.Appetizer);
                        break;
                    case 2:
                        cRecipeFoodCategory = Cook2.CRecipeFoodCategory.Soup;
                        list.Remove(Cook2.CRecipeFoodCategory.Soup);
                        break;
                    case 3:
                        cRecipeFoodCategory = Cook2.CRecipeFoodCategory.Main_1;
                        list.Remove(Cook2.CRecipeFoodCategory.Main_1);
                        break;
                    case 4:
                        cRecipeFoodCategory = Cook2.CRecipeFoodCategory.Main_2;
                        list.Remove(Cook2.CRecipeFoodCategory.Main_2);
                        break;
                    case 5:
                        cRecipeFoodCategory = Cook2.CRecipeFoodCategory.Dessert;
                        list.Remove(Cook2.CRecipeFoodCategory.Dessert);
                        break;
                    case 6:
                        cRecipeFoodCategory = Cook2.CRecipeFoodCategory.Beverage;
                        list.Remove(Cook2.CRecipeFoodCategory.Beverage);
                        break;
                }
                if (!cRecipeFoodCategory.Equals(Cook2.CRecipeFoodCategory.Empty))
                {
                    Single.User.SetRecipeExpertFriendExp(cRecipeFoodCategory, nExpertExpData.Exp);
                }
            }
        }
        // With a null or empty _list, all six categories are set to 0 here.
        for (int j = 0; j < list.Count; j++)
        {
            switch (list[j])
            {
                case Cook2.CRecipeFoodCategory.Appetizer:
                    Single.User.SetRecipeExpertFriendExp(Cook2.CRecipeFoodCategory.Appetizer, 0f);
                    break;
                case Cook2.CRecipeFoodCategory.Soup:
                    Single.User.SetRecipeExpertFriendExp(Cook2.CRecipeFoodCategory.Soup, 0f);
                    break;
                case Cook2.CRecipeFoodCategory.Main_1:
                    Single.User.SetRecipeExpertFriendExp(Cook2.CRecipeFoodCategory.Main_1, 0f);
                    break;
                case Cook2.CRecipeFoodCategory.Main_2:
                    Single.User.SetRecipeExpertFriendExp(Cook2.CRecipeFoodCategory.Main_2, 0f);
                    break;
                case Cook2.CRecipeFoodCategory.Dessert:
                    Single.User.SetRecipeExpertFriendExp(Cook2.CRecipeFoodCategory.Dessert, 0f);
                    break;
                case Cook2.CRecipeFoodCategory.Beverage:
                    Single.User.SetRecipeExpertFriendExp(Cook2.CRecipeFoodCategory.Beverage, 0f);
                    break;
            }
        }
        // Row k shows category array[k], so RecipeInfo may hold at most six rows.
        Cook2.CRecipeFoodCategory[] array = new Cook2.CRecipeFoodCategory[6]
        {
            Cook2.CRecipeFoodCategory.Appetizer,
            Cook2.CRecipeFoodCategory.Soup,
            Cook2.CRecipeFoodCategory.Main_1,
            Cook2.CRecipeFoodCategory.Main_2,
            Cook2.CRecipeFoodCategory.Dessert,
            Cook2.CRecipeFoodCategory.Beverage
        };
        // Both branches draw the same fields from the stored friend experience; the zero-filling
        // above supplies the values when nothing was reported.
        if (_list != null && _list.Count > 0)
        {
            for (int k = 0; k < RecipeInfo.Length; k++)
            {
                Cook2.CRecipeFoodCategory recipeFoodCategory = array[k];
                float recipeExpertFriendMaxExp = Single.User.GetRecipeExpertFriendMaxExp(recipeFoodCategory);
                int recipeExpertFriendLevel = Single.User.GetRecipeExpertFriendLevel(recipeFoodCategory);
                float recipeExpertCurrentFriendExp = Single.User.GetRecipeExpertCurrentFriendExp(recipeFoodCategory);
                RecipeInfo[k].Text_Recipe_Level.text = recipeExpertFriendLevel.ToString();
                // Fill is the ratio of current to maximum experience, e.g. 30 / 120 gives 0.25.
                RecipeInfo[k].Slider_Recipe_Exp.value = recipeExpertCurrentFriendExp / recipeExpertFriendMaxExp;
                // Current experience prints as a float and the maximum as a truncated int, e.g.
                // "30 / 120".
                RecipeInfo[k].Text_Recipe_Exp.text = recipeExpertCurrentFriendExp + " / " + (int)recipeExpertFriendMaxExp;
                RecipeInfo[k].Title[0].text = Single.Table.GetString(recipe_expert_title_list[recipeExpertFriendLevel]);
            }
        }
        else
        {
            for (int l = 0; l < RecipeInfo.Length; l++)
            {
                Cook2.CRecipeFoodCategory recipeFoodCategory2 = array[l];
                float recipeExpertFriendMaxExp2 = Single.User.GetRecipeExpertFriendMaxExp(recipeFoodCategory2);
                int recipeExpertFriendLevel2 = Single.User.GetRecipeExpertFriendLevel(recipeFoodCategory2);
                float recipeExpertCurrentFriendExp2 = Single.User.GetRecipeExpertCurrentFriendExp(recipeFoodCategory2);
                RecipeInfo[l].Text_Recipe_Level.text = recipeExpertFriendLevel2.ToString();
                RecipeInfo[l].Slider_Recipe_Exp.value = recipeExpertCurrentFriendExp2 / recipeExpertFriendMaxExp2;
                RecipeInfo[l].Text_Recipe_Exp.text = recipeExpertCurrentFriendExp2 + " / " + (int)recipeExpertFriendMaxExp2;
                RecipeInfo[l].Title[0].text = Single.Table.GetString(recipe_expert_title_list[recipeExpertFriendLevel2]);
            }
        }
    }

    private void onClick_ToShopButton()
    {
        // Records Shop_Premium as the next main-scene panel before this panel is dismissed.
        Single.UIRestaurant.SetNextPanelType(Cook2.MainScenePanelType.Shop_Premium);
        Dismiss();
    }

    private void OnClick_FriendNameButton()
    {
        // Opens a name input prefilled with the current nickname and limited to 8 characters; OK
        // goes to OnComplete_NameInput.
        InputWindow inputWindow = Cook2.UIFactory.CreateInputWindow();
        string description = Single.Table.GetString(1010034u);
        inputWindow.SetDescription(description);
        inputWindow.SetInputText(Single.User.NickName);
        inputWindow.SetTextLimit(8);
        inputWindow.eventOkButtonClick.AddListener(OnComplete_NameInput);
        inputWindow.Open();
    }

    private void OnComplete_NameInput(InputWindow window)
    {
        // The label shows the new name at once, before the update request has been sent or
        // answered.
        friendUI.Text_Name.text = window.inputText;
        StartCoroutine(CheckRequestUpdatePlayerName(window.inputText));
    }

    private void OnClick_CopyFriendCode()
    {
        // "-" in the code label means there is no code to copy, so a message box is shown instead.
        if (friendUI.Text_Code.text == "-")
        {
            Single.UIRestaurant.OpenMessageBox(15030035u, MESSAGE_BOX_TYPE.OK, null);
        }
        else
        {
            UniPasteBoard.SetClipBoardString(friendUI.Text_Code.text);
            string str = Single.Table.GetString(4010005u);
            Single.UIRestaurant.OpenMessageBox(4010005u, MESSAGE_BOX_TYPE.OK, null);
        }
    }

    private IEnumerator checkRequestGetExpertExpList()
    {
        // Waits frame by frame until no other request is pending, because every completion arrives
        // through the same "common web complete" event.
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }
        if (Single.Web.GetServerSendCount() == 0)
        {
            // The listener is registered before the request is sent so the completion event cannot
            // be missed.
            Single.Web.AddEventListener("common web complete", onCompleteRequestGetExpertExpList);
            Single.Web.RequestGetExpertExpList(Single.Web.GetProtocolSeq());
        }
    }

    /// <summary>
    /// Both exits remove the listener so it does not react to later requests that share the event
    /// name. A failed or empty response stops here, and the cook-point request is not made.
    /// </summary>
    private void onCompleteRequestGetExpertExpList(BaseEvent _event)
    {
        string stringResultData = Single.Web.GetStringResultData(Cook2Network.PROTODEF.GetExpertExpList);
        GameProtocol.Res_GetExpertExpList res_GetExpertExpList = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetExpertExpList>(stringResultData);
        if (res_GetExpertExpList == null || res_GetExpertExpList.Result != 0 || string.IsNullOrEmpty(stringResultData))
        {
            Single.Web.RemoveEventListener("common web complete", onCompleteRequestGetExpertExpList);
            return;
        }
        Single.Web.RemoveEventListener("common web complete", onCompleteRequestGetExpertExpList);
        // Stores the response into the player's own expert experience through SetRecipeExpertExp;
        // unknown category values are skipped.
        for (int i = 0; i < res_GetExpertExpList.ExpertExpList.Count; i++)
        {
            GameProtocol.NExpertExpData nExpertExpData = res_GetExpertExpList.ExpertExpList[i];
            Cook2.CRecipeFoodCategory cRecipeFoodCategory = Cook2.CRecipeFoodCategory.Empty;
            switch ((int)nExpertExpData.RecipeFoodCategory)
            {
                case 1:
                    cRecipeFoodCategory = Cook2.CRecipeFoodCategory.Appetizer;
                    break;
                case 2:
                    cRecipeFoodCategory = Cook2.CRecipeFoodCategory.Soup;
                    break;
                case 3:
                    cRecipeFoodCategory = Cook2.CRecipeFoodCategory.Main_1;
                    break;
                case 4:
                    cRecipeFoodCategory = Cook2.CRecipeFoodCategory.Main_2;
                    break;
                case 5:
                    cRecipeFoodCategory = Cook2.CRecipeFoodCategory.Dessert;
                    break;
                case 6:
                    cRecipeFoodCategory = Cook2.CRecipeFoodCategory.Beverage;
                    break;
            }
            if (!cRecipeFoodCategory.Equals(Cook2.CRecipeFoodCategory.Empty))
            {
                Single.User.SetRecipeExpertExp(cRecipeFoodCategory, nExpertExpData.Exp);
            }
        }
        // The cook-point request starts only after the expert list has been applied.
        StartCoroutine(checkRequestGetRecipeCookPointList());
    }

    private IEnumerator checkRequestGetRecipeCookPointList()
    {
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }
        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteRequestGetRecipeCookPointList);
            Single.Web.RequestGetRecipeCookPointList(Single.Web.GetProtocolSeq());
        }
    }

    private void onCompleteRequestGetRecipeCookPointList(BaseEvent _event)
    {
        string stringResultData = Single.Web.GetStringResultData(Cook2Network.PROTODEF.GetRecipeCookPointList);
        GameProtocol.Res_GetRecipeCookPointList res_GetRecipeCookPointList = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_GetRecipeCookPointList>(stringResultData);
        // On failure the loading panel is closed without the "close loading" listener, so the
        // widgets are not refreshed from this path.
        if (res_GetRecipeCookPointList == null || res_GetRecipeCookPointList.Result != 0 || string.IsNullOrEmpty(stringResultData))
        {
            Single.UIGlobal.CloseLoadingPanel();
            Single.Web.RemoveEventListener("common web complete", onCompleteRequestGetRecipeCookPointList);
            return;
        }
        Single.Web.RemoveEventListener("common web complete", onCompleteRequestGetRecipeCookPointList);
        // The dictionary is cleared only after a successful response, so a failed one keeps the
        // previous data.
        ClearRecipeCookPointData();
        for (int i = 0; i < res_GetRecipeCookPointList.RecipeCookPointList.Count; i++)
        {
            GameProtocol.NRecipeCookPointData nRecipeCookPointData = res_GetRecipeCookPointList.RecipeCookPointList[i];
            // Every entry is stored on the user, but only entries whose table row has the same id
            // are added to the category dictionary.
            Single.User.SetRecipeCookPointData(nRecipeCookPointData.RecipeId, nRecipeCookPointData.CookPoint);
            RecipeData recipeData = Single.Table.GetRecipeData((int)nRecipeCookPointData.RecipeId);
            if ((long)(ulong)nRecipeCookPointData.RecipeId == recipeData.id)
            {
                // A new object holds the id and points, so the dictionary does not share the
                // response's instances.
                GameProtocol.NRecipeCookPointData nRecipeCookPointData2 = new GameProtocol.NRecipeCookPointData();
                nRecipeCookPointData2.RecipeId = nRecipeCookPointData.RecipeId;
                nRecipeCookPointData2.CookPoint = nRecipeCookPointData.CookPoint;
                RecipeCookPointDataDic[recipeData.foodCategory].Add(nRecipeCookPointData2);
            }
        }
        // The listener is attached before CloseLoadingPanel so that the "close loading" event it
        // raises runs onCloseLoadingPanel.
        Single.UIGlobal.AddEventListener("close loading", onCloseLoadingPanel);
        Single.UIGlobal.CloseLoadingPanel();
    }

    /// <summary>
    /// Removes itself first, so each registration refreshes the panel once. Removing the click
    /// handler before adding it keeps one handler per button even though this method runs at
    /// bring-in and again after loading. It ends by running the base bring-in each time.
    /// </summary>
    private void onCloseLoadingPanel(BaseEvent _event)
    {
        Single.UIGlobal.RemoveEventListener("close loading", onCloseLoadingPanel);
        for (int i = 0; i < friendUI.Button_Code.Length; i++)
        {
            if (friendUI.Button_Code[i] != null)
            {
                friendUI.Button_Code[i].onClick.RemoveListener(OnClick_CopyFriendCode);
                friendUI.Button_Code[i].onClick.AddListener(OnClick_CopyFriendCode);
            }
        }
        SetRestaurant(restaurantUI.Images_Star, restaurantUI.Texts_Stat);
        SetChef();
        SetWaiter(WaiterId);
        base.onStartBringIn();
    }

    private IEnumerator CheckRequestUpdatePlayerName(string _name)
    {
        // Same wait-then-register order as the other requests, skipped entirely when Single.Web is
        // null.
        if (Single.Web != null)
        {
            while (Single.Web.GetServerSendCount() > 0)
            {
                yield return null;
            }
            if (Single.Web.GetServerSendCount() == 0)
            {
                Single.Web.AddEventListener("common web complete", onCompleteUpdatePlayerName);
                Single.Web.RequestUpdatePlayerName(Single.Web.GetProtocolSeq(), _name);
            }
        }
    }

    private void onCompleteUpdatePlayerName(BaseEvent _event)
    {
        // The loading panel closes before the result is checked, so it closes on both success and
        // failure; the listener is removed on both paths.
        Single.UIGlobal.CloseLoadingPanel();
        string stringResultData = Single.Web.GetStringResultData(Cook2Network.PROTODEF.UpdatePlayerName);
        GameProtocol.Res_UpdatePlayerName res_UpdatePlayerName = Cook2Network.GameReceivePacket.ResponsePacketData<GameProtocol.Res_UpdatePlayerName>(stringResultData);
        if (res_UpdatePlayerName == null || res_UpdatePlayerName.Result != 0 || string.IsNullOrEmpty(stringResultData))
        {
            Single.Web.RemoveEventListener("common web complete", onCompleteUpdatePlayerName);
            return;
        }
        Single.Web.RemoveEventListener("common web complete", onCompleteUpdatePlayerName);
    }

    /// <summary>
    /// Shows the first chef in the friend's chef list, and only logs when that list is empty. After
    /// the skeleton asset is replaced, Initialize(true) rebuilds the graphic, and "fl_joy" plays
    /// for 2 seconds before CharacterObjectUI.UpdateUI can return it to idle.
    /// </summary>
    public static void SetChef()
    {
        List<Cook2.UserCharRetentionInfo> friendCharRetentionInfoListByType = Single.User.GetFriendCharRetentionInfoListByType(Cook2.CharacterType.Chef);
        if (friendCharRetentionInfoListByType.Count == 0)
        {
            if (SelectServerSetting.m_ShowLog)
            {
                Debug.Log("Error! - Chef List is 0");
            }
        }
        else
        {
            CCharacterInfo characterInfo = Single.Table.GetCharacterInfo(friendCharRetentionInfoListByType[0].CharacterID);
            s_chefUI.Character_Object.skeletonDataAsset = Single.Resource.GetSkeleton(characterInfo.ResourcePath);
            if (s_chefUI.Character_Object != null && s_chefUI.Character_Object.skeletonDataAsset != null)
            {
                s_chefUI.Character_Object.Initialize(true);
                s_chefUI.Character_Object.gameObject.SetActive(true);
                s_chefUI.SetAnimation("fl_joy", 2f);
            }
        }
    }

    /// <summary>
    /// An id with no character info, or a path with no skeleton, leaves the waiter slot unchanged.
    /// </summary>
    public static void SetWaiter(uint _charId)
    {
        CCharacterInfo characterInfo = Single.Table.GetCharacterInfo(_charId);
        if (characterInfo != null)
        {
            s_waiterUI.Character_Object.skeletonDataAsset = Single.Resource.GetSkeleton(characterInfo.ResourcePath);
            if (s_waiterUI.Character_Object.skeletonDataAsset != null)
            {
                s_waiterUI.Character_Object.Initialize(true);
                s_waiterUI.Character_Object.gameObject.SetActive(true);
                s_waiterUI.SetAnimation("fl_joy", 2f);
            }
        }
    }

    /// <summary>
    /// Flips the seconds toggle, redraws the premium time and reschedules itself by name, so once
    /// started it repeats every second.
    /// </summary>
    private void updateRemainTime()
    {
        if (friendUI.IsVisibleSecPremiumTime)
        {
            friendUI.IsVisibleSecPremiumTime = false;
        }
        else
        {
            friendUI.IsVisibleSecPremiumTime = true;
        }
        friendUI.Text_Premium.text = Single.User.GetPremiumRemainTimeString(friendUI.IsVisibleSecPremiumTime);
        Invoke("updateRemainTime", 1f);
    }
}
