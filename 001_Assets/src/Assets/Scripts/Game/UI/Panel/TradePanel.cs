/*
 * A Unity UI panel that lets the player choose how many of a layout object to buy or resell, shows
 * the unit and total price with a currency icon, and passes the choice to a TradeCheckPanel popup.
 * Callers set the trade kind, sell type and optionally an ObjectInfo; when bring-in starts,
 * SetAmount resolves the object from the scene selection or that info and prices it from the
 * LayoutPanel's selected store entry. A press on plus or minus steps the quantity by one, then
 * after half a second by ten per frame until release. Button listeners are attached when bring-in
 * ends and removed when dismissal starts, and separate handlers apply buy or sell server responses
 * before the panel dismisses.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using GameProtocol;
using Cook2;
using Cook2Network;

public class TradePanel : BasePanel
{
    public Image Image_Item;
    public Image Image_TitleBarText;
    public Sprite Sprite_Buy;
    public Sprite Sprite_Resell;
    public Image Image_Goods;
    public Image Image_AmountBackground;
    public TextButton Button_Ok;
    public BaseUIButton Button_Decrease;
    public BaseUIButton Button_Increase;
    public Text Text_ItemName;
    public Text Text_Amount;
    public Text Text_Price;
    public Text Text_Confirm;
    /// <summary>
    /// Reset to 1 by SetAmount; AddQuantity keeps it within 1..100 for BUY and within 1..maxCount
    /// for RESELL.
    /// </summary>
    int m_Quantity = 1;
    /// <summary>
    /// Always m_Quantity times m_Price when it changes, and sent as the total in onConfirmButton.
    /// </summary>
    int m_TotalPrice;
    /// <summary>
    /// Unit price: the layout store entry's Price for BUY, the object's ReturnPrice for RESELL,
    /// both cast to int.
    /// </summary>
    int m_Price;
    /// <summary>
    /// Scales Time.deltaTime into fTimeFlow while a button is held.
    /// </summary>
    float faddPlus = 2.0f;

    public Image Image_SellTalk;
    public Image Image_BuyTalk;

    public Sprite m_SpriteCoin;
    public Sprite m_SpriteRuby;
    public Sprite m_SpriteGachaPoint;
    public Sprite m_SpritePiyoStamp;
    public Sprite m_SpriteCashYen;
    public Sprite m_SpritePecoriMedal;
    public SkeletonGraphic m_SkeletonGraphic;
    public SkeletonGraphic m_SkeletonGraphic2;

    public enum TRADE_KIND
    {
        BUY,
        RESELL,
    }
    TRADE_KIND m_Trade_Kind;

    /// <summary>
    /// Scene object seen by the last SetAmount; onCompleteBuyCobject reads its ID, direction and
    /// grid.
    /// </summary>
    BaseObject m_SelectedObj;

    /// <summary>
    /// Gates both the per-frame repeat in Update and AddQuantity itself; bAdd and bMinus pick the
    /// direction.
    /// </summary>
    bool bPressdown;
    bool bAdd;
    bool bMinus;

    /// <summary>
    /// Fallback when nothing is selected in the scene; an Empty category means no info has been
    /// supplied.
    /// </summary>
    ObjectInfo m_ObjectInfo = new ObjectInfo();

    float fTimeFlow;

    /// <summary>
    /// 0 caps resale at the inventory count; any other value allows one more than the inventory
    /// count.
    /// </summary>
    int m_SellType;

    public override void Awake()
    {
        base.Awake();

        // Marks the fallback info as unset so SetAmount returns early while nothing is selected
        // either.
        m_ObjectInfo.Category = ObjectCategory.Empty;
    }

    /// <summary>
    /// onConfirmButton calls this with false so the panel and its three buttons stop taking input
    /// while the popup opens.
    /// </summary>
    public override void SetEnable(bool _enable)
    {
        base.SetEnable(_enable);
        Button_Decrease.SetEnable(_enable);
        Button_Increase.SetEnable(_enable);
        Button_Ok.SetEnable(_enable);
    }

    /// <summary>
    /// Both kinds set the title sprite, pick which talk bubble shows, and show the amount controls;
    /// the title image itself is then hidden either way.
    /// </summary>
    public void SetTradeKind(TRADE_KIND _kind)
    {
        bool bActive = false;

        m_Trade_Kind = _kind;
        if (m_Trade_Kind == TRADE_KIND.BUY)
        {
            bActive = true;

            Image_TitleBarText.sprite = Sprite_Buy;

            Image_BuyTalk.gameObject.SetActive(true);
            Image_SellTalk.gameObject.SetActive(false);
        }
        if (m_Trade_Kind == TRADE_KIND.RESELL)
        {
            bActive = true;
            Image_TitleBarText.sprite = Sprite_Resell;
            // Only a starting icon; SetAmount later replaces it according to the object's
            // ReturnType.
            Image_Goods.sprite = this.m_SpriteCoin;

            Image_BuyTalk.gameObject.SetActive(false);
            Image_SellTalk.gameObject.SetActive(true);
        }
        Image_TitleBarText.gameObject.SetActive(false);

        Image_AmountBackground.gameObject.SetActive(bActive);
        Button_Increase.SetVisible(bActive);
        Button_Decrease.SetVisible(bActive);
        Text_Amount.gameObject.SetActive(bActive);
    }

    public void SetSellType(int sellType)
    {
        m_SellType = sellType;
    }

    public int GetSellType()
    {
        return m_SellType;
    }

    public void SetObjectInfo(ObjectInfo info)
    {
        m_ObjectInfo = info;
    }

    /// <summary>
    /// Runs the repeat step only while bPressdown is true, which UpdateQuantity sets half a second
    /// after a press.
    /// </summary>
    void Update()
    {
        if (bPressdown)
        {
            UpdateAmount();
        }
    }

    /// <summary>
    /// Fills item, quantity and price before the base bring-in runs, and hides the layout indicator
    /// until onStartDismiss shows it again.
    /// </summary>
    protected override void onStartBringIn()
    {
        SetAmount();

        base.onStartBringIn();

        Single.UIRestaurant.Indicator_LayoutUI.SetEnable(false);
    }

    /// <summary>
    /// With neither bAdd nor bMinus set, nothing changes; both set would add 10 and then subtract
    /// 10 in one frame.
    /// </summary>
    void UpdateAmount()
    {
        fTimeFlow += Time.deltaTime * faddPlus;
        if (bAdd)
        {
            AddQuantity(10);
        }
        if (bMinus)
        {
            AddQuantity(-10);
        }
    }
    /// <summary>
    /// Returns without change unless bPressdown is true, which is why onSelectedButtons sets it
    /// before the single step.
    /// </summary>
    void AddQuantity(int quantity)
    {
        if (bPressdown == false)
            return;

        if (m_Trade_Kind == TRADE_KIND.BUY)
        {
            // Example: quantity 95 plus 10 clamps to 100; at price 30 the total is 3000 and is
            // kept only if the balance is at least 3000, otherwise quantity and total stay as they
            // were.
            int tempQuantity = Mathf.Clamp((m_Quantity + quantity), 1, 100);
            int tempTotPrice = tempQuantity * m_Price;
            LayoutItemInfo layoutItemInfo = Single.UIPanel.Get<LayoutPanel>().GetSelectedItemInfo();
            LayoutStoreInfo layoutstoreinfo = Single.Table.GetLayoutStoreInfo(layoutItemInfo.LayoutStoreIndex);
            // A rejected step is skipped, not shortened: with balance 250, price 30 and quantity
            // 1, a +10 step (330) fails even though +1 steps could reach 8. A currency type not
            // listed here leaves the quantity unchanged.
            if (layoutstoreinfo.Type == CGoodsType.Coin)
            {
                if (Single.User.Coin >= tempTotPrice)
                {
                    m_Quantity = tempQuantity;
                    m_TotalPrice = tempTotPrice;
                }
            }
            else if (layoutstoreinfo.Type == CGoodsType.Ruby)
            {
                if (Single.User.Ruby >= tempTotPrice)
                {
                    m_Quantity = tempQuantity;
                    m_TotalPrice = tempTotPrice;
                }
            }
            else if (layoutstoreinfo.Type == CGoodsType.GachaPoint)
            {
                if (Single.User.GachaPoint >= tempTotPrice)
                {
                    m_Quantity = tempQuantity;
                    m_TotalPrice = tempTotPrice;
                }
            }
            else if (layoutstoreinfo.Type == CGoodsType.PekoriMedal)
            {
                if (Single.User.PecoriMedal >= tempTotPrice)
                {
                    m_Quantity = tempQuantity;
                    m_TotalPrice = tempTotPrice;
                }
            }
            else if (layoutstoreinfo.Type == CGoodsType.PiyoStamp)
            {
                if (Single.User.PiyoStamp >= tempTotPrice)
                {
                    m_Quantity = tempQuantity;
                    m_TotalPrice = tempTotPrice;
                }
            }
        }
        else if (m_Trade_Kind == TRADE_KIND.RESELL)
        {
            BaseObject selectedObj = LayerManager.Instance.GetSelectedObject();
            // Example: 3 of this object in inventory gives a cap of 3 when m_SellType is 0 and 4
            // otherwise.
            int maxCount = Single.User.GetObjectInventoryCountByID(m_ObjectInfo.ID) + 1;
            if(m_SellType == 0)
            {
                maxCount = Single.User.GetObjectInventoryCountByID(m_ObjectInfo.ID);
            }

            // Resale has no balance check; the total is the quantity times ReturnPrice.
            m_Quantity = Mathf.Clamp(m_Quantity + quantity, 1, maxCount);
            m_TotalPrice = m_Quantity * m_Price;
        }

        // Both labels are rewritten even when a BUY step was rejected, so they show the unchanged
        // values.
        Text_Amount.text = m_Quantity.ToString();
        Text_Price.text = m_TotalPrice.ToString();
    }

    /// <summary>
    /// Scene selection wins over the stored m_ObjectInfo; the quantity is reset to 1 on each call.
    /// </summary>
    void SetAmount()
    {
        BaseObject selectedObj = LayerManager.Instance.GetSelectedObject();
        // With neither source available the labels keep whatever they showed before.
        if(selectedObj == null && m_ObjectInfo.Category == ObjectCategory.Empty)
        {
            return;
        }

        ObjectInfo objectinfo;
        if (selectedObj != null)
        {   
            objectinfo = Single.Table.GetObjectInfo(selectedObj.GetID());
        }
        else
        {
            objectinfo = m_ObjectInfo;
        }
        // Needs a selected item in LayoutPanel; its store entry gives the buy price and currency
        // type.
        LayoutItemInfo layoutItemInfo = Single.UIPanel.Get<LayoutPanel>().GetSelectedItemInfo();
        LayoutStoreInfo layoutstoreinfo = Single.Table.GetLayoutStoreInfo(layoutItemInfo.LayoutStoreIndex);

        string moneyIconPath = "UI/Icon/Icon_Storage";
        Sprite sprite = Single.Resource.GetSprite(objectinfo.ResourcePathByUI);
        Image_Item.sprite = sprite;
        Image_Item.gameObject.SetActive(true);
        // Both spine graphics are hidden and the item is shown as a sprite; CreateSpineObject can
        // switch to a skeleton afterwards.
        m_SkeletonGraphic.gameObject.SetActive(false);
        
        m_SkeletonGraphic2.gameObject.SetActive(false);

        Text_ItemName.text = objectinfo.Name;

        // After this, m_SelectedObj refers to the current scene selection, or null if there is
        // none.
        if (m_SelectedObj == null || m_SelectedObj.Equals(selectedObj) == false)
        {
            m_SelectedObj = selectedObj;            
        }

        m_Quantity = 1;
        if (m_Trade_Kind == TRADE_KIND.BUY)
        {
            if (m_SelectedObj == selectedObj)
            {
                Text_Amount.text = m_Quantity.ToString();
                m_Price = (int)layoutstoreinfo.Price;
                // With quantity 1 the total equals the unit price, e.g. price 120 shows amount "1"
                // and total 120.
                m_TotalPrice = (m_Price) * int.Parse(Text_Amount.text);
                Text_Price.text = m_TotalPrice.ToString();
            }
            else
            {
                Text_Amount.text = "1";
                m_Price = (int)layoutstoreinfo.Price;
                m_TotalPrice = (m_Price) * int.Parse(Text_Amount.text);
                Text_Price.text = m_TotalPrice.ToString();
            }

            // Coin and ruby are chosen by the store entry's type; the other currencies by the
            // object's ReturnType, and an unmatched type keeps the current icon.
            if (layoutstoreinfo.Type == CGoodsType.Coin)
            {
                moneyIconPath = "UI/Icon/Icon_Coin";
                Image_Goods.sprite = this.m_SpriteCoin;
            }
            else if (layoutstoreinfo.Type == CGoodsType.Ruby)
            {
                moneyIconPath = "UI/Icon/Icon_Ruby";
                Image_Goods.sprite = this.m_SpriteRuby;
            }
            else if (objectinfo.ReturnType == CGoodsType.GachaPoint)
            {
                Image_Goods.sprite = m_SpriteGachaPoint;
            }
            else if (objectinfo.ReturnType == CGoodsType.PiyoStamp)
            {
                Image_Goods.sprite = m_SpritePiyoStamp;
            }
            else if (objectinfo.ReturnType == CGoodsType.PekoriMedal)
            {
                Image_Goods.sprite = m_SpritePecoriMedal;
            }

            Sprite sprite2 = Single.Resource.GetSprite(moneyIconPath);
            Text_Confirm.text = string.Empty;
        }
        else
        {
            if (m_SelectedObj == selectedObj)
            {
                Text_Amount.text = m_Quantity.ToString();
                // Resale pays the object's ReturnPrice, not the layout store price.
                m_Price = (int)objectinfo.ReturnPrice;
                m_TotalPrice = (m_Price) * int.Parse(Text_Amount.text);
                Text_Price.text = m_TotalPrice.ToString();
            }
            else
            {
                Text_Amount.text = m_Quantity.ToString();
                m_Price = (int)objectinfo.ReturnPrice;
                m_TotalPrice = (m_Price) * int.Parse(Text_Amount.text);
                Text_Price.text = m_TotalPrice.ToString();
            }

            // An unmatched ReturnType keeps the icon already set, the coin from SetTradeKind for
            // resale.
            if (objectinfo.ReturnType == CGoodsType.Coin)
            {
                moneyIconPath = "UI/Icon/Icon_Coin";
                Image_Goods.sprite = this.m_SpriteCoin;
            }
            else if (objectinfo.ReturnType == CGoodsType.Ruby)
            {
                moneyIconPath = "UI/Icon/Icon_Ruby";
                Image_Goods.sprite = this.m_SpriteRuby;
            }
            else if (objectinfo.ReturnType == CGoodsType.GachaPoint)
            {
                Image_Goods.sprite = m_SpriteGachaPoint;
            }
            else if (objectinfo.ReturnType == CGoodsType.PiyoStamp)
            {
                Image_Goods.sprite = m_SpritePiyoStamp;
            }
            else if (objectinfo.ReturnType == CGoodsType.PekoriMedal)
            {
                Image_Goods.sprite = m_SpritePecoriMedal;
            }

            Text_Confirm.text = string.Empty;
        }
    }

    /// <summary>
    /// Registered here and removed in onStartDismiss, so each bring-in and dismiss pair adds and
    /// removes the same listeners once.
    /// </summary>
    protected override void onEndedBringIn()
    {
        Button_Decrease.AddEventListener("button down", onSelectedButtons);
        Button_Increase.AddEventListener("button down", onSelectedButtons);

        Button_Decrease.AddEventListener("button up", onUpButtons);
        Button_Increase.AddEventListener("button up", onUpButtons);

        Button_Decrease.AddEventListener("button exit", onExitButtons);
        Button_Increase.AddEventListener("button exit", onExitButtons);

        Button_Ok.AddEventListener("button up", onConfirmButton);
        Button_Close.AddEventListener("button up", onCancelButton);
        
        base.onEndedBringIn();
    }

    /// <summary>
    /// Mirrors onEndedBringIn, then re-enables the layout indicator hidden in onStartDismiss's
    /// counterpart, onStartBringIn.
    /// </summary>
    protected override void onStartDismiss()
    {
        Button_Decrease.RemoveEventListener("button down", onSelectedButtons);
        Button_Increase.RemoveEventListener("button down", onSelectedButtons);

        Button_Decrease.RemoveEventListener("button up", onUpButtons);
        Button_Increase.RemoveEventListener("button up", onUpButtons);

        Button_Decrease.RemoveEventListener("button exit", onExitButtons);
        Button_Increase.RemoveEventListener("button exit", onExitButtons);

        Button_Ok.RemoveEventListener("button up", onConfirmButton);
        Button_Close.RemoveEventListener("button up", onCancelButton);
       
        base.onStartDismiss();

        Single.UIRestaurant.Indicator_LayoutUI.SetEnable(true);
    }

    /// <summary>
    /// Clearing bPressdown stops Update's repeat; stopping the coroutine by name keeps a quick tap
    /// from starting the repeat half a second later.
    /// </summary>
    void onUpButtons(BaseEvent _event)
    {
        bPressdown = false;
        fTimeFlow = 0;
        StopCoroutine("UpdateQuantity");
    }

    /// <summary>
    /// Leaving the button ends a hold the same way as releasing it.
    /// </summary>
    void onExitButtons(BaseEvent _event)
    {
        bPressdown = false;
        fTimeFlow = 0;
        StopCoroutine("UpdateQuantity");
    }

    /// <summary>
    /// Sets bPressdown so the single step passes AddQuantity's gate, then clears it so no repeat
    /// happens until UpdateQuantity sets it again after 0.5 seconds.
    /// </summary>
    void onSelectedButtons(BaseEvent _event)
    {
        // The event target is expected to be a GameObject carrying a DispatcherObject.
        var target_object = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        bPressdown = true;
        if (null != target_object)
        {
            if (target_object == Button_Increase)
            {
                bAdd = true;
                bMinus = false;

                AddQuantity(1);
                bPressdown = false;

                StartCoroutine("UpdateQuantity");
            }
            else if (target_object == Button_Decrease)
            {
                bAdd = false;
                bMinus = true;

                // At quantity 1 the single decrease step is skipped; the held repeat still runs
                // and is clamped at 1.
                if (m_Quantity > 1)
                {
                    AddQuantity(-1);
                }
                bPressdown = false;

                StartCoroutine("UpdateQuantity");
            }
        }
    }

    /// <summary>
    /// Started and stopped by its string name, which is required for
    /// StopCoroutine("UpdateQuantity") to find it.
    /// </summary>
    IEnumerator UpdateQuantity()
    {
        yield return new WaitForSeconds(0.5f);
        bPressdown = true;
    }

    /// <summary>
    /// The vector from the touch to the panel's local position is tested against the background
    /// rect; with a centered pivot, panel at (0,0), touch (50,20) gives (-50,-20), inside a 400 by
    /// 300 rect.
    /// </summary>
    public override bool IsIntersect(Vector2 _touchPosByCanvas)
    {
        bool result = false;
        if (IsEnable() == true)
        {
            Vector2 normalPosition = new Vector2();
            normalPosition.x = this.gameObject.transform.localPosition.x - _touchPosByCanvas.x;
            normalPosition.y = this.gameObject.transform.localPosition.y - _touchPosByCanvas.y;

            Rect rect = Image_Background.rectTransform.rect;
            result = rect.Contains(normalPosition);
        }
        return result;
    }

    /// <summary>
    /// Resolves the object the same way as SetAmount, packs the trade into a TradeObjectInfo for
    /// TradeCheckPanel, moves the close and complete listeners to that panel, and dismisses.
    /// </summary>
    void onConfirmButton(BaseEvent _event)
    {
        if (SelectServerSetting.m_ShowLog)
            Debug.Log("onConfirmButton");

        var target_object = (_event.GetTarget() as GameObject).GetComponent<DispatcherObject>();
        BaseObject selectobj = LayerManager.Instance.GetSelectedObject();

        ulong uniqueid = 0;
        ObjectInfo objinfo = new ObjectInfo();
        // A placed object is found by its ID and grid cell; otherwise the first inventory entry
        // with the stored object's ID is used.
        if (selectobj != null)
        {
            uniqueid = Single.User.GetUniqueIDByObjectIDAndGridAtDisposeObject(selectobj.GetID(), selectobj.GetCurrentGrid());
            objinfo = Single.Table.GetObjectInfo(selectobj.GetID());
        }
        else
        {
            uniqueid = Single.User.GetObjectUniqueIDToFirstByUserObjectInvenInfo(m_ObjectInfo.ID);
            objinfo = m_ObjectInfo;
        }

        if (null != target_object && target_object == Button_Ok)
        {
            SetEnable(false);

            LayoutItemInfo layoutItemInfo = Single.UIPanel.Get<LayoutPanel>().GetSelectedItemInfo();
            LayoutStoreInfo layoutstoreinfo = Single.Table.GetLayoutStoreInfo(layoutItemInfo.LayoutStoreIndex);

            TradeObjectInfo tradeObjectInfo = new TradeObjectInfo();
            tradeObjectInfo.m_SelectObject = LayerManager.Instance.GetSelectedObject();
            tradeObjectInfo.m_ObjectInfo = objinfo;
            tradeObjectInfo.m_TradeKind = this.m_Trade_Kind;
            tradeObjectInfo.m_Count = m_Quantity;
            // The unit price here comes from the layout store entry, while the total is the
            // m_TotalPrice computed from the chosen quantity.
            tradeObjectInfo.m_Price = (int)layoutstoreinfo.Price;
            tradeObjectInfo.m_TotalPrice = m_TotalPrice;

            // Detached from this panel and attached to TradeCheckPanel, so the purchase and
            // complete handlers are then driven by the popup.
            this.RemoveEventListener("close", Single.UIRestaurant.Menu_ObjectDispose.onEventPurcahase);
            this.RemoveEventListener("complete", Single.UIPanel.onEvent);

            Single.UIPanel.Get<TradeCheckPanel>().AddEventListener("close", Single.UIRestaurant.Menu_ObjectDispose.onEventPurcahase);
            Single.UIPanel.Get<TradeCheckPanel>().AddEventListener("complete", Single.UIPanel.onEvent);

            // The popup is initialized through the callback with the trade built above.
            Single.UIPanel.OpenPopup<TradeCheckPanel>((w) => 
            {
                w.OnSet(TRADE_KIND.BUY, tradeObjectInfo);
            }, null);            
           
            Dismiss();
        }
    }

    /// <summary>
    /// Cancel reopens the layout panel instead of only closing this one.
    /// </summary>
    void onCancelButton(BaseEvent _event)
    {
        Single.UIRestaurant.OpenLayoutPanel();
    }

    /// <summary>
    /// On failure it closes the loading panel and unregisters; on success the first returned unique
    /// ID becomes the placed object and any further IDs go to inventory.
    /// </summary>
    void onCompleteBuyCobject(BaseEvent _event)
    {
        string str = Single.Web.GetStringResultData(PROTODEF.BuyCobject);
        RES_BUYCOBJECT packet = GameReceivePacket.ResponsePacketData<RES_BUYCOBJECT>(str);


        if (packet == null || packet.Result != 0 || string.IsNullOrEmpty(str))
        {
            Single.UIGlobal.CloseLoadingPanel();
            Single.Web.RemoveEventListener("common web complete", onCompleteBuyCobject);
            return;
        }

        Single.Web.RemoveEventListener("common web complete", onCompleteBuyCobject);

        UserObjectDisposeInfo userInfo;

        if (packet.CobjectUniqueIdList.Count <= 1)
        {
            userInfo = new UserObjectDisposeInfo(packet.CobjectUniqueIdList[0],
                                                         m_SelectedObj.GetID(),
                                                         m_SelectedObj.GetDirection(),
                                                         m_SelectedObj.GetCurrentGrid());
            Single.User.AddDisposeObjectInfo(userInfo);

            if (m_SelectedObj != null)
            {
                m_SelectedObj.SetUniqueID(packet.CobjectUniqueIdList[0]);
                m_SelectedObj.SetDisposed(true);
            }
        }
        else
        {
            // Example: three IDs make ID 0 the dispose record at the selected object's grid and
            // IDs 1 and 2 inventory entries with the same object ID.
            for (int i = 0; i < packet.CobjectUniqueIdList.Count; ++i)
            {            
                if (i == 0)
                {
                    userInfo = new UserObjectDisposeInfo(packet.CobjectUniqueIdList[0],
                                                         m_SelectedObj.GetID(),
                                                         m_SelectedObj.GetDirection(),
                                                         m_SelectedObj.GetCurrentGrid());
                    Single.User.AddDisposeObjectInfo(userInfo);
                }
                else
                {
                    Single.User.AddObjectInventoryInfo(new UserObjectInvenInfo((ulong)packet.CobjectUniqueIdList[i], m_SelectedObj.GetID()));
                }
            }
        }


        // Listeners for complete run before the goods totals are updated below.
        DispatchEvent(new BaseEvent("complete", gameObject));

        CKGoodsUpdater gu = new CKGoodsUpdater();
        gu.TotalGoods(packet.TotalGoods);

        // Registered before closing, so if the close event is dispatched synchronously it is still
        // caught and the panel dismisses.
        Single.UIGlobal.AddEventListener("close loading", onCloseLoadingPanel);
        Single.UIGlobal.CloseLoadingPanel();

    }

    /// <summary>
    /// One-shot: unregisters itself so a later loading panel close does not dismiss again.
    /// </summary>
    void onCloseLoadingPanel(BaseEvent _event)
    {
        Single.UIGlobal.RemoveEventListener("close loading", onCloseLoadingPanel);
        Dismiss();
    }

    /// <summary>
    /// On failure it also dismisses at once; on success it removes the placed object record or,
    /// with no selection, the first inventory entry, then clears the scene selection.
    /// </summary>
    void onCompleteSellCobject(BaseEvent _event)
    {
        string str = Single.Web.GetStringResultData(PROTODEF.SellCobject);
        RES_SELLCOBJECT packet = GameReceivePacket.ResponsePacketData<RES_SELLCOBJECT>(str);

        if (packet == null || packet.Result != 0 || string.IsNullOrEmpty(str))
        {
            Single.UIGlobal.CloseLoadingPanel();
            Dismiss();

            Single.Web.RemoveEventListener("common web complete", onCompleteSellCobject);
            return;
        }

        Single.Web.RemoveEventListener("common web complete", onCompleteSellCobject);

        BaseObject selectobj = LayerManager.Instance.GetSelectedObject();
        if (selectobj != null)
        {
            ulong uniqueID = Single.User.GetUniqueIDByObjectIDAndGridAtDisposeObject(selectobj.GetID(), selectobj.GetCurrentGrid());
            Single.User.RemoveDisposeObjectByUniqueID(uniqueID);
        }
        else
        {
            ulong uniqueID = Single.User.GetObjectUniqueIDToFirstByUserObjectInvenInfo(m_ObjectInfo.ID);
            Single.User.RemoveDisposeObjectByUniqueID(uniqueID);

            Single.User.RemoveObjectInventoryByObjectIDAtFirst(m_ObjectInfo.ID);
        }        


        LayerManager.Instance.CloseGuiderObjectAndSelectedObject();
        LayerManager.Instance.UnselectedObject();
        // Returns the layer to object-selection mode after the selection is cleared.
        LayerManager.Instance.SetLayerMode(LayerModeType.ObjectSelect);

        CKGoodsUpdater gu = new CKGoodsUpdater();
        gu.TotalGoods(packet.TotalGoods);


        Single.UIGlobal.AddEventListener("close loading", onCloseLoadingPanel);
        Single.UIGlobal.CloseLoadingPanel();
    }

    /// <summary>
    /// Waits frame by frame until no other request is pending, then registers the response handler
    /// before sending, so the completion event finds it.
    /// </summary>
    IEnumerator CheckRequestBuyCobject(int _count, int _type, uint _objectid, int _price)
    {
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteBuyCobject);
            Single.Web.RequestBuyCobject(_count, _type, _objectid, _price, Single.Web.GetProtocolSeq());
        }
    }

    /// <summary>
    /// Same wait-then-send order as CheckRequestBuyCobject, using the sell handler.
    /// </summary>
    IEnumerator CheckRequestSellItem(int _type, List<ulong> _uniqueid, int _price)
    {
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener("common web complete", onCompleteSellCobject);
            Single.Web.RequestSellCobject(_type, _uniqueid, _price, Single.Web.GetProtocolSeq());
        }
    }

    /// <summary>
    /// Clears the item sprite and any skeleton data and animation tracks so the next opening starts
    /// empty.
    /// </summary>
    private void OnDisable()
    {
        Image_Item.sprite = null;

        if (m_SkeletonGraphic.skeletonDataAsset != null)
        {
            m_SkeletonGraphic.skeletonDataAsset = null;
            if (m_SkeletonGraphic.AnimationState != null)
                m_SkeletonGraphic.AnimationState.ClearTracks();
        }
        if (m_SkeletonGraphic2.skeletonDataAsset != null)
        {
            m_SkeletonGraphic2.skeletonDataAsset = null;
            if (m_SkeletonGraphic2.AnimationState != null)
                m_SkeletonGraphic2.AnimationState.ClearTracks();
        }
    }

    /// <summary>
    /// Floor and wall objects, and every category from Door to Partition in enum order, are shown
    /// as a skeleton paused on "pause" instead of the sprite.
    /// </summary>
    public void CreateSpineObject(ObjectInfo objectInfo)
    {
        m_SkeletonGraphic2.gameObject.SetActive(false);
        if (objectInfo.Category == ObjectCategory.Floor || objectInfo.Category == ObjectCategory.Wall)
        {
            Image_Item.gameObject.SetActive(false);
            m_SkeletonGraphic.gameObject.SetActive(true);
            m_SkeletonGraphic.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject);
            if (m_SkeletonGraphic.skeletonDataAsset != null)
            {
                m_SkeletonGraphic.Initialize(true);
                m_SkeletonGraphic.AnimationState.SetAnimation(0, "pause", true);
            }
        }
        else if (objectInfo.Category >= ObjectCategory.Door && objectInfo.Category <= ObjectCategory.Partition)
        {
            Image_Item.gameObject.SetActive(false);
            m_SkeletonGraphic.gameObject.SetActive(true);
            m_SkeletonGraphic.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject);
            if (m_SkeletonGraphic.skeletonDataAsset != null)
            {
                m_SkeletonGraphic.Initialize(true);
                m_SkeletonGraphic.AnimationState.SetAnimation(0, "pause", true);

                // A door or any object wider or taller than one cell gets no second skeleton.
                if (objectInfo.Category == ObjectCategory.Door
                    || (objectInfo.GridSize.X > 1 && objectInfo.GridSize.Y > 1)
                    || (objectInfo.GridSize.X > 1 || objectInfo.GridSize.Y > 1))
                {

                }

                else if (objectInfo.Category == ObjectCategory.Chair)
                {
                    // Example: a 1 by 1 chair loads its resource path plus "_b" as a second layer;
                    // if that asset is missing the layer is hidden again.
                    m_SkeletonGraphic2.gameObject.SetActive(true);
                    m_SkeletonGraphic2.skeletonDataAsset = Single.Resource.GetSkeleton(objectInfo.ResourcePathByObject + "_b");
                    if (m_SkeletonGraphic2.skeletonDataAsset != null)
                    {
                        m_SkeletonGraphic2.Initialize(true);
                        m_SkeletonGraphic2.AnimationState.SetAnimation(0, "pause", true);
                    }
                    else
                    {
                        m_SkeletonGraphic2.gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Re-dispatches the event as close from this panel.
    /// </summary>
    void onEventPurcahase(BaseEvent _event)
    {
        DispatchEvent(new BaseEvent("close", gameObject));
    }

}
