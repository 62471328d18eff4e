/*
 * Restaurant new-chef reveal. On enable in the Restaurant scene, it loads the first queued chef's
 * skeleton, fades in the backdrop, starts two effect skeletons on "fl_start" and plays the reward
 * sound; if no chef can be loaded, it goes straight to OnCloseButton. Spine Complete callbacks
 * step the effect from start to action (the chef appears here) to loop. Half a second after setup,
 * a capture popup opens and skipping becomes allowed. OnCloseButton first jumps start to action,
 * then closes and opens the next queued chef. OnDisable tears down the capture popup, resets the
 * queue state when it is empty and stops the sound.
 */
using UnityEngine;
using GameProtocol;
using Cook2;
using Spine.Unity;
using Spine;
using UnityEngine.UI;

public class GetChefPanel : CKMonoBehaviour, IBringIn, IDismiss
{
    const string m_AniNameStart = "fl_start";
    const string m_AniNameAction = "fl_action";
    const string m_AniNameLoop = "fl_loop";
    const string m_AniNameFLJOY = "fl_joy";
    const string m_SoundReward = "ef_ui_42";

    public SkeletonGraphic character_get;
    public SkeletonGraphic character_get_fr;
    public SkeletonGraphic chef;
    public Image Image_Alpha;
    /// <summary>
    /// False from setup until openPleasureCapture runs. The capture flow sets it false on "confirm"
    /// and back to true on a failed capture or when the post panel closes.
    /// </summary>
    bool m_isEnableSkip;
    /// <summary>
    /// Current step of the start/action/loop sequence; drives both CompleteAnimation and
    /// OnCloseButton.
    /// </summary>
    string CurrentAni = m_AniNameStart;

    public bool IsEnableSkip { get { return m_isEnableSkip; } }

    public void BringIn(System.Action onClose = null)
    {
    }

    public void Dismiss()
    {
    }

