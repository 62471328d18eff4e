using UnityEngine;
using UnityEngine.UI;

namespace Cook2.Framework.UI
{
    //==============================================
    // comment : 게임 토글 : text (토글 글자)
    //==============================================
    public class CKToggle : Toggle
    {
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
    }
}
