using UnityEngine.UI;

//==============================================
// comment : UGUI 글자
//==============================================
public class UGUILabel : Text {
}
