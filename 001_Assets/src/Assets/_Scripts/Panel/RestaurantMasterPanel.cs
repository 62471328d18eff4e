/*
 * Presents either a mastered recipe or a newly earned skill title in the restaurant. The caller
 * sets m_MasterState, and for skills m_SkillLevel. It then calls SetMasterInfo with "master" or
 * "skill" to pick which UI subtree and texts show, and activates the object. OnEnable reads
 * m_MasterState to choose the background and Spine intros, and completion handlers turn each intro
 * into a loop. Closing tweens the UI away, clears the restaurant master flag and resets the state
 * to CLOSE. It then either runs OnPanelEventCallback or continues the restaurant flow.
 */
using UnityEngine;
using System.Collections;
using System;
using Spine.Unity;
using System.Collections.Generic;
using UnityEngine.UI;

public class RestaurantMasterPanel : CKMonoBehaviour, IBringIn, IDismiss
{
    /// <summary>
    /// The description starts at y -317 and slides 30 units up to -287 in OnEnable.
    /// </summary>
    private const float ORIGIN_DESC_Y_POS = -317f;
    private const float DEST_DESC_Y_POS = -287f;
    /// <summary>
    /// String table IDs for the description templates that ReplaceByParameter fills.
    /// </summary>
    private const int MASTER_DONE = 4030024;
    private const int MASTER_NAME = 4030021;

    public enum MASTER_STATE
    {
        CLOSE,
        MASTEROPEN,
        SKILLOPEN,
    };

    public enum MasterAniState
    {
        fl_action,
        fl_loop,
    };
    public enum StyleAniState
    {
        fl_action_master,
        fl_action_style,
        fl_loop_master,
        fl_loop_style,
        master_all,
        style_all
    };

    public GameObject      m_ObjUI;
    public GameObject      m_ObjDesc;
    public GameObject      m_RecipeCategoryUI;
    public Button          m_CloseButton;

    public Text            m_TextTitle;
    public Text            m_TextDescription;

    /// <summary>
    /// Set by the caller before SetMasterInfo("skill"). It is added to 4030000 to pick the title
    /// string and sent as af_skill_level in the analytics event.
    /// </summary>
    public int             m_SkillLevel;

    public Image Image_Alpha;

    public SkeletonGraphic SpineUI_Master;
    public SkeletonGraphic SpineUI_Style;

    public GameObject[] IconList;



    private int m_CurLevel;

    public Action OnPanelEventCallback;

    public RecipeView_CommonCard Button_Recipe;

    public Sprite Sprite_Master;
    public Sprite Sprite_Master_Title;

    public Image Image_Top;

    /// <summary>
    /// OnEnable chooses its intro from this value. CLOSE plays no Spine intro, and onEndedClose
    /// resets the value to CLOSE.
    /// </summary>
    public RestaurantMasterPanel.MASTER_STATE m_MasterState;

    void Awake()
    {
        m_ObjUI.transform.localScale = new Vector3(0f,0f,1f);
        m_RecipeCategoryUI.SetActive(false);
    }

