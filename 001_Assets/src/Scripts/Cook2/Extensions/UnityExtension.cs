/*
 * Extension methods on Component, Transform and Camera for destroying, positioning, scaling and
 * reparenting objects, easing a transform toward a point, and testing whether a screen position
 * picks a given 2D or 3D collider. The picking methods convert the screen position through the
 * camera, cast against a layer mask, and compare the hit collider by reference. By default the
 * mask is only the collider's own layer. The single-hit variants look only at the first hit, while
 * the All variants scan every hit, so another collider in the mask does not hide the target.
 */
using System;
using UnityEngine;

namespace Cook2 {
    public static class UnityExtension {
        public static void DestroyGameObject (this Component component) {
            GameObject.Destroy (component.gameObject);
        }
        public static void SetPosition (this Component component, Vector3 position) {
            component.transform.position = position;
        }
        public static void SetLocalPosition (this Component component, Vector3 position) {
            component.transform.localPosition = position;
        }
        public static Vector3 GetLocalPosition (this Component component) {
            return component.transform.localPosition;
        }
        public static void SetLocalScale (this Component component, Vector3 scale) {
            component.transform.localScale = scale;
        }
        /// <summary>
        /// Only x and y are checked, so a scale of (0, 0, 1) counts as zero.
        /// </summary>
        public static bool IsZero2Scale (this Component component) {
            return component.transform.localScale.x == 0f && component.transform.localScale.y == 0f;
        }
        /// <summary>
        /// A null parent detaches the transform to the scene root. The reset happens after
        /// reparenting, so the identity values are relative to the new parent, or to the world when
        /// detached.
        /// </summary>
        public static void SetParent (this Component component, Component parent, bool resetTransform = false) {
            if (parent == null) {
                component.transform.SetParent (null);
            } else {
                component.transform.SetParent (parent.transform);
            }

            if (resetTransform) {
                component.transform.localPosition = Vector3.zero;
                component.transform.localRotation = Quaternion.identity;
                component.transform.localScale = Vector3.one;
            }
        }
        /// <summary>
        /// Returns the existing component if there is one. onInitialize runs on the found component
        /// or on the new one.
        /// </summary>
        public static T AddComponent<T> (this Component component, Action<T> onInitialize = null) where T : Component {
            T c = component.GetComponent<T> ();
            if (c == null) {
                c = component.gameObject.AddComponent<T> ();
            }
            if (onInitialize != null) {
                onInitialize (c);
            }
            return c;
        }

        public static void SetPosition(this Transform transform, Vector3 position) {
            transform.position = position;
        }
        /// <summary>
        /// Each call covers the fraction speed*smoothDeltaTime of the remaining gap, so it must be
        /// called every frame and approaches the target exponentially. For example, speed 5 and a
        /// delta of 0.02 close 10% of the gap per call, and Lerp clamps fractions above 1 so the
        /// transform lands on the target. The method returns true once the transform is within
        /// stoppingDistance, compared squared to avoid a square root.
        /// </summary>
        public static bool MoveTo(this Transform transform, Vector3 targetPoint, float speed, float stoppingDistance = 0.1f) {
            transform.position = Vector3.Lerp (transform.position, targetPoint, speed * Time.smoothDeltaTime);
            return Vector3.SqrMagnitude(transform.position - targetPoint) <= stoppingDistance * stoppingDistance;
        }

        public static bool IsRaycast2DHit(this Camera camera, Collider2D collider, Vector2 screenPos) {
            Vector3 worldPos = camera.ScreenToWorldPoint (screenPos);
            // A zero direction makes the cast test only the point itself, so this works as a
            // point-overlap query on the collider's own layer.
            RaycastHit2D hit2D = Physics2D.Raycast ((Vector2)worldPos, Vector2.zero, float.MaxValue, 1 << collider.gameObject.layer);
            return (hit2D.collider == collider);
        }

        public static bool IsRaycast2DHit(this Camera camera, Collider2D collider, Vector2 screenPos, out Vector3 worldPos, LayerMask layerMask) {
            worldPos = camera.ScreenToWorldPoint (screenPos);
            RaycastHit2D hit2D = Physics2D.Raycast ((Vector2)worldPos, Vector2.zero, float.MaxValue, layerMask);
            // worldPos is replaced by the hit's point whether or not the hit collider is the
            // target.
            worldPos = hit2D.point;
            return (hit2D.collider == collider);
        }

        public static bool IsRaycast2DAllHit(this Camera camera, Collider2D collider, Vector2 screenPos, out Vector3 worldPos, LayerMask layerMask) {
            worldPos = camera.ScreenToWorldPoint (screenPos);
            RaycastHit2D[] hitArray = Physics2D.RaycastAll ((Vector2)worldPos, Vector2.zero, float.MaxValue, layerMask);
            // If the target is not among the hits, worldPos keeps the screen-to-world point
            // computed above.
            for(int i = 0; i < hitArray.Length; i ++) {
                RaycastHit2D hit2D = hitArray [i];
                if (hit2D.collider == collider) {
                    worldPos = hit2D.point;
                    return true;
                }
            }
            return false;
        }

        public static bool IsRaycastHit(this Camera camera, Collider collider, Vector2 screenPos) {
            // The layer bit is cast to LayerMask so this call picks the overload that takes a
            // mask.
            return IsRaycastHit (camera, collider, screenPos, (LayerMask)(1 << collider.gameObject.layer));
        }
        public static bool IsRaycastHit(this Camera camera, Collider collider, Vector2 screenPos, LayerMask layerMask) {
            Ray ray = camera.ScreenPointToRay (screenPos);
            RaycastHit hit;
            // Only the nearest hit is compared, so any nearer collider in the mask makes this
            // false.
            if (Physics.Raycast (ray, out hit, float.MaxValue, layerMask)) {
                return hit.collider == collider;
            }
            return false;
        }

        public static bool IsRaycastHit(this Camera camera, Collider collider, Vector2 screenPos, out Vector3 worldPos) {
            return IsRaycastHit (camera, collider, screenPos, out worldPos, (LayerMask)(1 << collider.gameObject.layer));
        }

        /// <summary>
        /// worldPos gets the nearest hit point whenever anything in the mask is hit, even if it is
        /// not the target. It stays zero when nothing is hit.
        /// </summary>
        public static bool IsRaycastHit(this Camera camera, Collider collider, Vector2 screenPos, out Vector3 worldPos, LayerMask layerMask) {
            worldPos = Vector3.zero;
            Ray ray = camera.ScreenPointToRay (screenPos);
            RaycastHit hit;
            if (Physics.Raycast (ray, out hit, float.MaxValue, layerMask)) {
                worldPos = hit.point;
                return hit.collider == collider;
            }
            return false;
        }

        public static bool IsRaycastAllHit(this Camera camera, Collider collider, Vector2 screenPos, out Vector3 worldPos, LayerMask layerMask) {
            worldPos = Vector3.zero;
            Ray ray = camera.ScreenPointToRay (screenPos);
            // RaycastAll returns hits in no set order, but only identity matters here, and the
            // returned point belongs to the target itself.
            RaycastHit[] hits = Physics.RaycastAll (ray, float.MaxValue, layerMask);
            for (int i = 0; i < hits.Length; i++) {
                RaycastHit hit = hits [i];
                if (hit.collider == collider) {
                    worldPos = hit.point;
                    return true;
                }
            }
            return false;
        }
    }
}
