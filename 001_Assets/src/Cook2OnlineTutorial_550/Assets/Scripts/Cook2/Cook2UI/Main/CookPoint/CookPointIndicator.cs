using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
using System.Collections.Generic;
using Cook2;
using GameProtocol;
using Cook2Network;
#if UNITY_IOS || UNITY_ANDROID
using AppsFlyerSDK;
#endif
public class CookPointIndicator : BaseUIObject
{
    private const uint STRING_CHEER_UP = 1010047;
    private const uint STRING_MAX = 1010040;

    private const float TIME_TWEEN = 1.0f;
    private const float TIME_NEW_DELAY = 0.35f;
    private const float TIME_REMAIN_OPEN = 10f;

    // UI
    public Slider Slider_CookPoint;
    public Text Text_PresentPoint;
    public Text Text_MaxPoint;

    private int m_currentPoint;
    private int m_maxPoint;

    public BaseUIButton Button_CookPoint;
    public BaseUIButton Button_Drink;
    public BaseUIButton Button_Shop;
    public BasePanel Panel_Drink;
    public Text Text_CookPointTime;
    public Image Image_CookPointTime;

    private int LeftTime;

    private bool bOpen = false;

    private Vector3 m_originPos_Time = Vector3.zero;
    private Vector2 m_OriginSize_Time = Vector2.zero;
    private int m_OriginFontSize_Time = 0;

    private Vector3 originPos_Time
    {
        get
        {
            if (null == Text_CookPointTime)
            {
                return m_originPos_Time;
            }

            if (Vector3.zero == m_originPos_Time)
            {
                m_originPos_Time = Text_CookPointTime.transform.localPosition;
            }
            return m_originPos_Time;
        }
    }

    private Vector2 OriginSize_Time
    {
        get
        {
            if (null == Text_CookPointTime)
            {
                return m_OriginSize_Time;
            }

            if (Vector2.zero == m_OriginSize_Time)
            {
                m_OriginSize_Time = Text_CookPointTime.GetComponent<RectTransform>().sizeDelta;
            }
            return m_OriginSize_Time;
        }
    }
    private int OriginFontSize_Time
    {
        get
        {
            if (null == Text_CookPointTime)
            {
                return m_OriginFontSize_Time;
            }

            if (m_OriginFontSize_Time == 0)
            {
                m_OriginFontSize_Time = Text_CookPointTime.fontSize;
            }

            return m_OriginFontSize_Time;
        }
    }

    private List<BaseUIObject> uiObjectList = new List<BaseUIObject>();
    private List<BaseUIObject> m_uiObjectList
    {
        get
        {
            if (uiObjectList.Count == 0)
            {
                uiObjectList.Add(Button_CookPoint);
                uiObjectList.Add(Button_Drink);
                uiObjectList.Add(Button_Shop);
                uiObjectList.Add(Panel_Drink);
            }
            return uiObjectList;
        }
    }

    public override void Awake()
    {
        base.Awake();
        // member values 
        m_currentPoint = 0;
        m_maxPoint = 0;
        LeftTime = 0;

        // UI component 
        if (Slider_CookPoint != null)
        {
            Slider_CookPoint.value = Mathf.Clamp((float)m_currentPoint / m_maxPoint, 0.0f, 1f);
        }
        if (Text_CookPointTime != null)
        {
            Text_CookPointTime.text = string.Format("{0:00}:{1:00}", 0, 0);
        }
        if (Text_PresentPoint != null)
        {
            Text_PresentPoint.text = m_currentPoint.ToString();
        }
        if (Text_MaxPoint != null)
        {
            Text_MaxPoint.text = m_maxPoint.ToString();
        }
    }