    /// <summary>
    /// Both UI roots are hidden first, so only the subtree for _kind shows; any other _kind leaves
    /// both hidden.
    /// </summary>
    public void SetMasterInfo (CUserRecipeInfo _info, string _kind)
    {
        m_ObjUI.SetActive (false);
        m_RecipeCategoryUI.SetActive (false);

        // mastering
        switch (_kind)
        {
            case "master":
            {
                m_ObjUI.SetActive (true);
                Image_Top.sprite = Sprite_Master;
                m_TextTitle.text = "MASTER";

                m_ObjDesc.gameObject.SetActive(false);

                RecipeData recipeData = Single.Table.GetRecipeData((int)_info.m_uiRecipeID);

                // The recipe's table name is inserted into the MASTER_DONE template.
                m_TextDescription.text = StringUtility.ReplaceByParameter(Single.Table.GetString(MASTER_DONE), new string[]{recipeData.name});

                m_ObjDesc.gameObject.SetActive(true);

                Button_Recipe.SetCard(_info, false);
            }
            break;
            case "skill":
            {
                // cateogry opening UI
                m_RecipeCategoryUI.SetActive(true);

                // 料理種類判定
                for ( int i = 0; i < IconList.Length; i++ )
                {
                    // IconList is indexed by category minus one, so category 1 lights IconList[0].
                    // At most one icon is active, and none when the category falls outside the
                    // list.
                    if ( (int)_info.GetFoodCategory() - 1 == i )
                    {
                        IconList[i].SetActive(true);
                    }
                    else
                    {
                        IconList[i].SetActive(false);
                    }
                }

                Image_Top.sprite = Sprite_Master_Title;
                m_TextTitle.text = "新称号ゲット！";

                // レベルアップ情報
                m_TextDescription.text = StringUtility.ReplaceByParameter(Single.Table.GetString(MASTER_NAME ), new string[]{Single.Table.GetString((uint)(4030000 + m_SkillLevel)) });
                m_ObjDesc.gameObject.SetActive(true);

                Button_Recipe.SetCard(_info, true);

                // Sends an AppsFlyer rich event named by food category with the skill level;
                // categories not listed send nothing.
                switch( _info.GetFoodCategory() )
                {
                    case Cook2.CRecipeFoodCategory.Appetizer:// 前菜
                    {
                        {
                            Dictionary<string, string> e_parameters = new Dictionary<string, string>();
                            e_parameters.Add("af_skill_level", m_SkillLevel.ToString());
                            AppsFlyer.trackRichEvent("af_user_skill_appetizer", e_parameters);
                        }
                    }
                    break;
                    
                    case Cook2.CRecipeFoodCategory.Soup: // スープ
                    {
                        {
                            Dictionary<string, string> e_parameters = new Dictionary<string, string>();
                            e_parameters.Add("af_skill_level", m_SkillLevel.ToString());
                            AppsFlyer.trackRichEvent("af_user_skill_soup", e_parameters);
                        }
                    }
                    break;

                    case Cook2.CRecipeFoodCategory.Main_1: // メイン1
                    {
                        {
                            Dictionary<string, string> e_parameters = new Dictionary<string, string>();
                            e_parameters.Add("af_skill_level", m_SkillLevel.ToString());
                            AppsFlyer.trackRichEvent("af_user_skill_maindish", e_parameters);
                        }
                    }
                    break;

                    case Cook2.CRecipeFoodCategory.Main_2: // メイン2
                    {
                        {
                            Dictionary<string, string> e_parameters = new Dictionary<string, string>();
                            e_parameters.Add("af_skill_level", m_SkillLevel.ToString());
                            AppsFlyer.trackRichEvent("af_user_skill_sidedish", e_parameters);
                        }
                    }
                    break;
                    
                    case Cook2.CRecipeFoodCategory.Dessert: // デザート
                    {
                        {
                            Dictionary<string, string> e_parameters = new Dictionary<string, string>();
                            e_parameters.Add("af_skill_level", m_SkillLevel.ToString());
                            AppsFlyer.trackRichEvent("af_user_skill_desert", e_parameters);
                        }
                    }
                    break;

                    case Cook2.CRecipeFoodCategory.Beverage: // ドリンク
                    {
                        {
                            Dictionary<string, string> e_parameters = new Dictionary<string, string>();
                            e_parameters.Add("af_skill_level", m_SkillLevel.ToString());
                            AppsFlyer.trackRichEvent("af_user_skill_drink", e_parameters);
                        }
                    }
                    break;

                }
            }
            break;
        }
    }