    void OnEnable()
    {
        if(Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
        {
            if (SetChefObject())
            {                
                // Starts fully transparent; the AlphaBGShaded coroutine then shades it using 0.396
                // and 200.
                Image_Alpha.color = new Color(0.0f, 0.0f, 0.0f, 0.0f);
                character_get.skeletonDataAsset = Single.Resource.GetResources("Effect/Chef/Ef_character_get") as SkeletonDataAsset;
                character_get_fr.skeletonDataAsset = Single.Resource.GetResources("Effect/Chef/Ef_character_get_fr") as SkeletonDataAsset;

                // The chef stays hidden until the action step.
                chef.gameObject.SetActive(false);

                Single.Coroutine.StartCoroutine(CKUtil.AlphaBGShaded(Image_Alpha, 0.396f, 200f));

                CurrentAni = m_AniNameStart;
                Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(character_get, 0.01f, 0.0f, 0.0f));
                character_get.Initialize(true);
                // Tracks are cleared before subscribing, and only character_get gets the Complete
                // handler, so its timing drives both effect skeletons.
                character_get.AnimationState.ClearTracks();
                character_get.AnimationState.Complete += CompleteAnimation;
                character_get.AnimationState.SetAnimation(0, m_AniNameStart, false);
                                
                Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(character_get_fr, 0.01f, 0.0f, 0.0f));
                character_get_fr.Initialize(true);
                character_get_fr.AnimationState.ClearTracks();
                character_get_fr.AnimationState.SetAnimation(0, m_AniNameStart, false);
                                
                CKSingleton<AudioManager>.Instance.PlayFX(m_SoundReward);
            }
            else
            {
                OnCloseButton();
            }
        }
    }

    void OnDisable()
    {
        if(Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
        {
            // Cancels a pending openPleasureCapture so it cannot fire after the panel is disabled.
            CancelInvoke("openPleasureCapture");

            var pleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
            if (pleasurePanel.IsOpened())
            {
                pleasurePanel.RemoveEventListener("update", onEventPleasureCapture);
                pleasurePanel.RemoveEventListener("confirm", onEventPleasureCapture);
                pleasurePanel.Dismiss();
            }

            // Only when no chef IDs remain is the show flag reset and the list cleared.
            if (Single.UIRestaurant.GetGetChefID().Count == 0)
            {
                Single.UIRestaurant.SetShowGetNewChef(false);
                Single.UIRestaurant.ClearGetChefList();
            }

            CKSingleton<AudioManager>.Instance.StopFX(m_SoundReward);
        }
    }

    /// <summary>
    /// The handler unsubscribes itself on every call and re-subscribes only on the start-to-action
    /// transition. So when start completes, action plays on both skeletons; when action completes,
    /// both loop, and later loop completions reach no handler.
    /// </summary>
    void CompleteAnimation(Spine.AnimationState state, int trackIndex, int loopCount)
    {
        state.Complete -= CompleteAnimation;

        switch (CurrentAni)
        {
            case m_AniNameStart:
                {                    
                    CurrentAni = m_AniNameAction;
                    if (chef.skeletonDataAsset != null)
                    {
                        chef.gameObject.SetActive(true);
                    }
                    else
                    {
                        chef.gameObject.SetActive(false);
                    }
                    character_get.AnimationState.Complete += CompleteAnimation;
                    character_get.AnimationState.SetAnimation(0, m_AniNameAction, false);
                    character_get_fr.AnimationState.SetAnimation(0, m_AniNameAction, false);
                    
                }
                break;
            case m_AniNameAction:
                {
                    CurrentAni = m_AniNameLoop;
                    character_get.AnimationState.SetAnimation(0, m_AniNameLoop, true);
                    character_get_fr.AnimationState.SetAnimation(0, m_AniNameLoop, true);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Opens the popup only if it is not already open and capture is not disabled; skipping is
    /// enabled either way.
    /// </summary>
    void openPleasureCapture()
    {
        if (Single.UIPanel.Get<PleasureCapturePanel>().IsOpened().Equals(false) && SelectServerSetting.m_DisableCaptureScreen.Equals(false))
            Single.UIPanel.OpenPopup<PleasureCapturePanel>(delegate (PleasureCapturePanel w)
            {
                w.PleasureType = TwitterPostPanel.PLEASURE_SCREEN_TYPE.Chef;
                w.AddEventListener("confirm", onEventPleasureCapture);
                w.AddEventListener("update", onEventPleasureCapture);
            });
        m_isEnableSkip = true;
    }

    /// <summary>
    /// Returns true only when the chef ID is nonzero, its character info exists and its skeleton
    /// loads. On success, the chef loops "fl_joy", skipping is disabled and the capture popup is
    /// scheduled for 0.5 s later. ID 0 returns false with nothing changed.
    /// </summary>
    public bool SetChefObject()
    {
        uint chefID = Single.UIRestaurant.GetFirstGetChefID();
        if (chefID != 0)
        {
            CCharacterInfo info = Single.Table.GetCharacterInfo(chefID);
            if (info != null)
            {
                chef.skeletonDataAsset = Single.Resource.GetSkeleton(info.ResourcePath);
                if(chef.skeletonDataAsset != null)
                {
                    chef.Initialize(true);
                    chef.AnimationState.SetAnimation(0, m_AniNameFLJOY, true);                    
                    m_isEnableSkip = false;
                    Invoke("openPleasureCapture", 0.5f);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Same pattern as the gacha handler: it unsubscribes itself, "confirm" blocks skipping, and
    /// "update" opens the post panel on a captured texture or re-allows skipping on failure.
    /// </summary>
    void onEventPleasureCapture(BaseEvent _event)
    {
        var target = _event.GetTarget() as IEventDispatcher;
        if (target != null)
        {
            target.RemoveEventListener(_event.GetEventType(), onEventPleasureCapture);
        }

        switch (_event.GetEventType())
        {
            case "confirm":
                {
                    m_isEnableSkip = false;
                }
                break;

            case "update":
                {
                    if (ScreenCaptureTool.Instance.CapturedTexture2D != null)
                    {
                        Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(false);
                        Single.UIPanel.Get<TwitterPostPanel>().SetPleasureType(Single.UIPanel.Get<PleasureCapturePanel>().PleasureType);
                        Single.UIPanel.Get<TwitterPostPanel>().AddEventListener("close", onCloseTwitterPostPanel);
                        Single.UIPanel.OpenPopup<TwitterPostPanel>();
                    }
                    else
                    {
                        if (SelectServerSetting.m_ShowLog)
                        {
                            Debug.LogWarning("Captured failed from <" + name + ">");
                        }

                        m_isEnableSkip = true;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Reverses the post-panel hookup and re-enables skipping.
    /// </summary>
    void onCloseTwitterPostPanel(BaseEvent _event)
    {
        Single.UIPanel.Get<TwitterPostPanel>().RemoveEventListener("close", onCloseTwitterPostPanel);
        Single.UIPanel.Get<PleasureCapturePanel>().SetEnable(true);
        m_isEnableSkip = true;
    }

    /// <summary>
    /// Behaves by state. During start with an initialized skeleton, it jumps to action, shows the
    /// chef if loaded, stops the sound and stays open. During action, it ignores the press.
    /// Otherwise it unsubscribes and closes, reopening if more chef IDs remain, or else closing the
    /// GetChef capture check.
    /// </summary>
    public void OnCloseButton()
    {
        if (CurrentAni == m_AniNameStart && character_get.AnimationState != null)
        {
            if (character_get != null)
            {
                // Removing before re-adding keeps character_get to a single Complete subscription.
                character_get.AnimationState.Complete -= CompleteAnimation;
            }
            CurrentAni = m_AniNameAction;
            if (chef != null && chef.skeletonDataAsset != null)
            {
                chef.gameObject.SetActive(true);
            }
            else
            {
                chef.gameObject.SetActive(false);
            }
            if (character_get != null && character_get.skeletonDataAsset != null)
            {   
                character_get.AnimationState.Complete += CompleteAnimation;
                character_get.AnimationState.SetAnimation(0, m_AniNameAction, false);
            }
            if (character_get_fr != null && character_get_fr.skeletonDataAsset != null)
            {
                character_get_fr.AnimationState.SetAnimation(0, m_AniNameAction, false);
            }

            if (Single.Audio != null)
            {
                Single.Audio.StopFX(m_SoundReward);
            }

            return;
        }
        else if(CurrentAni == m_AniNameAction)
        {
            return;
        }

        if (character_get != null && character_get.AnimationState != null)
        {
            character_get.AnimationState.Complete -= CompleteAnimation;
        }
        Single.UIRestaurant.CloseGetChefPanel();

        // A remaining ID reopens the panel for the next chef; an empty list ends the sequence
        // instead.
        if (Single.UIRestaurant.GetGetChefID().Count > 0)
        {
            Single.UIRestaurant.OpenGetChefPanel();
        }
        else
        {
            var pleasurePanel = Single.UIPanel.Get<PleasureCapturePanel>();
            if (pleasurePanel != null)
            {
                pleasurePanel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.GetChef, true);
            }
        }
    }
}
