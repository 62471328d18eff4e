using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace Cook2.Framework.UI
{
    //==============================================
    // comment : 게임 버튼 : 누른 버튼을 인자로 알려준다
    //           onClick (클릭), onLongPress (LONG_PRESS_TIME 초 이상 누름), onUp (뗌), text (버튼 글자)
    //==============================================
    public class CKButton : Button
    {
        public const float LONG_PRESS_TIME = 0.5f;

        [Serializable]
        public class Event : UnityEvent<CKButton> { }

        public new Event onClick = new Event();
        public Event onLongPress = new Event();
        public Event onUp = new Event();

        private bool m_bPressed = false;
        private bool m_bLongPressed = false;
        private float m_fPressTime = 0.0f;
        private bool m_bDownEffect = true;

        public string text
        {
            get
            {
                Text pText = GetComponentInChildren<Text>();
                return (null != pText) ? pText.text : string.Empty;
            }
            set
            {
                Text pText = GetComponentInChildren<Text>();
                if (null != pText)
                    pText.text = value;
            }
        }

        protected override void Awake()
        {
            base.Awake();
            base.onClick.AddListener(OnClick_Button);
        }

        /// <summary>누를 때 눌림 효과(크기) 사용 여부</summary>
        public void SetDownEffectState(bool bEnable)
        {
            m_bDownEffect = bEnable;
        }

        public override void OnPointerDown(PointerEventData eventData)
        {
            base.OnPointerDown(eventData);

            if (false == IsActive() || false == IsInteractable())
                return;

            m_bPressed = true;
            m_bLongPressed = false;
            m_fPressTime = 0.0f;

            if (m_bDownEffect)
                transform.localScale = Vector3.one * 0.95f;
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            base.OnPointerUp(eventData);

            if (m_bDownEffect)
                transform.localScale = Vector3.one;

            if (false == m_bPressed)
                return;

            m_bPressed = false;
            onUp.Invoke(this);
        }

        private void Update()
        {
            if (false == m_bPressed || m_bLongPressed)
                return;

            m_fPressTime += Time.deltaTime;
            if (LONG_PRESS_TIME <= m_fPressTime)
            {
                m_bLongPressed = true;
                onLongPress.Invoke(this);
            }
        }

        private void OnClick_Button()
        {
            // 길게 누른 뒤 뗀 것은 클릭이 아니다
            if (m_bLongPressed)
                return;

            onClick.Invoke(this);
        }
    }
}
