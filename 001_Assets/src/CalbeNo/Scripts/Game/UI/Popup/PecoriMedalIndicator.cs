/*
 * Shows a medal count in a text label and answers hit tests for its increase button. Awake resets
 * the cached count to 0. SetPecoriMedal rewrites the label only when the value changes, and
 * GetPecoriMedal returns the cached value. IsIntersect checks the child objects in list order and
 * stops at the first hit.
 */
using UnityEngine;
using System.Collections.Generic;
using Cook2;

public class PecoriMedalIndicator : BaseUIObject
{
    public UnityEngine.UI.Text Text_PecoriMedal;
    public BaseUIButton Button_Increase;

    /// <summary>
    /// Backing store for m_uiObjectList; it holds the child objects that IsIntersect tests.
    /// </summary>
    private List<BaseUIObject> uiObjectList = new List<BaseUIObject>();
    private List<BaseUIObject> m_uiObjectList
    {
        get
        {
            // Filled only while the list is empty, so Button_Increase is added once; if that field
            // is null, the null entry is skipped in IsIntersect.
            if (uiObjectList.Count == 0)
            {
                uiObjectList.Add(Button_Increase);
            }

            return uiObjectList;
        }
    }    

    public override void Awake()
    {
        base.Awake();
        m_PecoriMedalCount = 0;
    }

    public void Destroy()
    { }    

    public override bool IsIntersect(Vector2 _touchPosByCanvas)
    {
         bool ret = false;
	    // While this indicator is disabled, the loop is skipped and every touch reports no hit.
	    if (IsEnable()) {
            for (int i = 0; i < m_uiObjectList.Count; ++i) {

                if (m_uiObjectList[i] == null)
                    continue;

                ret = m_uiObjectList[i].IsIntersect(_touchPosByCanvas);

                if (ret) {

                    if (SelectServerSetting.m_ShowLog) {
                        Debug.Log("indicator obj " + m_uiObjectList[i].name);
                    }

                    break;
                }
            }
		}
        return ret;
    }

    private int m_PecoriMedalCount = 0;
    public void SetPecoriMedal(int _pecori)
    {
        // The label changes only on a new value: right after Awake the count is 0, so
        // SetPecoriMedal(0) leaves the label text as it was.
        if (!m_PecoriMedalCount.Equals(_pecori))
        {
            m_PecoriMedalCount = _pecori;
            Text_PecoriMedal.text = m_PecoriMedalCount.ToString();
        }
    }

    public int GetPecoriMedal()
    {
        return m_PecoriMedalCount;
    }

    private void onOpenShop(BaseEvent _event)
    {
        BaseUIButton buttonEvent = (_event.GetTarget() as GameObject).GetComponent<BaseUIButton>();

        // Leaves without opening the shop when the event target has no BaseUIButton.
        if (buttonEvent == null)
            return;


            Single.UIPanel.OpenShopPanel(CShopMenuTabType.Item, null);
    }
}
