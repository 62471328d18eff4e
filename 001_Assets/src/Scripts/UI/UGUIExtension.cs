using UnityEngine;

//==============================================
// comment : UGUI 도우미 (컴포넌트의 게임 오브젝트 보이기/숨기기)
//==============================================
public static class UGUIExtension {

    public static void SetVisible (this Component component, bool visible) {
        if (component == null) {
            return;
        }
        if (component.gameObject.activeSelf != visible) {
            component.gameObject.SetActive (visible);
        }
    }
}
