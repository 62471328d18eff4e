/*
 * Shows a full-screen loading overlay for scene moves and drives a Spine animation through three
 * states. fl_start plays once, then fl_loop repeats while the panel counts as brought in. On
 * dismiss, fl_action plays after a delay and its completion hides the overlay. Animation names
 * come from the enum names via ToString, so the skeleton must have animations with those names.
 */
using UnityEngine;
using UnityEngine.UI;
using Cook2;
using Cook2Network;
using Spine;
using System.Collections;
using System;

public class SceneLoadingPanel : BasePanel
{
    public enum LOADING_ENUM
    {
        fl_start = 0,
        fl_loop,
        fl_action
    };

    /// <summary>
    /// Seconds EndAnimationDelay waits after dismiss begins before it plays fl_action.
    /// </summary>
    const float END_ANIMATION_DELAY = 0.9f;    

    public Image Image_ClickPrevent;
    public SkeletonGraphic Spine_Loading;    
    public LOADING_ENUM m_LoadingEnum;
    /// <summary>
    /// After the first call, OnAwakeToExplicit returns early.
    /// </summary>
    bool m_bIsInitialize = false;

    public SceneLoadingPanel()
    {
    }

    public override void Awake()
    {
        base.Awake();

        SoundMute = true; // 초기화 후에 사운드 작동

        OnAwakeToExplicit();
        m_LoadingEnum = LOADING_ENUM.fl_start;
    }


    public override void OnAwakeToExplicit()
    {
        if (m_bIsInitialize)
            return;

        m_bIsInitialize = true;
    }
    
    public void Hide()
    {
        Image_ClickPrevent.gameObject.SetActive(false);
        Spine_Loading.gameObject.SetActive(false);
    }

    //----------------- 이벤트 핸들러 -----------------//

    public override void BringIn(Action onClose = null)
    {
        // A second BringIn while already brought in would restart the animation and subscribe
        // CompleteAnimation again, so it is ignored.
        if (m_state == PanelState.BringIn)
            return;

        m_transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);  // 혹시 가려질때와 계속 나타나져 있는 애들을 풀기위해
        StartAnimation();
    }
    
    public override void Dismiss()
    {
        base.Dismiss();
    }

    protected override void onStartBringIn()
    {
        m_state = PanelState.BringIn;

		if (SelectServerSetting.m_ShowLog)
			Debug.Log("scene loading startbringin");
        // No transition of its own: the panel counts as brought in at once, and the Spine
        // animation supplies the visuals.
        onEndedBringIn();
    }

    protected override void onStartDismiss()
    {
		if (SelectServerSetting.m_ShowLog)
        	Debug.Log("onStartDismiss");

        BasePanel.bSoundOff_SceneMove = true;
        // The coroutine runs on after onEndedDismiss below, so fl_action still plays after the
        // panel has finished dismissing.
        StartCoroutine(EndAnimationDelay());
        onEndedDismiss();
    }


    // * 사운드 때문에 onEndedDismiss를 실행하고 애니메이션 종료시키기 *
    protected override void onEndedDismiss()
    {
		if (SelectServerSetting.m_ShowLog)
        	Debug.Log("onEndedDismiss");

        base.onEndedDismiss();

        // 주방 이동 및 내 식당 > 1층에서는 사운드 켬
        if ((Single.User.m_eCurFloor == CobjectLocation.BFloor1) || Single.User.m_eCurFriendFloor == CobjectLocation.BFloor1)
            BasePanel.bSoundOff_SceneMove = false;
    }

    //----------------- UI 처리 -----------------//
    public void StartAnimation()
    {
        // 화면 페이드 애니메이션인 경우
        if (m_LoadingEnum == LOADING_ENUM.fl_loop)
        {
            // The overlay is already showing its loop, so only the panel state is set and fl_start
            // is not replayed.
            onStartBringIn();
            return;
        }

        // 보여주기
        Image_ClickPrevent.gameObject.SetActive(true);
        Spine_Loading.gameObject.SetActive(true); 

        Spine_Loading.AnimationState.ClearTracks();
        // Clearing tracks and reinitializing makes fl_start play from its first frame, even if an
        // earlier animation was cut off.
        Spine_Loading.Initialize(true);

        Single.Coroutine.StartCoroutine(CKUtil.AdjustPosAnimation(Spine_Loading, 0.01f, 0f, 0f));       

        m_LoadingEnum = LOADING_ENUM.fl_start;

        Spine_Loading.AnimationState.SetAnimation(0, m_LoadingEnum.ToString(), false);
        // This subscription is removed again in CompleteAnimation when fl_start finishes.
        Spine_Loading.AnimationState.Complete += CompleteAnimation;        
    }

    IEnumerator EndAnimationDelay()
    {
        yield return new WaitForSeconds(END_ANIMATION_DELAY);

        m_LoadingEnum = LOADING_ENUM.fl_action;
        Spine_Loading.AnimationState.SetAnimation(0, m_LoadingEnum.ToString(), false);
        Spine_Loading.AnimationState.Complete += CompleteAnimation;
    }

    private void CompleteAnimation(Spine.AnimationState state, int trackIndex, int loopCount)
    {
        // The handler unsubscribes itself, so it runs once for each animation that subscribed it;
        // the looping fl_loop therefore never reaches it.
        state.Complete -= CompleteAnimation;

        switch (m_LoadingEnum)
        {
            case LOADING_ENUM.fl_start:                
                m_LoadingEnum = LOADING_ENUM.fl_loop;
                Spine_Loading.AnimationState.SetAnimation(0, m_LoadingEnum.ToString(), true);                
                
                // BringIn state is set only once fl_start has finished.
                onStartBringIn();                
                break;

            case LOADING_ENUM.fl_loop:                 
                break;

            case LOADING_ENUM.fl_action:                               
                // The panel collapses to zero scale while staying active; BringIn restores the
                // scale to 1.
                m_transform.localScale = new Vector3(0.0f, 0.0f, 1.0f);                
                Image_ClickPrevent.gameObject.SetActive(false);
                Spine_Loading.gameObject.SetActive(false);

                if (Single.User.bClickMyRoomBtn)
                {
                    // The flag is cleared so the zoom runs once for each click.
                    Single.User.bClickMyRoomBtn = false;

                    Input.multiTouchEnabled = true;
                    CKSingleton<InputManager>.Instance.ZoomAuto();
                }
                break;
        }
    }
}
