/*
 * Static helpers for uGUI hierarchies. They find a canvas, instantiate or attach a child under a
 * parent with an identity local transform and the parent's layer, and activate an object with
 * every ancestor. They also stretch a RectTransform to fill its parent and search ancestors for a
 * component.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using static Single;

public static class UGUITools {

    public static Canvas FindCanvas () {
        return GameObject.FindObjectOfType<Canvas> ();
    }

    public static GameObject CreateChild (Component parentComponent, GameObject prefab) {
        // Instantiates through the resource manager, then reuses AddChild for parenting and reset.
        GameObject objectInstance = Single.Resource.Instantiate<GameObject> (prefab);
        return AddChild (parentComponent, objectInstance.transform);
    }

    public static GameObject AddChild (Component parentComponent, Component childComponent) {
        Transform tm = childComponent.transform;

        // With a null parent the child is returned untouched, keeping its current parent,
        // transform and layer.
        if (parentComponent != null) {
            tm.SetParent (parentComponent.transform);
            tm.localPosition = Vector3.zero;
            tm.localRotation = Quaternion.identity;
            tm.localScale = Vector3.one;

            // Copying the layer keeps the child under the same camera culling and raycast layer
            // filtering as its parent.
            tm.gameObject.layer = parentComponent.gameObject.layer;
        }
        return tm.gameObject;
    }

    public static void SetActiveAllParent (Component component, bool active) {
        if (component == null) return;

        // Walks up to the root so that, when activating, the object ends up active in the
        // hierarchy. Deactivating switches off every ancestor as well.
        component.gameObject.SetActive (active);

        Transform parent = component.transform.parent;
        while (parent != null) {
            parent.gameObject.SetActive (active);
            parent = parent.parent;
        }
    }

    public static void StretchToParent (RectTransform rectTransform) {
        StretchToParent (rectTransform, Vector2.zero);
    }

    public static void StretchToParent (RectTransform rectTransform, Vector2 offset) {
        rectTransform.anchorMin = Vector2.zero;
        rectTransform.anchorMax = Vector2.one;
        // offset.x is used for both the left and bottom insets, and offset.y for both the right
        // and top. For example, (10, -10) insets the rect by 10 units on every side.
        rectTransform.offsetMin = new Vector2 (offset.x, offset.x);
        rectTransform.offsetMax = new Vector2 (offset.y, offset.y);
    }

    // parent 에서 찾는 이유:
    // 자식 오브젝트에 Button.. 등이 달린 경우, Raycast 가 자식 오브젝트에 맞게 되면 OnClick 등이 만족되지 않음.
    // Button, Toggle의 경우 컴포넌트를 Root에 부여해 자식들이 이벤트를 받을 수 있도록 처리
    public static T FindInParents<T> (Component childComponent) where T : Component {
        // The search starts at the parent, so a component on the child itself is never returned.
        // The result is null when no ancestor has the component.
        if (childComponent == null) return default(T);

        Transform tm = childComponent.transform;
        T component = default(T);
        while (component == null && tm.parent != null) {
            component = tm.parent.GetComponent<T> ();
            tm = tm.parent;
        }

        return component;
    }
}
