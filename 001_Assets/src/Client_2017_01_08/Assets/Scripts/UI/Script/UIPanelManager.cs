/*
 * Caches one instance per UI panel type and shows each either as the single exclusive "selected"
 * panel or as one of several stacked popups. Get<T> creates instances on first use from the
 * resource cache, keyed by the component's type name, and parks them hidden under this manager;
 * StartLoad can fill the cache ahead of time from the restaurant preload list. Opening moves the
 * instance onto the current scene's canvas, listens for its "opened" event and starts the bring-in
 * animation on the next frame; the "opened" handler then swaps that listener for "close", whose
 * handler hides the instance and clears the tracking state. Restore dismisses and re-parents
 * everything when scenes change. The same class also builds warning-message text, fills the friend
 * profile panel and scores recipes against the hunter like lists.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Linq;
using System.IO;

using Cook2;
using Cook2.MVC;
using Cook2.Town;
using Cook2Network;
using GameProtocol;

// 현재 사용되고 있는 UI 패널 매니저입니다.
// 각 씬에서의 UI 매니저보다 우선순위가 높습니다.
public class UIPanelManager : CKSingleton<UIPanelManager>
{
    private const int PANEL_SIBLING_INDEX_BACK_MAIN_UI_PANEL = 2;

    /// <summary>
    /// Ids passed to Single.Table.GetString to fetch message text. Some pairs share a value:
    /// STRING_USE_CPDRINK equals STRING_LACK_OF_COOKPOINT_AND_USER_RECOVER, and
    /// STRING_ALL_ITEM_STORE equals STRING_RESTORE_COOKING_GONRO. Changing one member of such a
    /// pair does not change the text fetched through the other.
    /// </summary>
    private const uint STRING_FULL_OF_BODYPOINT = 1010037u;
    private const uint STRING_USE_MAKANAI_TICKET = 1010036u;
    private const uint STRING_FULL_OF_COOKPOINT = 1010038u;
    private const uint STRING_USE_CPDRINK = 7010002u;
    private const uint STRING_NETWORKERROR = 1010001u;
    private const uint STRING_EXPAND_MAP = 6010006u;
    private const uint STRING_MAX_SIZE_OVER = 6010007u;
    private const uint STRING_HAS_NOT_ENOUGH_DISTRIBUTION = 2010003u;
    private const uint STRING_LACK_OF_RUBY = 1010008u;
    private const uint STRING_ALREADY_COMPLETE = 3030034u;
    private const uint STRING_HAS_NO_FRIEND = 10010034u;
    private const uint STRING_LACK_OF_COIN = 1010007u;
    private const uint STRING_LOGIN_COIN = 1010011u;
    private const uint STRING_LACK_OF_BODYPOINT_AND_USER_RECOVER = 3030000u;
    private const uint STRING_LACK_OF_BODYPOINT_AND_BUY_RECOVER = 3030023u;
    private const uint STRING_LACK_OF_COOKPOINT_AND_USER_RECOVER = 7010002u;
    private const uint STRING_LACK_OF_COOKPOINT_AND_BUY_RECOVER = 7010003u;
    private const uint STRING_USE_RUBY = 8010000u;
    private const uint STRING_QUICK_COOK_BY_RUBY = 3030003u;
    private const uint STRING_BOIL_FOOD_BY_RUBY = 3030004u;
    private const uint STRING_ALL_ITEM_STORE = 6010014u;
    private const uint STRING_ALL_ITEM_STORE_MYROOM = 6010038u;
    private const uint STRING_RESTORE_DISTRIBUTION_BY_FOOD = 6010015u;
    private const uint STRING_RESTORE_COOKING_GONRO = 6010014u;
    private const uint STRING_QUEST_QUICK_FINISH = 13010022u;
    private const uint STRING_ADDITIONAL_PURCHASE_IN_SHEF_MODE = 1010009u;
    private const uint STRING_COIN = 9070002u;
    private const uint STRING_EAT_STICK = 9070016u;
    private const uint STRING_PALM_STICK = 9070017u;
    private const uint STRING_MAKANAI_TICKET = 9070013u;
    private const uint STRING_CP_DRINK = 9070014u;
    private const uint STRING_BATH_TICKET = 9070015u;

    /// <summary>
    /// Item-use prompt ids. OpenCommonMessagePanel fills their templates with
    /// StringUtility.ReplaceByParameter, using item names or friend counts.
    /// </summary>
    private const uint STRING_USE_ITEM = 1010041u;
    private const uint STRING_NO_FRIEND_USE_EAT_STICK = 1010044u;
    private const uint STRING_FRIEND_COUNT_USE_EAT_STICK = 1010043u;
    private const uint STRING_NO_SHEF_USE_PALM_STICK = 1010046u;
    private const uint STRING_SHEC_COUNT_USE_PALM_STICK = 1010045u;

    private const uint STRING_NOT_EXIST_TO_PLACE = 6010000u;
    private const uint STRING_NOT_EXIST_TO_SELL_ITEM = 6010004u;

    private const uint STRING_LIMIT_LEVEL_CHALLENGE = 7010019u;

    private const uint STRING_EXPAND_FLOOR = 6010032u;

    private const uint STRING_EXIT_GAME = 1010111u;

    /// <summary>
    /// The one exclusive panel. While it is non-null, OpenPanel does nothing and OpenShopPanel
    /// opens the shop as a popup instead. Dispose, Dispose&lt;T&gt;, Restore and ClearOpenedPanel
    /// reset it to null.
    /// </summary>
    public CKMonoBehaviour m_selectedPanel;
    /// <summary>
    /// Popups currently on screen, keyed by Type.Name. A present key blocks OpenPopup for that
    /// type. Entries are removed by onClosePopup and wiped by Restore and ClearOpenedPopup.
    /// </summary>
    private Dictionary<string, CKMonoBehaviour> OpenPopupList = new Dictionary<string, CKMonoBehaviour>();
    /// <summary>
    /// Every instance created by Create, keyed by the name it was created under. This is the
    /// Type.Name for Get&lt;T&gt;, or the preload name for StartLoad. Only the first instance per
    /// key is stored. OnFinalize destroys them all.
    /// </summary>
    private Dictionary<string, CKMonoBehaviour> Container = new Dictionary<string, CKMonoBehaviour>();
    public bool m_OpenProfilePanel = false;

    public UIPanelManager()
        : base()
    {
    }

    /// <summary>
    /// Runs when the singleton base sets the manager up. The SetDontDestroy call lets cached panels
    /// outlive individual scenes, and Restore handles them on scene changes.
    /// </summary>
    public override void OnInitialize()
    {
        SetDontDestroy();
    }

    /// <summary>
    /// Destroys every cached instance and then every tracked popup with DestroyImmediate. Popups
    /// come from Get&lt;T&gt;, so they also sit in Container. By the second loop, Unity's
    /// overloaded null check already reports them destroyed, and the item != null guard skips them.
    /// </summary>
    public override void OnFinalize()
    {
        if (this.Container != null && 0 < this.Container.Count)
        {
            foreach (CKMonoBehaviour item in this.Container.Values)
            {
                if (item != null)
                {
                    GameObject.DestroyImmediate(item.gameObject);
                }
            }
        }
        if (this.OpenPopupList != null && 0 < this.OpenPopupList.Count)
        {
            foreach (CKMonoBehaviour item in this.OpenPopupList.Values)
            {
                if (item != null)
                {
                    GameObject.DestroyImmediate(item.gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Starts async loads for each preload entry that has a non-blank name and is not cached yet.
    /// The resource table is queried by file name without extension. If an entry has no table row,
    /// the method logs and returns, so any entries after it are not loaded in this call.
    /// </summary>
    public void StartLoad()
    {
        Dictionary<string, CKLoadData> list = new Dictionary<string, CKLoadData>();
        list = GetLoadList();

        if (list != null && list.Count > 0)
        {
            foreach (CKLoadData item in list.Values)
            {
                if (string.IsNullOrEmpty(item.m_strName))
                {
                    continue;
                }

                // For example, a name such as "UI/ShopPanel.prefab" becomes "ShopPanel" for the
                // table lookup. The full name is still used as the Container key and as the type
                // passed to Create.
                string fileName = Path.GetFileNameWithoutExtension(item.m_strName);
                if (!this.Container.ContainsKey(item.m_strName))
                {
                    CKResourcesTableInfo pTable = Single.Table.GetResourcesInfo(fileName);

                    // 리소스 테이블에 테이블을 가져오지 못할 경우(js 리스팅이 되지 않았는데 코드가 추가되었을 경우)
                    if (pTable == null)
                    {
                        UnityEngine.Debug.LogFormat("리소스 테이블에 {0}가 없습니다.(파일이 없거나 리소스 리스팅이 안되었음)", item.m_strName);

                        return;
                    }

                    LoadAsync(pTable, item.m_strName);
                }
            }
        }
    }

    /// <summary>
    /// Requests the asset at the table path and lets Single.Coroutine.Async run the callback with
    /// the request. On success the asset is registered in Single.Resource, and Create then
    /// instantiates and caches the panel under the given name. A null asset logs an error and
    /// nothing is cached.
    /// </summary>
    void LoadAsync(CKResourcesTableInfo pTable, string type)
    {
        ResourceRequest pRequest = Resources.LoadAsync(pTable.m_strPath);
        Single.Coroutine.Async((bool pIsDone) =>
            {
                if (null == pRequest.asset)
                {
                    Debug.LogError(string.Format("{0} 파일이 없습니다!!!", pTable.m_strPath));
                    return;
                }

                // The asset is stored under the lowercased table name, while Create looks it up
                // through GetGameObject with the type string unchanged.
                Single.Resource.Add(pTable.m_strName.ToLower(), pRequest.asset);
                Create(type);
            }
            , pRequest);
    }

    /// <summary>
    /// Builds the load map from the restaurant scene's preload list, one entry per name.
    /// Dictionary.Add throws ArgumentException if the list repeats a name.
    /// </summary>
    Dictionary<string, CKLoadData> GetLoadList()
    {
        List<string> list = Single.Table.GetPreLoadResourcesList(eSceneType.Restaurant);

        Dictionary<string, CKLoadData> list2 = new Dictionary<string, CKLoadData>();
        for (int i = 0; i < list.Count; i++)
        {
            list2.Add(list[i], CreateLoadInfo(list[i]));
        }

        return list2;
    }

    /// <summary>
    /// Wraps a name as a Resources-type load entry; only the data type and name are set.
    /// </summary>
    public CKLoadData CreateLoadInfo(string strName)
    {
        CKLoadData pInfo = new CKLoadData();
        pInfo.m_eDataType = eDataType.Resources;
        pInfo.m_strName = strName;

        return pInfo;
    }

    /// <summary>
    /// Instantiates a panel through Single.Resource.GetGameObject, fetches the component whose
    /// class name equals the given string, and parks it hidden under this manager at the origin
    /// with zero scale. It caches the first instance per name and calls IView.Initialize when the
    /// panel implements it. Returns null, after logging, when either the object or the component is
    /// missing. Get&lt;T&gt; therefore yields null for that type.
    /// </summary>
    GameObject Create(string type)
    {
        GameObject obj = Single.Resource.GetGameObject(type.ToString());
        if (obj == null)
        {
            Debug.LogError("UI Panel - Create GameObject Failed!!!! - " + type.ToString());
            return null;
        }

        // GetComponent(string) looks the component up by class name, so the resource name must
        // match the panel class name exactly.
        CKMonoBehaviour mono = obj.GetComponent(type) as CKMonoBehaviour;
        if (mono == null)
        {
            Debug.LogError("UI Panel - Get Component Failed!!!! - " + type.ToString());
            return null;
        }

        mono.SetActive(false);
        mono.transform.SetParent(this, false);
        mono.transform.localPosition = Vector3.zero;
        // Panels opened through OpenPanel and OpenPopup are set to zero scale again before BringIn
        // runs. The master, levelup and chef openers set Vector3.one themselves.
        mono.transform.localScale = Vector3.zero;

        if (Container.ContainsKey(type) == false)
        {
            Container.Add(type, mono);
        }

        // 팝업창같은 녀석들은 아직 초기화가 되지 않았을 확률이 높습니다.
        // 되지 않았다면 수동으로 초기화를 해줍니다.
        IView pIView = mono as IView;
        if (pIView != null)
        {
            pIView.Initialize();
        }

        return obj;
    }

    /// <summary>
    /// Lazily creates T by its short Type.Name and returns the cached instance, or null when
    /// creation fails. A failing type retries Create, and logs again, on every call. Two classes
    /// with the same name in different namespaces would share one slot.
    /// </summary>
    public T Get<T>() where T : CKMonoBehaviour
    {
        Type type = typeof(T);
        if (Container.ContainsKey(type.Name) == false)
        {
            Create(type.Name);
        }

        if (Container.ContainsKey(type.Name))
        {
            return Container[type.Name] as T;
        }

        return null;
    }

    /// <summary>
    /// Hides the selected panel and clears the selection, calling Single.Orca.RollBack first. When
    /// RecipePanel is selected while ChallengePanel is open, the selection moves back to
    /// ChallengePanel and nothing is hidden, so closing a recipe opened over a challenge returns to
    /// the challenge.
    /// </summary>
    public void Dispose()
    {
        if (m_selectedPanel == null)
        {
            Debug.LogError("UI Panel Release Failed!!!!");
            return;
        }

        // These Get calls create RecipePanel and ChallengePanel if they are not cached yet, even
        // when the selected panel is neither.
        if (null != this.Get<RecipePanel>() && null != this.Get<ChallengePanel>() && m_selectedPanel == this.Get<RecipePanel>() && this.Get<ChallengePanel>().IsOpened())
        {
            this.m_selectedPanel = this.Get<ChallengePanel>();

            if (SelectServerSetting.m_ShowLog)
            {
                Debug.Log("m_selectedPanel's previous panel opened");
            }

            return;
        }

        // Each hide path here, in Dispose<T> and in onClosePopup calls RollBack, matching the
        // ShowFloatIcon call made when a panel or popup opens.
        Single.Orca.RollBack();

        m_selectedPanel.SetActive(false);
        m_selectedPanel = null;
    }

    /// <summary>
    /// Hides the cached instance of T whether or not it is the selected panel, and always clears
    /// m_selectedPanel. Unlike Get&lt;T&gt;, it never creates the panel; an uncached type returns
    /// without calling RollBack.
    /// </summary>
    public void Dispose<T>()
    {
        Type type = typeof(T);

        if (Container.ContainsKey(type.Name) == false)
        {
            return;
        }

        Single.Orca.RollBack();

        Container[type.Name].SetActive(false);
        m_selectedPanel = null;
    }

    /// <summary>
    /// Picks the canvas in priority order. First the global canvas while loading from the
    /// restaurant to login, then the restaurant canvas in the Restaurant scene, then the town
    /// canvas in the Town scene, then the global canvas as a fallback, otherwise null. For example,
    /// in Town outside that transition, the result is Single.UITown.m_pCanvas.
    /// </summary>
    public Canvas GetCanvas()
    {
        if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null
            && Single.UIGlobal.m_pGlobalCanvas.GetComponent<Canvas>() != null
            && Single.Scene.IsLoadingToLoginFromRestaurant())
        {
            return Single.UIGlobal.m_pGlobalCanvas.GetComponent<Canvas>();
        }
        else if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
        {
            return Single.UIRestaurant.GetCanvas();
        }
        else if (Single.Scene.GetCurrentScene() == eSceneType.Town)
        {
            return Single.UITown.m_pCanvas;
        }
        if (Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null
            && Single.UIGlobal.m_pGlobalCanvas.GetComponent<Canvas>() != null)
        {
            return Single.UIGlobal.m_pGlobalCanvas.GetComponent<Canvas>();
        }

        return null;
    }

    // 현재 모든 UIPanel창을 복구시킵니다.
    public void Restore()
    {
        // Dismisses the selected panel first. Then, for each cached instance implementing
        // IDismiss, every direct child BasePanel is mask-replaced and dismissed before the
        // instance itself. Instances without IDismiss are only re-parented and hidden.
        if (m_selectedPanel != null)
        {
            IDismiss pIDismiss = GetDismiss(m_selectedPanel);
            if (pIDismiss != null)
                pIDismiss.Dismiss();
        }

        if (Container != null && Container.Count > 0)
        {
            // Works on a snapshot of the values, so the Dismiss calls below run without the
            // dictionary being enumerated.
            List<CKMonoBehaviour> list = Container.Values.ToList<CKMonoBehaviour>();
            while (list.Count > 0)
            {
                var item = list[0];
                list.RemoveAt(0);

                if(item != null)
                {
                    IDismiss pIDismiss = GetDismiss(item);
                    if (pIDismiss != null)
                    {
                        foreach (Transform child in item.transform)
                        {
                            BasePanel panel = child.GetComponent<BasePanel>();
                            if (panel != null)
                            {
                                panel.Image_MaskReplace();
                                panel.Dismiss();
                            }
                        }
                        pIDismiss.Dismiss();
                    }

                    // Every instance goes back under the manager hidden, including ones that open
                    // calls moved onto a scene canvas.
                    item.transform.SetParent(this, false);
                    item.SetActive(false);
                }
            }
        }

        // The selection and popup tracking are dropped directly, without going through the close
        // handlers. The static BasePanel.bSoundOff_SceneMove flag is set for BasePanel's own use.
        m_selectedPanel = null;
        OpenPopupList.Clear();
        BasePanel.bSoundOff_SceneMove = true;
    }

    // Get<T>() 로 얻어진 UI 창을 보여줍니다.
    // 게임 내에서 [한번만] 사용되는 창에 인스턴싱해서 사용
    public void OpenPanel<T>(Action<T> onOpen = null, Action onClose = null) where T : CKMonoBehaviour
    {
        // Does nothing while a panel is already selected; only one exclusive panel exists at a
        // time. The selection is recorded before the canvas check.
        if (m_selectedPanel == null)
        {
            m_selectedPanel = Get<T>();

            var pCanvas = GetCanvas();

            if (m_selectedPanel == null)
                return;

            if (pCanvas == null)
                return;

            m_selectedPanel.SetActive(true);

            Type type = typeof(T);

            // WebViewPanel goes under the global canvas's dedicated web-view parent when one
            // exists; every other type goes to GetCanvas().
            if (type.Name.Equals("WebViewPanel") && Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null
                && Single.UIGlobal.m_pGlobalCanvas.m_WebViewParent != null)
            {
                m_selectedPanel.transform.SetParent(Single.UIGlobal.m_pGlobalCanvas.m_WebViewParent);
            }
            else
            {
                m_selectedPanel.transform.SetParent(pCanvas.transform);
            }
            m_selectedPanel.transform.localPosition = Vector3.zero;
            m_selectedPanel.transform.localScale = Vector3.zero;
            // As the last sibling, the panel draws above everything else under that parent.
            m_selectedPanel.transform.SetAsLastSibling();
            DispatcherObject pDispatcher = GetDispatcher(m_selectedPanel);
            if (pDispatcher == null) return;
            // onOpenedPanel later swaps this listener for the "close" listener. A panel that is
            // not a DispatcherObject stops here: it stays selected and visible, but gets no float
            // icon, callback or animation.
            pDispatcher.AddEventListener("opened", onOpenedPanel);

            Single.Orca.ShowFloatIcon(type.Name.ToString());

            // onOpen receives the same cached instance, already parented and active, before the
            // bring-in animation starts.
            if (onOpen != null)
                onOpen(Get<T>());

            // The "open" event comes from the manager itself, so listeners on the manager see
            // every exclusive-panel open.
            DispatchEvent(new BaseEvent("open", null));

            // 다음 프레임에 패널 애니메이션을 시작합니다.
            Single.Coroutine.NextUpdate(() =>
            {
                IBringIn pIBringIn = GetBringIn(m_selectedPanel);
                if (pIBringIn == null) return;
                pIBringIn.BringIn(onClose);
            });
        }
    }

    /// <summary>
    /// Same result as HasOpenedPanel.
    /// </summary>
    public bool IsOpenedPanel()
    {
        if (m_selectedPanel == null)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Forgets the selection without hiding the panel or removing its listeners.
    /// </summary>
    public void ClearOpenedPanel()
    {
        if (m_selectedPanel != null)
            m_selectedPanel = null;
    }

    public bool IsPopupOpened<T>() where T : CKMonoBehaviour
    {
        Type type = typeof(T);
        if (OpenPopupList == null) return false;
        if (OpenPopupList.ContainsKey(type.Name))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns the instance only while it is tracked as an open popup; unlike Get&lt;T&gt;, it
    /// never creates one.
    /// </summary>
    public T GetPopup<T>() where T : CKMonoBehaviour
    {
        Type type = typeof(T);

        if (OpenPopupList == null) return null;

        if (OpenPopupList.ContainsKey(type.Name))
        {
            return OpenPopupList[type.Name] as T;
        }

        return null;
    }

    /// <summary>
    /// Shows T as a stacked popup. It skips when T is already open as a popup, cannot be created,
    /// or is the currently selected panel. Otherwise it parents, registers, listens for "opened",
    /// shows the float icon, calls onOpen, and starts BringIn on the next frame.
    /// </summary>
    public void OpenPopup<T>(Action<T> onOpen = null, Action onClose = null) where T : CKMonoBehaviour
    {
        Type type = typeof(T);

        if (OpenPopupList == null) return;

        if (OpenPopupList.ContainsKey(type.Name))
        {
            return;
        }

        T popup = Get<T>();

        if (popup == null)
            return;

        if (m_selectedPanel == popup)   //미니게임 결과창에서 다시보기 팝업 오픈
            return;

        popup.SetActive(true);
        if (type.Name.Equals("WebViewPanel") && Single.UIGlobal != null && Single.UIGlobal.m_pGlobalCanvas != null
            && Single.UIGlobal.m_pGlobalCanvas.m_WebViewParent != null)
        {
            popup.transform.SetParent(Single.UIGlobal.m_pGlobalCanvas.m_WebViewParent);
        }
        else if (GetCanvas() != null)
        {
            popup.transform.SetParent(GetCanvas().transform);
        }
        popup.transform.localPosition = Vector3.zero;
        popup.transform.localScale = Vector3.zero;
        popup.transform.SetAsLastSibling();

        // The ContainsKey check at the top keeps this Add from throwing on a duplicate type name.
        OpenPopupList.Add(type.Name, popup);

        DispatcherObject pDispatcher = GetDispatcher(popup);
        if (pDispatcher == null) return;
        pDispatcher.AddEventListener("opened", onOpenedPopup);
        // 팝업도 항상 오픈시 플로팅폰 버튼이 나와야 할 수 있으니 팝업이 오픈될때도 호출해주자.
        Single.Orca.ShowFloatIcon(type.Name.ToString());

        if (onOpen != null)
            onOpen(popup);

        // 다음 프레임에 패널 애니메이션을 시작합니다.
        Single.Coroutine.NextUpdate(() =>
        {
            // Unlike OpenPanel, the closure captures this popup, so a later selection change does
            // not redirect the animation.
            IBringIn pIBringIn = GetBringIn(popup);
            if (pIBringIn == null) return;
            pIBringIn.BringIn(onClose);
        });
    }

    /// <summary>
    /// Opens the shop on the given tab. When a panel is already selected, the shop stacks on top as
    /// a popup, and in the Restaurant scene WarningPanel.Panel_Selected is pointed at it; otherwise
    /// the shop becomes the exclusive panel. Both Get calls create WarningPanel or ShopPanel if
    /// needed.
    /// </summary>
    public void OpenShopPanel(CShopMenuTabType _tabType = CShopMenuTabType.Premium, Action onClose = null)
    {
        //별도의 팝업으로 샵을 오픈한다....
        if (m_selectedPanel != null)
        {
            this.OpenPopup<ShopPanel>(
          w => {
              w.SetMenuTab(_tabType);

              if (Single.Scene.GetCurrentScene() == eSceneType.Restaurant)
              {
                  var pPanel = Get<WarningPanel>();
                  if (pPanel != null)
                  {
                      Get<WarningPanel>().Panel_Selected = Get<ShopPanel>();
                  }
              }
          }, onClose);
        }
        else if (m_selectedPanel == null) //current selected 된 최상위 패널이 없을때.
        {
            this.OpenPanel<ShopPanel>(
                w =>
                {
                    w.SetMenuTab(_tabType);
                }, onClose);
        }
    }

    /// <summary>
    /// lineCount defaults to 18 and is passed through unchanged to the window's SetDescription.
    /// </summary>
    public void OpenOkWindow(string text, Action onClose = null, int lineCount = 18)
    {
        OpenPopup<CommonView_OkWindow>(window => { window.SetDescription(text, lineCount); }, onClose);
    }
    public void OpenOkWindow2(string text, Action onClose = null, int lineCount = 18)
    {
        OpenPopup<CommonView_OkWindow2>(window => { window.SetDescription(text, lineCount); }, onClose);
    }
    /// <summary>
    /// Sets text, price and buy callback on the shared buy window; onClose reaches BringIn.
    /// </summary>
    public void OpenBuyWindow(string text, MONEY money, Action onBuy, Action onClose = null)
    {
        OpenPopup<CommonView_BuyWindow>(window => { window.SetDescription(text); window.SetMoney(money); window.SetOnBuy(onBuy); }, onClose);
    }

    /// <summary>
    /// onYes and onNo go to the window's buttons; onClose goes to BringIn, as in every popup here.
    /// </summary>
    public void OpenYesNoWindow(string text, UnityAction onYes, UnityAction onNo = null, Action onClose = null)
    {
        OpenPopup<CommonView_YesNoWindow>(
                window =>
                {
                    window.SetDescription(text);
                    window.SetOnYes(onYes);
                    window.SetOnNo(onNo);
                }, onClose);
    }

    public void OpenYesNoWindow2(string text, UnityAction onYes, UnityAction onNo = null, Action onClose = null)
    {
        OpenPopup<CommonView_YesNoWindow2>(
                window =>
                {
                    window.SetDescription(text);
                    window.SetOnYes(onYes);
                    window.SetOnNo(onNo);
                }, onClose);
    }

    /// <summary>
    /// Runs when the selected panel reports "opened". It ignores the event target, reads
    /// m_selectedPanel, moves its listener from "opened" to "close", and rebroadcasts "opened" from
    /// the manager with the manager's gameObject as target.
    /// </summary>
    void onOpenedPanel(BaseEvent _event)
    {
        if (m_selectedPanel != null)
        {
            DispatcherObject pDispatcher = GetDispatcher(m_selectedPanel);
            if (pDispatcher == null) return;
            pDispatcher.RemoveEventListener("opened", onOpenedPanel);
            pDispatcher.AddEventListener("close", onClosePanel);

            DispatchEvent(new BaseEvent("opened", gameObject));
        }
    }

    void onOpenedPopup(BaseEvent _event)
    {
        // Several popups can be open at once, so the event target, not a field, identifies which
        // popup finished opening.
        CKMonoBehaviour pMono = _event.GetTarget() as CKMonoBehaviour;

        if (pMono == null) return;
        DispatcherObject pDispatcher = GetDispatcher(pMono);
        if (pDispatcher == null) return;
        pDispatcher.RemoveEventListener("opened", onOpenedPopup);
        pDispatcher.AddEventListener("close", onClosePopup);
    }

    /// <summary>
    /// Shows a one-line dialogue for a plantation state change, then calls onClose. When the stored
    /// state already equals eState, or the tag and state give no text, onClose runs immediately and
    /// nothing is shown. The new state is stored before showing, so repeating the same call is a
    /// no-op.
    /// </summary>
    public void SetDialogue(PlantationTag eType, PlantationState eState, Action onClose = null)
    {
        if (eState == Single.GameInfo.GetPlantationState(eType))
        {
            if (onClose != null)
                onClose();

            return;
        }

        string strMsg = GetString(eType, eState);
        if (string.IsNullOrEmpty(strMsg))
        {
            if (onClose != null)
                onClose();

            return;
        }

        Single.GameInfo.SetPlantationState(eType, eState);

        // The dialogue window receives a one-element list with actor type from GetActorType and
        // direction 0.
        ActorDialogueInfo pInfo = new ActorDialogueInfo();
        pInfo.ActorType = GetActorType(eType);
        pInfo.ActorDirection = 0;
        pInfo.Dialogue = strMsg;

        // Town input stays ignored while the dialogue is up and is restored in the close callback
        // before the caller's onClose runs.
        Single.GameInfo.SetIgnoreTownInputEvent(true);
        Single.UIPanel.OpenPopup<CommonView_DialogueWindow>(window => { window.SetMessage(new List<ActorDialogueInfo> { pInfo }); },
            () =>
            {
                Single.GameInfo.SetIgnoreTownInputEvent(false);

                if (onClose != null)
                    onClose();
            });
    }

    /// <summary>
    /// Maps each tag to the actor type the dialogue window shows; tags not listed get 1.
    /// </summary>
    int GetActorType(PlantationTag eType)
    {
        switch (eType)
        {
            case PlantationTag.Farm:
                return 5;
            case PlantationTag.Ranch:
                return 4;
            case PlantationTag.Fishing:
                return 6;
            case PlantationTag.Forest:
                return 7;
            case PlantationTag.Mine:
                return 8;
            case PlantationTag.Store:
                return 9;
            case PlantationTag.Academy:
                return 2;
            default:
                return 1;
        }
    }

    /// <summary>
    /// Picks the string id by tag and state, with unmatched states falling to the tag's default id.
    /// Store only has an Event variant, and Academy has Event and CompletePlant. An unlisted tag
    /// gives an empty string, which SetDialogue treats as nothing to show.
    /// </summary>
    string GetString(PlantationTag eType, PlantationState eState)
    {
        switch (eType)
        {
            case PlantationTag.Farm:
                switch (eState)
                {
                    case PlantationState.Event:
                        return Single.Table.GetString(17030003);

                    case PlantationState.CompletePlant:
                        return Single.Table.GetString(17030002);

                    case PlantationState.Planting:
                        return Single.Table.GetString(17030001);

                    default:
                        return Single.Table.GetString(17030000);
                }

            case PlantationTag.Ranch:
                switch (eState)
                {
                    case PlantationState.Event:
                        return Single.Table.GetString(17050003);

                    case PlantationState.CompletePlant:
                        return Single.Table.GetString(17050002);

                    case PlantationState.Planting:
                        return Single.Table.GetString(17050001);

                    default:
                        return Single.Table.GetString(17050000);
                }

            case PlantationTag.Fishing:
                switch (eState)
                {
                    case PlantationState.Event:
                        return Single.Table.GetString(17070003);

                    case PlantationState.CompletePlant:
                        return Single.Table.GetString(17070002);

                    case PlantationState.Planting:
                        return Single.Table.GetString(17070001);

                    default:
                        return Single.Table.GetString(17070000);
                }

            case PlantationTag.Forest:
                switch (eState)
                {
                    case PlantationState.Event:
                        return Single.Table.GetString(17090003);

                    case PlantationState.CompletePlant:
                        return Single.Table.GetString(17090002);

                    case PlantationState.Planting:
                        return Single.Table.GetString(17090001);

                    default:
                        return Single.Table.GetString(17090000);
                }

            case PlantationTag.Mine:
                switch (eState)
                {
                    case PlantationState.Event:
                        return Single.Table.GetString(18010003);

                    case PlantationState.CompletePlant:
                        return Single.Table.GetString(18010002);

                    case PlantationState.Planting:
                        return Single.Table.GetString(18010001);

                    default:
                        return Single.Table.GetString(18010000);
                }

            case PlantationTag.Store:
                switch (eState)
                {
                    case PlantationState.Event:
                        return Single.Table.GetString(18050001);

                    default:
                        return Single.Table.GetString(18050000);
                }

            case PlantationTag.Academy:
                switch (eState)
                {
                    case PlantationState.Event:
                        return Single.Table.GetString(18030002);

                    case PlantationState.CompletePlant:
                        return Single.Table.GetString(18030001);

                    default:
                        return Single.Table.GetString(18030000);
                }

            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Asks the selected panel to dismiss itself after listening for its "close", so onClosePanel
    /// runs when it finishes. Nothing happens without a selection, a dispatcher or IDismiss.
    /// </summary>
    public void ClosePanel()
    {
        if (m_selectedPanel == null)
        {
            return;
        }

        DispatcherObject pDispatcher = GetDispatcher(m_selectedPanel);
        if (pDispatcher == null) return;
        pDispatcher.AddEventListener("close", onClosePanel);

        IDismiss pIDismiss = GetDismiss(m_selectedPanel);
        if (pIDismiss == null) return;
        pIDismiss.Dismiss();
    }

    /// <summary>
    /// Handles the selected panel's close. It detaches the listeners, including the LayoutPanel
    /// "selected" and FriendPanel "friend visit" forwards, and releases the panel through Dispose.
    /// Then it either forwards the close event or opens the panel UIRestaurant has queued next.
    /// </summary>
    void onClosePanel(BaseEvent _event)
    {
        if (m_selectedPanel != null)
        {
            DispatcherObject pDispatcher = GetDispatcher(m_selectedPanel);
            if (pDispatcher == null) return;
            pDispatcher.RemoveEventListener("close", onClosePanel);

            // Get<LayoutPanel>() and Get<FriendPanel>() create those panels if they are not cached
            // yet, only to compare them.
            if (m_selectedPanel.Equals(Get<LayoutPanel>()))
            {
                pDispatcher.RemoveEventListener("selected", onEvent);
            }
            else if (m_selectedPanel.Equals(Get<FriendPanel>()))
            {
                if (CharacterManager.Instance != null)
                    CharacterManager.Instance.SetProcessing(true);

                pDispatcher.RemoveEventListener("friend visit", onEvent);
            }

            // Dispose may move the selection back to ChallengePanel instead of clearing it.
            Dispose();

            // With no queued panel, the headhunting first-open flag is reset and the close event
            // is forwarded to the manager's listeners. When Single.UIRestaurant is null the else
            // branch runs, but both of its null checks skip, so nothing further happens.
            if (Single.UIRestaurant != null && Single.UIRestaurant.GetNextPanelType().Equals(MainScenePanelType.None))
            {
                var pHeadHunting = Get<HeadHuntingServicePanel>();
                if (pHeadHunting != null)
                {
                    pHeadHunting.Is_First_Main_Open = false;
                }

                if (_event != null)
                {
                    DispatchEvent(_event);
                }
            }
            else
            {
                if (Single.UIRestaurant != null)
                {
                    switch (Single.UIRestaurant.GetNextPanelType())
                    {
                        case MainScenePanelType.Shop_Coin:
                            this.OpenShopPanel(CShopMenuTabType.Coin);
                            break;
                        case MainScenePanelType.Shop_Ruby:
                            this.OpenShopPanel(CShopMenuTabType.Ruby);
                            break;
                        case MainScenePanelType.Shop_Premium:
                            this.OpenShopPanel(CShopMenuTabType.Premium);
                            break;
                        // The flag on ProfileUIPanel.Instance is set after OpenPanel returns,
                        // which is after onOpen but before the next-frame BringIn.
                        case MainScenePanelType.Panel_WaiterList:
                            Single.UIRestaurant.m_OpenWaiterList = true;
                            OpenPanel<ProfileUIPanel>();
                            ProfileUIPanel.Instance.AutoOpenWaiterListPanel = true;
                            break;
                        case MainScenePanelType.Panel_HeadHunting:
                            OpenPanel<HeadHuntingServicePanel>();
                            break;
                        case MainScenePanelType.Panel_Friend:
                            Single.UIRestaurant.Indicator_MainUI.Menu_Main.DispatchEvent(new GameEvent("main friend", gameObject));
                            break;
                        case MainScenePanelType.Restaurant_Friend:
                            Single.UIRestaurant.VisitFriendPanelByProfile(ProfileWaiterListPanel.Selected_Friend_UID);
                            break;
                        case MainScenePanelType.Panel_Gacha:
                            OpenPanel<GachaPanel>();
                            break;
                        default:
                            break;
                    }
                }

                if (Single.UIRestaurant != null)
                {
                    // Resetting after the switch means a queued panel opens only once.
                    Single.UIRestaurant.ResetNextPanel();
                }
            }
        }
    }

    /// <summary>
    /// Handles a popup's close using the event target. An instance not tracked, for example after
    /// Restore or ClearOpenedPopup cleared the list, only loses its listener. A tracked one has
    /// RollBack called, is hidden and is untracked.
    /// </summary>
    void onClosePopup(BaseEvent _event)
    {
        CKMonoBehaviour pMono = _event.GetTarget() as CKMonoBehaviour;

        if (pMono == null) return;
        DispatcherObject pDispatcher = GetDispatcher(pMono);
        if (pDispatcher == null) return;
        pDispatcher.RemoveEventListener("close", onClosePopup);

        if (OpenPopupList.ContainsValue(pMono) == false) return;

        foreach (KeyValuePair<string, CKMonoBehaviour> iter in this.OpenPopupList)
        {
            if (pMono != iter.Value)
            {
                continue;
            }

            Single.Orca.RollBack();

            pMono.SetActive(false);
            // The break right after Remove is required: changing a Dictionary during foreach makes
            // the next MoveNext throw InvalidOperationException.
            OpenPopupList.Remove(iter.Key);
            break;
        }
    }

    /// <summary>
    /// Shows the restaurant master panel with the given recipe and kind. It plays a UI sound and
    /// places the panel full-size on top of the current canvas. The panel is tracked neither as the
    /// selected panel nor as a popup, and no BringIn runs.
    /// </summary>
    public void OpenRestaurantMasterPanel(CUserRecipeInfo _info, string _kind)
    {
        if (Container.ContainsKey("RestaurantMasterPanel") == false)
        {
            CKMonoBehaviour target = Get<RestaurantMasterPanel>();
            if (target == null)
            {
                Debug.LogError("Create RestaurantMasterPanel Failed!!!!");
                return;
            }
        }

        CKSingleton<AudioManager>.Instance.PlayFX("ef_ui_05", false, string.Empty);

        RestaurantMasterPanel obj = Get<RestaurantMasterPanel>();
        if (obj != null)
        {
            obj.SetMasterInfo(_info, _kind);
            obj.SetActive(true);

            if (GetCanvas() != null)
            {
                obj.transform.SetParent(GetCanvas().transform);
            }
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;

            obj.transform.SetAsLastSibling();
        }
    }

    /// <summary>
    /// Closing goes through the panel's own close handler, not through Dispose or onClosePopup.
    /// </summary>
    public void CloseRestaurantMasterUI()
    {
        Get<RestaurantMasterPanel>().onCloseButton();
    }

    /// <summary>
    /// Shows the levelup panel full-size on the current canvas, outside the panel and popup
    /// tracking. With _depth 0 it keeps the position SetParent gives it, at the end of the
    /// children. Any other value sets the sibling index, so _depth 2 makes it the third child.
    /// </summary>
    public void OpenRestaurantLevelupPanel(int _depth = 0)
    {
        if (Container.ContainsKey("RestaurantLevelupPanel") == false)
        {
            CKMonoBehaviour target = Get<RestaurantLevelupPanel>();
            if (target == null)
            {
                Debug.LogError("Create RestaurantLevelupPanel Failed!!!!");
                return;
            }
        }

        RestaurantLevelupPanel obj = Get<RestaurantLevelupPanel>();
        if (obj != null)
        {
            obj.SetActive(true);

            if (GetCanvas() != null)
            {
                obj.transform.SetParent(GetCanvas().transform);
            }
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;

            if (_depth != 0)
            {
                obj.transform.SetSiblingIndex(_depth);
            }
        }
    }

    /// <summary>
    /// SetCurLevel runs before SetLevelupInfo, which builds the display for the level just set.
    /// </summary>
    public void SetLevelInfoOnRestaurantLevelupPanel(int curLevel)
    {
        RestaurantLevelupPanel obj = Get<RestaurantLevelupPanel>();
        if (obj != null)
        {
            obj.SetCurLevel(curLevel);
            obj.SetLevelupInfo();
        }
    }

    /// <summary>
    /// Creates the levelup panel if needed and reports whether it is active.
    /// </summary>
    public bool IsRetaurantLevelupOpen()
    {
        return Get<RestaurantLevelupPanel>().IsActive();
    }

    public void CloseRestaurantLevelupUI()
    {
        Get<RestaurantLevelupPanel>().onCloseButton();
    }

    /// <summary>
    /// Shows the get-chef panel full-size on the current canvas. Before that it sets the GetChef
    /// check-close flag on PleasureCapturePanel to false. Activation comes last, after parenting
    /// and placement.
    /// </summary>
    public void OpenGetChefPanel()
    {
        if (Container.ContainsKey("GetChefPanel") == false)
        {
            CKMonoBehaviour target = Get<GetChefPanel>();
            if (target == null)
            {
                Debug.LogError("Create GetChefPanel Failed!!!!");
                return;
            }
        }
        GetChefPanel obj = Get<GetChefPanel>();
        if (obj != null)
        {
            PleasureCapturePanel panel = Single.UIPanel.Get<PleasureCapturePanel>();
            panel.SetCheckClose(PleasureCapturePanel.CHECK_CLOSE.GetChef,false);
            if (GetCanvas() != null)
            {
                obj.SetParent(GetCanvas().transform, false);
            }
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;

            obj.SetActive(true);
        }
    }

    public bool IsGetChefUIOpened()
    {
        return Get<GetChefPanel>().IsActive();
    }

    /// <summary>
    /// Hides the panel directly and clears Single.User.bRequestChef.
    /// </summary>
    public void CloseGetChefPanel()
    {
        Get<GetChefPanel>().SetActive(false);
        Single.User.bRequestChef = false;
    }

    // 공통창의 메시지를 출력.
    public void OpenCommonMessagePanel(WarningMessageText _index, bool _buttonshow, bool _changeNChar = false, string _changeWords = "", bool _xButtonShow = true, bool _lineshift = false, string errormsg = "")
    {
        // Fills the shared WarningPanel for the given message index and opens it as a popup. The
        // switch overwrites the message set by the block above it; indexes with no case keep that
        // earlier message. If WarningPanel is already open, OpenPopup returns early, so the text
        // and button mode change in place.
        Get<WarningPanel>().IsUsingOk(_buttonshow);

        string t = string.Empty;

        if (_lineshift)
        {
            if (_changeNChar)
                t = t.Replace("n", _changeWords);

            string[] array = t.Split(',');
            string final = string.Empty;
            for (int i = 0; i < array.Length; ++i)
            {
                if (i == 0)
                    final = array[i];
                else
                    final = final + "\n" + array[i];
            }
            Get<WarningPanel>().SetMessage(final);
        }
        else
        {
            if (_changeNChar)
                t = t.Replace("n", _changeWords);

            Get<WarningPanel>().SetMessage(t);
        }

        string ResultString = string.Empty;
        switch (_index)
        {
            case WarningMessageText.NetworkError:
                ResultString = Single.Table.GetString(STRING_NETWORKERROR);
                Get<WarningPanel>().SetMessage(ResultString);
                break;
            case WarningMessageText.EXPAND_MAP:
                ResultString = Single.Table.GetString(STRING_EXPAND_MAP);
                // _changeWords fills both parameters of the template.
                ResultString = StringUtility.ReplaceByParameter(ResultString, _changeWords, _changeWords);
                Get<WarningPanel>().SetMessage(ResultString);
                break;

            case WarningMessageText.EXPAND_FLOOR:
                ResultString = Single.Table.GetString(STRING_EXPAND_FLOOR);
                ResultString = StringUtility.ReplaceByParameter(ResultString, _changeWords, _changeWords);

                Get<WarningPanel>().SetMessage(ResultString);
                break;

            case WarningMessageText.MAXSIZEOVER:
                ResultString = Single.Table.GetString(STRING_MAX_SIZE_OVER);
                Get<WarningPanel>().SetMessage(ResultString);
                break;

            case WarningMessageText.HasNotEnoughDistribution:
                ResultString = Single.Table.GetString(STRING_HAS_NOT_ENOUGH_DISTRIBUTION);
                Get<WarningPanel>().SetMessage(ResultString);
                break;

            case WarningMessageText.LackOfRuby:
                ResultString = Single.Table.GetString(STRING_LACK_OF_RUBY);
                Get<WarningPanel>().SetMessage(ResultString);
                break;

            case WarningMessageText.AlreadyComplete:
                ResultString = Single.Table.GetString(STRING_ALREADY_COMPLETE);
                Get<WarningPanel>().SetMessage(ResultString);
                break;

            case WarningMessageText.HAS_NO_FRIEND:
                ResultString = Single.Table.GetString(STRING_HAS_NO_FRIEND);
                Get<WarningPanel>().SetMessage(ResultString);
                break;

            case WarningMessageText.LackOfCoin:
                ResultString = Single.Table.GetString(STRING_LACK_OF_COIN);
                Get<WarningPanel>().SetMessage(ResultString);
                break;

            case WarningMessageText.LOGIN_COIN:
                ResultString = Single.Table.GetString(STRING_LOGIN_COIN);
                // The offline coin amount is inserted into the text.
                ResultString = StringUtility.ReplaceByParameter(ResultString, Single.User.OfflineCoin.ToString());
                Get<WarningPanel>().SetMessage(ResultString);
                break;
            case WarningMessageText.LackOfBodypointAndUseRecover:
                ResultString = Single.Table.GetString(STRING_LACK_OF_BODYPOINT_AND_USER_RECOVER);
                Get<WarningPanel>().SetMessage(ResultString);
                break;
            case WarningMessageText.LackOfBodypointAndBuyRecover:
                ResultString = Single.Table.GetString(STRING_LACK_OF_BODYPOINT_AND_BUY_RECOVER);
                Get<WarningPanel>().SetMessage(ResultString);
                break;
            case WarningMessageText.LackOfCookpointAndUseRecover:
                // Uses STRING_USE_CPDRINK, which has the same id as
                // STRING_LACK_OF_COOKPOINT_AND_USER_RECOVER.
                ResultString = Single.Table.GetString(STRING_USE_CPDRINK);
                Get<WarningPanel>().SetMessage(ResultString);
                break;
            case WarningMessageText.LackOfCookpointAndBuyRecover:
                ResultString = Single.Table.GetString(STRING_LACK_OF_COOKPOINT_AND_BUY_RECOVER);
                Get<WarningPanel>().SetMessage(ResultString);
                break;

            case WarningMessageText.USE_RUBY:
                ResultString = Single.Table.GetString(STRING_USE_RUBY);
                Get<WarningPanel>().SetMessage(ResultString);
                break;

            case WarningMessageText.FRIEND_NO_FOOD:
                ResultString = Single.Table.GetString(10010052);
                Get<WarningPanel>().SetMessage(ResultString);
                break;
            case WarningMessageText.QUICK_COOK_BY_RUBY:
                ResultString = Single.Table.GetString(STRING_QUICK_COOK_BY_RUBY);
                // The cost comes from the current text of the cook menu's quick-cost label, so
                // that label must already be filled.
                ResultString = StringUtility.ReplaceByParameter(ResultString, Single.UIRestaurant.Menu_CookDispose.Text_QuickCost.text);
                Get<WarningPanel>().SetMessage(ResultString);
                break;

            case WarningMessageText.BOIL_FOOD_BY_RUBY:
                ResultString = Single.Table.GetString(STRING_BOIL_FOOD_BY_RUBY);
                // The template gets a cost of 1. If Ruby is below 1, the lack-of-ruby text
                // replaces it: Ruby 0 gives the shortage text, and Ruby 1 keeps the prompt.
                ResultString = StringUtility.ReplaceByParameter(ResultString, 1.ToString());

                int ruby = Single.User.Ruby;
                if (ruby < 1)
                {
                    ResultString = Single.Table.GetString(STRING_LACK_OF_RUBY);
                }

                Get<WarningPanel>().SetMessage(ResultString);
                break;

            case WarningMessageText.USE_CP_DRINK:
                ResultString = Single.Table.GetString(STRING_USE_CPDRINK);
                Get<WarningPanel>().SetMessage(ResultString);
                break;

            case WarningMessageText.USE_MAKANAI_TICKET:
                ResultString = Single.Table.GetString(STRING_USE_MAKANAI_TICKET);

                // The checks run in order and each overwrites the one before. When body points are
                // full and fever is at its maximum, the fever text is the one shown.
                if (Single.User.BodyPowerPoint >= Single.User.MaxBodyPowerPoint)
                {
                    ResultString = Single.Table.GetString(1010048);
                }
                if (Single.User.Feverpoint >= Single.Table.GetHappyFeverPointInfo().m_HappyFeverMax)
                {
                    ResultString = Single.Table.GetString(1010050);
                }

                Get<WarningPanel>().SetMessage(ResultString);
                break;

            case WarningMessageText.BODYPOINT_FULL:
                ResultString = Single.Table.GetString(STRING_FULL_OF_BODYPOINT);
                Get<WarningPanel>().SetMessage(ResultString);
                break;

            case WarningMessageText.COOKPOINT_FULL:
                ResultString = Single.Table.GetString(STRING_FULL_OF_COOKPOINT);
                Get<WarningPanel>().SetMessage(ResultString);
                break;

            case WarningMessageText.SPINE_ERROR:
                ResultString = errormsg;
                Get<WarningPanel>().SetMessage(ResultString);
                break;
            case WarningMessageText.RESUME_FROM_PAUSE:
                ResultString = "resumt from pause";
                Get<WarningPanel>().SetMessage(ResultString);
                break;
            case WarningMessageText.QUEST_QUICK_COMPLETE:
                Get<WarningPanel>().SetMessage(Single.Table.GetString(STRING_QUEST_QUICK_FINISH));
                break;

            case WarningMessageText.USE_EAT_STICK:
                {
                    // A count of exactly 1 is treated as no friends. The OK-only button is forced,
                    // and UIRestaurant.m_WarningMessage is set so the caller can tell this case
                    // from a normal use prompt.
                    var CUserFriendList = Single.User.GetFriendInfoListByFriendType(CFriendType.Friend);

                    //SNS친구를 불가능하다.
                    //자신은 제외.
                    if (CUserFriendList.Count == 1)
                    {
                        ResultString = Single.Table.GetString(STRING_NO_FRIEND_USE_EAT_STICK);
                        Get<WarningPanel>().SetMessage(ResultString);
                        Get<WarningPanel>().IsUsingOk(true); //OK 버튼만 있는 강제 안내창.
                        Single.UIRestaurant.m_WarningMessage = WarningMessageText.USE_EAT_STICK_AND_NO_FRIEND;
                    }
                    else
                    {
                        ResultString = Single.Table.GetString(STRING_USE_ITEM);
                        ResultString = StringUtility.ReplaceByParameter(ResultString, Single.Table.GetString(STRING_EAT_STICK));
                        Get<WarningPanel>().SetMessage(ResultString);
                    }
                }
                break;
            case WarningMessageText.USE_PALM_STICK:
                {
                    var CUserFriendList = Single.User.GetFriendInfoListByFriendType(CFriendType.Friend);

                    // Same rule as the eat-stick case: exactly one Friend entry forces OK-only and
                    // records the no-chef variant in m_WarningMessage.
                    if (CUserFriendList.Count == 1)
                    {
                        ResultString = Single.Table.GetString(STRING_NO_SHEF_USE_PALM_STICK);
                        Get<WarningPanel>().SetMessage(ResultString);
                        Get<WarningPanel>().IsUsingOk(true); //OK 버튼만 있는 강제 안내창.
                        Single.UIRestaurant.m_WarningMessage = WarningMessageText.USE_PALM_STICK_AND_NO_SHEF;
                    }
                    else
                    {
                        ResultString = Single.Table.GetString(STRING_USE_ITEM);
                        ResultString = StringUtility.ReplaceByParameter(ResultString, Single.Table.GetString(STRING_PALM_STICK));
                        Get<WarningPanel>().SetMessage(ResultString);
                    }
                }
                break;
            case WarningMessageText.EditWillbeErase: // Edit되어진것들이 사라질려고 한다. 경고를 주자.
                ResultString = Single.Table.GetString(5010046);
                Get<WarningPanel>().SetMessage(ResultString);
                break;
            case WarningMessageText.LIMIT_LEVEL_CHALLENGE:
                ResultString = Single.Table.GetString(STRING_LIMIT_LEVEL_CHALLENGE);
                Get<WarningPanel>().SetMessage(ResultString);
                break;
            case WarningMessageText.LACK_OF_EAT_STICK:
                ResultString = Single.Table.GetString(STRING_ADDITIONAL_PURCHASE_IN_SHEF_MODE);
                ResultString = StringUtility.ReplaceByParameter(ResultString, Single.Table.GetString(STRING_EAT_STICK));
                Get<WarningPanel>().SetMessage(ResultString);
                break;
            case WarningMessageText.LACK_OF_PALM_STICK:
                ResultString = Single.Table.GetString(STRING_ADDITIONAL_PURCHASE_IN_SHEF_MODE);
                ResultString = StringUtility.ReplaceByParameter(ResultString, Single.Table.GetString(STRING_PALM_STICK));
                Get<WarningPanel>().SetMessage(ResultString);
                break;
            case WarningMessageText.LACK_OF_MAKANAI_TICKET:
                ResultString = Single.Table.GetString(STRING_ADDITIONAL_PURCHASE_IN_SHEF_MODE);
                ResultString = StringUtility.ReplaceByParameter(ResultString, Single.Table.GetString(STRING_MAKANAI_TICKET));
                Get<WarningPanel>().SetMessage(ResultString);
                break;
            case WarningMessageText.LACK_OF_CPDRINK:
                ResultString = Single.Table.GetString(STRING_ADDITIONAL_PURCHASE_IN_SHEF_MODE);
                ResultString = StringUtility.ReplaceByParameter(ResultString, Single.Table.GetString(STRING_CP_DRINK));
                Get<WarningPanel>().SetMessage(ResultString);
                break;

            case WarningMessageText.USE_EAT_STICK_AND_FRIEND_COUNT:

                // Counts Friend entries whose FriendUID is above Constants.FRIEND_GM_RANGE and
                // passes each counted entry to Single.User.ChangeFriendInfo. With three entries of
                // which two are above the constant, the text shows 2 and the menu's
                // EattingCountByByStick.
                var CUserFriendList1 = Single.User.GetFriendInfoListByFriendType(CFriendType.Friend);
                int RealCount1 = 0;

                for (int i = 0; i < CUserFriendList1.Count; ++i)
                {
                    var iter = CUserFriendList1[i];
                    if (iter.FriendUID > Constants.FRIEND_GM_RANGE)
                    {
                        var info = CUserFriendList1[i];
                        RealCount1 += 1;
                        Single.User.ChangeFriendInfo(info);
                    }
                }

                ResultString = Single.Table.GetString(STRING_FRIEND_COUNT_USE_EAT_STICK);
                ResultString = StringUtility.ReplaceByParameter(ResultString, RealCount1.ToString(), Single.UIRestaurant.Menu_Chef.EattingCountByByStick.ToString());
                Get<WarningPanel>().SetMessage(ResultString);
                break;
            case WarningMessageText.USE_PALM_STICK_AND_SHEF_COUNT:

                int ShefCount = 0;
                int RealCount = 0;
                // Counts Friend entries above FRIEND_GM_RANGE the same way, passing each to
                // ChangeFriendInfo. The text shows that count and the menu's
                // StrokeCountByUseStick.
                var CUserFriendList2 = Single.User.GetFriendInfoListByFriendType(CFriendType.Friend);

                for (int i = 0; i < CUserFriendList2.Count; ++i)
                {
                    if (CUserFriendList2[i].FriendUID > Constants.FRIEND_GM_RANGE)
                    {
                        RealCount += 1;
                        var info = CUserFriendList2[i];
                        if (info.StrokeRemainCount > 0)
                        {
                            ShefCount += 1;
                        }
                        Single.User.ChangeFriendInfo(info);
                    }
                }

                ResultString = Single.Table.GetString(STRING_SHEC_COUNT_USE_PALM_STICK);
                ResultString = StringUtility.ReplaceByParameter(ResultString, RealCount.ToString(), Single.UIRestaurant.Menu_Chef.StrokeCountByUseStick.ToString());
                Get<WarningPanel>().SetMessage(ResultString);
                break;
            case WarningMessageText.NOT_EXIST_TO_SELL_ITEM:
                ResultString = Single.Table.GetString(STRING_NOT_EXIST_TO_SELL_ITEM);
                Get<WarningPanel>().SetMessage(ResultString);
                break;
            case WarningMessageText.NOT_EXIST_TO_PLACE:
                ResultString = Single.Table.GetString(STRING_NOT_EXIST_TO_PLACE);
                Get<WarningPanel>().SetMessage(ResultString);
                break;
            case WarningMessageText.CHANGE_PASSWORD:
                ResultString = Single.Table.GetString(15050008);
                ResultString = StringUtility.ReplaceByParameter(ResultString, Single.UIRestaurant.GetPasswordToChange());
                Get<WarningPanel>().SetMessage(ResultString);
                break;
            case WarningMessageText.MOVE_DATA:
                ResultString = Single.Table.GetString(15050009);
                Get<WarningPanel>().SetMessage(ResultString);
                break;
            case WarningMessageText.EXIT_GAME:
                ResultString = Single.Table.GetString(STRING_EXIT_GAME);
                Get<WarningPanel>().SetMessage(ResultString);
                break;
            case WarningMessageText.NO_ENTER_MYROOM:
                ResultString = Single.Table.GetString(15030020);
                Get<WarningPanel>().SetMessage(ResultString);
                break;
        }

        // complete and cancel from WarningPanel are rebroadcast by onEvent to the manager's own
        // listeners; the listeners are added on every call.
        Get<WarningPanel>().AddEventListener("complete", onEvent);
        Get<WarningPanel>().AddEventListener("cancel", onEvent);

        OpenPopup<WarningPanel>();
    }

    /// <summary>
    /// Shows one of three item-store messages, with no complete or cancel forwarding. For
    /// AllItemStore, every floor except BFloor1 gets STRING_RESTORE_DISTRIBUTION_BY_FOOD, and
    /// BFloor1 gets the my-room text. Any other index leaves ResultString empty.
    /// </summary>
    public void OpenMultiCommonMessagePanel(WarningMessageText _index, bool _buttonshow)
    {
        string ResultString = string.Empty;
        switch (_index)
        {
            case WarningMessageText.RESTORE_DISTRIBUTION_BY_FOOD:
                ResultString = Single.Table.GetString(6010001);
                break;
            case WarningMessageText.RESTORE_COOKING_GONRO:
                ResultString = Single.Table.GetString(STRING_RESTORE_COOKING_GONRO);
                break;
            case WarningMessageText.AllItemStore:
                if (Single.User.m_eCurFloor != CobjectLocation.BFloor1)
                {
                    ResultString = Single.Table.GetString(STRING_RESTORE_DISTRIBUTION_BY_FOOD);
                }
                else
                {
                    ResultString = Single.Table.GetString(STRING_ALL_ITEM_STORE_MYROOM);
                }
                break;
        }

        Get<WarningPanel>().IsUsingOk(_buttonshow);
        Get<WarningPanel>().SetMessage(ResultString);

        OpenPopup<WarningPanel>();
    }

    /// <summary>
    /// Fills FriendProfilePanel from a visit response: recipe info, name, ranking titles and
    /// counts, privacy covers and waiter id. The name comes from the local friend entry when its
    /// FriendUID is non-zero, and from the response otherwise.
    /// </summary>
    public void SetFriendProfile(Res_VisitSocial _result)
    {
        CUserFriendInfo pFriend = Single.User.GetFriendInfoByUID((ulong)_result.SocialUserId);

        FriendProfilePanel pPanel = this.Get<FriendProfilePanel>();
        if (pPanel != null)
        {
            pPanel.SetRecipeInfo(_result.ExpertExpList);

            if (pFriend.FriendUID == 0)
            {
                pPanel.friendUI.Text_Name.text = _result.Name;
            }
            else
            {
                pPanel.friendUI.Text_Name.text = pFriend.Name;
            }

            float f1 = Single.Table.GetRestaurantExpData(_result.Level - 1).exp;
            if (f1 < 0)
                f1 = 0;

            float f2 = _result.Exp - f1;
            float f3 = Single.Table.GetRestaurantExpData(_result.Level).exp - f1;

            // Counts start as "-" and are only replaced by a positive ranking from the response.
            pPanel.friendUI.Text_RankingCount[(int)ProfileRankingType.Fever].text = "-";
            pPanel.friendUI.Text_RankingCount[(int)ProfileRankingType.Collection_Grade].text = "-";
            pPanel.friendUI.Text_RankingCount[(int)ProfileRankingType.Collection_Seasoning].text = "-";
            pPanel.friendUI.Text_RankingCount[(int)ProfileRankingType.Collection_Amount].text = "-";

            pPanel.friendUI.Text_RankingTitle[(int)ProfileRankingType.Fever].text = Single.Table.GetString(4010009);
            pPanel.friendUI.Text_RankingTitle[(int)ProfileRankingType.Collection_Grade].text = Single.Table.GetString(4010010);
            pPanel.friendUI.Text_RankingTitle[(int)ProfileRankingType.Collection_Seasoning].text = Single.Table.GetString(4010012);
            pPanel.friendUI.Text_RankingTitle[(int)ProfileRankingType.Collection_Amount].text = Single.Table.GetString(4010014);
            pPanel.friendUI.Text_RankingTitle[(int)ProfileRankingType.Collection_Sum].text = Single.Table.GetString(4010015);
            pPanel.friendUI.Text_RankingTitle[(int)ProfileRankingType.Header_Order].text = Single.Table.GetString(4010011);

            // The friend's option is stored first; the toggle list is read after that.
            Single.User.SetFriendGameOption(_result.GameOption);
            List<GameOptionType> pOptionList = OptionManager.CheckOptionToggleByType();
            Single.User.SetShowMyRoom(pOptionList.Contains(GameOptionType.PublicMyRoom));
            // Each enabled option hides its secret cover (indexes 1 to 6) or shows the security
            // code. The matching negative checks below show the cover or print "-", so every cover
            // ends in a defined state.
            if (pOptionList.Contains(GameOptionType.SecurityCode))
            {
                pPanel.friendUI.Text_Code.text = _result.SecurityCode.ToString();
            }
            if (pOptionList.Contains(GameOptionType.RankingEventChallenge))
            {
                pPanel.friendUI.Image_Secret[1].gameObject.SetActive(false);
            }
            if (pOptionList.Contains(GameOptionType.RankingDelivery))
            {
                pPanel.friendUI.Image_Secret[2].gameObject.SetActive(false);
            }
            if (pOptionList.Contains(GameOptionType.RankingCollectionQuantity))
            {
                pPanel.friendUI.Image_Secret[3].gameObject.SetActive(false);
            }
            if (pOptionList.Contains(GameOptionType.RankingCollectionMaxSize))
            {
                pPanel.friendUI.Image_Secret[4].gameObject.SetActive(false);
            }
            if (pOptionList.Contains(GameOptionType.RankingCollectionTotalSize))
            {
                pPanel.friendUI.Image_Secret[5].gameObject.SetActive(false);
            }
            if (pOptionList.Contains(GameOptionType.RankingSales))
            {
                pPanel.friendUI.Image_Secret[6].gameObject.SetActive(false);
            }
            if (!pOptionList.Contains(GameOptionType.SecurityCode))
            {
                pPanel.friendUI.Text_Code.text = "-";
            }
            if (!pOptionList.Contains(GameOptionType.RankingEventChallenge))
            {
                pPanel.friendUI.Image_Secret[1].gameObject.SetActive(true);
            }
            if (!pOptionList.Contains(GameOptionType.RankingDelivery))
            {
                pPanel.friendUI.Image_Secret[2].gameObject.SetActive(true);
            }
            if (!pOptionList.Contains(GameOptionType.RankingCollectionQuantity))
            {
                pPanel.friendUI.Image_Secret[3].gameObject.SetActive(true);
            }
            if (!pOptionList.Contains(GameOptionType.RankingCollectionMaxSize))
            {
                pPanel.friendUI.Image_Secret[4].gameObject.SetActive(true);
            }
            if (!pOptionList.Contains(GameOptionType.RankingCollectionTotalSize))
            {
                pPanel.friendUI.Image_Secret[5].gameObject.SetActive(true);
            }
            if (!pOptionList.Contains(GameOptionType.RankingSales))
            {
                pPanel.friendUI.Image_Secret[6].gameObject.SetActive(true);
            }

            //기본값으로 서버에서 주기전까진 -,- 표시를띄어줌.
            //0은 표시금지.
            pPanel.friendUI.Text_RankingCount[(int)ProfileRankingType.Collection_Seasoning].text = "-";
            pPanel.friendUI.Text_RankingCount[(int)ProfileRankingType.Collection_Amount].text = "-";
            pPanel.friendUI.Text_RankingCount[(int)ProfileRankingType.Collection_Sum].text = "-";
            // RankingType maps as follows: 3 to Fever, 4 to Collection_Grade, 1 to Header_Order,
            // and 2 to a collection slot chosen by SizeType (1 Seasoning, 2 Amount, 3 Sum). For
            // example, {RankingType 2, SizeType 3, Ranking 7} puts string 16010013 filled with "7"
            // in Collection_Sum. A non-positive ranking writes "-" for types 1, 3 and 4, and
            // leaves type 2 slots unchanged.
            if (_result.RankingDataList != null && _result.RankingDataList.Count > 0)
            {
                for (int i = 0; i < _result.RankingDataList.Count; ++i)
                {

                    if (_result.RankingDataList[i].RankingType == 3)
                    {
                        if (_result.RankingDataList[i].Ranking > 0)
                        {
                            int result1 = _result.RankingDataList[i].Ranking;
                            string result1parse = StringUtility.ReplaceByParameter(Single.Table.GetString(16010013), result1.ToString());
                            pPanel.friendUI.Text_RankingCount[(int)ProfileRankingType.Fever].text = result1parse;
                        }
                        else
                        {
                            pPanel.friendUI.Text_RankingCount[(int)ProfileRankingType.Fever].text = "-";
                        }
                    }
                    if (_result.RankingDataList[i].RankingType == 4)
                    {
                        if (_result.RankingDataList[i].Ranking > 0)
                        {
                            int result1 = _result.RankingDataList[i].Ranking;
                            string result1parse = StringUtility.ReplaceByParameter(Single.Table.GetString(16010013), result1.ToString());
                            pPanel.friendUI.Text_RankingCount[(int)ProfileRankingType.Collection_Grade].text = result1parse;
                        }
                        else
                        {
                            pPanel.friendUI.Text_RankingCount[(int)ProfileRankingType.Collection_Grade].text = "-";
                        }
                    }
                    if (_result.RankingDataList[i].RankingType == 1)
                    {
                        if (_result.RankingDataList[i].Ranking > 0)
                        {
                            int result1 = _result.RankingDataList[i].Ranking;
                            string result1parse = StringUtility.ReplaceByParameter(Single.Table.GetString(16010013), result1.ToString());
                            pPanel.friendUI.Text_RankingCount[(int)ProfileRankingType.Header_Order].text = result1parse;
                        }
                        else
                        {
                            pPanel.friendUI.Text_RankingCount[(int)ProfileRankingType.Header_Order].text = "-";
                        }
                    }
                    if (_result.RankingDataList[i].RankingType == 2)
                    {
                        if (_result.RankingDataList[i].Ranking > 0)
                        {
                            int result1 = _result.RankingDataList[i].Ranking;
                            if (_result.RankingDataList[i].SizeType == 2)
                            {
                                string result1parse = StringUtility.ReplaceByParameter(Single.Table.GetString(16010013), result1.ToString());
                                pPanel.friendUI.Text_RankingCount[(int)ProfileRankingType.Collection_Amount].text = result1parse;
                            }
                            else if (_result.RankingDataList[i].SizeType == 1)
                            {
                                string result1parse = StringUtility.ReplaceByParameter(Single.Table.GetString(16010013), result1.ToString());
                                pPanel.friendUI.Text_RankingCount[(int)ProfileRankingType.Collection_Seasoning].text = result1parse;
                            }
                            else if (_result.RankingDataList[i].SizeType == 3)
                            {
                                string result1parse = StringUtility.ReplaceByParameter(Single.Table.GetString(16010013), result1.ToString());
                                pPanel.friendUI.Text_RankingCount[(int)ProfileRankingType.Collection_Sum].text = result1parse;
                            }
                        }
                    }
                }
            }
            else if (_result.RankingDataList != null && _result.RankingDataList.Count == 0)
            {
                pPanel.friendUI.Text_RankingCount[(int)ProfileRankingType.Fever].text = "-";
                pPanel.friendUI.Text_RankingCount[(int)ProfileRankingType.Collection_Grade].text = "-";
                pPanel.friendUI.Text_RankingCount[(int)ProfileRankingType.Collection_Seasoning].text = "-";
                pPanel.friendUI.Text_RankingCount[(int)ProfileRankingType.Collection_Amount].text = "-";
            }

            pPanel.WaiterId = _result.WaiterInfo.CharacterId;
        }
    }

    /// <summary>
    /// Rebroadcasts any event it receives from the manager, so panels' events reach listeners
    /// registered on the manager.
    /// </summary>
    public void onEvent(BaseEvent _event)
    {
        DispatchEvent(_event);
    }

    /// <summary>
    /// onEvent is passed to the net-loading overlay, and the same handler is passed when closing
    /// it.
    /// </summary>
    public void OpenLoadingPanel()
    {
        Single.UIGlobal.OpenNetLoading(onEvent);
    }

    public void CloseLoadingPanel()
    {
        Single.UIGlobal.CloseNetLoading(onEvent);
    }

    /// <summary>
    /// Creates LayoutPanel if it is not cached yet, then asks it for its selection.
    /// </summary>
    public LayoutItemInfo GetSelectedItemInfoFromLayoutPanel()
    {
        return this.Get<LayoutPanel>().GetSelectedItemInfo();
    }

    public bool IsPurchaseBySelectedItem()
    {
        return this.Get<LayoutPanel>().IsPurchaseBySelectedItem();
    }

    public bool HasOpenedPanel()
    {
        return m_selectedPanel != null;
    }

    public bool HasOpenedPopup()
    {
        if (this.OpenPopupList != null && 0 < this.OpenPopupList.Count)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Forgets tracked popups without hiding them or removing their listeners. Their later close
    /// events stop at the ContainsValue check in onClosePopup.
    /// </summary>
    public void ClearOpenedPopup()
    {
        if (this.OpenPopupList != null && 0 < this.OpenPopupList.Count)
        {
            this.OpenPopupList.Clear();
        }
    }

    public int GetCountOpenedPopup()
    {
        int result = 0;
        if (this.OpenPopupList != null && 0 < this.OpenPopupList.Count)
        {
            result = this.OpenPopupList.Count;
        }

        return result;
    }

    /// <summary>
    /// Same lookup as IsPopupOpened, but without the CKMonoBehaviour constraint on T.
    /// </summary>
    public bool HasOpenedPopupByCategory<T>()
    {
        bool hasOpenPopup = false;
        Type type = typeof(T);
        if (this.OpenPopupList != null)
        {
            hasOpenPopup = this.OpenPopupList.ContainsKey(type.Name);
        }

        return hasOpenPopup;
    }

    /// <summary>
    /// Scores each recipe against the hunter like lists and updates the given list in place. A
    /// direct recipe entry wins outright. Otherwise the largest of the theme score, the first
    /// matching food-category point and the first matching main-category point is used, with 0 when
    /// none match. The like flag is set only above 1.0. For example, theme 1.2 and food category
    /// 0.8 give 1.2, flag on. With _onlylike, a new list of scores above 1.0 is returned.
    /// </summary>
    public List<CUserRecipeInfo> SetRecipeLike(List<CUserRecipeInfo> _recipelist, bool _onlylike = false)
    {
        if (_recipelist == null)
        {
            return new List<CUserRecipeInfo>();
        }

        // DataList is the caller's list itself, so the scores are written into it even when
        // _onlylike returns a new list.
        List<CUserRecipeInfo> DataList = _recipelist;
        List<float> LikeList = new List<float>();
        ulong recipevalue = 0;
        ulong themevalue = 0;
        uint cateogryValue = 0;
        uint maincategoryvalue = 0;
        float judgeValue = 0.0F;

        Dictionary<ulong, float> HunterLikeRecipeList = Single.User.GetHunterLikeRecipeList();
        Dictionary<ulong, float> HunterLikeThemeList = Single.User.GetHunterLikeThemeList();
        List<GameProtocol.NLikeFoodCategoryData> HunterLikeFoodCategoryList = Single.User.GetHunterLikeFoodCategoryList();
        List<GameProtocol.NLikeMainCategoryData> HunterLikeMainCategoryList = Single.User.GetHunterLikeMainCategoryList();

        for (int i = 0; i < DataList.Count; ++i)
        {
            // The recipe data is only used by the theme and category fallback below.
            RecipeData rData = Single.Table.GetRecipeData((int)DataList[i].m_uiRecipeID);

            recipevalue = DataList[i].m_uiRecipeID;
            if (HunterLikeRecipeList.ContainsKey(recipevalue) == true)
            {
                judgeValue = HunterLikeRecipeList[recipevalue];
                LikeList.Add(judgeValue);
                // LikeList is empty at the start of each iteration, so index 0 is the value just
                // added.
                float value = LikeList[0];
                if (value > 1.0F)
                {
                    // The element is copied, changed and assigned back, which keeps the change
                    // whether CUserRecipeInfo is a class or a struct.
                    CUserRecipeInfo TempInfo = DataList[i];
                    TempInfo.m_bHunterLikeOn = true;
                    TempInfo.m_fHunterLike = value;
                    DataList[i] = TempInfo;
                    LikeList.Clear();
                }
                else
                {
                    CUserRecipeInfo TempInfo = DataList[i];
                    TempInfo.m_bHunterLikeOn = false;
                    TempInfo.m_fHunterLike = value;
                    DataList[i] = TempInfo;
                    LikeList.Clear();
                }
                continue;
            }
            themevalue = (ulong)rData.themeID;
            if (HunterLikeThemeList.ContainsKey(themevalue) == true)
            {
                judgeValue = HunterLikeThemeList[themevalue];
                LikeList.Add(judgeValue);
            }
            cateogryValue = (uint)rData.foodCategory;
            for (int j = 0; j < HunterLikeFoodCategoryList.Count; ++j)
            {
                if (HunterLikeFoodCategoryList[j].LikeFoodCategory == cateogryValue)
                {
                    judgeValue = (float)HunterLikeFoodCategoryList[j].Point;
                    LikeList.Add(judgeValue);
                    // Setting j to Count ends the loop, so only the first matching category
                    // contributes.
                    j = HunterLikeFoodCategoryList.Count;
                }
            }
            maincategoryvalue = (uint)rData.mainCategory;
            for (int j = 0; j < HunterLikeMainCategoryList.Count; ++j)
            {
                if (HunterLikeMainCategoryList[j].LikeMainCategory == maincategoryvalue)
                {
                    judgeValue = (float)HunterLikeMainCategoryList[j].Point;
                    LikeList.Add(judgeValue);
                    j = HunterLikeMainCategoryList.Count;
                }
            }
            // Sort followed by Reverse orders the list descending, so index 0 is the maximum.
            LikeList.Sort();
            LikeList.Reverse();
            if (LikeList.Count > 0)
            {
                float largeValue = LikeList[0];
                if (LikeList.Count > 0 && largeValue > 1.0F)
                {
                    CUserRecipeInfo TempInfo = DataList[i];
                    TempInfo.m_bHunterLikeOn = true;
                    TempInfo.m_fHunterLike = largeValue;
                    DataList[i] = TempInfo;
                }
                else
                {
                    CUserRecipeInfo TempInfo = DataList[i];
                    TempInfo.m_bHunterLikeOn = false;
                    TempInfo.m_fHunterLike = largeValue;
                    DataList[i] = TempInfo;
                }
            }
            else
            {
                CUserRecipeInfo TempInfo = DataList[i];
                TempInfo.m_bHunterLikeOn = false;
                TempInfo.m_fHunterLike = 0.0F;
                DataList[i] = TempInfo;
            }
            LikeList.Clear();
        }
        if (_onlylike)
        {
            List<CUserRecipeInfo> combineList = new List<CUserRecipeInfo>();
            for (int i = 0; i < DataList.Count; ++i)
            {
                if (DataList[i].m_fHunterLike > 1.0F)
                {
                    combineList.Add(DataList[i]);
                }
            }
            return combineList;
        }
        else
        {
            return DataList;
        }
    }

    /// <summary>
    /// Casts the panel to DispatcherObject and returns null when it is not one. A logged exception
    /// appears only when SelectServerSetting.m_Exception is set, and each caller returns early on
    /// null.
    /// </summary>
    DispatcherObject GetDispatcher(CKMonoBehaviour mono)
    {
        DispatcherObject pDispatcher = mono as DispatcherObject;
        if (pDispatcher == null)
        {
            if (SelectServerSetting.m_Exception)
            {
                Debug.LogError(new System.Exception("[UIPanelManager - GetDispatcher] Not Found DispatcherObject!!"));
            }
        }

        return pDispatcher;
    }
    /// <summary>
    /// Same pattern for IBringIn: a null result makes the next-frame animation step do nothing.
    /// </summary>
    IBringIn GetBringIn(CKMonoBehaviour mono)
    {
        IBringIn pIBringIn = mono as IBringIn;
        if (pIBringIn == null)
        {
            if (SelectServerSetting.m_Exception)
            {
                Debug.LogError(new System.Exception("[UIPanelManager - GetBringIn] Not Found IBringIn!!"));
            }
        }

        return pIBringIn;
    }
    /// <summary>
    /// Same pattern for IDismiss. The log message reads mono.name, so the argument must not be null
    /// when m_Exception is set.
    /// </summary>
    IDismiss GetDismiss(CKMonoBehaviour mono)
    {
        IDismiss pIDismiss = mono as IDismiss;
        if (pIDismiss == null)
        {
            if (SelectServerSetting.m_Exception)
            {
                Debug.LogError(new System.Exception("[UIPanelManager - GetDismiss] Not Found IDismiss!! " + mono.name));
            }
        }

        return pIDismiss;
    }
}
