using UnityEngine;

//==============================================
// comment : UGUI 도우미 (그래픽/게임 오브젝트 보이기/숨기기)
//           컴포넌트는 UGUIExtension.SetVisible 과 같다 : 게임 오브젝트 활성화
//==============================================
public static class UGUIExpansion {

    public static void SetVisible (Component component, bool visible) {
        if (component == null) {
            return;
        }
        SetVisible (component.gameObject, visible);
    }

    public static void SetVisible (GameObject gameObject, bool visible) {
        if (gameObject == null) {
            return;
        }
        if (gameObject.activeSelf != visible) {
            gameObject.SetActive (visible);
        }
    }
}
