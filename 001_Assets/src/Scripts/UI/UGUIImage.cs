using UnityEngine.UI;

//==============================================
// comment : UGUI 이미지
//==============================================
public class UGUIImage : Image {
}