    private void SetMaxStatus(bool _enable)
    {
        if (_enable == false)
        {
            if (Text_CookPointTime != null)
            {
                Text_CookPointTime.GetComponent<RectTransform>().sizeDelta = OriginSize_Time;
                Text_CookPointTime.fontSize = OriginFontSize_Time;
                Text_CookPointTime.transform.localPosition = originPos_Time;
            }
        }
        else
        {
            if (Text_CookPointTime != null)
            {
                Text_CookPointTime.text = Single.Table.GetString(STRING_MAX);
                Text_CookPointTime.fontSize = 20;
                Text_CookPointTime.transform.localPosition = new Vector3(-50, -23, 0);
            }
        }

        if (Image_CookPointTime != null)
        {
            Image_CookPointTime.gameObject.SetActive(!_enable);
        }
    }

    public override void Start()
    {
        base.Start();
        if (Button_Shop != null)
        {
            Button_Shop.gameObject.SetActive(true);
            if (Button_Shop != null)
            {
                Button_Shop.AddEventListener("selected", onSelected);
            }
            Button_Shop.gameObject.SetActive(false);
        }

        if (Button_Drink != null)
        {
            Button_Drink.gameObject.SetActive(true);
            if (Button_Drink != null)
            {
                Button_Drink.AddEventListener("selected", onSelected);
            }
            Button_Drink.gameObject.SetActive(false);
        }

        if (Button_CookPoint != null)
        {
            Button_CookPoint.AddEventListener("selected", onSelected);
        }

        CheckCPDrinkOn();

        if (Panel_Drink != null)
        {
            Panel_Drink.Dismiss();
        }

        Single.Input.AddEventListener("touch down", OnScreenTouch);
    }

    private void OnScreenTouch(BaseEvent _event)
    {
        CloseDrinkWindow();
        CancelInvoke("CloseDrinkWindow");
    }

    public override bool IsIntersect(Vector2 _touchPosByCanvas)
    {
        bool result = false;
        if (IsEnable())
        {
            for (int i = 0; i < m_uiObjectList.Count; i++)
            {
                result = m_uiObjectList[i].IsIntersect(_touchPosByCanvas);
                if (result)
                {
                    if (SelectServerSetting.m_ShowLog)
                    {
                        Debug.Log("indicator obj " + m_uiObjectList[i].name);
                    }
                    break;
                }
            }
        }

        return result;
    }

    public float GetCookSliderValue()
    {
        return Slider_CookPoint.value;
    }

    public float GetCookMaxPoint()
    {
        return System.Single.Parse(Text_MaxPoint.text);
    }

    public void SetCookPoint(int _presentcookpoint, int _maxcookpoint)
    {
        // member values 
        Text_PresentPoint.text = m_currentPoint.ToString();
        Text_MaxPoint.text = m_maxPoint.ToString();
        Slider_CookPoint.value = Mathf.Clamp((float)m_currentPoint / m_maxPoint, 0.0f, 1f);
        if (m_maxPoint.Equals(_maxcookpoint) == false)
        {
            m_maxPoint = _maxcookpoint;
            Text_MaxPoint.text = m_maxPoint.ToString();
            Slider_CookPoint.value = Mathf.Clamp((float)m_currentPoint / m_maxPoint, 0.0f, 1f);
        }
        //새로 들어온 데이터와 기존 쿡포인트 값이 틀린 경우
        if (m_currentPoint.Equals(_presentcookpoint) == false)
        {
            float delay = 0;
            int oldPoint = (int)m_currentPoint;
            m_currentPoint = _presentcookpoint;
            if (LeanTween.isTweening(gameObject))
            {
                LeanTween.cancel(gameObject);
                delay = CookPointIndicator.TIME_NEW_DELAY;
                //delay외에 시작 값을 기록했다가 이전 수치 값에서 강제로 변경하여 새 이벤트 시작 예정
                oldPoint = int.Parse(Text_PresentPoint.text);
            }
            if (m_currentPoint.Equals(0) && m_maxPoint.Equals(0))
            {
                Text_PresentPoint.text = m_currentPoint.ToString();
                Text_MaxPoint.text = m_maxPoint.ToString();
                Slider_CookPoint.value = 0;
            }
            else
            {
                LeanTween.value(gameObject, (float)oldPoint, (float)m_currentPoint, TIME_TWEEN).setDelay(delay).setOnUpdate(onUpdateTween).setOnComplete(onCompletTween);
            }
        }
    }