    void OnEnable()
    {
        if(SelectServerSetting.m_ShowLog){Debug.Log("OnEnable m_MasterState = " + m_MasterState);}

        // Every enable resets the starting pose first: UI at scale 0, description at scale 1.2 and
        // at y -317, and both skeletons hidden.
        m_ObjUI.transform.localScale = new Vector3(0f,0f,1f);

        m_ObjDesc.transform.localScale = new Vector3(1.2f,1.2f,1f);

        Vector3 tLocal = m_ObjDesc.transform.localPosition;
        tLocal.y = ORIGIN_DESC_Y_POS;
        m_ObjDesc.transform.localPosition = tLocal;

        SpineUI_Master.gameObject.SetActive(false);
        SpineUI_Style.gameObject.SetActive (false);


        switch(m_MasterState)
        {
        	// MASTEROPEN fades the background through CKUtil.AlphaBGShaded with OpenPanel as its
        	// completion. Both skeletons play their action animations, whose handlers switch them
        	// to loops.
        	case MASTER_STATE.MASTEROPEN:
            {
                Image_Alpha.color = new Color(0f, 0f, 0f, 0f);
                Action a = OpenPanel;
                StartCoroutine(CKUtil.AlphaBGShaded(Image_Alpha, 0.5f, 200f, a));

                SpineUI_Master.Initialize(true);
                SpineUI_Master.AnimationState.SetAnimation(0, MasterAniState.fl_action.ToString(), false);
                SpineUI_Master.AnimationState.Complete += CompleteAnimationMaster;
                SpineUI_Master.gameObject.SetActive(true);

                SpineUI_Style.Initialize (true);
                SpineUI_Style.AnimationState.SetAnimation (0, StyleAniState.fl_action_master.ToString (), false);
                SpineUI_Style.AnimationState.Complete += CompleteAnimationStyle_Master;
                SpineUI_Style.gameObject.SetActive (true);


                break;
            }

        	case MASTER_STATE.SKILLOPEN:
            {
                // SKILLOPEN darkens the background to 200/255 at once, and only the style skeleton
                // plays.
                Image_Alpha.color = new Color(0f, 0f, 0f, 200f/255f);

        		SpineUI_Style.Initialize (true);
                SpineUI_Style.AnimationState.Complete += CompleteAnimationStyle_Style;
                SpineUI_Style.AnimationState.SetAnimation (0, StyleAniState.fl_action_style.ToString (), false);
        		SpineUI_Style.gameObject.SetActive (true);

                break;
            }
        }

        // These tweens run for every state: the UI grows to full size in 0.2 s, while the
        // description slides to -287 and shrinks from 1.2 to 1 over 0.4 s.
        LeanTween.scale(m_ObjUI, new Vector3(1f, 1f, 0f), 0.2f).setEase(LeanTweenType.easeOutQuad);
        LeanTween.moveLocalY(m_ObjDesc, DEST_DESC_Y_POS, 0.4f).setEase(LeanTweenType.easeOutQuad);
        LeanTween.scale(m_ObjDesc, new Vector3(1f, 1f, 0f), 0.4f).setEase(LeanTweenType.easeOutQuad);
    }

    void OpenPanel()
    {
        if(SelectServerSetting.m_ShowLog){Debug.Log("OpenPanel");}
    }

    IEnumerator ShowUI()
    {
        yield return new WaitForSeconds(0.5f);

        LeanTween.scale(m_ObjUI, new Vector3(1f, 1f, 1f), 0.3f).setEase(LeanTweenType.easeOutBack);
    }


    void CompleteAnimationMaster(Spine.AnimationState state, int trackIndex, int loopCount)
    {
        // Each completion handler unsubscribes from the state it was raised on, so the loop is set
        // once per subscription.
        state.Complete -= CompleteAnimationMaster;

        SpineUI_Master.AnimationState.SetAnimation(0, MasterAniState.fl_loop.ToString(), true);
    }

    void CompleteAnimationStyle_Master(Spine.AnimationState state, int trackIndex, int loopCount)
    {
        state.Complete -= CompleteAnimationStyle_Master;

        SpineUI_Style.AnimationState.SetAnimation (0, StyleAniState.fl_loop_master.ToString (), true);
    }

    void CompleteAnimationStyle_Style(Spine.AnimationState state, int trackIndex, int loopCount)
    {
        state.Complete -= CompleteAnimationStyle_Style;

        SpineUI_Style.AnimationState.SetAnimation (0, StyleAniState.fl_loop_style.ToString (), true);
    }

    public void onCloseButton()
    {
        LeanTween.scale(m_ObjUI, new Vector3(0f, 0f, 1f), 0.3f).setEase(LeanTweenType.easeInBack).setOnComplete(onEndedClose);
    }

    /// <summary>
    /// Clears the restaurant master flag, deactivates the object and resets the state before
    /// OnEventMasterPanel runs.
    /// </summary>
    void onEndedClose()
    {
		Single.UIRestaurant.SetShowMaster(false);

        SetActive(false);

        m_MasterState = MASTER_STATE.CLOSE;

        OnEventMasterPanel();
    }

    void OnEventMasterPanel()
    {
        // A set callback takes over the rest of the flow. Without one, ConfirmGraduation runs when
        // the restaurant level-up flag is set and no panel UI is open. Otherwise chef data is
        // requested.
        if (OnPanelEventCallback != null)
        {
            OnPanelEventCallback();

            return;
        }

		m_MasterState = MASTER_STATE.CLOSE;

		if (Single.UIRestaurant.GetShowLevelup () == true && Single.UIRestaurant.IsPanelUIOpened() == false) 
		{
			Single.UIRestaurant.ConfirmGraduation ();
			return;
		}
		Single.Web.RequestGetChef();
    }

    public void BringIn(System.Action onClose = null)
    {

    }

    public void Dismiss()
    {

    }
}
