/*
 * Shows a confirmation panel that swaps the current chef for a new one and plays a change effect.
 * Init stores the reset flag and fills the two chef buttons, and the OK and Cancel listeners exist
 * only between the end of bring-in and the start of dismissal. OK waits until no web sends are
 * pending, then sends a dispose request with the new chef's unique id and
 * CharacterLocation.Floor1. The completion handler updates ProfileChefListPanel's shared chef
 * list, the user's character records and CharacterManager, then starts the effect. Update advances
 * the effect through states 0, 1 and 2 and dismisses the panel 2.5 seconds after it started.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

using Cook2Network;
using Spine.Unity;
using GameProtocol;

public class ProfileChefSelectPanel : BasePanel
{
    public Button Button_Ok;
    public Text Button_Ok_Label;
    public Button Button_Cancel;
    public Text Button_Cancel_Label;

    public ProfilePanelChefButton m_Current_Chef;
    public RectTransform m_Current_Chef_Position;
    public ProfilePanelChefButton m_New_Chef;
    public RectTransform m_New_Chef_Position;

    public Text Text_Before;
    public Text Text_After;  

    /// <summary>
    /// When true, OK only plays the sound and clears the chef effect: no request is sent and the
    /// panel stays open.
    /// </summary>
    public bool Is_Reset_Chef;
    /// <summary>
    /// Cleared to 0 when bring-in ends; a nonzero value at the end of dismissal is passed to
    /// ProfileChefListPanel.ChefLevelResetEffect and then cleared.
    /// </summary>
    public uint Chef_Character_ID;

    public SkeletonGraphic m_Effect_Chef_Change;
    /// <summary>
    /// 0 means idle, 1 means the effect is playing before the swap, and 2 means the chefs are
    /// swapped and the panel is waiting to close.
    /// </summary>
    public int m_EffectState = 0;
    /// <summary>
    /// Both Update thresholds are measured from this time, so 2.5 seconds is counted from the
    /// effect start, not from the swap.
    /// </summary>
    private float m_Effect_Start_Time;

    protected override void Initialize()
    {
        base.Initialize();
        Button_Ok_Label.text = Single.Table.GetString(1010059u);
        Button_Cancel_Label.text = Single.Table.GetString(1010060u);

        Text_Before.text = Single.Table.GetString(4070022u);
        Text_After.text = Single.Table.GetString(4070023u);

        // If the skeleton cannot be loaded, the method returns before the effect component is
        // configured.
        SkeletonDataAsset skeletonDataAsset = Single.Resource.GetSkeleton("Effect/UI/Ef_change");
        if (skeletonDataAsset == null)
        {
            if (SelectServerSetting.m_ShowLog) Debug.LogError("Not Found SkeletonDataAsset -> Effect/UI/Ef_change");
            return;
        }

        // An asset already on the component is kept; in both branches Initialize(true) rebuilds
        // the skeleton state.
        if (m_Effect_Chef_Change.skeletonDataAsset == null)
        {
            m_Effect_Chef_Change.Clear();
            m_Effect_Chef_Change.skeletonDataAsset = skeletonDataAsset;
            m_Effect_Chef_Change.Initialize(true);
        }
        else
        {
            m_Effect_Chef_Change.Initialize(true);
        }
    }

    public void Init(string label_text, ChefInfo current_chef, ChefInfo new_chef, bool is_reset = false)
    {
        Is_Reset_Chef = is_reset;
        m_Current_Chef.SetContent(current_chef);
        m_New_Chef.SetContent(new_chef);
    }

    protected override void onStartBringIn()
    {
        // The effect is hidden and the state reset so an effect left from an earlier opening does
        // not show.
        m_Effect_Chef_Change.gameObject.SetActive(false);
        m_EffectState = 0;      

        // Places the current chef slot at x = -200 and the new chef slot at x = 200, keeping y and
        // z.
        Vector3 pos = m_Current_Chef_Position.localPosition;
        pos.x = -200;
        m_Current_Chef_Position.localPosition = pos;

        pos = m_New_Chef_Position.localPosition;
        pos.x = 200;
        m_New_Chef_Position.localPosition = pos;

        base.onStartBringIn();
    }

    protected override void onEndedBringIn()
    {
        base.onEndedBringIn();

        Chef_Character_ID = 0;

        // Buttons respond only after the bring-in animation finishes; onStartDismiss removes these
        // listeners, so each opening adds one pair.
        Button_Ok.onClick.AddListener(OnClick_Ok);
        Button_Cancel.onClick.AddListener(OnClick_Cancel);
    }

    protected override void onStartDismiss()
    {
        Button_Ok.onClick.RemoveListener(OnClick_Ok);
        Button_Cancel.onClick.RemoveListener(OnClick_Cancel);

        base.onStartDismiss();
    }

    protected override void onEndedDismiss()
    {
        base.onEndedDismiss();

        if (Chef_Character_ID > 0)
        {
            ProfileChefListPanel.ChefLevelResetEffect(Chef_Character_ID);
            Chef_Character_ID = 0;
        }
    }

    void OnClick_Ok()
    {
        Single.Audio.PlayFX("ef_ui_01", false, string.Empty);
        LayerManager.Instance.SetChefEffectNull();

        if (!Is_Reset_Chef)
        {
            // The loading panel stays up until the completion handler closes it.
            Single.UIGlobal.OpenLoadingPanel();
            StartCoroutine(CheckRequestDisposeRestaurantChef());
        }
    }

    void OnClick_Cancel()
    {
        Single.Audio.PlayFX("ef_ui_01", false, string.Empty);
        Dismiss();
    }

    IEnumerator CheckRequestDisposeRestaurantChef()
    {
        // Polls once per frame until no web sends are pending, so this request is not sent while
        // another is in flight.
        while(Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if (Single.Web.GetServerSendCount() == 0)
        {
            // The listener is registered before the request so the completion event reaches this
            // handler; every path through the handler removes it.
            Single.Web.AddEventListener("common web complete", onCompleteRequestDisposeRestaurantChef);
            Single.Web.RequestDisposeRestaurantChef(Single.Web.GetProtocolSeq(), m_New_Chef.m_ChefInfo.CharacterUniqueId, CharacterLocation.Floor1);
        }
    }

    void onCompleteRequestDisposeRestaurantChef(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();
        string data = Single.Web.GetStringResultData(PROTODEF.DisposeRestaurantChef);        
        Res_DisposeRestaurantChef responsePacket = GameReceivePacket.ResponsePacketData<Res_DisposeRestaurantChef>(data);
        // On a null packet, a nonzero Result or empty data, the handler leaves local state
        // unchanged and the confirmation panel open.
        if (responsePacket == null || responsePacket.Result != 0 || string.IsNullOrEmpty(data))
        {
            Single.Web.RemoveEventListener("common web complete", onCompleteRequestDisposeRestaurantChef);
            return;
        }
        else
        {
            Single.Web.RemoveEventListener("common web complete", onCompleteRequestDisposeRestaurantChef);
        }

        // A mismatched id is only logged; the update below continues with the local ids.
        if (responsePacket.DisposeCharacterUniqueId != m_New_Chef.m_ChefInfo.CharacterUniqueId)
        {
            if (SelectServerSetting.m_ShowLog) Debug.Log("Error!! - DisposeCharacterUniqueId : " + responsePacket.DisposeCharacterUniqueId + ", CharacterUniqueId : " + m_New_Chef.m_ChefInfo.CharacterUniqueId);
        }

        if (ProfileChefListPanel.m_InitChefInfoList != null)
        {
            int resetIndex = -1;
            int setIndex = -1;

            // Example: ids [5, 9, 7], current chef 9, new chef 7: i = 1 gives resetIndex 1, i = 2
            // gives setIndex 2; the current chef's location becomes 0 and the new chef's becomes
            // the server's Location.
            for (int i = 0; i < ProfileChefListPanel.m_InitChefInfoList.Count; i++)
            {
                if (ProfileChefListPanel.m_InitChefInfoList[i].CharacterUniqueId == m_Current_Chef.m_ChefInfo.CharacterUniqueId)
                {
                    resetIndex = i;
                }
                else if (ProfileChefListPanel.m_InitChefInfoList[i].CharacterUniqueId == m_New_Chef.m_ChefInfo.CharacterUniqueId)
                {
                    setIndex = i;
                }
                else if (resetIndex > -1 && setIndex > -1)
                {
                    break;
                }
            }

            if (resetIndex != -1)
            {
                // These clamps keep the index within 0 to Count - 1.
                if (ProfileChefListPanel.m_InitChefInfoList.Count - 1 < resetIndex)
                {
                    resetIndex = ProfileChefListPanel.m_InitChefInfoList.Count - 1;
                }

                if (resetIndex < 0)
                {
                    resetIndex = 0;
                }

                ProfileChefListPanel.m_InitChefInfoList[resetIndex].ChefLocation = 0;
            }

            if (setIndex != -1)
            {
                if (ProfileChefListPanel.m_InitChefInfoList.Count - 1 < setIndex)
                {
                    setIndex = ProfileChefListPanel.m_InitChefInfoList.Count - 1;
                }

                if (setIndex < 0)
                {
                    setIndex = 0;
                }

                ProfileChefListPanel.m_InitChefInfoList[setIndex].ChefLocation = responsePacket.Location;
            }
        }

        ProfileChefListPanel.RefreshScrollList();
        CharacterManager.Instance.Restore();
        Single.UIRestaurant.CloseFriendUserCommentMenu();

        // Both chefs' records are removed, then the new chef's is re-added with its CharacterId
        // before CharacterManager.Reset rebuilds the characters.
        Single.User.RemoveCharacterInfo(m_Current_Chef.m_ChefInfo.CharacterUniqueId);
        Single.User.RemoveCharacterInfo(m_New_Chef.m_ChefInfo.CharacterUniqueId);
        Single.User.AddCharacterInfo(m_New_Chef.m_ChefInfo.CharacterUniqueId, m_New_Chef.m_ChefInfo.CharacterId, true);
        CharacterManager.Instance.Reset();

        ProfilePanel.SetChef();

        CKSingleton<AudioManager>.Instance.PlayFX("ef_ui_34", false, string.Empty);
        // Plays "fl_action" once on track 0, records the start time for Update and hides both
        // portraits until the swap.
        m_Effect_Chef_Change.gameObject.SetActive(true);
        m_Effect_Chef_Change.AnimationState.SetAnimation(0, "fl_action", false);
        m_Effect_Start_Time = Time.time;
        m_EffectState = 1;
        m_Current_Chef.Character_Image.gameObject.SetActive(false);
        m_New_Chef.Character_Image.gameObject.SetActive(false);

        // After the reset, the chef menu selects the manager's chef-type object at index 0.
        Single.UIRestaurant.Menu_Chef.SelectedCharacter = CharacterManager.Instance.GetCharacterObjectInfoByType(0, Cook2.CharacterType.Chef);
    }

    void Update() 
    {
        if (m_EffectState == 1)
        {
            // At 2.0 seconds the portraits reappear and the two buttons exchange local positions,
            // so the new chef shows where the current one was.
            if (Time.time - m_Effect_Start_Time >= 2.0f)
            {
                m_Current_Chef.Character_Image.gameObject.SetActive(true);
                m_New_Chef.Character_Image.gameObject.SetActive(true);

                Vector3 pos = m_Current_Chef.transform.localPosition;
                m_Current_Chef.transform.localPosition = m_New_Chef.transform.localPosition;
                m_New_Chef.transform.localPosition = pos;

                m_EffectState = 2;
            }
        }
        else if (m_EffectState == 2)
        {
            // At 2.5 seconds, half a second after the swap, the effect is hidden and Dismiss runs,
            // which also removes the button listeners.
            if (Time.time - m_Effect_Start_Time >= 2.5f)
            {
                m_Effect_Chef_Change.gameObject.SetActive(false);
                m_EffectState = 0;

                Dismiss();
            }
        }
    }
}