    private void onUpdateTween(float _value)
    {
        Text_PresentPoint.text = Mathf.FloorToInt(_value).ToString();
        Slider_CookPoint.value = Mathf.Clamp(_value / m_maxPoint, 0.0f, 1f);
    }

    private void onCompletTween()
    {
        if (m_currentPoint >= Single.User.MaxCookPoint)
        {
            m_currentPoint = Single.User.MaxCookPoint;
            TimeScheduler.Instance.RemoveTimeScheduleInfoByType(Cook2.TimeScheduleType.Charge_CookPoint);
        }
        Text_PresentPoint.text = m_currentPoint.ToString();
        Slider_CookPoint.value = Mathf.Clamp((float)m_currentPoint / m_maxPoint, 0.0f, 1f);
    }

    public void CheckCPDrinkOn()
    {
        if (Single.User.CPDrink > 0)
        {
            if (Button_Drink != null)
                Button_Drink.gameObject.SetActive(true);
            if (Button_Shop != null)
                Button_Shop.gameObject.SetActive(false);
        }
        else
        {
            if (Button_Drink != null)
                Button_Drink.gameObject.SetActive(false);
            if (Button_Shop != null)
                Button_Shop.gameObject.SetActive(true);
        }
        Single.UIRestaurant.Menu_Chef.Indicator_ChefMenu.UpdateChefItemCount();
    }

    public void SetWindowEnable(bool _enable)
    {
        if (_enable == true)
        {
            if (Panel_Drink != null)
                Panel_Drink.BringIn();
        }
        else
        {
            if (Panel_Drink != null)
                Panel_Drink.Dismiss();
        }
    }

