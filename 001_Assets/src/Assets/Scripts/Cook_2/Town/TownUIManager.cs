/*
 * Town singleton that owns the UI root. It parents prefab instances onto whichever canvas the
 * current scene uses, and handles the Escape key, the return-to-world-map exit button and the
 * long-press Spine indicator. OnInitialize scales the EventSystem's drag threshold to screen
 * density, hands the EventSystem to the global canvas and hooks the exit button; OnFinalize
 * unhooks the button. Instantiate relies on SetRoot, which reads m_pCanvas, so UI is parented
 * according to the scene active at the moment of the call.
 */
using Cook2.Framework.UI;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Cook2
{
    public class TownUIManager : CKSingleton<TownUIManager>
    {
        const float InchToCm                       = 2.54f;
        const float DragThresholdCM                = 0.5f;

        /// <summary>
        /// 외부 UI들의 부모 캔버스
        /// </summary>
        private Canvas _pCanvas;
        /// <summary>
        /// Recomputed on every read from the current scene: Town uses this object's own Canvas,
        /// while Restaurant and Tutorial ask their UI singletons. In any other scene the field is
        /// not updated, so the last canvas found is returned, or null if none has been found yet.
        /// </summary>
        public Canvas m_pCanvas
        {
            get
            {
                if (Single.Scene.GetCurrentScene() == eSceneType.Town)
                    _pCanvas = transform.GetComponent<Canvas>();
                else if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
                    _pCanvas = Single.UIRestaurant.GetCanvas();
                else if (Single.Scene.GetCurrentScene() == eSceneType.Tutorial)
                    _pCanvas = Single.UITutorial.Canvas;
                return _pCanvas;
            }
        }
        public Camera m_pCamera;
        public EventSystem m_EventSystem;

        public int m_OpenWindowCount;
        public CKButton m_pExitButtons;
#region Spine UI
        public Spine.Unity.SkeletonGraphic SpineUI_LongPress;
#endregion
#region Unity
        //-------------------------------------------------------------------------
        #endregion
#region PublicFunc
        //-------------------------------------------------------------------------
        public override void OnInitialize()
        {
            SetDragThreshold();
            Single.UIGlobal.m_pGlobalCanvas.m_pEventSystem = m_EventSystem;

            if (m_pExitButtons != null)
            {
                // The exit button starts hidden. Its handler is removed again in OnFinalize.
                m_pExitButtons.SetVisible(false);
                m_pExitButtons.onClick.AddListener(OnExitButtonClick);
            }
        }

        //-------------------------------------------------------------------------
        public override void OnFinalize()
        {
            if (m_pExitButtons != null)
                m_pExitButtons.onClick.RemoveListener(OnExitButtonClick);
        }

        //-------------------------------------------------------------------------
        public T Instantiate<T>(string prefabName, System.Action<T> onInitialize = null) where T : Component
        {
            // The callback runs after SetRoot, so it receives the component already parented and
            // reset under the current canvas.
            var component = Single.Resource.GetObjectComponent<T>(prefabName);
            var obj = component.gameObject;
            SetRoot(obj);

            if (onInitialize != null)
                onInitialize(component);

            return component;
        }

        //-------------------------------------------------------------------------
        public void SetRoot(GameObject go)
        {
            // Objects without a RectTransform are returned untouched and are not reparented. For
            // UI objects, zero offsets put the rect's edges on its anchors, and SetAsLastSibling
            // draws the object above earlier siblings.
            var rect = go.GetComponent<RectTransform>();
            if (rect != null)
            {
                rect.SetParent(m_pCanvas.transform);
                rect.localPosition = Vector3.zero;
                rect.localRotation = Quaternion.identity;
                rect.localScale    = Vector3.one;
                rect.offsetMin     = Vector3.zero;
                rect.offsetMax     = Vector3.zero;
                rect.SetAsLastSibling();
            }
        }

        //-------------------------------------------------------------------------
        public void OpenLoadingPanel()
        {
            Single.UIGlobal.OpenNetLoading(null);
        }

        //-------------------------------------------------------------------------
        public void CloseLoadingPanel()
        {
            Single.UIGlobal.CloseNetLoading(null);
        }
#endregion
#region PrivateFunc
        //-------------------------------------------------------------------------
        private void SetDragThreshold()
        {
            // Worked example: at 326 dpi, 0.5 * 326 / 2.54 = 64.17, which truncates to a 64-pixel
            // threshold, so a drag must travel about half a centimetre before it is reported.
            // Unity's Screen.dpi is 0 when unknown, which yields a threshold of 0.
            if (m_EventSystem != null)
                m_EventSystem.pixelDragThreshold = (int)(DragThresholdCM * Screen.dpi / InchToCm);
        }

        private void Update()
        {
            // Escape first dismisses an open WebViewPanel. OpenExitPanel is still called in every
            // case, including right after the web view was closed.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                WebViewPanel panel = Single.UIPanel.Get<WebViewPanel>();
                if(panel != null)
                {
                    if(panel.window.IsOpened())
                    {
                        panel.Dismiss();
                    }
                }
                Single.UIGlobal.OpenExitPanel();
            }
        }

        public bool IsOKWindowOpened()
        {
            var okWin = FindObjectOfType<Cook2.Town.CommonView_OkWindow> ();
            if (okWin != null && okWin.gameObject.activeSelf)
                return true;
            else
                return false;
        }

        public void ShowLongPressSpineUI(bool _enable, Vector3 _pos)
        {
            if (_enable)
            {
                // Enabling while the graphic is already active does nothing. Position and
                // animation are set only on the first enable after a hide, and the animation
                // restarts from a cleared track.
                if (SpineUI_LongPress != null && SpineUI_LongPress.gameObject.activeSelf == false)
                {
                    SpineUI_LongPress.gameObject.SetActive(true);
                    SpineUI_LongPress.transform.position = _pos;
                    SpineUI_LongPress.Initialize(true);
                    SpineUI_LongPress.AnimationState.ClearTracks();
                    SpineUI_LongPress.AnimationState.SetAnimation(0, "fl_loop", false);
                    SpineUI_LongPress.transform.SetAsLastSibling();
                }
            }
            else
            {
                if (SpineUI_LongPress != null)
                {
                    // Hiding moves the graphic to x = -3000 at once, then deactivates it 0.5 s
                    // later through Invoke, which finds InvokeHide by its string name.
                    SpineUI_LongPress.transform.position = new Vector3(-3000, 0, 0);
                    Invoke("InvokeHide", 0.5f);
                }
            }
        }
        private void InvokeHide()
        {
            SpineUI_LongPress.gameObject.SetActive(false);
        }
        /// <summary>
        /// 돌아가기 버튼에 대한 액션
        /// </summary>
        private void OnExitButtonClick(Framework.UI.CKButton button)
        {
            Single.Orca.RollBack();
            Single.TownStep.GoTo(eTownStep.WorldMap, CShopMenuTabType.Item);
        }
#endregion
    }
}
