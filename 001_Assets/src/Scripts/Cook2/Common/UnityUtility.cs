/*
 * Static helpers that fetch or add a component on a component's GameObject, optionally running an
 * initializer on it, and reparent a component's transform with an optional reset of local
 * position, rotation and scale.
 */
using System;
using UnityEngine;
using static Single;

namespace Cook2 {
    public static class UnityUtility {
        public static T AddComponent<T>(Component component, Action<T> onInitialize = null) where T: Component {
            T c = component.GetComponent<T> ();
            if (c == null) {
                c = component.gameObject.AddComponent<T> ();
            }
            // The initializer runs whether the component was found or newly added, so repeated
            // calls run it again on the same component.
            if (onInitialize != null) {
                onInitialize(c);
            }
            return c;
        }

        public static void SetParent (Component child, Component parent, bool resetTransform = false) {
            child.transform.SetParent (parent.transform);
            if (resetTransform) {
                child.transform.localPosition = Vector3.zero;
                child.transform.localRotation = Quaternion.identity;
                child.transform.localScale = Vector3.one;
            }
        }
    }
}
