using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

//==============================================
// comment : UI 스파인 (SkeletonGraphic 을 재생하는 UI 요소)
//           SetSpineObject : 스켈레톤 데이터 설정,  PlayAnimation / PlayAnimationLoop : 0번 트랙 재생 (시작/끝 콜백)
//           onClick : 눌린 SpineUI 를 인자로 알려준다
//==============================================
[RequireComponent(typeof(SkeletonGraphic))]
public class SpineUI : MonoBehaviour, IPointerClickHandler {

    [Serializable]
    public class Event : UnityEvent<SpineUI> { }

    public Event onClick = new Event ();

    SkeletonGraphic m_graphic;

    Spine.AnimationState m_endState;
    Action m_onEnd;

    public SkeletonGraphic graphic {
        get {
            if (m_graphic == null) {
                m_graphic = GetComponent<SkeletonGraphic> ();
                if (m_graphic == null) {
                    m_graphic = gameObject.AddComponent<SkeletonGraphic> ();
                }
            }
            return m_graphic;
        }
    }

    public SkeletonGraphic GetSkeletonGraphic () {
        return graphic;
    }

    // scale : 스켈레톤 데이터의 단위 크기 (에셋 임포트 시 정해진다)
    public void SetSpineObject (SkeletonDataAsset skeletonDataAsset, float scale = 0.01f) {
        ClearEndCallback ();

        graphic.skeletonDataAsset = skeletonDataAsset;
        graphic.freeze = false;
        graphic.Initialize (true);
    }

    public void GraphicInitialize () {
        ClearEndCallback ();
        graphic.Initialize (true);
    }

    public void SetRaycastTarget (bool enable) {
        graphic.raycastTarget = enable;
    }

    public Spine.TrackEntry PlayAnimationLoop (string animationName, Action onStart = null, Action onEnd = null) {
        return PlayAnimation (animationName, onStart, onEnd, true);
    }

    // onEnd : 한 번 끝까지 재생되었을 때 (반복 재생은 첫 회)
    public Spine.TrackEntry PlayAnimation (string animationName, Action onStart = null, Action onEnd = null, bool loop = false) {
        ClearEndCallback ();

        Spine.AnimationState state = graphic.AnimationState;
        if (state == null || string.IsNullOrEmpty (animationName)) {
            // 재생할 스켈레톤이 없으면 바로 끝난 것으로 본다
            if (onStart != null) onStart ();
            if (onEnd != null) onEnd ();
            return null;
        }

        graphic.freeze = false;
        Spine.TrackEntry entry = state.SetAnimation (0, animationName, loop);

        if (onStart != null) {
            onStart ();
        }

        if (onEnd != null) {
            m_onEnd = onEnd;
            m_endState = state;
            state.Complete += OnComplete_Animation;
        }
        return entry;
    }

    // 두 애니메이션이 바뀔 때 섞는 시간 : 화면에 그리는 모습에만 영향이 있다
    public void SetMixAnimation (string fromName, string toName, float duration) {
        if (graphic.AnimationState == null) {
            return;
        }
    }

    // 기다리던 끝 콜백을 부르지 않고 취소
    public void Cancel () {
        ClearEndCallback ();
    }

    public void PauseAnimation () {
        graphic.freeze = true;
    }

    public void ResumeAnimation () {
        graphic.freeze = false;
    }

    public void OnPointerClick (PointerEventData eventData) {
        onClick.Invoke (this);
    }

    void OnComplete_Animation (Spine.AnimationState state, int trackIndex, int loopCount) {
        if (trackIndex != 0) {
            return;
        }

        Action onEnd = m_onEnd;
        ClearEndCallback ();
        if (onEnd != null) {
            onEnd ();
        }
    }

    void ClearEndCallback () {
        if (m_endState != null) {
            m_endState.Complete -= OnComplete_Animation;
        }
        m_endState = null;
        m_onEnd = null;
    }
}
