/*
 * Shows a storage's fill as one stacked image per plantation category plus a "quantity / capacity"
 * label, and can remove itself after a set lifetime.
 */
using UnityEngine;
using Cook2.MVC;

namespace Cook2.Town
{
	public class StorageView_MaterialBar : IView<StorageModel>
	{
		public UGUILabel labelCapacity;
		public UGUIImage storageImage;

		public UGUIImage imageFarm;
		public UGUIImage imageRanch;
		public UGUIImage imageFishing;
		public UGUIImage imageForest;
		public UGUIImage imageMine;

		private float m_lifeTime = 0.0f;

		public static StorageView_MaterialBar Create(StorageModel storage, float lifeTime, Canvas canvas)
		{
			StorageView_MaterialBar view = Single.Resource.GetGameObject("StorageView_MaterialBar").GetComponent<StorageView_MaterialBar>();
			view.Initialize(storage, null);
			view.SetParent(canvas, true);
			// A lifetime of zero or less never counts down, so the bar stays until Release is
			// called on it.
			view.m_lifeTime = lifeTime;
			return view;
		}

		public static void Release(StorageView_MaterialBar view)
		{
			view.Release();
			Object.Destroy(view.gameObject);
		}

		protected override void OnUpdate()
		{
			if (m_lifeTime > 0.0f)
			{
				m_lifeTime -= Time.deltaTime;
				if (m_lifeTime <= 0.0f)
				{
					Release(this);
				}
			}
		}

		protected override void OnNotify()
		{
			// Fill amounts are cumulative: with capacity 100, farm 20 and ranch 30, imageFarm
			// fills to 0.2 and imageRanch to 0.5, so each image ends where its category's share
			// ends.
			imageFarm.fillAmount = (float)model.farmQuantity / model.capacity;
			imageRanch.fillAmount = imageFarm.fillAmount + (float)model.ranchQuantity / model.capacity;
			imageFishing.fillAmount = imageRanch.fillAmount + (float)model.fishingQuantity / model.capacity;
			imageForest.fillAmount = imageFishing.fillAmount + (float)model.forestQuantity / model.capacity;
			imageMine.fillAmount = imageForest.fillAmount + (float)model.mineQuantity / model.capacity;

			labelCapacity.text = string.Format("{0} / {1}", model.materialQuantity, model.capacity);
		}
	}
}
