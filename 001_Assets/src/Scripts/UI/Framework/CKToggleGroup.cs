using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace Cook2.Framework.UI
{
    //==============================================
    // comment : CKToggle 묶음 (하나만 켜진다)
    //           onValueChanged : 켜진 토글 번호,  CompulsionInvoke : 강제로 켜고 이벤트
    //==============================================
    public class CKToggleGroup : MonoBehaviour
    {
        [Serializable]
        public class Event : UnityEvent<int> { }

        public List<CKToggle> m_Toggles = new List<CKToggle>();
        public Event onValueChanged = new Event();

        private int m_nSelectedIndex = -1;

        private void Awake()
        {
            if (m_Toggles == null || m_Toggles.Count == 0)
                m_Toggles = new List<CKToggle>(GetComponentsInChildren<CKToggle>(true));

            for (int i = 0; i < m_Toggles.Count; i++)
            {
                int nIndex = i;
                if (null != m_Toggles[i])
                    m_Toggles[i].onValueChanged.AddListener((bool bIsOn) => OnChanged_Toggle(nIndex, bIsOn));
            }
        }

        /// <summary>nIndex 토글을 켜고 (이미 켜져 있어도) onValueChanged</summary>
        public void CompulsionInvoke(int nIndex)
        {
            if (nIndex < 0 || nIndex >= m_Toggles.Count)
                return;

            Select(nIndex);
            onValueChanged.Invoke(nIndex);
        }

        private void Select(int nIndex)
        {
            m_nSelectedIndex = nIndex;
            for (int i = 0; i < m_Toggles.Count; i++)
            {
                if (null != m_Toggles[i] && m_Toggles[i].isOn != (i == nIndex))
                    m_Toggles[i].isOn = (i == nIndex);
            }
        }

        private void OnChanged_Toggle(int nIndex, bool bIsOn)
        {
            if (false == bIsOn && nIndex == m_nSelectedIndex)
                m_Toggles[nIndex].isOn = true;
            if (false == bIsOn || nIndex == m_nSelectedIndex)
                return;

            Select(nIndex);
            onValueChanged.Invoke(nIndex);
        }
    }
}
