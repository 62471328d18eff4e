/*
 * Singleton that takes named effect objects from the shared object pool and attaches them under a
 * parent with an identity local transform. It can also schedule each effect's return to the pool
 * after a lifetime, using the coroutine helper.
 */
using System;
using UnityEngine;
using static Single;
// using Single.Effect; (no such namespace: Single is the static class of the game managers)

namespace Cook2.Town {
    public class EffectManager : Singleton<EffectManager> {
        public GameObject Play(Transform parent, string effectName) {
            GameObject effect = ObjectPool.GetObject (effectName, parent);
            if(effect != null) {
                // Pooled objects may keep a previous transform, so the local values are reset on
                // every play. A null from the pool is returned to the caller as is.
                effect.transform.localPosition = Vector3.zero;
                effect.transform.localRotation = Quaternion.identity;
                effect.transform.localScale = Vector3.one;
            }
            return effect;
        }

        public GameObject Play(Transform parent, string effectName, float lifetime) {
            GameObject pObject = Play (parent, effectName);
            if (pObject != null) {
                // The release is only scheduled when an object was obtained. It fires after
                // lifetime seconds with the same instance.
                Single.Coroutine.WaitTime (() => {
                    ObjectPool.Release (pObject);
                }, lifetime);
            }
            return pObject;
        }
    }
}
