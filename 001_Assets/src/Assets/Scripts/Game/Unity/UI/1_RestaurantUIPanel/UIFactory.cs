/*
 * Singleton that creates UI objects by name from prefabs kept in prefabContainer and instantiates
 * them through Single.Resource. Release calls Release on every UGUIBase found in uiContainer. Both
 * containers are assigned from outside this class.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Cook2.Restaurant
{
    public class UIFactory : CKSingleton<UIFactory>
    {
        public GameObjectContainer uiContainer;
        public GameObjectContainer prefabContainer;
        public override void OnInitialize()
        {
            
        }
        public override void OnFinalize()
        {

        }
        public void Initiailize()
        {
            
        }
        public void Release()
        {
            List<UGUIBase> uiBase = uiContainer.ToList<UGUIBase>();
            for (int i = 0; i < uiBase.Count; i++)
            {
                uiBase[i].Release();
            }
        }

        /// <summary>
        /// The prefab is looked up by name in prefabContainer, so the name must match an entry
        /// registered there.
        /// </summary>
        public static GameObject CreateObject(string prefabName)
        {
            GameObject prefab = CKSingleton<UIFactory>.Instance.prefabContainer.Get(prefabName);
            return Single.Resource.Instantiate(prefab);
        }
        /// <summary>
        /// Returns the first component of type T on the new object. Unity's GetComponent gives null
        /// when T is absent, but the object is still created.
        /// </summary>
        public static T CreateObject<T>(string prefabName) where T : Component
        {
            GameObject gameObject = CreateObject(prefabName);
            return gameObject.GetComponent<T>();
        }
    }
}
