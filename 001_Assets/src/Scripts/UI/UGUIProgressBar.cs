using UnityEngine.UI;

//==============================================
// comment : UGUI 진행 막대 (minValue ~ maxValue 의 value)
//==============================================
public class UGUIProgressBar : Slider {
}
