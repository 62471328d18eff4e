/*
 * Pooled tutorial storage bar that removes itself after a set lifetime. Create takes an instance
 * from ObjectPool, initializes it, parents it to the canvas and sets the timer. OnUpdate returns
 * it to the pool once the timer runs out.
 */
using UnityEngine;
using Cook2;

public class Tutorial_StorageMaterialBar : Cook2.MVC.IView
{
    public UGUILabel labelCapacity;
    public UGUIImage storageImage;
    public UGUIImage imageFarm;

    private float m_lifeTime;

    public static Tutorial_StorageMaterialBar Create(float lifeTime, Canvas canvas)
    {
        Tutorial_StorageMaterialBar material = ObjectPool.GetObject<Tutorial_StorageMaterialBar>("Tutorial_StorageMaterialBar");
        material.Initialize();
        material.SetParent(canvas, true);
        material.m_lifeTime = lifeTime;

        return material;
    }

    public static void Release(Tutorial_StorageMaterialBar view)
    {
        view.Release();
        ObjectPool.Release(view.gameObject);
    }

    protected override void OnUpdate()
    {
        // A lifetime of zero or less never counts down, so such a bar stays until Release is
        // called.
        if (m_lifeTime > 0)
        {
            m_lifeTime -= Time.deltaTime;
            if (m_lifeTime <= 0)
            {
                Release(this);
            }
        }
    }

    protected override void OnNotify()
    {
        // Shows fixed values: a fill of 0.01 and the text 1 / 100.
        imageFarm.fillAmount = 1 / 100f;
        labelCapacity.text = string.Format("{0} / {1}", 1, 100);
    }
}