    private void onSelected(BaseEvent _event)
    {
        if (Button_CookPoint == null)
        {
            return;
        }

        BaseUIButton component = (_event.GetTarget() as GameObject).GetComponent<BaseUIButton>();

        if (LayerManager.Instance.GetLayerMode().Equals(LayerModeType.TakeAPicture))
        {
            return;
        }
        
        if (component != null)
        {
            if (component == Button_CookPoint)
            {
                CheckCPDrinkOn();

                if (Panel_Drink.IsOpened() == true)
                {
                    bOpen = false;
                    CancelInvoke("CloseDrinkWindow");
                    Panel_Drink.Dismiss();
                }
                else
                {
                    bOpen = true;
                    // 남은 시간 기록하여 UI에 뿌린다.
                    Text_CookPointTime.text = string.Format("{0:00}:{1:00}", 0, 0);
                    LeftTime = TimeScheduler.Instance.GetNextCookPointLeftTime();
                    int minute = LeftTime / 60;
                    int sec = LeftTime % 60;
                    Text_CookPointTime.text = string.Format("{0:00}:{1:00}", minute, sec);
                    Panel_Drink.BringIn();

                    // check max cookpoint 
                    if (Single.User.CookPoint >= Single.User.MaxCookPoint)
                    {
                        SetMaxStatus(true);
                    }
                    else
                    {
                        SetMaxStatus(false);
                        StartCoroutine(CheckZero());
                    }

                    Invoke("CloseDrinkWindow", TIME_REMAIN_OPEN);
                }
            }
            else if (component == Button_Shop)
            {
                CloseDrinkWindow();
                Single.UIPanel.OpenShopPanel(CShopMenuTabType.Item);
            }
            else if (component == Button_Drink)
            {
                if (Single.User.CPDrink > 0)
                {
                    if (Single.User.CookPoint >= Single.User.MaxCookPoint)
                    {
                        Single.UIRestaurant.m_WarningMessage = WarningMessageText.COOKPOINT_FULL;
                        Single.UIPanel.OpenCommonMessagePanel(Single.UIRestaurant.m_WarningMessage, true);
                    }
                    else
                    {
                        Single.UIRestaurant.m_WarningMessage = WarningMessageText.USE_CP_DRINK;
                        Single.UIPanel.OpenCommonMessagePanel(Single.UIRestaurant.m_WarningMessage, false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Button_Drink 버튼을 눌러서 쿡포인트를 올리기 전에 음료수가 정말로 있는지 확실하게 판명을 내기 위해 부르는 함수.
    /// </summary>
    public void CheckCharge()
    {
        Single.UIGlobal.OpenLoadingPanel();
        StartCoroutine(CheckChargeCookPointByDrink());
    }

    private void CloseDrinkWindow()
    {
        if (Panel_Drink != null)
        {
            Panel_Drink.Dismiss();
        }
    }

    IEnumerator CheckZero()
    {
        WaitForSeconds delay = new WaitForSeconds(1.0f);

        while (bOpen)
        {
            LeftTime = TimeScheduler.Instance.GetNextCookPointLeftTime();
            int minute = LeftTime / 60;
            int sec = LeftTime % 60;

            if (SelectServerSetting.m_ShowLog)
                Debug.Log(sec);
            // 카운드다운
            Text_CookPointTime.text = string.Format("{0:00}:{1:00}", minute, sec);

            // check max cookpoint 
            if (Single.User.CookPoint >= Single.User.MaxCookPoint)
            {
                SetMaxStatus(true);
            }

            yield return delay;
        }
    }

    IEnumerator CheckChargeCookPointByDrink()
    {
        while (Single.Web.GetServerSendCount() > 0)
        {
            yield return null;
        }

        if (Single.Web.GetServerSendCount() == 0)
        {
            Single.Web.AddEventListener(BaseEvent.COMMON_WEB_COMPLETE, onCompleteChargeCookPointByDrink);
            Single.Web.RequestChargeCookPointByDrink(Single.Web.GetProtocolSeq());
        }
    }

    private void onCompleteChargeCookPointByDrink(BaseEvent _event)
    {
        Single.UIGlobal.CloseLoadingPanel();

        string data = Single.Web.GetStringResultData(Cook2Network.PROTODEF.ChargeCookPointByDrink);
        Res_ChargeCookPointByDrink res = GameReceivePacket.ResponsePacketData<Res_ChargeCookPointByDrink>(data);

        if (res != null)
        {
            switch (res.Result)
            {
                case 0: // 성공
                    if (string.IsNullOrEmpty(data) == false)
                    {
                        Single.Web.RemoveEventListener(BaseEvent.COMMON_WEB_COMPLETE, onCompleteChargeCookPointByDrink);
                        Single.User.CPDrink = res.RemainedItemCount;

                        SetAfterCharge();
                        List<CUserRecipeInfo> Info = Single.User.GetRecipeInfo();
                        for (int row = 0; row < Info.Count; row++)
                        {
                            Info[row].m_pTimer.Complete();
                        }

                        Single.User.ResetTimeToRecipeInfo();

#if UNITY_IOS || UNITY_ANDROID
                        Dictionary<string, string> eventValue = new Dictionary<string, string>();
                        AppsFlyer.trackRichEvent("af_total_drink", eventValue);
#endif
                    }
                    else
                    {
                        Single.Web.RemoveEventListener(BaseEvent.COMMON_WEB_COMPLETE, onCompleteChargeCookPointByDrink);
                    }

                    break;
                default: // defalut will be error 
                    Single.Web.RemoveEventListener(BaseEvent.COMMON_WEB_COMPLETE, onCompleteChargeCookPointByDrink);
                    break;
            }
        }
        else
        {
            Single.Web.RemoveEventListener(BaseEvent.COMMON_WEB_COMPLETE, onCompleteChargeCookPointByDrink);
        }
    }

    public void SetAfterCharge(bool _bath = false)
    {

    }
}
