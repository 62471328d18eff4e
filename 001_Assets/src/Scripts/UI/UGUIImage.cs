using UnityEngine;
using UnityEngine.UI;

//==============================================
// comment : UGUI 이미지
//           transform : UI 이미지는 RectTransform (anchoredPosition 으로 위치)
//==============================================
public class UGUIImage : Image {

    public new RectTransform transform {
        get { return base.transform as RectTransform; }
    }
}
