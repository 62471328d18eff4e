/*
 * Spawns a named effect from ObjectPool under a parent and resets its local position, rotation and
 * scale to identity values. The overload that takes a lifetime builds on the first one. It also
 * reinitializes a Spine SkeletonAnimation found on the object or its children, then schedules the
 * object's release back to the pool after that many seconds.
 */
using UnityEngine;

public class TownEffectManager : CKSingleton<TownEffectManager>
{   
    #region Unity
    //-------------------------------------------------------------------------
    #endregion
    #region PublicVar
    
    #endregion
    #region PrivateVar
    
    #endregion
    #region PublicFunc
    //-------------------------------------------------------------------------
    public override void OnInitialize()
    {
        
    }

    //-------------------------------------------------------------------------
    public override void OnFinalize()
    {
       
    }

    //-------------------------------------------------------------------------
    public GameObject Play(Transform parent, string effectName)
    {
        GameObject go = ObjectPool.GetObject(effectName, parent);

        if (go != null)
        {
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity;
            go.transform.localScale = Vector3.one;
        }
            
        return go;
    }

    //-------------------------------------------------------------------------
    public GameObject Play(Transform parent, string effectName, float lifetime)
    {
        GameObject go = Play(parent, effectName);

        if(go != null)
        {
            // GetComponentInChildren searches the spawned object itself as well as its children.
            // If no SkeletonAnimation is found, an exception is thrown only when
            // SelectServerSetting.m_Exception is true. Otherwise the object is still returned and
            // still released on schedule.
            var skanim = go.transform.GetComponentInChildren<Spine.Unity.SkeletonAnimation>();
            if(skanim == null)
            {
                if (SelectServerSetting.m_Exception == true)
                {
                    throw new System.Exception(effectName + "Effect Animation Not Found!!");
                }
            }
            if (skanim != null)
                skanim.Initialize(true);
            
            Single.Coroutine.WaitTime(() =>
            {
                ObjectPool.Release(go);
            }, lifetime);
        }
        return go;
    }
    #endregion
}
