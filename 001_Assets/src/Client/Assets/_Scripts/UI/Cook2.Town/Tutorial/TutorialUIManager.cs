/*
 * Singleton that owns the tutorial canvas and its views. OnInitialize prepares each serialized
 * widget that is assigned, sets the drag threshold from a physical distance and creates the HUD
 * with a tutorial controller. Windows are built on their first request per type, parented to the
 * canvas, cached in UIContainer and released on finalize; Open fetches one, lets the caller
 * configure it and brings it in. FixedUpdate turns the user's skip-popup flag into a single
 * opening of the skip panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using Cook2.Town;
using Cook2.MVC;

namespace Cook2.Tutorial
{	public class TutorialUIManager : CKSingleton<TutorialUIManager>
	{
		private const float InchToCm = 2.54f;
		private const float DragThresholdCM = 0.5f;

		public Canvas Canvas;
		public UnityEngine.EventSystems.EventSystem EventSystem;
		[HideInInspector] public HUDView HUD;
		public Tutorial_MainMenu MainMenu;
		public Tutorial_QuickMenu QuickMenu;
		public Tutorial_Cursor Cursor;
		public Tutorial_CookDisposeMenu DisposeMenu;
		public Tutorial_LayoutIndicator LayoutIndicator;
		public Tutorial_ObjectDispose ObjectDisposeMenu;
		public Tutorial_EntryPecoriMark EntryPecoriMark;
		public Tutorial_PlantationCooltimeUI PlantationCooltimeUI;
		public Tutorial_MyRoomMenu MyRoomMenu;
		public Button ReSellButton;
		public Button BackButton;
		public Text MyRoomDescription;
		/// <summary>
		/// Holds one cached view per requested type, filled by Get.
		/// </summary>
		private Dictionary<System.Type, IView> UIContainer = new Dictionary<System.Type, IView>();

		public override void OnInitialize()
		{
			if(Cursor != null)
			{
				Cursor.Initialize(Canvas);				
			}

			if(DisposeMenu != null)
			{
				DisposeMenu.Initialize();
			}

			if(LayoutIndicator != null)
			{
				LayoutIndicator.Initialize();				
			}

			if(ObjectDisposeMenu != null)
			{
				ObjectDisposeMenu.Initialize();
			}

			if(EntryPecoriMark != null)
			{
				EntryPecoriMark.Initialize();
			}

			if(PlantationCooltimeUI != null)
			{
				PlantationCooltimeUI.Initialize();				
			}

			if(MyRoomMenu != null)
			{
				MyRoomMenu.Initialize();				
			}

			if(BackButton != null)
			{
				BackButton.SetVisible(false);
			}

			if(MyRoomDescription != null)
			{
				MyRoomDescription.text = Single.Table.GetString(6010052);
			}

			SetDragThreshold();

			HUD = Single.UIGlobal.m_pGlobalCanvas.CreateHUD(transform);
			HUD.SetVisible(true);
			HUD.SetController(new Tutorial_HUDController());
			// The HUD starts in the None state; the academy window later sets it to Restaurant.
			HUD.m_State = HUDView.State.None;
		}

		public override void OnFinalize()
		{
			foreach(IView element in UIContainer.Values)
			{
				element.Release();
			}

			UIContainer.Clear();
		}

		/// <summary>
		/// 드래그 임계값을 실제 cm 단위로 설정합니다.
		/// </summary>
		private void SetDragThreshold()
		{
			if(EventSystem != null)
			{
				// Converts 0.5 cm to pixels: at 326 dpi, 0.5 × 326 / 2.54 ≈ 64.2, which truncates
				// to 64. A reported dpi of 0 gives a threshold of 0.
				EventSystem.pixelDragThreshold = (int)(DragThresholdCM * Screen.dpi / InchToCm);
			}
		}

		public T Get<T>() where T : IView
		{
			System.Type key = typeof(T);

			if(UIContainer.ContainsKey(key) == false)
			{
				// The prefab is looked up by the type's name, and the new view is initialized and
				// hidden once; later calls return the cached instance.
				UIContainer[key] = Instantiate<T>(key.Name, delegate(T view) {
					view.Initialize();
					view.SetVisible(false);
				});
			}

			return (T)UIContainer[key];
		}

		public T Instantiate<T>(string prefabName, Action<T> onInitialize = null) where T : Component
		{
			T instance = Single.Resource.GetObjectComponent<T>(prefabName);
			// The instance is parented under the canvas before onInitialize runs.
			SetRoot(instance.gameObject);

			if(onInitialize != null)
			{
				onInitialize(instance);
			}

			return instance;
		}

		public void SetRoot(GameObject go)
		{
			if(go != null)
			{
				RectTransform t = go.GetComponent<RectTransform>();
				
				// Objects without a RectTransform are not reparented.
				if(t != null)
				{
					t.SetParent(Canvas.transform);
					t.localPosition = Vector3.zero;
					t.localRotation = Quaternion.identity;
					t.localScale = Vector3.one;
					// Zero offsets make the rect fill its anchor rectangle exactly.
					t.offsetMin = Vector3.zero;
					t.offsetMax = Vector3.zero;
				}
			}
		}

		/// <summary>
		/// 창을 띄웁니다.
		/// </summary>
		/// <param name="onSet">창의 초기화를 위한 람다</param>
		/// <param name="onClose">창이 닫힐 때 호출할 콜백</param>
		public void Open<T>(Action<T> onSet = null, Action onClose = null) where T : IWindowView
		{
			T t = Get<T>();

			if(onSet != null)
			{
				// onSet runs before BringIn, so its configuration is in place when the window
				// appears.
				onSet(t);
			}

			t.BringIn(onClose);
		}

		public void SetVisibleHUD(bool b) 
		{
			// These setters expect HUD and the widgets they reference to be assigned.
			HUD.gameObject.SetActive(b);
		}

		public void SetVisibleMainMenu(bool b)
		{
			MainMenu.gameObject.SetActive(b);
		}

		public void SetVisibleQuickMenu(bool b)
		{
			QuickMenu.gameObject.SetActive(b);
		}

		public void SetVisibleLayoutIndicator(bool b)
		{
			LayoutIndicator.SetActive(b);	
		}

		public void SetVisibleLayoutBottomIndicator(bool b)
		{
			LayoutIndicator.ShowBottomButton(b);
		}

		public void SetVisibleObjectDisposeMenu(bool b, Vector2 position)
		{
			ObjectDisposeMenu.SetVisible(b);

			// The position is applied only when the menu is being shown.
			if(b == false)
			{
				return;
			}

			ObjectDisposeMenu.SetPosition(position);
		}

		public void SetVisibleMyRoomMenu(bool b)
		{
			MyRoomMenu.SetVisible(b);
		}

		public void ShowReSellButton(bool b)
		{
			ReSellButton.SetVisible(b);
		}

		public void SkipTutorial()
		{
			Debug.LogWarning("Enter Here");
			
			if(Single.UIGlobal != null)
			{
				Single.UIGlobal.OpenSkipTutorialPanel();
			}
		}

		public void FixedUpdate()
		{
			if(Single.User.m_ShowTutorialSkipPopup)
			{
				// Clearing the flag first means each request opens the skip panel only once.
				Single.User.m_ShowTutorialSkipPopup = false;
				
				if(Single.UIGlobal != null)
				{
					Single.UIGlobal.OpenSkipTutorialPanel();
				}
			}
		}
	}
}
